/*
 * Keeps the settings for an issue schedule dialog and shows that dialog modally. Each
 * DisplayDialog call builds a new dialog and copies into it the stored file ID, sheet number,
 * combo flag, data manager and invalidate handler. If a loaded acmgd.dll has an Application type
 * with a matching ShowModalDialog, the dialog is shown through it; if not, the form's own
 * ShowDialog is used. Callers set the properties first, call DisplayDialog, then read
 * GetDialogStatus and DrawingSheetNumber.
 */
using System;
using System.Reflection;
using MaterialManager.DataManager;
using System.Runtime.InteropServices;


namespace CommonDialogsLibrary
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this class only through
    /// IIssueScheduleDialog, under the given GUID and ProgId.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("3F409DBF-86D7-45B8-8472-437487721158"), ProgId("CommonDialogsLibrary.IssueScheduleDialogManager.25.0"), ComVisible(true)]
    public class IssueScheduleDialogManager : IIssueScheduleDialog
    {
        #region Fields

        /// <summary>
        /// A new dialog is assigned here on every DisplayDialog call.
        /// </summary>
        private IssueScheduleDialog m_MyDlg;
        /// <summary>
        /// This stays false until a dialog closes with a result other than Cancel.
        /// </summary>
        private bool m_bDlgStatus;
        private string m_sDrawingFileID;
        private string m_sDrawingSheetNo;
        private bool m_bEnableDrawingSheetCombo;
        private MaterialDataManager _mMDataManager;
        private InvalidateSODDelegate _mInvalidateSOD;
        private string m_sCurrentDrawingSheetNo;

        #endregion

        #region properties

        public MaterialDataManager MmDataManager
        {
            get
            {
                return _mMDataManager;
            }
            set
            {
                _mMDataManager = value;
            }
        }

        public string CurrentDrawingSheetNo { get => m_sCurrentDrawingSheetNo; set => m_sCurrentDrawingSheetNo = value; }
        #endregion

        #region Constructor and class methods

        public IssueScheduleDialogManager()
        {
            // members
            m_sDrawingFileID = "";
            m_sDrawingSheetNo = "";
            m_bEnableDrawingSheetCombo = true;
            m_sCurrentDrawingSheetNo = string.Empty;
        }

        public void DisplayDialog()
        {
            // Create an instance of the Dialog, and connect it with the management data class
            m_MyDlg = new IssueScheduleDialog();
            m_MyDlg.DrawingFileID = m_sDrawingFileID;
            m_MyDlg.DrawingSheetNo = m_sDrawingSheetNo;
            m_MyDlg.EnabledDrawingSheet = m_bEnableDrawingSheetCombo;
            m_MyDlg.MmDataManager = _mMDataManager;
            // The handler is attached to each new dialog instance; if no handler was set, the +=
            // adds nothing.
            m_MyDlg.InvalidateSOD += _mInvalidateSOD;
            // The dialog's current sheet is set from the stored sheet number, not from
            // m_sCurrentDrawingSheetNo.
            m_MyDlg.CurrentDrawingSheetNo = m_sDrawingSheetNo;

            // Show the dialog through the host CAD application when it is loaded
            Module module;

            // The first assembly that has module acmgd.dll, the Application type and a matching
            // ShowModalDialog wins; the method then returns early.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                module = assembly.GetModule("acmgd.dll");

                if (module != null)
                {
                    Type type = module.GetType("Autodesk.AutoCAD.ApplicationServices.Application");

                    if (type != null)
                    {
                        // Reflection looks for an overload whose single parameter is exactly the
                        // dialog's runtime type and returns null when there is none.
                        MethodInfo method = type.GetMethod("ShowModalDialog", new Type[] { m_MyDlg.GetType() });

                        if (method != null && method.Name == "ShowModalDialog")
                        {
                            // The method is invoked as static with a null target, and its result
                            // is cast to DialogResult. Only Cancel counts as failure, so OK or any
                            // other result copies the chosen sheet number back.
                            if ((System.Windows.Forms.DialogResult)method.Invoke(null, new object[] { m_MyDlg }) == System.Windows.Forms.DialogResult.Cancel)
                            {
                                m_bDlgStatus = false;
                            }
                            else
                            {
                                m_sDrawingSheetNo = m_MyDlg.DrawingSheetNo;
                                m_bDlgStatus = true;
                            }
                            // Returning here keeps the fallback below from showing the same dialog
                            // a second time.
                            return;
                        }
                    }
                }
            }


            // This fallback runs when no host assembly offers a usable ShowModalDialog.
            if (m_MyDlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                m_bDlgStatus = false;
            }
            else
            {
                m_sDrawingSheetNo = m_MyDlg.DrawingSheetNo;
                m_bDlgStatus = true;
            }
        }

        public bool GetDialogStatus()
        {
            return m_bDlgStatus;
        }

        /// <summary>
        /// All three outputs are always zero, whatever the dialog returned.
        /// </summary>
        public void GetScheduleIssueDate(out int iYear, out int iMonth, out int iDay)
        {
            iYear = 0;
            iMonth = 0;
            iDay = 0;
        }

        public void EnableDrawingSheetCombo(bool bEnable)
        {
            m_bEnableDrawingSheetCombo = bEnable;
        }

        public string DrawingFileID
        {
            get { return m_sDrawingFileID; }
            set { m_sDrawingFileID = value; }
        }

        public string DrawingSheetNumber
        {
            get { return m_sDrawingSheetNo; }
            set { m_sDrawingSheetNo = value; }
        }

        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            // This cast throws InvalidCastException for any other IMaterialDataManager
            // implementation, while null is stored as null.
            _mMDataManager = (MaterialDataManager)dataMgr;
        }

        public InvalidateSODDelegate InvalidateSODHandler
        {
            get
            {
                return _mInvalidateSOD;
            }
            set
            {
                _mInvalidateSOD = value;
            }
        }
        #endregion
    }
}
