using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>A bid item or bid structure and the ordered releases that use it.</summary>
    [ComVisible(false)]
    public class OrderedItem
    {
        public int ItemId { get; set; }

        public string[] Releases { get; set; }
    }

    /// <summary>The ordered items found by GetAllOrderedBidItems / GetAllOrderedBidStructures.</summary>
    [ComVisible(false)]
    public class OrderedItemCollection : Collection<OrderedItem>
    {
        /// <summary>True when an item has the id; index is its position, else -1.</summary>
        public bool Contains(int itemId, out int index)
        {
            for (index = 0; index < Count; index++)
            {
                if (this[index].ItemId == itemId)
                {
                    return true;
                }
            }

            index = -1;
            return false;
        }

        /// <summary>The release numbers of the item at index, joined with ", ".</summary>
        public string GetReleasesString(int index)
        {
            string[] releases = this[index].Releases;
            return releases == null ? string.Empty : string.Join(", ", releases);
        }
    }
}
