// Stand-in for UserInfoDialogSystems: the info ids of the help information entries.
namespace HelpInfoResourceRefFile
{
    public enum HelpInfoManager
    {
        Resource_EditBarScheduleReport = 20
    }
}
