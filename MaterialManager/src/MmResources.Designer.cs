namespace MaterialManager {
    /// <summary>
    ///   ñòðîêîâûé ðåñóðñ òèïà ñ ñèëüíûìè ÷åðòàìè è òîìó ïîäîáíîå.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MmResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MmResources() {
        }
        
        /// <summary>
        ///   Âîçâðàùàåò êýøèðîâàííûé ýêçåìïëÿð ResourceManager, èñïîëüçóåìûé ýòèì êëàññîì.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MaterialManager.MmResources", typeof(MmResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ïåðåîïðåäåëÿåò ñâîéñòâî CurrentUICulture òåêóùåãî ïîòîêà äëÿ âñåõ
        ///   âûïîëíÿåìûõ ïîäñòàíîâîê ðåñóðñîâ ñ èñïîëüçîâàíèåì ýòîãî êëàññà.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }


        internal static string Formatted_Schedule_Default_Layout_Filename {
            get {
                return ResourceManager.GetString("Formatted_Schedule_Default_Layout_Filename", resourceCulture);
            }
        }


        internal static string Formatted_Schedule_Default_Layout_Registry_Keyname {
            get {
                return ResourceManager.GetString("Formatted_Schedule_Default_Layout_Registry_Keyname", resourceCulture);
            }
        }


        internal static string Formatted_Schedule_Session_Layout_Filename {
            get {
                return ResourceManager.GetString("Formatted_Schedule_Session_Layout_Filename", resourceCulture);
            }
        }


        internal static string FreeForm_Schedule_Default_Layout_Filename {
            get {
                return ResourceManager.GetString("FreeForm_Schedule_Default_Layout_Filename", resourceCulture);
            }
        }


        internal static string FreeForm_Schedule_Default_Layout_Registry_Keyname {
            get {
                return ResourceManager.GetString("FreeForm_Schedule_Default_Layout_Registry_Keyname", resourceCulture);
            }
        }


        internal static string FreeForm_Schedule_Session_Layout_Filename {
            get {
                return ResourceManager.GetString("FreeForm_Schedule_Session_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_BidItem_Default_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_BidItem_Default_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_BidItem_Session_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_BidItem_Session_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_BidStructure_Default_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_BidStructure_Default_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_BidStructure_Session_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_BidStructure_Session_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_DrawingSheet_Default_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_DrawingSheet_Default_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_DrawingSheet_Session_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_DrawingSheet_Session_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_Member_Default_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_Member_Default_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_Member_Session_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_Member_Session_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_Release_Default_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_Release_Default_Layout_Filename", resourceCulture);
            }
        }


        internal static string Navigation_Panel_Release_Session_Layout_Filename {
            get {
                return ResourceManager.GetString("Navigation_Panel_Release_Session_Layout_Filename", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_DwgFileNodeDefaultWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_DwgFileNodeDefaultWarning", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_DwgFileNodeIndWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_DwgFileNodeIndWarning", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_DwgFileNodeUKWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_DwgFileNodeUKWarning", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_DwgFileNodeUSWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_DwgFileNodeUSWarning", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_UnassignedDefaultWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_UnassignedDefaultWarning", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_UnassignedIndWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_UnassignedIndWarning", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_UnassignedUKWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_UnassignedUKWarning", resourceCulture);
            }
        }


        internal static string treeScheduleSheets_UnassignedUSWarning {
            get {
                return ResourceManager.GetString("treeScheduleSheets_UnassignedUSWarning", resourceCulture);
            }
        }
    }
}
