#region Using directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;

#endregion

namespace CommonDialogsLibrary
{
    /// <summary>
    /// COM wrapper class to display the Weight Report Dialog.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0D8ADFE8-873C-4A66-88D3-0A715C260A40")]
    [ProgId("CommonDialogsLibrary.WeightReportDialogManager.25.0")]
    [ComVisible(true)]
    public class WeightReportDialogManager : IWeightReportDialog
    {
        /// <summary>
        /// Created anew on every DisplayDialog call, so any state left in the form from an earlier
        /// showing is discarded.
        /// </summary>
        private WeightReportDialog m_MyDlg;
        /// <summary>
        /// Starts true, so GetDialogStatus reports a positive result when DisplayDialog has not
        /// been called yet.
        /// </summary>
        private bool m_bDlgStatus;

        private MaterialDataManager _mMDataManager;
        public MaterialDataManager MmDataManager
        {
            get { return _mMDataManager; }
            set { _mMDataManager = value; }
        }

        public string m_sDataBaseName;
        public string m_sProjectID;
        public string m_sDrawingSheetNo;
        public string m_sConnectionString;
        public string m_sReportTemplateDir;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public WeightReportDialogManager()
        {
            // Positive until a dialog is actually cancelled; only DialogResult.Cancel turns this
            // false.
            m_bDlgStatus = true;
            m_sDataBaseName = "";
            m_sProjectID = "";
            m_sDrawingSheetNo = "";
            m_sConnectionString = "";
            m_sReportTemplateDir = "";
        }

        /// <summary>
        /// Invoke non-MDI modal dialog.
        /// </summary>
        public void DisplayDialog()
        {
            // All values below are copied onto the form before it is shown, so changes made to
            // this manager's fields while the dialog is open do not reach it.
            m_MyDlg = new WeightReportDialog();

            // set all data manager instance
            m_MyDlg.MmDataManager = _mMDataManager;

            m_MyDlg.m_sDataBaseName = m_sDataBaseName;
            m_MyDlg.m_sProjectID = m_sProjectID;
            m_MyDlg.m_sDrawingSheetNo = m_sDrawingSheetNo;
            m_MyDlg.m_sConnectionString = m_sConnectionString;
            m_MyDlg.m_sReportTemplateDir = m_sReportTemplateDir;

            // This operation is performed dynamically, since the Autocad
            // libraries are not available for compilation here and may
            // not even be installed on the present system.

            foreach (System.Reflection.Assembly assembly in
                System.AppDomain.CurrentDomain.GetAssemblies())
            {
                // ShowModalDialog() is defined in acmgd.dll.

                System.Reflection.Module module = 
                    assembly.GetModule("acmgd.dll");

                // GetModule returns null for every assembly but the one that holds acmgd.dll, so
                // only that assembly is probed further.
                if (module != null)
                {
                    System.Type type = module.GetType(
                        "Autodesk.AutoCAD.ApplicationServices.Application");

                    if (type != null)
                    {
                        // The lookup takes the form's runtime type, so it finds an overload whose
                        // parameter matches that type exactly.
                        System.Reflection.MethodInfo caller =
                            type.GetMethod("ShowModalDialog",
                            new System.Type[] { m_MyDlg.GetType()});

                        if (caller != null)
                        {
                            if (caller.Name == "ShowModalDialog")
                            {
                                
                                System.Object[] param = { m_MyDlg };

                                // Invoke the following method dynamically:
                                // Application.ShowModalDialog(m_MyDlg)

                                DialogResult dlgRes = 
                                    (DialogResult) caller.Invoke(
                                    null, // Method Invoked is static
                                    param);

                                // Any result other than Cancel, including Abort or None, counts as
                                // positive.
                                if (dlgRes == DialogResult.Cancel)
                                {
                                    m_bDlgStatus = false;
                                }
                                else
                                {
                                    m_bDlgStatus = true;
                                }

                                // Returns here so the dialog is not shown a second time through
                                // ShowDialog below.
                                return;
                            }
                        }
                    }
                }
            }

            // If ShowModalDialog() is not supported by the base application,
            // default to to the standard call ...

            if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
            {
                m_bDlgStatus = false;
            }
            else
            {
                m_bDlgStatus = true;
            }

            return;
        }

        /// <summary>
        /// Returns true if dialog box closes with a positive result ("OK"),
        /// false otherwise.
        /// </summary>
        public bool GetDialogStatus()
        {
            return m_bDlgStatus;
        }

        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            // The cast throws InvalidCastException when the caller passes a different
            // IMaterialDataManager implementation; null is stored as null.
            _mMDataManager = (MaterialDataManager) dataMgr;
        }
    }
}
