"""Values the code needs that the names alone don't give: per class, resource key -> value
(str, int, bool, or (text, type)). Item values follow the data columns the editors are bound to."""

T_INT = 'System.Int32, mscorlib'
T_BOOL = 'System.Boolean, mscorlib'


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
}

# (class, control name) -> caption; (class, column + '.Hidden') -> bool; (class, '$this') -> form caption
FORM_TEXT = {
}
