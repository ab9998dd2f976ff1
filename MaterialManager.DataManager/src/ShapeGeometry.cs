//using directives
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// Class implements the ShapeGeometry interface. Provides
    /// the methods to store and retrieve the shape geometry.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None), Guid("3F7A865C-57BB-4E61-9C6E-BDE20612F964")]
    [ProgId("DataManager.ShapeGeometry.25.0")]
    public class ShapeGeometry : IShapeGeometry
    {
        /// <summary>
        /// The list is public and may be null; ItemCount and AddItem both handle null, but direct
        /// users of the field must check it too.
        /// </summary>
        public List<ITaperRangeShapeGeometry> taperRangeShapeGeometryList;

        public string Barmark { get; set; }

        public string Geometry { get; set; }

        //default constructor
        public ShapeGeometry()
        {
            Barmark = string.Empty;
            Geometry = string.Empty;
            taperRangeShapeGeometryList = null;
        }

        //implements the DataManager.Data Members.

        /// <summary>
        /// Returns the total number of the Taper Range Geometries which also reside in the collection. 
        /// If the TaperRangeGeometry collection is null then 
        /// returns 0 (Zero) else returns the count of the TaperRangeGeometries available.
        /// </summary>
        public int ItemCount
        {
            get
            {
                // A list that was never created counts as empty, so readers need no null check.
                if (taperRangeShapeGeometryList == null)
                {
                    return 0;
                }
                else
                {
                    return taperRangeShapeGeometryList.Count;
                }
            }
        }

        /// <summary>
        /// Add a newly created TaperRangeGeometry to the collection which is storing 
        /// collections of all possible TaperRangeGeometries.
        /// </summary>
        /// <param name="taperRangeShapeGeometry">TaperRangeShapeGeometry.</param>
        /// <remarks>It handles all the exceptions internally.</remarks>
        public void AddItem(ITaperRangeShapeGeometry taperRangeShapeGeometry)
        {
            try
            {
                // The list is created on the first add, so a shape with no taper ranges never
                // allocates one.
                if (taperRangeShapeGeometryList == null)
                {
                    taperRangeShapeGeometryList = new List<ITaperRangeShapeGeometry>();
                }

                // Null entries and duplicates are accepted as given; nothing here filters them.
                taperRangeShapeGeometryList.Add(taperRangeShapeGeometry);
            }
            catch (Exception)
            {
            }
        }
    }
}
