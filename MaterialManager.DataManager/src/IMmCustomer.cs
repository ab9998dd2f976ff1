/*
 * Holds a customer's identity, type and contact details as strings. It is kept out of COM export
 * by ComVisible(false). Its contact fields repeat those of IMmCompany, shifted two DispIds later.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Managed Material Customer Interface
    /// </summary>
    [ComVisibleAttribute(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("2ACDC22F-708D-45c0-86D3-C04EABE839E6")]
    public interface IMmCustomer
    {
        [DispId(1)]
        string CustomerId
        {
            get;
            set;
        }

        /// <summary>
        /// CompanyId is a string, matching IMmCompany.CompanyId, which lets a customer record carry
        /// a company's id without conversion.
        /// </summary>
        [DispId(2)]
        string CompanyId
        {
            get;
            set;
        }

        /// <summary>
        /// CustomerType is free text, and the interface restricts it to no fixed set of values.
        /// </summary>
        [DispId(3)]
        string CustomerType
        {
            get;
            set;
        }

        [DispId(4)]
        string Name
        {
            get;
            set;
        }

        [DispId(5)]
        string Address
        {
            get;
            set;
        }

        [DispId(6)]
        string City
        {
            get;
            set;
        }

        [DispId(7)]
        string State
        {
            get;
            set;
        }

        [DispId(8)]
        string Country
        {
            get;
            set;
        }

        [DispId(9)]
        string PostalCode
        {
            get;
            set;
        }

        [DispId(10)]
        string Phone
        {
            get;
            set;
        }

        [DispId(11)]
        string Fax
        {
            get;
            set;
        }

        [DispId(12)]
        string Email
        {
            get;
            set;
        }

        [DispId(13)]
        string Web
        {
            get;
            set;
        }
    }
}
