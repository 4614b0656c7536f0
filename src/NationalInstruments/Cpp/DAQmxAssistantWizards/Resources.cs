using System;
using System.Text;
using System.Resources;
using System.Drawing;
using NationalInstruments.VSDesigner.ErrorHandling;
using NationalInstruments.VSDesigner.DLLs;
using System.ComponentModel;

namespace NationalInstruments.Cpp.DAQmxAssistantWizards
{
    /// <summary>
    /// Resource handling and Visual Studio integration with resx file.
    /// </summary>
    internal sealed class Resources
    {
        /// <summary>
        /// No instances; all members are static.
        /// </summary>
        private Resources() {}

        /// <summary>
        /// Used to indicate if the resource manager is available. Used to allow caching the
        /// load of the resources.
        /// </summary>
        public static bool IsLoaded
        {
            get
            {
                // Once set, the manager is never cleared, so it is loaded at most once and reused
                // by every lookup.
                return !(_rm is null);
            }
        }

        /// <summary>
        /// Loads the resource manager that reads the resources of this assembly.
        /// </summary>
        public static void LoadResourceManager()
        {
            // This check and assignment are not synchronized, so concurrent first calls may each
            // build a manager; the last assignment wins.
            if (!IsLoaded)
            {
                // The manifest base name comes from the type's full name, so the embedded resx
                // must keep this namespace and class name; renaming either makes every lookup
                // fail.
                _rm = new ResourceManager(typeof(Resources).ToString(), typeof(Resources).Assembly);
            }
        }
        /// <summary>
        /// The Visual Studio resx file used for localizable ui strings.
        /// </summary>
        private static ResourceManager _rm = null;
        /// <summary>
        /// The structSize parameter to the native OleCreatePictureIndirect function.
        /// </summary>
        private const int StructSize = 20;
        /// <summary>
        /// The error message to display if the string resource is not found in the resx file.
        /// </summary>
        private const string GetStringErrorMessage = "String resource not found!";
        /// <summary>
        /// The error message to display if the bitmap resource is not found in the resx file.
        /// </summary>
        private const string GetBitmapErrorMessage = "Bitmap resource not found!";

        /// <summary>
        /// Gets the string value associated with the resource identifier.
        /// </summary>
        /// <param name="resource">Resource identifier</param>
        /// <returns>String value</returns>
        private static string GetString(string resource)
        {
            //
            // Load resource manager if necessary and
            // load the string by its identifier.
            //
            LoadResourceManager();
            // ResourceManager returns null for a missing key instead of throwing, which is why
            // null is checked below.
            string resourceString = _rm.GetString(resource);

            //
            // If resource does not exist then throw an error exception.
            //
            if (resourceString == null)
            {
                // The resource key goes with the message so the missing entry can be identified.
                throw new MStudioException(GetStringErrorMessage, resource);
            }

            return resourceString;
        }

        /// <summary>
        /// Gets the picture associated with the bitmap resource identifier.
        /// </summary>
        /// <param name="resource">Resource identifier</param>
        /// <returns>Picture object</returns>
        private static stdole.IPictureDisp GetBitmap(string resource)
        {
            //
            // Load resource manager if necessary and
            // load the bitmap by its identifier.
            //
            LoadResourceManager();
            object o = _rm.GetObject(resource);

            //
            // If resource does not exist then throw an error exception.
            //
            if (o == null)
            {
                throw new MStudioException(GetBitmapErrorMessage, resource);
            }

            //
            // Turn the bitmap into a usable resource for the designer.
            //
            Bitmap bmp = o as Bitmap;
            IntPtr hBitmap = bmp.GetHbitmap();
            // A zero handle means GDI could not make the bitmap; Win32Exception with no arguments
            // picks up the last Win32 error code.
            if (hBitmap == IntPtr.Zero)
            {
                throw new Win32Exception();
            }

            //
            // Structure with native data to describe the bitmap.
            //
            Win32Dll.PICTDESC pd = new Win32Dll.PICTDESC();
            // The native call checks cbSizeofStruct against the layout it expects, so this must
            // match the size of the PICTDESC fields.
            pd.cbSizeofStruct = StructSize;
            // OleCreatePictureIndirect needs picType to match the handle kind in hImage, and the
            // handle here comes from GetHbitmap.
            pd.picType = 1;
            pd.hImage = hBitmap;
            
            //
            // Get the .NET object (stdole.IPictureDisp type ) that represents the bitmap.
            //
            stdole.IPictureDisp iPic = null;
            // Passing true hands ownership of hBitmap to the returned picture, which frees it on
            // release, so no DeleteObject call follows here.
            int hr = Win32Dll.OleCreatePictureIndirect(ref pd, ref Win32Dll.IID_IPictureDisp, true, ref iPic);
            
            // Throw an error if the conversion was unsuccessful.
            if (hr < 0)
            {
                throw new Win32Exception(hr);
            }

            return iPic;
        }

        /// <summary>
        /// String resources taken from the resx file associated with this class.
        /// These are exposed as properties for quick use when the designer generates
        /// code.
        /// </summary>
        internal sealed class Strings
        {
            /// <summary>
            /// Only static lookups, each reading the resx through GetString on every access and
            /// throwing if the key is absent.
            /// </summary>
            private Strings() { }
            /// <summary>
            /// UnknownError
            /// </summary>
            public static string UnknownError
            {
                get
                {
                    return GetString("UnknownError");
                }
            }

            /// <summary>
            /// MeasurementStudio
            /// </summary>
            public static string MeasurementStudio
            {
                get
                {
                    return GetString("MeasurementStudio");
                }
            }

            /// <summary>
            /// Keys here mix two prefixes, CodeGenerator_ and TaskCodeGeneration_, so each property
            /// must keep the exact resx name.
            /// </summary>
            internal sealed class CodeGeneration
            {
                private CodeGeneration() { }
                public static string EvaluationLicensingMessage
                {
                    get
                    {
                        return GetString("CodeGenerator_EvaluationLicensingMessage");
                    }
                }

                public static string Summary
                {
                    get
                    {
                        return GetString("TaskCodeGeneration_Summary");
                    }
                }
                public static string UserCodeSummary
                {
                    get
                    {
                        return GetString("TaskCodeGeneration_UserCodeSummary");
                    }
                }
            }

            internal sealed class AddItemWizardErrorMessage
            {
                private AddItemWizardErrorMessage() { }
                /// <summary>
                /// Task assistant component was not found on the task page in the wizard
                /// </summary>
                public static string ComponentNotFound
                {
                    get
                    {
                        return GetString("AddItemWizardErrorMessage_ComponentNotFound");
                    }
                }
            }

            internal sealed class AddItemWizard
            {
                private AddItemWizard() { }
                /// <summary>
                /// File {0} already exists in the project.
                /// </summary>
                public static string FileNameAlreadyExists
                {
                    get
                    {
                        return GetString("AddItemWizard_FileNameAlreadyExists");
                    }
                }
                /// <summary>
                /// {0} is not a valid .NET identifier.
                /// </summary>
                public static string InvalidIdentifier
                {
                    get
                    {
                        return GetString("AddItemWizard_InvalidIdentifier");
                    }
                }
            }
        }
    }
}
