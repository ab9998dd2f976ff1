"""Values the code needs that the names alone don't give: per class, resource key -> value
(str, int, bool, or (text, type)). Item values follow the data columns the editors are bound to."""

T_INT = 'System.Int32, mscorlib'
T_BOOL = 'System.Boolean, mscorlib'
T_POINT = 'System.Drawing.Point, System.Drawing'
T_SIZE = 'System.Drawing.Size, System.Drawing'


def image_items(ctl, items, value_type):
    """ImageComboBoxItem(description, value, imageIndex): three keys an item."""
    out = {}
    for i, (text, value) in enumerate(items):
        n = i * 3
        out['%s.Items%s' % (ctl, n or '')] = text
        out['%s.Items%d' % (ctl, n + 1)] = (str(value), value_type)
        out['%s.Items%d' % (ctl, n + 2)] = ('-1', T_INT)
    return out


def radio_items(ctl, items):
    """RadioGroupItem(value, description): two keys an item; the value is the item's index."""
    out = {}
    for i, text in enumerate(items):
        out['%s.Items%s' % (ctl, (2 * i) or '')] = (str(i), T_INT)
        out['%s.Items%d' % (ctl, 2 * i + 1)] = text
    return out


# EEstimateStatus: NoEstimate 0, MatchEstimated 1, BelowEstimated 2, ExceedsEstimated 3
STATUS = [('No estimate', 0), ('Matches estimate', 1), ('Below estimate', 2), ('Exceeds estimate', 3)]
AVAILABILITY = [('Available', True), ('Not available', False)]
BILLING = [('(none)', -1), ('Billing code 1', 1), ('Billing code 2', 2), ('Billing code 3', 3), ('Billing code 4', 4)]

# the electronic schedule formats; the extension in brackets names the file type (the main window's toolbar, MainForm.Toolbar, compares these)
ESD_FORMATS = ['SteelPAC (SDI)', 'Pinnacle   (PIN)', 'Ariadis (SDI)', 'CADS-RC Standard Output (CSF)', 'Harris (TSV)']


def combo_items(ctl, items):
    return {'%s.Items%s' % (ctl, i or ''): text for i, text in enumerate(items)}


def at(x, y):
    return ('%d, %d' % (x, y), T_POINT)


def size(w, h):
    return ('%d, %d' % (w, h), T_SIZE)


def columns(*cols):
    """(label, editor) rows in columns 392 wide, 31 apart; tab order down each column in turn."""
    out, tab = {}, 0
    for c, rows in enumerate(cols):
        for r, (label, editor) in enumerate(rows):
            x, y = 8 + 392 * c, 24 + 31 * r
            out.update({label + '.Location': at(x, y + 2), label + '.TabIndex': (str(tab), T_INT),
                        editor + '.Location': at(x + 158, y), editor + '.TabIndex': (str(tab + 1), T_INT)})
            tab += 2
    return out


# Release properties: its Load hides the Sub Release row and moves the rows below it (Display Job Number to Bar Paint
# Color) up 31, so those stand in one column under Release and Sub Release, the others in a second column.
RELEASE_PROPERTIES = dict(
    **columns([('labelRelease', 'textRelease'), ('labelSubRelease', 'textSubRelease'),
               ('labelDisplayJobNumber', 'textDisplayJobNumber'), ('labelDrawingSetNumber', 'textDrawingSetNumber'),
               ('labelDescription1', 'textDescription1'), ('labelDescription2', 'textDescription2'),
               ('labelPlacingTag', 'textPlacingTag'), ('labelSheetNumber', 'textSheetNumber'),
               ('labelPreparedBy', 'textPreparedBy'), ('labelTagColor', 'popupTagColor'),
               ('labelTagCode', 'textTagCode'), ('labelBarPaintColor', 'popupBarPaintColor')],
              [('labelReleaseGroupCode', 'textReleaseGroupCode'),
               ('labelFabricationLocationCode', 'textFabricationLocationCode'),
               ('labelRequestedShipDate', 'dateEditRequestedShipDate'), ('labelFabricationDate', 'dateEditFabricationDate'),
               ('labelLocationOnTruck', 'textLocationOnTruck'), ('labelFootNote1', 'textFootnote1'),
               ('labelFootnote2', 'textFootnote2'), ('labelFootnote3', 'textFootnote3'), ('labelFootnote4', 'textFootnote4'),
               ('labelSubContract', 'comboSubContract'),
               ('labelShippedFromJobInventory', 'comboShippedFromJobInventory')]),
    **{
        # the colour lists are the drop-downs of the tag and bar paint colour editors, shown only when one opens
        'popupContainerTagColor.Location': at(8, 24), 'popupContainerTagColor.TabIndex': ('46', T_INT),
        'popupContainerTagColor.Visible': ('False', T_BOOL),
        'popupContainerBarPaintColor.Location': at(8, 24), 'popupContainerBarPaintColor.TabIndex': ('47', T_INT),
        'popupContainerBarPaintColor.Visible': ('False', T_BOOL),
        'groupReleaseProperties.Size': size(790, 400),
        'descriptionPanel.Location': at(8, 414), 'descriptionPanel.Size': size(790, 38), 'dlgDescription.Size': size(770, 20),
        'buttonJalvelinOK.Location': at(527, 460), 'buttonJalvelinCancel.Location': at(620, 460),
        'buttonJalvelinHelp.Location': at(713, 460), '$this.ClientSize': size(806, 493),
        # index 0 is true, 1 false: UpdateReleaseData parses the text with Convert.ToBoolean
        'comboSubContract.Properties.Items': 'True', 'comboSubContract.Properties.Items1': 'False',
        'comboShippedFromJobInventory.Properties.Items': 'True', 'comboShippedFromJobInventory.Properties.Items1': 'False',
    })


