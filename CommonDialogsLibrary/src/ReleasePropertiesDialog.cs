/*
 * Edits one release row in a modal form. On load it fills the tag-color and bar-paint-color list
 * boxes from configuration, copies the row's fields into the editors, disables the editable fields
 * when the row is ordered, and moves the upper fields up when sub-releases are off. The row and
 * the data manager must both be set before the form is shown, because Load, validation, the color
 * popups and help all dereference them. The OK button copies editor values back into the same row
 * object that the caller passed in. The color popups turn list positions into code strings taken
 * from the configuration "Code" list, which the "Color" display list has to match position for
 * position.
 */
using DevExpress.XtraEditors;
using MaterialManager.DataManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C = CommonDialogsLibrary.Properties.Resources;

namespace CommonDialogsLibrary
{
    internal partial class ReleasePropertiesDialog : Form
    {
        /// <summary>
        /// Supplies the product name, configuration lookups and feature flags. It stays null until
        /// SetDataManager is called.
        /// </summary>
        private MaterialDataManager MmDataManager;
        /// <summary>
        /// Edited in place: UpdateReleaseData writes into this same object, so the caller sees the
        /// changes through ReleaseRow without any copy being returned.
        /// </summary>
        private MmMaterialRelease releaseRow;

        /// <summary>
        /// Must be assigned before the form loads, because InitializeReleaseData reads every field
        /// from it without a null check.
        /// </summary>
        public MmMaterialRelease ReleaseRow
        {
            get { return this.releaseRow; }
            set { this.releaseRow = value; }
        }

        public ReleasePropertiesDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For an ordered release, turns off each label and editor pair that InitializeReleaseData
        /// fills, except the sub-release box. The disabled editors keep their loaded text, so
        /// pressing OK writes those same values back.
        /// </summary>
        private void DisableReleasePropertiesForOrderedRelease()
        {
            // An unordered release keeps every field editable.
            if (!releaseRow.IsOrdered) return;

            labelRelease.Enabled = false;
            textRelease.Enabled = false;

            labelDisplayJobNumber.Enabled = false;
            textDisplayJobNumber.Enabled = false;

            labelDrawingSetNumber.Enabled = false;
            textDrawingSetNumber.Enabled = false;

            labelDescription1.Enabled = false;
            textDescription1.Enabled = false;

            labelDescription2.Enabled = false;
            textDescription2.Enabled = false;

            labelPlacingTag.Enabled = false;
            textPlacingTag.Enabled = false;

            labelSheetNumber.Enabled = false;
            textSheetNumber.Enabled = false;

            labelPreparedBy.Enabled = false;
            textPreparedBy.Enabled = false;

            labelTagColor.Enabled = false;
            popupTagColor.Enabled = false;

            labelTagCode.Enabled = false;
            textTagCode.Enabled = false;

            labelBarPaintColor.Enabled = false;
            popupBarPaintColor.Enabled = false;

            labelReleaseGroupCode.Enabled = false;
            textReleaseGroupCode.Enabled = false;

            labelFabricationLocationCode.Enabled = false;
            textFabricationLocationCode.Enabled = false;

            labelRequestedShipDate.Enabled = false;
            dateEditRequestedShipDate.Enabled = false;

            labelFabricationDate.Enabled = false;
            dateEditFabricationDate.Enabled = false;

            labelLocationOnTruck.Enabled = false;
            textLocationOnTruck.Enabled = false;

            labelFootNote1.Enabled = false;
            textFootnote1.Enabled = false;

            labelFootnote2.Enabled = false;
            textFootnote2.Enabled = false;

            labelFootnote3.Enabled = false;
            textFootnote3.Enabled = false;

            labelFootnote4.Enabled = false;
            textFootnote4.Enabled = false;

            labelSubContract.Enabled = false;
            comboSubContract.Enabled = false;

            labelShippedFromJobInventory.Enabled = false;
            comboShippedFromJobInventory.Enabled = false;
        }

        #region Dialog

