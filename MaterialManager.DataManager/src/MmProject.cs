/*
 * Holds a project's job identity, address, contact details and links to a company and customer as
 * plain string properties; COM clients reach them only through IMmProject, and every value stays
 * null until set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Data carrier behind IMmProject; the host creates it by ProgId and fills it.
    /// </summary>
    [Guid("02E0C53B-7924-44EE-8133-437B2C5FD2E6")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmProject.25.0")]
    public class MmProject : IMmProject
    {
        public string JobNumber { get; set; }
        public string JobName { get; set; }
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
        /// Two free-text site references; this class places no rule on their content or length.
        /// </summary>
        public string SiteReference1 { get; set; }

        public string SiteReference2 { get; set; }
        public string CompanyId { get; set; }
        public string CustomerId { get; set; }
        /// <summary>
        /// Stored separately from JobNumber; nothing here derives one from the other.
        /// </summary>
        public string DisplayJobNumber { get; set; }

        public MmProject()
        {
        }
    }
}
