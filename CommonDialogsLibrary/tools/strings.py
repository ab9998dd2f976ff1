"""Writes the string resources of Properties/Resources, CouplerConfigurationResource and RangeTextConfiguration.Resource."""
import os, sys
sys.path.insert(0, os.path.dirname(__file__))
from resx import write

SRC = os.path.join(os.path.dirname(__file__), '..', 'src')

props = {
    'IS_UnitWeightFileName': 'IS_UnitWeights.xml',
    'ComboBox_ColorOption_DropDownItem': 'Colour',
    'Constance_Job_Number': 'Constance',
    'Error_InvalidValueIinSomeField': 'One or more fields hold an invalid value. Please correct the highlighted fields.',
    'OffcutDefaultFileNameConfig': 'OffcutList',
    'OffcutDefaultFileExtension': '.csv',
    'Production_Output_File_Extension_Excel': '.xls',
    'Production_Output_System_Description_aSaRDX': 'aSa File Output (.RDX)',
    'Production_Output_System_Excel': 'Excel',
    'Production_Output_System_Jalvelin': 'Jalvelin',
    'Production_Output_System_Harris': 'Harris',
    'Production_Output_System_Description_Excel': 'Excel File Output (.XLS)',
    'Production_Output_System_Description_Jalvelin': 'Jalvelin File Output (.JAL)',
    'Production_Output_System_Description_Harris': 'Harris File Output (.TSV)',
    'Production_Output_System_Description_SouleXML': 'Soulé File Output (.XML)',
    'Production_Output_System_Soule_Config_RowCaption_IncludeBarMarkForStraightBars': 'Include bar mark for straight bars',
    'Production_Output_System_SouleXML_Config_RowCaption_IncludeBarMarkForStraightThreadedAndCoupledBars': 'Include bar mark for straight, threaded and coupled bars',
    'Release_Number_Already_Exist_For_Drawing_Set_Warning': 'The release number already exists for drawing set {0}. Please enter a unique release number.',
    'SchnellOutput': 'Schnell (TXT)',
    'SchnellOutput_Extension': '.TXT',
    'StraightBar': 'Straight',
    'Title_ExcelExport_OpenFile_Dialog': 'Select the Excel export template',
    'UKISTextValueSODScaleFactorLabel': 'Schedule on drawing scale factor',
    'Unit_Length_Metre': 'm',
    'USTextValueSODScaleFactorLabel': 'Bar list on drawing scale factor',
    'Validation_Config_NoOfLines_Default_UK_IS': '40',
    'Validation_Config_NoOfLines_Default_US': '50',
    'Validation_Config_NoOfLines_MinValue': '10',
    'Validation_Warning_Config_NoOfLines_Min_UK_IS': 'The number of lines per schedule page must be greater than {0}.',
    'Validation_Warning_Config_NoOfLines_Min_US': 'The number of lines per bar list page must be greater than {0}.',
    'Validation_Warning_Config_NoOfLines_Null_UK_IS': 'The number of lines per schedule page cannot be empty. The default value has been set.',
    'Validation_Warning_Config_NoOfLines_Null_US': 'The number of lines per bar list page cannot be empty. The default value has been set.',
    'Warning_Commas_Not_Permitted_In_DescriptionLine': 'Commas are not permitted in the description line.',
    'Warning_Commas_Not_Permitted_In_ReleaseNumber': 'Commas are not permitted in the release number.',
    'Warning_Commas_Not_Permitted_In_Sub_Release': 'Commas are not permitted in the sub-release.',
    'Warning_Commas_Not_Permitted_In_UON': 'Commas are not permitted in the unique order number.',
    'Warning_Description_Line_MaxLength': 'The description line cannot be longer than {0} characters.',
    'Warning_Empty_Release_Description': 'Please enter a release description.',
    'Warning_Empty_Release_Number': 'Please enter a release number.',
    'Warning_Empty_Sub_Release': 'Please enter a sub-release.',
    'Warning_Invalid_ReleaseNumber_Character': 'The release number contains an invalid character.',
    'Warning_Invalid_Sub_Release_Character': 'The sub-release contains an invalid character.',
    'Warning_Invalid_Unique_Order_Number_Character': 'The unique order number contains an invalid character.',
    'Warning_OrderDialog_FileName_Validation': 'The filename cannot contain any of the following characters : \\/:*?"<>|',
    'Warning_OrderDialog_UniqueOrderNumber_MultipleRelease': 'Please enter a unique order number for each of the selected releases.',
    'Warning_OrderDialog_UniqueOrerNumber': 'Please enter a unique order number.',
    'Warning_Release_Description_MaxLength': 'The release description cannot be longer than {0} characters.',
    'Warning_Unique_Valid_Release_Number': 'Please enter a unique, valid release number.',
    'Warning_Unique_Valid_SubRelease': 'Please enter a unique, valid sub-release.',
    'Warning_Valid_Unique_Order_Number': 'Please enter a valid, unique order number.',
}

