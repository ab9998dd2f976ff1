/*
 * Shows one drawing sheet's per-page header revision marks from HeaderRevMark in an editable grid
 * and writes the user's overrides back. Load copies the rows whose Drawsheet equals drawingsheetID
 * into the grid's HeaderRevision table and into tempRevMark, in HeaderRevMark's row order. Cell
 * edits change tempRevMark by data-source row index. OK copies tempRevMark back into those rows in
 * the same order. Reset reloads the sheet's revisions through MmDataManager and repopulates the
 * form. MmDataManager and HeaderRevMark must be set before the form loads.
 */
using System;
using System.Globalization;
namespace MaterialManager
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ConfigureHeaderRevisions : DevExpress.XtraEditors.XtraForm
	{
		int TotPageno;
		/// <summary>
		/// Set only by the int constructor; the parameterless one leaves it 0, so only rows whose
		/// Drawsheet is 0 would match.
		/// </summary>
		int drawingsheetID;

		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Data.DataSet HeaderRevdataSet;
		private System.Data.DataTable HeaderRevision;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn colPage;
		private DevExpress.XtraGrid.Columns.GridColumn colHeaderRevision;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel Headerpanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.SimpleButton btnHeaderRevisionOK;
		private DevExpress.XtraEditors.SimpleButton btnHeaderRevisionCancel;
		private DevExpress.XtraEditors.SimpleButton btnHeaderRevisionHelp;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposTextHeaderRevision;
		private DevExpress.XtraEditors.SimpleButton btnResetOK;

		/// <summary>
		/// Rows need Drawsheet, PageNo and RevMark columns; OK writes by index 2, so RevMark must
		/// be the third column.
		/// </summary>
		private System.Data.DataTable _HeaderRevision = new System.Data.DataTable();

		public System.Data.DataTable HeaderRevMark
		{
			get
			{
				return _HeaderRevision;
			}
			set
			{
				_HeaderRevision = value;
			}
		}

		private MaterialManager.DataManager.MaterialDataManager _mmDataManager;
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
		/// Sheet IDs whose header revisions changed; Contains checks keep each ID in it at most
		/// once.
		/// </summary>
		private System.Collections.ArrayList _InvalidSod=new System.Collections.ArrayList();
		/// <summary>
		/// Holds drawingsheetID once any cell is edited; OK compares it to decide whether to record
		/// the sheet.
		/// </summary>
		private int HeaderInvalidSOD;
		/// <summary>
		/// Pending marks, one per matching HeaderRevMark row; index i lines up with grid
		/// data-source row i.
		/// </summary>
		private System.Collections.ArrayList tempRevMark=new System.Collections.ArrayList();
		
		public System.Collections.ArrayList HeaderRevInvalidSod
		{
			get
			{
			    return this._InvalidSod ; 
			}
			set
			{
				_InvalidSod=value;
			}
		}
		public ConfigureHeaderRevisions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public ConfigureHeaderRevisions(int drawingID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			drawingsheetID = drawingID;
		}


		private void ConfigureHeaderRevisions_Load(object sender, System.EventArgs e)
		{
			// All listed countries get the same caption; any other country keeps the designer
			// caption.
			switch(MmDataManager.Country)
			{
				case DataManager.ECountry.NewZealand:
				case DataManager.ECountry.Canada:
					this.Text = MmDataManager.ProductName + " - Override Header Revision ";
					break;
				case DataManager.ECountry.Australia:
					this.Text = MmDataManager.ProductName + " - Override Header Revision ";
					break;
				case DataManager.ECountry.Singapore:	
					this.Text = MmDataManager.ProductName + " - Override Header Revision ";
					break;

			}
			System.IO.Stream Iconstream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("MaterialManager.res.RC.ico");
			if (Iconstream != null)
			{
				this.Icon = new System.Drawing.Icon(Iconstream);
				Iconstream.Dispose();
			}
			// Clearing stops a reload from Reset duplicating rows; tempRevMark is not cleared
			// here, so Reset clears it first.
			HeaderRevision.Clear();
			System.Data.DataRow newrow= null;
			
			if (HeaderRevMark.Rows.Count != 0)
			{
				foreach(System.Data.DataRow row in HeaderRevMark.Rows)
				{
					
					if(Convert.ToInt32(row["Drawsheet"], CultureInfo.InvariantCulture) == drawingsheetID)
					{
						newrow = HeaderRevision.NewRow();
						// For example, PageNo 3 is shown as "Page 3".
						newrow[0] = "Page " + row["PageNo"].ToString();
						newrow[1] = row["RevMark"].ToString();

                        HeaderRevision.Rows.Add(newrow);
						tempRevMark.Add(row["RevMark"].ToString());

					}
				}
			}
				
		}

		private void btnHeaderRevisionOK_Click(object sender, System.EventArgs e)
		{
			int i=0;
			foreach(System.Data.DataRow row in HeaderRevMark.Rows )
			{
				if(Convert.ToInt32(row["Drawsheet"], CultureInfo.InvariantCulture) == drawingsheetID)
				{

					// The i-th matching row takes tempRevMark[i], which holds only while
					// HeaderRevMark keeps its order from load.
					row[2] = tempRevMark[i].ToString();
					i++;
				}
			}

			// The sheet is recorded only when an edit set HeaderInvalidSOD; Reset may already have
			// added it.
			if(!HeaderRevInvalidSod.Contains(drawingsheetID))
			{
				if(HeaderInvalidSOD == drawingsheetID)
				{
					HeaderRevInvalidSod.Add(drawingsheetID);

				}
			}

			Close();
		}

		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			// Mapping the handle to the data-source index keeps edits aligned with tempRevMark
			// even after the grid is sorted.
			int Rowtoupdate = gridView1.GetDataSourceRowIndex(e.RowHandle);
			string value = e.Value.ToString();
			
			tempRevMark[Rowtoupdate] = value;
			HeaderInvalidSOD = drawingsheetID;
		}

		private void btnResetOK_Click(object sender, System.EventArgs e)
		{
			// TotPageno is passed by reference and is not read afterwards in this form.
			MmDataManager.RefreshReportHeaderRev(drawingsheetID,true, ref TotPageno);
			tempRevMark.Clear();
			// The ID is quoted in the filter, for example DrawingSheetId='12'.
			string filter=string.Format(CultureInfo.InvariantCulture, "DrawingSheetId='{0}'", drawingsheetID);
			System.Data.DataRow[] DrawsheetRows = MmDataManager.MmDataSet.ReportHeaderRevision.Select(filter);
			foreach (System.Data.DataRow drawsheet in DrawsheetRows)
			{
				MaterialManager.DataManager.MaterialDataSet.ReportHeaderRevisionRow rrow = (MaterialManager.DataManager.MaterialDataSet.ReportHeaderRevisionRow)drawsheet;
				foreach(System.Data.DataRow row in HeaderRevMark.Rows )
				{
					// Rows match on sheet and page; SheetNo is converted to int so it compares
					// with PageNo.
					if(Convert.ToInt32(row["Drawsheet"], CultureInfo.InvariantCulture) == rrow.DrawingSheetId && Convert.ToInt32(row["PageNo"], CultureInfo.InvariantCulture) == Convert.ToInt32(rrow.SheetNo, CultureInfo.InvariantCulture))
					{
						// The sheet is flagged as changed only when the refreshed mark differs
						// from the one held.
						if(row["RevMark"].ToString() != rrow.RevisionMark.ToString())
						{
							if(!HeaderRevInvalidSod.Contains(drawingsheetID))
							{
								HeaderRevInvalidSod.Add(drawingsheetID);
							}
						}
						row["RevMark"] = rrow.RevisionMark.ToString();
					}
				}

			}

			// try to reload ,which will reset the tempRevMark
			ConfigureHeaderRevisions_Load(null,null);
		}

		private void btnHeaderRevisionCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnHeaderRevisionHelp_Click(object sender, System.EventArgs e)
		{
			string strHelpPath = null;
			// The help file is located under the application path before the topic is opened.
			this.MmDataManager.GetApplicationPath(ref strHelpPath);
			Help.SetInstalledPath(strHelpPath);
			Help.ShowHelp(this.Handle, "MM_Override_Header_Revision");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureHeaderRevisions));
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.HeaderRevdataSet = new System.Data.DataSet();
			this.HeaderRevision = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colHeaderRevision = new DevExpress.XtraGrid.Columns.GridColumn();
			this.reposTextHeaderRevision = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.Headerpanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnHeaderRevisionOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnHeaderRevisionCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnHeaderRevisionHelp = new DevExpress.XtraEditors.SimpleButton();
			this.btnResetOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderRevdataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderRevision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposTextHeaderRevision)).BeginInit();
			this.Headerpanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.DataMember = "HeaderRevision";
			this.gridControl1.DataSource = this.HeaderRevdataSet;
			this.gridControl1.Location = new System.Drawing.Point(17, 70);
			this.gridControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												  this.reposTextHeaderRevision});
			this.gridControl1.Size = new System.Drawing.Size(264, 182);
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										this.gridView1});
			// 
			// HeaderRevdataSet
			// 
			this.HeaderRevdataSet.DataSetName = "NewDataSet";
			this.HeaderRevdataSet.Tables.AddRange(new System.Data.DataTable[] {
																				  this.HeaderRevision});
			// 
			// HeaderRevision
			// 
			this.HeaderRevision.Columns.AddRange(new System.Data.DataColumn[] {
																				  this.dataColumn1,
																				  this.dataColumn2});
			this.HeaderRevision.TableName = "HeaderRevision";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Page";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Header Revision";
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.colPage,
																							 this.colHeaderRevision});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsCustomization.AllowRowSizing = true;
			this.gridView1.OptionsFind.AllowFindPanel = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
			// 
			// colPage
			// 
			this.colPage.Caption = "Page";
			this.colPage.FieldName = "Page";
			this.colPage.Name = "colPage";
			this.colPage.OptionsColumn.AllowEdit = false;
			this.colPage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.colPage.OptionsColumn.AllowMove = false;
			this.colPage.OptionsColumn.AllowSize = false;
			this.colPage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colPage.OptionsColumn.ReadOnly = true;
			this.colPage.OptionsColumn.ShowInCustomizationForm = false;
			this.colPage.Visible = true;
			this.colPage.VisibleIndex = 0;
			// 
			// colHeaderRevision
			// 
			this.colHeaderRevision.Caption = "Header Revision";
			this.colHeaderRevision.ColumnEdit = this.reposTextHeaderRevision;
			this.colHeaderRevision.FieldName = "Header Revision";
			this.colHeaderRevision.Name = "colHeaderRevision";
			this.colHeaderRevision.OptionsColumn.AllowMove = false;
			this.colHeaderRevision.OptionsColumn.AllowSize = false;
			this.colHeaderRevision.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colHeaderRevision.OptionsColumn.ShowInCustomizationForm = false;
			this.colHeaderRevision.Visible = true;
			this.colHeaderRevision.VisibleIndex = 1;
			// 
			// reposTextHeaderRevision
			// 
			this.reposTextHeaderRevision.AutoHeight = false;
			this.reposTextHeaderRevision.MaxLength = 5;
			this.reposTextHeaderRevision.Name = "reposTextHeaderRevision";
			// 
			// Headerpanel
			// 
			this.Headerpanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Headerpanel.BackColor = System.Drawing.SystemColors.Window;
			this.Headerpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Headerpanel.Controls.Add(this.label2);
			this.Headerpanel.Controls.Add(this.label1);
			this.Headerpanel.Location = new System.Drawing.Point(-1, -1);
			this.Headerpanel.Name = "Headerpanel";
			this.Headerpanel.Size = new System.Drawing.Size(302, 55);
			this.Headerpanel.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(9, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(267, 28);
			this.label2.TabIndex = 4;
			this.label2.Text = "Assign alternative header revisions to previously issued pages.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(9, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(151, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Override Header Revision";
			// 
			// btnHeaderRevisionOK
			// 
			this.btnHeaderRevisionOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnHeaderRevisionOK.Image = ((System.Drawing.Image)(resources.GetObject("btnHeaderRevisionOK.Image")));
			this.btnHeaderRevisionOK.Location = new System.Drawing.Point(89, 280);
			this.btnHeaderRevisionOK.Name = "btnHeaderRevisionOK";
			this.btnHeaderRevisionOK.Size = new System.Drawing.Size(60, 25);
			this.btnHeaderRevisionOK.TabIndex = 3;
			this.btnHeaderRevisionOK.Text = "OK";
			this.btnHeaderRevisionOK.Click += new System.EventHandler(this.btnHeaderRevisionOK_Click);
			// 
			// btnHeaderRevisionCancel
			// 
			this.btnHeaderRevisionCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnHeaderRevisionCancel.Image")));
			this.btnHeaderRevisionCancel.Location = new System.Drawing.Point(155, 280);
			this.btnHeaderRevisionCancel.Name = "btnHeaderRevisionCancel";
			this.btnHeaderRevisionCancel.Size = new System.Drawing.Size(60, 25);
			this.btnHeaderRevisionCancel.TabIndex = 4;
			this.btnHeaderRevisionCancel.Text = "Cancel";
			this.btnHeaderRevisionCancel.Click += new System.EventHandler(this.btnHeaderRevisionCancel_Click);
			// 
			// btnHeaderRevisionHelp
			// 
			this.btnHeaderRevisionHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHeaderRevisionHelp.Image")));
			this.btnHeaderRevisionHelp.Location = new System.Drawing.Point(221, 280);
			this.btnHeaderRevisionHelp.Name = "btnHeaderRevisionHelp";
			this.btnHeaderRevisionHelp.Size = new System.Drawing.Size(60, 25);
			this.btnHeaderRevisionHelp.TabIndex = 5;
			this.btnHeaderRevisionHelp.Text = "Help";
			this.btnHeaderRevisionHelp.Click += new System.EventHandler(this.btnHeaderRevisionHelp_Click);
			// 
			// btnResetOK
			// 
			this.btnResetOK.Image = ((System.Drawing.Image)(resources.GetObject("btnResetOK.Image")));
			this.btnResetOK.Location = new System.Drawing.Point(23, 280);
			this.btnResetOK.Name = "btnResetOK";
			this.btnResetOK.Size = new System.Drawing.Size(60, 25);
			this.btnResetOK.TabIndex = 6;
			this.btnResetOK.Text = "Reset";
			this.btnResetOK.Click += new System.EventHandler(this.btnResetOK_Click);
			// 
			// ConfigureHeaderRevisions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 317);
			this.Controls.Add(this.btnResetOK);
			this.Controls.Add(this.btnHeaderRevisionHelp);
			this.Controls.Add(this.btnHeaderRevisionCancel);
			this.Controls.Add(this.btnHeaderRevisionOK);
			this.Controls.Add(this.Headerpanel);
			this.Controls.Add(this.gridControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigureHeaderRevisions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " Override Header Revision ";
			this.Load += new System.EventHandler(this.ConfigureHeaderRevisions_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderRevdataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HeaderRevision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposTextHeaderRevision)).EndInit();
			this.Headerpanel.ResumeLayout(false);
			this.Headerpanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
