/*
 * Wraps the un-order materials dialog behind a COM interface: the caller sets a data manager,
 * calls DisplayDialog, then reads GetDialogStatus and GetSelectedReleaseNos. DisplayDialog
 * searches loaded assemblies for an acmgd.dll module whose Application type has a ShowModalDialog
 * method accepting this dialog, and shows the dialog through it; otherwise it falls back to
 * ShowDialog. On OK, the dialog's selected release numbers are copied into fields.
 * Release-unordered notifications from the dialog are relayed through this class's own event.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using MaterialManager.DataManager;



namespace CommonDialogsLibrary
{
	/// <summary>
	/// COM-visible manager for the un-order materials dialog.
	/// </summary>
	///
	[ProgId("CommonDialogsLibrary.UnorderMaterialsDialogManager.25.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C4570317-0C00-4E88-9321-70CDFDF2A587")]
	[ComVisibleAttribute(true)]
	public class UnorderMaterialsDialogManager : IUnorderMaterialsDialog
	{
		public delegate void ReleaseUnorderEventHandler(string releaseNumber);
		UnorderMaterialsDialog m_MyDlg;
		bool m_bDlgStatus;
        MaterialDataManager _mMDataManager;
		ArrayList m_selReleaseNos;
		ArrayList _selSubReleaseNos;
	
		public event ReleaseUnorderEventHandler ReleaseUnordered;

		public MaterialDataManager MmDataManager
		{
			set { _mMDataManager = value;	}
			get { return _mMDataManager; }
		}


		public UnorderMaterialsDialogManager()
		{
			// Starts as true, so GetDialogStatus reports OK until a dialog is cancelled.
			m_bDlgStatus = true;
			m_selReleaseNos = new ArrayList ();
			_selSubReleaseNos = new ArrayList();
		}


		/// <summary>
		/// Display un-order materials dialog
		/// </summary>
		public void DisplayDialog()
		{
			m_MyDlg = new UnorderMaterialsDialog();
			
			m_MyDlg.ReleaseUnordered += new UnorderMaterialsDialog.ReleaseUnorderedEventHandler(OnReleaseUnordered);
			
			m_MyDlg.MmDataManager = _mMDataManager;

			foreach (System.Reflection.Assembly a in System.AppDomain.CurrentDomain.GetAssemblies())
			{
				Module m = a.GetModule("acmgd.dll");

				if (m != null)
				{
					Type t = m.GetType("Autodesk.AutoCAD.ApplicationServices.Application");

					if (t != null)
					{
						Type t2 = m_MyDlg.GetType();

						// If no overload accepts this dialog's type, method is null and the loop
						// moves on to the next assembly.
						MethodInfo method = t.GetMethod("ShowModalDialog", new Type[] { t2 });

						if (method != null)
						{
							if (method.Name == "ShowModalDialog")
							{
								object[] oArr = { m_MyDlg };

								// Invoke takes a null target because ShowModalDialog is called as
								// a static method.
								if ((DialogResult)method.Invoke(null, oArr) == DialogResult.Cancel)
								{
									m_bDlgStatus = false;
									return;
								}

								// Selections are copied only on OK, so after Cancel the lists from
								// the previous call remain.
								m_selReleaseNos = m_MyDlg.m_selReleaseNos;
								_selSubReleaseNos = m_MyDlg.selSubReleaseNos;

								m_bDlgStatus = true;
								return;

							}
						}
					}
				}
			}


			if (m_MyDlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
			{
				m_bDlgStatus = false;
				return;
			}

			m_selReleaseNos = m_MyDlg.m_selReleaseNos;
			_selSubReleaseNos = m_MyDlg.selSubReleaseNos;

			m_bDlgStatus = true;
			return;
		}

		/// <summary>
		/// get dialog status (OK(T)/Cancel(F))
		/// </summary>
		public bool GetDialogStatus()
		{
			return m_bDlgStatus;
		}



		/// <summary>
		/// Return selected release numbers
		/// </summary>
		/// <param name="sReleaseNos">selected release numbers</param>
		public void GetSelectedReleaseNos(ref string[] sReleaseNos)
		{
			if (m_selReleaseNos.Count <= 0)
			{
				sReleaseNos = null;
			}

			// The array is sized from the stored list, so with no selections the caller receives a
			// zero-length array.
			sReleaseNos = new string[m_selReleaseNos.Count];

			for(int i=0; i<m_selReleaseNos.Count; i++)
			{
				sReleaseNos[i] = (string)m_selReleaseNos[i];
			}

		}

		/// <summary>
		/// Setting data manager
		/// </summary>
		/// <param name="dataMgr"></param>
		public void SetDataManager(IMaterialDataManager dataMgr)
		{
			_mMDataManager = (MaterialDataManager)dataMgr;
		}


		
		private void OnReleaseUnordered(string releaseNumber)
		{
			// The check avoids invoking a null delegate when nobody has subscribed.
			if(ReleaseUnordered!=null)
			{
				ReleaseUnordered(releaseNumber);	
			}
		}
	}
}
