using System;
using System.Reflection;
using System.Runtime.InteropServices;
using CommonDialogsLibrary.CouplerConfiguration;
using MaterialManager.DataManager;
using System.Windows.Forms;
using System.Collections.ObjectModel;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// This class manages the Coupler grade Configuration Dialog for all applications 
    /// by managing the initialization and display of the dialog.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ACD7260E-23F6-45E8-B22A-46DE0860061F")]
    [ProgId("CommonDialogsLibrary.CouplerGradeConfigurationDialogManager.25.0")]
    public class CouplerGradeConfigurationDialogManager : ICouplerGradeConfigurationDialog, IDisposable
    {
        #region Fields
        /// <summary>
        /// Coupler grade configuration dialog
        /// </summary>
        private CouplerGradeConfigurationDialog _CouplerGradeConfigurationDlg;

        /// <summary>
        /// False until the dialog is first shown. It is true only when the last display ended with
        /// a result other than Cancel.
        /// </summary>
        private bool _DialogStatus;

        /// <summary>
        /// Null until a grade is added. After an accepted dialog it holds whatever collection the
        /// dialog returned.
        /// </summary>
        private Collection<CouplerGrade> _CouplerGrades;

        #endregion


        #region Public Properties

        public string DialogTitle { get; set; }

        public string InstalledPath { get; set; }

        public string HelpKey { get; set; }

        public bool DialogStatus
        {
            get { return _DialogStatus; }
        }

        public int CouplerGradeCount
        {
            get
            {
                if (_CouplerGrades != null)
                {
                    return _CouplerGrades.Count;
                }
                else
                {
                    // No grades added and no accepted dialog gives 0 here.
                    return 0;
                }
            }
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// Dispose the managed resources used in this class
        /// </summary>
        public void Dispose()
        {
            //Call the implementation of the protected function Dispose().
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Name and description are not checked, so null, blank and duplicate grades are kept.
        /// Grades added after the first display are not handed to the dialog.
        /// </summary>
        public void AddCouplerGrade(string gradeName, string gradeDescription)
        {
            try
            {
                if (_CouplerGrades == null)
                {
                    _CouplerGrades = new Collection<CouplerGrade>();
                }

                _CouplerGrades.Add(new CouplerGrade(gradeName, gradeDescription));
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        public bool GetCouplerGrade(int couplerGradeIndex, ref string gradeName, ref string gradeDescription)
        {
            try
            {
                gradeName = string.Empty;
                gradeDescription = string.Empty;
                // A negative index passes this check, so the indexer throws and the caller gets
                // MmException instead of false.
                if (_CouplerGrades != null && _CouplerGrades.Count > couplerGradeIndex)
                {
                    gradeName = _CouplerGrades[couplerGradeIndex].GradeName;
                    gradeDescription = _CouplerGrades[couplerGradeIndex].Description;

                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Display the Coupler grade configuration dialog
        /// </summary>
        public void DisplayDialog()
        {
            try
            {
                if (_CouplerGradeConfigurationDlg == null)
                {
                    // When no grade was added, the dialog receives null. The dialog is built once
                    // and reused on later displays.
                    _CouplerGradeConfigurationDlg = new CouplerGradeConfigurationDialog(this._CouplerGrades);
                    InitializeDialogSettings();
                }

                // The dialog is shown inside the host through the first ShowModalDialog found.
                // When none is found, the plain ShowDialog below is used.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // Find the module that exposes the Autocad interface.
                    Module module = assembly.GetModule("acmgd.dll");
                    if (module != null)
                    {
                        // Find the Application type exposed by the Autocad interface module.
                        Type type = module.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
                        if (type != null)
                        {
                            MethodInfo methodInfo = type.GetMethod("ShowModalDialog", new[] { _CouplerGradeConfigurationDlg.GetType() });

                            // Explicitly know that we should have a raised reference to the method.
                            if (methodInfo != null && methodInfo.Name == "ShowModalDialog")
                            {
                                // Invoke this Module method.
                                object obj = methodInfo.Invoke(null, new object[] { _CouplerGradeConfigurationDlg });

                                // Only Cancel counts as a refusal. Any other result keeps the
                                // dialog's grades.
                                if (((DialogResult)obj) == DialogResult.Cancel)
                                {
                                    _DialogStatus = false;
                                    return;
                                }
                                else
                                {
                                    _DialogStatus = true;

                                    UpdateDialogSettings();
                                }

                                return;
                            }
                        }
                    }
                }

                // If it failed to invoke the method, invoke it in a normal way
                if (_CouplerGradeConfigurationDlg.ShowDialog() == DialogResult.Cancel)
                {
                    _DialogStatus = false;
                    return;
                }
                else
                {
                    _DialogStatus = true;

                    UpdateDialogSettings();
                }
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Clears managed resources used by this class
        /// </summary>
        /// <param name="disposing">Indicates the managed resources are cleared
        /// when call Dispose, not when garbage collecting this class</param>
        protected virtual void Dispose(bool disposing)
        {
            // Dispose(false) releases nothing, and the class has no finalizer that would call it.
            if (disposing)
            {
                if (_CouplerGradeConfigurationDlg != null)
                {
                    _CouplerGradeConfigurationDlg.Dispose();
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Initialize the Coupler grade configuration dialog settings prior to display
        /// </summary>
        private void InitializeDialogSettings()
        {
            try
            {
                // These values are copied once, when the dialog is built. Later changes to the
                // properties are not passed on.
                _CouplerGradeConfigurationDlg.DialogTitle = DialogTitle;
                _CouplerGradeConfigurationDlg.InstalledPath = InstalledPath;
                _CouplerGradeConfigurationDlg.HelpKey = HelpKey;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }

        /// <summary>
        /// Update the class level properties from dialog
        /// </summary>
        private void UpdateDialogSettings()
        {
            try
            {
                // Unlike the symbol manager, there is no empty check here. A null or empty
                // collection from the dialog replaces the current grades, and the count then reads
                // 0.
                _CouplerGrades = _CouplerGradeConfigurationDlg.CouplerGrades;
            }
            catch (Exception e)
            {
                throw new MmException(e.Message, e);
            }
        }
        #endregion
    }
}