# Configuration: the banner's title and text and the captions that the Load gives the schedule countries (the others
# keep these); the labels beside the revision cloud widths, the Excel report templates and the offcut file name say
# what the code's comments on those settings say. The dialog fits a 1024x768 screen: its tab pages scroll, and Use
# Rounding stands under them.
CONFIGURATION = {
    'label10.Text': 'Configure Settings',
    'label_Config_TitleDesc.Text': 'Choose your preferred product settings including your revision management preferences, '
                                   'preferred schedule format, units formatting, production system settings, and the design '
                                   'and contents of your printed reports. These settings can be saved in a configuration '
                                   'file which can be shared between several computers to maintain consistent standards.',
    'groupBox1.Text': 'Schedule on drawing display options',
    'label1.Text': 'Revision history:',
    'label2.Text': 'Revision cloud start width:', 'label3.Text': 'Revision cloud end width:',
    'ExcelTemplatLabel.Text': 'Bar schedule report:', 'label4.Text': 'Weight report:', 'label5.Text': 'Weight summary:',
    'labelControl1.Text': 'Offcut file name:',
    'panel1.Location': at(8, 8), 'panel1.Size': size(664, 96),
    'label10.Location': at(8, 8), 'label10.Size': size(640, 20),
    'label_Config_TitleDesc.Location': at(8, 30), 'label_Config_TitleDesc.Size': size(648, 60),
    'configTabControl.Location': at(8, 110), 'configTabControl.Size': size(664, 500),
    **{page + '.AutoScroll': ('True', T_BOOL) for page in ('GeneralTab', 'ScheduleTab', 'IssueRevisionTab', 'LocalisationTab',
                                                         'ReleaseOrderTab', 'ReportTab', 'tabEstimate')},
    'checkUseRounding.Location': at(8, 616),
    'btn_ConfigSaveAs.Location': at(215, 644), 'btnConfigOK.Location': at(308, 644),
    'btnConfigCancel.Location': at(401, 644), 'btnConfigHelp.Location': at(494, 644),
    'btnConfigSetAsDefault.Location': at(587, 644),
    '$this.ClientSize': size(680, 677),
}

