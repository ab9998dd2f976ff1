/*
 * Wraps the order-materials dialog as a COM object so a host can show it and then read what the
 * user picked. The host first supplies a data manager, and optionally a release list, then calls
 * DisplayDialog. That call builds a new dialog and shows it through AutoCAD's modal API when that
 * API is loaded, or as an ordinary WinForms dialog otherwise. On any result but Cancel it copies
 * the dialog's selections into fields, which the getter methods hand back to the host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;
using System.Windows.Forms;
using System.Reflection;


namespace CommonDialogsLibrary
{
    #region COM API
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through
    /// IOrderMaterialsDialog, and the ProgId is the name they create it by.
    /// </summary>
    [ComVisible(true)]
    [Guid("B5C1F683-F860-4B45-B463-4A349EC3C0D5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("CommonDialogsLibrary.OrderMaterialsDialogManager.25.0")]

    public class OrderMaterialsDialogManager: IOrderMaterialsDialog
    {
        private OrderMaterialsDialog m_MyDlg;
        /// <summary>
        /// Starts true, so GetDialogStatus reports success if it is called before any dialog was
        /// shown.
        /// </summary>
        private bool m_bDlgStatus;
        private string m_sProdSystem;
        private MaterialDataManager _mMDataManager;
        private ArrayList m_selReleaseNos;
        private string m_sUON;
        private string m_sPath;
        private ArrayList _selSubReleaseNos;

        public MaterialDataManager MmDataManager
        {
            get => _mMDataManager;
            set => _mMDataManager = value;
        }

        /// <summary>
        /// When this is null at DisplayDialog time, the dialog is filled from the data manager
        /// instead.
        /// </summary>
        public List<MmMaterialRelease> UnoderedReleaseList { get; set; }

        public event ConfigDialogLoadDelegate ConfigurationDialogLoaded;
        public OrderMaterialsDialogManager()
        {
            m_bDlgStatus = true;
            m_sProdSystem = "";
            m_selReleaseNos = new ArrayList();
            m_sUON = "";
            m_sPath = "";
            _selSubReleaseNos = new ArrayList();
        }

        /// <summary>
        /// Without a list from the host, the dialog offers all unordered releases of the data manager.
        /// </summary>
        private List<MmMaterialRelease> GetUnorderedReleases()
        {
            MmMaterialRelease[] releases = null;
            // The data manager returns its releases through the ref argument, and a null result
            // becomes an empty list, so the dialog never receives null.
            _mMDataManager.GetAllUnorderedReleases(ref releases);
            return releases == null ? new List<MmMaterialRelease>() : new List<MmMaterialRelease>(releases);
        }

        /// <summary>
        /// Relays the dialog's load event to this manager's own subscribers and does nothing when
        /// there are none.
        /// </summary>
        public void OnConfigDialogLoad()
        {
            if (ConfigurationDialogLoaded != null)
                ConfigurationDialogLoaded();
        }
        // Work around to display the dialog in AutoCAD as well as in other hosts
        public void DisplayDialog()
        {
            // A fresh dialog is built on each call, so state from an earlier call is not carried
            // into it.
            m_MyDlg = new OrderMaterialsDialog();
            m_MyDlg.MmDataManager = _mMDataManager;
            m_MyDlg.ConfigurationDialogLoaded += OnConfigDialogLoad;
            // GetUnorderedReleases dereferences the data manager, so SetDataManager or
            // MmDataManager must be set before this runs when no list was given.
            m_MyDlg.UnorderReleaseList = this.UnoderedReleaseList ?? GetUnorderedReleases();

            // Loaded assemblies are searched for the acmgd.dll module. The first one that exposes
            // a static ShowModalDialog accepting this dialog's type shows it and ends the method.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Module module = assembly.GetModule("acmgd.dll");
                if (module != null)
                {
                    Type type = module.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                    if (type != null)
                    {
                        MethodInfo methodInfo = type.GetMethod("ShowModalDialog", new[] {m_MyDlg.GetType()});

                        if (methodInfo != null && methodInfo.Name == "ShowModalDialog")
                        {
                            Object[] oPara = {(m_MyDlg)};
                            // Invoke returns the DialogResult boxed, hence the cast. Only Cancel
                            // counts as failure, and on Cancel the results of an earlier call stay
                            // in place.
                            if ((DialogResult)methodInfo.Invoke(null, oPara) == DialogResult.Cancel)
                            {
                                m_bDlgStatus = false;
                                return;
                            }
                            else
                            {
                                m_selReleaseNos = m_MyDlg.m_selReleaseNos;
                                m_sUON = m_MyDlg.UON;
                                m_bDlgStatus = true;
                                m_sPath = m_MyDlg.OutputFilePath;
                                m_sProdSystem = m_MyDlg.ProductionSystem;
                                this._selSubReleaseNos = m_MyDlg.selSubReleaseNos;
                                return;
                            }
                        }
                    }
                }
            }
                // if it is not AutoCAD using the default
                if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
                {
                    m_bDlgStatus = false;
                    return;
                }
                else
                {
                    // Same transfer as the AutoCAD branch, so both hosts produce identical
                    // results.
                    m_selReleaseNos = m_MyDlg.m_selReleaseNos;
                    m_sUON = m_MyDlg.UON;
                    m_bDlgStatus = true;
                    m_sPath = m_MyDlg.OutputFilePath;
                    m_sProdSystem = m_MyDlg.ProductionSystem;
                    this._selSubReleaseNos = m_MyDlg.selSubReleaseNos;
                    return;
                }
        }

        #region ACB Readonly properties
        public bool GetDialogStatus()
        {
            return m_bDlgStatus;
        }

        public string ProductionSystem
        {
            get => m_sProdSystem;
            set => m_sProdSystem = value;
        }

        /// <summary>
        /// With nothing selected the caller gets null, not an empty array. Otherwise each stored
        /// element is cast to string.
        /// </summary>
        public void GetSelectedReleaseNos(ref string[] sReleaseNos)
        {
            if (m_selReleaseNos.Count <= 0)
                sReleaseNos = null;
            else
            {
                sReleaseNos = new string[m_selReleaseNos.Count];
                for (int i = 0; i < m_selReleaseNos.Count; i++)
                    sReleaseNos[i] = (string)m_selReleaseNos[i];
            }
        }

        /// <summary>
        /// Follows the same null-on-empty rule as GetSelectedReleaseNos.
        /// </summary>
        public void GetSelectedSubReleaseNos(ref string[] subReleaseNos)
        {
            if (_selSubReleaseNos.Count <= 0)
                subReleaseNos = null;
            else
            {
                subReleaseNos = new string[_selSubReleaseNos.Count];
                for (int i = 0; i < _selSubReleaseNos.Count; i++)
                    subReleaseNos[i] = (string)_selSubReleaseNos[i];
            }
        }

        public void GetUON(ref string sUON)
        {
            sUON = m_sUON;
        }

        public void GetOutputPath(ref string sPath)
        {
            sPath = m_sPath;
        }

        /// <summary>
        /// The interface is cast to the concrete MaterialDataManager, so any other implementation
        /// raises InvalidCastException.
        /// </summary>
        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            _mMDataManager = (MaterialDataManager)dataMgr;
        }

        #endregion
    }
    #endregion

}
