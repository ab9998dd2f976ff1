/*
 * Groups the coupler settings for leg 1 of a bar: treatment, manufacturer, type, coupled-to size
 * and diameters, and symbol type. ComVisible(false) keeps the interface off the COM surface.
 */
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Managed Material Coupler Data Interface
    /// </summary>
    [ComVisibleAttribute(false)]
    public interface IMmCouplerData
    {
        /// <summary>
        /// Each value is an int code, and this interface defines no mapping from a code to its
        /// meaning.
        /// </summary>
        [DispId(1)]
        int Leg1Treatement
        {
            get;
            set;
        }

        [DispId(2)]
        int Leg1CouplerManufacture
        {
            get;
            set;
        }

        [DispId(3)]
        int Leg1CouplerType
        {
            get;
            set;
        }

        [DispId(4)]
        int Leg1CoupledtoSize
        {
            get;
            set;
        }

        [DispId(5)]
        int Leg1CoupledtoDiameter
        {
            get;
            set;
        }

        [DispId(6)]
        int Leg1CoupledtoNormalDiameter
        {
            get;
            set;
        }

        [DispId(7)]
        int Leg1CouplerSymbolType
        {
            get;
            set;
        }
    }
}
