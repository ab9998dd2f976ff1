/*
 * Builds a DataSet holding two tables whose columns are created in their constructors, with row
 * classes that read and write those columns as typed properties. The table overrides make the
 * DataTable create OffcutRow and UnitWeightsRow objects rather than plain DataRow. The set has no
 * table properties, so callers reach the tables through Tables by name or index.
 */
using System;
using System.Data;

namespace CuttingStockOptimiser.OffcutViewer.Data
{
    /// <summary>
    /// Typed DataSet of the offcut palette: the offcut list shown in the grid and the unit
    /// weights read from the unit weight XML file.
    /// </summary>
    [Serializable]
    public class CsoUiDataSet : DataSet
    {
        public CsoUiDataSet()
        {
            // DataSetName becomes the root element name when the set is written as XML.
            DataSetName = "CsoUiDataSet";
            // Table order fixes the indexes: Offcut is Tables[0] and UnitWeights is Tables[1].
            Tables.Add(new OffcutDataTable());
            Tables.Add(new UnitWeightsDataTable());
        }

        /// <summary>Offcut rows: Grade, Size, Length (mm), Qty, TagMark, TotalWeight (kg).</summary>
        public class OffcutDataTable : TypedTableBase<OffcutRow>
        {
            public OffcutDataTable()
            {
                TableName = "Offcut";
                Columns.Add("Grade", typeof(string));
                Columns.Add("Size", typeof(string));
                // Length and Qty are Int64 columns, so the row getters unbox them as long.
                Columns.Add("Length", typeof(long));
                Columns.Add("Qty", typeof(long));
                Columns.Add("TagMark", typeof(string));
                Columns.Add("TotalWeight", typeof(double));
            }

            /// <summary>
            /// Rows.Add throws if the row already belongs to a table, so pass a detached row made
            /// by this table's NewRow.
            /// </summary>
            public void AddOffcutRow(OffcutRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new OffcutDataTable();
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder together make NewRow return an OffcutRow, which
            /// TypedTableBase needs when it casts rows during enumeration.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(OffcutRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OffcutRow(builder);
            }
        }

        public class OffcutRow : DataRow
        {
            /// <summary>
            /// Rows are created by the table through a DataRowBuilder, so callers get them from
            /// NewRow rather than constructing them.
            /// </summary>
            protected internal OffcutRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Grade
            {
                // Every getter casts directly, so reading a column that holds DBNull throws
                // InvalidCastException; no IsNull helpers are provided.
                get => (string)this["Grade"];
                set => this["Grade"] = value;
            }

            public string Size
            {
                get => (string)this["Size"];
                set => this["Size"] = value;
            }

            public long Length
            {
                get => (long)this["Length"];
                set => this["Length"] = value;
            }

            public long Qty
            {
                get => (long)this["Qty"];
                set => this["Qty"] = value;
            }

            public string TagMark
            {
                get => (string)this["TagMark"];
                set => this["TagMark"] = value;
            }

            /// <summary>
            /// TotalWeight is stored as given; nothing here derives it from Qty or the unit
            /// weights.
            /// </summary>
            public double TotalWeight
            {
                get => (double)this["TotalWeight"];
                set => this["TotalWeight"] = value;
            }
        }

        /// <summary>Unit weight per grade and size, read from the unit weight XML file.</summary>
        public class UnitWeightsDataTable : TypedTableBase<UnitWeightsRow>
        {
            public UnitWeightsDataTable()
            {
                TableName = "UnitWeights";
                Columns.Add("Grade", typeof(string));
                Columns.Add("Size", typeof(string));
                // No primary key or unique constraint is defined, so two rows may share the same
                // Grade and Size.
                Columns.Add("UnitWeight", typeof(double));
            }

            protected override DataTable CreateInstance()
            {
                return new UnitWeightsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(UnitWeightsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes NewRow and enumeration yield UnitWeightsRow objects, as the Offcut table
                // does for its rows.
                return new UnitWeightsRow(builder);
            }
        }

        public class UnitWeightsRow : DataRow
        {
            protected internal UnitWeightsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Grade
            {
                get => (string)this["Grade"];
                set => this["Grade"] = value;
            }

            public string Size
            {
                get => (string)this["Size"];
                set => this["Size"] = value;
            }

            public double UnitWeight
            {
                // A DBNull unit weight makes this cast throw, the same as for the Offcut row
                // getters.
                get => (double)this["UnitWeight"];
                set => this["UnitWeight"] = value;
            }
        }
    }
}
