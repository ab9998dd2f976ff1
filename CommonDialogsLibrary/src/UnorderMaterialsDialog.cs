/*
 * A modal Windows Forms dialog that lists the releases reported as ordered by MaterialDataManager
 * and, once the user confirms, un-orders each checked one. The load handler fills the checked list
 * and the m_Releases array side by side. The OK handler reads them back by the same index, records
 * the release and sub-release numbers in the two public lists, calls UnorderRelease, and raises
 * ReleaseUnordered after each call that succeeds. MmDataManager must be assigned before the form
 * is shown, because the constructor sets it to null and the load, OK and Help handlers all use it.
 * Window settings are restored on load and saved on closing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.IO;

using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
	/// <summary>
	/// Summary description for UnorderMaterialsDialog.
	/// </summary>
	/// 
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]

	public class UnorderMaterialsDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised once for each release whose UnorderRelease call returns without an exception. The
		/// argument is the release number with the sub-release appended directly.
		/// </summary>
		public delegate void ReleaseUnorderedEventHandler(string releaseNumber);
		public event ReleaseUnorderedEventHandler ReleaseUnordered;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox gpBox_dummyunorder;
		private System.Windows.Forms.CheckedListBox checklist_unorder;
		private DevExpress.XtraEditors.SimpleButton simpleButton_UnorderMat_Help;
		private DevExpress.XtraEditors.SimpleButton simpleButton_UnorderMat_OK;
		private DevExpress.XtraEditors.SimpleButton simpleButton_UnorderMat_Cancel;
		private System.Windows.Forms.Label Label_Heading_UnorderMat;
		private System.Windows.Forms.Label Label_HeadingTitle_UnorderMat;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private MaterialDataManager  _mmDataManager;
		/// <summary>
		/// Rebuilt on every load, sized to the whole array returned by GetAllOrderedReleases. Only
		/// the first k slots are filled, one for each entry whose IsOrdered is true, and slot k
		/// holds the data behind list item k.
		/// </summary>
		private Release[] m_Releases;

		public MaterialDataManager MmDataManager
		{
			set { _mmDataManager = value;	}
			get { return _mmDataManager; }
		}
		private System.Windows.Forms.Label label_Warning_Unorder;

		/// <summary>
		/// Holds the release numbers of the checked items, added in list order. selSubReleaseNos
		/// keeps the matching sub-release at the same index. Both lists are created once in the
		/// constructor and only ever appended to, so every OK click on the same instance adds more
		/// entries.
		/// </summary>
		public ArrayList  m_selReleaseNos;
		public System.Collections.ArrayList selSubReleaseNos;

		/// <summary>
		/// Callers must set MmDataManager after construction and before the form loads.
		/// </summary>
		public UnorderMaterialsDialog()
		{
			InitializeComponent();

			MmDataManager = null;
			m_selReleaseNos = new ArrayList();
			selSubReleaseNos =new System.Collections.ArrayList ();

		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnorderMaterialsDialog));
			this.simpleButton_UnorderMat_Help = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_UnorderMat_OK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_UnorderMat_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.Label_Heading_UnorderMat = new System.Windows.Forms.Label();
			this.Label_HeadingTitle_UnorderMat = new System.Windows.Forms.Label();
			this.gpBox_dummyunorder = new System.Windows.Forms.GroupBox();
			this.label_Warning_Unorder = new System.Windows.Forms.Label();
			this.checklist_unorder = new System.Windows.Forms.CheckedListBox();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
			this.panel1.SuspendLayout();
			this.gpBox_dummyunorder.SuspendLayout();
			this.SuspendLayout();
			// 
			// simpleButton_UnorderMat_Help
			// 
			this.simpleButton_UnorderMat_Help.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_UnorderMat_Help.Image")));
			resources.ApplyResources(this.simpleButton_UnorderMat_Help, "simpleButton_UnorderMat_Help");
			this.simpleButton_UnorderMat_Help.Name = "simpleButton_UnorderMat_Help";
			this.simpleButton_UnorderMat_Help.Click += new System.EventHandler(this.simpleButton_UnorderMat_Help_Click);
			// 
			// simpleButton_UnorderMat_OK
			// 
			this.simpleButton_UnorderMat_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButton_UnorderMat_OK.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_UnorderMat_OK.Image")));
			resources.ApplyResources(this.simpleButton_UnorderMat_OK, "simpleButton_UnorderMat_OK");
			this.simpleButton_UnorderMat_OK.Name = "simpleButton_UnorderMat_OK";
			this.simpleButton_UnorderMat_OK.Click += new System.EventHandler(this.simpleButton_UnorderMat_OK_Click);
			// 
			// simpleButton_UnorderMat_Cancel
			// 
			this.simpleButton_UnorderMat_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_UnorderMat_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_UnorderMat_Cancel.Image")));
			resources.ApplyResources(this.simpleButton_UnorderMat_Cancel, "simpleButton_UnorderMat_Cancel");
			this.simpleButton_UnorderMat_Cancel.Name = "simpleButton_UnorderMat_Cancel";
			this.simpleButton_UnorderMat_Cancel.Click += new System.EventHandler(this.simpleButton_UnorderMat_Cancel_Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.Label_Heading_UnorderMat);
			this.panel1.Controls.Add(this.Label_HeadingTitle_UnorderMat);
			this.panel1.Name = "panel1";
			// 
			// Label_Heading_UnorderMat
			// 
			resources.ApplyResources(this.Label_Heading_UnorderMat, "Label_Heading_UnorderMat");
			this.Label_Heading_UnorderMat.Name = "Label_Heading_UnorderMat";
			// 
			// Label_HeadingTitle_UnorderMat
			// 
			resources.ApplyResources(this.Label_HeadingTitle_UnorderMat, "Label_HeadingTitle_UnorderMat");
			this.Label_HeadingTitle_UnorderMat.Name = "Label_HeadingTitle_UnorderMat";
			// 
			// gpBox_dummyunorder
			// 
			this.gpBox_dummyunorder.Controls.Add(this.label_Warning_Unorder);
			this.gpBox_dummyunorder.Controls.Add(this.checklist_unorder);
			resources.ApplyResources(this.gpBox_dummyunorder, "gpBox_dummyunorder");
			this.gpBox_dummyunorder.Name = "gpBox_dummyunorder";
			this.gpBox_dummyunorder.TabStop = false;
			// 
			// label_Warning_Unorder
			// 
			this.label_Warning_Unorder.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.label_Warning_Unorder, "label_Warning_Unorder");
			this.label_Warning_Unorder.Name = "label_Warning_Unorder";
			// 
			// checklist_unorder
			// 
			this.checklist_unorder.CheckOnClick = true;
			resources.ApplyResources(this.checklist_unorder, "checklist_unorder");
			this.checklist_unorder.Items.AddRange(new object[] {
																   resources.GetString("checklist_unorder.Items"),
																   resources.GetString("checklist_unorder.Items1"),
																   resources.GetString("checklist_unorder.Items2"),
																   resources.GetString("checklist_unorder.Items3")});
			this.checklist_unorder.Name = "checklist_unorder";
			this.checklist_unorder.ThreeDCheckBoxes = true;
			this.checklist_unorder.SelectedIndexChanged += new System.EventHandler(this.checklist_unorder_SelectedIndexChanged);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Caramel";
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			// 
			// UnorderMaterialsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.simpleButton_UnorderMat_Cancel;
			this.Controls.Add(this.simpleButton_UnorderMat_Help);
			this.Controls.Add(this.simpleButton_UnorderMat_OK);
			this.Controls.Add(this.simpleButton_UnorderMat_Cancel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.gpBox_dummyunorder);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UnorderMaterialsDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnorderMaterialsDialog_FormClosing);
			this.Load += new System.EventHandler(this.UnorderMaterialsDialog_Load);
			this.panel1.ResumeLayout(false);
			this.gpBox_dummyunorder.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The confirmation box defaults to its second button, No, so pressing Enter does not
		/// un-order anything by accident.
		/// </summary>
		private void simpleButton_UnorderMat_OK_Click(object sender, System.EventArgs e)
		{
			if( MessageBox.Show("This will un-order the materials for the selected release(s). Do you want to proceed?",
				MmDataManager.ProductName, MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Item k in the list is read through m_Releases[k], so list items and array slots
				// must be filled in the same order, as the load handler does.
				for(int k=0;k<checklist_unorder.Items.Count;k++) 
				{
					if(checklist_unorder.GetItemCheckState(k) ==CheckState.Checked)
					{
						string sReleaseNo = m_Releases[k].sReleaseNo;
						int iID = 0;
						string sSubreleaseNo= m_Releases[k].sSubRelease;
						string sDisplayReleaseNo;
						sDisplayReleaseNo = MmDataManager.GetDisplayReleaseNumber(sReleaseNo, sSubreleaseNo);
						// The id is looked up from the display number, which combines release and
						// sub-release.
						MmDataManager.GetReleaseId(sDisplayReleaseNo, ref iID);

				  		// Numbers are recorded before the unorder call, so they are still returned
				  		// to the caller if that call throws.
				  		m_selReleaseNos.Add(sReleaseNo);
						selSubReleaseNos.Add(sSubreleaseNo);

						try
						{
							// If this call throws, the error is shown and the loop moves on to the
							// next checked item. The event is not raised for the failed release,
							// but its numbers are already in the two lists.
							MmDataManager.UnorderRelease(iID);
							
							// Send a Message to release manager Saying that the release was unordered
							if(ReleaseUnordered != null)
							{
	
								// Listeners get release and sub-release joined with no separator.
								// The sub-release is null when sub-releases are off, and
								// concatenation treats null as empty.
								ReleaseUnordered(sReleaseNo+sSubreleaseNo);
							}
						}
						catch(Exception excep)
						{
							MessageBox.Show(excep.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							
						}

					}
				}
			
			}
			// Reached whether the user answered Yes or No. The button's DialogResult is OK, so the
			// caller sees OK in both cases.
			this.Close();
		}

		/// <summary>
		/// The button's DialogResult is already Cancel, and it is the form's CancelButton, so
		/// Escape ends the same way.
		/// </summary>
		private void simpleButton_UnorderMat_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Fetches the application path from the data manager and hands it to Help before asking
		/// for the topic.
		/// </summary>
		private void simpleButton_UnorderMat_Help_Click(object sender, System.EventArgs e)
		{
			string sModulePath = null;
			MmDataManager.GetApplicationPath(ref sModulePath);
			Help.SetInstalledPath(sModulePath);
			Help.ShowHelp(this.Handle,"MM_Un_order_Materials");
		}

        /// <summary>
        /// handles on load
        /// </summary>
		private void UnorderMaterialsDialog_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Saved settings are restored here and written back in FormClosing.
				DialogUtility.RestoreDialogSettings(this);

				// The Singapore/Malaysia, Brunei and Philippines branches all set the same title
				// and heading. Other countries keep the text loaded from resources.
				if(MmDataManager.Country == ECountry.COUNTRY_SINGAPORE || MmDataManager.Country == ECountry.COUNTRY_MALAYSIA)
				{
                    this.Text = MmDataManager.ProductName +  " - Un-order Material";
					Label_Heading_UnorderMat.Text = "You can un-order a previously-ordered release to unlock it and edit its associated reinforcement.";
				}

                else if (MmDataManager.Country == ECountry.COUNTRY_BRUNEI)
				{
                    this.Text = MmDataManager.ProductName +  " - Un-order Material";
					Label_Heading_UnorderMat.Text = "You can un-order a previously-ordered release to unlock it and edit its associated reinforcement.";
				}

				if(MmDataManager.Country == ECountry.COUNTRY_PHILIPPINES)
				{
		 			this.Text = MmDataManager.ProductName +  " - Un-order Material";
					Label_Heading_UnorderMat.Text = "You can un-order a previously-ordered release to unlock it and edit its associated reinforcement.";
				}

				/////
				// Show form icon
				////////////////////////////////
		
				Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CommonDialogsLibrary.res.RC.ico");
				// The icon is optional; without the resource the default form icon stays.
				if(manifestResourceStream != null)
				{
					Icon icon = new Icon(manifestResourceStream);
					this.Icon = icon;
					manifestResourceStream.Dispose();
				}
			

				checklist_unorder.Items.Clear();
				MmMaterialRelease[] orderedReleases = null;

				MmDataManager.GetAllOrderedReleases(ref orderedReleases, true);
				// A null or empty result disables OK and shows the warning label in place of the
				// list.
				if(orderedReleases == null || orderedReleases.Length == 0)
				{
					simpleButton_UnorderMat_OK.Enabled = false;
					label_Warning_Unorder.Visible = true;
				}
				else if (orderedReleases.Length != 0)
				{
					// A single release numbered UNASSIGNED is treated as nothing to un-order.
					// Returning here leaves the list empty.
					if(orderedReleases.Length == 1 && orderedReleases[0].ReleaseNumber.CompareTo("UNASSIGNED") == 0)
					{
						simpleButton_UnorderMat_OK.Enabled = false;
						label_Warning_Unorder.Visible = true;
						return;
					}
			
					simpleButton_UnorderMat_OK.Enabled = true;
					label_Warning_Unorder.Visible = false;
					checklist_unorder.BringToFront();
					
					// Clear the existing release array
					m_Releases = null;
				
	
					// The size of array is set to the number of ordered releases
					m_Releases = new Release[orderedReleases.Length];

					string sItemText = "" ;
					int k =0;
					// k advances only for entries that are ordered, so skipped entries leave no
					// gap between list indexes and array slots.
					foreach (MmMaterialRelease ordReleases in orderedReleases )
					{
						if (ordReleases.IsOrdered)
						{
							m_Releases[k].sReleaseNo = ordReleases.ReleaseNumber;
							m_Releases[k].sReleaseName = ordReleases.Name;
							// {0,-20} pads the number to 20 characters so the names line up; "R1"
							// is followed by 18 spaces.
							sItemText = String.Format(CultureInfo.InvariantCulture,"{0,-20} {1}",ordReleases.ReleaseNumber , ordReleases.Name );
							
							// When sub-releases are on, the sub-release is written straight after
							// the release number and padded instead. For example, R1 with
							// sub-release A gives R1A, then 19 more pad spaces after the A, one
							// space, and then the name.
							if(MmDataManager.IsSubReleaseEnabled)
							{
								m_Releases[k].sSubRelease = ordReleases.SubRelease;						
								sItemText = String.Format(CultureInfo.InvariantCulture,"{0}{1,-20} {2}",ordReleases.ReleaseNumber,ordReleases.SubRelease, ordReleases.Name );
							}
						

							checklist_unorder.Items.Add(sItemText); 
							k++;
						}
					}
					// Nothing is checked right after loading, so OK starts disabled until the user
					// checks an item.
					if(checklist_unorder.CheckedItems.Count <= 0)
					{
						simpleButton_UnorderMat_OK.Enabled = false;
					}
					else
					{
						simpleButton_UnorderMat_OK.Enabled = true;
					}
				}
			}
			catch (Exception excep)
			{
				// Any failure during loading is shown to the user; the dialog stays open with
				// whatever state was set up to that point.
				MessageBox.Show(excep.Message, MmDataManager.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// CheckOnClick is set, so a click both selects the item and toggles its check, and this
		/// handler then reads the updated checked count.
		/// </summary>
		private void checklist_unorder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CheckedListBox checkedlist_unorder = sender as CheckedListBox;
			// OK is enabled only while at least one release is checked.
			if(checkedlist_unorder.CheckedItems.Count>0)
			{
				simpleButton_UnorderMat_OK.Enabled = true;
			}
			else
			{
				simpleButton_UnorderMat_OK.Enabled = false;
			}
		}


		# region FormClosingEvents

		/// <summary>
		/// Form closing event
		/// </summary>
		private void UnorderMaterialsDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Stores the dialog settings that DialogUtility.RestoreDialogSettings reads in the
			// load handler. This runs however the form is closed.
			DialogUtility.SaveDialogSettings(this);
		}

		# endregion
	}
}
