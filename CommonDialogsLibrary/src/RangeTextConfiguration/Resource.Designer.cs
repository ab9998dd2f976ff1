//------------------------------------------------------------------------------
// Strongly typed access to the strings of Resource.resx.
//------------------------------------------------------------------------------

namespace CommonDialogsLibrary.RangeTextConfiguration {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CommonDialogsLibrary.RangeTextConfiguration.Resource", typeof(Resource).Assembly);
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

        internal static string Range_Type_Single_Fixed_Pitch_Range {
            get {
                return ResourceManager.GetString("Range_Type_Single_Fixed_Pitch_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Single_Multiple_Pitch_Range {
            get {
                return ResourceManager.GetString("Range_Type_Single_Multiple_Pitch_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Alternate_Range {
            get {
                return ResourceManager.GetString("Range_Type_Alternate_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Alternate_Single_Fixed_Pitch_Range {
            get {
                return ResourceManager.GetString("Range_Type_Alternate_Single_Fixed_Pitch_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Alternate_Multiple_Pitch_Range {
            get {
                return ResourceManager.GetString("Range_Type_Alternate_Multiple_Pitch_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Staggered_Fixed_Pitch_Range {
            get {
                return ResourceManager.GetString("Range_Type_Staggered_Fixed_Pitch_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Staggered_Multiple_Pitch_Range {
            get {
                return ResourceManager.GetString("Range_Type_Staggered_Multiple_Pitch_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Tapered_Range {
            get {
                return ResourceManager.GetString("Range_Type_Tapered_Range", resourceCulture);
            }
        }

        internal static string Range_Type_Single_Indicator_Range {
            get {
                return ResourceManager.GetString("Range_Type_Single_Indicator_Range", resourceCulture);
            }
        }
    }
}
