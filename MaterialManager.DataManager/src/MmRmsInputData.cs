/*
 * Holds a set of string fields that COM clients can read and write, and separately gets an enum
 * value's DisplayAttribute name by reflection; the two types don't interact.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach these properties only through
    /// IMmRmsInputData.
    /// </summary>
    [Guid("026378D1-2F69-4C27-96E1-E53602C3DB3A")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmOrderData.25.0")]
    public class MmRmsInputData : IMmRmsInputData
    {
        public string ProjectName { get; set; }
        public string Address { get; set; }
        public string Contractor { get; set; }
        public string ContractorNo { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string Run { get; set; }
        public string BidItem { get; set; }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string Placing { get; set; }
        public string Color { get; set; }
        public string DrawnBy { get; set; }

        /// <summary>
        /// COM activation needs this public parameterless constructor.
        /// </summary>
        public MmRmsInputData()
        {

        }
    }

    public static class Enum<T>
    {
        public static string GetEnumDisplayName(T enumValue)
        {
            // Looks up the member whose name matches ToString. An undefined or combined value
            // (ToString such as "3") matches no member, so First throws. A member without
            // DisplayAttribute yields null.
            return enumValue.GetType()
                            .GetMember(enumValue.ToString())
                            .First()
                            .GetCustomAttribute<DisplayAttribute>()
                            ?.GetName();
        }
    }

}
