//------------------------------------------------------------------------------
// Strongly typed access to the strings of CouplerConfigurationResource.resx.
//------------------------------------------------------------------------------

namespace CommonDialogsLibrary.CouplerConfiguration {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CouplerConfigurationResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal CouplerConfigurationResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CommonDialogsLibrary.CouplerConfiguration.CouplerConfigurationResource", typeof(CouplerConfigurationResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Error_Blank_Coupler_Grade_Name {
            get {
                return ResourceManager.GetString("Error_Blank_Coupler_Grade_Name", resourceCulture);
            }
        }

        internal static string Error_Duplicate_Coupler_Grade_Name {
            get {
                return ResourceManager.GetString("Error_Duplicate_Coupler_Grade_Name", resourceCulture);
            }
        }

        internal static string Error_Duplicate_Coupler_Symbol_Name {
            get {
                return ResourceManager.GetString("Error_Duplicate_Coupler_Symbol_Name", resourceCulture);
            }
        }

        internal static string File_Extension_Coupler_Symbol_FileName {
            get {
                return ResourceManager.GetString("File_Extension_Coupler_Symbol_FileName", resourceCulture);
            }
        }

        internal static string File_Filter_Coupler_Symbol_FileName {
            get {
                return ResourceManager.GetString("File_Filter_Coupler_Symbol_FileName", resourceCulture);
            }
        }

        internal static string Coupler_Symbol_Name_Tension {
            get {
                return ResourceManager.GetString("Coupler_Symbol_Name_Tension", resourceCulture);
            }
        }

        internal static string Coupler_Symbol_Name_Compression {
            get {
                return ResourceManager.GetString("Coupler_Symbol_Name_Compression", resourceCulture);
            }
        }

        internal static string Coupler_Symbol_Name_Thread {
            get {
                return ResourceManager.GetString("Coupler_Symbol_Name_Thread", resourceCulture);
            }
        }
    }
}
