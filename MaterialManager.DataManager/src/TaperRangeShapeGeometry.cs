/*
 * Holds one taper bar's id and its geometry text as an object that COM clients can create.
 * Instances can be collected through ShapeGeometry.AddItem. Geometry starts empty and TaperBarId
 * starts at zero.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None), Guid("25CA2C72-0B15-4EB8-BC79-7B06A56214C2")]
    [ProgId("DataManager.TaperRangeShapeGeometry.25.0")]
    public class TaperRangeShapeGeometry : ITaperRangeShapeGeometry
    {
        public int TaperBarId { get; set; }

        public string Geometry { get; set; }

        //default constructor 
        public TaperRangeShapeGeometry()
        {
            TaperBarId = 0;
            Geometry = string.Empty;
        }
    }
}
