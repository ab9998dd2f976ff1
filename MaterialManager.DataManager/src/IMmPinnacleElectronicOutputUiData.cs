/*
 * Declares a dispatch-only COM interface holding five string fields of job data; late-bound
 * callers depend on its fixed GUID and DispIds 1 to 5, so renumbering them breaks those callers.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MaterialManager.DataManager
{
    #region IMmPinnacleElectronicOutputUiData
    /// <summary>
    /// Electronic output fields for COM clients, bound by DispId.
    /// </summary>
    [ComVisible(true), Guid("010B7D48-1791-49B4-B1C6-6FD7486D1C6A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMmPinnacleElectronicOutputUiData
    {
        /// <summary>
        /// JobNumber is a string here, as on the header, sheet, release and member interfaces.
        /// </summary>
        [DispId(1)]
        string JobNumber { set; get; }
        [DispId(2)]
        string JobName { set; get; }
        [DispId(3)]
        string Grade { set; get; }
        [DispId(4)]
        string SacCode { set; get; }
        [DispId(5)]
        string Description { set; get; }
    }
    #endregion
}
