// Stand-in for UserInfoDialogSystems: the info ids of the processes whose information the user is shown before they run.
namespace UserInfoDialogSystems
{
    public enum EProcessAction
    {
        MmBARSCHEDRPT = 40
    }
}
