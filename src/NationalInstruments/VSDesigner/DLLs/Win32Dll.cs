using System;
using System.Runtime.InteropServices;

namespace NationalInstruments.VSDesigner.DLLs
{
    /// <summary>
    /// Native OLE calls; they run on Windows only.
    /// </summary>
    internal sealed class Win32Dll
    {
        private Win32Dll() { }

        /// <summary>
        /// Describes the picture for OleCreatePictureIndirect.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PICTDESC
        {
            public int cbSizeofStruct;
            public int picType;
            public IntPtr hImage;
        }

        /// <summary>
        /// The interface id of stdole.IPictureDisp; a field, since it is passed by reference.
        /// </summary>
        public static Guid IID_IPictureDisp = new Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB");

        [DllImport("oleaut32.dll")]
        public static extern int OleCreatePictureIndirect(ref PICTDESC pictdesc, ref Guid iid, bool fOwn,
            [MarshalAs(UnmanagedType.Interface)] ref stdole.IPictureDisp picture);
    }
}
