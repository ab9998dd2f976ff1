// The messages of the order materials API (MaterialManagerLib.OrderMaterials*).
namespace MaterialManager.OrderMaterials {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class OrderMaterialResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal OrderMaterialResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MaterialManager.OrderMaterials.OrderMaterialResources", typeof(OrderMaterialResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>The selected releases have been successfully ordered.</summary>
        internal static string OrderMaterial_Api_SuccessfullyOrdered {
            get { return ResourceManager.GetString("OrderMaterial_Api_SuccessfullyOrdered", resourceCulture); }
        }

        /// <summary>The releases contain incomplete bars. Complete the bars before ordering materials.</summary>
        internal static string OrderMaterial_Api_Warn_IncompleBars {
            get { return ResourceManager.GetString("OrderMaterial_Api_Warn_IncompleBars", resourceCulture); }
        }

        /// <summary>Set all the required data for the Pinnacle production system.</summary>
        internal static string OrderMaterial_Pinnacle_Warning_Insufficient_required_data {
            get { return ResourceManager.GetString("OrderMaterial_Pinnacle_Warning_Insufficient_required_data", resourceCulture); }
        }

        /// <summary>Set all the required data for the RMS production system.</summary>
        internal static string OrderMaterial_Rms_Warning_Insufficient_required_data {
            get { return ResourceManager.GetString("OrderMaterial_Rms_Warning_Insufficient_required_data", resourceCulture); }
        }

        /// <summary>Set all the required data for the Romac production system.</summary>
        internal static string OrderMaterial_Romac_Warning_Insufficient_required_data {
            get { return ResourceManager.GetString("OrderMaterial_Romac_Warning_Insufficient_required_data", resourceCulture); }
        }

        /// <summary>The {0} production system orders one release at a time. Select a single release.</summary>
        internal static string OrderMaterial_Warning_Multiple_Release_Not_Supported {
            get { return ResourceManager.GetString("OrderMaterial_Warning_Multiple_Release_Not_Supported", resourceCulture); }
        }

        /// <summary>The output location '{0}' does not exist.</summary>
        internal static string OrderMaterial_Warning_OutputPath_NotExist {
            get { return ResourceManager.GetString("OrderMaterial_Warning_OutputPath_NotExist", resourceCulture); }
        }
    }
}
