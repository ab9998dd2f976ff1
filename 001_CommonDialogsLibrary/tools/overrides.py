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

# the electronic schedule formats; the extension in brackets names the file type (004 MainForm.7 compares these)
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


OVERRIDES = {
    'CreateElectronicScheduleFileDialog': combo_items('comboScheduleFileFormat.Properties', ESD_FORMATS),
    'BidItemDialog': dict(
        **image_items('repStatusCboBox', STATUS, T_INT),
        **image_items('repAvailabilityCboBox', AVAILABILITY, T_BOOL),
        **image_items('reposBillableItemsCboBox', BILLING, T_INT)),
    'BidStructureDialog': dict(
        **image_items('repositoryItemImageComboBox3', STATUS, T_INT),
        **image_items('repositoryItemImageComboBox2', AVAILABILITY, T_BOOL),
        **image_items('repositoryItemImageComboBox1', STATUS, T_INT)),
    'ConfigurationDialog': dict(
        **radio_items('radioManagementSystemFileLocation.Properties', ['Same folder as the drawing', 'Fixed location']),
        **radio_items('radioElectronicFileLocation.Properties', ['Same folder as the drawing', 'Fixed location']),
        **combo_items('comboElectronicFileFormat.Properties', ESD_FORMATS),
        **{'comboLanguage.Properties.Items': 'English (UK)', 'comboLanguage.Properties.Items1': 'English (US)'}),
    'ReleasePropertiesDialog': RELEASE_PROPERTIES,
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
    # radio index 0 is the AutoCombineBars/Always setting, 1 AtSpecificInstance (the check boxes below it)
    'Autocombinebars': dict(
        **radio_items('radioGroupCombineBars.Properties', ['Always', 'At specific instances:']),
        **{'labelControl_Header.Text': 'Combine Bars', 'groupBox1.Text': 'Combine bars',
           'chkCombineBarsForSODReport.Properties.Caption': 'Combine bars with the same member, release and drawing sheet',
           'labelCombineBarsForSODReport.Text': ''}),
    # the drawing sheet look-up stands beside its "Dwg Sheet:" label
    'UnissueScheduleDialog': {
        'LookUpEdit_UnissueSch.Location': at(166, 72), 'gpBox_Schedule.Text': 'Schedule', 'gpBox_Drawing.Text': 'Drawing',
        'check_lockschedule.Text': 'Lock schedule'},
}

# (class, control name) -> caption; (class, column + '.Hidden') -> bool; (class, '$this') -> form caption
FORM_TEXT = {
}
