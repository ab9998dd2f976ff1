namespace CommonDialogsLibrary
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Globalization;
	using System.Reflection;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using MaterialManager.DataManager;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraGrid.Localization;
    using DevExpress.Utils.Menu;

	/// <summary>
	/// Summary description for BidItemDialog.
	/// </summary>
	public partial class BidItemDialog : System.Windows.Forms.Form
	{
		#region DataMebers
		// Data table for showing bid item in the dialog grid.
		private System.Data.DataTable dialogBidItemTable;
		private System.Data.DataColumn colBidItem;
		private System.Data.DataColumn colDescription;
		private System.Data.DataColumn colBillingCode;
		private System.Data.DataColumn colBidItemId;
		private System.Data.DataColumn colEstWeight;
		private System.Data.DataColumn colDetWeight;
		private System.Data.DataColumn colStatus;
		private System.Data.DataColumn colUIIndex;
		private System.Data.DataColumn colAvailability;

        private MaterialDataManager mmDataManager;
		/// <summary>
		/// Name of the current item; becomes UNASSIGNED when every row is deleted.
		/// </summary>
		private string currentBidItem;
		/// <summary>
		/// UIIndex of the current item, used to spot renames of its row.
		/// </summary>
		private int curBidItemUIIndex;
        /// <summary>
        /// Ids of stored items removed in this session; they are deleted from the database only on
        /// OK.
        /// </summary>
        private ArrayList deletedIds;
        /// <summary>
        /// Items with ordered bars, which can be neither edited nor deleted.
        /// </summary>
        private OrderedItemCollection orderedBidItems;
		/// <summary>
		/// Visible position of the focused row in the UIIndex-sorted grid.
		/// </summary>
		private int focusedRowIndex;
		private string selectedBidItem;
		private bool updateFromFileClicked;
		#endregion

		#region Properties
		/// <summary>
		/// Property  - Material Manager data manager
		/// </summary>
		public MaterialDataManager MmDataManager
		{
			// Must be set before CurrentBidItem is assigned and before the dialog loads, since
			// both dereference it.
			set {mmDataManager = value; }
			get {return (mmDataManager); }
		}
		/// <summary>
		/// Property - current bid item name
		/// </summary>
		public string CurrentBidItem
		{
			set 
			{
				currentBidItem = value; 
				// Needs MmDataManager to be assigned first.
				curBidItemUIIndex = MmDataManager.GetBidItemUIIndex(currentBidItem);
			}
			get {return (currentBidItem); }
		}

		/// <summary>
		/// Property - selected bid item
		/// </summary>
		public string SelectedBidItem
		{
			// Set by the caller; used only to highlight that item in the grid.
			set	{ selectedBidItem = value; }
			get {return (selectedBidItem); }
		}

		/// <summary>
		/// Property - Update from file clicked
		/// </summary>
		public bool UpdateFromFileClicked
		{
			// Set by Update from File and never cleared, so the caller sees it even when the
			// dialog is cancelled.
			get {return (updateFromFileClicked);}
		}
		#endregion


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private Panel descriptionPanel;
        private Label BidItem;
        private Label dlgDescription;
        private SimpleButton buttonDelete;
        private SimpleButton buttonMakeCurrent;
        private SimpleButton buttonUpdatefromFile;
        internal SimpleButton buttonOK;
        internal SimpleButton buttonHelp;
        internal SimpleButton buttonCancel;
        private GroupControl grpBoxBidItems;
        private DevExpress.XtraGrid.GridControl BidItemGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView BidItemGridView;
        private DefaultLookAndFeel defaultLookAndFeel1;
        private GridColumn gridColBidItem;
        private GridColumn gridColDescription;
        private GridColumn gridColDefaultBillingCode;
        private GridColumn gridColBidItemId;
        private GridColumn gridColEstimatedWeight;
        private GridColumn gridColDetailedWeight;
        private GridColumn gridColStatus;
        private GridColumn gridColUIIndex;
        private GridColumn gridColAvailability;
        private RepositoryItemImageComboBox reposBillableItemsCboBox;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemImageComboBox repStatusCboBox;
        private RepositoryItemImageComboBox repAvailabilityCboBox;
        private RepositoryItemTextEdit reposTxtBidItem;
        private RepositoryItemTextEdit reposTxtEditDesc;
        private SimpleButton buttonMoveDown;
        private SimpleButton buttonMoveUp;
        private RepositoryItemTextEdit reposTextEditEstimatedWeight;
        internal ContextMenu contextMenuBidItem;
        private MenuItem menuItemMakeCurrent;
        private MenuItem menuItemDelete;
        #region constructors/destructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public BidItemDialog()
		{
            
			// Both start empty so the string comparisons in the fill and in RowCellStyle have a
			// value before the caller sets them.
			currentBidItem = string.Empty;
			selectedBidItem = string.Empty;
            deletedIds = new ArrayList();

            InitializeComponent();

			// The table is built after InitializeComponent but is bound to the grid only in Load.
			InitializeDataColumnsandDataSet();

		}
		#endregion
        #region event handlers
        /// <summary>
		/// Performs any initialization
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event Arguments</param>
		private void BidItemDialog_Load(object sender, System.EventArgs e)
		{
			// Synchronize the database with bid item release file if exists
			mmDataManager.SynchronizeReleaseStatusFromFile();

            // Set the main data table as the datsource for the bid item grid
			BidItemGrid.DataSource = dialogBidItemTable;

			// Initialize the dialog and all its child controls
			InitializeDialog();
			this.Text = mmDataManager.ProductName + " - Bid Items";

			// Set the icon
            Stream iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
			// Without the embedded icon the form keeps its default icon.
			if (iconStream != null) 
			{			
                Icon dlgIcon = new Icon(iconStream);
                this.Icon = dlgIcon;
			    iconStream.Dispose();
            }

			//get the ordered bid items
			orderedBidItems = mmDataManager.GetAllOrderedBidItems();

			// Fill the datatable with data
			FillBidItemDataSet();

			// A current item stored with UIIndex 0 gives -1 here, so focus falls back to the first
			// row. When the current item is not found, focusedRowIndex keeps its earlier value.
			if( focusedRowIndex < 0 )
			{
				BidItemGridView.FocusedRowHandle = 0;
			}
			else
			{
				BidItemGridView.FocusedRowHandle = focusedRowIndex;
                BidItemGridView.SelectRow(focusedRowIndex);
			}
			ValidateSequencingButtons(dialogBidItemTable.Rows.Count, focusedRowIndex);
            
			// With no rows there is nothing to make current.
			if(dialogBidItemTable.Rows.Count == 0)
			{
				buttonMakeCurrent.Enabled = false;
                menuItemMakeCurrent.Enabled = false;
			}
		}
		#endregion

        #region initializations
        /// <summary>
		/// Initializes other client side data members
		/// </summary>
		private void InitializeDialog()
		{
            // A missing layout file leaves the designer layout in place.
            RestoreBidItemDialogLayout();
            DialogUtility.RestoreDialogSettings(this);

			// Import mode: the file owns the list, so the grid is read-only, has no new-item row
			// and nothing can be deleted. Only Update from File changes the list.
			if(mmDataManager.GetImportBidItemConfig() == true)
			{
				buttonUpdatefromFile.Enabled = true;
				buttonDelete.Enabled = false;
                menuItemDelete.Enabled = false;
				BidItemGridView.OptionsBehavior.Editable = false;
				BidItemGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			}
			else
			{
				// Manual mode: availability comes only from the file, so that column is hidden and
				// kept out of the customization form.
				BidItemGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
				buttonUpdatefromFile.Enabled = false;
				gridColAvailability.OptionsColumn.ShowInCustomizationForm = false;
				BidItemGridView.Columns["Availability"].Visible = false;
			}
		}

        /// <summary>
        /// Method which restores the layout for this dialog
        /// </summary>
        private void RestoreBidItemDialogLayout()
        {
            string layoutFileName = Path.Combine(mmDataManager.ClientWorkingDirectory,"BidItemDialog.xml");
            if (File.Exists(layoutFileName))
            {
                BidItemGridView.RestoreLayoutFromXml( layoutFileName );
            }
        }

        /// <summary>
        /// Method which stores the layout for this dialog
        /// </summary>
        private void SaveBidItemDialogLayout()
        {
            string layoutFileName = Path.Combine(mmDataManager.ClientWorkingDirectory, "BidItemDialog.xml");
            if (File.Exists(layoutFileName))
                File.Delete(layoutFileName);

            // Saved only on OK; closing any other way keeps the previous layout file.
            BidItemGridView.SaveLayoutToXml(layoutFileName);
        }

        /// <summary>
        /// Method which initializes the data table that is used to show bid item data in the grid.
        /// Also creates a dataset and assignes the data table to the dataset
        /// </summary>
		private void InitializeDataColumnsandDataSet()
		{
			// Initializes BidItem column.
			colBidItem = new DataColumn("BidItem",typeof(string));
			// Every row needs a name. New rows start empty, and validation rejects empty names
			// before commit.
			colBidItem.AllowDBNull = false;
			colBidItem.DefaultValue = string.Empty;

			colDescription = new DataColumn("Description",typeof(string));
			colDescription.DefaultValue = string.Empty;

			colBillingCode = new DataColumn("BillingCode",typeof(int));
            colBillingCode.DefaultValue = -1;

			colBidItemId = new DataColumn("BidItemId",typeof(int));
			// Id 0 marks an item not yet stored.
			colBidItemId.DefaultValue = 0;

			colEstWeight = new DataColumn("EstimatedWeight",typeof(double));
			colEstWeight.DefaultValue = 0;

			colDetWeight = new DataColumn("DetailedWeight",typeof(double));
			colDetWeight.DefaultValue = 0;

			colStatus = new DataColumn("Status",typeof(int));
			colStatus.DefaultValue = EEstimateStatus.None;

			colUIIndex = new DataColumn("UIIndex",typeof(int));
			// UIIndex is the 1-based display order; the grid sorts on it ascending.
			colUIIndex.DefaultValue = 0;

			colAvailability = new DataColumn("Availability",typeof(bool));
			// Rows added by hand count as available.
			colAvailability.DefaultValue = true;

			// Initializes DialogBidItem table and adds the columns.
			dialogBidItemTable = new DataTable("BidItemTable");
			dialogBidItemTable.Columns.AddRange(new DataColumn[] {colBidItem,
				colDescription,colBillingCode,colBidItemId,colEstWeight,
				colDetWeight,colStatus,colUIIndex,colAvailability});
			// Makes BidItem column unique.
			dialogBidItemTable.Constraints.AddRange(new Constraint[] {new UniqueConstraint(colBidItem,false)});
		}
		#endregion

        #region data handling methods
        /// <summary>
        /// Method which fills the data table with bid item data read from the data manager
        /// </summary>
		private void FillBidItemDataSet()
		{
			try
			{
				double detailedWeight = 0;
				int entryCount = 0;

				// Populate dummy bid item table
				for(int i=0; i < MmDataManager.BidItems.ItemCount; i++)
				{
					MmBidItem bidItem = null;
					Object bidItemObj = null;
					MmDataManager.BidItems.GetItemAt(true,i,ref bidItemObj);
					bidItem = (MmBidItem)bidItemObj;

                    // The Unassigned item is never listed, in any letter case, so it cannot be
                    // edited or deleted here.
                    if(!bidItem.BidItem.Equals("Unassigned", StringComparison.InvariantCultureIgnoreCase))
					{
						DataRow dlgBidItem = this.dialogBidItemTable.NewRow();
						dlgBidItem[0] = bidItem.BidItem;
						// If the current bid item is same as the bid items in the grid then 
						// remember its row as the focused row index	
						if(bidItem.BidItem.Equals(currentBidItem,StringComparison.InvariantCultureIgnoreCase))
						{
							// Visible positions are 0-based and the grid sorts by UIIndex
							// ascending, so UIIndex 3 sits at position 2. This holds only while
							// UIIndex runs 1 to n without gaps.
							focusedRowIndex = bidItem.UIIndex-1;
						}
						dlgBidItem[1] = bidItem.Description;
						dlgBidItem[2] = bidItem.DefaultProposedBillingCodeId;
						dlgBidItem[3] = bidItem.BidItemId;
						// Only the estimate is rounded for display: with precision 2, 1234.5678
						// shows as 1234.57. The status below uses the unrounded estimate.
						dlgBidItem[4] = Math.Round(bidItem.EstimatedWeight,MmDataManager.MmUnitsManager.TotalWeightPrecision);
						detailedWeight = MmDataManager.GetTotalWeightofBidItem(bidItem.BidItemId);
						dlgBidItem[5] = detailedWeight;
						dlgBidItem[6] = mmDataManager.GetEstimateStatus(bidItem.EstimatedWeight,detailedWeight);
						dlgBidItem[7] = bidItem.UIIndex;
						dlgBidItem[8] = bidItem.Availability;

						// Add the bid item to the dialog bid item table
                        dialogBidItemTable.Rows.Add(dlgBidItem);
						entryCount++;
					}
				}
			}
			catch(Exception exp)
			{
				// A failing item stops the fill; rows already added stay in the grid.
				MessageBox.Show(exp.Message, mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
 
        #region Event Handling
		/// <summary>
		/// Event handler for clicking make current button
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void buttonMakeCurrent_Click(object sender, System.EventArgs e)
		{
			// Update current row before setting the focused row bid item as current bid item
            BidItemGridView.UpdateCurrentRow();
			// The handler is also called directly with null arguments after deletes, renames,
			// imports and the first row commit. If the row read here yields null, the current item
			// and its index are left unchanged.
			object colBidItemValue = BidItemGridView.GetRowCellValue(focusedRowIndex, gridColBidItem);

			if(colBidItemValue != null)
			{
				currentBidItem = colBidItemValue.ToString();

                object objUIIndex = BidItemGridView.GetRowCellValue(focusedRowIndex, gridColUIIndex);
                if (objUIIndex != null)
                    curBidItemUIIndex = Convert.ToInt32(objUIIndex, CultureInfo.InvariantCulture);
            }

            // Repaints so RowCellStyle moves the green highlight to the new current item.
            BidItemGrid.RefreshDataSource();
		}
        /// <summary>
        /// Method which checks if a row is updated and sets its background color
        /// Method is called when cell is being displayed in grid. Grid draws each row then draws each cell within it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BidItemGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // The new-item row has no data to compare.
            if (BidItemGridView.IsNewItemRow(e.RowHandle))
                return;

            string bidItem = BidItemGridView.GetRowCellValue(e.RowHandle, gridColBidItem) != null ?
                BidItemGridView.GetRowCellValue(e.RowHandle, gridColBidItem).ToString() : string.Empty;

            // This match is exact and case-sensitive.
            if (currentBidItem!=null && currentBidItem.Equals(bidItem))
            {
                e.Appearance.BackColor = Color.LightGreen;
                return;
            }

            //if updated row is a new row which is not saved yet, we do not want to display it as updated row
            if (!string.IsNullOrEmpty(selectedBidItem) &&
                selectedBidItem.TrimEnd().Equals(bidItem, StringComparison.InvariantCultureIgnoreCase) &&
                !selectedBidItem.TrimEnd().Equals(currentBidItem, StringComparison.InvariantCultureIgnoreCase))
            {
                // Bisque marks the caller's selected item only while it is not current and focus
                // is elsewhere, on another row or the new-item row.
                if (BidItemGridView.IsNewItemRow(BidItemGridView.FocusedRowHandle) ||
                    (!BidItemGridView.IsNewItemRow(BidItemGridView.FocusedRowHandle) &&
                    !selectedBidItem.TrimEnd().Equals(BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColBidItem).ToString(), StringComparison.InvariantCultureIgnoreCase)))
                {
                    e.Appearance.BackColor = Color.Bisque;
                }
            }

        }

		/// <summary>
		/// Event Handler for clicking buttonCancel button. Closes the dialog.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written; the ids queued in deletedIds are dropped with the form.
			this.Close();
		}

		/// <summary>
		/// Event Handler for clicking buttonOK button. Deletes the removed bid items,
		/// adds/changes the remaining ones in the material manager, saves the layout
		/// and closes the dialog.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">event arguments</param>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Queued deletions run first. Removed rows are no longer in the table, so the write
			// loop never sees them.
			DeleteBidItems();

			AddorUpdateMmDataset();

            SaveBidItemDialogLayout();

			this.Close();
		}
		/// <summary>
		/// Method which adds or update the mm dataset depending on whether the bid item already exists in 
		/// the database or not. We go to the data source from outside the grid.
		/// </summary>
		private void AddorUpdateMmDataset()
		{
			for(int rowIndex=0; rowIndex<dialogBidItemTable.Rows.Count; rowIndex++)
			{
				int bidItemId = 0;
				DataRow dlgBidItemRow = dialogBidItemTable.Rows[rowIndex];
				MmBidItem bidItem = new MmBidItem();

				// Id 0 means the row was created in this dialog. The casts below rely on the
				// column defaults, which keep every cell non-null.
				bidItemId = ((int)dlgBidItemRow["BidItemId"]);
				bidItem.BidItemId = (int)dlgBidItemRow["BidItemId"];
				bidItem.BidItem = dlgBidItemRow["BidItem"].ToString();
				bidItem.Description = dlgBidItemRow["Description"].ToString();
				bidItem.EstimatedWeight = (double)dlgBidItemRow["EstimatedWeight"];
				bidItem.UIIndex = (int)dlgBidItemRow["UIIndex"];
				// Set defaults 
				bidItem.JobNumber = Constants.StrJobNumber;
				bidItem.DefaultProposedBillingCodeId = (int)dlgBidItemRow["BillingCode"];
				bidItem.Availability = (bool)dlgBidItemRow["Availability"];
				bidItem.Status = (int)dlgBidItemRow["Status"];
				bidItem.DetailedWeight = (double)dlgBidItemRow["DetailedWeight"];

				// If it is new one then add it otherwise update
				if(bidItemId == 0)
				{
					mmDataManager.AddBidItem(bidItem,ref bidItemId);
				}
				else
				{
					mmDataManager.UpdateBidItem(bidItem,bidItem.BidItemId);
				}
			}
		}

		/// <summary>
		/// Method which deletes the bid items from the database
		/// </summary>
		private void DeleteBidItems()
		{
			// Delete all the bid items from the bid item data set.
			if(deletedIds.Count > 0)
			{
				for(int index=0; index<deletedIds.Count; index++)
				{
					mmDataManager.DeleteBidItem((int)deletedIds[index],false);
				}
			}
		}

		/// <summary>
		/// Event Handler for clicking buttonDelete
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">event arguments</param>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			string bidItemName = Convert.ToString(BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColBidItem), CultureInfo.InvariantCulture);
			// The new-item row and "no row" have negative handles, so nothing is deleted for them.
			if (BidItemGridView.FocusedRowHandle >= 0)
			{
				int id = (int)BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColBidItemId);

				int sequenceIndex = (int)BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColUIIndex);

                //this is not an existing bid item in the database, just delete it from grid
				if(id == 0)
				{
                    BidItemGridView.DeleteRow(BidItemGridView.FocusedRowHandle);
				}
				else
				{
					//verify that the bid item can be deleted before proceeding
					int ind = -1;
					// Items with ordered bars cannot be deleted; the message lists the releases to
					// un-order.
					if (orderedBidItems != null && orderedBidItems.Contains(id, out ind))
					{
						string releaseNames = string.Empty;
						releaseNames = orderedBidItems.GetReleasesString(ind);

                        MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Ordered bars are currently assigned to this\nbid item. You will need to un-order the\nrelease(s) {0} if you wish to delete\nthis bid item.", releaseNames), mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

                    if (MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Bid item {0} will be permanently deleted and\nany bars assigned to it will be assigned to the\nUnassigned bid item. Do you want to proceed?", bidItemName),
                        mmDataManager.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        BidItemGridView.DeleteRow(BidItemGridView.FocusedRowHandle);
                        // Stored items are only queued here; the database delete happens on OK.
                        deletedIds.Add(id);
                    }
                    else
                        return; 
				}
                // Commits the removal so Rows.Count and Select below no longer see the row.
                dialogBidItemTable.AcceptChanges();

				// If all the rows are deleted then disable the delete button 
				if(dialogBidItemTable.Rows.Count == 0)
				{
					buttonDelete.Enabled = false;
                    menuItemDelete.Enabled = false;

                    // With no items left, the current item falls back to UNASSIGNED, which has no
                    // grid row.
                    currentBidItem = "UNASSIGNED";
                    curBidItemUIIndex = 0;

					ValidateSequencingButtons(dialogBidItemTable.Rows.Count, 0);
					return;
				}

				// If deleting bid item name is the current, then set the
				// first bid item as current
                if (bidItemName.Equals(currentBidItem))
                {
                    // The name comparison above is case-sensitive. The first row becomes current
                    // in place of the deleted one.
                    BidItemGridView.FocusedRowHandle = 0;
                    buttonMakeCurrent_Click(null, null);
                }

                //update the UI index of bid item as this one was deleted
					string selectIndex = string.Format(CultureInfo.InvariantCulture,"UIIndex > {0}", sequenceIndex);
					// Closes the gap in the order: deleting UIIndex 2 of 1 to 4 turns 3 and 4 into
					// 2 and 3.
					DataRow[] rows = dialogBidItemTable.Select(selectIndex,"UIIndex ASC");
					if(rows != null && rows.Length != 0)
					{
						for(int index=0; index<rows.Length; index++)
						{
							DataRow dlgBidItemRow = rows[index];
							dlgBidItemRow["UIIndex"] = (int)dlgBidItemRow["UIIndex"] - 1;
						}
					}

				if(curBidItemUIIndex > sequenceIndex)
					curBidItemUIIndex--;

				// Accept the changes and validate sequencing buttons
						dialogBidItemTable.AcceptChanges();
						ValidateSequencingButtons(dialogBidItemTable.Rows.Count,focusedRowIndex);
			}
		}

		/// <summary>
		/// Method which validates the sequencing buttons depeneding upon the focused row
		/// and total number of bid items in the data table.
		/// </summary>
		/// <param name="rowCount">Bid Items row count</param>
		/// <param name="selectedIndex">Selected row index</param>
		private void ValidateSequencingButtons(int rowCount, int selectedIndex)
		{
			bool moveupStatus = false;
			bool movedownStatus = false;

			CommonDialogsLibrary.CommonDialogsUtilities.GetSequencingButtonStatus(rowCount, selectedIndex, ref moveupStatus, ref movedownStatus);
            buttonMoveDown.Enabled = movedownStatus;
            buttonMoveUp.Enabled = moveupStatus;
		}

		/// <summary>
		/// Method which validates make current button status depending upon the focused row count
		/// </summary>
		/// <param name="rowIndex">Grid row index</param>
		/// <param name="uniqueCellValue">Unique cell row for every row</param>
		private void ValidateMakeCurrentButtonForDataStatus(int rowIndex, object uniqueCellValue)
		{
			// No rows in the grid or the new item row is highlighted	
			if(uniqueCellValue == null || dialogBidItemTable.Rows.Count == 0 
				|| rowIndex >= dialogBidItemTable.Rows.Count || BidItemGridView.IsNewItemRow(rowIndex))
			{
				menuItemMakeCurrent.Enabled = false;
                buttonMakeCurrent.Enabled = false;
			}
			else
			{
				// Unavailable items cannot be made current; a null availability counts as
				// available.
				object availabilityCellValue = BidItemGridView.GetRowCellValue(rowIndex, gridColAvailability);
                bool availability = true;
				if(availabilityCellValue != null)
					availability = Convert.ToBoolean((BidItemGridView.GetRowCellValue(rowIndex, 
						gridColAvailability)).ToString(), CultureInfo.InvariantCulture);

                menuItemMakeCurrent.Enabled = availability;
				buttonMakeCurrent.Enabled = availability;
			}
		}

		/// <summary>
		/// Method which validates the delete button status depending upon the focused row count
		/// </summary>
		/// <param name="rowIndex">Grid row index</param>
		/// <param name="uniqueCellValue">Unique cell row for every row</param>
		private void ValidateDeletetButton(int rowIndex, object uniqueCellValue)
		{
			// No rows in the grid or the new item row is highlighted	
			if(uniqueCellValue == null || dialogBidItemTable.Rows.Count == 0 || 
				mmDataManager.GetImportBidItemConfig() == true || rowIndex >= dialogBidItemTable.Rows.Count 
				|| BidItemGridView.IsNewItemRow(rowIndex))
			{
				buttonDelete.Enabled = false;
                menuItemDelete.Enabled = false;
			}
			else
			{
                buttonDelete.Enabled = true;
                menuItemDelete.Enabled = true;
			}
		}

		/// <summary>
		/// Method which is called when the datagrid value is about to be changed.
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">Event Arguments</param>
		private void BidItemGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			// Columns other than BillingCode can be changed only if there are no ordered items.
            if (BidItemGridView.FocusedColumn != gridColDefaultBillingCode)
			{
				// Items with ordered bars are read-only. The editor is put back to the stored
				// value and committed, so the edit does not reach the row. Billing code changes
				// are checked in the combo box handler instead.
				if(CheckForOrderedBidItem() == true)
				{
					// Reset the old value so that we can select the new value after we display an error message
                    BidItemGridView.SetFocusedRowCellValue(e.Column, BidItemGridView.GetRowCellValue(e.RowHandle, e.Column));

                    // Reset the value to the old value
                    BidItemGridView.UpdateCurrentRow();
				}
			}
		}

		/// <summary>
		/// Method which return true if there are bars ordered with this bid item
		/// </summary>
		/// <returns>true if there are bars ordered with this bid item</returns>
		private bool CheckForOrderedBidItem()
		{
			//check for ordered bid items
            if (BidItemGridView.FocusedRowHandle >= 0)
			{
                // Shows the message as a side effect. Unstored rows (id 0) and the new-item row
                // never count as ordered.
                int bidItemId = (int)BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColBidItemId);
				if(bidItemId == 0)
					return false;

				int ind = -1;
				if(orderedBidItems != null && orderedBidItems.Contains(bidItemId, out ind) == true)
				{
					string releaseNames = string.Empty;
					releaseNames = orderedBidItems.GetReleasesString(ind);

                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Ordered bars are currently assigned to this\nbid item. You will need to un-order the\nrelease(s) {0} if you wish to edit\nthis bid item.", releaseNames), mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return true; //there are ordered bars using this bid item
				}
			}
			return false;

		}

        /// <summary>
        /// Method which is called when the datagrid value is changed.
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void BidItemGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // If the Bid Item is changed and if the bid item is the Current Primary Bid Item,
            // make the bid item current so that the grid displays the required color.
            if (e.Column == gridColBidItem && (int)BidItemGridView.GetRowCellValue(e.RowHandle, gridColUIIndex) == curBidItemUIIndex)
            {
                buttonMakeCurrent_Click(null, null);
            }

            // When the estimated weight value is changed, update the status image accordingly
            if (e.Column == gridColEstimatedWeight)
            {
                // The status follows the estimate against the detailed weight; the detailed weight
                // cannot be edited here.
                if (focusedRowIndex >= 0)
                {
                    double estWeight = (double)BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColEstimatedWeight);
                    double detWeight = (double)BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColDetailedWeight);
                    EEstimateStatus status = mmDataManager.GetEstimateStatus(estWeight, detWeight);
                    BidItemGridView.SetRowCellValue(BidItemGridView.FocusedRowHandle, gridColStatus, status);
                }
            }
        }

        /// <summary>
		/// Method which checks for validity of bidItem
		/// </summary>
		/// <param name="uniqueColumnValue">bidItem value</param>
		/// <returns>true/false value</returns>
		private bool IsCurrentGridViewRowValid(string uniqueColumnValue)
		{
			bool isValidRow = true;
			// Rejects blank names, the reserved name UNASSIGNED in any case, and duplicates.
			if(uniqueColumnValue.TrimEnd().Length == 0 ||
                uniqueColumnValue.TrimEnd().ToUpper(CultureInfo.InvariantCulture) == "UNASSIGNED" ||
				IsCurrentGridViewRowDuplicate(uniqueColumnValue)	)
			{
				isValidRow = false;
			}
			return isValidRow;
		}

		/// <summary>
		/// Method which check for duplicate rows.
		/// </summary>
		/// <returns>true if duplicate row</returns>
		private bool IsCurrentGridViewRowDuplicate(string bidItem)
		{
            if (bidItem.TrimEnd().ToUpper(CultureInfo.InvariantCulture).CompareTo("UNASSIGNED") == 0)
			{
				return true;
			}

			string selectIndex = string.Format(CultureInfo.InvariantCulture, "UIIndex >= 1");
			// Rows with UIIndex below 1 are left out of the comparison.
			DataRow[] rows = dialogBidItemTable.Select(selectIndex,"UIIndex ASC");
			if(rows == null || rows.Length == 0)
				return false; //nothing to compare against

			// The rows are sorted by UIIndex, so this position lines up with the focused visible
			// position, and the row being edited is skipped. Trailing spaces and case are ignored:
			// with A at 1 and B focused at 2, typing "a " counts as a duplicate.
			for(int index=0; index<rows.Length; index++)
			{
				//skip the row with the focus
				if (focusedRowIndex != index)
				{
					string val = rows[index][colBidItem].ToString().TrimEnd();
                    if (bidItem.TrimEnd().ToUpper(CultureInfo.InvariantCulture).CompareTo(val.ToUpper(CultureInfo.InvariantCulture)) == 0)
						return true; //found duplicate
				}
			}
			return false;
		}

		/// <summary>
		/// Method which is called when inline data editor for giving cell is being edited
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">Event Arguments</param>
		private void BidItemGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			string errorMessage = string.Empty; // Holds error message for the current cell

			// Check for cell data  
			if(GetExceptionMessage(ref errorMessage,e.Value) == true)
			{
				e.Valid = false;
				e.ErrorText = errorMessage;
			}

		}

		/// <summary>
		/// Method which gets exception messages based on grid cell values.
		/// </summary>
		/// <param name="message">Out param for exception message</param> 
		/// <param name="cellValue">Cell value of the cell</param>
		/// <returns>True if there is an error.</returns>
		private bool GetExceptionMessage(ref string message, object cellValue)
		{

			string columnValue = string.Empty;
			bool isError = false;
			if(cellValue != null)
			{
				columnValue = cellValue.ToString();
			}

			// Check for errors in BidItem column 
			if(BidItemGridView.FocusedColumn == gridColBidItem)
			{
				if(columnValue.TrimEnd().Length == 0 )
				{
					message = "Bid Item can not be empty"; 
					isError = true;
				}
				// Do not permit '/' '*' ':' ';' '?' '<' '>' '\' '|' to appear in the bid item.
				// Also not alloed the ',' (comma)
				if(columnValue.IndexOfAny(new char[] { '/', '*', ':', ';', '?', '<', '>', '\\', '|' }) != -1) 
				{
					message = "One or more of the entered characters are invalid." + 
						"Please enter a valid Bid Item";
					isError = true;
				}
				else if(columnValue.IndexOfAny(new char[] { ',' }) != -1) 
				{
					message = "Commas are not permitted in the Bid Item";
					isError = true;
				}
				else if(IsCurrentGridViewRowDuplicate(columnValue) == true)
				{
					message = "Please enter a unique/valid Bid Item.";
					isError = true;
				}

			}
			else
			{
				object colBidItemValue = 
					BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle,gridColBidItem);
				// Other columns may be edited only once the row has a name; focus is sent back to
				// the name column.
				if(colBidItemValue == null || colBidItemValue.ToString().TrimEnd().Length == 0)
				{
					message = "Please enter a unique/valid Bid Item.";
					BidItemGridView.FocusedColumn = gridColBidItem;
					isError = true;
					return isError;
				}
				else if(BidItemGridView.FocusedColumn == gridColEstimatedWeight)
				{
					// Negative estimates are refused; zero is allowed.
					double weight;
					if(!double.TryParse(columnValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out weight) || weight < 0)
					{
						message = "Please enter a valid weight.";
						isError = true;
					}
				}
			}
			return isError;
		}

        /// <summary>
        /// Method which is called on changing the focused row.
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void BidItemGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Switch to the current row's first column
            object colBidItemValue = BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColBidItem);
            if (colBidItemValue == null || colBidItemValue.ToString().TrimEnd().Length == 0)
            {
                BidItemGridView.FocusedColumn = gridColBidItem;
            }

            // Set the dialog variable focused row index
            focusedRowIndex = BidItemGridView.GetVisibleIndex(e.FocusedRowHandle);

            // When the user changes the focused row, the focused row's first
            // cell value is validated
            ValidateSequencingButtons(dialogBidItemTable.Rows.Count, focusedRowIndex);
            ValidateMakeCurrentButtonForDataStatus(BidItemGridView.FocusedRowHandle, colBidItemValue);
            ValidateDeletetButton(BidItemGridView.FocusedRowHandle, colBidItemValue);
        }

        /// <summary>
        /// Event handler for clicking button update from file
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void buttonUpdatefromFile_Click(object sender, System.EventArgs e)
        {
            bool rowsExistInGrid = false;
            if (dialogBidItemTable.Rows.Count > 0)
                rowsExistInGrid = true;

            //clear out the entire table
            dialogBidItemTable.Clear();
            if (rowsExistInGrid)
            {
                FillBidItemDataSet();
            }
            this.UpdateBidItemsFromFile();

            // Set even when the import returns false, and never cleared.
            this.updateFromFileClicked = true;
            if (dialogBidItemTable.Rows.Count > 0)
            {
                // After a rebuild the first row becomes current, replacing any earlier current
                // item.
                focusedRowIndex = 0;
                BidItemGridView.FocusedRowHandle = 0;
                buttonMakeCurrent_Click(null, null);
            }
            ValidateSequencingButtons(dialogBidItemTable.Rows.Count, 0);
        }
        #endregion
		#region Update BidItem file 

		/// <summary>
		/// Gets the row index for a bid item in the grid table.
		/// </summary>
		/// <param name="bidItem">Bid item name</param>
		/// <returns>The row index</returns>
        private int GetBidItemRowIndex(string bidItem)
        {
            int rowIndex = -1;
            for (int index = 0; index < dialogBidItemTable.Rows.Count; index++)
            {
                // Matching ignores case and trailing spaces; the result is -1 when no row has the
                // name.
                if (bidItem.TrimEnd().Equals(dialogBidItemTable.Rows[index][colBidItem].ToString().TrimEnd().ToUpper(CultureInfo.InvariantCulture), StringComparison.InvariantCultureIgnoreCase))
                    return index; //found match
            }
            return rowIndex;
        }


		/// <summary>
		/// Method which updates data to the data table from bid item file.
		/// </summary>
		private bool UpdateBidItemsFromFile()
		{
			try
			{
				// Works only in import mode; otherwise the table is left untouched and false is
				// returned.
				if(mmDataManager.GetImportBidItemConfig() == false)
				{
					return false;
				}

				string fileName = string.Empty;
				DataTable bidItemFileContent = mmDataManager.ReadBidItemFile(out fileName);
				// A null file result still runs the availability pass, which marks every row
				// unavailable and removes those without bars.
				if(bidItemFileContent == null)
				{
					// After reading the file content, if no input from the bid item file
					// set the availability status to false for all the rows. Also delete
					// all bid items which doesn't have any bars
					UpdateBidItemAvailabilityStatus(bidItemFileContent);
					DeleteAllBidItemsWithUnavailableStatus();
					return false;
				}

				for(int bidItemRow=0; bidItemRow<bidItemFileContent.Rows.Count; bidItemRow++)
				{
                    string bidItemName = bidItemFileContent.Rows[bidItemRow]["BidItem"].ToString();
					// truncate the bid item if necessary
                    if (bidItemName.Length > mmDataManager.MmDataSet.BidItem.BidItemColumn.MaxLength)
					{
						bidItemName = bidItemName.Substring(0,MmDataManager.MmDataSet.BidItem.BidItemColumn.MaxLength);
						//store the truncated version to the file content for synchronization
						bidItemFileContent.Rows[bidItemRow]["BidItem"] = bidItemName;
					}

					// Get the bid item id to check whether it is new one or not
					int bidItemId = mmDataManager.GetBidItemId(bidItemName);
					DataRow dlgBidItemRow;
                    int bidItemIndex = GetBidItemRowIndex(bidItemName);
					// A file row reuses a grid row only when the item is both stored (non-zero id)
					// and already in the grid; otherwise a new row is built.
					if(bidItemId == 0 || bidItemIndex == -1)
					{
						dlgBidItemRow = dialogBidItemTable.NewRow();
						dialogBidItemTable.Rows.Add(dlgBidItemRow);
						// Setting this to the row count puts it past every position, so
						// IsCurrentGridViewRowDuplicate compares against all rows. The new row
						// still has UIIndex 0, so the UIIndex >= 1 filter keeps it out of the
						// comparison.
						focusedRowIndex = dialogBidItemTable.Rows.Count;
                     	// A name with no stored id that already has a grid row, for instance one
                     	// repeated in the file, is dropped here. So is the reserved name
                     	// UNASSIGNED. The first occurrence wins.
                     	if(IsCurrentGridViewRowDuplicate(bidItemName) == true)
						{
							dialogBidItemTable.Rows.Remove(dlgBidItemRow);
							continue;
						}

                        //the UI index should be assigned only when a new row is built
						dlgBidItemRow[colUIIndex] = dialogBidItemTable.Rows.Count;
					}
					else
					{
						dlgBidItemRow = dialogBidItemTable.Rows[bidItemIndex];
					}

					// Set the availability status of this bid item as true
					dlgBidItemRow[colAvailability] = true; 

					// This also overwrites an existing row's name, so its letter case and trailing
					// spaces follow the file.
					dlgBidItemRow[colBidItem] = bidItemName;

                    string description = bidItemFileContent.Rows[bidItemRow]["Description"].ToString();
                    if (description.Length > mmDataManager.MmDataSet.BidItem.DescriptionColumn.MaxLength)
                    {
                        description = description.Substring(0, MmDataManager.MmDataSet.BidItem.DescriptionColumn.MaxLength);
                    }
                    dlgBidItemRow[colDescription] = description;

                    string billingCode = bidItemFileContent.Rows[bidItemRow]["BillingCode"].ToString();
					// Match the billing code in the global list. If not found assign it 
					// to BILLABLE.
					dlgBidItemRow[colBillingCode] = mmDataManager.GetValidBillingCode(billingCode);


                    double estimatedQuantity = 0;
                    // Parsed with the current culture; text that does not parse leaves 0.
                    double.TryParse(bidItemFileContent.Rows[bidItemRow]["EstimatedQuantity"].ToString(),out estimatedQuantity);
					dlgBidItemRow[colEstWeight] = estimatedQuantity;
					// Zero for items not yet stored, which AddorUpdateMmDataset adds rather than
					// updates.
					dlgBidItemRow[colBidItemId] = bidItemId;
				}
				 // After reading the file content, update the availability status for all the rows.
				//  Also delete all bid items which doesn't have any bars
				UpdateBidItemAvailabilityStatus(bidItemFileContent);
				DeleteAllBidItemsWithUnavailableStatus();
                MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "The bid item list is now fully synchronized\nwith {0}", fileName), mmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return true;
			}
			catch(Exception exp)
			{
				// Any failure is rethrown as MmException with the original as inner exception; the
				// click handler does not catch it.
				throw new MmException(exp.Message,exp);
			}
		}

		/// <summary>
		/// Method Which updates the bid item availability status depending upon the bid item file
		/// content.
		/// </summary>
		/// <param name="bidItemFileContent">Bid item data table content populated from the file</param>
		public void UpdateBidItemAvailabilityStatus(DataTable bidItemFileContent)
		{
			// First set the availability status for all the bid item as false
            for (int gridRow = 0; gridRow < dialogBidItemTable.Rows.Count; gridRow++)
            {
                DataRow dlgBidItemRow = dialogBidItemTable.Rows[gridRow];
                bool availability = false;

                //find out whether bid item is found in the bid item file or not
                if (bidItemFileContent != null)
                {

                    // A grid row is available only if a file row has the same name, ignoring case
                    // but not spaces, and that name is not blank. With null content every row ends
                    // up false.
                    var bidItems = (from bidItemRow in bidItemFileContent.AsEnumerable()
                                    where bidItemRow.Field<string>("BidItem").Equals(dlgBidItemRow[colBidItem].ToString(), StringComparison.InvariantCultureIgnoreCase)
                                      select bidItemRow.Field<string>("BidItem"));

                    if (bidItems != null)
                    {
                        foreach (string item in bidItems)
                        {
                            if (item.ToString().Trim().Length > 0)
                            {
                                availability = true;
                                break;
                            }
                        }
                    }


                }
                dlgBidItemRow[colAvailability] = availability;
			}
		}


		/// <summary>
		/// Deletes all the bid item which has no bar associated and the bid item is not available in the 
		/// bid item file content.
		/// </summary>
		private void DeleteAllBidItemsWithUnavailableStatus()
		{
			ArrayList rowsToBeDeleted = new ArrayList(); // List of bid item rows to be deleted

			// Check all the bid items availability status, check if no bars are added with this
			// bid item if so add it to list of rows to be deleted
            int rowCount = BidItemGridView.RowCount;
			// Rows are collected first and deleted after the scan, so a removal cannot shift the
			// grid rows still to be visited.
			for(int dataRowIndex=0; dataRowIndex<rowCount; dataRowIndex++)
			{
                DataRow row = BidItemGridView.GetDataRow(dataRowIndex);
                int bidItemId = Convert.ToInt32(row[colBidItemId],CultureInfo.InvariantCulture);
                bool isAvailable = Convert.ToBoolean(row[colAvailability], CultureInfo.InvariantCulture);
                
                //check that it is not currently associated with any bars
                if (!isAvailable && !mmDataManager.IsBarAssociatedWithBidItem(bidItemId))
                    rowsToBeDeleted.Add(row);
			}

			if(rowsToBeDeleted.Count > 0)
			{
				// Delete all the specified rows in rowsToBeDeleted
				for(int rowIndex=0; rowIndex<rowsToBeDeleted.Count; rowIndex++)
				{
					DataRow deleteBidItemRow = (DataRow)rowsToBeDeleted[rowIndex];
					// The UIIndex is read on each pass because earlier deletions renumber the rows
					// that come later. Example: items 1 to 5, removing the ones first numbered 2
					// and 4. After the first delete, 3, 4 and 5 become 2, 3 and 4. The second row
					// now holds 3, so only the row holding 4 drops to 3, giving 1, 2, 3.
					int deleteRowIndex = Convert.ToInt32(deleteBidItemRow[colUIIndex],CultureInfo.InvariantCulture);
					int bidItemId = Convert.ToInt32(deleteBidItemRow[colBidItemId],CultureInfo.InvariantCulture);
					deleteBidItemRow.Delete();
					// Only stored items (non-zero id) are queued for the database; rows built in
					// this session simply leave the table.
					if(bidItemId != 0)
						deletedIds.Add(bidItemId);

					// Updated the UI Index of the rows after the delete row row index as the
					// delete row index may be between the total number of rows.
					string selectIndex = string.Format(CultureInfo.InvariantCulture,"UIIndex > {0}", deleteRowIndex);
					// Select leaves out rows already marked deleted, so a removed row is never
					// renumbered.
					DataRow[] rows = dialogBidItemTable.Select(selectIndex,"UIIndex ASC");
					if(rows != null && rows.Length != 0)
					{
						for(int index=0; index<rows.Length; index++)
						{
							DataRow dlgBidItemRow = rows[index];
							dlgBidItemRow["UIIndex"] = (int)dlgBidItemRow["UIIndex"] - 1;
						}
					}
				}
			}
		}
		#endregion

		#region Sequencing buttons


		/// <summary>
		/// Performs actual changes for move up button.
		/// </summary>
		private void buttonMoveUp_Click(object sender, System.EventArgs e)
		{
			int uiIndex = (int) BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColUIIndex);
			// Swaps places with the item above: with focus on 3, the rows at 2 and 3 trade
			// numbers, so 2 becomes 3 and 3 becomes 2.
			string selectUIIndex = string.Format(CultureInfo.InvariantCulture,"UIIndex = {0} OR UIIndex = {1}", uiIndex, 
				(uiIndex-1));
			DataRow[] rows = dialogBidItemTable.Select(selectUIIndex,"UIIndex ASC");
			int prevCurIndex = curBidItemUIIndex;
			if(rows != null && rows.Length != 0)
			{
				for(int index=0; index<rows.Length; index++)
				{
					DataRow row = rows[index];
					int rowuiIndex = Convert.ToInt32(row["UIIndex"],CultureInfo.InvariantCulture);
					int newIndex = rowuiIndex;
					if(rowuiIndex < uiIndex)
					{
						newIndex = rowuiIndex+1;
					}
					else if(rowuiIndex == uiIndex)
					{
						newIndex = rowuiIndex -1;
					}
					row["UIIndex"] = newIndex;

					// Set the current Primary Bid Item Index.
					if(rowuiIndex == prevCurIndex)
					{
						curBidItemUIIndex = newIndex;
					}
				}
			}
			// Committed before refocusing; LocateByValue then finds the moved item at its new
			// number.
			dialogBidItemTable.AcceptChanges(); //appy changes for lookup
			//find the selected row
            BidItemGridView.FocusedRowHandle = BidItemGridView.LocateByValue(0,gridColUIIndex,uiIndex-1);

		}

		/// <summary>
		/// Performs actual changes for move down button.
		/// </summary>
		private void buttonMoveDown_Click(object sender, System.EventArgs e)
		{
            int uiIndex = (int) BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColUIIndex);
			// Mirror of move up: with focus on 3, the rows at 3 and 4 trade numbers.
			string selectUIIndex = string.Format(CultureInfo.InvariantCulture,"UIIndex = {0} OR UIIndex = {1}", uiIndex, 
				(uiIndex+1));
			DataRow[] rows = dialogBidItemTable.Select(selectUIIndex,"UIIndex ASC");
			int prevCurIndex = curBidItemUIIndex;
			if(rows != null && rows.Length != 0)
			{
				for(int index=0; index<rows.Length; index++)
				{
					DataRow row = rows[index];
					int rowuiIndex = Convert.ToInt32(row["UIIndex"],CultureInfo.InvariantCulture);
					int newIndex = rowuiIndex;
					if(rowuiIndex > uiIndex)
					{
						newIndex = rowuiIndex-1;
					}
					else if(rowuiIndex == uiIndex)
					{
						newIndex = rowuiIndex + 1;
					}
					row["UIIndex"] = newIndex;
					// Set the current Primary Bid Item Index.
					if(rowuiIndex == prevCurIndex)
					{
						curBidItemUIIndex = newIndex;
					}
				}
			}
			dialogBidItemTable.AcceptChanges(); //appy changes for lookup
			//find the selected row
            BidItemGridView.FocusedRowHandle = BidItemGridView.LocateByValue(0,gridColUIIndex,uiIndex+1);
		}
		#endregion

		#region Grid Events

		/// <summary>
		/// Method which is called just before initializing a new row in the grid
		/// </summary>
		/// <param name="sender">Sender Object</param>
		/// <param name="e">Event Arguments</param>
		private void BidItemGridView_InitNewRow(object sender, InitNewRowEventArgs e)
		{
			// Set default values
            BidItemGridView.SetRowCellValue(BidItemGridView.FocusedRowHandle, gridColUIIndex, BidItemGridView.RowCount);
		}

        private void reposBillableItemsCboBox_EditValueChanged(object sender, EventArgs e)
        {
            ImageComboBoxEdit cmb = (ImageComboBoxEdit)sender;

            // if selected billable item is equal to the current value in the grid, do nothing
            if (((ComboBoxItem)cmb.Properties.Items[cmb.SelectedIndex]).Value.ToString() != BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColDefaultBillingCode).ToString())
            {
                if (CheckForOrderedBidItem() == true)
                {
                    // Reset the old value so that we can select the new value after we display an error message
                    cmb.EditValue = BidItemGridView.GetRowCellValue(BidItemGridView.FocusedRowHandle, gridColDefaultBillingCode);
                }
            }
        }

        private void BidItemGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Only the column header menu is changed. Sorting and grouping stay off because
            // positions are taken to equal UIIndex - 1.
            if (e.MenuType == GridMenuType.Column)
            {
                //remove sort ascending sort descending clear all sorting menu items -- disable 
                bool isResetDefaultAdded = false;
                foreach (DXMenuItem dxItem in ((DXSubMenuItem)e.Menu).Items)
                {
                    if (dxItem.Caption == GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnClearSorting))
                    {
                        dxItem.Enabled = false;
                    }
                    if (dxItem.Caption.ToString() == "Reset Default View")
                        isResetDefaultAdded = true;

                    //remove group by box item
                    if (dxItem.Caption.ToString() == "Group By Box" || dxItem.Caption.ToString() == "Show Group By Box")
                        dxItem.Enabled = false;

                }; //foreach

                // Added only when the menu does not already list it.
                if (!isResetDefaultAdded)
                    ((DXSubMenuItem)e.Menu).Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Reset Default View", new EventHandler(ResetDefaultBidItemDialogView)));

                ((DXSubMenuItem)e.Menu).Items[GridLocalizer.Active.GetLocalizedString(GridStringId.SortAscending)].Visible = false;
            }
        }

        private void ResetDefaultBidItemDialogView(object sender, EventArgs e)
        {
            // Restores the default view: only name, description and billing code are shown, at
            // widths of 120, 200 and 150.
            gridColAvailability.Visible = false;
            gridColBidItemId.Visible = false;
            gridColDetailedWeight.Visible = false;
            gridColEstimatedWeight.Visible = false;
            gridColStatus.Visible = false;
            gridColUIIndex.Visible = false;

            gridColBidItem.Visible = true;
            gridColBidItem.VisibleIndex = 0;
            gridColBidItem.Width = 120;

            gridColDescription.Visible = true;
            gridColDescription.VisibleIndex = 1;
            gridColDescription.Width = 200;

            gridColDefaultBillingCode.Visible = true;
            gridColDefaultBillingCode.VisibleIndex = 2;
            gridColDefaultBillingCode.Width = 150;
        }
		#endregion

        private void BidItemGridView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Row validation fails only on the name, so the error is shown on that column.
            BidItemGridView.SetColumnError(gridColBidItem, e.ErrorText);
            e.WindowCaption = mmDataManager.ProductName;
        }

        private void BidItemGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRow currentGridViewRow = BidItemGridView.GetDataRow(e.RowHandle);
            object val = null;
            if (currentGridViewRow != null)
            {
                val = currentGridViewRow[colBidItem];
            }

            // Only a bad name fails the row. The text comes from GetExceptionMessage, which
            // depends on the focused column, and the row is accepted if that returns no error.
            if (val == null || !IsCurrentGridViewRowValid(val.ToString()))
            {
                string errorTextMesage = string.Empty;
                if (GetExceptionMessage(ref errorTextMesage, val))
                {
                    e.Valid = false;
                    e.ErrorText = errorTextMesage;
                    return;
                }
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            //Show help
            string strApplicationPath = null;
            mmDataManager.GetApplicationPath(ref strApplicationPath);
            Help.SetInstalledPath(strApplicationPath);
            Help.ShowHelp(this.Handle, "RCD_Bid_Item");

        }

        private void BidItemGridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // When the committed row is the only one, it becomes current, so the first item
            // entered is current without a click.
            if (dialogBidItemTable.Rows.Count == 1)
            {
                if (focusedRowIndex >= 0)
                    buttonMakeCurrent_Click(null, null);
            }
        }


        private void BidItemDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, unlike the grid layout, which is saved only on OK.
            DialogUtility.SaveDialogSettings(this);
        }




    }
}
