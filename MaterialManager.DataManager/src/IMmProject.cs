#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;


    // User-defined interface that provides access to the project object

    /// <summary>
    /// inteface for project (job)
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("B5365C48-6B32-4a4e-A72C-003D0518ED89")]
    public interface IMmProject
    {
        /// <summary>
        /// Late-bound callers bind to dispatch ids, so an existing number must not be reused or
        /// moved to a different property.
        /// </summary>
        [DispId(1)]
        string JobNumber
        {
            get;
            set;
        }

        [DispId(2)]
        string JobName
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

        [DispId(12)]
        string CompanyId
        {
            get;
            set;
        }

        [DispId(13)]
        string CustomerId
        {
            get;
            set;
        }

        /// <summary>
        /// DisplayJobNumber is separate from JobNumber, so the two can hold different values.
        /// Nothing in this interface ties one to the other.
        /// </summary>
        [DispId(14)]
        string DisplayJobNumber
        {
            get;
            set;
        }
    }
}
