// The main window's strings.
namespace MaterialManager.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MaterialManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Schnell</summary>
        internal static string SchnellOutput {
            get { return ResourceManager.GetString("SchnellOutput", resourceCulture); }
        }

        /// <summary>The number of lines per schedule page is too small to display extended leg dimensions in multiple rows. Set at least {0} lines per page.</summary>
        internal static string Validation_Warning_Config_NoOfLines_Min_Extd_Dims_UK_IS {
            get { return ResourceManager.GetString("Validation_Warning_Config_NoOfLines_Min_Extd_Dims_UK_IS", resourceCulture); }
        }

        /// <summary>The number of lines per bar list page is too small to display extended leg dimensions in multiple rows. Set at least {0} lines per page.</summary>
        internal static string Validation_Warning_Config_NoOfLines_Min_Extd_Dims_US {
            get { return ResourceManager.GetString("Validation_Warning_Config_NoOfLines_Min_Extd_Dims_US", resourceCulture); }
        }
    }
}
