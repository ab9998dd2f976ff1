/*
 * Holds one accessory record as an object that COM clients can create: descriptive strings, a
 * release code and two counts, all plain auto-properties with no checks or derived values. COM
 * clients reach its members only through IAccessoryItem.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None), Guid("AF504C8E-32D4-4B76-822D-AC8A35E44491")]
    [ProgId("DataManager.AccessoryItem.25.0")]
    public class AccessoryItem : IAccessoryItem
    {
        //default constructor
        public AccessoryItem()
        {
            // Every string except Id and Type starts empty. Those two stay null until assigned, so
            // code that reads them must allow for null.
            Description = string.Empty;
            PartNo = string.Empty;
            CatNo = string.Empty;
            BlockName = string.Empty;
            BlockFilename = string.Empty;

            ReleaseCode = string.Empty;
            Qty = 0;
            AutoCount = 0;
        }

        //implements the DataManager.DLL Interface Properties 

        public string Id { get; set; }

        public string Type { get; set; }

        public string Description { get; set; }

        public string PartNo { get; set; }

        public string CatNo { get; set; }

        public string BlockName { get; set; }

        public string BlockFilename { get; set; }

        public string ReleaseCode { get; set; }

        public long Qty { get; set; }

        public int AutoCount { get; set; }
    }
}
