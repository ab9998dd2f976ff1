/*
 * Shows a rebar selection dialog for a COM caller and hands back the user's choice. A caller first
 * sets the material data manager and filter option, then calls DisplayDialog, then reads
 * GetDialogStatus and GetSelectedItem. DisplayDialog gives the dialog the data manager, the filter
 * and a reference back to this manager. It then runs a warning check that can end the call early.
 * If a loaded assembly provides the AutoCAD managed module, the dialog is shown through that
 * host's ShowModalDialog by reflection; otherwise it falls back to a plain WinForms modal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach these members only through ICreateSODDialog.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0D1D73C3-8FE8-4D2D-B6C3-B239CA7A35BC")]
    [ProgId("CommonDialogsLibrary.CreateSODDialogManager.25.0")]
    public class CreateSODDialogManager : ICreateSODDialog
    {
        //The window to display the CreateSODDialog
        private CreateSODDialog m_MyDlg;
        //Store the dialog status value OK/Cancel
        private bool m_bDlgStatus;

        //Material Data pointer
        private MaterialManager.DataManager.MaterialDataManager _mMDataManager;
        
        /// <summary>
        /// Set from a plain integer by SetFilterOption and copied into each new dialog; defaults to
        /// drawing-sheet filtering.
        /// </summary>
        private EFilter m_FilterBy;
        //Stores the selected rebar items
        private List<string> m_sSelectedItem;
       
        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            get { return _mMDataManager; }
            set { _mMDataManager = value; }
        }

        #region Constructor / Implementation of interface fns /Initialize Methods
        public CreateSODDialogManager()
        {
            // Status starts as true, so a caller that reads it before any DisplayDialog call sees
            // OK.
            m_bDlgStatus = true;
            m_FilterBy = EFilter.Filter_DrawingSheet;
            m_sSelectedItem = new List<string>();
        }

        /// <summary>
        /// Display the CreateSODDialog window
        /// </summary>
        public void DisplayDialog()
        {
            m_MyDlg = new CreateSODDialog();
            // The data manager must already be set, because the warning check below calls through
            // it.
            m_MyDlg.MmDataManager = _mMDataManager;
            m_MyDlg.FilterBy = m_FilterBy;
            m_MyDlg.CreateSODManager = this; //Store dialog mgr. in dialog

            //Display warning if there are Macro generated Bars in
            //Bar schedules which are not assigned to any drawing sheets
            if (!(MmDataManager.WarnForBarsinUnassginedDrawingSheet()))
            {
                // A false result from the warning check returns a cancelled status without showing
                // the dialog, and the previous selection is kept.
                m_bDlgStatus = false;
                return;
            }

            // The first assembly whose module and method lookups all succeed shows the dialog and
            // returns, so the fallback further down runs only when no assembly matches.
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Module cadModule = asm.GetModule("acmgd.dll");
                if (cadModule != null)
                {
                    Type aCadApplicationType = cadModule.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                    if (aCadApplicationType != null)
                    {
                        // The overload is looked up by the dialog's runtime type so that the
                        // matching ShowModalDialog overload is found.
                        var showModalDialogMethodInfo = aCadApplicationType.GetMethod("ShowModalDialog", new Type[] { m_MyDlg.GetType() });
                        if (showModalDialogMethodInfo != null)
                        {
                            object[] parameters = { m_MyDlg };
                            DialogResult aCadDialogResult = (DialogResult)showModalDialogMethodInfo.Invoke(null, parameters);
                            if (aCadDialogResult == DialogResult.Cancel)
                            {
                                m_bDlgStatus = false;
                                return;
                            }
                            else
                            {
                                m_bDlgStatus = true;
                                // Any result other than Cancel counts as success, and the dialog's
                                // selection list is taken as is, not copied.
                                m_sSelectedItem = m_MyDlg.m_selItem;
                                return;
                            }
                        }
                    }
                }
            }

            // This path runs when the code is not inside the AutoCAD host.
            if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
            {
                m_bDlgStatus = false;
                return;
            }
            else
            {
                m_bDlgStatus = true;
                m_sSelectedItem = m_MyDlg.m_selItem;
            }
        }

        public bool GetDialogStatus()
        {
            return m_bDlgStatus;
        }

        public void SetDataManager(MaterialManager.DataManager.IMaterialDataManager dataMgr)
        {
            // The interface is cast to the concrete class, so any other implementation throws
            // InvalidCastException.
            this._mMDataManager = (MaterialManager.DataManager.MaterialDataManager)dataMgr;
        }

        public void SetFilterOption(int iFilter)
        {
            // The integer maps directly to the EFilter value with the same number.
            this.m_FilterBy = (EFilter)iFilter;
        }

        public void GetSelectedItem(out MaterialManager.DataManager.MmStrArray sSelectedItem)
        {
            // The selection is copied in order into an array and then into MmStrArray; an empty
            // selection gives an empty array.
            string[] dCrItems = new string[m_sSelectedItem.Count];
            int index = 0;
            foreach (string key in m_sSelectedItem)
            {
                dCrItems[index++] = key;
            }
            MaterialManager.DataManager.MmStrArray mStrSelItem = new MaterialManager.DataManager.MmStrArray();
            mStrSelItem.CopyFrom(dCrItems);
            sSelectedItem = mStrSelItem;
        }
        #endregion

        private bool _showStraightBar;
  
        public bool InclStraightBarsForSOD
        {
            get { return _showStraightBar; }
            set { _showStraightBar = value; }
        }
    }
}
