using ManagedMacros.Common;

namespace ManagedMacros
{
    /// <summary>
    /// One row of the area detailer's grid: a range envelope with the style its bars are laid in.
    /// </summary>
    public class Envelope : RcEnvelope
    {
        public Style RangeStyle { get; set; }
    }
}
