using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Array of strings handed to COM clients through IMmArray (the dialogs' selections, e.g. CreateSODDialogManager.GetSelectedItem).
    /// </summary>
    [Guid("8D4B2C61-3A7E-4F19-B0C5-6E2A9D7F1B34")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmStrArray.25.0")]
    public class MmStrArray : IMmArray
    {
        private string[] _items = new string[0];

        public int ItemCount => _items.Length;

        public void GetItemAt(int index, out object item)
        {
            item = _items[index];
        }

        public void SetItemAt(int index, object item)
        {
            _items[index] = (string)item;
        }

        public void SetArray(object[] items)
        {
            _items = Array.ConvertAll(items, i => (string)i);
        }

        /// <summary>Keeps a copy of the given strings.</summary>
        public void CopyFrom(string[] inputArray)
        {
            _items = (string[])inputArray.Clone();
        }
    }
}
