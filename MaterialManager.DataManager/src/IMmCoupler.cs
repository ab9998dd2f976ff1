/*
 * Describes a coupler part of a job for COM clients. It holds its id and part number, size and
 * diameters, catalog and manufacturer data, symbol and label text, grade, end prep and product
 * codes, all as read/write strings apart from the int PartNoId.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Managed Material Coupler Interface
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7A147A09-ECEC-4556-A087-FA553BAE611C")]
    public interface IMmCoupler
    {
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }

        /// <summary>
        /// PartNoId is the int id and PartNo is its text. Both can be set independently, so this
        /// interface itself does not keep them consistent.
        /// </summary>
        [DispId(2)]
        int PartNoId
        {
            get;
            set;
        }

        [DispId(3)]
        string PartNo
        {
            get;
            set;
        }

        /// <summary>
        /// CouplerSize, Diameter1, Diameter2 and NominalDiameter are all strings, so any numeric
        /// comparison requires the caller to parse them first.
        /// </summary>
        [DispId(4)]
        string CouplerSize
        {
            get;
            set;
        }

        [DispId(5)]
        string CatalogNo
        {
            get;
            set;
        }

        [DispId(6)]
        string Description
        {
            get;
            set;
        }

        [DispId(7)]
        string Manufacturer
        {
            get;
            set;
        }

        [DispId(8)]
        string CouplerType
        {
            get;
            set;
        }

        /// <summary>
        /// DispId 9 is not used in this interface, and Diameter1 starts at 10. Late-bound clients
        /// depend on these numbers staying fixed.
        /// </summary>
        [DispId(10)]
        string Diameter1
        {
            get;
            set;
        }

        [DispId(11)]
        string Diameter2
        {
            get;
            set;
        }

        [DispId(12)]
        string SymbolType
        {
            get;
            set;
        }

        [DispId(13)]
        string LabelData
        {
            get;
            set;
        }

        [DispId(14)]
        string NominalDiameter
        {
            get;
            set;
        }

        [DispId(15)]
        string Grade
        {
            get;
            set;
        }

        [DispId(16)]
        string EndPrepCode
        {
            get;
            set;
        }

        [DispId(17)]
        string ProductCode
        {
            get;
            set;
        }

        [DispId(18)]
        string ProductDescription
        {
            get;
            set;
        }  
    }
}
