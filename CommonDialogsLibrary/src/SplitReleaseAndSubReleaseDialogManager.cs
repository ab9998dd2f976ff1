/*
 * Passes settings into a split release and sub-release dialog, shows it modally, and reports what
 * the user chose, for COM callers. The setters store values that DisplayDialog copies into a new
 * dialog each time it runs. That dialog is shown through the host application's ShowModalDialog,
 * found by reflection, or as a plain modal form when no host method is found. The result getters
 * read from that dialog instance, so DisplayDialog must run before them.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

namespace CommonDialogsLibrary
{
    [ComVisible(true)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ProgIdAttribute("CommonDialogsLibrary.ReleaseDialogManager.25.0")]

    [Guid("74557640-8FDB-49A8-8C08-49712584FDAA")]

    public class SplitReleaseAndSubReleaseDialogManager : ISplitReleaseAndSubReleaseDialog
    {
        private SplitReleaseAndSubReleaseDialog m_MyDlg;
        /// <summary>
        /// Starts true, so GetDialogStatus reports true before any display; only a Cancel result
        /// sets it false.
        /// </summary>
        private bool _DlgStatus;

        MaterialManager.DataManager.MaterialDataManager _mMDataManager;

        string _SubReleaseSplitBy;

        int _CurrentReleaseId;

        public MaterialManager.DataManager.MaterialDataManager MmDataManager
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

        public SplitReleaseAndSubReleaseDialogManager()
        {
            _DlgStatus = true;
            // Release id 1 is used unless SetCurrentReleaseId is called before DisplayDialog.
            _CurrentReleaseId = 1; 
         
        }

        public void SetSubReleaseSplitBy(String subReleaseSplitBy) { _SubReleaseSplitBy = subReleaseSplitBy; }
        /// <summary>
        /// Reads from the dialog rather than the stored field, so it returns the value as the
        /// dialog left it; it needs DisplayDialog to have created the dialog.
        /// </summary>
        public String GetSubReleaseSplitBy() { return m_MyDlg.SubReleaseSplitBy; }

        public void DisplayDialog()
        {
            /* This method is going to display the dialog box. */
            m_MyDlg = new SplitReleaseAndSubReleaseDialog();
            // Values are copied at display time, so setters called after this do not reach the
            // dialog.
            m_MyDlg.MmDataManager = _mMDataManager;
            m_MyDlg.SubReleaseSplitBy = _SubReleaseSplitBy;
            m_MyDlg.CurrentReleaseId = _CurrentReleaseId;

            // Get the type of the Application
            
            foreach (Assembly ainst in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Only an assembly with a module named acmgd.dll yields the host Application type;
                // other assemblies are skipped.
                Module acModule = ainst.GetModule("acmgd.dll");

                if (acModule != null)
                {
                    Type acType = acModule.GetType("Autodesk.AutoCAD.ApplicationServices.Application");

                    if (acType != null)
                    {
                        // Get the method "ShowModalDialog"
                        Type[] Params = new Type[1];
                        // Looks for a ShowModalDialog overload taking the dialog's runtime type as
                        // its one parameter.
                        Params[0] = m_MyDlg.GetType();

                        MethodInfo SMW = acType.GetMethod("ShowModalDialog", Params);

                        if (SMW != null)
                        {
                            object[] Param = new object[1];
                            Param[0] = m_MyDlg;

                            // Show the dialog/form
                            if (SMW.Name == "ShowModalDialog")
                            {
                                // Its a system dialog box i.e the form is inherited from System.Windows.Forms.Form
                                if ((DialogResult)SMW.Invoke(null, Param) == DialogResult.Cancel)
                                    _DlgStatus = false;
                                else
                                    _DlgStatus = true;
                                // Returning here keeps the fallback ShowDialog below from showing
                                // the dialog a second time.
                                return;
                                

                            }
                        }
                    }
                }
            }

            // Fallback when no host method is found; any result other than Cancel counts as
            // success.
            if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
                _DlgStatus = false;
            else
                _DlgStatus = true;
            return;
        }

        public bool GetDialogStatus()
        {
            return _DlgStatus;
        }

        public void SetDataManager(MaterialManager.DataManager.IMaterialDataManager dataMgr)
        {
            // The interface is cast to the concrete class, so any other implementation throws
            // InvalidCastException.
            _mMDataManager = (MaterialManager.DataManager.MaterialDataManager)dataMgr;
        }

        public void SetCurrentReleaseId(int releaseId) { _CurrentReleaseId = releaseId; }

        public string GetCurrentRelease() { return m_MyDlg.GetCurrentRelease(); }

        public string GetCurrentSubRelease() { return m_MyDlg.GetCurrentSubRelease(); }


    }
}
