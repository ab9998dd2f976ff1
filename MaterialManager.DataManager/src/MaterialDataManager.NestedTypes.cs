using System.Runtime.InteropServices;


namespace MaterialManager.DataManager
{
	public partial class MaterialDataManager : IMaterialDataManager
	{	
		#region InnerClasses

		/// <summary>
		/// The SortColumnValues COM-visible structure
		/// </summary>
		[ComVisible(false)]
		public struct SortColumnValues
		{
			/// <summary>
			/// Holds the SortColumnValue
			/// </summary>
			public string SortColumnValue;
			/// <summary>
			/// Holds the OrderedLineNo
			/// </summary>
			public int OrderedLineNo;
			/// <summary>
			/// Holds the NextOrderedLineNo
			/// </summary>
			public int NextOrderedLineNo;
		}

	    /// <summary>
        /// Coupler part id type.
        /// </summary>
	    public enum CouplerPartIDType
	    {
            /// <summary>
            /// First part coupler
            /// </summary>
	        Part1,

            /// <summary>
            /// Second part coupler
            /// </summary>
            Part2
	    }

	    /// <summary>
	    /// Hook type.
	    /// </summary>
	    private enum HookTypeEnum
	    {
	        /// <summary>
	        /// No hook
	        /// </summary>
	        eNoHook,

	        /// <summary>
	        /// First hook
	        /// </summary>
	        eHook1,

	        /// <summary>
	        /// Second hook
	        /// </summary>
	        eHook2
	    }
	    #endregion
    }
}
