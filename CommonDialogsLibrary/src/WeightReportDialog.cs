/*
 * Runs a dialog with two matching panels, one for detailed weight reports and one for weight
 * summaries, each with a template combo and Browse, Customise, Preview and Print buttons. On load
 * it fills each combo from the XML configuration held by MmDataManager and keeps a backing list
 * whose indexes match the combo items. A change in either combo writes the chosen name straight
 * back into that configuration. Preview and Print read the name from there, so they act on the
 * last selection stored rather than reading the combo. Customise opens the CADSReport designer and
 * appends any templates it saved. Cancel copies both selections and lists into the configuration
 * and saves the XML file before closing, and MmDataManager and the public fields must be assigned
 * before the form loads.
 */
namespace CommonDialogsLibrary
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using ReportEngine;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using MaterialManager.DataManager;

    /// <summary>
    /// Dialog for selecting, customising, previewing and printing weight reports.
    /// </summary>
    [ComVisibleAttribute(false), ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class WeightReportDialog : Form
    {
        /// <summary>
        /// The caller sets these public strings before showing the form. InitialiseSettings passes
        /// them to m_Report during Load, so values assigned after Load do not reach the report
        /// engine.
        /// </summary>
        public String m_sDataBaseName = "";
        /// <summary>
        /// Passed as the second argument of SetDrawingSheetNoAndJobNumber, after the drawing sheet
        /// number.
        /// </summary>
        public String m_sProjectID = "";
        public String m_sDrawingSheetNo = "";
        /// <summary>
        /// Handed to m_Report unchanged in InitialiseSettings; this dialog does not open any
        /// connection itself.
        /// </summary>
        public String m_sConnectionString = "";
        /// <summary>
        /// Used only as the starting folder of both Browse file dialogs.
        /// </summary>
        public String m_sReportTemplateDir = "";
        /// <summary>
        /// Backing field of MmDataManager. Almost every handler reaches through it to the
        /// configuration manager, so it must be non-null before Load runs.
        /// </summary>
        private MaterialDataManager _mmDataManager;
        /// <summary>
        /// One report engine instance is shared by the designer, preview and print paths of both
        /// panels. Its connection, sheet and data manager are set once, in InitialiseSettings.
        /// </summary>
        private CADSReport m_Report;
        /// <summary>
        /// Holds the stored value for each item in combo_WgtRpt, appended in the same order as the
        /// combo items so that a combo SelectedIndex also indexes this list. Any code that adds to
        /// one must add to the other.
        /// </summary>
        private ArrayList m_aWeightRepTemplates;
        /// <summary>
        /// Parallel list for combo_WgtSum, kept under the same index rule as m_aWeightRepTemplates.
        /// </summary>
        private ArrayList m_aWeightSummaryTemplates;


        /// <summary>
        /// InitializeComponent must run first so that the combos exist. The report engine and both
        /// lists are created empty here and filled later by InitialiseSettings, which Load calls.
        /// </summary>
        public WeightReportDialog()
        {
            //
            // Required for Designer support
            //
            InitializeComponent();

            // The data manager stays null until the caller assigns the property, which must happen
            // before Load.
            MmDataManager = null;
            m_Report = new CADSReport();
            m_aWeightRepTemplates = new ArrayList();
            m_aWeightSummaryTemplates = new ArrayList();
        }

        /// <summary>
        /// Plain get and set with no checks; null is accepted but fails later in Load and in the
        /// handlers.
        /// </summary>
        public MaterialDataManager MmDataManager
        {
            get { return _mmDataManager; }
            set { _mmDataManager = value; }
        }

        /// <summary>
        /// The application path is returned through the ref argument. It is registered with Help
        /// before the topic key is opened against this window's handle.
        /// </summary>
        private void SimpleButton_WgtRpt_Help_Clicked(object sender, EventArgs e)
        {
            string sAppPath = null;
            MmDataManager.GetApplicationPath(ref sAppPath);
            Help.SetInstalledPath(sAppPath);
            Help.ShowHelp(this.Handle,"MM_Weight_Reports_Toolbar");
        }

        /// <summary>
        /// This runs on a click and also when Escape triggers the form's CancelButton. It writes
        /// both selections and both template lists into the in-memory configuration, then saves the
        /// whole XML file under its configured name.
        /// </summary>
        private void SimpleButton_WgtRpt_Cancel_Clicked(object sender, EventArgs e)
        {
            UpdateConfiguration();

            MmDataManager.MmConfigManager.SaveXmlFile(MmDataManager.MmConfigManager.XMLFileName);
            Close();
        }

        private void SimpleButton_WgtRpt_OK_Clicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The country sets the window title and the heading text. For countries not listed, the
        /// heading keeps the text applied from resources by InitializeComponent. Only the
        /// Australian heading uses the spelling "Customize".
        /// </summary>
        private void WeightReportDialog_Load(object sender, EventArgs e)
        {
            try
            {
                if (MmDataManager.Country == ECountry.Hong_Kong || MmDataManager.Country == ECountry.Singapore)
                {
                    Text = MmDataManager.ProductName + " - Weight Reports";

                    Label_Heading_WgtReports.Text = "Print detailed and summarised weight reports from one of the predefined templates or " +
                        "use the ‘Customise’ option to design your own. These reports can also be created electronically for use with " +
                        "Adobe Acrobat or Microsoft Office.";
                }
                else if (MmDataManager.Country == ECountry.Australia)
                {
                    Text = MmDataManager.ProductName + " - Weight Reports";

                    Label_Heading_WgtReports.Text = "Print detailed and summarised weight reports from one of the predefined templates or " +
                        "use the ‘Customize’ option to design your own. These reports can also be created electronically for use with " +
                        "Adobe Acrobat or Microsoft Office.";
                }
                else if (MmDataManager.Country == ECountry.New_Zealand)
                {
                    Text = MmDataManager.ProductName + " - Weight Reports";

                    Label_Heading_WgtReports.Text = "Print detailed and summarised weight reports from one of the predefined templates or " +
                        "use the ‘Customise’ option to design your own. These reports can also be created electronically for use with " +
                        "Adobe Acrobat or Microsoft Office.";
                }


                // The icon is read from an embedded resource by its full manifest name. If no
                // resource has that name the stream is null and the designer's icon is kept.
                Stream iconStream;
                iconStream = Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                if (iconStream != null)
                {
                    Icon cadIcon = new Icon(iconStream);
                    this.Icon = cadIcon;
                    iconStream.Dispose();
                }

                // InitialiseSettings is inside the try, so a failure while reading the
                // configuration is shown in a message box titled with the product name and does
                // not stop the dialog from opening.
                InitialiseSettings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Configures the shared report engine, then rebuilds each combo and its backing list from
        /// the configuration. For each panel the token path is looked up once. Its "UserVal"
        /// attribute gives the remembered selection and its option values give the list of template
        /// entries.
        /// </summary>
        private void InitialiseSettings()
        {
            // These three setters must run before any preview, print or designer call, because
            // those calls rely on the engine's connection, sheet and data manager.
            m_Report.SetConnectionString(m_sConnectionString);
            m_Report.SetDrawingSheetNoAndJobNumber(m_sDrawingSheetNo, m_sProjectID);
            m_Report.SetDataManager(_mmDataManager);

            //Load the templates
            m_aWeightRepTemplates.Clear();
            // Both lists are cleared along with the combos so that the index pairing starts from
            // zero on every call.
            m_aWeightSummaryTemplates.Clear();

            String sTemplateFile = "";
            String sXmlPath;
            String sXmlPropName;
            String sTempName;
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightRpt/TemplateName");
            sXmlPropName = "UserVal";
            sTempName = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlPath, sXmlPropName);
            // A null result leaves the combo empty. The remembered name is still assigned as the
            // edit value below.
            String[] sTemplates = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlPath);
            combo_WgtRpt.Properties.Items.Clear();
            if (sTemplates != null)
            {
                for (int i = 0; i < sTemplates.Length; i++)
                {
                    sTemplateFile = sTemplates[i];
                    // Entries ending in ".repx" pass through GetReportTemplateFileName, but that
                    // method returns its argument unchanged. The combo text therefore equals the
                    // stored entry in every case, and the File.Exists checks elsewhere can use the
                    // combo text or the stored name as a path.
                    if (sTemplateFile.EndsWith(".repx"))
                    {
                        sTemplateFile = GetReportTemplateFileName(sTemplateFile);
                    }
                    combo_WgtRpt.Properties.Items.Add(sTemplateFile);
                    // The original entry is stored at the same index as the combo item just added,
                    // which keeps the two in step.
                    m_aWeightRepTemplates.Add(sTemplates[i]);
                }
            }
            // This restores the remembered selection. With the text editor disabled, the combo
            // shows it as the current value.
            combo_WgtRpt.EditValue = sTempName;

            // This is the same sequence for the summary panel, under the "WeightSumRpt" token.
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightSumRpt/TemplateName");
            sXmlPropName = "UserVal";
            sTempName = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlPath, sXmlPropName);
            sTemplates = MmDataManager.MmConfigManager.GetOptionConfigValue(sXmlPath);
            combo_WgtSum.Properties.Items.Clear();
            if (sTemplates != null)
            {
                for (int i = 0; i < sTemplates.Length; i++)
                {
                    sTemplateFile = sTemplates[i];
                    if (sTemplateFile.EndsWith(".repx"))
                    {
                        sTemplateFile = GetReportTemplateFileName(sTemplateFile);
                    }
                    combo_WgtSum.Properties.Items.Add(sTemplateFile);
                    m_aWeightSummaryTemplates.Add(sTemplates[i]);
                }
            }
            combo_WgtSum.EditValue = sTempName;
        }

        /// <summary>
        /// Returns its input unchanged: "C:\\t\\a.repx" gives "C:\\t\\a.repx". Every display name
        /// and listing check passes through here, so changing it would change how combo text and
        /// the stored paths relate.
        /// </summary>
        private static String GetReportTemplateFileName(String sRepTempPath)
        {
            return sRepTempPath;
        }

        /// <summary>
        /// Each selection change is written into the in-memory configuration at once. Preview and
        /// Print read from that attribute and not from the combo, so this handler is what makes
        /// them follow the user's choice.
        /// </summary>
        private void combo_WgtRpt_SelectedIndexChanged(object sender, EventArgs e)
        {
            String sXmlPath;
            String sXmlPropName;
            String sTempName;
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightRpt/TemplateName");
            sXmlPropName = "UserVal";
            sTempName = combo_WgtRpt.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlPath,
                sXmlPropName, sTempName);
        }

        /// <summary>
        /// This is the summary counterpart, written under the "WeightSumRpt" token.
        /// </summary>
        private void combo_WgtSum_SelectedIndexChanged(object sender, EventArgs e)
        {
            String sXmlPath;
            String sXmlPropName;
            String sTempName;
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightSumRpt/TemplateName");
            sXmlPropName = "UserVal";
            sTempName = combo_WgtSum.Text;
            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlPath,
                sXmlPropName, sTempName);
        }

        /// <summary>
        /// On OK the chosen path is appended to both the backing list and the combo, which keeps
        /// their indexes paired, and is then made the current value. Picking a file that is already
        /// listed adds a second copy, since no listing check is made here.
        /// </summary>
        private void btn_WgtRpt_Browse_Clicked(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Select a Report Template";
            open.InitialDirectory = m_sReportTemplateDir;
            open.RestoreDirectory = true;
            open.AddExtension = true;
            open.Filter = "Report Templates (*.repx) | *.repx";
            if (open.ShowDialog() == DialogResult.OK)
            {
                String sTempFile = open.FileName;
                m_aWeightRepTemplates.Add(sTempFile);
                combo_WgtRpt.Properties.Items.Add(sTempFile);
                combo_WgtRpt.EditValue = sTempFile;
            }
        }

        /// <summary>
        /// Same flow as the report Browse handler, for the summary combo and its list.
        /// </summary>
        private void btn_WgtSum_Browse_Clicked(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Select a Report Template";
            open.InitialDirectory = m_sReportTemplateDir;
            open.RestoreDirectory = true;
            open.AddExtension = true;
            open.Filter = "Report Templates (*.repx) | *.repx";
            if (open.ShowDialog() == DialogResult.OK)
            {
                String sTempFile = open.FileName;
                m_aWeightSummaryTemplates.Add(sTempFile);
                combo_WgtSum.Properties.Items.Add(sTempFile);
                combo_WgtSum.EditValue = sTempFile;
            }
        }

        /// <summary>
        /// The SelectedIndex is captured before any other work. The default branch below uses it to
        /// find the stored path for a user template.
        /// </summary>
        private void btn_WgtRpt_Customise_Clicked(object sender, EventArgs e)
        {
            int iTemplateIndex = combo_WgtRpt.SelectedIndex;
            // Only text ending in "repx" is treated as a file path and must exist. A built-in name
            // such as "Weight Report by Bars" skips the check and goes to the switch.
            if (combo_WgtRpt.Text.EndsWith("repx"))
            {
                if (!File.Exists(combo_WgtRpt.Text))
                {
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The file '{0}' does not exist. Please specify a valid file name", combo_WgtRpt.Text),
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string sCombo = combo_WgtRpt.Text;
            // Built-in names map to enum values, so the designer opens a predefined layout.
            // "Weight Report by Bars" and "Weight Report by All Scheduled Bars" both open the same
            // bar-by-bar layout.
            switch (sCombo)
            {
                case "Weight Report by Bars":
                case "Weight Report by All Scheduled Bars":
                    //Launch corresponding template report as selected on the combo box
                    m_Report.ShowWeightXtraDesignerFormat(EWeightReportTemplate.eWgtRepBarByBar);
                    break;
                case "Weight Report by Drawing Sheet":
                    m_Report.ShowWeightXtraDesignerFormat(EWeightReportTemplate.eWgtRepByDS);
                    break;
                case "Weight Report by Member": 	// membermarks (Australia)
                    m_Report.ShowWeightXtraDesignerFormat(EWeightReportTemplate.eWgtRepMemberMarks);
                    break;
                case "Weight Report by Release": 	// system line marks (Australia)
                    m_Report.ShowWeightXtraDesignerFormat(EWeightReportTemplate.eWgtRepSystemLineMarks);
                    break;
                default:
                    // Any name not matched above is taken as a user template. The combo's
                    // SelectedIndex picks the stored path from m_aWeightRepTemplates, so this
                    // relies on that list and the combo items being appended in the same order, as
                    // InitialiseSettings and the Browse handler do. When the text matches no item,
                    // the text itself is used as the path.
                    m_Report.ShowWeightXtraDesignerFormat(iTemplateIndex >= 0 ? m_aWeightRepTemplates[iTemplateIndex].ToString() : sCombo);
                    break;
            }

            //This is to add the newly created templates by the user to the array list
            String sTemp = "";
            ArrayList templates = null;
            // After the designer closes, any templates it saved that the combo does not already
            // list are appended to both the backing list and the combo, and the last one
            // becomes the selection.
            m_Report.GetCreatedTemplates(ref templates);
            // A null or empty result means the designer saved nothing new, and the selection is
            // left as it was.
            if ((templates != null) && (templates.Count > 0))
            {
                for (int iTemplates = 0; iTemplates < templates.Count; iTemplates++)
                {
                    sTemp = GetReportTemplateFileName((string)templates[iTemplates]);
                    // The check runs against the report combo, selected by 0, and compares display
                    // names. A template already listed is not added again, but it still ends up in
                    // sTemp.
                    if (!CheckIfTemplateIsListed(0, sTemp))
                    {
                        m_aWeightRepTemplates.Add(templates[iTemplates]);
                        combo_WgtRpt.Properties.Items.Add(sTemp);
                    }
                }
                //If a new template was created then select it
                combo_WgtRpt.EditValue = sTemp;
            }
        }

        /// <summary>
        /// Follows the same steps as the report Customise handler for the summary combo, except
        /// that the text is read before the file check.
        /// </summary>
        private void btn_WgtSum_Customise_Clicked(object sender, EventArgs e)
        {
            int iTemplateIndex = combo_WgtSum.SelectedIndex;

            string sCombo = combo_WgtSum.Text;
            if (combo_WgtSum.Text.EndsWith("repx"))
            {
                if (!File.Exists(combo_WgtSum.Text))
                {
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The file '{0}' does not exist. Please specify a valid file name", combo_WgtSum.Text),
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Several display names share one layout. Grade/Size and Type/Size open the
            // grade-and-size summary, and Shape Code and Bend Type open the shape-code summary.
            switch (sCombo)
            {
                case "Weight Summary by Grade/Size":
                case "Weight Summary by Type/Size":
                    //Launch weight Summary template
                    m_Report.ShowSummaryXtraDesignerFormat(ESummaryReportTemplate.eWgtSumGradeAndSize);
                    break;
                case "Weight Summary by Shape Code":
                case "Weight Summary by Bend Type":
                    m_Report.ShowSummaryXtraDesignerFormat(ESummaryReportTemplate.eWgtSumShapeCode);
                    break;
                case "Weight Summary by Bend Category":
                    m_Report.ShowSummaryXtraDesignerFormat(ESummaryReportTemplate.eWgtSumBendCategory);
                    break;
                case "Weight Summary by Drawing Sheet":
                    m_Report.ShowSummaryXtraDesignerFormat(ESummaryReportTemplate.eWgtSumDSP);
                    break;
                case "Weight Summary by Release":	// system line marks (Australia)
                    m_Report.ShowSummaryXtraDesignerFormat(ESummaryReportTemplate.eWgtSumSystemLineMarks);
                    break;
                case "Weight Summary by Member":   // membermarks (Australia)
                    m_Report.ShowSummaryXtraDesignerFormat(ESummaryReportTemplate.eWgtSumMemberMarks);
                    break;
                case "Weight Summary by Release Status":
                    m_Report.ShowSummaryXtraDesignerFormat(ESummaryReportTemplate.eWgtSumReleaseStatus);
                    break;
                default:
                    // An unmatched name takes the stored path at the combo's index from
                    // m_aWeightSummaryTemplates, or the text itself when nothing is selected. This
                    // depends on the same index pairing as the report panel.
                    m_Report.ShowSummaryXtraDesignerFormat(iTemplateIndex >= 0 ? m_aWeightSummaryTemplates[iTemplateIndex].ToString() : sCombo);
                    break;
            }
            //This is to add the newly created templates by the user to the array list
            String sTemp = "";
            ArrayList templates = null;
            // Any templates saved in the designer are added under the summary combo's listing
            // check, selected by 1.
            m_Report.GetCreatedTemplates(ref templates);
            if ((templates != null) && (templates.Count > 0))
            {
                for (int iTemplates = 0; iTemplates < templates.Count; iTemplates++)
                {
                    sTemp = GetReportTemplateFileName((string)templates[iTemplates]);
                    if (!CheckIfTemplateIsListed(1, sTemp))
                    {
                        m_aWeightSummaryTemplates.Add(templates[iTemplates]);
                        combo_WgtSum.Properties.Items.Add(sTemp);
                    }
                }
                //If a new template was created then select it
                combo_WgtSum.EditValue = sTemp;
            }
        }

        /// <summary>
        /// Reports whether any item in the chosen combo equals sTemplate, using a CompareTo result
        /// of 0. An iCombo of 0 searches the report combo and 1 the summary combo, and any other
        /// value returns false. The loop does not stop at the first match, so the whole list is
        /// always scanned.
        /// </summary>
        private bool CheckIfTemplateIsListed(int iCombo, String sTemplate)
        {
            bool bResult = false;
            switch (iCombo)
            {
                //First combo
                case 0:
                    for (int i = 0; i < combo_WgtRpt.Properties.Items.Count; i++)
                    {
                        if (combo_WgtRpt.Properties.Items[i].ToString().CompareTo(sTemplate) == 0)
                        {
                            bResult = true;
                        }
                    }
                    break;
                //Second Combo
                case 1:
                    for (int i = 0; i < combo_WgtSum.Properties.Items.Count; i++)
                    {
                        if (combo_WgtSum.Properties.Items[i].ToString().CompareTo(sTemplate) == 0)
                        {
                            bResult = true;
                        }
                    }
                    break;
            }
            return bResult;
        }


        /// <summary>
        /// The template name comes from the configuration attribute that the combo handler last
        /// wrote, not from the combo. A name ending in ".repx" must exist as a file and is opened
        /// by path. Otherwise the built-in name chooses an enum layout.
        /// </summary>
        private void btn_WgtRpt_Preview_Clicked(object sender, EventArgs e)
        {
            Cursor CursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            String sXmlPath;
            String sXmlPropName;
            String sTempName;
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightRpt/TemplateName");
            sXmlPropName = "UserVal";
            sTempName = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlPath, sXmlPropName);
            if (sTempName.EndsWith(".repx"))
            {
                if (!File.Exists(sTempName))
                {
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The file '{0}' does not exist. Please specify a valid file name", sTempName),
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_Report.ShowWeightXtraReportFormat(sTempName);
            }
            else
            {
                // A name that is neither a ".repx" path nor one of these four built-in names falls
                // through without showing anything.
                switch (sTempName)
                {
                    case "Weight Report by Bars":
                    case "Weight Report by All Scheduled Bars":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepBarByBar);
                        break;
                    case "Weight Report by Drawing Sheet":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepByDS);
                        break;
                    case "Weight Report by Member":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepMemberMarks);
                        break;
                    case "Weight Report by Release":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepSystemLineMarks);
                        break;
                }
            }

            // The previous cursor is restored only on this path. The early return for a missing
            // file leaves here before this line.
            Cursor.Current = CursorOld;
        }

        /// <summary>
        /// Mirrors the weight report preview for the summary panel, reading the "WeightSumRpt"
        /// attribute and calling the summary display methods.
        /// </summary>
        private void btn_WgtSum_Preview_Clicked(object sender, EventArgs e)
        {
            Cursor CursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            String sXmlPath;
            String sXmlPropName;
            String sTempName;
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightSumRpt/TemplateName");
            sXmlPropName = "UserVal";
            sTempName = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlPath, sXmlPropName);
            if (sTempName.EndsWith(".repx"))
            {
                if (!File.Exists(sTempName))
                {
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The file '{0}' does not exist. Please specify a valid file name", sTempName),
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_Report.ShowSummaryXtraReportFormat(sTempName);
            }
            else
            {
                // These are the same built-in names and layout mapping as
                // btn_WgtSum_Customise_Clicked, listed in a different order. Names not listed show
                // nothing.
                switch (sTempName)
                {
                    case "Weight Summary by Grade/Size":
                    case "Weight Summary by Type/Size":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumGradeAndSize);
                        break;
                    case "Weight Summary by Bend Category":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumBendCategory);
                        break;
                    case "Weight Summary by Shape Code":
                    case "Weight Summary by Bend Type":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumShapeCode);
                        break;
                    case "Weight Summary by Drawing Sheet":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumDSP);
                        break;
                    case "Weight Summary by Release":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumSystemLineMarks);
                        break;
                    case "Weight Summary by Member":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumMemberMarks);
                        break;
                    case "Weight Summary by Release Status":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumReleaseStatus);
                        break;
                }
            }

            Cursor.Current = CursorOld;
        }

        /// <summary>
        /// Copies each panel's current combo text into its "UserVal" attribute and its whole
        /// backing list into the option values. Each element is converted with ToString into a
        /// string array, and an empty list writes a zero-length array. This only changes the
        /// in-memory configuration. The Cancel handler saves the file afterwards.
        /// </summary>
        private void UpdateConfiguration()
        {
            String sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightRpt/TemplateName");
            String sXmlPropName = "UserVal";
            String sTempName = combo_WgtRpt.Text;

            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlPath,
                sXmlPropName, sTempName);

            // The list is written in full, Browse and designer additions included, so
            // InitialiseSettings lists those entries again on the next load.
            Int32 iCount = m_aWeightRepTemplates.Count;
            String[] slist = new String[iCount];
            for (int i = 0; i < iCount; i++)
            {
                slist[i] = m_aWeightRepTemplates[i].ToString();
            }
            MmDataManager.MmConfigManager.SetOptionConfigValue(sXmlPath, slist);

            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath("WeightSumRpt/TemplateName");
            sXmlPropName = "UserVal";
            sTempName = combo_WgtSum.Text;

            MmDataManager.MmConfigManager.SetAttribConfigValue(sXmlPath,
                sXmlPropName, sTempName);
            iCount = m_aWeightSummaryTemplates.Count;
            String[] sWeightSummarylist = new String[iCount];
            for (int i = 0; i < iCount; i++)
            {
                sWeightSummarylist[i] = m_aWeightSummaryTemplates[i].ToString();
            }
            MmDataManager.MmConfigManager.SetOptionConfigValue(sXmlPath, sWeightSummarylist);
        }

        /// <summary>
        /// Sets PrintReport on the shared data manager and then makes the same calls as the weight
        /// report preview. That flag is the only step that differs from btn_WgtRpt_Preview_Clicked.
        /// </summary>
        private void btn_WgtRpt_Print_Click(object sender, EventArgs e)
        {
            Cursor CursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            MmDataManager.PrintReport = true;
            String sXmlToken;
            String sXmlPath;
            String sXmlPropName;
            String sTempName;
            sXmlToken = "WeightRpt/TemplateName";
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath(sXmlToken);
            sXmlPropName = "UserVal";
            sTempName = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlPath, sXmlPropName);
            // As in preview, a stored ".repx" name must exist on disk. If it does not, the method
            // returns after the message and skips the cursor restore at the end.
            if (sTempName.EndsWith(".repx"))
            {
                if (!File.Exists(sTempName))
                {
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The file '{0}' does not exist. Please specify a valid file name", sTempName),
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_Report.ShowWeightXtraReportFormat(sTempName);
            }
            else
            {
                switch (sTempName)
                {
                    case "Weight Report by Bars":
                    case "Weight Report by All Scheduled Bars":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepBarByBar);
                        break;
                    case "Weight Report by Drawing Sheet":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepByDS);
                        break;
                    case "Weight Report by Member":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepMemberMarks);
                        break;
                    case "Weight Report by Release":
                        m_Report.ShowWeightXtraReportFormat(EWeightReportTemplate.eWgtRepSystemLineMarks);
                        break;
                }
            }
            Cursor.Current = CursorOld;
        }

        /// <summary>
        /// This is the summary counterpart of btn_WgtRpt_Print_Click. It sets PrintReport and then
        /// follows the summary preview logic with the "WeightSumRpt" attribute.
        /// </summary>
        private void btn_WgtSum_Print_Click(object sender, EventArgs e)
        {
            Cursor CursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            MmDataManager.PrintReport = true;
            String sXmlToken;
            String sXmlPath;
            String sXmlPropName;
            String sTempName;
            sXmlToken = "WeightSumRpt/TemplateName";
            sXmlPath = MmDataManager.MmConfigManager.GetXmlTokenPath(sXmlToken);
            sXmlPropName = "UserVal";
            sTempName = MmDataManager.MmConfigManager.GetAttribConfigValue(sXmlPath, sXmlPropName);

            if (sTempName.EndsWith(".repx"))
            {
                if (!File.Exists(sTempName))
                {
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "The file '{0}' does not exist. Please specify a valid file name", sTempName),
                        MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_Report.ShowSummaryXtraReportFormat(sTempName);
            }
            else
            {
                // The built-in name mapping matches btn_WgtSum_Preview_Clicked, and any other
                // non-".repx" name prints nothing.
                switch (sTempName)
                {
                    case "Weight Summary by Grade/Size":
                    case "Weight Summary by Type/Size":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumGradeAndSize);
                        break;
                    case "Weight Summary by Bend Category":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumBendCategory);
                        break;
                    case "Weight Summary by Shape Code":
                    case "Weight Summary by Bend Type":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumShapeCode);
                        break;
                    case "Weight Summary by Drawing Sheet":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumDSP);
                        break;
                    case "Weight Summary by Release":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumSystemLineMarks);
                        break;
                    case "Weight Summary by Member":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumMemberMarks);
                        break;
                    case "Weight Summary by Release Status":
                        m_Report.ShowSummaryXtraReportFormat(ESummaryReportTemplate.eWgtSumReleaseStatus);
                        break;
                }
            }
            Cursor.Current = CursorOld;
        }

    }
}
