#pragma warning disable CS1591
namespace MaterialManager.DataManager
{
    using System.Runtime.InteropServices;

    ///<summary>
    /// Interface RmsInputData, this is needed for the COM interop. Methods of the 
    /// IRmsInputData interface mainly corresponds to the header fields of 
    /// Ready mix material schedule.  
    ///</summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("549A1C4B-DABF-4187-A25A-30DFB9CD5F72")]
    public interface IMmRmsInputData
    {
        ///<summary> 
        /// This method returns the project name. The return value of this 
        /// method will be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(1)]
        string ProjectName 
        { 
            // Every header field is a string, so callers format values such as dates before
            // assigning them.
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the address. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(2)]
        string Address 
        { 
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the contractor. The return value of this 
        /// method will be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(3)]
        string Contractor 
        { 
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the contractor number. The return value of this 
        /// method will be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(4)]
        string ContractorNo 
        { 
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the date. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(5)]
        string Date 
        { 
            // Date and Time are separate strings, so no parsing or validation happens through this
            // interface.
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the time. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(6)]
        string Time 
        { 
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the run. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(7)]
        string Run 
        { 
            // Run is free text as written into the header; no numeric meaning is imposed here.
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the bid item. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(8)]
        string BidItem 
        { 
            // BidItem matches the optional BidItem argument accepted by IMmRelease.OrderRelease.
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the description1. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(9)]
        string Description1 
        { 
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the description2. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(10)]
        string Description2 
        { 
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the placing. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(11)]
        string Placing 
        { 
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the clolor. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(12)]
        string Color 
        { 
            // Color is a string here, unlike the int ColorCode on IMmProjectRevision.
            get; 
            set; 
        }

        ///<summary> 
        /// This method returns the drawn by. The return value of this method will 
        /// be written to the header of Ready mix material schedule. 
        ///</summary>
        [DispId(13)]
        string DrawnBy 
        { 
            // DrawnBy is the last header field; adding fields needs new, unused DispIds.
            get; 
            set; 
        }
    }
}
