/*
 * Holds small support types for the data manager. XmlFileChangeEvent carries the old and new
 * XmlDocument of a changed file, plus a Cancel flag that handlers can set. DataSetFilter keeps
 * filter and sort expressions as ExtendedProperties on the tables of its FilteredDataSet. It joins
 * them into the filter and sort arguments of DataTable.Select, runs that Select against the
 * matching table of the source data set, and merges the rows it gets back into FilteredDataSet.
 * Callers add expressions first and then call ApplyFilter or ApplyFilterToTable.
 * MaterialDataSetExtension and MaterialDataSetViews create their containers lazily, so their
 * getters never return null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    /// <summary>
    /// For storing information relating to a change to the Xml file.
    /// </summary>
    [ComVisible(false)]
    [DebuggerStepThrough]
    public class XmlFileChangeEvent
    {
        /// <summary>
        /// Both documents and the file name are set only by the constructor and exposed read-only;
        /// Cancel is the only mutable state.
        /// </summary>
        private System.Xml.XmlDocument _nXmlDoc;
        private System.Xml.XmlDocument _oXmlDoc;
        private string _XmlFileName;
        private bool cancel;

        /// <summary>
        /// The documents are stored as given; no copy is made, so handlers see the same instances
        /// the caller holds.
        /// </summary>
        public XmlFileChangeEvent(System.Xml.XmlDocument newXmlDoc, System.Xml.XmlDocument oldXmlDoc, string fileName)
        {
            _nXmlDoc = newXmlDoc;
            _oXmlDoc = oldXmlDoc;
            _XmlFileName = fileName;
        }

        /// <summary>
        /// If set to true the event can be cancelled, otherwise cannot be cancelled.
        /// </summary>
        public bool Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }

        /// <summary>
        /// Old data prior to the user change.
        /// </summary>
        public XmlDocument OldXMLDocument
        {
            get { return _oXmlDoc; }
        }

        /// <summary>
        /// New data due to user changes.
        /// </summary>
        public XmlDocument NewXMLDocument
        {
            get { return _nXmlDoc; }
        }

        /// <summary>
        /// File containing Xml data that has been changed.
        /// </summary>
        public string FileName
        {
            get { return _XmlFileName; }
        }
    }

    /// <summary>
    /// The filter and sort state lives on FilteredDataSet's tables, not in fields here. Replacing
    /// FilteredDataSet therefore drops every stored expression along with the old data set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(false)]
    public class DataSetFilter : object
    {
        private System.Data.DataSet _filteredDataSet;
        private System.Data.DataSet _dataSetSource;

        /// <summary>
        /// These counters are shared by all tables of this instance. Each add increments one of
        /// them, which keeps the numbered keys FilterStringN and SortStringN distinct across tables
        /// until a reset.
        /// </summary>
        private int filterCount;
        private int sortCount;

        /// <summary>
        /// Both sets start as empty MaterialDataSet instances, so every typed table name exists in
        /// both before any filter is added.
        /// </summary>
        public DataSetFilter()
        {
            _filteredDataSet = new MaterialDataSet();
            _dataSetSource = new MaterialDataSet();
        }

        /// <summary>
        /// The source is cast to MaterialDataSet, so passing any other DataSet type throws
        /// InvalidCastException here. SetDataSetSource performs no such cast.
        /// </summary>
        public DataSetFilter(System.Data.DataSet dataSetSource)
        {
            _filteredDataSet = new MaterialDataSet();
            _dataSetSource = (MaterialDataSet)dataSetSource;
        }

        public System.Data.DataSet FilteredDataSet
        {
            get { return _filteredDataSet; }
            set { _filteredDataSet = value; }
        }

        private System.Data.DataSet DataSetSource
        {
            get { return _dataSetSource; }
            set { _dataSetSource = value; }
        }
        /// <summary>
        /// Stores at most one expression per table under the fixed key SODFilter.
        /// PropertyCollection.Add throws ArgumentException on an existing key, so the old entry
        /// must be removed (for example by RemoveAllFilterStrings) before a second call on the same
        /// table.
        /// </summary>
        public void AddSODFilter(string tableName, string filterColumn, string filterValue)
        {
            const string SODFilter = "SODFilter";

            // Guard against an Empty Filter String
            string filterString = null;
            // The column and value flags choose the expression. For example, ("DrawingSheetNo",
            // "S1") gives "DrawingSheetNo = 'S1'", ("DrawingSheetNo", "") gives "DrawingSheetNo IS
            // NULL ", and an empty column stores nothing whatever the value.
            bool bFV = !string.IsNullOrEmpty(filterValue);
            bool bFC = !string.IsNullOrEmpty(filterColumn);

            if (bFV == true)
            {
                if (bFC == true)
                {
                    filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, filterValue);
                }
            }
            else
            {
                if(bFC == false)
                {
                    filterString = null;
                }
                else 
                {
                    filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} IS NULL ", filterColumn);
                }
            }

            // When the inputs produce no expression, nothing is written, so an empty column leaves
            // the table's filters unchanged.
            if(filterString != null) 
            {
                this.FilteredDataSet.Tables[tableName].ExtendedProperties.Add(SODFilter, filterString);
            }
        }
        #region Filter Methods

        public void AddFilterString(string tableName, string filterExpression)
        {
            // The counter advances before the emptiness check, so an empty expression still uses
            // up a number. Later keys may therefore skip numbers, which is harmless because
            // lookups match on the key prefix.
            string key = string.Format(System.Globalization.CultureInfo.InvariantCulture, "FilterString{0}", ++this.filterCount);
            if (!string.IsNullOrEmpty(filterExpression))
            {
                this.FilteredDataSet.Tables[tableName].ExtendedProperties.Add(key, filterExpression);
            }
        }

        public void AddFilterString(string tableName, string filterColumn, string filterValue)
        {
            // Builds the same equality or IS NULL expressions as AddSODFilter, but stores them
            // under a fresh numbered key. Several column filters can then exist on one table, and
            // GetFilterString joins them with AND.
            string key = string.Format(System.Globalization.CultureInfo.InvariantCulture, "FilterString{0}", ++this.filterCount);
            // Guard against an Empty Filter String
            string filterString = null;
            bool bFV = !string.IsNullOrEmpty(filterValue);
            bool bFC = !string.IsNullOrEmpty(filterColumn);

            if (bFV == true)
            {
                if(bFC == true)
                {
                    filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, filterValue);
                }
            }
            else
            {
                if (bFC == false)
                {
                    filterString = null;
                }
                else
                {
                    filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} IS NULL ", filterColumn);
                }
            }

            if (filterString != null)
            {
                this.FilteredDataSet.Tables[tableName].ExtendedProperties.Add(key, filterString);
            }
        }

        /// <summary>
        /// Adds the sort string.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="sortString">The sort string.</param>
        public void AddSortString(string tableName, string sortString)
        {
            string key = string.Format(System.Globalization.CultureInfo.InvariantCulture, "SortString{0}", ++this.sortCount);
            // Unlike the filter methods, the value is stored even when it is null or empty.
            // GetSortString later appends whatever is stored.
            this.FilteredDataSet.Tables[tableName].ExtendedProperties.Add(key, sortString);
        }

        public void RemoveFilterString(string tableName, string filterColumn, string filterValue)
        {
            // Only the equality form "col = 'val'" is matched. The value of every key is compared,
            // so an SOD filter or sort entry with exactly that text is removed as well.
            string delFilterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} = '{1}'", filterColumn, filterValue);
            ArrayList filtersForDelete = new ArrayList();
            PropertyCollection properties = this.FilteredDataSet.Tables[tableName].ExtendedProperties;
            IDictionaryEnumerator tableEnum = properties.GetEnumerator();

            // Matching keys are collected first and removed afterwards, because removing from the
            // Hashtable-backed collection while enumerating it makes the next MoveNext throw
            // InvalidOperationException.
            while (tableEnum.MoveNext())
            {
                if (((string)tableEnum.Value).Equals(delFilterString))
                {
                    filtersForDelete.Add(tableEnum.Key);
                }
            }
            foreach (Object o in filtersForDelete)
            {
                properties.Remove(o);
            }
        }

        /// <summary>
        /// Removes the sort string.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="sortString">The sort string.</param>
        public void RemoveSortString(string tableName, string sortString)
        {
            // The comparison is ordinal and exact, so the text must equal what AddSortString
            // stored, including spaces and case.
            string delSortString = sortString;
            ArrayList sortsForDelete = new ArrayList();
            PropertyCollection properties = this.FilteredDataSet.Tables[tableName].ExtendedProperties;
            IDictionaryEnumerator tableEnum = properties.GetEnumerator();

            while (tableEnum.MoveNext())
            {
                if (((string)tableEnum.Value).Equals(delSortString))
                {
                    sortsForDelete.Add(tableEnum.Key);
                }
            }
            foreach (Object o in sortsForDelete)
            {
                properties.Remove(o);
            }
        }

        /// <summary>
        /// Removes all filter strings.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        public void RemoveAllFilterStrings(string tableName)
        {
            ArrayList keysForRemoving = new ArrayList();
            PropertyCollection properties = this.FilteredDataSet.Tables[tableName].ExtendedProperties;
            IDictionaryEnumerator tableEnum = properties.GetEnumerator();

            string key;

            while (tableEnum.MoveNext())
            {
                key = (string)tableEnum.Key;

                // Both the numbered FilterString keys and the SODFilter key are cleared, so this
                // also resets the single SOD slot for the table.
                if (key.StartsWith("FilterString") || key.StartsWith("SODFilter"))
                {
                    keysForRemoving.Add(tableEnum.Key);
                }
            }

            foreach (Object o in keysForRemoving)
            {
               properties.Remove(o);
            }
            // The counter is reset only when no table still holds numbered filter keys, so later
            // keys cannot reuse numbers that other tables still hold.
            if (!AnyTableHasKeyPrefix("FilterString"))
            {
                this.filterCount = 0;
            }
        }

        /// <summary>
        /// Removes all sort strings.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        public void RemoveAllSortStrings(string tableName)
        {
            ArrayList keysForRemoving = new ArrayList();
            PropertyCollection properties = this.FilteredDataSet.Tables[tableName].ExtendedProperties;
            IDictionaryEnumerator tableEnum = properties.GetEnumerator();

            while (tableEnum.MoveNext())
            {
                if (((string)tableEnum.Key).StartsWith("SortString"))
                {
                    keysForRemoving.Add(tableEnum.Key);
                }
            }
            foreach (Object o in keysForRemoving)
            {
                properties.Remove(o);
            }
            // Same rule as for filters: sortCount returns to zero only after every table has lost
            // its SortString keys.
            if (!AnyTableHasKeyPrefix("SortString"))
            {
                this.sortCount = 0;
            }
        }

        /// <summary>
        /// Scans every table of FilteredDataSet, not just one, because the counters are shared.
        /// Keys that are not strings are skipped.
        /// </summary>
        private bool AnyTableHasKeyPrefix(string prefix)
        {
            foreach (System.Data.DataTable table in this.FilteredDataSet.Tables)
            {
                foreach (object k in table.ExtendedProperties.Keys)
                {
                    string s = k as string;
                    if (s != null && s.StartsWith(prefix))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes all strings.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        public void RemoveAllStrings(string tableName)
        {
            // Filters are removed before sorts; the two steps touch disjoint key prefixes, so the
            // order does not change the result.
            RemoveAllFilterStrings(tableName);
            RemoveAllSortStrings(tableName);
        }

        #endregion

        public void SetDataSetSource(System.Data.DataSet dataSetSource)
        {
            DataSetSource = dataSetSource;
        }

        /// <summary>
        /// Gets the filter string.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>

        public string GetFilterString(string tableName)
        {
            // Captures the SOD expression while joining, so the SchedulePageView branch can tell
            // whether the table is restricted to a drawing sheet.
            string SODFilter = null;

            StringBuilder filter = new StringBuilder();
            IDictionaryEnumerator tableEnum = FilteredDataSet.Tables[tableName].ExtendedProperties.GetEnumerator();
            string key;

            while (tableEnum.MoveNext())
            {
                key = (string)tableEnum.Key;
                // Every matching value is appended followed by " AND ", so a non-empty builder
                // always ends with that suffix. The order of the terms follows Hashtable
                // enumeration, not the order in which they were added.
                if (key.StartsWith("FilterString") || key.Equals("SODFilter"))
                {
                    if (key.Equals("SODFilter"))  // It is the SOD
                    {
                        SODFilter = tableEnum.Value.ToString();
                    }

                    filter.Append(tableEnum.Value);
                    filter.Append(" AND ");
                }
            }

            string filterString = null;
            string sortingString;

            // The sort string is fetched only so the SchedulePageView branch can choose a default
            // filter when no filter terms exist.
            sortingString = GetSortString(tableName);

            // Handle SCHED pageview case.
            if (tableName.Equals("SchedulePageView"))
            {
                if(filter != null && filter.Length > 0)
                {
                    filterString = filter.ToString();

                    // With an SOD filter on DrawingSheetNo, the trailing " AND " is just cut off.
                    // For example, "DrawingSheetNo = 'S1' AND " becomes "DrawingSheetNo = 'S1'".
                    if (filterString.EndsWith(" AND ") && SODFilter != null && SODFilter.StartsWith("DrawingSheetNo")) 
                    {
                        filterString = filterString.Remove(filterString.Length - 5, 5);
                    } 
                    else if (filterString.EndsWith(" AND "))  
                    {
                        // Otherwise the dangling AND is completed with a non-empty Barmark test.
                        // For example, "Barmark = 'A1' AND " becomes "Barmark = 'A1' AND  (Barmark
                        // IS NOT NULL AND Len(Barmark) > 0 ) ".
                        filterString += " (Barmark IS NOT NULL AND Len(Barmark) > 0 ) ";
                    }

                } 
                else if (sortingString != null)
                {
                    // With no filters but some sort, only rows whose Barmark is not null are kept.
                    filterString = "Barmark IS NOT NULL";
                }
                else
                {
                    // With neither filters nor sorts, rows are kept when either Barmark or Notes
                    // holds text.
                    filterString = string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                                                 "(Barmark IS NOT NULL AND Len(Barmark) > 0 ) OR (Notes IS NOT NULL AND Len(Notes) > 0 )");
                }
            }
            else 
            {
                // Tables other than SchedulePageView get no default: with no stored filters the
                // result stays null, which DataTable.Select treats as selecting all rows.
                if(filter != null && filter.Length > 0)
                {
                    filterString = filter.ToString();

                    if (filterString.EndsWith(" AND "))
                    {
                        filterString = filterString.Remove(filterString.Length - 5, 5);
                    }
                }
            }
            return filterString;
        }

        /// <summary>
        /// Gets the sort string.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>

        public string GetSortString(string tableName)
        {
            StringBuilder sort = new StringBuilder();
            IDictionaryEnumerator tableEnum = FilteredDataSet.Tables[tableName].ExtendedProperties.GetEnumerator();

            while (tableEnum.MoveNext())
            {
                // Sort values are joined with commas in enumeration order. For example, "Barmark
                // ASC" and "Notes" give "Barmark ASC,Notes", or the reverse, because Hashtable
                // order is not insertion order.
                if (((string)tableEnum.Key).StartsWith("SortString"))
                {
                    sort.Append(tableEnum.Value);
                    sort.Append(",");
                }
            }

            string sortingString = null;
            // A null result means Select applies no ordering beyond its default.
            if (sort != null && sort.Length > 0)
            {
                sortingString = sort.ToString();
                if (sortingString.EndsWith(","))
                {
                    sortingString = sortingString.Remove(sortingString.Length - 1, 1);
                }
            }

            return sortingString;
        }

        /// <summary>
        /// Gets the filtered and sorted rows.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>

        public System.Data.DataRow[] GetFilteredAndSortedRows(string tableName)
        {
            System.Data.DataRow[] filteredRows = null;

            string filterString;
            string sortingString;

            // The expressions come from FilteredDataSet's table, while the rows come from
            // DataSetSource's table of the same name, so the name must exist in both sets.
            filterString = GetFilterString(tableName);
            sortingString = GetSortString(tableName);

            filteredRows = DataSetSource.Tables[tableName].Select(filterString, sortingString);

            // An empty match is reported as null rather than an empty array; both callers check
            // for either case.
            if (filteredRows == null || filteredRows.Length == 0)
            {
                return null;
            }

            filteredRows.CopyTo(filteredRows, 0);

            return filteredRows;
        }

        /// <summary>
        /// Copies the DataSet DataTable rows to the the Filtered and Sorted DataSet.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        public void ApplyFilterToTable(string tableName)
        {
            System.Data.DataRow[] filteredRows;
            filteredRows = GetFilteredAndSortedRows(tableName);
            if (filteredRows == null || filteredRows.Length == 0)
            {
                return;
            }

            // Merge adds to whatever the filtered table already holds. Call ClearTable first when
            // the result should contain only this filter's rows.
            FilteredDataSet.Merge(filteredRows);
        }

        /// <summary>
        /// Copies the DataSet DataTable rows to the the Filtered and Sorted DataSet.
        /// </summary>
        public void ApplyFilter()
        {
            System.Data.DataRow[] filteredRows;
            if (DataSetSource.Tables.Count > 0)
            {
                // Every source table is filtered in turn, each with its own stored expressions.
                // Tables with no matching rows are skipped and leave their filtered counterpart
                // untouched.
                foreach (System.Data.DataTable filteredTable in DataSetSource.Tables)
                {
                    filteredRows = GetFilteredAndSortedRows(filteredTable.TableName);
                    if (filteredRows == null || filteredRows.Length == 0)
                    {
                        continue;
                    }

                    FilteredDataSet.Merge(filteredRows);
                }
            }
        }

        /// <summary>
        /// Clears the table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        public void ClearTable(string tableName)
        {
            // Only the rows are removed; the filter and sort entries in the table's
            // ExtendedProperties stay in place for the next ApplyFilterToTable.
            FilteredDataSet.Tables[tableName].Clear();
        }

        /// <summary>
        /// Removes all tables... Clears the FilteredDataSet.
        /// </summary>
        public void ClearAll()
        {
            // DataSet.Clear empties the rows of every table but keeps their ExtendedProperties, so
            // the stored filters and sorts, and both counters, survive.
            FilteredDataSet.Clear();
        }
    }

    public class MaterialDataSetExtension
    {
        /// <summary>
        /// Container for all Data View classes
        /// </summary>
        private MaterialDataSetViews _views = null;

        /// <summary>
        /// Container for all Data View classes
        /// </summary>
        public MaterialDataSetViews Views
        {
            get
            {
                // The views container is created on first read and then reused, so repeated reads
                // return the same instance.
                return _views ?? (_views = new MaterialDataSetViews());
            }
            set
            {
                // Assigning null installs a fresh empty container instead, which keeps the getter
                // from ever returning null.
                _views = value ?? new MaterialDataSetViews();
            }
        }
    }

    /// <summary>
    /// A plain data holder with one entry per grade and bar size. Its lists live in
    /// MaterialDataSetViews.BarSizeMappingView.
    /// </summary>
    public class BarSizeMapping
    {
        public string Grade { get; set; }
        public string BarSize { get; set; }
        public double MetricDiameter { get; set; }
        public string AltBarSize { get; set; }
        public double DrawnDia { get; set; }
    }

    public class MaterialDataSetViews
    {
        /// <summary>
        /// Container for Bar Size mapping view
        /// </summary>
        private List<BarSizeMapping> _barSizeMappingView = null;

        /// <summary>
        /// Container for Bar Size mapping view
        /// </summary>
        public List<BarSizeMapping> BarSizeMappingView
        {
            get
            {
                // The list is created on first read, so callers can add entries without a null
                // check.
                return _barSizeMappingView ?? (_barSizeMappingView = new List<BarSizeMapping>());
            }
            set
            {
                // Setting null replaces the list with a new empty one, in the same way the Views
                // setter handles null.
                _barSizeMappingView = value ?? new List<BarSizeMapping>();
            }
        }
    }
}
