using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>Array of ids handed to COM clients through IMmArray.</summary>
    [Guid("055B187E-BE2E-47F5-8D26-49C72D5FAD4E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmBarSetIdArray.25.0")]
    public class MmBarSetIdArray : MmStrArray
    {
    }

    /// <summary>Array of ids handed to COM clients through IMmArray.</summary>
    [Guid("2974057A-72DC-431A-965B-9F6077DCCFF3")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmBidStructureIdArray.25.0")]
    public class MmBidStructureIdArray : MmStrArray
    {
    }

    /// <summary>Array of ids handed to COM clients through IMmArray.</summary>
    [Guid("3D4B8967-4AE4-40AF-AF9C-07AEE76BBCBF")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmBidItemIdArray.25.0")]
    public class MmBidItemIdArray : MmStrArray
    {
    }

    /// <summary>Array of ids handed to COM clients through IMmArray.</summary>
    [Guid("E7CB98F7-B9D0-41B0-8906-B7954C40DEFD")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmMemberIdArray.25.0")]
    public class MmMemberIdArray : MmStrArray
    {
    }

    /// <summary>Array of ids handed to COM clients through IMmArray.</summary>
    [Guid("1FDD732B-D2C5-4EED-BE79-FAAE9DC0802D")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmReleaseIdArray.25.0")]
    public class MmReleaseIdArray : MmStrArray
    {
    }

    /// <summary>Array of ids handed to COM clients through IMmArray.</summary>
    [Guid("919CC1CE-8465-4917-AF91-67CAD0492DEE")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmDrawingSheetIdArray.25.0")]
    public class MmDrawingSheetIdArray : MmStrArray
    {
    }

    /// <summary>Array of ids handed to COM clients through IMmArray.</summary>
    [Guid("4D3FAB2C-0306-4A7D-929C-B1420A12C03B")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmBarmarkIdArray.25.0")]
    public class MmBarmarkIdArray : MmStrArray
    {
    }

    /// <summary>Array of strings handed to COM clients through IMmArray.</summary>
    [Guid("DCF9C29C-13AC-436A-AEB0-2A67A464D512")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmStrArray.25.0")]
    public class MmStrArray : IMmArray
    {
        private string[] _ids = new string[0];

        public int ItemCount => _ids.Length;

        public void GetItemAt(int index, out object item)
        {
            item = _ids[index];
        }

        public void SetItemAt(int index, object item)
        {
            _ids[index] = (string)item;
        }

        public void SetArray(object[] items)
        {
            _ids = Array.ConvertAll(items, i => (string)i);
        }

        /// <summary>Keeps a copy of the given ids.</summary>
        public void CopyFrom(string[] inputArray)
        {
            _ids = (string[])inputArray.Clone();
        }
    }
}
