/*
 * Stores a customer's identifiers, contact and address details as independent string properties
 * that start null and are never checked or linked to one another here; COM clients see them only
 * through IMmCustomer because no class interface is generated.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmCustomer; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("F4F0CFFB-B032-41E6-8442-B361034F8090")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmCustomer.25.0")]
    public class MmCustomer : IMmCustomer
    {
        public string CustomerId { get; set; }
        public string CompanyId { get; set; }
        public string CustomerType { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Web { get; set; }

        /// <summary>
        /// Must stay public and parameterless for COM activation.
        /// </summary>
        public MmCustomer()
        {
        }
    }
}
