/*
 * Exposes a member-selection dialog to COM clients. Callers set the data manager, current and
 * preselected member and the close and delete flags, then call DisplayDialog. DisplayDialog copies
 * those fields into a new MemberDialog, shows it, and stores the result for GetDialogStatus and
 * GetCurrentMember. A setting changed after DisplayDialog only reaches the next call.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MaterialManager;
using MaterialManager.DataManager;


namespace CommonDialogsLibrary
{
	[Guid("0F99CF5E-8470-4727-873F-3CD2F99AED99")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("CommonDialogsLibrary.MemberDialogManager.25.0")]
	[ComVisible(true)]
	public class MemberDialogManager : IMemberDialog
	{
		private MemberDialog		m_MyDlg;
		/// <summary>
		/// Starts true, so GetDialogStatus reports success before any dialog has been shown.
		/// </summary>
		private bool				m_bDlgStatus;
		private string				m_sCurrMember;
		private MaterialDataManager	_mMDataManager;

		private bool				m_bCanClose;
		/// <summary>
		/// Defaults to false, so the delete button stays enabled unless DisableDelete is called.
		/// </summary>
		private bool				m_bDisableDelete;

		private string				selectedMember;




		//---------------------------------------------------------------------------------

		public MaterialDataManager MmDataManager
        {
			get
            {
				return _mMDataManager;
            }
			set
            {
				_mMDataManager = value;
            }
        }

		public MemberDialogManager()
		{
			m_bDlgStatus    = true;
			m_sCurrMember   = "";
			m_bCanClose     = true;
            selectedMember  = string.Empty;
        }

		//---------------------------------------------------------------------------------
        public void DisplayDialog()
		{          
			m_MyDlg = new MemberDialog();
			m_MyDlg.MmDataManager = _mMDataManager;
			m_MyDlg.CurrentMember = m_sCurrMember;
			m_MyDlg.SelectedMember = selectedMember;
			m_MyDlg.CanClose = m_bCanClose;
			m_MyDlg.DisableDelete = m_bDisableDelete;

			// The dialog is shown by the first loaded assembly that holds an acmgd.dll module
			// whose Application type has a ShowModalDialog overload for this dialog type;
			// otherwise a plain Windows Forms modal is used.
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

			foreach (System.Reflection.Assembly assembly in assemblies)
			{
				System.Reflection.Module module = assembly.GetModule("acmgd.dll");

				if (module != null)
				{
					Type AcAppType = module.GetType("Autodesk.AutoCAD.ApplicationServices.Application");

					if (AcAppType != null)
					{
						System.Reflection.MethodInfo method = AcAppType.GetMethod("ShowModalDialog", new Type[] { m_MyDlg.GetType() });

						if (method != null)
						{
							if (method.Name == "ShowModalDialog")
							{
								// set the arguments for the method
								object[] Params = new object[1] { m_MyDlg };

								// invoke the method
								if ((DialogResult)method.Invoke(null, Params) == DialogResult.Cancel)
								{
									// Cancel keeps the previous current member.
									m_bDlgStatus = false;
								}
								else
								{
									m_sCurrMember = m_MyDlg.CurrentMember;
									m_bDlgStatus = true;
								}

								// Returning here stops the fallback below from showing the dialog
								// a second time.
								return;
							}
						}
					}
				}
			}

			if (m_MyDlg.ShowDialog() == DialogResult.Cancel)
				m_bDlgStatus = false;
			else
			{
				m_sCurrMember = m_MyDlg.CurrentMember;
				m_bDlgStatus = true;
			}               
		}

		public bool GetDialogStatus()
		{
			return m_bDlgStatus;
		}

		public string GetCurrentMember()
		{
			return m_sCurrMember;
		}

		public void SetDataManager(IMaterialDataManager dataMgr)
		{
			// The cast throws InvalidCastException for any other IMaterialDataManager
			// implementation.
			this._mMDataManager = (MaterialDataManager)dataMgr;
		}

		public void SetCurrentMember(string sCurrentMember)
		{
			m_sCurrMember = sCurrentMember;
		}
		public void SetCancelEventStatus(bool canClose)
		{
			m_bCanClose = canClose;
		}

		public void DisableDelete(bool disableDeleteButton)
		{
			m_bDisableDelete = disableDeleteButton;
		}

		public void SetSelectedMember(string member)
		{
			// UNASSIGNED, in any letter case, is ignored and the earlier selection stays.
			if (member.Equals("UNASSIGNED", StringComparison.InvariantCultureIgnoreCase))
				return;

			selectedMember = member;
		}
	}
}
