using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MaterialManager.DataManager;

namespace CommonDialogsLibrary
{
	/// <summary>
	/// COM entry point of the set-current-drawing-sheet dialog: the host sets the data manager and the current
	/// drawing sheet, calls DisplayDialog and reads back the sheet the user made current.
	/// </summary>
	[Guid("7A4C1A52-3D0B-4C7E-9B8E-2F6D5C1B9A10")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("CommonDialogsLibrary.DrawingSheetDialogManager.25.0")]
	[ComVisible(true)]
	public class DrawingSheetDialogManager : IDrawingSheetDialog
	{
		private SetCurrentDrawingSheetDialog m_MyDlg;
		private bool m_bDlgStatus;
		private string m_sCurrDrawingSheet;
		private MaterialDataManager _mMDataManager;

		public DrawingSheetDialogManager()
		{
			m_bDlgStatus = true;
			m_sCurrDrawingSheet = string.Empty;
		}

		public MaterialDataManager MmDataManager
		{
			get { return _mMDataManager; }
			set { _mMDataManager = value; }
		}

		public void DisplayDialog()
		{
			m_MyDlg = new SetCurrentDrawingSheetDialog();
			m_MyDlg.MmDataManager = _mMDataManager;
			m_MyDlg.CurrentDrawingSheet = m_sCurrDrawingSheet;

			// The host's ShowModalDialog is bound by reflection, so this class runs with or without the host.
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Module module = assembly.GetModule("acmgd.dll");
				if (module == null)
					continue;

				Type acAppType = module.GetType("Autodesk.AutoCAD.ApplicationServices.Application");
				if (acAppType == null)
					continue;

				MethodInfo method = acAppType.GetMethod("ShowModalDialog", new Type[] { m_MyDlg.GetType() });
				if (method != null)
				{
					SetStatus((DialogResult)method.Invoke(null, new object[] { m_MyDlg }));
					return;
				}
			}

			SetStatus(m_MyDlg.ShowDialog());
		}

		private void SetStatus(DialogResult result)
		{
			if (result == DialogResult.Cancel)
			{
				m_bDlgStatus = false;
			}
			else
			{
				m_sCurrDrawingSheet = m_MyDlg.CurrentDrawingSheet;
				m_bDlgStatus = true;
			}
		}

		public bool GetDialogStatus()
		{
			return m_bDlgStatus;
		}

		public string GetCurrentDrawingSheet()
		{
			return m_sCurrDrawingSheet;
		}

		public void SetCurrentDrawingSheet(string sCurrentDrawingSheet)
		{
			m_sCurrDrawingSheet = sCurrentDrawingSheet;
		}

		public void SetDataManager(IMaterialDataManager dataMgr)
		{
			_mMDataManager = (MaterialDataManager)dataMgr;
		}
	}
}
