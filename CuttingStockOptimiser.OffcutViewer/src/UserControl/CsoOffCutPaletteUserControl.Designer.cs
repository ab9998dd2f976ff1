namespace CuttingStockOptimiser.OffcutViewer.UserControl
{
    partial class CsoOffCutPaletteUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsoOffCutPaletteUserControl));
            this.gridOffcut = new DevExpress.XtraGrid.GridControl();
            this.gridViewOffcut = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColGrade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColTagMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColTotalWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonRefreshList = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridOffcut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOffcut)).BeginInit();
            this.SuspendLayout();
            // 
            // gridOffcut
            // 
            this.gridOffcut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridOffcut.Location = new System.Drawing.Point(0, 29);
            this.gridOffcut.MainView = this.gridViewOffcut;
            this.gridOffcut.Name = "gridOffcut";
            this.gridOffcut.Size = new System.Drawing.Size(599, 571);
            this.gridOffcut.TabIndex = 0;
            this.gridOffcut.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOffcut});
            // 
            // gridViewOffcut
            // 
            this.gridViewOffcut.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColGrade,
            this.gridColSize,
            this.gridColLength,
            this.gridColQty,
            this.gridColTagMark,
            this.gridColTotalWeight});
            this.gridViewOffcut.GridControl = this.gridOffcut;
            this.gridViewOffcut.Name = "gridViewOffcut";
            this.gridViewOffcut.OptionsBehavior.ReadOnly = true;
            this.gridViewOffcut.OptionsFilter.AllowFilterEditor = false;
            this.gridViewOffcut.OptionsMenu.EnableColumnMenu = false;
            this.gridViewOffcut.OptionsMenu.EnableFooterMenu = false;
            this.gridViewOffcut.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewOffcut.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewOffcut.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridViewOffcut.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewOffcut.OptionsNavigation.AutoMoveRowFocus = false;
            this.gridViewOffcut.OptionsNavigation.UseOfficePageNavigation = false;
            this.gridViewOffcut.OptionsNavigation.UseTabKey = false;
            this.gridViewOffcut.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewOffcut.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewOffcut.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewOffcut.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewOffcut.OptionsView.ColumnAutoWidth = false;
            this.gridViewOffcut.OptionsView.ShowDetailButtons = false;
            this.gridViewOffcut.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewOffcut.OptionsView.ShowGroupPanel = false;
            this.gridViewOffcut.OptionsView.ShowIndicator = false;
            this.gridViewOffcut.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewOffcut_CustomDrawCell);
            // 
            // gridColGrade
            // 
            this.gridColGrade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColGrade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColGrade.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColGrade.AppearanceHeader.Options.UseFont = true;
            this.gridColGrade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColGrade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColGrade.Caption = "Grade";
            this.gridColGrade.FieldName = "Grade";
            this.gridColGrade.Name = "gridColGrade";
            this.gridColGrade.OptionsColumn.AllowEdit = false;
            this.gridColGrade.OptionsColumn.AllowFocus = false;
            this.gridColGrade.OptionsFilter.AllowFilter = false;
            this.gridColGrade.Width = 100;
            // 
            // gridColSize
            // 
            this.gridColSize.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColSize.AppearanceHeader.Options.UseFont = true;
            this.gridColSize.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColSize.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColSize.Caption = "Size";
            this.gridColSize.FieldName = "Size";
            this.gridColSize.Name = "gridColSize";
            this.gridColSize.OptionsColumn.AllowEdit = false;
            this.gridColSize.OptionsColumn.AllowFocus = false;
            this.gridColSize.OptionsFilter.AllowFilter = false;
            this.gridColSize.Width = 100;
            // 
            // gridColLength
            // 
            this.gridColLength.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColLength.AppearanceHeader.Options.UseFont = true;
            this.gridColLength.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColLength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColLength.Caption = "Length";
            this.gridColLength.FieldName = "Length";
            this.gridColLength.Name = "gridColLength";
            this.gridColLength.OptionsColumn.AllowEdit = false;
            this.gridColLength.OptionsColumn.AllowFocus = false;
            this.gridColLength.OptionsFilter.AllowFilter = false;
            this.gridColLength.Visible = true;
            this.gridColLength.VisibleIndex = 0;
            this.gridColLength.Width = 150;
            this.gridColLength.AppearanceHeader.Options.UseForeColor = true;
            this.gridColLength.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            // 
            // gridColQty
            // 
            this.gridColQty.AppearanceHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColQty.AppearanceHeader.Options.UseFont = true;
            this.gridColQty.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColQty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColQty.Caption = "Qty";
            this.gridColQty.FieldName = "Qty";
            this.gridColQty.Name = "gridColQty";
            this.gridColQty.OptionsColumn.AllowEdit = false;
            this.gridColQty.OptionsColumn.AllowFocus = false;
            this.gridColQty.OptionsFilter.AllowFilter = false;
            this.gridColQty.Visible = true;
            this.gridColQty.VisibleIndex = 1;
            this.gridColQty.Width = 98;
            this.gridColQty.AppearanceHeader.Options.UseForeColor = true;
            this.gridColQty.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            // 
            // gridColTagMark
            // 
            this.gridColTagMark.Caption = "Tag Mark";
            this.gridColTagMark.FieldName = "TagMark";
            this.gridColTagMark.Name = "gridColTagMark";
            this.gridColTagMark.OptionsFilter.AllowFilter = false;
            this.gridColTagMark.Visible = true;
            this.gridColTagMark.VisibleIndex = 2;
            this.gridColTagMark.AppearanceHeader.Options.UseForeColor = true;
            this.gridColTagMark.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            // 
            // gridColTotalWeight
            // 
            this.gridColTotalWeight.Caption = "Total Weight (Kg)";
            this.gridColTotalWeight.FieldName = "TotalWeight";
            this.gridColTotalWeight.Name = "gridColTotalWeight";
            this.gridColTotalWeight.OptionsFilter.AllowFilter = false;
            this.gridColTotalWeight.Visible = true;
            this.gridColTotalWeight.VisibleIndex = 3;
            this.gridColTotalWeight.Width = 108;
            this.gridColTotalWeight.AppearanceHeader.Options.UseForeColor = true;
            this.gridColTotalWeight.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            // 
            // simpleButtonRefreshList
            // 
            this.simpleButtonRefreshList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonRefreshList.ImageOptions.ImageIndex = 0;
            this.simpleButtonRefreshList.ImageOptions.ImageList = this.imageList1;
            this.simpleButtonRefreshList.Location = new System.Drawing.Point(435, 3);
            this.simpleButtonRefreshList.Name = "simpleButtonRefreshList";
            this.simpleButtonRefreshList.Size = new System.Drawing.Size(100, 23);
            this.simpleButtonRefreshList.TabIndex = 1;
            this.simpleButtonRefreshList.Text = "Refresh List";
            this.simpleButtonRefreshList.Click += new System.EventHandler(this.simpleButtonRefreshList_Click);
            this.simpleButtonRefreshList.Appearance.Options.UseForeColor = true;
            this.simpleButtonRefreshList.Appearance.ForeColor = System.Drawing.Color.Black;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "UpdateOffcut.png");
            // 
            // CSOOffcutPaletteUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonRefreshList);
            this.Controls.Add(this.gridOffcut);
            this.Name = "CSOOffcutPaletteUserControl";
            this.Size = new System.Drawing.Size(599, 600);
            ((System.ComponentModel.ISupportInitialize)(this.gridOffcut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOffcut)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridOffcut;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOffcut;
        private DevExpress.XtraGrid.Columns.GridColumn gridColGrade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSize;
        private DevExpress.XtraGrid.Columns.GridColumn gridColLength;
        private DevExpress.XtraGrid.Columns.GridColumn gridColQty;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefreshList;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTagMark;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTotalWeight;
    }
}
