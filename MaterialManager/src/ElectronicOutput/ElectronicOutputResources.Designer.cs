// The messages of the electronic output API (MaterialManagerLib.Generate*ElectronicOutput).
namespace MaterialManager.ElectronicOutput {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ElectronicOutputResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ElectronicOutputResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MaterialManager.ElectronicOutput.ElectronicOutputResources", typeof(ElectronicOutputResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Release(s) {0} have been written to the Harris electronic output file in the location '{1}'.</summary>
        internal static string Electronic_Output_Harris_Message_Releases_SuccessfullyOrdered {
            get { return ResourceManager.GetString("Electronic_Output_Harris_Message_Releases_SuccessfullyOrdered", resourceCulture); }
        }

        /// <summary>No releases with bar sets are available for the Harris electronic output.</summary>
        internal static string Electronic_Output_Harris_Warning_Empty_Releases {
            get { return ResourceManager.GetString("Electronic_Output_Harris_Warning_Empty_Releases", resourceCulture); }
        }

        /// <summary> Release(s) {0} have no bar sets and were not written.</summary>
        internal static string Electronic_Output_Harris__Empty_BarSets_In_Releases {
            get { return ResourceManager.GetString("Electronic_Output_Harris__Empty_BarSets_In_Releases", resourceCulture); }
        }

        /// <summary>The electronic output file '{0}' has been successfully generated in the location '{1}'.</summary>
        internal static string Electronic_Output_Infromation_Electronic_Output_success {
            get { return ResourceManager.GetString("Electronic_Output_Infromation_Electronic_Output_success", resourceCulture); }
        }

        /// <summary>The electronic output file has been successfully generated.</summary>
        internal static string Electronic_Output_Infromation_Electronic_Output_success_message {
            get { return ResourceManager.GetString("Electronic_Output_Infromation_Electronic_Output_success_message", resourceCulture); }
        }

        /// <summary>Set all the required data for the {0} CSF electronic output.</summary>
        internal static string Electronic_Output_Warning_Csf_Input_data_Null {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Csf_Input_data_Null", resourceCulture); }
        }

        /// <summary>The selected drawing sheet has no bars assigned to it. No electronic output file was generated.</summary>
        internal static string Electronic_Output_Warning_Empty_Bar_Set {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Empty_Bar_Set", resourceCulture); }
        }

        /// <summary>The output location '{0}' does not exist.</summary>
        internal static string Electronic_Output_Warning_OutputPath_NotExist {
            get { return ResourceManager.GetString("Electronic_Output_Warning_OutputPath_NotExist", resourceCulture); }
        }

        /// <summary>Set all the required data for the Pinnacle electronic output.</summary>
        internal static string Electronic_Output_Warning_Pinnacle_Input_data_Null {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Pinnacle_Input_data_Null", resourceCulture); }
        }

        /// <summary>Set all the required data for the Schnell electronic output.</summary>
        internal static string Electronic_Output_Warning_Schnell_Input_data_Null {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Schnell_Input_data_Null", resourceCulture); }
        }
    }
}
