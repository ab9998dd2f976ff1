/*
 * Wraps the configuration dialog for COM callers. Callers first set the connection strings,
 * working directories, data manager and starting tab, then call DisplayDialog. DisplayDialog
 * builds a fresh ConfigurationDialog, copies those values into it, routes its events to the On*
 * relays and shows it modally. It uses a static ShowModalDialog found by reflection in a loaded
 * acmgd.dll, and falls back to the form's own ShowDialog. Once the dialog closes, its m_bUpdate
 * and m_bUpdateSchedule flags are copied into fields read by GetDialogStatus and
 * UpdateScheduleOrNot, while the relays re-raise dialog events through public events exposed via
 * IMmConfigurationEvents.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;


namespace CommonDialogsLibrary
{
    [ClassInterface(ClassInterfaceType.None)] // disable auto-generation of a class interface
    [ComSourceInterfaces(typeof(IMmConfigurationEvents))] // implements connectable interface
    [ComVisible(true)]
    [ProgId("CommonDialogsLibrary.ConfigurationDialogManager.25.0")]
    [Guid("9D3EB08B-82D1-4AB1-905B-C55BAB276E26")]
    public class ConfigurationDialogManager : IConfigurationDialog
    {
        /// <summary>
        /// A new instance replaces this on every DisplayDialog call, and handlers are attached only
        /// to that new instance.
        /// </summary>
        ConfigurationDialog m_MyDlg;

        /// <summary>
        /// The constructor sets this to true, so GetDialogStatus reports true until a dialog has
        /// been shown and closed; after that it mirrors the last dialog's m_bUpdate.
        /// </summary>
        private bool m_bDlgStatus;
        /// <summary>
        /// Set from the dialog only when m_bUpdate is true and reset to false otherwise, so a
        /// dialog closed without m_bUpdate never requests a schedule update.
        /// </summary>
        private bool m_bUpdateSchedule = false;

        /// <summary>
        /// Handed to each new dialog in DisplayDialog and may still be null if neither the property
        /// nor SetDataManager was used.
        /// </summary>
        private MaterialDataManager _mMDataManager;


        /// <summary>
        /// Each event below is raised only by its matching On* relay, which checks for subscribers
        /// first.
        /// </summary>
        public event ConfigXMLFileSavedDelegate ConfigurationFileSaved;
        public event DimensionSketchDelegate DimensionSketch;
        public event LabelColourOptionDelegate ReleaseLabelColourOptionChanged;
        public event ConfigDialogLoadDelegate ConfigurationDialogLoaded;
        public event ShowFirstIssuedRevisionMarkEventHandler ShowFirstIssuedRevisionMarkChanged;
        public event OffcutPathConfigurationDelegate RefreshOffcutListView;

        public MaterialDataManager MmDataManager
        {
            get { return _mMDataManager; }
            set { _mMDataManager = value; }
        }

        /// <summary>
        /// These strings are read once, when DisplayDialog builds the dialog. The constructor sets
        /// them to empty strings, so a fresh manager passes empty strings rather than null unless a
        /// caller assigns null.
        /// </summary>
        public string m_sDataBaseName;
        public string m_sProjectID;
        public string m_sDrawingSheetNo;
        public string m_sConnectionString;
        public string m_sWorkingDir;
        public string m_sSODWorkingDir;

        /// <summary>
        /// Starts at Default and is copied into every dialog this manager shows.
        /// </summary>
        private ConfigurationDialog.ETabPage _currentTabPage;
        public ConfigurationDialog.ETabPage CurrentTabPage
        {
            get { return _currentTabPage; }
            set { _currentTabPage = value; }
        }

        public ConfigurationDialogManager()
        {
            m_bDlgStatus = true;
            m_sDataBaseName = "";
            m_sProjectID = "";
            m_sDrawingSheetNo = "";
            m_sConnectionString = "";
            m_sWorkingDir = "";
            m_sSODWorkingDir = "";

            _currentTabPage = ConfigurationDialog.ETabPage.Default;
        }


        /// <summary>
        /// Display the configuration dialog
        /// </summary>
        public void DisplayDialog()
        {
            // Each display starts a new form, so only values held in this class's fields carry
            // over between displays.
            m_MyDlg = new ConfigurationDialog();

            m_MyDlg.MmDataManager = _mMDataManager;
            m_MyDlg.m_sDataBaseName = m_sDataBaseName; ;
            m_MyDlg.m_sProjectID = m_sProjectID;
            m_MyDlg.m_sDrawingSheetNo = m_sDrawingSheetNo;
            m_MyDlg.m_sConnectionString = m_sConnectionString;
            m_MyDlg.m_sWorkingDir = m_sWorkingDir;
            m_MyDlg.m_sSODWorkingDir = m_sSODWorkingDir;
            m_MyDlg.CurrentTabPage = CurrentTabPage;

            // Scans the loaded assemblies in order; the first acmgd.dll module whose Application
            // type has a matching ShowModalDialog is used, and the method returns after that
            // dialog closes.
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Module m = a.GetModule("acmgd.dll");
                if (m != null)
                {
                    Type t = m.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                    // ensure acmgd is the correct version
                    if (t != null)
                    {
                        // The type array matches only a public overload whose single parameter is
                        // exactly the dialog's runtime type; a null result moves the loop on to
                        // the next assembly.
                        MethodInfo ModalMethod = t.GetMethod("ShowModalDialog", new[] {m_MyDlg.GetType()});
                        if (ModalMethod != null)
                        {
                            // ensures that m_MyDlg is ModalDialog
                            if (ModalMethod.Name == "ShowModalDialog")
                            {
                                m_MyDlg.ConfigSaved += OnConfigSaved;
                                m_MyDlg.DimSketch += OnDimensionSketch;
                                m_MyDlg.ReleaseLabelColourConfigChanged += OnLabelColour;
                                m_MyDlg.ConfigurationDialogLoaded += OnConfigDialogLoaded;
                                m_MyDlg.ShowFirstIssuedRevisionMarkChanged += OnShowFirstIssuedRevisionMarkChanged;
                                m_MyDlg.OffcutPathConfiguration += OnRefreshOffcutListView;
                                // The null target makes this a static call, and the returned
                                // object is ignored. The call returns only when the dialog closes,
                                // so the m_bUpdate test below sees its final state.
                                var mi = ModalMethod.Invoke(null, new object[] { m_MyDlg });

                            //m_65_change: Used to report whether schedule update is required. 

                                if(m_MyDlg.m_bUpdate)
                                {
                                    // A true m_bUpdate counts as an accepted dialog, and only then
                                    // is the dialog's own schedule flag taken over.
                                    m_bDlgStatus = true;
                                    m_bUpdateSchedule = m_MyDlg.m_bUpdateSchedule;                              
                                }
                                else
                                {
                                    m_bDlgStatus = false;
                                    m_bUpdateSchedule = false;                              
                                }
                                // Returning here keeps the fallback ShowDialog below from showing
                                // the same dialog a second time.
                                return;
                            }
                        }
                    }
                }
            }

            // Code to support Autocad more than .NET28 for A2010 onwards

            // Update OnConfigSaved() if a Config is changed
            m_MyDlg.ConfigSaved += OnConfigSaved;
            // Reached only when no loaded acmgd.dll module offered a matching ShowModalDialog.
            // Together with the ConfigSaved line above, the same six handlers as the reflection
            // path are attached.
            m_MyDlg.DimSketch += OnDimensionSketch;
            m_MyDlg.ReleaseLabelColourConfigChanged += OnLabelColour;
            m_MyDlg.ShowFirstIssuedRevisionMarkChanged += OnShowFirstIssuedRevisionMarkChanged;
            m_MyDlg.ConfigurationDialogLoaded += OnConfigDialogLoaded;
            m_MyDlg.OffcutPathConfiguration += OnRefreshOffcutListView;

            // Blocks until the form closes, after which the flags below are read.
            m_MyDlg.ShowDialog();
            //m_65_change: Used to report whether schedule update is required. 

                      
            if(m_MyDlg.m_bUpdate)
            {                
                // Uses the same mapping as the reflection path: accepted means status true and the
                // dialog's schedule flag is kept.
                m_bDlgStatus = true;
                m_bUpdateSchedule = m_MyDlg.m_bUpdateSchedule;
            }
            else
            {
                m_bDlgStatus = false;                
                m_bUpdateSchedule = false;
            }
            return;
        }


        /// <summary>
        /// Return false if cancel button was pressed
        /// </summary>
        /// <returns>false if cancel button was pressed (m_bUpdate is false), otherwise true</returns>
        public bool GetDialogStatus()
        {
            // Reflects only the most recent DisplayDialog and is true if no dialog has been shown
            // yet.
            return m_bDlgStatus;
        }

        // Dummy method to maintain compatibility with Nested Config Dlg
        public void SetCountryFilter(int iCountry)
        {
        }

        /// <summary>
        /// Passing the current material data object to this Modal Dlg - so no need to create another MaterialData object
        /// </summary>
        /// <param name="dataMgr"></param>

        public void SetDataManager(IMaterialDataManager dataMgr)
        {
            // The explicit cast throws InvalidCastException for an IMaterialDataManager that is
            // not a MaterialDataManager; a null argument passes through as null.
            _mMDataManager = (MaterialDataManager)dataMgr;
        }

        /// <summary>
        /// To let the external application know if update schedule is required
        /// </summary>
        /// 

        public bool UpdateScheduleOrNot()
        {
            // False until a dialog closes with m_bUpdate true and its own m_bUpdateSchedule set.
            return m_bUpdateSchedule;
        }

        /// <summary>
        /// Set Config XML Working directory in Modal
        /// </summary>
        /// <param name="WorkingDirectory"></param>
        public void SetWorkingDirectory(string WorkingDirectory)
        {
            // Takes effect at the next DisplayDialog, which copies it into the new dialog.
            m_sWorkingDir = WorkingDirectory;
        }

        /// <summary>
        /// Set SOD Working directory in Modal
        /// </summary>
        /// <param name="SODWorkingDirectory"></param>
        public void SetSODWorkingDirectory(string SODWorkingDirectory)
        {
            m_sSODWorkingDir = SODWorkingDirectory;
        }

        /*****************************************************************************/
        /// <summary>
        /// Internal raise of ConfigSaved/DimensionSketch events to the external
        /// </summary>
        internal void OnConfigSaved(string ConfigXMLFileName)
        {
            // No subscribers means nothing is raised. Any exception from a subscriber, COM or
            // otherwise, is caught here and does not reach the dialog.
            if (ConfigurationFileSaved != null)
            {
                try
                {
                    ConfigurationFileSaved(ConfigXMLFileName);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
                catch (Exception e)
                {
                }
            }
        }

        /*****************************************************************************/
        internal void OnDimensionSketch()
        {
            // Has the same null check and exception handling as OnConfigSaved.
            if (DimensionSketch != null)
            {
                try
                {
                    DimensionSketch();
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
                catch (Exception e)
                {
                }
            }
        }


        /*****************************************************************************/
        internal void OnLabelColour()
        {
            // Exceptions of every type are caught in a single clause here.
            if (ReleaseLabelColourOptionChanged != null)
            {
                try
                {
                    ReleaseLabelColourOptionChanged();
                }
                catch (Exception e)
                {
                }
            }
        }

        /*****************************************************************************/
        internal void OnConfigDialogLoaded()
        {
            // Raised when the dialog reports it has loaded, and any subscriber exception is
            // caught.
            if (ConfigurationDialogLoaded != null)
            {
                try
                {
                    ConfigurationDialogLoaded();
                }
                catch (Exception ex)
                {
                }
            }
        }

        /*****************************************************************************/
        internal void OnShowFirstIssuedRevisionMarkChanged()
        {
            if (ShowFirstIssuedRevisionMarkChanged != null)
            {
                try
                {
                    ShowFirstIssuedRevisionMarkChanged();
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
                catch (Exception e)
                {
                    // Unlike the other relays, non-COM exceptions are rethrown as MmException
                    // carrying only the message, so they propagate back into the dialog that
                    // raised the event; COM exceptions are still dropped.
                    throw new MmException(e.Message);
                }
            }
        }

        /// <summary>
        /// Event handle to refresh the offut list view
        /// </summary>
        internal void OnRefreshOffcutListView()
        {
            // Returning early when nobody is subscribed avoids invoking a null delegate.
            if (RefreshOffcutListView == null)
                return;

            try
            {
                RefreshOffcutListView();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }
            catch (Exception e)
            {
            }
        }

    }
}
