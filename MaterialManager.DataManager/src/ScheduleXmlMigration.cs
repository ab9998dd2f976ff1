/*
 * Merges an old schedule configuration XML into the layout of the default configuration.
 * CompareFileVersion loads both files into the shared newXmlDoc and oldXmlDoc fields and compares
 * their FileVersion attributes. When any attribute differs, it copies the default file to a temp
 * file and runs the version-specific migrations chosen by ProductionOutputConfigurationMigration.
 * It then walks the old tree with CompareChildNodes, writing old attribute values, option entries
 * and list values into the new document. The copy helpers read from oldXmlDoc and write into
 * newXmlDoc, so none of them works until CompareFileVersion has loaded both. SaveXmlFile finally
 * writes the new document over the old file's path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MaterialManager.DataManager.Properties;

namespace MaterialManager.DataManager
{
    // This class is added to compare schedule file versions and migrate the schedules if there are more options available in the default schedule.ini.
    [ComVisible(false)]
    public class ScheduleXmlMigration
    {
        /// <summary>
        /// XPath bases for the output sections; the migration methods append element names to them
        /// and resolve the same relative string against oldXmlDoc and newXmlDoc.
        /// </summary>
        internal const string AsaRDXConfiPath = "Configuration/ReleaseOrder/ProductionOutputConfig/ASARdx";
        /// <summary>
        /// Version numbers as GetConfigFileVersion parses them from the FileVersion attribute.
        /// ProductionOutputConfigurationMigration compares the old file's number against these:
        /// exactly 37 selects the 2020.10 set, 51 to 54 inclusive the 2021 set, and 28 or lower the
        /// 2020 set.
        /// </summary>
        internal const double ConfigVersionFor2020_10 = 37d;
        internal const double ConfigVersionFor2020 = 28d;
        internal const double ConfigVersionFor2021_0_AfterSp = 54d;
        internal const double ConfigVersionFor2021_0 = 51d;
        /// <summary>
        /// UserValue, Visibility and DefaultValue are the attribute names of the current layout.
        /// UserVal and DefaultVal are the 2020 names, which are mostly only read from the old file;
        /// the config-file-name elements are the exception, where UserVal is copied onto the
        /// same-named attribute.
        /// </summary>
        internal const string UserAttributeName = "UserValue";
        /// <summary>
        /// Element name given to option entries that CopyOptionsNode appends to a container in the
        /// new document.
        /// </summary>
        internal const string OptionNodeName = "Options";
        internal const string AsaConfiPath = "Configuration/ReleaseOrder/ProductionOutputConfig/ASA";
        internal const string UserValueAttributeIn2020 = "UserVal";
        internal const string DefaultValueAttributeIn2020 = "DefaultVal";
        internal const string VisibilityAttributeName = "Visibility";
        internal const string DefaultAttributeName = "DefaultValue";
        /// <summary>
        /// Attribute on the ...POConfigFileName elements that is copied under the same name in both
        /// layouts.
        /// </summary>
        internal const string DefaultPoConfigfileAttributeName = "Default";
        internal const string SouleXMLConfiPath = "Configuration/ReleaseOrder/ProductionOutputConfig/SouleXML";
        /// <summary>
        /// Common root of the production output sections. CompareChildNodes also uses it to
        /// recognise old option values that lie under these sections.
        /// </summary>
        public const string StartOfProductionOutputNode = "Configuration/ReleaseOrder/ProductionOutputConfig";

        /// <summary>
        /// Set by CompareFileVersion when any FileVersion attribute of the two files differs; the
        /// temp copy, migration and merge run only when it is true.
        /// </summary>
        private bool isNotEqual;
        /// <summary>
        /// Node that CompareChildNodes is currently visiting. It is held in a field and reassigned
        /// at every loop pass, including the passes inside recursive calls.
        /// </summary>
        private XmlNode childNode;
        /// <summary>
        /// Exact, case-sensitive strings that CopyOldNodeValueToNewNode converts to lowercase
        /// "true"/"false" through ConvertToTrueOrFalse. Any other text, such as "yes" or "Y", is
        /// copied unchanged.
        /// </summary>
        internal readonly List<string> YesNoValues = new List<string>() { "No", "Yes" };
        /// <summary>
        /// Scratch field holding the name of the node GetNodePath is currently visiting.
        /// </summary>
        private string currentNodeName = string.Empty;
        /// <summary>
        /// Path of the temp copy of the default configuration. CompareFileVersion sets it, and
        /// SaveXmlFile saves the merged document there before writing it to the old file's path.
        /// </summary>
        private string tempFile = string.Empty;
        /// <summary>
        /// Path of the old configuration file. SaveXmlFile deletes this file and writes the merged
        /// content in its place.
        /// </summary>
        private string configXmlFilePath = string.Empty;
        /// <summary>
        /// Option-container names under the production output sections. CompareChildNodes treats an
        /// old option value under one of these as missing from the new file whenever the new file
        /// has no values at that path.
        /// </summary>
        public readonly List<string> ProductionOutputOptionsNodes = new List<string>()
        {
            "AsaCADUiOptions", "SouleXmlUiOptions", "SouleSleUiOptions", "SteelPACUiOptions", "AsaRDXUiOptions"
        };
        /// <summary>
        /// Default (new) layout. It receives all migrated and merged values and is the only
        /// document that gets saved. Its XmlResolver is null, so loading resolves no external
        /// resources such as DTDs.
        /// </summary>
        private XmlDocument newXmlDoc = new XmlDocument { XmlResolver = null };
        /// <summary>
        /// Old configuration, which is the source of the values. CompareChildNodes replaces the
        /// inner XML of its nodes for OverwriteOnMerge sections, but this document is never saved.
        /// </summary>
        private XmlDocument oldXmlDoc = new XmlDocument { XmlResolver = null };
        /// <summary>
        /// Shared buffer that GetNodePath prepends node names to. GetNodePath never clears it, so
        /// callers empty or trim it first, or cut the result at a known marker such as "/#text".
        /// </summary>
        private StringBuilder nodePath = new StringBuilder();

        /// <summary>
        /// Migrates the newly introduced PRODUCTION OUTPUT 2020.10 configurations.
        /// </summary>
        public void MigrateAsaCADConfigurationsFrom2020_10()
        {
            // Migration for an old file at version 37. The old file already uses the nested
            // AsaCADData elements, so most old and new paths are the same string, resolved once in
            // each document. Only a few elements are renamed: OutputMode becomes UiOutputMode,
            // new4T becomes New4T, and the option containers gain a Ui prefix. Each
            // CopyOldNodeValueToNewNode call returns without effect when the old or the new node
            // is missing.
            string asaCadDataNodePath = AsaConfiPath + "/AsaCADData";
            string newUiDataNodePath = asaCadDataNodePath + "/AsaCADUiData";
            string newUiOptionNodePath = asaCadDataNodePath + "/AsaCADUiOptions";

            #region Migrate value of Element 'AsaCADPoConfigFileName'

            var oldNodePath = AsaConfiPath + "/AsaCADPoConfigFileName";
            var newNodePath = AsaConfiPath + "/AsaCADPoConfigFileName";

            // Both flags are true and both attribute names are given, so the helper replaces the
            // InnerText it reads first with the named attribute's value. That value is written
            // under the same name, with an exact Yes/No turned into true/false.
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserValueAttributeIn2020);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultPoConfigfileAttributeName, DefaultPoConfigfileAttributeName);
            #endregion

            #region Migrate AsaCAD UI data
            //-------------------------------------------
            // The node 'UseSubReleaseFromReleaseNumber'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/UseSubReleaseFromReleaseNumber";
            newNodePath = newUiDataNodePath + "/UseSubReleaseFromReleaseNumber";
            // For elements with a Value child, the child's text goes into the new element's
            // UserValue attribute (flags false/true, null source attribute). Visibility and
            // DefaultValue are then copied attribute-to-attribute from the element itself. A new
            // element that lacks one of these attributes throws, which ends the whole run in
            // ProductionOutputConfigurationMigration.
            CopyOldNodeValueToNewNode(oldNodePath + "/Value", newNodePath, false, true, null, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, VisibilityAttributeName, VisibilityAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, DefaultAttributeName, DefaultAttributeName);

            //-------------------------------------------
            // The node 'SubRelease'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/SubRelease";
            newNodePath = newUiDataNodePath + "/SubRelease";
            CopyOldNodeValueToNewNode(oldNodePath + "/Value", newNodePath, false, true, null, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, VisibilityAttributeName, VisibilityAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, DefaultAttributeName, DefaultAttributeName);

            //-------------------------------------------
            // The node 'OutputMode'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/OutputMode";
            newNodePath = newUiDataNodePath + "/UiOutputMode";
            // This element is renamed in the new layout. The old element's whole InnerText becomes
            // the UserValue attribute of UiOutputMode.
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'IncludeBarMarkForStraightBars'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightBars";
            newNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightBars";
            // Plain elements: the old InnerText is written to the new element's UserValue
            // attribute. An old "Yes" arrives as "true", while any other text, such as a number,
            // is copied as is.
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'FileNamePrefix'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/FileNamePrefix";
            newNodePath = newUiDataNodePath + "/FileNamePrefix";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'FormatSandTBars'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/FormatSandTBars";
            newNodePath = newUiDataNodePath + "/FormatSandTBars";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'UseFforR'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/UseFforR";
            newNodePath = newUiDataNodePath + "/UseFforR";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'ShowNumberOfStirupsInJDim'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ShowNumberOfStirupsInJDim";
            newNodePath = newUiDataNodePath + "/ShowNumberOfStirupsInJDim";
            CopyOldNodeValueToNewNode(oldNodePath + "/Value", newNodePath, false, true, null, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, VisibilityAttributeName, VisibilityAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, DefaultAttributeName, DefaultAttributeName);

            //--------------------------------------------
            // The node 'NumberOfStirupsSuffixString'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/NumberOfStirupsSuffixString";
            newNodePath = newUiDataNodePath + "/NumberOfStirupsSuffixString";
            CopyOldNodeValueToNewNode(oldNodePath + "/Value", newNodePath, false, true, null, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, VisibilityAttributeName, VisibilityAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, DefaultAttributeName, DefaultAttributeName);

            //--------------------------------------------
            // The node 'UnitsNumImperial'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/UnitsNumImperial";
            newNodePath = newUiDataNodePath + "/UnitsNumImperial";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'UnitsNumMetric'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/UnitsNumMetric";
            newNodePath = newUiDataNodePath + "/UnitsNumMetric";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'StripSizeChars'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/StripSizeChars";
            newNodePath = newUiDataNodePath + "/StripSizeChars";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'MaxNumberDims'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/MaxNumberDims";
            newNodePath = newUiDataNodePath + "/MaxNumberDims";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'CouplerText'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/CouplerText";
            newNodePath = newUiDataNodePath + "/CouplerText";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line1A'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line1A";
            newNodePath = newUiDataNodePath + "/Line1A";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line2R'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line2R";
            newNodePath = newUiDataNodePath + "/Line2R";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'LengthStr'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/LengthStr";
            newNodePath = newUiDataNodePath + "/LengthStr";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'DimStr'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/DimStr";
            newNodePath = newUiDataNodePath + "/DimStr";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line2RCoupler1CodePos'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line2RCoupler1CodePos";
            newNodePath = newUiDataNodePath + "/Line2RCoupler1CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line2RCoupler2CodePos'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line2RCoupler2CodePos";
            newNodePath = newUiDataNodePath + "/Line2RCoupler2CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line2RCriticalDimensionCodePos'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line2RCriticalDimensionCodePos";
            newNodePath = newUiDataNodePath + "/Line2RCriticalDimensionCodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line2RBCCodePos'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line2RBCCodePos";
            newNodePath = newUiDataNodePath + "/Line2RBCCodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line2RBCDCodePos'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line2RBCDCodePos";
            newNodePath = newUiDataNodePath + "/Line2RBCDCodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line3A'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line3A";
            newNodePath = newUiDataNodePath + "/Line3A";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line3B'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line3B";
            newNodePath = newUiDataNodePath + "/Line3B";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line6RStraight'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line6RStraight";
            newNodePath = newUiDataNodePath + "/Line6RStraight";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line6RNotStraight'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line6RNotStraight";
            newNodePath = newUiDataNodePath + "/Line6RNotStraight";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line6RCoupler1CodePos'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line6RCoupler1CodePos";
            newNodePath = newUiDataNodePath + "/Line6RCoupler1CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line6RCoupler2CodePos'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line6RCoupler2CodePos";
            newNodePath = newUiDataNodePath + "/Line6RCoupler2CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'new4T'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/new4T";
            // The two layouts spell this name with different case. XPath names are case-sensitive,
            // so the old path must keep the lowercase new4T to match.
            newNodePath = newUiDataNodePath + "/New4T";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Blank4T'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Blank4T";
            newNodePath = newUiDataNodePath + "/Blank4T";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'Line8'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/Line8";
            newNodePath = newUiDataNodePath + "/Line8";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'EndLine8'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/EndLine8";
            newNodePath = newUiDataNodePath + "/EndLine8";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            //--------------------------------------------
            // The node 'ProdOutputSettings'
            //--------------------------------------------
            oldNodePath = newUiDataNodePath + "/ProdOutputSettings";
            newNodePath = newUiDataNodePath + "/ProdOutputSettings";
            // ProdOutputSettings keeps its values in attributes in both layouts, so UserValue,
            // Visibility and DefaultValue are each copied by name. A missing attribute on either
            // side throws a NullReferenceException, which stops the remaining migration calls.
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, UserAttributeName, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, VisibilityAttributeName, VisibilityAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, DefaultAttributeName, DefaultAttributeName);

            //--------------------------------------------
            // The node 'Units' (Nodes - imperial,metric)
            //--------------------------------------------
            CopyTextUnits(newUiDataNodePath,
                newUiDataNodePath + "/TextImperial",
                newUiDataNodePath + "/TextMetric", null,
                UserAttributeName);
            #endregion

            #region Migrate AsaCAD UI Options data

            //---------------------------------------
            // Customer
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/Customer";
            newNodePath = newUiOptionNodePath + "/UiCustomer";
            // Option lists: old entries that are missing from the renamed Ui container are
            // appended to it. Entries that are already there, and entries that are blank, are left
            // alone.
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // DrawingNumber
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/DrawingNo";
            newNodePath = newUiOptionNodePath + "/UiDrawingNo";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // DrawnBy
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/DrawnBy";
            newNodePath = newUiOptionNodePath + "/UiDrawnBy";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // Reference
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/Reference";
            newNodePath = newUiOptionNodePath + "/UiReference";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // BidItem
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/BidItem";
            newNodePath = newUiOptionNodePath + "/UiBidItem";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // SacCode
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/SacCode";
            newNodePath = newUiOptionNodePath + "/UiSacCode";
            CopyOptionsNode(oldNodePath, newNodePath);
            #endregion
        }
        /// <summary>
        /// Migrates the newly introduced PRODUCTION OUTPUT 2020 configurations.
        /// </summary>
        public void MigrateAsaCADConfigurationsFrom2020()
        {
            // Migration for old files at version 28 or lower, including 0 when the version does
            // not parse. In that layout each setting is a flat ASA_* element under the ASA
            // section, holding UserVal and DefaultVal attributes. Each setting is therefore copied
            // twice: UserVal into the new UserValue, and DefaultVal into the new DefaultValue, of
            // the matching AsaCADUiData element.
            string asaCadDataNodePath = AsaConfiPath + "/AsaCADData";
            string newUiDataNodePath = asaCadDataNodePath + "/AsaCADUiData";
            string newUiOptionNodePath = asaCadDataNodePath + "/AsaCADUiOptions";

            #region Migrate AsaCAD UI data

            //----------------------------------------------
            // The node '1A'
            //----------------------------------------------
            var oldNodePath = AsaConfiPath + "/ASA_1A";
            var newNodePath = newUiDataNodePath + "/Line1A";
            // The helper reads the old attribute by name, converts an exact Yes or No, and writes
            // the result to the renamed new attribute. An old element that lacks UserVal, or a new
            // one that lacks UserValue, throws and stops the run.
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '2R'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_2R";
            newNodePath = newUiDataNodePath + "/Line2R";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '3A'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_3A";
            newNodePath = newUiDataNodePath + "/Line3A";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '3B'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_3B";
            newNodePath = newUiDataNodePath + "/Line3B";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'new4T'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_new4T";
            newNodePath = newUiDataNodePath + "/New4T";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '6RNotStraight'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_6RNotStraight";
            newNodePath = newUiDataNodePath + "/Line6RNotStraight";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '6RStraight'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_6RStraight";
            newNodePath = newUiDataNodePath + "/Line6RStraight";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '6RBentTapered'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_6RBentTapered";
            newNodePath = newUiDataNodePath + "/Line6RBentTapered";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '6RStraightTapered'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_6RStraightTapered";
            newNodePath = newUiDataNodePath + "/Line6RStraightTapered";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'Blank4T'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_Blank4T";
            newNodePath = newUiDataNodePath + "/Blank4T";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'LengthStr'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_LengthStr";
            newNodePath = newUiDataNodePath + "/LengthStr";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'DimStr'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_DimStr";
            newNodePath = newUiDataNodePath + "/DimStr";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'UnitsNumImperial'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_unitsNumImperial";
            newNodePath = newUiDataNodePath + "/UnitsNumImperial";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'UnitsNumMetric'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_unitsNumMetric";
            newNodePath = newUiDataNodePath + "/UnitsNumMetric";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'Units' (Nodes - imperial,metric)
            //----------------------------------------------
            CopyTextUnits(newUiDataNodePath, AsaConfiPath + "/ASA_TextImperial",
                AsaConfiPath + "/ASA_TextMetric",
                UserValueAttributeIn2020, UserAttributeName);
            CopyTextUnits(newUiDataNodePath, AsaConfiPath + "/ASA_TextImperial",
                AsaConfiPath + "/ASA_TextMetric",
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'Line8'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_Line8";
            newNodePath = newUiDataNodePath + "/Line8";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'EndLine8'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_EndLine8";
            newNodePath = newUiDataNodePath + "/EndLine8";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'StripSizeCharacters'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_StripSizeChars";
            newNodePath = newUiDataNodePath + "/StripSizeChars";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'SandTbarsFormat'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_FormatSandTBars";
            newNodePath = newUiDataNodePath + "/FormatSandTBars";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'UseFforR'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_UseFforR";
            newNodePath = newUiDataNodePath + "/UseFforR";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'MaximumNumberOfDimensions'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_MaxNumberDims";
            newNodePath = newUiDataNodePath + "/MaxNumberDims";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '2RCoupler1CodePos'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_2RCoupler1CodePos";
            newNodePath = newUiDataNodePath + "/Line2RCoupler1CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '6RCoupler1CodePos'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_6RCoupler1CodePos";
            newNodePath = newUiDataNodePath + "/Line6RCoupler1CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '2RCoupler2CodePos'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_2RCoupler2CodePos";
            newNodePath = newUiDataNodePath + "/Line2RCoupler2CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '6RCoupler2CodePos'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_6RCoupler2CodePos";
            newNodePath = newUiDataNodePath + "/Line6RCoupler2CodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //---------------------------------------------
            // The node 'CouplerCodePrefix'
            //---------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_CouplerText";
            newNodePath = newUiDataNodePath + "/CouplerText";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '2RBCPosition'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_2RBCCodePos";
            newNodePath = newUiDataNodePath + "/Line2RBCCodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '2RBCDPosition'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_2RBCDCodePos";
            newNodePath = newUiDataNodePath + "/Line2RBCDCodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node '2RCriticalDimensionCodePos'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_2RCriticalDimensionCodePos";
            newNodePath = newUiDataNodePath + "/Line2RCriticalDimensionCodePos";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'StraightBundleWeight'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_StraightBundleWeight";
            newNodePath = newUiDataNodePath + "/StraightBundleWeight";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);
            //----------------------------------------------
            // The node 'BentBundleWeight'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_BentBundleWeight";
            newNodePath = newUiDataNodePath + "/BentBundleWeight";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            #endregion

            #region Migrate AsaCAD UI Options data

            //----------------------------------------------
            // The node 'SacCode'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/SacCode";
            // SacCode moves from the flat ASA section into the UiSacCode option container. Here
            // only its UserVal and DefaultVal attributes are carried over; no option entries are
            // added.
            newNodePath = newUiOptionNodePath + "/UiSacCode";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'ShowNumberOfStirupsInJDim'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_ShowNumberOfStirupsInJDim";
            // These remaining settings follow the same flat-to-nested pattern and target
            // AsaCADUiData elements, although they sit in the options region.
            newNodePath = newUiDataNodePath + "/ShowNumberOfStirupsInJDim";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //--------------------------------------------
            // The node 'NumberOfStirupsSuffixString'
            //--------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_NumberOfStirupsSuffixString";
            newNodePath = newUiDataNodePath + "/NumberOfStirupsSuffixString";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'ProdOutputPrefixFileName'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_PrefixFileName";
            newNodePath = newUiDataNodePath + "/FileNamePrefix";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);

            //----------------------------------------------
            // The node 'ProdOutputIncludeBarMarkForStraightBars'
            //----------------------------------------------
            oldNodePath = AsaConfiPath + "/ASA_IncludeBarMarkForStraightBars";
            newNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightBars";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultValueAttributeIn2020, DefaultAttributeName);
            #endregion
        }
        /// <summary>
        /// Copy the old node values to the new node. Both old and new node having Text Units (Imperial and metric).
        /// </summary>
        /// <param name="newNodePath">New Node Path</param>
        /// <param name="oldImperialUnitsNodePath">Old Node Path</param>
        /// <param name="oldMetricUnitsNodePath">Old Node Path having metric units</param>
        /// <param name="oldNodeAttribute">Old Data Node Attribute.</param>
        /// <param name="newNodeAttribute">New Data Node Attribute.</param>
        public void CopyTextUnits(string newNodePath, string oldImperialUnitsNodePath, string oldMetricUnitsNodePath, string oldNodeAttribute = null,
            string newNodeAttribute = null)
        {
            // The unit mode comes from the old file's Dimension element. Exactly "Metric" in its
            // UserVal attribute selects metric, and anything else, including "metric", selects
            // imperial. A missing Dimension element or UserVal attribute throws a
            // NullReferenceException here.
            EUnitMode mode = oldXmlDoc.SelectSingleNode("Configuration/Localisation/Units/Dimension")
                .Attributes[UserValueAttributeIn2020].Value.Equals("Metric")
                ? EUnitMode.UNITMODE_METRIC
                : EUnitMode.UNITMODE_IMPERIAL;
            string outNodePath;
            if (mode.Equals(EUnitMode.UNITMODE_IMPERIAL)) outNodePath = oldImperialUnitsNodePath;
            else outNodePath = oldMetricUnitsNodePath;

            // When there is no source element for the chosen mode, nothing is copied and the new
            // unit elements keep their defaults.
            XmlNode oldNodeUnits = oldXmlDoc.SelectSingleNode(outNodePath);
            if (oldNodeUnits == null)
                return;
            char[] unitsChars;
            // A null oldNodeAttribute means the characters come from the element's text; otherwise
            // they come from the named attribute, which throws if it is absent.
            if (oldNodeAttribute == null)   // If node has no attribute.
                unitsChars = oldNodeUnits.InnerText.ToCharArray();
            else
                unitsChars = oldNodeUnits.Attributes[oldNodeAttribute].Value.ToCharArray();

            if (unitsChars != null)
            {
                // Characters map by position: index 0 goes to UiSoftMetricHooks, 1 to UiSizeUnit,
                // 2 to UiLengthUnit and 3 to UiWeightUnit. In a five-character value the fifth
                // character has no case, so newNodeUnits stays null and it is skipped. A
                // two-character value sets only the first two targets and leaves the other two
                // unchanged.
                for (int j = 0; j < unitsChars.Length; j++)
                {
                    XmlNode newNodeUnits = null;

                    switch (j)
                    {
                        case 0: //for SoftMetricHooks
                            newNodeUnits = newXmlDoc.SelectSingleNode(newNodePath + "/UiSoftMetricHooks");
                            break;
                        case 1: //for Text Size
                            newNodeUnits = newXmlDoc.SelectSingleNode(newNodePath + "/UiSizeUnit");
                            break;
                        case 2: //for Text Length
                            newNodeUnits = newXmlDoc.SelectSingleNode(newNodePath + "/UiLengthUnit");
                            break;
                        case 3: //for Text Weight
                            newNodeUnits = newXmlDoc.SelectSingleNode(newNodePath + "/UiWeightUnit");
                            break;
                    }
                    // Each target receives a single character as its whole attribute value. A
                    // missing target element or a null newNodeAttribute skips that target, but a
                    // target element that lacks the named attribute throws.
                    if (newNodeUnits != null && newNodeAttribute != null)
                    {
                        newNodeUnits.Attributes[newNodeAttribute].Value = unitsChars[j].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Migrates the newly introduced PRODUCTION OUTPUT 2021 configurations.
        /// </summary>
        public void MigrateAsaCADConfigurationsFrom2021()
        {
            // Option-container migration for old files at versions 51 to 54, where both layouts
            // use the same Ui-prefixed names. CopyOptionsNode appends only the old entries that
            // the default container lacks, so entries added in the old file are kept and entries
            // the default file already lists are not added again.
            string newUiOptionNodePath = string.Concat(AsaConfiPath + "/AsaCADData", "/AsaCADUiOptions");

            #region Migrate AsaCAD UI Options data

            //---------------------------------------
            // UiCustomer
            //---------------------------------------
            var oldNodePath = newUiOptionNodePath + "/UiCustomer";
            var newNodePath = newUiOptionNodePath + "/UiCustomer";
            // Old and new paths are the same string; it is resolved in oldXmlDoc for the source
            // entries and in newXmlDoc for the target container.
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // UiDrawingNo
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/UiDrawingNo";
            newNodePath = newUiOptionNodePath + "/UiDrawingNo";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // UiDrawnBy
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/UiDrawnBy";
            newNodePath = newUiOptionNodePath + "/UiDrawnBy";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // UiReference
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/UiReference";
            newNodePath = newUiOptionNodePath + "/UiReference";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // UiSacCode
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/UiSacCode";
            newNodePath = newUiOptionNodePath + "/UiSacCode";
            CopyOptionsNode(oldNodePath, newNodePath);

            //---------------------------------------
            // UiBidItem
            //---------------------------------------
            oldNodePath = newUiOptionNodePath + "/UiBidItem";
            newNodePath = newUiOptionNodePath + "/UiBidItem";
            CopyOptionsNode(oldNodePath, newNodePath);
            #endregion
        }
        /// <summary>
        /// Migrates ASA RDX Configurations from 2020.1
        /// </summary>
        public void MigrateAsaRDXConfigurationsFrom2020_1()
        {
            #region Migrating AsaRDX Output Tags to the version 2020.1

            // Runs for old files at version 37, together with the 2020.10 methods of the other
            // sections. The RDX paths are identical in both layouts, so each call passes the same
            // path for old and new, and only the value moves between the documents.
            string asaRdxDataNodePath = AsaRDXConfiPath + "/AsaRDXData";
            string newUiDataNodePath = asaRdxDataNodePath + "/AsaRDXUiData";
            string newUiOptionNodePath = asaRdxDataNodePath + "/AsaRDXUiOptions";

            #region Migrate value of Element 'AsaRDXPOConfigFileName'

            // The config-file-name element keeps its UserVal and Default attributes under the same
            // names. Each is copied attribute-to-attribute, and an exact Yes/No is converted.
            var oldNodePath = AsaRDXConfiPath + "/AsaRDXPOConfigFileName";
            var newNodePath = AsaRDXConfiPath + "/AsaRDXPOConfigFileName";

            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserValueAttributeIn2020);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultPoConfigfileAttributeName, DefaultPoConfigfileAttributeName);
            #endregion

            #region Migrate AsaRDX UI data

            //----------------------------------------------
            // The node 'AsaFileVersion'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/AsaFileVersion";
            // The old InnerText becomes the new element's UserValue attribute. An exact Yes or No
            // becomes true or false; other text, such as an id, is copied unchanged.
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //----------------------------------------------
            // The node 'AllowMultipleGrades'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/AllowMultipleGrades";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //----------------------------------------------
            // The node 'IncludeBarMarkForStraightBars'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightBars";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //----------------------------------------------
            // The node 'IncludeBarMarkForStraightVaryingBars'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightVaryingBars";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //----------------------------------------------
            // The node 'MaterialTypeId'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/MaterialTypeId";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //----------------------------------------------
            // The node 'WeightCalcId'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/WeightCalcId";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //----------------------------------------------
            // The node 'SoftMetricHooks'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/SoftMetricHooks";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //----------------------------------------------
            // The node 'BuildingCodeId'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/BuildingCodeId";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'BuildingCodeVersion'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/BuildingCodeVersion";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'DetailingLap'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DetailingLap";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'ConcreteStrength'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ConcreteStrength";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'SteelCountryId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/SteelCountryId";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'DisableBarmarks'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DisableBarmarks";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'BentVaryCodeId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/BentVaryCodeId";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'StraightVaryCodeId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/StraightVaryCodeId";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'UniqueStraightMarks'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/UniqueStraightMarks";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'UniqueBentMarks'
            //-------------------------------------------

            oldNodePath = newUiDataNodePath + "/UniqueBentMarks";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'GenerateTags'
            //-------------------------------------------

            oldNodePath = newUiDataNodePath + "/GenerateTags";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'Accumulate'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/Accumulate";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'DirectShip'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DirectShip";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'LineClosed'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/LineClosed";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'LapTableName'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/LapTableName";
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, false, true, null, UserAttributeName);

            //-------------------------------------------
            // The node 'ProdOutputSettings'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ProdOutputSettings";
            // ProdOutputSettings is attribute-based, so UserValue, Visibility and DefaultValue are
            // copied by name, unlike the text-based settings above.
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, true, true, UserAttributeName, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, true, true, VisibilityAttributeName, VisibilityAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, oldNodePath, true, true, DefaultAttributeName, DefaultAttributeName);
            #endregion

            #region Migrate AsaRDX UI Options data

            //-----------------------------------
            // UiAsaFileVersion
            //-----------------------------------
            oldNodePath = newUiOptionNodePath + "/AsaFileVersion";
            // For each option container, old entries that are missing from the default container
            // at the same path are appended. A container that is absent from either file is
            // skipped.
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiStraightVaryCodeId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/StraightVaryCodeId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiBentVaryCode
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/BentVaryCodeId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiSteelCountryId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/SteelCountryId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiConcreteStrength
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/ConcreteStrength";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiWeightCalcId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/WeightCalcId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiLineClosed
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/LineClosed";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiDirectShip
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/DirectShip";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiAccumulate
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/Accumulate";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiGenerateTags
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/GenerateTags";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiBuildingCodeId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/BuildingCodeId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiAci
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/ACI";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiAsnzs
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/ASNZS";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiBsi
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/BSI";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiCustomerName
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/CustomerName";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiDrawingNo
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/DrawingNo";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiDrawnBy
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/DrawnBy";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiReference
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/Reference";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiStraightBundleWeight
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/StraightBundleWeight";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiBentBundleWeight
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/BentBundleWeight";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiRecut
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/Recut";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiCustomerId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/CustomerId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiDetailingLocationId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/DetailingLocationId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiOriginalFabricationLocationId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/OriginalFabricationLocationId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiSoftMetricHooks
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/SoftMetricHooks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiAlternateCustomerName
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/AlternateCustomerName";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiDisableBarmarks
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/DisableBarmarks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiUniqueStraightMarks
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/UniqueStraightMarks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiUniqueBentMarks
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/UniqueBentMarks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiDetailingLap
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/DetailingLap";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //------------------------------------
            // UiMaterialTypeId
            //------------------------------------
            oldNodePath = newUiOptionNodePath + "/MaterialTypeId";
            CopyOptionsNode(oldNodePath, oldNodePath);
            #endregion
            #endregion
        }
        /// <summary>
        /// Migrates ASA RDX Configurations from 2021
        /// </summary>
        public void MigrateAsaRDXConfigurationsFrom2021()
        {
            #region Migrating AsaRDX Output Tags to the version 2021
            // Used for old files at versions 51 to 54. Unlike the 2020.1 method, UI data goes
            // through CopyOldXmlValueToNewXml with isHavingUserAttribute true. An old element with
            // attributes supplies DefaultValue, UserValue and a boolean Visibility; one without
            // attributes supplies its text as UserValue.
            string asaRdxDataNodePath = AsaRDXConfiPath + "/AsaRDXData";
            string newUiDataNodePath = asaRdxDataNodePath + "/AsaRDXUiData";
            string newUiOptionNodePath = asaRdxDataNodePath + "/AsaRDXUiOptions";
            #region Migrate value of Element 'AsaRDXPOConfigFileName'

            // The same attribute-to-attribute copy of UserVal and Default on the config-file-name
            // element as in the 2020.1 migration.
            var oldNodePath = AsaRDXConfiPath + "/AsaRDXPOConfigFileName";
            var newNodePath = AsaRDXConfiPath + "/AsaRDXPOConfigFileName";

            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserValueAttributeIn2020);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultPoConfigfileAttributeName, DefaultPoConfigfileAttributeName);
            #endregion

            #region Migrate AsaRDX UI data

            //----------------------------------------------
            // The node 'AsaFileVersion'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/AsaFileVersion";
            // Non-boolean settings are copied as found. An attribute that is missing from an old
            // element that has other attributes reads as an empty string, and that clears a
            // non-empty value on the new element.
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //----------------------------------------------
            // The node 'AllowMultipleGrades'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/AllowMultipleGrades";
            // Boolean settings use the filtering copy. Only yes/no/true/false values in any case
            // are written, normalised to lowercase true/false; any other value leaves the default
            // file's value in place.
            CopyOldXmlBoolValueToNewXml(oldNodePath, oldNodePath, false, true);

            //----------------------------------------------
            // The node 'IncludeBarMarkForStraightBars'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, oldNodePath, false, true);

            //----------------------------------------------
            // The node 'IncludeBarMarkForStraightVaryingBars'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightVaryingBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, oldNodePath, false, true);

            //----------------------------------------------
            // The node 'MaterialTypeId'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/MaterialTypeId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //----------------------------------------------
            // The node 'WeightCalcId'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/WeightCalcId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //----------------------------------------------
            // The node 'SoftMetricHooks'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/SoftMetricHooks";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //----------------------------------------------
            // The node 'BuildingCodeId'
            //----------------------------------------------
            oldNodePath = newUiDataNodePath + "/BuildingCodeId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'BuildingCodeVersion'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/BuildingCodeVersion";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'DetailingLap'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DetailingLap";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'ConcreteStrength'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ConcreteStrength";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'SteelCountryId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/SteelCountryId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'DisableBarmarks'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DisableBarmarks";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'AutoMark'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/AutoMark";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'AlphaCharacter'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/AlphaCharacter";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'BentVaryCodeId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/BentVaryCodeId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'StraightVaryCodeId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/StraightVaryCodeId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'UniqueStraightMarks'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/UniqueStraightMarks";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'UniqueBentMarks'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/UniqueBentMarks";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'GenerateTags'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/GenerateTags";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'Accumulate'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/Accumulate";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'DirectShip'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DirectShip";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'LineClosed'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/LineClosed";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'Recut'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/Recut";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'DrawnBy'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DrawnBy";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'JobName'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/JobName";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'DrawingNo'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DrawingNo";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'LapTableName'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/LapTableName";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'CustomerId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/CustomerId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'CustomerName'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/CustomerName";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'AlternateCustomerName'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/AlternateCustomerName";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'Reference'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/Reference";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'ReqDeliveryDate'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ReqDeliveryDate";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'DetailingLocationId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/DetailingLocationId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'OriginalFabricationLocationId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/OriginalFabricationLocationId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'SoId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/SoId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'SubReleaseId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/SubReleaseId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'RevisionNumber'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/RevisionNumber";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'StraightBundleWeight'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/StraightBundleWeight";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'BentBundleWeight'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/BentBundleWeight";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'BendPrecision'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/BendPrecision";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'CuttingPrecision'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/CuttingPrecision";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'ExportDate'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ExportDate";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'BidItemId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/BidItemId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'PlacingCodeId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/PlacingCodeId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'ExcuseCodeId'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ExcuseCodeId";
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);

            //-------------------------------------------
            // The node 'ProdOutputSettings'
            //-------------------------------------------
            oldNodePath = newUiDataNodePath + "/ProdOutputSettings";
            // Here ProdOutputSettings goes through the same attribute copy as the other settings,
            // including Visibility, whereas the 2020.1 method copies its three attributes one by
            // one.
            CopyOldXmlValueToNewXml(oldNodePath, oldNodePath, false, true);
            #endregion

            #region Migrate AsaRDX UI Options data

            //----------------------------------------------
            // The node 'UiAsaFileVersion'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/AsaFileVersion";
            // Option containers are merged in place: the path is the same in both files, and old
            // entries are appended only when the default container lacks them.
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiStraightVaryCodeId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/StraightVaryCodeId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiBentVaryCodeId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/BentVaryCodeId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiSteelCountryId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/SteelCountryId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiConcreteStrength'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/ConcreteStrength";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiWeightCalcId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/WeightCalcId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiLineClosed'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/LineClosed";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiDirectShip'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/DirectShip";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiAccumulate'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/Accumulate";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiGenerateTags'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/GenerateTags";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiBuildingCodeId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/BuildingCodeId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiAci'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/ACI";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiAsnzs'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/ASNZS";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiBsi'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/BSI";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiCustomerName'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/CustomerName";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiDrawingNo'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/DrawingNo";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiDrawnBy'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/DrawnBy";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiReference'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/Reference";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiStraightBundleWeight'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/StraightBundleWeight";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiBentBundleWeight'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/BentBundleWeight";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiRecut'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/Recut";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiCustomerId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/CustomerId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiDetailingLocationId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/DetailingLocationId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiOriginalFabricationLocationId'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/OriginalFabricationLocationId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //----------------------------------------------
            // The node 'UiSoftMetricHooks'
            //----------------------------------------------
            oldNodePath = newUiOptionNodePath + "/SoftMetricHooks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //-------------------------------------------------
            // The node 'UiDisableBarmarks'
            //-------------------------------------------------
            oldNodePath = newUiOptionNodePath + "/DisableBarmarks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //--------------------------------------------------
            // The node 'UiUniqueStraightMarks'
            //--------------------------------------------------
            oldNodePath = newUiOptionNodePath + "/UniqueStraightMarks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //---------------------------------------------------
            // The node 'UiUniqueBentMarks'
            //---------------------------------------------------
            oldNodePath = newUiOptionNodePath + "/UniqueBentMarks";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //---------------------------------------------------
            // The node 'UiDetailingLap'
            //---------------------------------------------------
            oldNodePath = newUiOptionNodePath + "/DetailingLap";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //---------------------------------------------------
            // The node 'UiMaterialTypeId'
            //---------------------------------------------------
            oldNodePath = newUiOptionNodePath + "/MaterialTypeId";
            CopyOptionsNode(oldNodePath, oldNodePath);

            //---------------------------------------------------
            // The node 'UiAlternateCustomerName'
            //---------------------------------------------------
            oldNodePath = newUiOptionNodePath + "/AlternateCustomerName";
            CopyOptionsNode(oldNodePath, oldNodePath);
            #endregion
            #endregion
        }

        /// <summary>
        /// This method will migrate the necessary  schedule configuration to the new draw configuration file.
        /// </summary>
        public void MigrateCSFConfigurations()
        {
            // Migration for old files whose version matches none of the named sets but is below
            // the default's version. It returns at once when the default file has no RebarCAD
            // element under the production output root, so nothing is changed in that case.
            string csfNodePath = ScheduleXmlMigration.StartOfProductionOutputNode + "/RebarCAD";
            if ((newXmlDoc.SelectSingleNode(csfNodePath) as XmlElement) == null)
            {
                return;
            }
            string newNodePath = csfNodePath + "/CSFConfigData/CSFUiData/UiUseDashForInches";
            var oldNodePath = csfNodePath + "/CSF_UseDash";
            // The old flat CSF_* elements are read with the 2020 attribute names (isVersion2020_0
            // true). Their DefaultVal and UserVal, if they are recognised booleans, land in
            // DefaultValue and UserValue of the new Ui* element; Visibility is never copied in
            // this mode.
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, true, false);

            newNodePath = csfNodePath + "/CSFConfigData/CSFUiData/UiShowZeroFeet";
            oldNodePath = csfNodePath + "/CSF_UseZeroFeet";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, true, false);

            newNodePath = csfNodePath + "/CSFConfigData/CSFUiData/UiShowZeroInches";
            oldNodePath = csfNodePath + "/CSF_UseZeroInch";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, true, false);

            newNodePath = csfNodePath + "/CSFConfigData/CSFUiData/UiIncludeBarMarkForStraightBars";
            oldNodePath = csfNodePath + "/CSF_IncludeBarMarkForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, true, false);
        }
        /// <summary>
        /// Define tha Production Output Migration.
        /// </summary>
        public void ProductionOutputConfigurationMigration()
        {
            // Chooses one migration set from the old file's version, checking the branches in
            // order. Examples: 37 takes the first branch; 51, 52, 53 or 54 the second; 28, 20 or 0
            // (unparseable) the third. 45 against a default of 60 falls to the CSF branch, and 45
            // against a default of 45 does nothing.
            try
            {
                // Both numbers come from the FileVersion elements of the documents that are
                // already loaded. A missing FileVersion element throws here and is caught below.
                double DrawingFileConfigversion = GetDrawingFileConfigVersion();
                double defaultConfigVersion = GetDefaultConfigVersion();

                // At version 37 the 2020.10 methods read old values from the same nested UiData
                // paths they write to, and the RDX section uses its 2020.1 migration.
                if (DrawingFileConfigversion == ScheduleXmlMigration.ConfigVersionFor2020_10)
                {
                    MigrateAsaCADConfigurationsFrom2020_10();
                    MigrateSouleXMLConfigurationsFrom2020_10();
                    MigrateSouleSleConfigurationsFrom2020_10();
                    MigrateSteelPACConfigurationsFrom2020_10();
                    MigrateAsaRDXConfigurationsFrom2020_1();
                }
                else if (DrawingFileConfigversion <= ScheduleXmlMigration.ConfigVersionFor2021_0_AfterSp && DrawingFileConfigversion >= ScheduleXmlMigration.ConfigVersionFor2021_0)
                {
                    // Versions 51 through 54 inclusive reuse the 2020.10 methods for three
                    // sections and pair them with the 2021 methods for the other two.
                    MigrateSouleSleConfigurationsFrom2020_10();
                    MigrateSouleXMLConfigurationsFrom2020_10();
                    MigrateSteelPACConfigurationsFrom2020_10();
                    MigrateAsaRDXConfigurationsFrom2021();
                    MigrateAsaCADConfigurationsFrom2021();
                }
                else if (DrawingFileConfigversion <= ScheduleXmlMigration.ConfigVersionFor2020)
                {
                    // Version 28 or lower, which also covers 0 from an unparseable version. The
                    // values are read from the flat 2020 elements and their UserVal/DefaultVal
                    // attributes.
                    MigrateAsaCADConfigurationsFrom2020();
                    MigrateSouleSleConfigurationsFrom2020();
                    MigrateSouleXMLConfigurationsFrom2020();
                }
                else if (DrawingFileConfigversion < defaultConfigVersion)
                {
                    // Any other version below the default's gets only the CSF section migrated.
                    MigrateCSFConfigurations();
                }
            }
            catch
            {
                // Any exception from a migration stops the remaining calls of the chosen set and
                // shows a message. It is not rethrown, so CompareFileVersion still goes on to
                // merge and save whatever was migrated up to that point.
                MessageBox.Show(MaterialManager.DataManager.Properties.Resources.ProductionOutputConfigurationMigration_Method_Error_Message);
            }
        }
        /// <summary>
        /// Define tha GetDrawingFileConfigVersion.
        /// </summary>
        public double GetDrawingFileConfigVersion()
        {
            // Version of the old configuration, read from oldXmlDoc; it is 0 when the attribute
            // does not parse.
            return GetConfigFileVersion("Configuration/General/FileVersion", oldXmlDoc);
        }

        /// <summary>
        /// Define tha GetDefaultConfigVersion.
        /// </summary>
        public double GetDefaultConfigVersion()
        {
            // Version of the default configuration, read from newXmlDoc, which holds the temp copy
            // of the default file once CompareFileVersion has reloaded it.
            return GetConfigFileVersion("Configuration/General/FileVersion", newXmlDoc);
        }

        /// <summary>
        /// Get Config File version.
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="configXmlDoc">config xml doc</param>
        /// <returns>double</returns>
        public double GetConfigFileVersion(string node, XmlDocument configXmlDoc)
        {
            double data;
            // Takes the node's first attribute, whatever its name, removes the fixed prefix, and
            // parses the rest with the current culture. For a value made of that prefix followed
            // by 54, the result is 54. A remainder that is not numeric returns 0, and a missing
            // node throws a NullReferenceException.
            if (double.TryParse(configXmlDoc.SelectSingleNode(node).Attributes[0].Value.ToString().Replace("CADS-CONFIG-", ""), out data))
            {
                return data;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Copy the old node values to the new node.
        /// </summary>
        /// <param name="oldNodePath">Old Node Path</param>
        /// <param name="newNodePath">New Node Path</param>
        /// <param name="isOldNodeHasNodeAttributes">Does Node has child nodes.</param>
        /// <param name="isNewNodeHasNodeAttributes">Does New node has child nodes.</param>
        /// <param name="oldNodeAttribute">Old Data Node Attribute.</param>
        /// <param name="newNodeAttribute">New Data Node Attribute.</param>
        public void CopyOldNodeValueToNewNode(string oldNodePath, string newNodePath, bool isOldNodeHasNodeAttributes = false,
            bool isNewNodeHasNodeAttributes = false, string oldNodeAttribute = null, string newNodeAttribute = null)
        {
            // When the old node is missing there is nothing to copy. When the new node is missing,
            // the call does nothing either.
            var oldXmlNode = oldXmlDoc.SelectSingleNode(oldNodePath);
            if (oldXmlNode == null) return;
            var newXmlNode = newXmlDoc.SelectSingleNode(newNodePath);
            if (newXmlNode != null)
            {
                // The element's InnerText is the default source. An exact "Yes" or "No" becomes
                // "true" or "false"; any other text, including "yes", is kept as it is.
                string value = oldXmlNode.InnerText;
                if (YesNoValues.Contains(value))
                {
                    value = ConvertToTrueOrFalse(value);
                }
                // With both flags false, the old text replaces the new element's text.
                if (!isOldNodeHasNodeAttributes && !isNewNodeHasNodeAttributes)
                {
                    newXmlNode.InnerText = value;
                }
                else if (newNodeAttribute != null)
                {
                    // With at least one flag set but no target attribute name, nothing is written.
                    // With no source attribute name, the text goes into the target attribute. The
                    // target attribute must already exist, because the indexer returns null for a
                    // missing attribute and the assignment then throws.
                    if (oldNodeAttribute == null)
                    {
                        newXmlNode.Attributes[newNodeAttribute].Value = value;
                    }
                    else
                    {
                        // With a source attribute name, that attribute's value replaces the text
                        // read above and gets the same Yes/No conversion. A missing source
                        // attribute throws.
                        value = oldXmlNode.Attributes[oldNodeAttribute].Value;
                        if (YesNoValues.Contains(value))
                        {
                            value = ConvertToTrueOrFalse(value);
                        }
                        newXmlNode.Attributes[newNodeAttribute].Value = value;
                    }
                }
            }
        }
        /// <summary>
        /// This method replaces the value of Yes/No to True/False. 
        /// </summary>
        /// <param name="input">Input value.</param>
        /// <returns>string</returns>
        public string ConvertToTrueOrFalse(string input)
        {
            // The match is case-sensitive: only "Yes" and "No" match, giving "true" and "false"
            // (the lowercased bool strings). Any other input returns null, which never happens in
            // CopyOldNodeValueToNewNode because it checks YesNoValues before calling.
            switch (input)
            {
                case "Yes":
                    return true.ToString().ToLowerInvariant();
                case "No":
                    return false.ToString().ToLowerInvariant();
            }
            return null;
        }
        /// <summary>
        /// Define that Copy Options Node.
        /// </summary>
        public void CopyOptionsNode(string oldNodePath, string newNodePath)
        {
            // The same path string is looked up in both documents. When the old container is
            // missing, the method returns before it touches the new file.
            XmlNode oldUiOptionNode = oldXmlDoc.SelectSingleNode(oldNodePath);
            XmlNode newUiOptionNode = newXmlDoc.SelectSingleNode(newNodePath);

            ArrayList oldXmlNodeValues = new ArrayList();

            if (oldUiOptionNode == null)
                return;

            // SetOptionValue gathers the text of the container's child elements that share the
            // entry name. It clears the list on every recursive call, so when the path matches
            // several containers only the last one's values remain. An empty container collects
            // the empty text of its same-named siblings instead, and the blank check below then
            // skips those values.
            XmlNodeList oldOptionNodes = oldXmlDoc.SelectNodes(oldNodePath);

            if (oldOptionNodes.Count > 0)
            {
                SetOptionValue(oldOptionNodes, ref oldXmlNodeValues);
            }
            // When the default file has no matching container, the old entries cannot be placed
            // and are dropped.
            if (newUiOptionNode == null)
                return;

            ArrayList newXmlNodeValues = new ArrayList();

            SetOptionValue(newXmlDoc.SelectNodes(newNodePath), ref newXmlNodeValues);

            // Each non-blank old value that has no exact, case-sensitive match in the default list
            // is appended as a new Options element. The default list is not updated while
            // appending, so an old value listed twice is added twice. Example: old entries A, B, C
            // and default entries B end up as B, C, A, because the old values are collected in
            // reverse document order.
            if (oldXmlNodeValues.Count > 0)
            {
                foreach (var oldAciValue in oldXmlNodeValues)
                {
                    if (!string.IsNullOrWhiteSpace(oldAciValue.ToString()) && !newXmlNodeValues.Contains(oldAciValue))
                    {
                        XmlNode newOptionNode = newXmlDoc.CreateNode(XmlNodeType.Element, ScheduleXmlMigration.OptionNodeName, null);
                        newOptionNode.InnerText = oldAciValue.ToString();
                        newUiOptionNode.AppendChild(newOptionNode);
                    }
                }
            }
        }
        /// <summary>
        /// Define that Copy Old Xml BoolValue To New Xml.
        /// </summary>
        public void CopyOldXmlBoolValueToNewXml(string oldXmlNodePath, string newXmlNodePath, bool isVersion2020_0, bool isHavingUserAttribute = false)
        {
            // Copies boolean-like settings from an old element to a new one, writing only values
            // that ConvertYesOrNoValueToBoolean recognises. isVersion2020_0 selects the old
            // attribute names DefaultVal/UserVal and skips Visibility. Outside 2020 mode,
            // isHavingUserAttribute chooses between the old text and its UserValue attribute as
            // the user value.
            if (string.IsNullOrWhiteSpace(oldXmlNodePath) || string.IsNullOrWhiteSpace(newXmlNodePath))
            {
                return;
            }
            // The target must be an element, because attributes are set through XmlElement. A
            // missing node or a non-element node ends the call.
            var newXmlNode = newXmlDoc.SelectSingleNode(newXmlNodePath) as XmlElement;
            if (newXmlNode == null)
            {
                return;
            }
            var oldXmlNode = oldXmlDoc.SelectSingleNode(oldXmlNodePath);
            if (oldXmlNode == null)
            {
                return;
            }
            // An old element with no attributes at all is skipped entirely, even when its text
            // holds a value.
            if (oldXmlNode.Attributes.Count > 0)
            {
                string defaultValue;
                if (isVersion2020_0)
                {
                    defaultValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.DefaultValueAttributeIn2020);
                }
                else
                {
                    defaultValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.DefaultAttributeName);
                }
                // An unrecognised or empty default leaves the new DefaultValue untouched. For
                // example, "Yes" is written as "true", while "maybe" is not written.
                if (ConvertYesOrNoValueToBoolean(ref defaultValue))
                {
                    SetAttributeValue(newXmlNode, ScheduleXmlMigration.DefaultAttributeName, defaultValue);
                }
                string userValue;
                if (isVersion2020_0)
                {
                    userValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.UserValueAttributeIn2020);
                }
                else if (!isHavingUserAttribute)
                {
                    userValue = oldXmlNode.InnerText;
                }
                else
                {
                    userValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.UserAttributeName);
                }
                if (ConvertYesOrNoValueToBoolean(ref userValue))
                {
                    SetAttributeValue(newXmlNode, ScheduleXmlMigration.UserAttributeName, userValue);
                }
                // Visibility exists only in the newer layout, so it is read only outside 2020 mode
                // and written only when it is a recognised boolean.
                if (!isVersion2020_0)
                {
                    var visibility = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.VisibilityAttributeName);
                    if (ConvertYesOrNoValueToBoolean(ref visibility))
                    {
                        SetAttributeValue(newXmlNode, ScheduleXmlMigration.VisibilityAttributeName, visibility);
                    }
                }
            }
        }
        /// <summary>
        /// Define tha value to be True or False.
        /// </summary>
        public bool ConvertYesOrNoValueToBoolean(ref string userValue)
        {
            // Returns whether the value was recognised and, on success, rewrites the ref argument
            // to lowercase "true" or "false". Matching ignores case and surrounding whitespace, so
            // " YES " and "True" both become "true". A null, blank or other value returns false
            // and leaves the argument unchanged.
            if (string.IsNullOrWhiteSpace(userValue))
            {
                return false;
            }
            var valueToConvert = userValue.ToLower().Trim();
            if (valueToConvert.Equals("yes") || valueToConvert.Equals(true.ToString().ToLower()))
            {
                userValue = true.ToString().ToLower();
                return true;
            }
            else if (valueToConvert.Equals("no") || valueToConvert.Equals(false.ToString().ToLower()))
            {
                userValue = false.ToString().ToLower();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set Attribute Value.
        /// </summary>
        private static void SetAttributeValue(XmlElement xmlNode, string attributeName, string attributeValue)
        {
            // GetAttribute returns an empty string for a missing attribute. Writing an empty value
            // to an element that lacks the attribute is therefore a no-op and does not create it;
            // any other differing value creates or overwrites the attribute.
            var existingAttribValue = xmlNode.GetAttribute(attributeName);
            if (attributeValue != existingAttribValue)
            {
                xmlNode.SetAttribute(attributeName, attributeValue);
            }
        }
        /// <summary>
        /// Copy Old XmlValue To New Xml.
        /// </summary>
        private void CopyOldXmlValueToNewXml(string oldXmlNodePath, string newXmlNodePath, bool isVersion2020_0, bool isHavingUserAttribute = false)
        {
            // Uses the same choice of source attributes as CopyOldXmlBoolValueToNewXml, but
            // DefaultValue and UserValue are copied without any conversion. Only Visibility is
            // filtered through ConvertYesOrNoValueToBoolean.
            if (string.IsNullOrWhiteSpace(oldXmlNodePath) || string.IsNullOrWhiteSpace(newXmlNodePath))
            {
                return;
            }
            var newXmlNode = newXmlDoc.SelectSingleNode(newXmlNodePath) as XmlElement;
            if (newXmlNode == null)
            {
                return;
            }
            var oldXmlNode = oldXmlDoc.SelectSingleNode(oldXmlNodePath);
            if (oldXmlNode == null)
            {
                return;
            }
            if (oldXmlNode.Attributes.Count > 0)
            {
                string defaultValue;
                if (isVersion2020_0)
                {
                    defaultValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.DefaultValueAttributeIn2020);
                }
                else
                {
                    defaultValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.DefaultAttributeName);
                }
                // A default that is absent from the old element reads as an empty string. That
                // clears a non-empty DefaultValue on the new element, but creates nothing where
                // the attribute does not exist.
                SetAttributeValue(newXmlNode, ScheduleXmlMigration.DefaultAttributeName, defaultValue);
                string userValue;
                if (isVersion2020_0)
                {
                    userValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.UserValueAttributeIn2020);
                }
                else if (!isHavingUserAttribute)
                {
                    userValue = oldXmlNode.InnerText;
                }
                else
                {
                    userValue = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.UserAttributeName);
                }
                SetAttributeValue(newXmlNode, ScheduleXmlMigration.UserAttributeName, userValue);

                if (!isVersion2020_0)
                {
                    var visibility = GetAttributeValue(oldXmlNode, ScheduleXmlMigration.VisibilityAttributeName);
                    if (ConvertYesOrNoValueToBoolean(ref visibility))
                    {
                        SetAttributeValue(newXmlNode, ScheduleXmlMigration.VisibilityAttributeName, visibility);
                    }
                }
            }
            else if (!isVersion2020_0)
            {
                // For an old element without attributes, outside 2020 mode its text becomes the
                // new UserValue; in 2020 mode nothing is copied.
                string userValue = oldXmlNode.InnerText;
                SetAttributeValue(newXmlNode, ScheduleXmlMigration.UserAttributeName, userValue);
            }
        }
        /// <summary>
        /// Define tha MigrateSouleSleConfigurationsFrom2020.
        /// </summary>
        private void MigrateSouleSleConfigurationsFrom2020()
        {
            // For old files at version 28 or lower. The straight-bar diagram flag was a flat
            // element under ReleaseOrder, and the bar-mark flag a flat element in the section
            // itself. Both are read with the 2020 attribute names into the nested UiData elements.
            string oldSouleSleDataNode = ScheduleXmlMigration.StartOfProductionOutputNode + "/Soule";
            var newNodePath = oldSouleSleDataNode + "/SouleSleData/SouleSleUiData/OutputDiagramForStraightBars";
            var oldXmlNodePath = "Configuration/ReleaseOrder/OutputDiagramDataToSpecialBarsOnly";
            CopyOldXmlBoolValueToNewXml(oldXmlNodePath, newNodePath, true, false);

            newNodePath = oldSouleSleDataNode + "/SouleSleData/SouleSleUiData/IncludeBarMarkForStraightBars";
            oldXmlNodePath = oldSouleSleDataNode + "/Soule_IncludeBarMarkForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldXmlNodePath, newNodePath, true, false);
        }
        /// <summary>
        /// Define tha MigrateSouleSleConfigurationsFrom2020_10.
        /// </summary>
        private void MigrateSouleSleConfigurationsFrom2020_10()
        {
            // For versions 37 and 51 to 54, old and new paths are the same. Each flag carries
            // DefaultValue, its text as UserValue, and Visibility, each only when it is a
            // recognised boolean.
            string oldSouleSleDataNode = ScheduleXmlMigration.StartOfProductionOutputNode + "/Soule";
            var newNodePath = oldSouleSleDataNode + "/SouleSleData/SouleSleUiData/OutputDiagramForStraightBars";
            var oldXmlNodePath = oldSouleSleDataNode + "/SouleSleData/SouleSleUiData/OutputDiagramForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldXmlNodePath, newNodePath, false, false);
            newNodePath = oldSouleSleDataNode + "/SouleSleData/SouleSleUiData/IncludeBarMarkForStraightBars";
            oldXmlNodePath = oldSouleSleDataNode + "/SouleSleData/SouleSleUiData/IncludeBarMarkForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldXmlNodePath, newNodePath, false, false);

            string newUiOptionNodePath = oldSouleSleDataNode + "/SouleSleData/SouleSleUiOptions";
            // The eight option containers keep their names in both layouts; old entries are
            // appended where the default container lacks them.
            var oldNodePath = newUiOptionNodePath + "/BidItem";
            CopyOptionsNode(oldNodePath, oldNodePath);

            oldNodePath = newUiOptionNodePath + "/SacCode";
            CopyOptionsNode(oldNodePath, oldNodePath);

            oldNodePath = newUiOptionNodePath + "/AccountCode";
            CopyOptionsNode(oldNodePath, oldNodePath);

            oldNodePath = newUiOptionNodePath + "/Color";
            CopyOptionsNode(oldNodePath, oldNodePath);

            oldNodePath = newUiOptionNodePath + "/FabricationShop";
            CopyOptionsNode(oldNodePath, oldNodePath);

            oldNodePath = newUiOptionNodePath + "/Detailer";
            CopyOptionsNode(oldNodePath, oldNodePath);

            oldNodePath = newUiOptionNodePath + "/ShipTo";
            CopyOptionsNode(oldNodePath, oldNodePath);

            oldNodePath = newUiOptionNodePath + "/ShipVia";
            CopyOptionsNode(oldNodePath, oldNodePath);
        }
        /// <summary>
        /// Defines the MigrateSouleXMLConfigurationsFrom2020_10.
        /// </summary>
        public void MigrateSouleXMLConfigurationsFrom2020_10()
        {
            // Runs for versions 37 and 51 to 54. Boolean UI settings move from their old names to
            // Ui-prefixed names through the filtering copy. Text settings go from the old text to
            // the new UserValue attribute, ProdOutputSettings copies its three attributes, and the
            // option containers are renamed with a Ui prefix and merged.
            string oldSouleXmlDataNode = SouleXMLConfiPath + "/SouleXmlData";
            string newUiDataNodePath = oldSouleXmlDataNode + "/SouleXmlUiData";
            string newUiOptionNodePath = oldSouleXmlDataNode + "/SouleXmlUiOptions";

            #region Migrate value of Element 'SouleXmlPoConfigFileName'
            var oldNodePath = SouleXMLConfiPath + "/SouleXmlPOConfigFileName";
            var newNodePath = SouleXMLConfiPath + "/SouleXmlPOConfigFileName";

            // The config-file-name element keeps UserVal and Default under the same names in both
            // layouts.
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                UserValueAttributeIn2020, UserValueAttributeIn2020);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true,
                DefaultPoConfigfileAttributeName, DefaultPoConfigfileAttributeName);
            #endregion

            #region Migrate SouleXML UI data

            // Boolean copy outside 2020 mode with no user attribute: DefaultValue, the old text as
            // UserValue, and Visibility, each written only if recognised.
            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightBars";
            newNodePath = newUiDataNodePath + "/UiIncludeBarMarkForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForStraightCoupledAndThreadedBars";
            newNodePath = newUiDataNodePath + "/UiIncludeBarMarkForStraightCoupledAndThreadedBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForTaperedStraightBars";
            newNodePath = newUiDataNodePath + "/UiIncludeBarMarkForTaperedStraightBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            oldNodePath = newUiDataNodePath + "/IncludeBarMarkForTaperedStraightCoupledAndThreadedBars";
            newNodePath = newUiDataNodePath + "/UiIncludeBarMarkForTaperedStraightCoupledAndThreadedBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            oldNodePath = newUiDataNodePath + "/OutputDiagramDataToSpecialBarsOnly";
            newNodePath = newUiDataNodePath + "/UiOutputDiagramDataToSpecialBarsOnly";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            oldNodePath = newUiDataNodePath + "/IncludeCouplerData";
            newNodePath = newUiDataNodePath + "/UiIncludeCouplerData";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            // Text settings: the old element's text becomes UserValue on the Ui-prefixed element,
            // with only an exact Yes/No converted.
            oldNodePath = newUiDataNodePath + "/BidItem";
            newNodePath = newUiDataNodePath + "/UiBidItem";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            oldNodePath = newUiDataNodePath + "/SacCode";
            newNodePath = newUiDataNodePath + "/UiSacCode";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            oldNodePath = newUiDataNodePath + "/AccountCode";
            newNodePath = newUiDataNodePath + "/UiAccountCode";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            oldNodePath = newUiDataNodePath + "/Color";
            newNodePath = newUiDataNodePath + "/UiColor";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            oldNodePath = newUiDataNodePath + "/FabricationShop";
            newNodePath = newUiDataNodePath + "/UiFabricationShop";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            oldNodePath = newUiDataNodePath + "/Detailer";
            newNodePath = newUiDataNodePath + "/UiDetailer";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);

            oldNodePath = newUiDataNodePath + "/DrawingNumber";
            newNodePath = newUiDataNodePath + "/UiDrawingNumber";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, false, true, null, UserAttributeName);
            #endregion

            // ProdOutputSettings keeps its name; its three attributes are copied by name, and a
            // missing one throws.
            oldNodePath = newUiDataNodePath + "/ProdOutputSettings";
            newNodePath = newUiDataNodePath + "/ProdOutputSettings";
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, UserAttributeName, UserAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, VisibilityAttributeName, VisibilityAttributeName);
            CopyOldNodeValueToNewNode(oldNodePath, newNodePath, true, true, DefaultAttributeName, DefaultAttributeName);

            #region Migrate SouleXML UI Options data

            // Old option containers are renamed with a Ui prefix; their old entries are appended
            // where the default container lacks them.
            oldNodePath = newUiOptionNodePath + "/BidItem";
            newNodePath = newUiOptionNodePath + "/UiBidItem";
            CopyOptionsNode(oldNodePath, newNodePath);

            oldNodePath = newUiOptionNodePath + "/SacCode";
            newNodePath = newUiOptionNodePath + "/UiSacCode";
            CopyOptionsNode(oldNodePath, newNodePath);

            oldNodePath = newUiOptionNodePath + "/AccountCode";
            newNodePath = newUiOptionNodePath + "/UiAccountCode";
            CopyOptionsNode(oldNodePath, newNodePath);

            oldNodePath = newUiOptionNodePath + "/Color";
            newNodePath = newUiOptionNodePath + "/UiColor";
            CopyOptionsNode(oldNodePath, newNodePath);

            oldNodePath = newUiOptionNodePath + "/FabricationShop";
            newNodePath = newUiOptionNodePath + "/UiFabricationShop";
            CopyOptionsNode(oldNodePath, newNodePath);

            oldNodePath = newUiOptionNodePath + "/Detailer";
            newNodePath = newUiOptionNodePath + "/UiDetailer";
            CopyOptionsNode(oldNodePath, newNodePath);
            #endregion
        }
        /// <summary>
        /// Define tha MigrateSouleXMLConfigurationsFrom2020.
        /// </summary>
        public void MigrateSouleXMLConfigurationsFrom2020()
        {
            // For old files at version 28 or lower: three flat SouleXML_* flags, read with the
            // 2020 attribute names, become the Ui-prefixed elements under SouleXmlUiData. The
            // third source and target differ in word order (ThreadedAndCoupled against
            // CoupledAndThreaded), so both paths must stay as written.
            var newUiDataNodePath = string.Concat(SouleXMLConfiPath + "/SouleXmlData", "/SouleXmlUiData");

            var oldXmlNodePath = SouleXMLConfiPath + "/SouleXML_OutputDiagramDataToSpecialBarsOnly";
            var newNodePath = newUiDataNodePath + "/UiOutputDiagramDataToSpecialBarsOnly";
            CopyOldXmlBoolValueToNewXml(oldXmlNodePath, newNodePath, true, false);

            oldXmlNodePath = SouleXMLConfiPath + "/SouleXML_IncludeBarMarkForStraightBars";
            newNodePath = newUiDataNodePath + "/UiIncludeBarMarkForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldXmlNodePath, newNodePath, true, false);

            oldXmlNodePath = SouleXMLConfiPath + "/SouleXML_IncludeBarMarkForStraightThreadedAndCoupledBars";
            newNodePath = newUiDataNodePath + "/UiIncludeBarMarkForStraightCoupledAndThreadedBars";
            CopyOldXmlBoolValueToNewXml(oldXmlNodePath, newNodePath, true, false);
        }
        /// <summary>
        /// Migrate SteelPAC Configuration From [2020.10]
        /// </summary>
        public void MigrateSteelPACConfigurationsFrom2020_10()
        {
            // Runs for versions 37 and 51 to 54 with identical old and new paths. The first four
            // settings use the boolean copy, so only yes/no/true/false values are carried.
            // ContractStandard uses the plain copy, so any value is carried, including an empty
            // one that comes from a missing attribute.
            string SteelPACDataPath = ScheduleXmlMigration.StartOfProductionOutputNode + "/SteelPAC";

            var newNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/OutputDiagramForStandardShapes";
            var oldNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/OutputDiagramForStandardShapes";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            newNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/OutputDiagramFor99Shapes";
            oldNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/OutputDiagramFor99Shapes";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            newNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/PrefixFor99Shapes";
            oldNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/PrefixFor99Shapes";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            newNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/DisplayLegDimensionsForStraightBars";
            oldNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/DisplayLegDimensionsForStraightBars";
            CopyOldXmlBoolValueToNewXml(oldNodePath, newNodePath, false, false);

            newNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/ContractStandard";
            oldNodePath = SteelPACDataPath + "/SteelPACData/SteelPACUiData/ContractStandard";
            CopyOldXmlValueToNewXml(oldNodePath, newNodePath, false, false);
        }

        /// <summary>
        /// Compares the file versions of the default and the drawing configuration and merges them when they differ.
        /// </summary>
        public void CompareFileVersion(string newXmlFile, string oldXmlFile)
        {
            XmlNode newVersionNode, oldVersionNode;
            ArrayList newVersionValues = new ArrayList();
            ArrayList oldVersionValues = new ArrayList();
            // Both documents are loaded into the fields that every other method works on.
            // configXmlFilePath records where the merged result will later be written.
            newXmlDoc.Load(newXmlFile);
            oldXmlDoc.Load(oldXmlFile);
            configXmlFilePath = oldXmlFile;
            // All FileVersion attribute values are gathered in document order for a positional
            // comparison. A file without a FileVersion element yields an empty list.
            newVersionNode = newXmlDoc.SelectSingleNode("Configuration/General/FileVersion");
            if (newVersionNode != null)
            {
                for (int index = 0; index < newVersionNode.Attributes.Count; index++)
                {
                    newVersionValues.Add(newVersionNode.Attributes[index].Value);
                }
            }
            oldVersionNode = oldXmlDoc.SelectSingleNode("Configuration/General/FileVersion");
            if (oldVersionNode != null)
            {
                for (int index = 0; index < oldVersionNode.Attributes.Count; index++)
                {
                    oldVersionValues.Add(oldVersionNode.Attributes[index].Value);
                }
            }
            // Attributes are compared by position, taking the new file's count as the limit. An
            // attribute missing from the old FileVersion node, or the node itself, counts as different.
            for (int index = 0; index < newVersionValues.Count; index++)
            {
                string newVersion = newVersionValues[index].ToString();
                string oldVersion = index < oldVersionValues.Count ? oldVersionValues[index].ToString() : null;
                // string.CompareTo(null) returns a positive value, so a null old value always
                // counts as a difference. When the new list is empty, the loop never runs and
                // nothing is merged.
                if (newVersion.CompareTo(oldVersion) != 0)
                {
                    isNotEqual = true;
                    break;
                }
            }
            if (isNotEqual)
            {
                try
                {
                    // The default file is copied to a fixed file name in the Temp folder, taken
                    // from the Temp variable or from GetTempPath when that variable is unset,
                    // overwriting any earlier copy. SaveXmlFile later saves the merged document
                    // over this copy before writing it to the old path.
                    tempFile = Path.Combine(Environment.GetEnvironmentVariable("Temp") ?? Path.GetTempPath(), "ScheduleConfigTemp.xml");
                    File.Copy(newXmlFile, tempFile, true);
                }
                catch (Exception ex)
                {
                    // If the copy fails, the error is written to the console and nothing is
                    // merged, so a temp file left from an earlier run never reaches the old file.
                    Console.WriteLine(ex);
                    return;
                }
                // Both documents are reloaded from disk, the default one from its temp copy, so
                // migration and merge start from the file contents.
                newXmlDoc.Load(tempFile);
                oldXmlDoc.Load(oldXmlFile);
                // Migration runs only when the parsed numbers differ. When the FileVersion strings
                // differ but the first attribute parses to the same number, only the merge below
                // runs. Example: 37 in the old file and 54 in the default runs the 2020.10 set.
                double drawingFileConfigVersion = GetDrawingFileConfigVersion();
                double defaultConfigVersion = GetDefaultConfigVersion();
                if (!drawingFileConfigVersion.Equals(defaultConfigVersion))
                {
                    ProductionOutputConfigurationMigration();
                }
                // The merge and save run whether migration ran, was skipped or failed part-way.
                GetParentNode();
            }
        }

        /// <summary>
        /// Compares the child nodes of the old document root and saves the merged file.
        /// </summary>
        public void GetParentNode()
        {
            // Starts the recursive merge at the old root element and then always saves. When the
            // root has no children, the saved file is the default layout carrying only the
            // migrated values.
            XmlNode rootNode = oldXmlDoc.DocumentElement;
            if (rootNode.HasChildNodes)
            {
                CompareChildNodes(rootNode);
            }
            SaveXmlFile();
        }

        /// <summary>
        /// Compares the child nodes of the given node with the new configuration and copies the old values across.
        /// </summary>
        public void CompareChildNodes(XmlNode parentNode)
        {
            // Walks the old tree depth-first and copies values into newXmlDoc at the node with the
            // same name path. Text children are handled as option or list values, and element
            // children have their attribute values copied by position. Elements named by the
            // FileVersion resource tag are skipped, so the new file keeps its own version. Nodes
            // are found by name path only, so among same-named siblings the first match receives
            // the values, except for list elements, which are matched by index.
            try
            {
                // When the default file marks the matching node with OverwriteOnMerge "true", the
                // old node's content is replaced by the new content and its subtree is not merged.
                // Since only newXmlDoc is saved, the default content wins for that section.
                XmlNode newOverwriteNode = null;
                if (IsOverwriteNodeOnMerge(parentNode, out newOverwriteNode))
                {
                    parentNode.InnerXml = newOverwriteNode.InnerXml;
                    return;
                }
                // The revision bookkeeping is local to this call, so it applies per parent. The
                // first revision child found clears the default file's revisions at that path, and
                // later ones are appended.
                int revisionCount = 0;
                bool isFirstRevision = true;
                for (int index = 0; index < parentNode.ChildNodes.Count; index++)
                {
                    // GetNodePath prepends to the shared nodePath without clearing it, so the
                    // buffer is emptied at the start of each child.
                    nodePath = nodePath.Remove(0, nodePath.Length);
                    childNode = parentNode.ChildNodes[index];
                    if (childNode == null)
                    {
                        continue;
                    }
                    // Text nodes are values of option or list entries. The grandparent element
                    // must carry an OptionType or optionType attribute; otherwise the text is
                    // skipped.
                    if (childNode.NodeType == XmlNodeType.Text)
                    {
                        string parentNodePath = string.Empty;
                        // parentNodePath is the grandparent's path with its trailing slash
                        // removed. It names the container in the new file that receives any
                        // appended entry.
                        GetNodePath(childNode.ParentNode.ParentNode, ref parentNodePath);
                        parentNodePath = parentNodePath.Remove(parentNodePath.Length - 1, 1);
                        string optionType = string.Empty;
                        // The document node has no attribute collection, so text directly inside
                        // the root element reaches the check below with an empty option type.
                        if (childNode.ParentNode.ParentNode.Attributes != null)
                        {
                            XmlNode optionTypeAttribute = childNode.ParentNode.ParentNode.Attributes.GetNamedItem("OptionType");
                            if (optionTypeAttribute == null)
                            {
                                optionTypeAttribute = childNode.ParentNode.ParentNode.Attributes.GetNamedItem("optionType");
                            }
                            if (optionTypeAttribute == null)
                            {
                                continue;
                            }
                            optionType = optionTypeAttribute.Value;
                        }
                        // Entries typed as Standard are left as the default file has them.
                        if (!optionType.Equals(MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_Standard))
                        {
                            string oldValue = childNode.Value;
                            bool isValueInNewXml = true;
                            ArrayList newXmlNodeValues = new ArrayList();
                            // Both lookups below call GetNodePath again, prepending to nodePath
                            // without clearing it. Cutting at the first "/#text" keeps only the
                            // most recently prepended path, which ends at the text's parent
                            // element.
                            GetOptionsValueFromNewXml(childNode, ref newXmlNodeValues);
                            string oldNodePath = string.Empty;
                            GetNodePath(childNode, ref oldNodePath);
                            oldNodePath = oldNodePath.Remove(oldNodePath.IndexOf("/#text"));
                            // An old value under one of the production output option containers
                            // counts as missing when the default file has no values at that path
                            // at all. Elsewhere, an empty default list leaves isValueInNewXml
                            // true, so nothing is added.
                            if (!string.IsNullOrWhiteSpace(oldNodePath) && oldNodePath.StartsWith(StartOfProductionOutputNode)
                                && ProductionOutputOptionsNodes.Any(node => oldNodePath.Contains(node))
                                && oldXmlDoc.SelectNodes(oldNodePath).Count > 0 && newXmlNodeValues.Count <= 0)
                            {
                                isValueInNewXml = false;
                            }
                            // Otherwise the value counts as present only if it exactly equals one
                            // of the default entries. For example, old "B" against default {A, B}
                            // is present, while old "b" is not.
                            for (int valueIndex = 0; valueIndex < newXmlNodeValues.Count; valueIndex++)
                            {
                                if (oldValue.Equals(newXmlNodeValues[valueIndex]))
                                {
                                    isValueInNewXml = true;
                                    break;
                                }
                                isValueInNewXml = false;
                            }
                            // Missing values are added. Entries typed as Custom are processed even
                            // when present, which matters for lists, where the whole old value set
                            // replaces the default list.
                            if (!isValueInNewXml || optionType.Equals(MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_Custom))
                            {
                                // For a missing option entry, an element named by the Options
                                // resource tag and holding the old text is appended to the
                                // matching container in the default file. If that container does
                                // not exist there, the value is dropped.
                                if (childNode.ParentNode.Name == MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_Options && !isValueInNewXml)
                                {
                                    XmlNode newOptionNode = newXmlDoc.CreateNode(XmlNodeType.Element, MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_Options, null);
                                    newOptionNode.InnerText = oldValue;
                                    XmlNode newOptionParentNode = null;
                                    GetParentNodeFromNewXmlGivenPath(parentNodePath, ref newOptionParentNode);
                                    if (newOptionParentNode != null)
                                    {
                                        newOptionParentNode.AppendChild(newOptionNode);
                                    }
                                }
                                else if (childNode.ParentNode.Name == MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_List)
                                {
                                    // Builds the list element's absolute path by walking up the
                                    // parents to the document, giving for example
                                    // Configuration/Section/List without a trailing slash.
                                    StringBuilder listPath = new StringBuilder();
                                    XmlNode listNode = childNode.ParentNode;
                                    while (listNode != null && listNode.NodeType != XmlNodeType.Document)
                                    {
                                        listPath.Insert(0, listNode.Name);
                                        listNode = listNode.ParentNode;
                                        if (listNode.NodeType != XmlNodeType.Document)
                                        {
                                            listPath.Insert(0, "/");
                                        }
                                    }
                                    string listNodePath = listPath.ToString();
                                    // All old list values that share a parent are read, and they
                                    // replace every same-named element under the matching parent
                                    // in the default file.
                                    string[] listValues = GetListValuesFromOldXml(listNodePath);
                                    SetListValue(listNodePath, listValues);
                                }
                            }
                        }
                    }
                    else if (childNode.Name != MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_FileVersionText)
                    {
                        ArrayList newAttributeValues = new ArrayList();
                        ArrayList oldAttributeValues;
                        string childNodePath = string.Empty;
                        GetNodePath(childNode, ref childNodePath);
                        int pathLength = childNodePath.Length;
                        childNodePath = childNodePath.Remove(pathLength - 1, 1);
                        // List elements with attributes are matched in the default file by their
                        // index among the parent's child nodes, where text and comment nodes also
                        // count. The old and new lists must therefore keep the same sibling order.
                        if (childNode.Name == MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_List && childNode.Attributes.Count > 0)
                        {
                            GetAttributeValuesFromNewXML(childNodePath, ref newAttributeValues, index);
                        }
                        else if (childNode.Name == MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_IssueTypeRevision)
                        {
                            // Revision elements are imported whole rather than merged by
                            // attribute, and they are neither recursed into nor
                            // attribute-compared. Old revisions are appended while revisionCount
                            // stays below the child count of the old parent's first child.
                            if (childNode.Attributes != null)
                            {
                                XmlNode revisionParentNode = newXmlDoc.SelectSingleNode(childNodePath);
                                // The default file must contain a node at this path; otherwise
                                // revisionParentNode is null, and the resulting exception is
                                // rethrown below.
                                revisionParentNode = revisionParentNode.ParentNode;
                                if (isFirstRevision)
                                {
                                    foreach (XmlNode revisionNode in newXmlDoc.SelectNodes(childNodePath))
                                    {
                                        revisionParentNode.RemoveChild(revisionNode);
                                    }
                                    isFirstRevision = false;
                                }
                                if (revisionCount < childNode.ParentNode.FirstChild.ChildNodes.Count)
                                {
                                    XmlNode importedNode = newXmlDoc.ImportNode(childNode, true);
                                    revisionParentNode.AppendChild(importedNode);
                                    revisionCount++;
                                }
                                continue;
                            }
                        }
                        else
                        {
                            GetAttributeValuesFromNewXML(childNodePath, ref newAttributeValues);
                        }
                        // Attributes are compared by position, so the old and new nodes are
                        // expected to declare their attributes in the same order. Only values that
                        // differ are written, and only for positions the new node has.
                        oldAttributeValues = GetAttributeValue(childNode);
                        for (int attributeIndex = 0; attributeIndex < oldAttributeValues.Count; attributeIndex++)
                        {
                            string oldAttributeValue = (string)oldAttributeValues[attributeIndex];
                            string newAttributeValue = string.Empty;
                            if (attributeIndex < newAttributeValues.Count)
                            {
                                newAttributeValue = (string)newAttributeValues[attributeIndex];
                            }
                            else
                            {
                                // Old attributes past the new node's last one, or all of them when
                                // the new node has none or is missing from the new layout, are not
                                // compared; its children and the remaining siblings of this parent
                                // are still merged.
                                break;
                            }
                            if (oldAttributeValue != newAttributeValue)
                            {
                                if (childNode.Name == MaterialManager.DataManager.Properties.Resources.XML_TAG_ScheduleConfig_List && childNode.Attributes.Count > 0)
                                {
                                    // The old value is written at the same attribute position. The
                                    // index overload addresses the same sibling the new values
                                    // were read from, so the position is always in range there.
                                    setAttribValueinNewXml(childNodePath, attributeIndex, oldAttributeValues[attributeIndex].ToString(), index);
                                }
                                else
                                {
                                    setAttribValueinNewXml(childNodePath, attributeIndex, oldAttributeValues[attributeIndex].ToString());
                                }
                            }
                        }
                        // nodePath still holds this child's path with its trailing slash.
                        // Everything but the final "/" is removed before recursing, and
                        // IsOverwriteNodeOnMerge trims that leftover slash from the path it
                        // builds.
                        if (childNode.HasChildNodes)
                        {
                            nodePath.Remove(0, pathLength - 1);
                            CompareChildNodes(childNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Each recursion level catches and wraps again, so a failure deep in the tree is
                // wrapped once for every level above it.
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns true when the node at the same path in the default file has an OverwriteOnMerge
        /// attribute (name matched ignoring case) that Convert.ToBoolean reads as true. A missing
        /// node or attribute gives false, and text other than true/false throws FormatException.
        /// All trailing slashes are trimmed because nodePath can carry an extra "/" from
        /// CompareChildNodes; for example, "Configuration/General//" becomes
        /// "Configuration/General".
        /// </summary>
        private bool IsOverwriteNodeOnMerge(XmlNode oldXMLNode, out XmlNode newXMLNode)
        {
            string oldNodePath = string.Empty;
            GetNodePath(oldXMLNode, ref oldNodePath);
            while (oldNodePath.Substring(oldNodePath.Length - 1, 1).Equals("/"))
            {
                oldNodePath = oldNodePath.Remove(oldNodePath.Length - 1, 1);
            }
            newXMLNode = null;
            GetParentNodeFromNewXmlGivenPath(oldNodePath, ref newXMLNode);
            string overwriteValue = GetAttributeValue(newXMLNode, "OverwriteOnMerge");
            bool isOverwrite = false;
            if (!string.IsNullOrEmpty(overwriteValue))
            {
                isOverwrite = Convert.ToBoolean(overwriteValue, CultureInfo.InvariantCulture);
            }
            return isOverwrite;
        }

        /// <summary>
        /// Get Attribute Value.
        /// </summary>
        private static string GetAttributeValue(XmlNode node, string attribName)
        {
            // Looks the attribute up by name ignoring case, so "defaultvalue" matches
            // DefaultValue. It returns an empty string, never null, for a null node or a missing
            // attribute, and callers cannot tell that apart from an empty value.
            string attributeValue = string.Empty;
            if (node == null)
            {
                return attributeValue;
            }
            for (int index = 0; index < node.Attributes.Count; index++)
            {
                if (node.Attributes[index].Name.Equals(attribName, StringComparison.InvariantCultureIgnoreCase))
                {
                    attributeValue = node.Attributes[index].Value;
                    break;
                }
            }
            return attributeValue;
        }

        /// <summary>
        /// A plain SelectSingleNode on newXmlDoc; parentNode is left null when the path is not
        /// found.
        /// </summary>
        public void GetParentNodeFromNewXmlGivenPath(string parentNodePath, ref XmlNode parentNode)
        {
            parentNode = newXmlDoc.SelectSingleNode(parentNodePath);
        }

        /// <summary>
        /// Writes by attribute position k, which relies on the node matched by the path listing its
        /// attributes in the same order as the old node the value came from.
        /// </summary>
        public void setAttribValueinNewXml(string childNodePath, int k, string value)
        {
            newXmlDoc.SelectSingleNode(childNodePath).Attributes[k].Value = value;
        }

        /// <summary>
        /// Index variant for list elements. It targets the index-th child of the matched node's
        /// parent instead of the first match, and an index beyond the sibling count writes nothing.
        /// </summary>
        public void setAttribValueinNewXml(string childNodePath, int k, string value, int index)
        {
            XmlNodeList siblingNodes = null;
            XmlNode node = newXmlDoc.SelectSingleNode(childNodePath);
            if (node.ParentNode.HasChildNodes)
            {
                siblingNodes = node.ParentNode.ChildNodes;
            }
            node = index < siblingNodes.Count ? siblingNodes[index] : null;
            if (node != null)
            {
                node.Attributes[k].Value = value;
            }
        }

        /// <summary>
        /// Collects the values of all entries in the default file that share the text's parent
        /// element path, for example every Options element under the same container. "descendant::"
        /// applied at document level matches the path from the root, and also any deeper chain with
        /// the same names.
        /// </summary>
        public void GetOptionsValueFromNewXml(XmlNode childNode, ref ArrayList newXmlNodeValues)
        {
            string optionNodePath = string.Empty;
            GetNodePath(childNode, ref optionNodePath);
            // Cuts at the first "/#text". GetNodePath may have prepended onto an earlier path
            // still in nodePath, and the prefix up to this marker is the path that was just built.
            int textIndex = optionNodePath.IndexOf("/#text");
            optionNodePath = optionNodePath.Remove(textIndex);
            if (!string.IsNullOrEmpty(optionNodePath.Trim()) && newXmlDoc != null)
            {
                XmlNodeList nodes = newXmlDoc.SelectNodes("descendant::" + optionNodePath);
                if (nodes.Count > 0)
                {
                    SetOptionValue(nodes, ref newXmlNodeValues);
                }
            }
        }

        /// <summary>
        /// Reads the text of every old element at the list path that shares the first match's
        /// parent, and stops scanning at the first match with a different parent. The texts are
        /// joined with a separator character and split again, giving one array entry per element.
        /// It returns null for a blank path, no matches, or any exception.
        /// </summary>
        private string[] GetListValuesFromOldXml(string xmlTokenPath)
        {
            if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
            {
                return null;
            }
            try
            {
                if (oldXmlDoc != null)
                {
                    XmlNodeList nodes = oldXmlDoc.SelectNodes("descendant::" + xmlTokenPath);
                    if (nodes.Count > 0)
                    {
                        XmlNode listParentNode = nodes[0].ParentNode;
                        string values = nodes[0].InnerText;
                        for (int index = 1; index < nodes.Count; index++)
                        {
                            if (listParentNode != nodes[index].ParentNode)
                            {
                                break;
                            }
                            // A value that itself contains the separator character is split into
                            // extra entries.
                            values = values + new string(Convert.ToChar(147), 1) + nodes[index].InnerText;
                        }
                        return values.Split(new char[] { Convert.ToChar(147) });
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Starts collection at depth 0; the three-argument overload does the work.
        /// </summary>
        private void SetOptionValue(XmlNodeList nodes, ref ArrayList newXmlNodeValues)
        {
            SetOptionValue(nodes, 0, ref newXmlNodeValues);
        }

        /// <summary>
        /// Starts list replacement at depth 0; SetListElementValues does the work.
        /// </summary>
        private void SetListValue(XmlNodeList nodes, string[] sValue)
        {
            SetListElementValues(nodes, sValue, 0);
        }

        /// <summary>
        /// All attribute values in declaration order, for the positional comparison. The node must
        /// be an element, since the loop reads its attribute collection.
        /// </summary>
        private static ArrayList GetAttributeValue(XmlNode node)
        {
            ArrayList attributeValues = new ArrayList();
            for (int index = 0; index < node.Attributes.Count; index++)
            {
                attributeValues.Add(node.Attributes[index].Value);
            }
            return attributeValues;
        }

        /// <summary>
        /// Finds each leaf and replaces its list. iPosition grows for every node with children and
        /// never shrinks, so any leaf reached after a descent is treated as the text of a list
        /// element: its grandparent becomes the list parent and its parent's name the element name.
        /// Same-named children are removed back to front so indices stay valid, then one element
        /// per value is appended in array order. Example: entries a, b and values {x, y, z} give x,
        /// y, z. Exceptions are swallowed.
        /// </summary>
        private void SetListElementValues(XmlNodeList nodes, string[] sValue, int iPosition)
        {
            try
            {
                for (int index = 0; index < nodes.Count; index++)
                {
                    if (nodes[index].HasChildNodes)
                    {
                        iPosition++;
                        SetListElementValues(nodes[index].ChildNodes, sValue, iPosition);
                    }
                    else
                    {
                        XmlNode listParentNode = null;
                        string elementName = "";
                        if (iPosition != 0)
                        {
                            listParentNode = nodes[index].ParentNode.ParentNode;
                            elementName = nodes[index].ParentNode.Name;
                        }
                        else
                        {
                            listParentNode = nodes[index].ParentNode;
                            elementName = nodes[index].Name;
                        }
                        if (listParentNode != null)
                        {
                            for (int childIndex = listParentNode.ChildNodes.Count - 1; childIndex >= 0; childIndex--)
                            {
                                if (listParentNode.ChildNodes[childIndex].Name.Equals(elementName))
                                {
                                    listParentNode.RemoveChild(listParentNode.ChildNodes[childIndex]);
                                }
                            }
                            for (int valueIndex = 0; valueIndex < sValue.Length; valueIndex++)
                            {
                                XmlNode newElement = newXmlDoc.CreateNode(XmlNodeType.Element, elementName, null);
                                newElement.InnerText = sValue[valueIndex];
                                listParentNode.AppendChild(newElement);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up the list elements in the default file with the same descendant path. A path
        /// that is not found leaves the default list unchanged, and exceptions are swallowed.
        /// </summary>
        private void SetListValue(string xmlTokenPath, string[] sValue)
        {
            if (string.IsNullOrEmpty(xmlTokenPath.Trim()))
            {
                return;
            }
            try
            {
                if (newXmlDoc != null)
                {
                    XmlNodeList nodes = newXmlDoc.SelectNodes("descendant::" + xmlTokenPath);
                    if (nodes.Count > 0)
                    {
                        SetListValue(nodes, sValue);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects option texts into the list, clearing it first on every call, including
        /// recursive ones. At a leaf, depth 0 means the leaf is itself an entry whose parent is the
        /// container; otherwise the leaf is the text inside an entry and its grandparent is the
        /// container. Every child of the container with the entry's name contributes its InnerText
        /// in reverse document order, so entries A, B, C give [C, B, A].
        /// </summary>
        private void SetOptionValue(XmlNodeList nodes, int iPosition, ref ArrayList newXmlNode)
        {
            newXmlNode.Clear();
            for (int index = 0; index < nodes.Count; index++)
            {
                if (nodes[index].HasChildNodes)
                {
                    iPosition++;
                    SetOptionValue(nodes[index].ChildNodes, iPosition, ref newXmlNode);
                }
                else
                {
                    XmlNode optionParentNode = null;
                    string elementName = "";
                    if (iPosition != 0)
                    {
                        optionParentNode = nodes[index].ParentNode.ParentNode;
                        elementName = nodes[index].ParentNode.Name;
                    }
                    else
                    {
                        optionParentNode = nodes[index].ParentNode;
                        elementName = nodes[index].Name;
                    }
                    for (int childIndex = optionParentNode.ChildNodes.Count - 1; childIndex >= 0; childIndex--)
                    {
                        if (optionParentNode.ChildNodes[childIndex].Name.Equals(elementName))
                        {
                            newXmlNode.Add(optionParentNode.ChildNodes[childIndex].InnerText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an absolute path by prepending "name/" for the node and each ancestor below the
        /// document, onto whatever nodePath already holds. For example, FileVersion under General
        /// under Configuration gives "Configuration/General/FileVersion/", with a trailing slash.
        /// fullNodePath receives the whole buffer, so callers must clear nodePath first or cut the
        /// result. A node without a parent adds nothing.
        /// </summary>
        public void GetNodePath(XmlNode node, ref string fullNodePath)
        {
            XmlNode currentNode = node;
            currentNodeName = node.Name;
            if (currentNode.ParentNode != null)
            {
                nodePath.Insert(0, "/");
                nodePath.Insert(0, currentNodeName);
                string parentNodePath = string.Empty;
                GetNodePath(currentNode.ParentNode, ref parentNodePath);
            }
            fullNodePath = nodePath.ToString();
        }

        /// <summary>
        /// Collects all attribute values of the first node matching the path. When the path is not
        /// found, the list stays empty, and CompareChildNodes then skips that node's attributes.
        /// </summary>
        public void GetAttributeValuesFromNewXML(string childNodePath, ref ArrayList newXmlAttributeValues)
        {
            XmlNode node;
            string attributeValue = string.Empty;
            node = newXmlDoc.SelectSingleNode(childNodePath);
            if (node != null)
            {
                for (int index = 0; index < node.Attributes.Count; index++)
                {
                    attributeValue = node.Attributes[index].Value;
                    newXmlAttributeValues.Add(attributeValue);
                }
            }
        }

        /// <summary>
        /// Positional variant: the attributes are read from the index-th child of the matched
        /// node's parent. When the path is not found, the list stays empty.
        /// </summary>
        public void GetAttributeValuesFromNewXML(string childNodePath, ref ArrayList newXmlAttributeValues, int index)
        {
            XmlNode node;
            string attributeValue = string.Empty;
            XmlNodeList siblingNodes = null;
            node = newXmlDoc.SelectSingleNode(childNodePath);
            if (node != null && node.ParentNode.HasChildNodes)
            {
                siblingNodes = node.ParentNode.ChildNodes;
            }
            // The index counts every child node of the parent, including text and comments, which
            // matches the loop index CompareChildNodes passes.
            node = siblingNodes != null && index < siblingNodes.Count ? siblingNodes[index] : null;
            if (node != null)
            {
                for (int attributeIndex = 0; attributeIndex < node.Attributes.Count; attributeIndex++)
                {
                    attributeValue = node.Attributes[attributeIndex].Value;
                    newXmlAttributeValues.Add(attributeValue);
                }
            }
        }

        /// <summary>
        /// Saves the merged default document to the temp copy, deletes the old file, and writes the
        /// temp file's text to the old path as UTF-8. The old path ends up with the default layout
        /// carrying the old values; oldXmlDoc itself is never written.
        /// </summary>
        public void SaveXmlFile()
        {
            newXmlDoc.Save(tempFile);
            if (File.Exists(configXmlFilePath))
            {
                File.Delete(configXmlFilePath);
            }
            string mergedContent = File.ReadAllText(tempFile, Encoding.UTF8);
            File.WriteAllText(configXmlFilePath, mergedContent, Encoding.UTF8);
        }
    }

}
