/*
 * Keeps bar set id strings in a private array behind two array interfaces. The array stays null
 * until SetArray or CopyFrom runs, so ItemCount and index access need one of those calls first.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager
{
	/// <summary>
	/// Summary description for BarSetIdArray.
	/// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("295A3380-3B7C-43A6-813C-8936F7B83858")]
    [ProgId("MaterialManager.BarSetIdArray" + "." + "25.0")]
	public class BarSetIdArray : Jalvelin.CADSTOOLS.IArray, IArray
	{
		string[] m_aBarSetId;

		public BarSetIdArray()
		{
		}


		#region IArray Members

		public int ItemCount
		{
			get
			{
				return this.m_aBarSetId.Length;
			}
		}

		public void GetItemAt(int index, out object item)
		{
			item = m_aBarSetId[index];
		}

		public void SetItemAt(int index, object item)
		{
			m_aBarSetId[index] = (string) item;
		}

		public void SetArray(object[] items)
		{
			// The cast works only when the runtime array is really a string[]; an object[] that
			// merely holds strings throws.
			this.CopyFrom((string[])items);
		}

		public void CopyFrom(string[] inputArray)
		{
			int length = inputArray.Length;
			this.m_aBarSetId = new string[length];

			Array.Copy((Array)inputArray, (Array)this.m_aBarSetId, length);
		}
		#endregion
	}
	
}