OVERRIDES = {
    # the estimated weight is a number: the row check converts the cell with Convert.ToDouble
    'BidItemDialog': dict(
        **image_items('repStatusCboBox', STATUS, T_INT),
        **image_items('repAvailabilityCboBox', AVAILABILITY, T_BOOL),
        **image_items('reposBillableItemsCboBox', BILLING, T_INT),
        **{'reposTextEditEstimatedWeight.Mask.MaskType': ('Numeric', 'DevExpress.XtraEditors.Mask.MaskType, DevExpress.Stub'),
           'reposTextEditEstimatedWeight.Mask.EditMask': 'n'}),
    'BidStructureDialog': dict(
        **image_items('repositoryItemImageComboBox3', STATUS, T_INT),
        **image_items('repositoryItemImageComboBox2', AVAILABILITY, T_BOOL),
        **image_items('repositoryItemImageComboBox1', STATUS, T_INT)),
    'ConfigurationDialog': dict(
        **radio_items('radioManagementSystemFileLocation.Properties', ['Same folder as the drawing', 'Fixed location']),
        # the designer's layout starts the management location on its first item; the Load selects one only for
        # the RebarCAD Manager, and OK checks the fixed location unless the first is selected
        **{'radioManagementSystemFileLocation.EditValue': ('0', T_INT)},
        **radio_items('radioElectronicFileLocation.Properties', ['Same folder as the drawing', 'Fixed location']),
        **combo_items('comboElectronicFileFormat.Properties', ESD_FORMATS),
        **CONFIGURATION,
        **{'comboLanguage.Properties.Items': 'English (UK)', 'comboLanguage.Properties.Items1': 'English (US)'},
        # UpdateDimensionFields fills the length unit lists (FillMetricDimensionUnits, FillImperialDimensionUnits)
        **combo_items('comboLengthUnits.Properties', ['', '']), **combo_items('comboTotalLengthUnits.Properties', ['', ''])),
    'ReleasePropertiesDialog': RELEASE_PROPERTIES,
    # the only alignment: the default that ValidateRow gives a row, which its comment calls "para". The format
    # editor's second button opens the keyword order dialog, not the drop-down.
    'RangeTextConfigurationDialog': dict(
        **combo_items('repositoryItemComboBoxRangeTextAlignment', ['Parallel']),
        **{'repositoryItemCheckedComboBoxEditTextFormat.Buttons1':
           ('Ellipsis', 'DevExpress.XtraEditors.Controls.ButtonPredefines, DevExpress.Stub')}),
    # Load shows either the Excel template grid or the settings grid, so both stand in one place
    'ConfigureProductionOutputDialog': {
        'vGrid_ConfigurePO.Location': at(8, 102), 'vGrid_ConfigurePO.TabIndex': ('1', T_INT),
        'vGridConfigureExcelPO.TabIndex': ('2', T_INT), '$this.ClientSize': size(616, 363),
        'Label_HeadingTitle_ProdOutputConfig.Size': size(584, 20), 'Label_Heading_ProdOutputConfig.Size': size(584, 44),
        'btn_ConfigurePOFormat_OK.Location': at(337, 330), 'btn_ConfigurePOFormat_OK.TabIndex': ('3', T_INT),
        'btn_ConfigurePOFormat_Cancel.Location': at(430, 330), 'btn_ConfigurePOFormat_Cancel.TabIndex': ('4', T_INT),
        'btn_ConfigurePOFormat_Help.Location': at(523, 330), 'btn_ConfigurePOFormat_Help.TabIndex': ('5', T_INT)},
    # captions from the code's comments on each setting (CSF_UseDash, CSF_UseZeroFeet, CSF_UseZeroInch)
    'ConfigureCSFProductionOutputDialog': {
        'Label_HeadingTitle_ProdOutputConfig.Size': size(560, 20), 'DimensionGroupBox.Text': 'Dimensions',
        'CheckDashForInches.Text': 'Use \'-\' for inches (0-0 for 0\' 0")',
        'checkUseZeroFeet.Text': 'Use 0\' when there are no feet (0\' 6" for 6)',
        'CheckUseZeroInches.Text': 'Use 0" when there are no inches (6\' 0" for 6\')'},
    # radio index 0 is the AutoCombineBars/Always setting, 1 AtSpecificInstance (the check boxes below it); the banner's
    # two lines of text stand inside its panel
    'Autocombinebars': dict(
        **radio_items('radioGroupCombineBars.Properties', ['Always', 'At specific instances:']),
        **{'labelControl_Header.Text': 'Combine Bars', 'groupBox1.Text': 'Combine bars',
           'labelControl1.Text': 'Specify when and how you would like the bar marks to be combined in schedule and reports.',
           'labelControl1.Location': at(8, 30), 'labelControl1.Size': size(380, 30),
           'labelControl1.AutoSizeMode': ('Vertical', 'DevExpress.XtraEditors.LabelAutoSizeMode, DevExpress.Stub'),
           'groupBox2.Text': 'Schedule on Drawing and Printed Report Option',
           'labelCombineBarsForSODReport.Text': ''}),
    # the banner: the title and text that the Load gives it, its two lines of text inside its panel
    'AdvancedOptions': {
        'label_HeaderTitle_AdvancedOptions.Text': 'Advanced Options', 'label_HeaderTitle_AdvancedOptions.Size': size(380, 20),
        'label_Detail_AdvancedOption.Text': 'You can specify advanced display options for schedule on drawing and printed '
                                            'report data.', 'label_Detail_AdvancedOption.Location': at(8, 30),
        'label_Detail_AdvancedOption.Size': size(380, 30)},
    # warnings: the condition the code shows them on, in the words of the dialogs' own warnings
    # (UnissueDrawingSheetDialog's "There are no issued drawing sheets to unissue.", CreateSODDialog's)
    'OrderMaterialsDialog': {'gpBox_Dummy.Text': '', 'label_Warning_Order.Text': 'There are no unordered releases to order.'},
    'UnorderMaterialsDialog': {'gpBox_dummyunorder.Text': '',
                               'label_Warning_Unorder.Text': 'There are no ordered releases to unorder.'},
    'IssueScheduleDialog': {'check_lockschedule.Text': 'Lock schedule',
                            'IssueSchedule_Warn.Text': 'There are no drawing sheets to issue.'},
    'IssueDrawingSheetDialog': {'IssueDrawingSheet_Warn.Text': 'There are no drawing sheets to issue.'},
    # the look-up lists the drawing sheets
    # the first format is chosen from the start, so the name built for the preselected sheet carries its extension
    'CreateElectronicScheduleFileDialog': dict(
        **combo_items('comboScheduleFileFormat.Properties', ESD_FORMATS),
        **{'comboScheduleFileFormat.EditValue': (ESD_FORMATS[0], None), 'label_CreateElectFile_DS.Text': 'Drawing sheet:',
           'CreateElectronicScheduleTransfer_Warn.Text': 'There are no drawing sheets available.'}),
    # the Load shows the warning, with its text, only when there is nothing to list
    'CreateSODDialog': {'gpBox_SOD.Text': '', 'label_Warning.Visible': ('False', T_BOOL)},
    'WeightReportDialog': {'gpBox_WgtRpt.Text': 'Weight Report', 'gpBox_WgtSummary.Text': 'Weight Summary'},
    # the drawing sheet look-up stands beside its "Dwg Sheet:" label
    'UnissueScheduleDialog': {
        'LookUpEdit_UnissueSch.Location': at(166, 72), 'gpBox_Schedule.Text': 'Schedule', 'gpBox_Drawing.Text': 'Drawing',
        'check_lockschedule.Text': 'Lock schedule', 'UnissueSchedule_Warn.Text': 'There are no drawing sheets to unissue.'},
}