        /// <summary>
        /// Call this before showing the form. Without it, Load returns right after setting the
        /// icon, and the editors stay empty.
        /// </summary>
        public void SetDataManager(MaterialDataManager dataManager)
        {
            MmDataManager = dataManager;
        }

        /// <summary>
        /// The order of steps matters. The lists are filled before InitializeReleaseData so the
        /// SelectedIndex values it sets point at items that already exist. Fields are disabled only
        /// after they hold the row's values.
        /// </summary>
        private void ReleasePropertiesDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // set the icon

                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
                // If the embedded icon resource is missing, the form keeps its default icon.
                if (stream != null)
                {
                    Icon icon = new Icon(stream);
                    this.Icon = icon;
                    stream.Dispose();
                }

                // With no data manager, the caption, color lists and field values are never set.
                if (MmDataManager == null) return;

                this.Text = MmDataManager.ProductName + " - Release Properties";

                FillTagColors();
                FillBarPaintColors();

                // set the release data
                InitializeReleaseData();

                DisableReleasePropertiesForOrderedRelease();
                
                // When sub-releases are turned off, the sub-release row is hidden. Each pair
                // listed below, from job number through bar paint color, moves up by 31 pixels to
                // fill the gap. The pairs not listed here keep their designer positions.
                if ( !MmDataManager.IsSubReleaseEnabled )
                {
                    labelSubRelease.Visible = false;
                    textSubRelease.Visible = false;

                    labelDisplayJobNumber.Location = new Point(labelDisplayJobNumber.Location.X, labelDisplayJobNumber.Location.Y - 31);
                    textDisplayJobNumber.Location = new Point(textDisplayJobNumber.Location.X, textDisplayJobNumber.Location.Y - 31);

                    labelDrawingSetNumber.Location = new Point(labelDrawingSetNumber.Location.X, labelDrawingSetNumber.Location.Y - 31);
                    textDrawingSetNumber.Location = new Point(textDrawingSetNumber.Location.X, textDrawingSetNumber.Location.Y - 31);

                    labelDescription1.Location = new Point(labelDescription1.Location.X, labelDescription1.Location.Y - 31);
                    textDescription1.Location = new Point(textDescription1.Location.X, textDescription1.Location.Y - 31);
                    labelDescription2.Location = new Point(labelDescription2.Location.X, labelDescription2.Location.Y - 31);
                    textDescription2.Location = new Point(textDescription2.Location.X, textDescription2.Location.Y - 31);

                    labelPlacingTag.Location = new Point(labelPlacingTag.Location.X, labelPlacingTag.Location.Y - 31);
                    textPlacingTag.Location = new Point(textPlacingTag.Location.X, textPlacingTag.Location.Y - 31);

                    labelSheetNumber.Location = new Point(labelSheetNumber.Location.X, labelSheetNumber.Location.Y - 31);
                    textSheetNumber.Location = new Point(textSheetNumber.Location.X, textSheetNumber.Location.Y - 31);

                    labelPreparedBy.Location = new Point(labelPreparedBy.Location.X, labelPreparedBy.Location.Y - 31);
                    textPreparedBy.Location = new Point(textPreparedBy.Location.X, textPreparedBy.Location.Y - 31);

                    labelTagColor.Location = new Point(labelTagColor.Location.X, labelTagColor.Location.Y - 31);
                    popupTagColor.Location = new Point(popupTagColor.Location.X, popupTagColor.Location.Y - 31);
                    
                    labelTagCode.Location = new Point(labelTagCode.Location.X, labelTagCode.Location.Y - 31);
                    textTagCode.Location = new Point(textTagCode.Location.X, textTagCode.Location.Y - 31);

                    labelBarPaintColor.Location = new Point(labelBarPaintColor.Location.X, labelBarPaintColor.Location.Y - 31);
                    popupBarPaintColor.Location = new Point(popupBarPaintColor.Location.X, popupBarPaintColor.Location.Y - 31);
                }

            }
            catch (Exception ex)
            {
                // Any failure during load is rethrown as MmException. The original message is kept
                // and the original exception becomes the inner exception.
                throw new MmException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies the row into the editors. Tag and bar paint colors are stored as one code per
        /// character, and each character is mapped to a list position. For example, a tag color
        /// "AB" selects the index of "A" in the top-left list and "B" in the top-centre list, and
        /// leaves the top-right list unselected.
        /// </summary>
        private void InitializeReleaseData()
        {
            textDisplayJobNumber.Text = releaseRow.DisplayJobNumber;
            textRelease.Text = releaseRow.ReleaseNumber;

            textDescription1.Text = releaseRow.Description1;
            textDescription2.Text = releaseRow.Description2;

            textPlacingTag.Text = releaseRow.PlacingTag;
            textSheetNumber.Text = releaseRow.SheetNumber;
            textPreparedBy.Text = releaseRow.PreparedBy;

            string tagColor = releaseRow.TagColor;
            if (!string.IsNullOrEmpty(tagColor))
            {
                // A code not found in configuration gives -1, which leaves that list with no
                // selection.
                listTopLeftTagColor.SelectedIndex = GetTagColorIndex(tagColor.Substring(0, 1));
                if (tagColor.Length > 1)
                    listTopCentreTagColor.SelectedIndex = GetTagColorIndex(tagColor.Substring(1, 1));
                if (tagColor.Length > 2)
                    listTopRightTagColor.SelectedIndex = GetTagColorIndex(tagColor.Substring(2, 1));

                // The popup shows the stored string as it is, not a string rebuilt from the list
                // selections, so codes that were not found still appear here.
                popupTagColor.EditValue = tagColor;
            }
            textTagCode.Text = releaseRow.TagCode;

            string barPaintColor = releaseRow.BarPaintColor;
            if (!string.IsNullOrEmpty(barPaintColor))
            {
                listEndBarPaintColor.SelectedIndex = GetBarPaintColorIndex(barPaintColor.Substring(0, 1));
                if (barPaintColor.Length > 1)
                    listBandBarPaintColor.SelectedIndex = GetBarPaintColorIndex(barPaintColor.Substring(1, 1));

                popupBarPaintColor.EditValue = barPaintColor;
            }
            textReleaseGroupCode.Text = releaseRow.ReleaseGroupCode;
            textFabricationLocationCode.Text = releaseRow.FabricationLocationCode;

            DateTime requestedShipDate = releaseRow.RequestedShipDate;
            // DateTime.MinValue marks "no date" and is shown as a blank editor. UpdateReleaseData
            // turns blank text back into MinValue, so an empty date survives a round trip.
            if (requestedShipDate != DateTime.MinValue)
            {
                this.dateEditRequestedShipDate.DateTime = Convert.ToDateTime(releaseRow.RequestedShipDate);
            }
            else
            {
                this.dateEditRequestedShipDate.EditValue = string.Empty;
            }

            DateTime fabricationDate = releaseRow.RequestedFabricationDate;
            if (fabricationDate != DateTime.MinValue)
            {
                this.dateEditFabricationDate.DateTime = Convert.ToDateTime(releaseRow.RequestedFabricationDate);
            }
            else
            {
                this.dateEditFabricationDate.EditValue = string.Empty;
            }

            textLocationOnTruck.Text = releaseRow.LocationOnTruck;
            textFootnote1.Text = releaseRow.FootNotes1;
            textFootnote2.Text = releaseRow.FootNotes2;
            textFootnote3.Text = releaseRow.FootNotes3;
            textFootnote4.Text = releaseRow.FootNotes4;

            // True selects item 0 and false selects item 1. UpdateReleaseData later parses the
            // selected text with Convert.ToBoolean, so the resource items must be text it accepts,
            // with the true value first.
            if (releaseRow.SubContract)
            {
                this.comboSubContract.SelectedIndex = 0;
            }
            else if (!releaseRow.SubContract)
            {
                this.comboSubContract.SelectedIndex = 1;
            }
            else
            {
                this.comboSubContract.EditValue = string.Empty;
            }

            if (releaseRow.ShippedFromJobInventory)
            {
                this.comboShippedFromJobInventory.SelectedIndex = 0;
            }
            else if (!releaseRow.ShippedFromJobInventory)
            {
                this.comboShippedFromJobInventory.SelectedIndex = 1;
            }
            else
            {
                this.comboShippedFromJobInventory.EditValue = string.Empty;
            }

            textDrawingSetNumber.Text = releaseRow.DrawingSetNumber;
            textSubRelease.Text = releaseRow.SubRelease;
        }

        /// <summary>
        /// Writes the editors back into releaseRow. The release number and sub-release are shown in
        /// the form but are not copied back by this method.
        /// </summary>
        private void UpdateReleaseData()
        {
            // set the new release data
            releaseRow.DisplayJobNumber = textDisplayJobNumber.Text;

            releaseRow.Description1 = this.textDescription1.Text;
            releaseRow.Description2 = this.textDescription2.Text;

            releaseRow.PlacingTag = textPlacingTag.Text;
            releaseRow.SheetNumber = textSheetNumber.Text;
            releaseRow.PreparedBy = textPreparedBy.Text;

            // Holds either the code string built by the tag color OK button or the value loaded at
            // startup, and the user may also have typed into it.
            releaseRow.TagColor = popupTagColor.Text;
            releaseRow.TagCode = textTagCode.Text;

            releaseRow.BarPaintColor = popupBarPaintColor.Text;

            releaseRow.ReleaseGroupCode = textReleaseGroupCode.Text;
            releaseRow.FabricationLocationCode = textFabricationLocationCode.Text;
            // A blank date editor is stored as DateTime.MinValue, matching how
            // InitializeReleaseData reads it.
            if (!string.IsNullOrEmpty(this.dateEditRequestedShipDate.Text))
            {
                releaseRow.RequestedShipDate = this.dateEditRequestedShipDate.DateTime;
            }
            else
            {
                releaseRow.RequestedShipDate = DateTime.MinValue;
            }

            if (!string.IsNullOrEmpty(this.dateEditFabricationDate.Text))
            {
                releaseRow.RequestedFabricationDate = this.dateEditFabricationDate.DateTime;
            }
            else
            {
                releaseRow.RequestedFabricationDate = DateTime.MinValue;
            }

            releaseRow.LocationOnTruck = this.textLocationOnTruck.Text;
            releaseRow.FootNotes1 = textFootnote1.Text;
            releaseRow.FootNotes2 = textFootnote2.Text;
            releaseRow.FootNotes3 = textFootnote3.Text;
            releaseRow.FootNotes4 = textFootnote4.Text;
            // Empty combo text leaves the row's current flag unchanged. Any other text goes
            // through Convert.ToBoolean, which throws FormatException for text that is not a true
            // or false value.
            if (!string.IsNullOrEmpty(this.comboSubContract.Text))
            {
                releaseRow.SubContract = Convert.ToBoolean(this.comboSubContract.Text, CultureInfo.InvariantCulture);
            }
            if (!string.IsNullOrEmpty(this.comboShippedFromJobInventory.Text))
            {
                releaseRow.ShippedFromJobInventory = Convert.ToBoolean(this.comboShippedFromJobInventory.Text, CultureInfo.InvariantCulture);
            }
            releaseRow.DrawingSetNumber = textDrawingSetNumber.Text;
        }

        /// <summary>
        /// Reads the "Color" attribute of each configured tag color and adds the same list to all
        /// three list boxes. Item i in each box stands for code i in the "Code" list. Items are
        /// appended without clearing, so this runs once per load.
        /// </summary>
        private void FillTagColors()
        {
            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ProductionOutputConfig/Jalvelin/TagColors/List");
            string attributeName = "Color";
            string[] tagColors = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlTokenPath, attributeName);
            for (int i = 0; i < tagColors.Length; i++)
            {
                listTopLeftTagColor.Items.Add(tagColors[i]);
                listTopCentreTagColor.Items.Add(tagColors[i]);
                listTopRightTagColor.Items.Add(tagColors[i]);
            }
        }

