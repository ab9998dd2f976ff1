namespace CommonDialogsLibrary
{
    /// <summary>
    /// Which report template combo of the configuration dialog a template file belongs to. The values
    /// match ReportEngine.EReportType for the bar schedule (0), as CheckIfTemplateIsListed is called with both.
    /// </summary>
    public enum ETemplateFileChanged
    {
        SchedTemplate = 0,
        WeightRepTemplate = 1,
        WeightSumTemplate = 2
    }

    /// <summary>
    /// Info ids of the user information dialogs that the configuration dialog shows.
    /// </summary>
    public enum DescMarkType
    {
        UiOpninWgtRptTmplte = 11,
        UiOpninConfigXML = 12,
        UiNotConfigTemplate = 13
    }
}

namespace CommonDialogsLibrary
{
    /// <summary>
    /// A release as the order and unorder dialogs list it, one an item of their check lists.
    /// </summary>
    internal struct Release
    {
        public string sReleaseNo;
        public string sSubRelease;
        public string sReleaseName;
    }
}