# (class, control name) -> caption; (class, column + '.Hidden') -> bool; (class, '$this') -> form caption.
# Where a control's name is all that gives it words, these give it the words of its dialog's code, comments and
# neighbouring texts, or none; the Configuration dialog writes its own texts in sentence case.
FORM_TEXT = {
    # the label the Load gives the UK/IS scale factor (Properties.Resources)
    ('AdvancedOptions', 'labelSODScaleFactor'): 'Schedule on drawing scale factor',
    ('Autocombinebars', 'chkCombineBarsForSODReport'): 'Combine bars with the same member, release and drawing sheet',
    # the banner names the list the window title names; nothing gives it a description
    ('BidItemDialog', 'BidItem'): 'Bid Items', ('BidItemDialog', 'dlgDescription'): '',
    ('BidItemDialog', 'buttonUpdatefromFile'): 'Update from File',
    ('BidStructureDialog', 'labelBidStructures'): 'Bid Structures', ('BidStructureDialog', 'dlgDescription'): '',
    ('BidStructureDialog', 'buttonUpdatefromFile'): 'Update from File',
    # the column shows the Availability field, as the Bid Item dialog's Availability column does
    ('BidStructureDialog', 'gridColDataStatus'): 'Availability',
    ('ReleasePropertiesDialog', 'dlgDescription'): '', ('ReleasePropertiesDialog', 'labelFootNote1'): 'Footnote 1:',
    ('CouplerSymbolConfigurationDialog', 'gridColNo'): 'No.',
    # the row of the Excel output's template (ReleaseOrder/ProductionOutputConfig/Excel/TemplateName)
    ('ConfigureProductionOutputDialog', 'editorRowExcelReportTemplateFileName'): 'Excel Template',
    # the window title and banner of the default filter, the drawing sheets' schedule
    ('CreateSODDialog', '$this'): 'Place Schedule Table on Drawing',
    ('CreateSODDialog', 'Label_HeadingTitle_SOD'): 'Place Schedule Table on Drawing',
    # the Unissue Drawing Sheet dialog's words; the look-up's data columns say Revision Mark
    ('IssueDrawingSheetDialog', 'GroupBox_IssueDS'): 'Drawing Sheet',
    ('IssueDrawingSheetDialog', 'Label_RevMark'): 'Revision Mark:', ('IssueDrawingSheetDialog', 'Label_RevEvent'): 'Revision Event:',
    ('IssueDrawingSheetDialog', 'Label_RevComments'): 'Revision Comments:',
    ('IssueDrawingSheetDialog', 'label_TotWeight'): 'Total Weight:',
    # the schedule group box reads Schedule or Bar List by country; the drawing revision is its revision mark
    ('IssueScheduleDialog', 'label_SchRevMark'): 'Revision Mark:', ('IssueScheduleDialog', 'label_DwgSheet'): 'Drawing Sheet:',
    ('IssueScheduleDialog', 'label_DwgRevision'): 'Drawing Revision:',
    ('UnissueScheduleDialog', 'label_SchRevMark'): 'Revision Mark:', ('UnissueScheduleDialog', 'label_DwgSheet'): 'Drawing Sheet:',
    ('UnissueScheduleDialog', 'label_DwgRevision'): 'Drawing Revision:',
    # the banner text's 'Quantity' option; the UI index columns only order the rows, so they are hidden as the id
    # columns beside them are
    ('MemberDialog', 'gridColMultiple'): 'Quantity', ('MemberDialog', 'gridColUIIndex.Hidden'): True,
    ('ReleaseDialog', 'gridColUiIndex.Hidden'): True,
    ('BidItemDialog', 'gridColUIIndex.Hidden'): True, ('BidStructureDialog', 'gridColUIIndex.Hidden'): True,
    # UON is the unique order number of the code's messages; the Release dialog's column words; the production
    # systems of the banner text; the check column marks the selected releases of the code's messages
    ('OrderMaterialsDialog', 'label_UON'): 'Unique Order Number:', ('OrderMaterialsDialog', 'label_POS'): 'Production System:',
    ('OrderMaterialsDialog', 'label_TotWt'): 'Total Weight:', ('OrderMaterialsDialog', 'label_NoOfBars'): 'Number of Bar Sets:',
    ('OrderMaterialsDialog', 'ColChecked'): 'Select', ('OrderMaterialsDialog', 'ColReleaseNo'): 'Release Number',
    ('OrderMaterialsDialog', 'ColReleaseDesc'): 'Release Description',
    ('OrderMaterialsDialog', 'ColReleaseUON'): 'Unique Order Number',
    # the check's DisplaySegregatedItemOnFirstLine; the banner text's standard and 99 shape code diagrams; the UK Load
    # keeps the group box's designer text
    ('PresetFormatScheduleDialog', 'labelSortorder'): 'Sort Order:',
    ('PresetFormatScheduleDialog', 'checkSegregatedItemDisplay'): 'Display Segregated Item on First Line',
    ('PresetFormatScheduleDialog', 'checkEdit_IncludeStdDiagrams'): 'Include Standard Diagrams',
    ('PresetFormatScheduleDialog', 'gpBoxFormatOptions'): 'Format Options',
    # the grid's menu does what Make Current does
    ('SetCurrentDrawingSheetDialog', 'toolStripMenuItem1'): 'Make Current',
    # each template sits in the group box of its report
    ('WeightReportDialog', 'label_WgtRot_Template'): 'Template:', ('WeightReportDialog', 'label_WgtSum_Template'): 'Template:',
    ('ConfigurationDialog', 'configTabControl'): '',
    ('ConfigurationDialog', 'buttonOffcutFileName'): 'Browse...', ('ConfigurationDialog', 'buttonRelRegFilePath'): 'Browse...',
    ('ConfigurationDialog', 'buttonBidItemLocation'): 'Browse...',
    ('ConfigurationDialog', 'buttonBidStructureLocation'): 'Browse...',
    # the report tab's Load narrows these browse buttons to 33 wide
    ('ConfigurationDialog', 'btnBrowseSchedTemplate'): '...', ('ConfigurationDialog', 'btnBrowseWgtTemplate'): '...',
    ('ConfigurationDialog', 'btnBrowseWgtSumTemplate'): '...',
    ('ConfigurationDialog', 'labelSchedRepTemplate'): 'Template:', ('ConfigurationDialog', 'labelWeightRepTemplate'): 'Template:',
    ('ConfigurationDialog', 'labelSummaryRepTemplate'): 'Template:',
    ('ConfigurationDialog', 'btnCustSchedTemplate'): 'Customise', ('ConfigurationDialog', 'btnCustWgtTemplate'): 'Customise',
    ('ConfigurationDialog', 'btnCustWgtSumTemplate'): 'Customise',
    ('ConfigurationDialog', 'btn_ConfigSaveAs'): 'Save as...', ('ConfigurationDialog', 'btnConfigSetAsDefault'): 'Set as default',
    # the button applies the changes for this drawing session and stays open: Cancel's message calls it the apply button
    ('ConfigurationDialog', 'btnConfigOK'): 'Apply',
    ('ConfigurationDialog', 'btnAdvancedOptionsFormat'): 'Advanced options...',
    ('ConfigurationDialog', 'btnAutocombineOptions'): 'Combine bars...', ('ConfigurationDialog', 'btn_ConfigurePO'): 'Configure...',
    ('ConfigurationDialog', 'btnAutoGenerateRevMarks'): 'Auto generate', ('ConfigurationDialog', 'menuAutoGenerate'): 'Auto generate',
    ('ConfigurationDialog', 'menuDeleteSelItem'): 'Delete', ('ConfigurationDialog', 'menuIssueTypesDelete'): 'Delete',
    ('ConfigurationDialog', 'gridColumn1'): 'Issue Type',
    ('ConfigurationDialog', 'checkIssueType'): 'Revision levels for each issue type',
    ('ConfigurationDialog', 'label_RevMarks'): 'Show revision marks:',
    ('ConfigurationDialog', 'labelRevTableTemplate'): 'Revision table template:',
    ('ConfigurationDialog', 'labelNoOfLines'): 'Number of lines per page:',
    ('ConfigurationDialog', 'labelBarsizeUnits'): 'Bar size units:',
    ('ConfigurationDialog', 'groupBoxDimDisplay'): 'Dimension display',
    ('ConfigurationDialog', 'checkUseFraction'): 'Use fraction symbols', ('ConfigurationDialog', 'labelFractionSymbols'): '',
    ('ConfigurationDialog', 'checkUseDash'): 'Use dash for inches', ('ConfigurationDialog', 'labelUseDash'): '',
    ('ConfigurationDialog', 'groupBox_ProdSystem'): 'Production system',
    ('ConfigurationDialog', 'labelProdOutSystem'): 'Production output system:',
    ('ConfigurationDialog', 'labelProdOutPath'): 'Production output path:',
    ('ConfigurationDialog', 'lblRelRegisterPath'): 'Release register path:',
}

