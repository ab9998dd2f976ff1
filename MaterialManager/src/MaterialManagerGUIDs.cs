/*
 * Gives four nested Local classes a Kind constant equal to that of the matching BarSetInfo,
 * BarSetSize, BarSetMaker or PiggyBarSetMaker type. Warning 1591 is turned off because these
 * public members have no XML comments.
 */
#pragma warning disable 1591

namespace MaterialManager
{
    partial class MaterialManagerGUIDs
    {
        public partial class BarSetInfoLocal
        {
            public const string Kind = BarSetInfo.Kind;
        }
        public partial class BarSetSizeLocal
        {
            public const string Kind = BarSetSize.Kind;
        }
        public partial class BarSetMakerLocal
        {
            public const string Kind = BarSetMaker.Kind;
        }
        public partial class PiggyBarSetMakerLocal
        {
            public const string Kind = PiggyBarSetMaker.Kind;
        }
    }
}

#pragma warning restore 1591
