// Stand-in for UserInfoDialogSystems: the info ids of the common dialogs.
namespace UserInfoDialogSystems
{
    public enum CommonDlg
    {
        CreateElectronicFileDialog = 30
    }
}