# (class, label) -> the control that the label stands beside, where their names don't pair them
MATES = {
    ('OrderMaterialsDialog', 'label_POS'): 'comboBoxEdit_ProdSystem',
    ('OrderMaterialsDialog', 'label_NoOfBars'): 'label_NoOfBarsetsValue',
    ('OrderMaterialsDialog', 'label_TotWt'): 'label_TotalWtValue',
    ('IssueDrawingSheetDialog', 'label_TotWeight'): 'label_WeightValue',
    ('IssueScheduleDialog', 'label_DwgSheet'): 'LookUpEdit_IssueSchedule',
    ('CreateElectronicScheduleFileDialog', 'label_CreateElectFile_DS'): 'LookUpEdit_ElectronicFile',
    ('CreateElectronicScheduleFileDialog', 'label_ElectronicFileName'): 'textElectFileName',
    ('WeightReportDialog', 'label_WgtRot_Template'): 'combo_WgtRpt',
    ('ConfigurationDialog', 'label1'): 'comboShowRevHistory',
    ('ConfigurationDialog', 'label2'): 'textRevCloudStartWidth',
    ('ConfigurationDialog', 'label3'): 'textRevCloudEndWidth',
    ('ConfigurationDialog', 'ExcelTemplatLabel'): 'comboSchedExcelRptTemplate',
    ('ConfigurationDialog', 'label4'): 'comboWgtRptExcelRptTemplate',
    ('ConfigurationDialog', 'label5'): 'comboWgtSumExcelRptTemplate',
    ('ConfigurationDialog', 'labelControl1'): 'textOffcutFileName',
}
