/*
 * Lets the user edit a list of coupler grades, each a name and a description, without touching the
 * caller's objects until OK is pressed. The constructor keeps the caller's collection, and Load
 * copies each entry into a working collection bound to the grid. The two text boxes feed Add and
 * Update, which reject blank names and names that match another row ignoring case. Delete removes
 * the focused row. OK points CouplerGrades at the working copy, while Cancel leaves it on the
 * original; every handler rewraps exceptions as MmException.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using MaterialManager.DataManager;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace CommonDialogsLibrary.CouplerConfiguration
{
    public partial class CouplerGradeConfigurationDialog : Form
    {
        /// <summary>
        /// The caller's collection; OK replaces this reference with the working copy rather than
        /// changing its contents.
        /// </summary>
        private Collection<CouplerGrade> _couplerGrades;
        /// <summary>
        /// Working copy bound to the grid; grid row handles are used directly as indexes into it,
        /// which relies on rows keeping collection order (column sorting is turned off).
        /// </summary>
        private Collection<CouplerGrade> _dlgCouplerGrades;

        public string DialogTitle { get; set; }
        public string InstalledPath { get; set; }
        public string HelpKey { get; set; }
        /// <summary>
        /// Returns the caller's original collection until OK is pressed, then the edited copy.
        /// </summary>
        public Collection<CouplerGrade> CouplerGrades { get { return _couplerGrades; } }

        public CouplerGradeConfigurationDialog(Collection<CouplerGrade> couplerGrades)
        {
            try
            {
                // Only the reference is stored here; the per-item copy is made later, when the
                // form loads.
                _couplerGrades = couplerGrades;

                InitializeComponent();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        #region Events

        private void CouplerGradeConfigurationDialog_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeSettings();
                // Runs after InitializeSettings, so stored window settings are applied to a form
                // whose title and grid are already filled.
                DialogUtility.RestoreDialogSettings(this);
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddCouplerGrade();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateCouplerGrade();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteCouplerGrade();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller's collection object and its items stay as they were; only this field
                // now refers to the new list.
                _couplerGrades = _dlgCouplerGrades;

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Help.SetInstalledPath(InstalledPath);
                Help.ShowHelp(this.Handle, HelpKey);
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }

        private void gridViewCouplerGradeConfiguration_FocusedRowChanged(object sender,
            FocusedRowChangedEventArgs e)
        {
            try
            {
                var focusedRowHandle = gridViewCouplerGradeConfiguration.FocusedRowHandle;
                // A negative handle or one past the end, such as when the grid is empty, is
                // ignored so indexing cannot throw.
                if (focusedRowHandle < 0 || focusedRowHandle >= _dlgCouplerGrades.Count)
                {
                    return;
                }

                var couplerGradeRow = _dlgCouplerGrades[focusedRowHandle];
                textEditGradeName.EditValue = couplerGradeRow.GradeName;
                textEditGradeDescription.EditValue = couplerGradeRow.Description;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
        }
        #endregion Events

        #region Private methods

        private void InitializeSettings()
        {
            // If the embedded icon resource is not found, the form keeps its default icon.
            var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"CommonDialogsLibrary.res.RC.ico");
            if (stream != null)
            {
                var icon = new System.Drawing.Icon(stream);
                this.Icon = icon;
            }

            this.Text = DialogTitle;
            InitializeCouplerGrades();
            // Must follow InitializeCouplerGrades, because the button state is read from the
            // grid's row count.
            EnableDisableButtons();
        }

        private void EnableDisableButtons()
        {
            var isRecordsExists = gridViewCouplerGradeConfiguration.RowCount > 0;
            simpleButtonUpdate.Enabled = isRecordsExists;
		    simpleButtonDelete.Enabled = isRecordsExists;
        }

        private void InitializeCouplerGrades()
        {
            // Reusing and clearing the collection means a second call rebuilds the copy instead of
            // appending duplicates.
            if (_dlgCouplerGrades == null)
            {
                _dlgCouplerGrades = new Collection<CouplerGrade>();
            }
            else
            {
                _dlgCouplerGrades.Clear();
            }

            if (_couplerGrades != null && _couplerGrades.Count > 0)
            {
                foreach (var couplerGrade in _couplerGrades)
                {
                    // New objects are created, so editing a row later never changes the caller's
                    // items.
                    _dlgCouplerGrades.Add(new CouplerGrade(couplerGrade.GradeName, couplerGrade.Description));
                }
            }

            gridCouplerGradeConfiguration.DataSource = _dlgCouplerGrades;
        }

        private bool AddCouplerGrade()
        {
            try
            {
                // The name is trimmed before validation and storage; the description is stored as
                // typed.
                var newCouplerGradeName = textEditGradeName.Text.Trim();
                // Passing null excludes no row, so any existing row with the same name counts as a
                // duplicate.
                if (!IsValidCouplerGrade(null, newCouplerGradeName))
                {
                    return false;
                }

                _dlgCouplerGrades.Add(new CouplerGrade(newCouplerGradeName, textEditGradeDescription.Text));
                gridCouplerGradeConfiguration.RefreshDataSource();
                // Focusing the new last row raises FocusedRowChanged, which copies that row back
                // into the text boxes.
                gridViewCouplerGradeConfiguration.FocusedRowHandle = gridViewCouplerGradeConfiguration.RowCount - 1;
                EnableDisableButtons();
                
                return true;
            }
            catch (Exception ex)
            {
                throw new MmException(ex.Message, ex);
            }
            finally
            {
                // Runs on every outcome, including a rejected name, so the user can retype
                // straight away.
                textEditGradeName.Focus();
            }
        }

        private bool IsValidCouplerGrade(CouplerGrade selectedCouplerGradeRow, string newCouplerGradeName)
        {
            if (newCouplerGradeName.Length == 0)
            {
                MessageBox.Show(CouplerConfigurationResource.Error_Blank_Coupler_Grade_Name, DialogTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Comparison ignores case, so "Grade A" clashes with "grade a". The edited row is
            // skipped by reference, letting an update keep its own name or only change its case.
            if (_dlgCouplerGrades.Where(row => row.GradeName.Equals(newCouplerGradeName,
                StringComparison.OrdinalIgnoreCase) && row != selectedCouplerGradeRow).Count() > 0)
            {
                MessageBox.Show(CouplerConfigurationResource.Error_Duplicate_Coupler_Grade_Name, DialogTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        private bool UpdateCouplerGrade()
        {
            var newCouplerGradeName = textEditGradeName.Text.Trim();
            // The focused row handle indexes the working copy directly; the Update button is
            // disabled while the grid has no rows.
            var selectedCouplerGradeRow = _dlgCouplerGrades[gridViewCouplerGradeConfiguration.FocusedRowHandle];
            if (!IsValidCouplerGrade(selectedCouplerGradeRow, newCouplerGradeName))
            {
                return false;
            }

            // The row is changed in place inside the working copy.
            selectedCouplerGradeRow.GradeName = newCouplerGradeName;
            selectedCouplerGradeRow.Description = textEditGradeDescription.Text;
            gridCouplerGradeConfiguration.RefreshDataSource();

            return true;
        }

        private bool DeleteCouplerGrade()
        {
            // Removes the row at the focused handle; when the last row goes, EnableDisableButtons
            // disables Update and Delete.
            _dlgCouplerGrades.RemoveAt(gridViewCouplerGradeConfiguration.FocusedRowHandle);
            gridCouplerGradeConfiguration.RefreshDataSource();
            EnableDisableButtons();
            return true;
        }
        
        #endregion Private methods

        private void CouplerGradeConfigurationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, whether OK, Cancel or the window's close box.
            DialogUtility.SaveDialogSettings(this);
        }
    }
}
