/*
 * Configures a ReleaseDialog, shows it modally and keeps the user's choice for COM callers.
 * Callers first pass in the data manager, current and selected release and sub-release, and
 * whether Cancel is shown, through the setters. They then call DisplayDialog and read the outcome
 * with GetDialogStatus, GetCurrentRelease and GetCurrentSubRelease. DisplayDialog first tries a
 * host ShowModalDialog method found by reflection and falls back to a plain WinForms modal dialog.
 * Color-dialog clicks inside the dialog are passed on to the ColorDialogClicked event.
 */
using System;
using System.Windows.Forms ;
using System.Runtime.InteropServices;
using System.Reflection;
using MaterialManager.DataManager ;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Common Dialogs Application class implementation
    /// </summary>
    [
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    ComSourceInterfaces(typeof(IMmReleaseEvents)),
   Guid("F8B67CB4-E293-4A10-AF28-993955A25FF1"),
    ProgIdAttribute("CommonDialogsLibrary.ReleaseDialogManager.25.0")
    ]
    public class ReleaseDialogManager:IReleaseDialog
    {
      private ReleaseDialog m_MyDlg ;
      /// <summary>
      /// Starts as true, so GetDialogStatus reports success before any dialog has been shown; only
      /// a Cancel result sets it to false.
      /// </summary>
      private bool m_bDlgStatus ;
      private string m_sCurrRelease;
      private bool m_bShowCancel;
        private MaterialDataManager _mMDataManager;
        /// <summary>
        /// Sent to the dialog as its initial selection but never read back, so it only changes
        /// through SetSelectedRelease.
        /// </summary>
        private string selectedRelease;
        private string _currentSubRelease;
        private string _selectedSubRelease;

        public event OnColorDialogClickedDelegate ColorDialogClicked;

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

        /// <summary>
        /// Strings start empty rather than null, so the dialog always receives non-null release
        /// values even when no setter has been called.
        /// </summary>
        public ReleaseDialogManager() : base()
        {
            m_bDlgStatus = true ;
            m_sCurrRelease = "" ;
            m_bShowCancel = true;
            selectedRelease = string.Empty;
            _currentSubRelease = string.Empty;
            _selectedSubRelease = string.Empty;
        }

        /*
         * DisplayDialog
         */
        public void DisplayDialog()
        {
            //Create a new Release Dialog instance
            m_MyDlg = new ReleaseDialog();

            //Set the Current Release
            m_MyDlg.MmDataManager = _mMDataManager;
            m_MyDlg.CurrentRelease = m_sCurrRelease;
            m_MyDlg.SelectedRelease = selectedRelease;
            m_MyDlg.ShowCancel = m_bShowCancel;
            // A new dialog is created on every call, so this subscription goes only to the current
            // instance.
            m_MyDlg.ColorDialogClicked += OnColorDialogClicked;
            m_MyDlg.CurrentSubRelease = _currentSubRelease;
            m_MyDlg.SelectedSubRelease = _selectedSubRelease;

            // Looks through all loaded assemblies for a module named acmgd.dll whose Application
            // type has a ShowModalDialog method that accepts this dialog's type. The first match
            // shows the dialog and returns, skipping the fallback below.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Module mod = assembly.GetModule("acmgd.dll");
                if (mod != null)
                {
                    Type type = mod.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                    if (type != null)
                    {
                        Type dialogType = m_MyDlg.GetType();
                        MethodInfo method = type.GetMethod("ShowModalDialog", new Type[] { dialogType });
                        if (method != null)
                        {
                            if (method.Name == "ShowModalDialog")
                            {
                                // The method is invoked as static (null target). On Cancel the
                                // stored release values stay as they were.
                                if ((System.Windows.Forms.DialogResult)method.Invoke(null, new object[] { m_MyDlg }) == DialogResult.Cancel)
                                {
                                    m_bDlgStatus = false;
                                    return;
                                }
                                m_bDlgStatus = true;
                                // Only the current release and sub-release are read back; the
                                // selected values are inputs only.
                                m_sCurrRelease = m_MyDlg.CurrentRelease;
                                _currentSubRelease = m_MyDlg.CurrentSubRelease;
                                return;
                            }
                        }
                    }
                }
            }

            //Display
            if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
            {
                // Reached only when no host ShowModalDialog method was found.
                m_bDlgStatus = false;
                return;
            }

            //Set dialog status and selected release
            m_bDlgStatus = true;
            m_sCurrRelease = m_MyDlg.CurrentRelease;
            _currentSubRelease = m_MyDlg.CurrentSubRelease;
            return;
        }
        
        /*
         * GetDialogStatus
         */
        public bool GetDialogStatus()
        {
            return m_bDlgStatus;
        }

        /*
         * GetCurrentRelease
         */
        public string GetCurrentRelease()
        {
            return m_sCurrRelease;
        }

        /*
         * SetDataManager
         */
        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            // Throws InvalidCastException if the argument is not a MaterialDataManager; null is
            // stored as null.
            _mMDataManager = (MaterialDataManager)dataMgr;
        }

        /*
         * SetCurrentRelease
         */
        public void SetCurrentRelease(String sCurrentRelease)
        {
            m_sCurrRelease = sCurrentRelease;
        }

        public void SetSelectedRelease(string release)
        {
            // The value "UNASSIGNED", in any letter case, is ignored and the earlier selection is
            // kept. A null argument throws here.
            if (release.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            selectedRelease = release;
        }

        /*
         * SetShowCancelStatus
         */
        public void SetShowCancelStatus(Boolean showCancel)
        {
            m_bShowCancel = showCancel;
        }

        public string GetCurrentSubRelease()
        {
            return _currentSubRelease;
        }

        public void SetCurrentSubRelease(string subRelease)
        {
            _currentSubRelease = subRelease;
        }

        public string GetSelectedSubRelease()
        {
            return _selectedSubRelease;
        }

        public void SetSelectedSubRelease(string subRelease)
        {
            // Same rule as SetSelectedRelease: "UNASSIGNED" in any case keeps the previous
            // sub-release, and null throws.
            if (subRelease.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            _selectedSubRelease = subRelease;
        }

        /// <summary>
        /// Passes the index by ref so a subscriber can change the color the dialog receives. With
        /// no subscriber, the index is left unchanged. Exceptions from subscribers are swallowed so
        /// the dialog stays open.
        /// </summary>
        private void OnColorDialogClicked(ref int colorIndex)
        {
            if (ColorDialogClicked == null)
            {
                return;
            }

            try
            {
                ColorDialogClicked(ref colorIndex);
            }
            catch (Exception)
            {
            }
        }
    }
}
