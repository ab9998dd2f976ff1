/*
 * Declares two IDispatch COM interfaces: a shape geometry keyed by barmark that takes taper range
 * geometries through AddItem and exposes ItemCount, and a taper range geometry pairing a taper bar
 * id with a geometry string.
 */
namespace MaterialManager
{
    namespace DataManager
    {
        using System;
        using System.Runtime.InteropServices;
        using System.Xml.Serialization;

        [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("B2A5FA81-5D77-4417-AC28-39BC615D01B1")]
        public interface IShapeGeometry
        {
            /// <summary>
            /// Late-bound COM callers reach members by these DispIds, so renumbering breaks them.
            /// </summary>
            [DispId(1)]
            string Barmark { get; set; }

            [DispId(2)]
            string Geometry { get; set; }

            [DispId(3)]
            void AddItem(ITaperRangeShapeGeometry taperRangeShapeGeometry);

            [DispId(4)]
            int ItemCount { get; }
        }

        [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2B517078-D333-4609-A0E6-5996EBAD22DC")]
        public interface ITaperRangeShapeGeometry
        {
            [DispId(1)]
            int TaperBarId { get; set; }

            [DispId(2)]
            string Geometry { get; set; }
        }
    }
}
