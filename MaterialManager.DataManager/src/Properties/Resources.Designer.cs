namespace MaterialManager.DataManager.Properties
{
    /// <summary>Strongly typed access to the strings in Resources.resx.</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("MaterialManager.DataManager.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Access_Denied_Message
        {
            get { return ResourceManager.GetString("Access_Denied_Message", resourceCulture); }
        }

        internal static string CSBO_OffcutTag_Prefix
        {
            get { return ResourceManager.GetString("CSBO_OffcutTag_Prefix", resourceCulture); }
        }

        internal static string CSBO_Offcut_FileExtention
        {
            get { return ResourceManager.GetString("CSBO_Offcut_FileExtention", resourceCulture); }
        }

        internal static string CSBO_Offcut_FileFilter
        {
            get { return ResourceManager.GetString("CSBO_Offcut_FileFilter", resourceCulture); }
        }

        internal static string CSBO_Offcut_FileName_Imperial
        {
            get { return ResourceManager.GetString("CSBO_Offcut_FileName_Imperial", resourceCulture); }
        }

        internal static string CSBO_Offcut_FileName_Metric
        {
            get { return ResourceManager.GetString("CSBO_Offcut_FileName_Metric", resourceCulture); }
        }

        internal static string Config_TokenPath_ReleaseOrder_PrefixJobnumberTofilename
        {
            get { return ResourceManager.GetString("Config_TokenPath_ReleaseOrder_PrefixJobnumberTofilename", resourceCulture); }
        }

        internal static string Config_Token_IssueRevision_ShowFirstIssuedRevisionMark
        {
            get { return ResourceManager.GetString("Config_Token_IssueRevision_ShowFirstIssuedRevisionMark", resourceCulture); }
        }

        internal static string CurrentDatabaseSchemaVersionNo
        {
            get { return ResourceManager.GetString("CurrentDatabaseSchemaVersionNo", resourceCulture); }
        }

        internal static string Default_Date_Format_Release_Ordered
        {
            get { return ResourceManager.GetString("Default_Date_Format_Release_Ordered", resourceCulture); }
        }

        internal static string Electronic_Output_Infromation_Electronic_Output_success
        {
            get { return ResourceManager.GetString("Electronic_Output_Infromation_Electronic_Output_success", resourceCulture); }
        }

        internal static string Electronic_Output_Infromation_Electronic_Output_success_message
        {
            get { return ResourceManager.GetString("Electronic_Output_Infromation_Electronic_Output_success_message", resourceCulture); }
        }

        internal static string Electronic_Output_Warning_Drawing_Sheet_Number_Empty
        {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Drawing_Sheet_Number_Empty", resourceCulture); }
        }

        internal static string Electronic_Output_Warning_Drawing_sheet_Invalid
        {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Drawing_sheet_Invalid", resourceCulture); }
        }

        internal static string Electronic_Output_Warning_Drawing_sheet_Null
        {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Drawing_sheet_Null", resourceCulture); }
        }

        internal static string Electronic_Output_Warning_Empty_Bar_Set
        {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Empty_Bar_Set", resourceCulture); }
        }

        internal static string Electronic_Output_Warning_Input_data_Null
        {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Input_data_Null", resourceCulture); }
        }

        internal static string Electronic_Output_Warning_Invalid_Drawing_Sheet
        {
            get { return ResourceManager.GetString("Electronic_Output_Warning_Invalid_Drawing_Sheet", resourceCulture); }
        }

        internal static string Electronic_Output_Warning_OutputPath_NotExist
        {
            get { return ResourceManager.GetString("Electronic_Output_Warning_OutputPath_NotExist", resourceCulture); }
        }

        internal static string Error_FileDoesNotExist
        {
            get { return ResourceManager.GetString("Error_FileDoesNotExist", resourceCulture); }
        }

        internal static string Error_InvalidFileFormat
        {
            get { return ResourceManager.GetString("Error_InvalidFileFormat", resourceCulture); }
        }

        internal static string Error_PathContainsInvalidCharacters
        {
            get { return ResourceManager.GetString("Error_PathContainsInvalidCharacters", resourceCulture); }
        }

        internal static string Error_PathDoesNotExistError
        {
            get { return ResourceManager.GetString("Error_PathDoesNotExistError", resourceCulture); }
        }

        internal static string JobNumber
        {
            get { return ResourceManager.GetString("JobNumber", resourceCulture); }
        }

        internal static string OrderMaterial_Api_SuccessfullyOrdered
        {
            get { return ResourceManager.GetString("OrderMaterial_Api_SuccessfullyOrdered", resourceCulture); }
        }

        internal static string OrderMaterial_Api_Warn_IncompleBars
        {
            get { return ResourceManager.GetString("OrderMaterial_Api_Warn_IncompleBars", resourceCulture); }
        }

        internal static string OrderMaterial_Message_Releases_AlreadyOrdered
        {
            get { return ResourceManager.GetString("OrderMaterial_Message_Releases_AlreadyOrdered", resourceCulture); }
        }

        internal static string OrderMaterial_Message_Releases_Empty_Releases
        {
            get { return ResourceManager.GetString("OrderMaterial_Message_Releases_Empty_Releases", resourceCulture); }
        }

        internal static string OrderMaterial_Message_Releases_SuccessfullyOrdered
        {
            get { return ResourceManager.GetString("OrderMaterial_Message_Releases_SuccessfullyOrdered", resourceCulture); }
        }

        internal static string OrderMaterial_Message_Releases_UnAvailable
        {
            get { return ResourceManager.GetString("OrderMaterial_Message_Releases_UnAvailable", resourceCulture); }
        }

        internal static string OrderMaterial_Warning_Empty_Releases
        {
            get { return ResourceManager.GetString("OrderMaterial_Warning_Empty_Releases", resourceCulture); }
        }

        internal static string OrderMaterial_Warning_Insufficient_required_data
        {
            get { return ResourceManager.GetString("OrderMaterial_Warning_Insufficient_required_data", resourceCulture); }
        }

        internal static string OrderMaterial_Warning_Invalid_OutputFileName
        {
            get { return ResourceManager.GetString("OrderMaterial_Warning_Invalid_OutputFileName", resourceCulture); }
        }

        internal static string OrderMaterial_Warning_Invalid_UniqueOrderNo
        {
            get { return ResourceManager.GetString("OrderMaterial_Warning_Invalid_UniqueOrderNo", resourceCulture); }
        }

        internal static string OrderMaterial_Warning_Multiple_Release_Not_Supported
        {
            get { return ResourceManager.GetString("OrderMaterial_Warning_Multiple_Release_Not_Supported", resourceCulture); }
        }

        internal static string OrderMaterial_Warning_OutputPath_NotExist
        {
            get { return ResourceManager.GetString("OrderMaterial_Warning_OutputPath_NotExist", resourceCulture); }
        }

        internal static string Output_Path_Empty_Message
        {
            get { return ResourceManager.GetString("Output_Path_Empty_Message", resourceCulture); }
        }

        internal static string Output_Path_Not_Exist_Message
        {
            get { return ResourceManager.GetString("Output_Path_Not_Exist_Message", resourceCulture); }
        }

        internal static string ProductionOutputConfigurationMigration_Method_Error_Message
        {
            get { return ResourceManager.GetString("ProductionOutputConfigurationMigration_Method_Error_Message", resourceCulture); }
        }

        internal static string SaveProductionOutputConfigToVersion9_12_Method_ErrorMessage
        {
            get { return ResourceManager.GetString("SaveProductionOutputConfigToVersion9_12_Method_ErrorMessage", resourceCulture); }
        }

        internal static string UnOrderMaterial_Message_No_Release_for_UnOrder
        {
            get { return ResourceManager.GetString("UnOrderMaterial_Message_No_Release_for_UnOrder", resourceCulture); }
        }

        internal static string UnOrderMaterial_Message_Releases_Succesfully_UnOrdered
        {
            get { return ResourceManager.GetString("UnOrderMaterial_Message_Releases_Succesfully_UnOrdered", resourceCulture); }
        }

        internal static string UnOrderMaterial_Message_UnOrdered_Releases
        {
            get { return ResourceManager.GetString("UnOrderMaterial_Message_UnOrdered_Releases", resourceCulture); }
        }

        internal static string UnOrderMaterial_Message_Unavilable_Releases
        {
            get { return ResourceManager.GetString("UnOrderMaterial_Message_Unavilable_Releases", resourceCulture); }
        }

        internal static string UnOrderMaterial_Warning_Set_Required_Data
        {
            get { return ResourceManager.GetString("UnOrderMaterial_Warning_Set_Required_Data", resourceCulture); }
        }

        internal static string Unassigned
        {
            get { return ResourceManager.GetString("Unassigned", resourceCulture); }
        }

        internal static string UnorderMaterial_Api_SuccessfullyUnordered
        {
            get { return ResourceManager.GetString("UnorderMaterial_Api_SuccessfullyUnordered", resourceCulture); }
        }

        internal static string User_Val
        {
            get { return ResourceManager.GetString("User_Val", resourceCulture); }
        }

        internal static string Warning_Releases_Mismatch_In_Ordered_Date_Format
        {
            get { return ResourceManager.GetString("Warning_Releases_Mismatch_In_Ordered_Date_Format", resourceCulture); }
        }

        internal static string XML_TAG_ScheduleConfig_Custom
        {
            get { return ResourceManager.GetString("XML_TAG_ScheduleConfig_Custom", resourceCulture); }
        }

        internal static string XML_TAG_ScheduleConfig_FileVersionText
        {
            get { return ResourceManager.GetString("XML_TAG_ScheduleConfig_FileVersionText", resourceCulture); }
        }

        internal static string XML_TAG_ScheduleConfig_IssueTypeRevision
        {
            get { return ResourceManager.GetString("XML_TAG_ScheduleConfig_IssueTypeRevision", resourceCulture); }
        }

        internal static string XML_TAG_ScheduleConfig_List
        {
            get { return ResourceManager.GetString("XML_TAG_ScheduleConfig_List", resourceCulture); }
        }

        internal static string XML_TAG_ScheduleConfig_Options
        {
            get { return ResourceManager.GetString("XML_TAG_ScheduleConfig_Options", resourceCulture); }
        }

        internal static string XML_TAG_ScheduleConfig_Standard
        {
            get { return ResourceManager.GetString("XML_TAG_ScheduleConfig_Standard", resourceCulture); }
        }
    }
}
