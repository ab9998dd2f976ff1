/*
 * Collects partial bar set rows keyed by bar set id for SyncBarSetsPartially. The host creates
 * MmBarsetPartialRow objects by ProgId, fills the two text fields, and adds each row under its id
 * through AddItem.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>Bar set fields changed in CAD, keyed by bar set id, for SyncBarSetsPartially.</summary>
    [Guid("6B1E39E4-5D0B-4C57-9C53-0C4E2E7A1D21")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmBarsetDictionary.25.0")]
    public class MmBarsetDictionary : IMmBarsetDictionary
    {
        /// <summary>
        /// The getter is read-only but the dictionary it returns can be changed freely, and the
        /// same instance is kept for the object's lifetime.
        /// </summary>
        public Dictionary<string, IMmBarsetPartialRow> List { get; } = new Dictionary<string, IMmBarsetPartialRow>();

        public void AddItem(string barSetId, IMmBarsetPartialRow mmBarSetPartialRow)
        {
            // Assigning through the indexer means a repeated id replaces the earlier row instead
            // of throwing. A null id throws ArgumentNullException, as Dictionary requires.
            List[barSetId] = mmBarSetPartialRow;
        }
    }

    /// <summary>The bar set fields that SyncBarSetsPartially takes over.</summary>
    [Guid("1F0C5E55-7C33-4B3E-9F4E-2D6A4E0B7C12")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DataManager.MmBarsetPartialRow.25.0")]
    public class MmBarsetPartialRow : IMmBarsetPartialRow
    {
        public string DisplaySpacing { get; set; }

        public string BarsetNumber { get; set; }
    }
}