        /// <summary>
        /// Does the same as FillTagColors for the two bar paint lists: the end list and the band
        /// list.
        /// </summary>
        private void FillBarPaintColors()
        {
            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ProductionOutputConfig/Jalvelin/BarPaintColors/List");
            string attributeName = "Color";
            string[] barPaintColors = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlTokenPath, attributeName);
            for (int i = 0; i < barPaintColors.Length; i++)
            {
                listEndBarPaintColor.Items.Add(barPaintColors[i]);
                listBandBarPaintColor.Items.Add(barPaintColors[i]);
            }
        }

        /// <summary>
        /// Reads the code list from configuration again on each call and returns the position of
        /// the first case-insensitive match, or -1 if there is none. For example, with codes
        /// {"R","G"} the input "g" returns 1.
        /// </summary>
        private int GetTagColorIndex(string tagColorCode)
        {
            int index = -1;

            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ProductionOutputConfig/Jalvelin/TagColors/List");
            string attributeName = "Code";
            string[] tagColors = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlTokenPath, attributeName);
            for (int i = 0; i < tagColors.Length; i++)
            {
                if (tagColors[i].Equals(tagColorCode, StringComparison.InvariantCultureIgnoreCase))
                    return i;
            }
            return index;
        }

        /// <summary>
        /// Works the same way as GetTagColorIndex, but over the bar paint color codes.
        /// </summary>
        private int GetBarPaintColorIndex(string barPaintColorCode)
        {
            int index = -1;

            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ProductionOutputConfig/Jalvelin/BarPaintColors/List");
            string attributeName = "Code";
            string[] barPaintColors = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlTokenPath, attributeName);

            for (int i = 0; i < barPaintColors.Length; i++)
            {
                if (barPaintColors[i].Equals(barPaintColorCode, StringComparison.InvariantCultureIgnoreCase))
                    return i;
            }
            return index;
        }

        #endregion //Dialog

        #region Buttons Event Handlers

        /// <summary>
        /// Runs before the form closes with DialogResult.OK, so the row already holds the new
        /// values when ShowDialog returns.
        /// </summary>
        private void buttonJalvelinOK_Click(object sender, EventArgs e)
        {
            UpdateReleaseData();
        }

        /// <summary>
        /// Closes the popup and rebuilds the three-part tag code from the list positions. A list
        /// with no selection falls back to the first code. For example, with codes {"A","B","C"},
        /// top-left at index 2, centre unselected and right at index 1, the result is "CAB".
        /// </summary>
        private void buttonTagColorOK_Click(object sender, EventArgs e)
        {
            this.popupTagColor.ClosePopup();

            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ProductionOutputConfig/Jalvelin/TagColors/List");
            // If the configuration path is empty, the popup still closes but its text stays
            // unchanged.
            if (string.IsNullOrEmpty(xmlTokenPath)) 
                return;
            string attributeName = "Code";
            string[] tagColors = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlTokenPath, attributeName);

            string topLeftTagColor;
            // The fallback to index 0 assumes the configured code list has at least one entry.
            if (this.listTopLeftTagColor.SelectedIndex == -1)
                topLeftTagColor = tagColors[0];
            else
                topLeftTagColor = tagColors[this.listTopLeftTagColor.SelectedIndex];

            string topCentreTagColor;
            if (this.listTopCentreTagColor.SelectedIndex == -1)
                topCentreTagColor = tagColors[0];
            else
                topCentreTagColor = tagColors[this.listTopCentreTagColor.SelectedIndex];

            string topRightTagColor;
            if (this.listTopRightTagColor.SelectedIndex == -1)
                topRightTagColor = tagColors[0];
            else
                topRightTagColor = tagColors[this.listTopRightTagColor.SelectedIndex];

            // The three codes are joined left, centre, right with no separator. That is the same
            // order InitializeReleaseData uses when it reads characters 0, 1 and 2 back.
            string result = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", topLeftTagColor, topCentreTagColor, topRightTagColor);

            this.popupTagColor.Text = result;
        }

        /// <summary>
        /// Builds a two-part code, end color then band color, in the same way as the tag color
        /// handler. An unselected list again falls back to the first configured code.
        /// </summary>
        private void buttonBarPaintColorOk_Click(object sender, EventArgs e)
        {
            this.popupBarPaintColor.ClosePopup();

            string xmlTokenPath = MmDataManager.MmConfigManager.GetXmlTokenPath("ReleaseOrder/ProductionOutputConfig/Jalvelin/BarPaintColors/List");
            if (string.IsNullOrEmpty(xmlTokenPath)) 
                return;
            string attributeName = "Code";
            string[] barPaintColors = MmDataManager.MmConfigManager.GetOptionAttribValues(xmlTokenPath, attributeName);

            string endBarPaintColor;
            if (this.listEndBarPaintColor.SelectedIndex == -1)
                endBarPaintColor = barPaintColors[0];
            else
                endBarPaintColor = barPaintColors[this.listEndBarPaintColor.SelectedIndex];

            string bandBarPaintColor;
            if (this.listBandBarPaintColor.SelectedIndex == -1)
                bandBarPaintColor = barPaintColors[0];
            else
                bandBarPaintColor = barPaintColors[this.listBandBarPaintColor.SelectedIndex];

            // The end code comes first and the band code second. This matches the character order
            // that InitializeReleaseData reads.
            string result = string.Format(CultureInfo.InvariantCulture, "{0}{1}", endBarPaintColor, bandBarPaintColor);

            this.popupBarPaintColor.Text = result;
        }

        /// <summary>
        /// Points the help system at the application path reported by the data manager, then opens
        /// the release properties topic for this window.
        /// </summary>
        private void buttonJalvelinHelp_Click(object sender, EventArgs e)
        {
            string path = null;
            MmDataManager.GetApplicationPath(ref path);
            Help.SetInstalledPath(path);
            Help.ShowHelp(this.Handle, "RCD_Release_Properties");
        }
        #endregion // Buttons

        #region Validation

        private void DescriptionLine1_Validating(object sender, CancelEventArgs e)
        {
            if (!MmDataManager.IsAlwaysUpdateReleaseDescriptionLine1()) return;

            bool isUsingDefault = string.Equals(MmDataManager.GetReleaseDescriptionLine1DefaultVal(), ReleaseDialog.ReleaseDescriptionCaption);

            if (!isUsingDefault) return;

            ValidateDescriptionField(textDescription1, e);
        }

        private void DescriptionLine2_Validating(object sender, CancelEventArgs e)
        {
            if (!MmDataManager.IsAlwaysUpdateReleaseDescriptionLine2()) return;

            bool isUsingDefault = string.Equals(MmDataManager.GetReleaseDescriptionLine2DefaultVal(), ReleaseDialog.ReleaseDescriptionCaption);

            if (!isUsingDefault) return;

            ValidateDescriptionField(textDescription2, e);
        }

        /// <summary>
        /// On failure, shows the message on the editor and cancels validation, which keeps focus in
        /// the field until the text passes.
        /// </summary>
        private void ValidateDescriptionField(TextEdit textEdit, CancelEventArgs e)
        {
            string message;
            bool validateSuccess = ValidateDescriptionField(textEdit.Text, out message);

            if (validateSuccess) return;

            textEdit.ErrorText = message;
            e.Cancel = true;
        }

        /// <summary>
        /// Checks for commas first, so text that has a comma and is also too long reports only the
        /// comma message. For example, with a maximum of 20, a 25-character line without commas
        /// fails with the length message formatted with 20.
        /// </summary>
        private bool ValidateDescriptionField(string descriptionLineInput, out string errorMessage)
        {
            bool containsCommas = descriptionLineInput.Contains(",");

            if (containsCommas)
            {
                errorMessage = C.Warning_Commas_Not_Permitted_In_DescriptionLine;
                return false;
            }

            // This limit comes from the data manager and is checked in addition to the fixed
            // MaxLength set on the editor in the designer.
            int maximumLength = MmDataManager.GetReleaseDescriptionMaximumLength();

            if (descriptionLineInput.Length > maximumLength)
            {
                errorMessage = string.Format(CultureInfo.InvariantCulture, C.Warning_Description_Line_MaxLength, maximumLength);
                return false;
            }

            errorMessage = null;
            return true;
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
