using System;

namespace NationalInstruments.VSDesigner.ErrorHandling
{
    /// <summary>
    /// An error that the wizards show to the user, with an optional detail.
    /// </summary>
    [Serializable]
    public class MStudioException : Exception
    {
        private readonly string _detail;

        public MStudioException(string message) : base(message)
        {
        }

        public MStudioException(string message, string detail) : base(message)
        {
            _detail = detail;
        }

        /// <summary>
        /// What the error concerns, for example the missing resource key; null when not given.
        /// </summary>
        public string Detail
        {
            get { return _detail; }
        }
    }
}
