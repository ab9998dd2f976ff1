/*
 * Wraps a schedule-file dialog behind a COM-visible interface so callers can show it and read back
 * the user's choices. Callers set DrawingFileID and a data manager first, since DisplayDialog
 * copies both into a fresh dialog. DisplayDialog shows the dialog, records whether it was
 * cancelled, and on any other result copies the output path, selected sheet numbers and file
 * format into fields. The getters read those fields, so they return constructor defaults or the
 * choices from the last non-cancelled display.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using CommonDialogsLibrary;

using MaterialManager.DataManager;

using System.Windows.Forms;


namespace CommonDialogsLibrary
{
    [Guid("D4826279-E6BD-4D5B-B25D-62A91C5072B0"),
    ClassInterface(ClassInterfaceType.None), ComVisible(true),
    ProgIdAttribute("CommonDialogsLibrary.CreateElectronicScheduleFileDialogManager.25.0")]
    public class CreateElectronicScheduleFileDialogManager : ICreateElectronicScheduleFileDialog
    {
        CreateElectronicScheduleFileDialog m_MyDlg;
        private bool m_bDlgStatus;
        private string m_sDrawingFileID;

        //Material Management Data Manager
		MaterialDataManager _mMDataManager = null;

		private string m_sScheduleFileFormat;
        ArrayList m_selDrawingSheetNos;
        private string m_sPath;

        public MaterialDataManager MmDataManager
        {
            get { return _mMDataManager; }
            set { _mMDataManager = value; }
        }

        public CreateElectronicScheduleFileDialogManager()
        {
            // The status starts true, so GetDialogStatus reports success if it is called before
            // any dialog has been shown.
            m_bDlgStatus = true;
            m_sDrawingFileID = "";
            m_selDrawingSheetNos = new ArrayList();
            m_sScheduleFileFormat = "";
            m_sPath = "";
        }

        public void DisplayDialog()
        {
            m_MyDlg = new CreateElectronicScheduleFileDialog();
            m_MyDlg.DrawingFileID = m_sDrawingFileID;
            m_MyDlg.MmDataManager = this._mMDataManager;
            //display modal window in AutoCAD context
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Module acMgdModule = a.GetModule("acmgd.dll");
                if (acMgdModule != null)
                {
                    Type acAppType = acMgdModule.GetType(
                                "Autodesk.AutoCAD.ApplicationServices.Application");
                    if (acAppType != null)
                    {
                        Type[] arguments = new Type[1] { m_MyDlg.GetType() };
                        MethodInfo methodInfo = acAppType.GetMethod("ShowModalDialog", arguments);
                        if (methodInfo != null)
                        {
                            if (methodInfo.Name == "ShowModalDialog")
                            {
                                object[] showArgs = { m_MyDlg };
                                // Invoke gets a null target because ShowModalDialog is called as a
                                // static method. Only Cancel counts as failure, so any other
                                // result is kept as success.
                                if (((DialogResult)methodInfo.Invoke(null, showArgs)) == DialogResult.Cancel)
                                {
                                    m_bDlgStatus = false;
                                    return;
                                }
                                else
                                {
                                    m_bDlgStatus = true;
                                    m_sPath = m_MyDlg.OutputPath;
                                    // Stores the dialog's own ArrayList reference, not a copy of
                                    // it.
                                    m_selDrawingSheetNos = m_MyDlg.m_sDwgSheetNo;
                                    m_sScheduleFileFormat = m_MyDlg.ScheduleFileFormat;
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            //if in third party context use normal way to display
            if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
            {
                m_bDlgStatus = false;
                return;
            }
            m_bDlgStatus = true;
            m_sPath = m_MyDlg.OutputPath;
            m_selDrawingSheetNos = m_MyDlg.m_sDwgSheetNo;
            m_sScheduleFileFormat = m_MyDlg.ScheduleFileFormat;
            return;

        }

        public bool GetDialogStatus()
        {
            return m_bDlgStatus;
        }

        public string DrawingFileID
        {
            get { return m_sDrawingFileID; }
            set { m_sDrawingFileID = value; }
        }

        public void SetDataManager(IMaterialDataManager dataMgr)
        {
			// This hard cast throws InvalidCastException for any other IMaterialDataManager
			// implementation; a null argument passes through unchanged.
			this._mMDataManager = (MaterialDataManager)dataMgr;
        }

        public string ScheduleFileFormat
        {
            get { return m_sScheduleFileFormat; }
            set { m_sScheduleFileFormat = value; }
        }

        public void GetSelectedDrawingSheetNos(ref string[] sDwgSheetNos)
        {
            if (m_selDrawingSheetNos.Count <= 0)
            {
                sDwgSheetNos = null;
            }
            // The array is sized from the stored list, so a list with three entries gives a
            // three-element array.
            sDwgSheetNos = new string[m_selDrawingSheetNos.Count];
            for (int i = 0; i < m_selDrawingSheetNos.Count; i++)
            {
                // Each stored entry must be a string, or this cast throws.
                sDwgSheetNos[i] = (string)m_selDrawingSheetNos[i];
            }
        }

        public void GetOutputPath(ref string sPath)
        {
            // Returns an empty string until a display ends with a result other than Cancel.
            sPath = m_sPath;
        }

    }
}
