/*
 * Holds a company's identity and contact details as plain strings. ComVisible(false) keeps it out
 * of COM type export even though a Guid and an IDispatch interface type are declared.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{ 
    /// <summary>
    /// Managed Material Company Interface
    /// </summary>
    [ComVisibleAttribute(false)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("91206931-A712-4819-9239-CC1E6810883D")]
    public interface IMmCompany
    {
        #region Variables Declaration

        /// <summary>
        /// CompanyId is text, the same type as IMmCustomer.CompanyId, so the two values can be
        /// compared without conversion.
        /// </summary>
        [DispId(1)]
        string CompanyId
        {
            get;
            set;
        }

        /// <summary>
        /// Every contact field is a string, and the interface imposes no format or length on any of
        /// them.
        /// </summary>
        [DispId(2)]
        string Name
        {
            get;
            set;
        }

        [DispId(3)]
        string Address
        {
            get;
            set;
        }

        [DispId(4)]
        string City
        {
            get;
            set;
        }

        [DispId(5)]
        string State
        {
            get;
            set;
        }

        [DispId(6)]
        string Country
        {
            get;
            set;
        }

        [DispId(7)]
        string PostalCode
        {
            get;
            set;
        }

        [DispId(8)]
        string Phone
        {
            get;
            set;
        }

        [DispId(9)]
        string Fax
        {
            get;
            set;
        }

        [DispId(10)]
        string Email
        {
            get;
            set;
        }

        [DispId(11)]
        string Web
        {
            get;
            set;
        }

        #endregion
    }
}
