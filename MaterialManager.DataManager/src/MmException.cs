/*
 * Defines the data manager's exception, a bounded queue whose members all lock its inner queue so
 * adds, counts, snapshots and clears from several threads do not interleave, and two dispatch
 * interfaces for COM clients: a table reader that is handed a MaterialDataManager before it reads
 * items by index, and the fields of an accessory item.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>Error raised by the data manager; the message goes to the host.</summary>
    [ComVisible(false)]
    [Serializable]
    public class MmException : Exception
    {
        public MmException()
        {
        }

        public MmException(string message) : base(message)
        {
        }

        public MmException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Queue of log messages that drops its oldest items beyond Limit.</summary>
    [ComVisible(false)]
    public class FixedSizedQueue<T>
    {
        private readonly System.Collections.Generic.Queue<T> _items = new System.Collections.Generic.Queue<T>();

        public int Limit { get; set; }

        public int Count
        {
            get { lock (_items) { return _items.Count; } }
        }

        public void Enqueue(T item)
        {
            lock (_items)
            {
                _items.Enqueue(item);
                // Trimming after each add keeps at most Limit items: with Limit 3, a fourth
                // Enqueue drops the oldest. With Limit 0 or below, every added item is dequeued at
                // once.
                while (_items.Count > Limit)
                {
                    _items.Dequeue();
                }
            }
        }

        /// <summary>The queued messages, oldest first, as text.</summary>
        public string[] GetLogMesages()
        {
            lock (_items)
            {
                // ToArray copies the items while the lock is held, so the returned array is a
                // snapshot that later Enqueue or Clear calls do not change.
                return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(_items, i => System.Convert.ToString(i, System.Globalization.CultureInfo.InvariantCulture)));
            }
        }

        public void Clear()
        {
            lock (_items) { _items.Clear(); }
        }
    }

    /// <summary>Reader over one table of the data manager, used by the COM readers.</summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("8E2B7F6A-3C1D-4F2E-9A5B-6C7D8E9F0A1B")]
    public interface IDataTableReader
    {
        [DispId(1)]
        int ItemCount { get; }

        [DispId(2)]
        void SetDataManager(MaterialDataManager dm);

        [DispId(3)]
        void GetItemAt(int index, ref object item);

        /// <summary>
        /// The two GetItemAt overloads carry their own DispIds, 3 and 4, so a late-bound client can
        /// reach each one by its id.
        /// </summary>
        [DispId(4)]
        void GetItemAt(bool sortByUIIndex, int index, ref object item);
    }

    /// <summary>An accessory handed in by the host (AddOrUpdateAccessoryItem).</summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("4C9E2A71-8B3D-4E5F-A6B7-C8D9E0F1A2B3")]
    public interface IAccessoryItem
    {
        string Id { get; set; }
        string Type { get; set; }
        string Description { get; set; }
        string PartNo { get; set; }
        string CatNo { get; set; }
        string BlockName { get; set; }
        string BlockFilename { get; set; }
        string ReleaseCode { get; set; }
        long Qty { get; set; }
        int AutoCount { get; set; }
    }
}
