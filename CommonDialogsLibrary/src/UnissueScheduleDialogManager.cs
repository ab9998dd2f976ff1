using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;

using MaterialManager.DataManager;

using UserInfoDialogSystems;


namespace CommonDialogsLibrary
{
	/// <summary>
	/// COM-visible manager for the unissue schedule dialog.
	/// </summary>
	///
	[ProgId("CommonDialogsLibrary.UnissueScheduleDialogManager.25.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("00CC3C4B-CC55-4130-A256-2B6F1514E720")]
	[ComVisibleAttribute(true)]
	public class UnissueScheduleDialogManager : IUnissueScheduleDialog
	{
		UnissueScheduleDialog m_MyDlg;
		/// <summary>
		/// Stays false until DisplayDialog has run at least once.
		/// </summary>
		bool m_bDlgStatus;
		string m_sDrawingFileID;
		string m_sDrawingSheetNo;
		bool m_bEnableDrawingSheetCombo;	 // flag for disabling the drawing sheet combo list
        MaterialDataManager _mMDataManager;
		InvalidateSODDelegate _mInvalidateSOD;
		string m_sCurrentDrawingSheetNo;

        /// <summary>
        /// It is the data manager interface
        /// </summary>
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

		/// <summary>
		/// Set drawing sheet number for currently loaded drawing
		/// </summary>
		public string CurrentDrawingSheetNo
		{
			set
			{
				m_sCurrentDrawingSheetNo = value;
			}
			get
			{
				return m_sCurrentDrawingSheetNo;
			}
		}


        /// <summary>
        /// constructor
        /// </summary>
		public UnissueScheduleDialogManager()
		{
            m_sDrawingFileID = "";
            m_sDrawingSheetNo = "";
			m_bEnableDrawingSheetCombo = true;
            m_sCurrentDrawingSheetNo = String.Empty;
		}


        /// <summary>
        /// Show unissue schedule dialog
        /// </summary>
        public void DisplayDialog()
        {            
            // A fresh dialog is built on each call, so nothing from an earlier display carries
            // over.
            m_MyDlg = new UnissueScheduleDialog();

            m_MyDlg.DrawingFileID = m_sDrawingFileID;
			m_MyDlg.DrawingSheetNo = m_sDrawingSheetNo;
			m_MyDlg.EnabledDrawingSheet = m_bEnableDrawingSheetCombo;
            m_MyDlg.MmDataManager = _mMDataManager;
			// A null handler is allowed here and leaves the event with no subscriber.
			m_MyDlg.InvalidateSOD += _mInvalidateSOD;
			m_MyDlg.CurrentDrawingSheetNo = this.m_sCurrentDrawingSheetNo;

			// Finds the AutoCAD managed assembly by reflection, so this library needs no
			// compile-time reference to it. If no loaded assembly has that module, the loop ends
			// and a plain ShowDialog is used.
			foreach (System.Reflection.Assembly a in System.AppDomain.CurrentDomain.GetAssemblies())
			{
				Module m = a.GetModule("acmgd.dll");

				if (m != null)
				{
					Type t = m.GetType("Autodesk.AutoCAD.ApplicationServices.Application");

					if (t != null)
					{
						Type t2 = m_MyDlg.GetType();

						// The overload is matched on this dialog's exact runtime type. If none
						// matches, method is null and the search moves on to the next assembly.
						MethodInfo method = t.GetMethod("ShowModalDialog", new Type[] { t2 });

						if (method != null)
						{
							if (method.Name == "ShowModalDialog")
							{
								object[] oArr = { m_MyDlg };

								// ShowModalDialog is static, hence the null target. Only Cancel
								// counts as failure; any other result sets the status to true.
								if ((DialogResult)method.Invoke(null, oArr) == DialogResult.Cancel)
								{
									m_bDlgStatus = false;
									return;
								}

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
		/// This function can enable or disable the drawing sheet number combo list
		/// </summary>
		public void EnableDrawingSheetCombo(bool bEnable)
		{
			m_bEnableDrawingSheetCombo = bEnable;
		}

		/// <summary>
		/// Drawing file ID
		/// </summary>
		public string DrawingFileID
		{
			get	{	return m_sDrawingFileID;	}
			set	{	m_sDrawingFileID = value;	}
		}

		/// <summary>
		/// Drawing Sheet No.
		/// </summary>
		public string DrawingSheetNumber
		{
			get	{	return m_sDrawingSheetNo;	}
			set	{	m_sDrawingSheetNo = value;	}
		}

		/// <summary>
		/// Setting data manager
		/// </summary>
		/// <param name="dataMgr"></param>
        public void SetDataManager(IMaterialDataManager dataMgr)
		{
            // Throws InvalidCastException if the object passed implements IMaterialDataManager but
            // is not a MaterialDataManager.
            _mMDataManager = (MaterialDataManager)dataMgr;
		}

		/// <summary>
		/// Invalidate schedule info
		/// </summary>
		public InvalidateSODDelegate InvalidateSODHandler
		{
			set	{	_mInvalidateSOD = value;	}
			get	{	return _mInvalidateSOD; }
		}

    }
}