coupler = {
    'Error_Blank_Coupler_Grade_Name': 'The coupler grade name cannot be blank.',
    'Error_Duplicate_Coupler_Grade_Name': 'The coupler grade name already exists.',
    'Error_Duplicate_Coupler_Symbol_Name': 'The coupler symbol name already exists.',
    'File_Extension_Coupler_Symbol_FileName': '.dwg',
    'File_Filter_Coupler_Symbol_FileName': 'Drawing files (*.dwg)|*.dwg',
    'Coupler_Symbol_Name_Tension': 'Tension',
    'Coupler_Symbol_Name_Compression': 'Compression',
    'Coupler_Symbol_Name_Thread': 'Thread',
}

rangetext = {
    'Range_Type_Single_Fixed_Pitch_Range': 'Single Fixed Pitch Range',
    'Range_Type_Single_Multiple_Pitch_Range': 'Single Multiple Pitch Range',
    'Range_Type_Alternate_Range': 'Alternate Range',
    'Range_Type_Alternate_Single_Fixed_Pitch_Range': 'Alternate Single Fixed Pitch Range',
    'Range_Type_Alternate_Multiple_Pitch_Range': 'Alternate Multiple Pitch Range',
    'Range_Type_Staggered_Fixed_Pitch_Range': 'Staggered Fixed Pitch Range',
    'Range_Type_Staggered_Multiple_Pitch_Range': 'Staggered Multiple Pitch Range',
    'Range_Type_Tapered_Range': 'Tapered Range',
    'Range_Type_Single_Indicator_Range': 'Single Indicator Range',
}

DESIGNER = '''//------------------------------------------------------------------------------
// Strongly typed access to the strings of {cls}.resx.
//------------------------------------------------------------------------------

namespace {ns} {{
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class {cls} {{

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal {cls}() {{
        }}

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {{
            get {{
                if (object.ReferenceEquals(resourceMan, null)) {{
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("{ns}.{cls}", typeof({cls}).Assembly);
                    resourceMan = temp;
                }}
                return resourceMan;
            }}
        }}

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {{
            get {{
                return resourceCulture;
            }}
            set {{
                resourceCulture = value;
            }}
        }}
{props}    }}
}}
'''

PROP = '''
        internal static string {name} {{
            get {{
                return ResourceManager.GetString("{name}", resourceCulture);
            }}
        }}
'''

def designer(path, ns, cls, d):
    with open(path, 'w', encoding='utf-8') as f:
        f.write(DESIGNER.format(ns=ns, cls=cls, props=''.join(PROP.format(name=k) for k in d)))

write(os.path.join(SRC, 'Properties', 'Resources.resx'), [(k, v, None) for k, v in props.items()])
write(os.path.join(SRC, 'CouplerConfiguration', 'CouplerConfigurationResource.resx'), [(k, v, None) for k, v in coupler.items()])
designer(os.path.join(SRC, 'CouplerConfiguration', 'CouplerConfigurationResource.Designer.cs'), 'CommonDialogsLibrary.CouplerConfiguration', 'CouplerConfigurationResource', coupler)
write(os.path.join(SRC, 'RangeTextConfiguration', 'Resource.resx'), [(k, v, None) for k, v in rangetext.items()])
designer(os.path.join(SRC, 'RangeTextConfiguration', 'Resource.Designer.cs'), 'CommonDialogsLibrary.RangeTextConfiguration', 'Resource', rangetext)
