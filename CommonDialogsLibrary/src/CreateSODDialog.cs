/*
 * Shows a modal dialog with a checked list. The user picks the drawing sheets, members, releases,
 * bid items or bid structures that a table placed on a drawing should cover. The caller sets
 * FilterBy, MmDataManager and, if wanted, CreateSODManager before showing the form. On load, the
 * headings, the list and any pre-checked entries are built from MmDataManager according to
 * FilterBy and the project country. Entries without barsets, and in bent-only mode
 * (InclStraightBarsForSOD false) entries with no bent, tapered or coupled bar, are shown disabled.
 * OK stays enabled only while something is checked, and on OK the text of each checked entry is
 * appended to m_selItem for the caller to read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using MaterialManager.DataManager;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CommonDialogsLibrary.Properties;

namespace CommonDialogsLibrary
{
    /// <summary>
    /// Hidden from COM, with no generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]

    public class CreateSODDialog : System.Windows.Forms.Form
    {

        #region > Class variable <
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gpBox_SOD;
        private DevExpress.XtraEditors.SimpleButton btn_SOD_OK;
        private DevExpress.XtraEditors.SimpleButton btn_SOD_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_SOD_Help;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;


        /// <summary>
        /// Source of every list, the country, the product name and the current sheet, member,
        /// release and bid item. It is null after construction and must be assigned before the form
        /// loads, because Load dereferences it without a check.
        /// </summary>
        private MaterialManager.DataManager.MaterialDataManager _mmDataManager;
        /// <summary>
        /// Supplies InclStraightBarsForSOD. When that flag is false, every list except revision
        /// tables and bid lists is limited to entries holding at least one bent, tapered or coupled
        /// bar.
        /// </summary>
        private CreateSODDialogManager _createSODManager;
        /// <summary>
        /// Filled by the OK handler with the display text of each checked item, in list order. For
        /// releases that text includes the sub-release suffix, so callers match on the shown text
        /// rather than on the bare release number.
        /// </summary>
        public List<string> m_selItem;
        #endregion

        #region > Properties

        public MaterialManager.DataManager.MaterialDataManager MmDataManager
        {
            get
            {
                return _mmDataManager;
            }
            set
            {
                _mmDataManager = value;
            }
        }


        /// <summary>
        /// Chooses which collection Load lists, which heading texts are used and which help topic
        /// opens. It is read in Load and in the help click, so changing it after the form is shown
        /// does not rebuild the list.
        /// </summary>
        public EFilter FilterBy
        {
            get
            {
                return m_FilterBy;
            }
            set
            {
                m_FilterBy = value;
            }
        }



        /// <summary>
        /// Replacing this before the form loads changes which InclStraightBarsForSOD setting drives
        /// the US headings and the bent-bar filtering.
        /// </summary>
        public CreateSODDialogManager CreateSODManager
        {
            get
            {
                return _createSODManager;
            }
            set
            {
                _createSODManager = value;
            }
        }

        #endregion

        private System.Windows.Forms.Label Label_Heading_SOD;
        private System.Windows.Forms.Label Label_HeadingTitle_SOD;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_CreateSOD;
        /// <summary>
        /// Made visible with a message when a list ends up with no items, or when a bid list has
        /// nothing checked.
        /// </summary>
        private System.Windows.Forms.Label label_Warning;
        private EFilter m_FilterBy;

        #region > Constructor <

        /// <summary>
        /// Defaults to the drawing-sheet list, with a fresh CreateSODDialogManager and an empty
        /// selection list. MmDataManager starts null, so the caller has to supply it before
        /// ShowDialog.
        /// </summary>
        public CreateSODDialog()
        {
            InitializeComponent();
            m_FilterBy = EFilter.Filter_DrawingSheet;
            MmDataManager = null;
            CreateSODManager = new CreateSODDialogManager();

            m_selItem = new List<string>();
        }
        #endregion

        #region >> InitializeComponent <<
        /// <summary>
        /// Designer-built layout: texts and positions come from the form's resources, and the list
        /// toggles an item on a single click. OK and Cancel carry their DialogResult, so either
        /// click also ends a modal ShowDialog, and Cancel is also the Escape key target. Load and
        /// FormClosing are wired to restore and save the dialog settings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSODDialog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label_Heading_SOD = new System.Windows.Forms.Label();
            this.Label_HeadingTitle_SOD = new System.Windows.Forms.Label();
            this.gpBox_SOD = new System.Windows.Forms.GroupBox();
            this.label_Warning = new System.Windows.Forms.Label();
            this.checkedListBoxControl_CreateSOD = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.btn_SOD_Help = new DevExpress.XtraEditors.SimpleButton();
            this.btn_SOD_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_SOD_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.panel1.SuspendLayout();
            this.gpBox_SOD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_CreateSOD)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.Label_Heading_SOD);
            this.panel1.Controls.Add(this.Label_HeadingTitle_SOD);
            this.panel1.Name = "panel1";
            // 
            // Label_Heading_SOD
            // 
            resources.ApplyResources(this.Label_Heading_SOD, "Label_Heading_SOD");
            this.Label_Heading_SOD.Name = "Label_Heading_SOD";
            // 
            // Label_HeadingTitle_SOD
            // 
            resources.ApplyResources(this.Label_HeadingTitle_SOD, "Label_HeadingTitle_SOD");
            this.Label_HeadingTitle_SOD.Name = "Label_HeadingTitle_SOD";
            // 
            // gpBox_SOD
            // 
            this.gpBox_SOD.Controls.Add(this.label_Warning);
            this.gpBox_SOD.Controls.Add(this.checkedListBoxControl_CreateSOD);
            resources.ApplyResources(this.gpBox_SOD, "gpBox_SOD");
            this.gpBox_SOD.Name = "gpBox_SOD";
            this.gpBox_SOD.TabStop = false;
            // 
            // label_Warning
            // 
            this.label_Warning.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.label_Warning, "label_Warning");
            this.label_Warning.Name = "label_Warning";
            // 
            // checkedListBoxControl_CreateSOD
            // 
            this.checkedListBoxControl_CreateSOD.CheckOnClick = true;
            resources.ApplyResources(this.checkedListBoxControl_CreateSOD, "checkedListBoxControl_CreateSOD");
            this.checkedListBoxControl_CreateSOD.Name = "checkedListBoxControl_CreateSOD";
            this.checkedListBoxControl_CreateSOD.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl_CreateSOD_ItemCheck);
            this.checkedListBoxControl_CreateSOD.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControl_CreateSOD_SelectedIndexChanged);
            // 
            // btn_SOD_Help
            // 
            resources.ApplyResources(this.btn_SOD_Help, "btn_SOD_Help");
            this.btn_SOD_Help.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btn_SOD_Help.Name = "btn_SOD_Help";
            this.btn_SOD_Help.Click += new System.EventHandler(this.btn_SOD_Help_Clicked);
            // 
            // btn_SOD_OK
            // 
            resources.ApplyResources(this.btn_SOD_OK, "btn_SOD_OK");
            this.btn_SOD_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_SOD_OK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btn_SOD_OK.Name = "btn_SOD_OK";
            this.btn_SOD_OK.Click += new System.EventHandler(this.btn_SOD_OK_Clicked);
            // 
            // btn_SOD_Cancel
            // 
            resources.ApplyResources(this.btn_SOD_Cancel, "btn_SOD_Cancel");
            this.btn_SOD_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_SOD_Cancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btn_SOD_Cancel.Name = "btn_SOD_Cancel";
            this.btn_SOD_Cancel.Click += new System.EventHandler(this.btn_SOD_Cancel_Clicked);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            // 
            // CreateSODDialog
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btn_SOD_Cancel;
            this.Controls.Add(this.btn_SOD_Help);
            this.Controls.Add(this.btn_SOD_OK);
            this.Controls.Add(this.btn_SOD_Cancel);
            this.Controls.Add(this.gpBox_SOD);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateSODDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateSODDialog_FormClosing);
            this.Load += new System.EventHandler(this.CreateSODDialog_Load);
            this.panel1.ResumeLayout(false);
            this.gpBox_SOD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_CreateSOD)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region > Event Handler's <

        /// <summary>
        /// Fills the form before it is shown. It restores saved settings, picks the title and
        /// headings by country and filter, loads the icon, then rebuilds the checked list for the
        /// current FilterBy. It sets the OK button and the warning label from the result, and any
        /// exception is reported in an error box titled with the product name.
        /// </summary>
        private void CreateSODDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Paired with SaveDialogSettings in FormClosing, so settings stored on the last
                // close are applied before the contents are built.
                DialogUtility.RestoreDialogSettings(this);
                //Producing respective text for all label controls depending upon drawing and schedule generation 
                if (MmDataManager.Country == ECountry.UK ||
                     MmDataManager.Country == ECountry.Denmark)
                {
                    // Bar label and revision lists get fixed headings, and every other filter
                    // falls through to the schedule heading. For a country outside the listed
                    // ones, the window and labels keep their resource text.
                    if (m_FilterBy == EFilter.Filter_TextList_DS)
                    {
                        this.Text = MmDataManager.ProductName + " - Create Bar Labels List on Drawing";
                        Label_HeadingTitle_SOD.Text = "Create Bar Labels List on Drawing";
                        Label_Heading_SOD.Text = "This command places a copy of the bar labels list on the drawing for a particular drawing sheet either in model or paper space.";
                    }
                    else if (m_FilterBy == EFilter.Filter_RevTable_DS)
                    {
                        this.Text = MmDataManager.ProductName + " - Place Revision Table on Drawing";
                        Label_HeadingTitle_SOD.Text = "Place Revision Table on Drawing";
                        Label_Heading_SOD.Text = "This command places a copy of the revision table on the drawing for a particular drawing sheet either in model or paper space.";
                    }
                    else
                    {
                        this.Text = MmDataManager.ProductName + " - Place Schedule Table on Drawing";
                        Label_HeadingTitle_SOD.Text = "Place Schedule Table on Drawing";
                        Label_Heading_SOD.Text = "Place a copy of the schedule as an AutoCAD table in model space or paper space. The table can be configured to be listed by drawing sheet, by member, or by release and you can customise its layout and contents.";
                    }
                }
                else if (MmDataManager.Country == ECountry.US)
                {
                    if (m_FilterBy == EFilter.Filter_TextList_DS)
                    {
                        this.Text = MmDataManager.ProductName + " - Create Bar Labels List on Drawing";
                        Label_HeadingTitle_SOD.Text = "Create Bar Labels List  on Drawing";
                        Label_Heading_SOD.Text = "This command places a copy of the bar labels list on the drawing for a particular drawing sheet either in model or paper space. ";
                    }
                    else if (m_FilterBy == EFilter.Filter_RevTable_DS)
                    {
                        this.Text = MmDataManager.ProductName + " - Place Revision Table on Drawing";
                        Label_HeadingTitle_SOD.Text = "Place Revision Table on Drawing";
                        Label_Heading_SOD.Text = "This command places a copy of the revision table on the drawing for a particular drawing sheet either in model or paper space.";
                    }
                    else
                    {
                        // For US projects the heading depends on whether straight bars are
                        // included. Without them the table is named a bent bar list, matching the
                        // bent-only filtering applied to the list below.
                        if (!_createSODManager.InclStraightBarsForSOD)
                        {
                            this.Text = MmDataManager.ProductName + " - Place Bent Bar List Table on Drawing";
                            Label_HeadingTitle_SOD.Text = "Place Bent Bar List Table on Drawing";
                            Label_Heading_SOD.Text = "Place a copy of the Bent bar list as an AutoCAD table in model space or paper space. The table can be configured to be listed by drawing sheet, by member, or by release and you can customize its layout and contents.";
                        }
                        else
                        {
                            this.Text = MmDataManager.ProductName + " - Place Bar List Table on Drawing";
                            Label_HeadingTitle_SOD.Text = "Place Bar List Table on Drawing";
                            Label_Heading_SOD.Text = "Place a copy of the bar list as an AutoCAD table in model space or paper space. The table can be configured to be listed by drawing sheet, by member, or by release and you can customize its layout and contents.";
                        }
                    }
                }
                else if (MmDataManager.Country == ECountry.Germany)
                {
                    if (m_FilterBy == EFilter.Filter_TextList_DS)
                    {
                        this.Text = MmDataManager.ProductName + " - Create Bar Labels List on Drawing";
                        Label_HeadingTitle_SOD.Text = "Create Bar Labels List on Drawing";
                        Label_Heading_SOD.Text = "This command places a copy of the bar labels list on the drawing for a particular drawing sheet either in model or paper space.";
                    }
                    else if (m_FilterBy == EFilter.Filter_RevTable_DS)
                    {
                        this.Text = MmDataManager.ProductName + " - Place Revision Table on Drawing";
                        Label_HeadingTitle_SOD.Text = "Place Revision Table on Drawing";
                        Label_Heading_SOD.Text = "This command places a copy of the revision table on the drawing for a particular drawing sheet either in model or paper space.";
                    }
                    else
                    {
                        this.Text = MmDataManager.ProductName + " - Place Schedule Table on Drawing";
                        Label_HeadingTitle_SOD.Text = "Place Schedule Table on Drawing";
                        Label_Heading_SOD.Text = "Place a copy of the schedule as an AutoCAD table in model space or paper space. The table can be configured to be listed by drawing sheet, by member, or by release and you can customise its layout and contents.";
                    }
                }
                Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");

                // A missing embedded icon resource yields a null stream, and the form then keeps
                // the icon it already has.
                if (iconStream != null)
                {
                    Icon icon = new Icon(iconStream);
                    Icon = icon;
                    iconStream.Dispose();
                }
                // Clearing first means the list holds only what this load adds.
                checkedListBoxControl_CreateSOD.Items.Clear();

                switch (m_FilterBy)
                {
                    case EFilter.Filter_DrawingSheet:
                    case EFilter.Filter_TextList_DS:
                    case EFilter.Filter_RevTable_DS:
                        {
                            MmDrawingSheet[] drawingSheets = null;
                            // Sheets are fetched without refreshing schedules. The same sheet list
                            // backs the schedule, bar label and revision table variants.
                            MmDataManager.GetAllDrawingSheetsWithOutScheduleRefresh(ref drawingSheets);

                            // With no sheets at all, OK is disabled and Load returns before the
                            // warning label is set, so the empty list shows no message.
                            if (drawingSheets == null || drawingSheets.Length == 0)
                            {
                                btn_SOD_OK.Enabled = false;
                                return;
                            }

                            // chkIndex is the list position of the item just added. It is kept
                            // apart from the loop because revision tables skip a sheet: with sheet
                            // ids 1, 2 and 3 under Filter_RevTable_DS, sheet 2 lands at index 0
                            // and sheet 3 at index 1.
                            int chkIndex = 0;

                            if (drawingSheets.Length > 0)
                            {
                                foreach (MmDrawingSheet drawingSheet in drawingSheets)
                                {
                                    // Revision tables leave out the sheet whose DrawingSheetId is
                                    // 1; the other two filters list every sheet.
                                    if (!(m_FilterBy == EFilter.Filter_RevTable_DS && drawingSheet.DrawingSheetId == 1))
                                    {
                                        CheckedListBoxItem item = new CheckedListBoxItem(string.Format(
                                        CultureInfo.InvariantCulture, "{0}", drawingSheet.DrawingSheetNo), false);
                                        checkedListBoxControl_CreateSOD.Items.Add(item);

                                        MmBarset[] barSets = null;
                                        MmBarmark[] barmarks = null;
                                        // Only the barsets decide the entry's state; the barmarks
                                        // fetched alongside are not consulted.
                                        MmDataManager.GetAllBarMarksAndBarsetsOfDrawingSheet(
                                        drawingSheet.DrawingSheetId, ref barmarks, ref barSets);

                                        // A sheet with no barsets stays listed but unchecked and
                                        // disabled, so it cannot be chosen.
                                        if (barSets == null || barSets.Length == 0)
                                        {
                                            checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, false);
                                            checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = false;
                                        }
                                        else if (!_createSODManager.InclStraightBarsForSOD && m_FilterBy != EFilter.Filter_RevTable_DS)
                                        {
                                            // Bent-only mode covers schedule and bar label lists
                                            // but not revision tables. A sheet stays enabled only
                                            // when DoesBentBarExists finds a qualifying barset,
                                            // and the current sheet is pre-checked only in that
                                            // case.
                                            if (DoesBentBarExists(barSets))
                                            {
                                                checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = true;
                                                if (drawingSheet.DrawingSheetNo == MmDataManager.CurrentDrawingSheet)
                                                {
                                                    checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, true);
                                                }
                                            }
                                            else
                                            {
                                                checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, false);
                                                checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = false;
                                            }

                                        }
                                        else if (drawingSheet.DrawingSheetNo == MmDataManager.CurrentDrawingSheet)
                                        {
                                            // With straight bars included, or for revision tables,
                                            // any sheet with barsets stays enabled and only the
                                            // sheet matching CurrentDrawingSheet starts checked.
                                            checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, true);
                                        }

                                        // Advanced only for sheets actually added, which keeps
                                        // chkIndex aligned with the list positions.
                                        chkIndex++;
                                    }
                                }

                                // Sets the final OK state from the checked count, so the dialog
                                // opens with OK enabled only when a sheet matching the current
                                // drawing sheet was pre-checked.
                                if (checkedListBoxControl_CreateSOD.CheckedItems.Count > 0)
                                    btn_SOD_OK.Enabled = true;
                                else
                                    btn_SOD_OK.Enabled = false;

                                // Reached when every sheet was skipped, for example a revision
                                // table where the sheet with id 1 is the only sheet.
                                if (checkedListBoxControl_CreateSOD.Items.Count <= 0)
                                {
                                    label_Warning.Text = "There are no drawing sheets available.";
                                    label_Warning.Visible = true;
                                }
                            }
                        }
                        break;

                    case EFilter.Filter_Member:
                        {
                            MmMember[] members = null;
                            // An empty member result returns at once, leaving the OK button and
                            // the warning label as they are.
                            MmDataManager.GetAllMembers(ref members, true);

                            if (members == null || members.Length == 0)
                            {
                                return;
                            }

                            int chkIndex = 0;
                            if (members.Length > 0)
                            {
                                foreach (MmMember member in members)
                                {
                                    CheckedListBoxItem item = new CheckedListBoxItem(string.Format(
                                    CultureInfo.InvariantCulture, "{0}", member.MemberTitle), false);
                                    checkedListBoxControl_CreateSOD.Items.Add(item);

                                    MmBarset[] barSets = null;
                                    string filter = "default";
                                    string filter1 = null;
                                    MmDataManager.GetAllBarsetsOfMember(member.MemberId, filter, filter1, ref barSets, true);

                                    // Same rules as for sheets. No barsets disables the member,
                                    // and bent-only mode disables members without a qualifying
                                    // barset. The member whose title equals CurrentMember starts
                                    // checked when it is enabled.
                                    if (barSets == null || barSets.Length == 0)
                                    {
                                        checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, false);
                                        checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = false;
                                    }
                                    else if (!_createSODManager.InclStraightBarsForSOD)
                                    {
                                        if (DoesBentBarExists(barSets))
                                        {
                                            checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = true;
                                            if (member.MemberTitle == MmDataManager.CurrentMember)
                                            {
                                                checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, true);
                                            }
                                        }
                                        else
                                        {
                                            checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, false);
                                            checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = false;
                                        }
                                    }
                                    else if (member.MemberTitle == MmDataManager.CurrentMember)
                                    {
                                        checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, true);
                                    }

                                    chkIndex++;
                                }

                                if (checkedListBoxControl_CreateSOD.CheckedItems.Count > 0)
                                    btn_SOD_OK.Enabled = true;
                                else
                                    btn_SOD_OK.Enabled = false;

                                if (checkedListBoxControl_CreateSOD.Items.Count <= 0)
                                {
                                    label_Warning.Text = "There are no members available.";
                                    label_Warning.Visible = true;
                                }
                            }
                        }
                        break;

                    case EFilter.Filter_Release:
                        {
                            MmMaterialRelease[] releases = null;
                            // An empty release result returns at once, leaving the OK button and
                            // the warning label as they are.
                            MmDataManager.GetAllReleases(ref releases, true);

                            if (releases == null || releases.Length == 0)
                            {
                                return;
                            }

                            int chkIndex = 0;
                            if (releases.Length > 0)
                            {
                                foreach (MmMaterialRelease release in releases)
                                {
                                    // Display text is the release number followed by its
                                    // sub-release, except for the literal UNASSIGNED release. For
                                    // example, number R2 with sub-release B shows as R2B, while
                                    // UNASSIGNED is shown as it is.
                                    string displayReleaseNumber = release.ReleaseNumber;
                                    if (!displayReleaseNumber.Equals("UNASSIGNED"))
                                    {
                                        displayReleaseNumber = displayReleaseNumber + release.SubRelease;
                                    }
                                    CheckedListBoxItem item = new CheckedListBoxItem(string.Format(
                                    CultureInfo.InvariantCulture, "{0}", displayReleaseNumber), false);
                                    checkedListBoxControl_CreateSOD.Items.Add(item);

                                    MmBarset[] barSets = null;
                                    MmDataManager.GetAllBarsetsOfRelease(release.ReleaseId, ref barSets);

                                    // Releases follow the sheet rules. In bent-only mode the
                                    // pre-check compares only the release number with
                                    // CurrentRelease; otherwise the sub-release must also equal
                                    // CurrentSubRelease.
                                    if (barSets == null || barSets.Length == 0)
                                    {
                                        checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, false);
                                        checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = false;
                                    }
                                    else if (!_createSODManager.InclStraightBarsForSOD)
                                    {
                                        if (DoesBentBarExists(barSets))
                                        {
                                            checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = true;
                                            if (release.ReleaseNumber == MmDataManager.CurrentRelease)
                                            {
                                                checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, true);
                                            }
                                        }
                                        else
                                        {
                                            checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, false);
                                            checkedListBoxControl_CreateSOD.Items[chkIndex].Enabled = false;
                                        }
                                    }
                                    else if (release.ReleaseNumber == MmDataManager.CurrentRelease
                                        && release.SubRelease == MmDataManager.CurrentSubRelease)
                                    {
                                        checkedListBoxControl_CreateSOD.SetItemChecked(chkIndex, true);
                                    }

                                    chkIndex++;
                                }

                                if (checkedListBoxControl_CreateSOD.CheckedItems.Count > 0)
                                    btn_SOD_OK.Enabled = true;
                                else
                                    btn_SOD_OK.Enabled = false;

                                if (checkedListBoxControl_CreateSOD.Items.Count <= 0)
                                {
                                    label_Warning.Text = "There are no releases available.";
                                    label_Warning.Visible = true;
                                }
                            }
                        }
                        break;
                    case EFilter.Filter_BidItem:
                        // Bid items are read from the BidItems collection by index and listed
                        // enabled, with no barset check. The entry equal to CurrentBidItem starts
                        // checked.
                        for (int iCnt = 0; iCnt < MmDataManager.BidItems.ItemCount; iCnt++)
                        {
                            object oItem = null;
                            MmDataManager.BidItems.GetItemAt(iCnt, ref oItem);
                            // GetItemAt hands the entry back as object, and the cast throws for an
                            // entry of another type; the outer catch then reports it and the list
                            // stops at that point.
                            MmBidItem bidItem = (MmBidItem)oItem;
                            CheckedListBoxItem item = new CheckedListBoxItem(bidItem.BidItem, false);
                            // For retaining default checked biditem
                            if (MmDataManager.CurrentBidItem.Equals(bidItem.BidItem))
                            {
                                checkedListBoxControl_CreateSOD.Items.Add(item, CheckState.Checked);
                            }
                            else
                            {
                                checkedListBoxControl_CreateSOD.Items.Add(item);
                            }
                        }
                        // The warning here follows the checked count rather than the item count.
                        // It therefore appears both for an empty collection and for one with no
                        // entry matching CurrentBidItem.
                        if (checkedListBoxControl_CreateSOD.CheckedItems.Count > 0)
                        {
                            btn_SOD_OK.Enabled = true;
                        }
                        else
                        {
                            btn_SOD_OK.Enabled = false;
                            label_Warning.Text = "There are no biditem available.";
                            label_Warning.Visible = true;
                        }
                        break;

                    case EFilter.Filter_BidStructure:
                        // Bid structures are listed by Code, and a structure starts checked when
                        // its Code equals CurrentBidItem. The OK and warning handling matches the
                        // bid item case.
                        for (int iCnt = 0; iCnt < MmDataManager.BidStructures.ItemCount; iCnt++)
                        {
                            object oItem = null;
                            MmDataManager.BidStructures.GetItemAt(iCnt, ref oItem);
                            MmBidStructure bidStructure = (MmBidStructure)oItem;
                            CheckedListBoxItem item = new CheckedListBoxItem(bidStructure.Code, false);
                            // For retaining default checked bidStructure
                            if (MmDataManager.CurrentBidItem.Equals(bidStructure.Code))
                            {
                                checkedListBoxControl_CreateSOD.Items.Add(item, CheckState.Checked);
                            }
                            else
                            {
                                checkedListBoxControl_CreateSOD.Items.Add(item);
                            }
                        }
                        if (checkedListBoxControl_CreateSOD.CheckedItems.Count > 0)
                        {
                            btn_SOD_OK.Enabled = true;
                        }
                        else
                        {
                            btn_SOD_OK.Enabled = false;
                            label_Warning.Text = "There are no bidstructure available.";
                            label_Warning.Visible = true;
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                // Errors, including the MmException raised by DoesBentBarExists, end loading early
                // and keep whatever items were already added.
                MessageBox.Show(exp.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reports whether the barsets contain at least one bar that is not a plain straight bar.
        /// That means a barmark whose shape category differs from Resources.StraightBar (ignoring
        /// case), a barset with a tapered range, or a barmark with coupler 1 or coupler 2. It
        /// returns true at the first such barset and false for an empty array or when none qualify.
        /// A barmark lookup that yields null stops the scan with false, even if later barsets would
        /// qualify. Any exception is rethrown as MmException carrying the original message and the
        /// inner exception.
        /// </summary>
        private bool DoesBentBarExists(MmBarset[] barsets)
        {
            try
            {
                for (int i = 0; i < barsets.Length; i++)
                {
                    MmBarmark objBarmark = new MmBarmark();
                    MmDataManager.GetBarmark(barsets[i].Barmark, ref objBarmark);

                    if (objBarmark == null)
                    {
                        return false;
                    }

                    bool isCouplerExists = false;
                    // Coupler 2 is queried only when coupler 1 is absent, so the flag ends true if
                    // either coupler exists.
                    MmDataManager.IsCoupler1Exists(barsets[i].Barmark, ref isCouplerExists);
                    if (!isCouplerExists)
                    {
                        MmDataManager.IsCoupler2Exists(barsets[i].Barmark, ref isCouplerExists);
                    }

                    if (!objBarmark.ShapeCategory.Equals(Resources.StraightBar, StringComparison.OrdinalIgnoreCase)
                        || MmDataManager.IsTaperedRange(barsets[i].TypeOfRange) || isCouplerExists)
                    {
                        return true;
                    }
                }
            }
            catch (Exception exp)
            {
                throw new MmException(exp.Message, exp);
            }

            return false;
        }

        /// <summary>
        /// Collects the text of every item whose state is exactly Checked, in list order, then
        /// closes. Because the button's DialogResult is OK, a modal ShowDialog returns OK. Entries
        /// are appended to m_selItem rather than replacing its contents.
        /// </summary>
        private void btn_SOD_OK_Clicked(object sender, EventArgs e)
        {
            string strClickedItemName = "";
            for (int i = 0; i < checkedListBoxControl_CreateSOD.Items.Count; i++)
            {
                if (checkedListBoxControl_CreateSOD.GetItemCheckState(i) == CheckState.Checked)
                {
                    strClickedItemName = ((System.Object)checkedListBoxControl_CreateSOD.Items[i]).ToString();
                    m_selItem.Add(strClickedItemName);
                }
            }
            this.Close();
        }

        /// <summary>
        /// Closes with the designer-set DialogResult.Cancel and leaves m_selItem unchanged.
        /// </summary>
        private void btn_SOD_Cancel_Clicked(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Points the help system at the application folder reported by MmDataManager, then opens a
        /// topic by filter. Bar label lists and revision tables have their own topics, and every
        /// other filter opens the bar list topic.
        /// </summary>
        private void btn_SOD_Help_Clicked(object sender, EventArgs e)
        {
            string strPath = null;
            MmDataManager.GetApplicationPath(ref strPath);
            Help.SetInstalledPath(strPath);

            if (m_FilterBy == EFilter.Filter_TextList_DS)
            {
                Help.ShowHelp(this.Handle, "RCD_Place_Bar_Label_List_on_Drawing");
            }
            else if (m_FilterBy == EFilter.Filter_RevTable_DS)
            {
                Help.ShowHelp(this.Handle, "RCD_Place_Revision_Table");
            }
            else
            {
                Help.ShowHelp(this.Handle, "RCD_Place_Bar_List_on_Drawing");
            }
        }

        /// <summary>
        /// For a standard CheckedListBox, keeps at most one item checked by unchecking every item
        /// other than the selected one.
        /// </summary>
        private void checkedList_CreateSOD_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckedListBox chkList = sender as CheckedListBox;
            for (int i = 0; i < chkList.Items.Count; i++)
            {
                if (i != chkList.SelectedIndex)
                {
                    if (chkList.GetItemChecked(i) == true)
                        chkList.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Single-check handling for a standard CheckedListBox. Checking an item enables OK and
        /// unchecks every other item, while unchecking disables OK.
        /// </summary>
        private void checkedList_CreateSOD_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            CheckedListBox chkList = sender as CheckedListBox;
            if (e.NewValue == CheckState.Checked)
            {
                btn_SOD_OK.Enabled = true;
                for (int i = 0; i < chkList.Items.Count; i++)
                {
                    if (i != e.Index)
                    {
                        chkList.SetItemChecked(i, false);
                    }
                }
            }
            else
            {
                btn_SOD_OK.Enabled = false;
            }
        }

        /// <summary>
        /// Both list events recompute OK from the current checked count, so OK tracks whether
        /// anything is selected while several items may be checked at once.
        /// </summary>
        private void checkedListBoxControl_CreateSOD_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckedListBoxControl chkList = sender as CheckedListBoxControl;
            if (chkList.CheckedItems.Count > 0)
                btn_SOD_OK.Enabled = true;
            else
                btn_SOD_OK.Enabled = false;
        }

        /// <summary>
        /// Mirrors the selection handler, so toggling a check also updates OK.
        /// </summary>
        private void checkedListBoxControl_CreateSOD_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            CheckedListBoxControl chkList = sender as CheckedListBoxControl;
            if (chkList.CheckedItems.Count > 0)
                btn_SOD_OK.Enabled = true;
            else
                btn_SOD_OK.Enabled = false;
        }

        /// <summary>
        /// Saves the dialog settings on each close, whether by OK, Cancel, Escape or the title bar,
        /// for RestoreDialogSettings to apply on the next load.
        /// </summary>
        private void CreateSODDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogUtility.SaveDialogSettings(this);
        }
        #endregion

    }
}
