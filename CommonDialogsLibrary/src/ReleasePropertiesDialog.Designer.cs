namespace CommonDialogsLibrary
{
    internal partial class ReleasePropertiesDialog
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleasePropertiesDialog));
            this.groupReleaseProperties = new System.Windows.Forms.GroupBox();
            this.textSubRelease = new DevExpress.XtraEditors.TextEdit();
            this.labelSubRelease = new DevExpress.XtraEditors.LabelControl();
            this.textDrawingSetNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelDrawingSetNumber = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerBarPaintColor = new DevExpress.XtraEditors.PopupContainerControl();
            this.buttonBarPaintColorOk = new DevExpress.XtraEditors.SimpleButton();
            this.listBandBarPaintColor = new DevExpress.XtraEditors.ListBoxControl();
            this.labelBandBarPaintColor = new DevExpress.XtraEditors.LabelControl();
            this.listEndBarPaintColor = new DevExpress.XtraEditors.ListBoxControl();
            this.labelEndBarPaintColor = new DevExpress.XtraEditors.LabelControl();
            this.dateEditFabricationDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEditRequestedShipDate = new DevExpress.XtraEditors.DateEdit();
            this.comboSubContract = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelSubContract = new DevExpress.XtraEditors.LabelControl();
            this.comboShippedFromJobInventory = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popupContainerTagColor = new DevExpress.XtraEditors.PopupContainerControl();
            this.buttonTagColorOK = new DevExpress.XtraEditors.SimpleButton();
            this.listTopRightTagColor = new DevExpress.XtraEditors.ListBoxControl();
            this.labelTopRightTagColor = new DevExpress.XtraEditors.LabelControl();
            this.listTopCentreTagColor = new DevExpress.XtraEditors.ListBoxControl();
            this.labelTopCentreTagColor = new DevExpress.XtraEditors.LabelControl();
            this.listTopLeftTagColor = new DevExpress.XtraEditors.ListBoxControl();
            this.labelTopLeftTagColor = new DevExpress.XtraEditors.LabelControl();
            this.popupBarPaintColor = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupTagColor = new DevExpress.XtraEditors.PopupContainerEdit();
            this.textFootnote4 = new DevExpress.XtraEditors.TextEdit();
            this.labelFootnote4 = new DevExpress.XtraEditors.LabelControl();
            this.textFootnote3 = new DevExpress.XtraEditors.TextEdit();
            this.labelFootnote3 = new DevExpress.XtraEditors.LabelControl();
            this.textFootnote2 = new DevExpress.XtraEditors.TextEdit();
            this.labelFootnote2 = new DevExpress.XtraEditors.LabelControl();
            this.textFootnote1 = new DevExpress.XtraEditors.TextEdit();
            this.labelFootNote1 = new DevExpress.XtraEditors.LabelControl();
            this.labelBarPaintColor = new DevExpress.XtraEditors.LabelControl();
            this.textTagCode = new DevExpress.XtraEditors.TextEdit();
            this.labelTagCode = new DevExpress.XtraEditors.LabelControl();
            this.labelTagColor = new DevExpress.XtraEditors.LabelControl();
            this.textPlacingTag = new DevExpress.XtraEditors.TextEdit();
            this.labelPlacingTag = new DevExpress.XtraEditors.LabelControl();
            this.textLocationOnTruck = new DevExpress.XtraEditors.TextEdit();
            this.labelLocationOnTruck = new DevExpress.XtraEditors.LabelControl();
            this.labelFabricationDate = new DevExpress.XtraEditors.LabelControl();
            this.labelRequestedShipDate = new DevExpress.XtraEditors.LabelControl();
            this.textFabricationLocationCode = new DevExpress.XtraEditors.TextEdit();
            this.labelFabricationLocationCode = new DevExpress.XtraEditors.LabelControl();
            this.textReleaseGroupCode = new DevExpress.XtraEditors.TextEdit();
            this.labelReleaseGroupCode = new DevExpress.XtraEditors.LabelControl();
            this.textPreparedBy = new DevExpress.XtraEditors.TextEdit();
            this.textSheetNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelPreparedBy = new DevExpress.XtraEditors.LabelControl();
            this.labelSheetNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelShippedFromJobInventory = new DevExpress.XtraEditors.LabelControl();
            this.textDescription2 = new DevExpress.XtraEditors.TextEdit();
            this.labelDescription2 = new DevExpress.XtraEditors.LabelControl();
            this.textDescription1 = new DevExpress.XtraEditors.TextEdit();
            this.labelDescription1 = new DevExpress.XtraEditors.LabelControl();
            this.textRelease = new DevExpress.XtraEditors.TextEdit();
            this.labelRelease = new DevExpress.XtraEditors.LabelControl();
            this.textDisplayJobNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelDisplayJobNumber = new DevExpress.XtraEditors.LabelControl();
            this.buttonJalvelinHelp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonJalvelinCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonJalvelinOK = new DevExpress.XtraEditors.SimpleButton();
            this.descriptionPanel = new System.Windows.Forms.Panel();
            this.dlgDescription = new System.Windows.Forms.Label();
            this.groupReleaseProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSubRelease.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDrawingSetNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerBarPaintColor)).BeginInit();
            this.popupContainerBarPaintColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBandBarPaintColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listEndBarPaintColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFabricationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFabricationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestedShipDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestedShipDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubContract.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboShippedFromJobInventory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerTagColor)).BeginInit();
            this.popupContainerTagColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listTopRightTagColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTopCentreTagColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTopLeftTagColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupBarPaintColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTagColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTagCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPlacingTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLocationOnTruck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFabricationLocationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textReleaseGroupCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPreparedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSheetNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDescription2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDescription1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRelease.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDisplayJobNumber.Properties)).BeginInit();
            this.descriptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupReleaseProperties
            // 
            this.groupReleaseProperties.Controls.Add(this.textSubRelease);
            this.groupReleaseProperties.Controls.Add(this.labelSubRelease);
            this.groupReleaseProperties.Controls.Add(this.textDrawingSetNumber);
            this.groupReleaseProperties.Controls.Add(this.labelDrawingSetNumber);
            this.groupReleaseProperties.Controls.Add(this.popupContainerBarPaintColor);
            this.groupReleaseProperties.Controls.Add(this.dateEditFabricationDate);
            this.groupReleaseProperties.Controls.Add(this.dateEditRequestedShipDate);
            this.groupReleaseProperties.Controls.Add(this.comboSubContract);
            this.groupReleaseProperties.Controls.Add(this.labelSubContract);
            this.groupReleaseProperties.Controls.Add(this.comboShippedFromJobInventory);
            this.groupReleaseProperties.Controls.Add(this.popupContainerTagColor);
            this.groupReleaseProperties.Controls.Add(this.popupBarPaintColor);
            this.groupReleaseProperties.Controls.Add(this.popupTagColor);
            this.groupReleaseProperties.Controls.Add(this.textFootnote4);
            this.groupReleaseProperties.Controls.Add(this.labelFootnote4);
            this.groupReleaseProperties.Controls.Add(this.textFootnote3);
            this.groupReleaseProperties.Controls.Add(this.labelFootnote3);
            this.groupReleaseProperties.Controls.Add(this.textFootnote2);
            this.groupReleaseProperties.Controls.Add(this.labelFootnote2);
            this.groupReleaseProperties.Controls.Add(this.textFootnote1);
            this.groupReleaseProperties.Controls.Add(this.labelFootNote1);
            this.groupReleaseProperties.Controls.Add(this.labelBarPaintColor);
            this.groupReleaseProperties.Controls.Add(this.textTagCode);
            this.groupReleaseProperties.Controls.Add(this.labelTagCode);
            this.groupReleaseProperties.Controls.Add(this.labelTagColor);
            this.groupReleaseProperties.Controls.Add(this.textPlacingTag);
            this.groupReleaseProperties.Controls.Add(this.labelPlacingTag);
            this.groupReleaseProperties.Controls.Add(this.textLocationOnTruck);
            this.groupReleaseProperties.Controls.Add(this.labelLocationOnTruck);
            this.groupReleaseProperties.Controls.Add(this.labelFabricationDate);
            this.groupReleaseProperties.Controls.Add(this.labelRequestedShipDate);
            this.groupReleaseProperties.Controls.Add(this.textFabricationLocationCode);
            this.groupReleaseProperties.Controls.Add(this.labelFabricationLocationCode);
            this.groupReleaseProperties.Controls.Add(this.textReleaseGroupCode);
            this.groupReleaseProperties.Controls.Add(this.labelReleaseGroupCode);
            this.groupReleaseProperties.Controls.Add(this.textPreparedBy);
            this.groupReleaseProperties.Controls.Add(this.textSheetNumber);
            this.groupReleaseProperties.Controls.Add(this.labelPreparedBy);
            this.groupReleaseProperties.Controls.Add(this.labelSheetNumber);
            this.groupReleaseProperties.Controls.Add(this.labelShippedFromJobInventory);
            this.groupReleaseProperties.Controls.Add(this.textDescription2);
            this.groupReleaseProperties.Controls.Add(this.labelDescription2);
            this.groupReleaseProperties.Controls.Add(this.textDescription1);
            this.groupReleaseProperties.Controls.Add(this.labelDescription1);
            this.groupReleaseProperties.Controls.Add(this.textRelease);
            this.groupReleaseProperties.Controls.Add(this.labelRelease);
            this.groupReleaseProperties.Controls.Add(this.textDisplayJobNumber);
            this.groupReleaseProperties.Controls.Add(this.labelDisplayJobNumber);
            resources.ApplyResources(this.groupReleaseProperties, "groupReleaseProperties");
            this.groupReleaseProperties.Name = "groupReleaseProperties";
            this.groupReleaseProperties.TabStop = false;
            // 
            // textSubRelease
            // 
            resources.ApplyResources(this.textSubRelease, "textSubRelease");
            this.textSubRelease.Name = "textSubRelease";
            // 
            // labelSubRelease
            // 
            resources.ApplyResources(this.labelSubRelease, "labelSubRelease");
            this.labelSubRelease.Name = "labelSubRelease";
            // 
            // textDrawingSetNumber
            // 
            resources.ApplyResources(this.textDrawingSetNumber, "textDrawingSetNumber");
            this.textDrawingSetNumber.Name = "textDrawingSetNumber";
            this.textDrawingSetNumber.Properties.MaxLength = 20;
            // 
            // labelDrawingSetNumber
            // 
            resources.ApplyResources(this.labelDrawingSetNumber, "labelDrawingSetNumber");
            this.labelDrawingSetNumber.Name = "labelDrawingSetNumber";
            // 
            // popupContainerBarPaintColor
            // 
            this.popupContainerBarPaintColor.Controls.Add(this.buttonBarPaintColorOk);
            this.popupContainerBarPaintColor.Controls.Add(this.listBandBarPaintColor);
            this.popupContainerBarPaintColor.Controls.Add(this.labelBandBarPaintColor);
            this.popupContainerBarPaintColor.Controls.Add(this.listEndBarPaintColor);
            this.popupContainerBarPaintColor.Controls.Add(this.labelEndBarPaintColor);
            resources.ApplyResources(this.popupContainerBarPaintColor, "popupContainerBarPaintColor");
            this.popupContainerBarPaintColor.Name = "popupContainerBarPaintColor";
            // 
            // buttonBarPaintColorOk
            // 
            resources.ApplyResources(this.buttonBarPaintColorOk, "buttonBarPaintColorOk");
            this.buttonBarPaintColorOk.Name = "buttonBarPaintColorOk";
            this.buttonBarPaintColorOk.Click += new System.EventHandler(this.buttonBarPaintColorOk_Click);
            // 
            // listBandBarPaintColor
            // 
            resources.ApplyResources(this.listBandBarPaintColor, "listBandBarPaintColor");
            this.listBandBarPaintColor.Name = "listBandBarPaintColor";
            // 
            // labelBandBarPaintColor
            // 
            this.labelBandBarPaintColor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelBandBarPaintColor, "labelBandBarPaintColor");
            this.labelBandBarPaintColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.labelBandBarPaintColor.Name = "labelBandBarPaintColor";
            // 
            // listEndBarPaintColor
            // 
            resources.ApplyResources(this.listEndBarPaintColor, "listEndBarPaintColor");
            this.listEndBarPaintColor.Name = "listEndBarPaintColor";
            // 
            // labelEndBarPaintColor
            // 
            this.labelEndBarPaintColor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelEndBarPaintColor, "labelEndBarPaintColor");
            this.labelEndBarPaintColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.labelEndBarPaintColor.Name = "labelEndBarPaintColor";
            // 
            // dateEditFabricationDate
            // 
            resources.ApplyResources(this.dateEditFabricationDate, "dateEditFabricationDate");
            this.dateEditFabricationDate.Name = "dateEditFabricationDate";
            this.dateEditFabricationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditFabricationDate.Properties.Buttons"))))});
            this.dateEditFabricationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditFabricationDate.Properties.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.dateEditFabricationDate.Properties.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
            this.dateEditFabricationDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditFabricationDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // dateEditRequestedShipDate
            // 
            resources.ApplyResources(this.dateEditRequestedShipDate, "dateEditRequestedShipDate");
            this.dateEditRequestedShipDate.Name = "dateEditRequestedShipDate";
            this.dateEditRequestedShipDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditRequestedShipDate.Properties.Buttons"))))});
            this.dateEditRequestedShipDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditRequestedShipDate.Properties.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
            this.dateEditRequestedShipDate.Properties.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
            this.dateEditRequestedShipDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditRequestedShipDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // comboSubContract
            // 
            resources.ApplyResources(this.comboSubContract, "comboSubContract");
            this.comboSubContract.Name = "comboSubContract";
            this.comboSubContract.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboSubContract.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSubContract.Properties.Buttons"))))});
            this.comboSubContract.Properties.Items.AddRange(new object[] {
            resources.GetString("comboSubContract.Properties.Items"),
            resources.GetString("comboSubContract.Properties.Items1")});
            this.comboSubContract.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelSubContract
            // 
            resources.ApplyResources(this.labelSubContract, "labelSubContract");
            this.labelSubContract.Name = "labelSubContract";
            // 
            // comboShippedFromJobInventory
            // 
            resources.ApplyResources(this.comboShippedFromJobInventory, "comboShippedFromJobInventory");
            this.comboShippedFromJobInventory.Name = "comboShippedFromJobInventory";
            this.comboShippedFromJobInventory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboShippedFromJobInventory.Properties.Buttons"))))});
            this.comboShippedFromJobInventory.Properties.Items.AddRange(new object[] {
            resources.GetString("comboShippedFromJobInventory.Properties.Items"),
            resources.GetString("comboShippedFromJobInventory.Properties.Items1")});
            this.comboShippedFromJobInventory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // popupContainerTagColor
            // 
            this.popupContainerTagColor.Controls.Add(this.buttonTagColorOK);
            this.popupContainerTagColor.Controls.Add(this.listTopRightTagColor);
            this.popupContainerTagColor.Controls.Add(this.labelTopRightTagColor);
            this.popupContainerTagColor.Controls.Add(this.listTopCentreTagColor);
            this.popupContainerTagColor.Controls.Add(this.labelTopCentreTagColor);
            this.popupContainerTagColor.Controls.Add(this.listTopLeftTagColor);
            this.popupContainerTagColor.Controls.Add(this.labelTopLeftTagColor);
            resources.ApplyResources(this.popupContainerTagColor, "popupContainerTagColor");
            this.popupContainerTagColor.Name = "popupContainerTagColor";
            // 
            // buttonTagColorOK
            // 
            resources.ApplyResources(this.buttonTagColorOK, "buttonTagColorOK");
            this.buttonTagColorOK.Name = "buttonTagColorOK";
            this.buttonTagColorOK.Click += new System.EventHandler(this.buttonTagColorOK_Click);
            // 
            // listTopRightTagColor
            // 
            resources.ApplyResources(this.listTopRightTagColor, "listTopRightTagColor");
            this.listTopRightTagColor.Name = "listTopRightTagColor";
            // 
            // labelTopRightTagColor
            // 
            this.labelTopRightTagColor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelTopRightTagColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            resources.ApplyResources(this.labelTopRightTagColor, "labelTopRightTagColor");
            this.labelTopRightTagColor.Name = "labelTopRightTagColor";
            // 
            // listTopCentreTagColor
            // 
            resources.ApplyResources(this.listTopCentreTagColor, "listTopCentreTagColor");
            this.listTopCentreTagColor.Name = "listTopCentreTagColor";
            // 
            // labelTopCentreTagColor
            // 
            this.labelTopCentreTagColor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelTopCentreTagColor, "labelTopCentreTagColor");
            this.labelTopCentreTagColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.labelTopCentreTagColor.Name = "labelTopCentreTagColor";
            // 
            // listTopLeftTagColor
            // 
            resources.ApplyResources(this.listTopLeftTagColor, "listTopLeftTagColor");
            this.listTopLeftTagColor.Name = "listTopLeftTagColor";
            // 
            // labelTopLeftTagColor
            // 
            this.labelTopLeftTagColor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelTopLeftTagColor, "labelTopLeftTagColor");
            this.labelTopLeftTagColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.labelTopLeftTagColor.Name = "labelTopLeftTagColor";
            // 
            // popupBarPaintColor
            // 
            resources.ApplyResources(this.popupBarPaintColor, "popupBarPaintColor");
            this.popupBarPaintColor.Name = "popupBarPaintColor";
            this.popupBarPaintColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupBarPaintColor.Properties.Buttons"))))});
            this.popupBarPaintColor.Properties.MaxLength = 2;
            this.popupBarPaintColor.Properties.PopupControl = this.popupContainerBarPaintColor;
            this.popupBarPaintColor.Properties.PopupSizeable = false;
            this.popupBarPaintColor.Properties.ShowPopupCloseButton = false;
            // 
            // popupTagColor
            // 
            resources.ApplyResources(this.popupTagColor, "popupTagColor");
            this.popupTagColor.Name = "popupTagColor";
            this.popupTagColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupTagColor.Properties.Buttons"))))});
            this.popupTagColor.Properties.MaxLength = 3;
            this.popupTagColor.Properties.PopupControl = this.popupContainerTagColor;
            this.popupTagColor.Properties.PopupSizeable = false;
            this.popupTagColor.Properties.ShowPopupCloseButton = false;
            // 
            // textFootnote4
            // 
            resources.ApplyResources(this.textFootnote4, "textFootnote4");
            this.textFootnote4.Name = "textFootnote4";
            this.textFootnote4.Properties.MaxLength = 80;
            // 
            // labelFootnote4
            // 
            resources.ApplyResources(this.labelFootnote4, "labelFootnote4");
            this.labelFootnote4.Name = "labelFootnote4";
            // 
            // textFootnote3
            // 
            resources.ApplyResources(this.textFootnote3, "textFootnote3");
            this.textFootnote3.Name = "textFootnote3";
            this.textFootnote3.Properties.MaxLength = 80;
            // 
            // labelFootnote3
            // 
            resources.ApplyResources(this.labelFootnote3, "labelFootnote3");
            this.labelFootnote3.Name = "labelFootnote3";
            // 
            // textFootnote2
            // 
            resources.ApplyResources(this.textFootnote2, "textFootnote2");
            this.textFootnote2.Name = "textFootnote2";
            this.textFootnote2.Properties.MaxLength = 80;
            // 
            // labelFootnote2
            // 
            resources.ApplyResources(this.labelFootnote2, "labelFootnote2");
            this.labelFootnote2.Name = "labelFootnote2";
            // 
            // textFootnote1
            // 
            resources.ApplyResources(this.textFootnote1, "textFootnote1");
            this.textFootnote1.Name = "textFootnote1";
            this.textFootnote1.Properties.MaxLength = 80;
            // 
            // labelFootNote1
            // 
            resources.ApplyResources(this.labelFootNote1, "labelFootNote1");
            this.labelFootNote1.Name = "labelFootNote1";
            // 
            // labelBarPaintColor
            // 
            resources.ApplyResources(this.labelBarPaintColor, "labelBarPaintColor");
            this.labelBarPaintColor.Name = "labelBarPaintColor";
            // 
            // textTagCode
            // 
            resources.ApplyResources(this.textTagCode, "textTagCode");
            this.textTagCode.Name = "textTagCode";
            this.textTagCode.Properties.MaxLength = 2;
            // 
            // labelTagCode
            // 
            resources.ApplyResources(this.labelTagCode, "labelTagCode");
            this.labelTagCode.Name = "labelTagCode";
            // 
            // labelTagColor
            // 
            resources.ApplyResources(this.labelTagColor, "labelTagColor");
            this.labelTagColor.Name = "labelTagColor";
            // 
            // textPlacingTag
            // 
            resources.ApplyResources(this.textPlacingTag, "textPlacingTag");
            this.textPlacingTag.Name = "textPlacingTag";
            this.textPlacingTag.Properties.MaxLength = 30;
            // 
            // labelPlacingTag
            // 
            resources.ApplyResources(this.labelPlacingTag, "labelPlacingTag");
            this.labelPlacingTag.Name = "labelPlacingTag";
            // 
            // textLocationOnTruck
            // 
            resources.ApplyResources(this.textLocationOnTruck, "textLocationOnTruck");
            this.textLocationOnTruck.Name = "textLocationOnTruck";
            this.textLocationOnTruck.Properties.MaxLength = 30;
            // 
            // labelLocationOnTruck
            // 
            resources.ApplyResources(this.labelLocationOnTruck, "labelLocationOnTruck");
            this.labelLocationOnTruck.Name = "labelLocationOnTruck";
            // 
            // labelFabricationDate
            // 
            resources.ApplyResources(this.labelFabricationDate, "labelFabricationDate");
            this.labelFabricationDate.Name = "labelFabricationDate";
            // 
            // labelRequestedShipDate
            // 
            resources.ApplyResources(this.labelRequestedShipDate, "labelRequestedShipDate");
            this.labelRequestedShipDate.Name = "labelRequestedShipDate";
            // 
            // textFabricationLocationCode
            // 
            resources.ApplyResources(this.textFabricationLocationCode, "textFabricationLocationCode");
            this.textFabricationLocationCode.Name = "textFabricationLocationCode";
            this.textFabricationLocationCode.Properties.MaxLength = 10;
            // 
            // labelFabricationLocationCode
            // 
            resources.ApplyResources(this.labelFabricationLocationCode, "labelFabricationLocationCode");
            this.labelFabricationLocationCode.Name = "labelFabricationLocationCode";
            // 
            // textReleaseGroupCode
            // 
            resources.ApplyResources(this.textReleaseGroupCode, "textReleaseGroupCode");
            this.textReleaseGroupCode.Name = "textReleaseGroupCode";
            this.textReleaseGroupCode.Properties.MaxLength = 10;
            // 
            // labelReleaseGroupCode
            // 
            resources.ApplyResources(this.labelReleaseGroupCode, "labelReleaseGroupCode");
            this.labelReleaseGroupCode.Name = "labelReleaseGroupCode";
            // 
            // textPreparedBy
            // 
            resources.ApplyResources(this.textPreparedBy, "textPreparedBy");
            this.textPreparedBy.Name = "textPreparedBy";
            this.textPreparedBy.Properties.MaxLength = 3;
            // 
            // textSheetNumber
            // 
            resources.ApplyResources(this.textSheetNumber, "textSheetNumber");
            this.textSheetNumber.Name = "textSheetNumber";
            this.textSheetNumber.Properties.MaxLength = 10;
            // 
            // labelPreparedBy
            // 
            resources.ApplyResources(this.labelPreparedBy, "labelPreparedBy");
            this.labelPreparedBy.Name = "labelPreparedBy";
            // 
            // labelSheetNumber
            // 
            resources.ApplyResources(this.labelSheetNumber, "labelSheetNumber");
            this.labelSheetNumber.Name = "labelSheetNumber";
            // 
            // labelShippedFromJobInventory
            // 
            resources.ApplyResources(this.labelShippedFromJobInventory, "labelShippedFromJobInventory");
            this.labelShippedFromJobInventory.Name = "labelShippedFromJobInventory";
            // 
            // textDescription2
            // 
            resources.ApplyResources(this.textDescription2, "textDescription2");
            this.textDescription2.Name = "textDescription2";
            this.textDescription2.Properties.MaxLength = 30;
            this.textDescription2.Validating += new System.ComponentModel.CancelEventHandler(this.DescriptionLine2_Validating);
            // 
            // labelDescription2
            // 
            resources.ApplyResources(this.labelDescription2, "labelDescription2");
            this.labelDescription2.Name = "labelDescription2";
            // 
            // textDescription1
            // 
            resources.ApplyResources(this.textDescription1, "textDescription1");
            this.textDescription1.Name = "textDescription1";
            this.textDescription1.Properties.MaxLength = 30;
            this.textDescription1.Validating += new System.ComponentModel.CancelEventHandler(this.DescriptionLine1_Validating);
            // 
            // labelDescription1
            // 
            resources.ApplyResources(this.labelDescription1, "labelDescription1");
            this.labelDescription1.Name = "labelDescription1";
            // 
            // textRelease
            // 
            resources.ApplyResources(this.textRelease, "textRelease");
            this.textRelease.Name = "textRelease";
            // 
            // labelRelease
            // 
            resources.ApplyResources(this.labelRelease, "labelRelease");
            this.labelRelease.Name = "labelRelease";
            // 
            // textDisplayJobNumber
            // 
            resources.ApplyResources(this.textDisplayJobNumber, "textDisplayJobNumber");
            this.textDisplayJobNumber.Name = "textDisplayJobNumber";
            this.textDisplayJobNumber.Properties.MaxLength = 20;
            // 
            // labelDisplayJobNumber
            // 
            resources.ApplyResources(this.labelDisplayJobNumber, "labelDisplayJobNumber");
            this.labelDisplayJobNumber.Name = "labelDisplayJobNumber";
            // 
            // buttonJalvelinHelp
            // 
            this.buttonJalvelinHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonJalvelinHelp.Image")));
            resources.ApplyResources(this.buttonJalvelinHelp, "buttonJalvelinHelp");
            this.buttonJalvelinHelp.Name = "buttonJalvelinHelp";
            this.buttonJalvelinHelp.Click += new System.EventHandler(this.buttonJalvelinHelp_Click);
            // 
            // buttonJalvelinCancel
            // 
            this.buttonJalvelinCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonJalvelinCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonJalvelinCancel.Image")));
            resources.ApplyResources(this.buttonJalvelinCancel, "buttonJalvelinCancel");
            this.buttonJalvelinCancel.Name = "buttonJalvelinCancel";
            // 
            // buttonJalvelinOK
            // 
            this.buttonJalvelinOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonJalvelinOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonJalvelinOK.Image")));
            resources.ApplyResources(this.buttonJalvelinOK, "buttonJalvelinOK");
            this.buttonJalvelinOK.Name = "buttonJalvelinOK";
            this.buttonJalvelinOK.Click += new System.EventHandler(this.buttonJalvelinOK_Click);
            // 
            // descriptionPanel
            // 
            this.descriptionPanel.BackColor = System.Drawing.SystemColors.Window;
            this.descriptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.descriptionPanel.Controls.Add(this.dlgDescription);
            resources.ApplyResources(this.descriptionPanel, "descriptionPanel");
            this.descriptionPanel.Name = "descriptionPanel";
            // 
            // dlgDescription
            // 
            this.dlgDescription.AllowDrop = true;
            resources.ApplyResources(this.dlgDescription, "dlgDescription");
            this.dlgDescription.Name = "dlgDescription";
            // 
            // ReleasePropertiesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.descriptionPanel);
            this.Controls.Add(this.buttonJalvelinHelp);
            this.Controls.Add(this.buttonJalvelinCancel);
            this.Controls.Add(this.buttonJalvelinOK);
            this.Controls.Add(this.groupReleaseProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReleasePropertiesDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ReleasePropertiesDialog_Load);
            this.groupReleaseProperties.ResumeLayout(false);
            this.groupReleaseProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSubRelease.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDrawingSetNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerBarPaintColor)).EndInit();
            this.popupContainerBarPaintColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBandBarPaintColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listEndBarPaintColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFabricationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFabricationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestedShipDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditRequestedShipDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubContract.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboShippedFromJobInventory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerTagColor)).EndInit();
            this.popupContainerTagColor.ResumeLayout(false);
            this.popupContainerTagColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listTopRightTagColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTopCentreTagColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTopLeftTagColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupBarPaintColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupTagColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFootnote1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTagCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPlacingTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLocationOnTruck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFabricationLocationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textReleaseGroupCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPreparedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSheetNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDescription2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDescription1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRelease.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDisplayJobNumber.Properties)).EndInit();
            this.descriptionPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupReleaseProperties;
        private DevExpress.XtraEditors.LabelControl labelDisplayJobNumber;
        private DevExpress.XtraEditors.TextEdit textRelease;
        private DevExpress.XtraEditors.LabelControl labelRelease;
        private DevExpress.XtraEditors.TextEdit textDisplayJobNumber;
        private DevExpress.XtraEditors.LabelControl labelShippedFromJobInventory;
        private DevExpress.XtraEditors.TextEdit textDescription2;
        private DevExpress.XtraEditors.LabelControl labelDescription2;
        private DevExpress.XtraEditors.TextEdit textDescription1;
        private DevExpress.XtraEditors.LabelControl labelDescription1;
        private DevExpress.XtraEditors.TextEdit textSheetNumber;
        private DevExpress.XtraEditors.LabelControl labelSheetNumber;
        private DevExpress.XtraEditors.TextEdit textPreparedBy;
        private DevExpress.XtraEditors.LabelControl labelPreparedBy;
        private DevExpress.XtraEditors.TextEdit textReleaseGroupCode;
        private DevExpress.XtraEditors.LabelControl labelReleaseGroupCode;
        private DevExpress.XtraEditors.LabelControl labelRequestedShipDate;
        private DevExpress.XtraEditors.TextEdit textFabricationLocationCode;
        private DevExpress.XtraEditors.LabelControl labelFabricationLocationCode;
        private DevExpress.XtraEditors.TextEdit textFootnote4;
        private DevExpress.XtraEditors.LabelControl labelFootnote4;
        private DevExpress.XtraEditors.TextEdit textFootnote3;
        private DevExpress.XtraEditors.LabelControl labelFootnote3;
        private DevExpress.XtraEditors.TextEdit textFootnote2;
        private DevExpress.XtraEditors.LabelControl labelFootnote2;
        private DevExpress.XtraEditors.TextEdit textFootnote1;
        private DevExpress.XtraEditors.LabelControl labelFootNote1;
        private DevExpress.XtraEditors.LabelControl labelBarPaintColor;
        private DevExpress.XtraEditors.TextEdit textTagCode;
        private DevExpress.XtraEditors.LabelControl labelTagCode;
        private DevExpress.XtraEditors.LabelControl labelTagColor;
        private DevExpress.XtraEditors.TextEdit textPlacingTag;
        private DevExpress.XtraEditors.LabelControl labelPlacingTag;
        private DevExpress.XtraEditors.TextEdit textLocationOnTruck;
        private DevExpress.XtraEditors.LabelControl labelLocationOnTruck;
        private DevExpress.XtraEditors.LabelControl labelFabricationDate;
        private DevExpress.XtraEditors.SimpleButton buttonJalvelinHelp;
        private DevExpress.XtraEditors.SimpleButton buttonJalvelinCancel;
        private DevExpress.XtraEditors.SimpleButton buttonJalvelinOK;
        private System.Windows.Forms.Panel descriptionPanel;
        private System.Windows.Forms.Label dlgDescription;
        private DevExpress.XtraEditors.PopupContainerEdit popupTagColor;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerTagColor;
        private DevExpress.XtraEditors.ListBoxControl listTopCentreTagColor;
        private DevExpress.XtraEditors.LabelControl labelTopCentreTagColor;
        private DevExpress.XtraEditors.ListBoxControl listTopLeftTagColor;
        private DevExpress.XtraEditors.LabelControl labelTopLeftTagColor;
        private DevExpress.XtraEditors.ListBoxControl listTopRightTagColor;
        private DevExpress.XtraEditors.LabelControl labelTopRightTagColor;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerBarPaintColor;
        private DevExpress.XtraEditors.LabelControl labelEndBarPaintColor;
        private DevExpress.XtraEditors.PopupContainerEdit popupBarPaintColor;
        private DevExpress.XtraEditors.ListBoxControl listEndBarPaintColor;
        private DevExpress.XtraEditors.ListBoxControl listBandBarPaintColor;
        private DevExpress.XtraEditors.LabelControl labelBandBarPaintColor;
        private DevExpress.XtraEditors.ComboBoxEdit comboShippedFromJobInventory;
        private DevExpress.XtraEditors.ComboBoxEdit comboSubContract;
        private DevExpress.XtraEditors.LabelControl labelSubContract;
        private DevExpress.XtraEditors.DateEdit dateEditFabricationDate;
        private DevExpress.XtraEditors.DateEdit dateEditRequestedShipDate;
        private DevExpress.XtraEditors.SimpleButton buttonTagColorOK;
        private DevExpress.XtraEditors.SimpleButton buttonBarPaintColorOk;
        private DevExpress.XtraEditors.TextEdit textDrawingSetNumber;
        private DevExpress.XtraEditors.LabelControl labelDrawingSetNumber;
        private DevExpress.XtraEditors.TextEdit textSubRelease;
        private DevExpress.XtraEditors.LabelControl labelSubRelease;
    }
}
