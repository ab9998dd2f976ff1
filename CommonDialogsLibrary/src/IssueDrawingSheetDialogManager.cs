/*
 * Wraps a Windows Forms dialog for issuing a drawing sheet, exposed to COM. The caller sets the
 * drawing file ID, the data manager and the current sheet number, then calls DisplayDialog.
 * Afterwards it reads the status, the issued sheet number and the schedule checkbox through the
 * getters. DisplayDialog first lets the data manager warn about bars; if that check returns false,
 * the dialog is never shown. Otherwise it shows the dialog through AutoCAD's ShowModalDialog when
 * that API is found among the loaded assemblies, and through a plain ShowDialog when it is not.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MaterialManager.DataManager;
namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("966316E2-12C4-455B-8EB4-A0B02C27E26A")]
    [ProgId("CommonDialogsLibrary.IssueDrawingSheetDialogManager.25.0")]
    public class IssueDrawingSheetDialogManager : IIssueDrawingSheetDialog
    {
        /// <summary>
        /// A new instance is created on every DisplayDialog call, so no dialog state carries over
        /// between calls.
        /// </summary>
        private IssueDrawingSheetDialog m_MyDlg;
        /// <summary>
        /// Starts true and is set false when the warning check fails or the user cancels.
        /// </summary>
        private bool m_bDlgStatus;
        /// <summary>
        /// Together with m_sIssuedDrawingSheetNo, updated only when the dialog is accepted; after a
        /// cancel, both keep the values from the previous accepted run.
        /// </summary>
        private bool m_bIssueScheduleChecked;
        private string m_sDrawingFileID;
        private string m_sIssuedDrawingSheetNo;
        private MaterialDataManager _mMDataManager;
        private string m_sCurrentDrawingSheetNo;

        public MaterialDataManager MmDataManager
        {
            get { return _mMDataManager; }
            set { _mMDataManager = value; }
        }

        public string CurrentDrawingSheetNo
        {
            get { return m_sCurrentDrawingSheetNo; }
            set { m_sCurrentDrawingSheetNo = value; }
        }
        

        public IssueDrawingSheetDialogManager()
        {
            m_bDlgStatus = true;
            m_sDrawingFileID = "";
            m_sIssuedDrawingSheetNo = "";
            m_sCurrentDrawingSheetNo = string.Empty;
        }

        public void DisplayDialog()
        {
            m_MyDlg = new IssueDrawingSheetDialog();
            m_MyDlg.DrawingFileID = m_sDrawingFileID;
            m_MyDlg.MmDataManager = _mMDataManager;
            m_MyDlg.CurrentDrawingSheetNo = m_sCurrentDrawingSheetNo;

            // The data manager must be set before this call; a null one throws here.
            if (m_MyDlg.MmDataManager.WarnForBarsinUnassginedDrawingSheet() == false)
            {
                m_bDlgStatus = false;
                return;
            }
            // Searches the loaded assemblies by reflection, so this library needs no compile-time
            // reference to AutoCAD.
            foreach (System.Reflection.Assembly item in AppDomain.CurrentDomain.GetAssemblies())
            {
                System.Reflection.Module m = item.GetModule("acmgd.dll");
                if (m != null)
                {
                    System.Type type = m.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                    if (type != null)
                    {
                        // Matches only an overload whose single parameter type is exactly the
                        // dialog's runtime type; Invoke with a null target requires the method to
                        // be static.
                        System.Reflection.MethodInfo method = type.GetMethod("ShowModalDialog", new System.Type[] { m_MyDlg.GetType() });
                        if (method != null && method.Name == "ShowModalDialog")
                        {
                            object[] oParms = { m_MyDlg };
                            // Any result other than Cancel counts as accepted.
                            if ((DialogResult)method.Invoke(null, oParms) == DialogResult.Cancel)
                            {
                                m_bDlgStatus = false;
                                return;
                            }
                            else
                            {
                                m_bDlgStatus = true;
                                m_sIssuedDrawingSheetNo = m_MyDlg.DrawingSheetNo;
                                m_bIssueScheduleChecked = m_MyDlg.IssueScheduleCheck;
                                return;
                            }

                        }
                    }
                }


            }
            // Reached only when no loaded assembly supplies the module, the type and the method.
            if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
            {
                m_bDlgStatus = false;
                return;
            }
            else
            {
                m_bDlgStatus = true;
                m_sIssuedDrawingSheetNo = m_MyDlg.DrawingSheetNo;
                m_bIssueScheduleChecked = m_MyDlg.IssueScheduleCheck;
                return;
            }
        }

        public bool GetDialogStatus()
        {
            return m_bDlgStatus;
        }
        public string GetIssuedDrawingSheetNumber()
        {
            return m_sIssuedDrawingSheetNo;
        }
        public bool IsIssueScheduleChecked()
        {
            return m_bIssueScheduleChecked;
        }

        public string DrawingFileID
        {
            get
            {
                return m_sDrawingFileID;
            }
            set
            {
                m_sDrawingFileID = value;
            }
        }
        public void SetCountryFilter(int iCountry) { }

        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            // A null value passes this cast; any other implementation of IMaterialDataManager
            // throws InvalidCastException.
            _mMDataManager = (MaterialDataManager)dataMgr;
        }
    }
}
