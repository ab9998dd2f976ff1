/*
 * Shows a dialog for unissuing a drawing sheet and keeps its outcome, exposed to COM clients
 * through IUnissueDrawingSheetDialog. Callers set the drawing file ID, the current sheet number
 * and the data manager first, and DisplayDialog copies them into a new dialog. The dialog is shown
 * through AutoCAD's static Application.ShowModalDialog when a loaded assembly provides it, and
 * otherwise through Form.ShowDialog. Afterwards GetDialogStatus, GetUnissuedDrawingSheetNumber and
 * IsUnissueScheduleChecked read the stored result.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach this object only
    /// through its implemented interface, found by the ProgId and Guid below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CommonDialogsLibrary.UnissueDrawingSheetDialogManager.25.0")]
    [Guid("21F0974D-975E-4E18-B37D-AEBC86284DA0")]
    [ComVisible(true)]
    public class UnissueDrawingSheetDialogManager : IUnissueDrawingSheetDialog
    {
        private UnissueDrawingSheetDialog m_MyDlg;
        /// <summary>
        /// Set to true by the constructor, so the status reads OK if DisplayDialog has never run.
        /// </summary>
        private bool m_bDlgStatus;
        private bool m_bUnissueScheduleChecked;
        private string m_sDrawingFileID;
        /// <summary>
        /// Only written when the dialog is accepted, so a cancel keeps the number from an earlier
        /// accepted display.
        /// </summary>
        private string m_sUnissuedDrawingSheetNo;

        private MaterialDataManager _mMDataManager;

        private string m_sCurrentDrawingSheetNo;

		public MaterialManager.DataManager.MaterialDataManager MmDataManager
		{
			get { return _mMDataManager; }
			set { _mMDataManager = value; }
		}
        
        public string CurrentDrawingSheetNo
        {
            get  { return m_sCurrentDrawingSheetNo; }
            set  { m_sCurrentDrawingSheetNo = value; }   
        }
        
        
        /// <summary>
        /// Class Constructor
        /// </summary>
        
        public UnissueDrawingSheetDialogManager()
        {
            this.m_bDlgStatus = true;
            this.m_sDrawingFileID = "";
            this.m_sUnissuedDrawingSheetNo = "";
            this.m_sCurrentDrawingSheetNo = string.Empty;
        }
        /// <summary>
        /// Display dialog to unissue a diwaing sheet
        /// </summary>
        public void DisplayDialog()
        {
            // Each call builds a fresh dialog, so the inputs must be assigned on this manager
            // before the call to reach it.
            m_MyDlg = new UnissueDrawingSheetDialog();
            m_MyDlg.DrawingFileID = this.m_sDrawingFileID;
            m_MyDlg.MmDataManager = _mMDataManager;
            m_MyDlg.CurrentDrawingSheetNo = m_sCurrentDrawingSheetNo;
            
            System.Reflection.MethodInfo method;
            // AutoCAD is located by reflection across every loaded assembly, with no compile-time
            // reference to it. The first assembly whose acmgd.dll module exposes the method shows
            // the dialog and ends the call.
            foreach(System.Reflection.Assembly item in
                System.AppDomain.CurrentDomain.GetAssemblies())
            {
                System.Reflection.Module myModule = item.GetModule("acmgd.dll");

                if (myModule != null)
                {
                    Type myType = myModule.GetType(
                        "Autodesk.AutoCAD.ApplicationServices.Application");

                    if (myType != null)
                    {
                        // Asks for a ShowModalDialog overload that accepts the dialog's runtime
                        // type. A null result skips this assembly and the search goes on.
                        method = myType.GetMethod("ShowModalDialog",
                            new Type[] { this.m_MyDlg.GetType() });

                        if (method != null)
                            if (method.Name == "ShowModalDialog")
                            {
                                // The target is null because the method is static, and the boxed
                                // result is cast to DialogResult. Only Cancel counts as a cancel;
                                // any other result, OK included, is taken as accepted and the
                                // dialog's values are read.
                                if ((System.Windows.Forms.DialogResult)
                                    method.Invoke(null,
                                    new object[] { this.m_MyDlg })
                                    == DialogResult.Cancel)
                                {
                                    this.m_bDlgStatus = false;
                                    this.m_bUnissueScheduleChecked = false;
                                    return;
                                }
                                else
                                {
                                    this.m_bDlgStatus = true;
                                    this.m_sUnissuedDrawingSheetNo
                                        = this.m_MyDlg.DrawingSheetNo;
                                    this.m_bUnissueScheduleChecked
                                        = this.m_MyDlg.UnissueScheduleCheck;
                                    return;
                                }

                            }//end if method.Name...
                    }//end if myType!=null
                }//end if myModule!=null
            }

            // Reached only when no loaded assembly yielded the AutoCAD method, for example when
            // running outside AutoCAD. It applies the same Cancel versus accepted rule as above.
            if (this.m_MyDlg.ShowDialog() == DialogResult.Cancel)
            {
                this.m_bDlgStatus = false;
                this.m_bUnissueScheduleChecked = false;
                return;
            }
            else
            {
                this.m_bDlgStatus = true;
                this.m_sUnissuedDrawingSheetNo
                    = this.m_MyDlg.DrawingSheetNo;
                this.m_bUnissueScheduleChecked
                    = this.m_MyDlg.UnissueScheduleCheck;
                return;
            }
        }

        /// <summary>
        /// Return the status of the dialog. True=OK, False=Cancel
        /// </summary>
        /// <returns></returns>
        public bool GetDialogStatus()
        {
            // Reflects the most recent DisplayDialog call, or true if none has run.
            return this.m_bDlgStatus;
        }

        /// <summary>
        /// Return the unissued drawing sheet number
        /// </summary>
        /// <returns></returns>
        public string GetUnissuedDrawingSheetNumber()
        {
            return this.m_sUnissuedDrawingSheetNo;
        }

        /// <summary>
        ///  Return the flag of the unissue schedule check box. 
        /// True=Checked, False=Unchecked
        /// </summary>
        /// <returns></returns>
        public bool IsUnissueScheduleChecked()
        {
            // False after a cancel, whatever the box showed.
            return this.m_bUnissueScheduleChecked;
        }
        
        /// <summary>
        /// Drawing file ID property
        /// </summary>
        public string DrawingFileID
        {
            get { return m_sDrawingFileID; }
            set { m_sDrawingFileID = value; }
        }
        
        /// <summary>
        /// Set Material Data Manager. 
        /// Input dataMgr= Material Data Manager passing into the dialog.
        /// </summary>
        /// <param name="dataMgr"></param>
        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            // The cast requires the concrete MaterialDataManager type. Any other
            // IMaterialDataManager implementation throws InvalidCastException, while null is
            // stored as is.
            _mMDataManager = (MaterialDataManager)dataMgr;
        }


    }
}
