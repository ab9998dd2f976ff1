/*
 * Collects the input values of one job line for COM callers through IDispatch: job and sub-job,
 * material class, grade, codes, fabrication location, line number, text fields, detailer, colours
 * and scheduled shipping.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace MaterialManager.DataManager
{
    #region IMmPinnacleInputData
    [ComVisible(true), Guid("CF98273A-9C9D-4620-A38C-E24A09B6DF19")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMmPinnacleInputData
    {
        [DispId(1)]
        string JobNumber { set; get; }
        [DispId(2)]
        string SubJob { set; get; }
        [DispId(3)]
        string MaterialClass { set; get; }
        [DispId(4)]
        string Grade { set; get; }
        [DispId(5)]
        string SACCode { set; get; }
        [DispId(6)]
        string FabricationLocation { set; get; }
        [DispId(7)]
        string AccountingCode { set; get; }
        [DispId(8)]
        string LineNumber { set; get; }
        [DispId(9)]
        string Description { set; get; }
        [DispId(10)]
        string Remarks { set; get; }
        [DispId(11)]
        string Detailer { set; get; }
        [DispId(12)]
        string Colors { set; get; }
        /// <summary>
        /// Ship date and time are separate strings, so any date or time format is up to whoever
        /// sets and reads them.
        /// </summary>
        [DispId(13)]
        string ScheduleShipDate { set; get; }       
        [DispId(14)]
        string ScheduleShipTime { set; get; }       
    }
    #endregion
}
