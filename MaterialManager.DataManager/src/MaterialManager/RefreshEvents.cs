namespace MaterialManager
{
    namespace DataManager
    {
        using System;
        using System.Runtime.InteropServices;

        /// <summary>
        /// Delegate to the event handler.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An object that contains no event data.</param>
        [ComVisible(false)]
        public delegate void ScheduleRefreshHandler(object sender, EventArgs e);

        /// <summary>
        /// This enum is used to specify the sort option when creating/retrieving
        /// the list of data items in DataManager.
        /// </summary>
        [ComVisible(false)]
        public enum SortOption
        {
            /// <summary>Sorted by CutomSortIndex.</summary>
            CutomSortIndex,

            /// <summary>Sorted by UIIndex</summary>
            UIIndex,

            /// <summary>The name the callers use for CutomSortIndex.</summary>
            CustomSortIndex = CutomSortIndex
        }

        /// <summary>
        /// Delegate to the event handler.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An object that contains event data.</param>
        [ComVisible(false)]
        public delegate void XmlFileEventHandler(object sender, XmlFileChangeEvent e);
    }
}
