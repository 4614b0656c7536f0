using System;

namespace NationalInstruments.Internal
{
    internal class MStudioAssemblyInfo
    {
        public const string Version = "8.0.11.11";
        internal static readonly DateTime StartDate = new DateTime(2005, 1, 1);
        internal static readonly DateTime ExpireDate = new DateTime(2006, 2, 1);

        /// <summary>
        /// Outside the window from StartDate up to ExpireDate, with the start included and the
        /// expiry excluded, the beta counts as expired.
        /// </summary>
        public static bool IsBetaExpired()
        {
            DateTime now = DateTime.Now;

            return now >= ExpireDate || now < StartDate;
        }
    }
}
