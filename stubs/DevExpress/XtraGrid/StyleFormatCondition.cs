// Stand-in for DevExpress: an appearance applied to cells (or whole rows) whose column value meets a condition.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }

        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1)
        {
            Condition = condition;
            Column = column;
            Tag = tag;
            Value1 = val1;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; } = FormatConditionEnum.None;
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }
        public string Expression { get; set; } = string.Empty;

        /// <summary>True when the value meets the condition (a condition of None is never met).</summary>
        public bool IsFit(object value)
        {
            if (!Enabled) return false;
            int Cmp(object b)
            {
                if (value == null || value is DBNull) return b == null || b is DBNull ? 0 : -1;
                if (b == null || b is DBNull) return 1;
                try { return Comparer.Default.Compare(value, Convert.ChangeType(b, value.GetType())); }
                catch { return string.Compare(Convert.ToString(value), Convert.ToString(b), StringComparison.CurrentCulture); }
            }
            // The Expression property is never read here, so an expression condition falls to the
            // default branch and is never met in this stub, unlike DevExpress, which evaluates the
            // expression against the row.
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return Cmp(Value1) == 0;
                case FormatConditionEnum.NotEqual: return Cmp(Value1) != 0;
                case FormatConditionEnum.Less: return Cmp(Value1) < 0;
                case FormatConditionEnum.Greater: return Cmp(Value1) > 0;
                case FormatConditionEnum.LessOrEqual: return Cmp(Value1) <= 0;
                case FormatConditionEnum.GreaterOrEqual: return Cmp(Value1) >= 0;
                case FormatConditionEnum.Between: return Cmp(Value1) >= 0 && Cmp(Value2) <= 0;
                case FormatConditionEnum.NotBetween: return Cmp(Value1) < 0 || Cmp(Value2) > 0;
                default: return false;
            }
        }

        private static class Comparer
        {
            public static readonly System.Collections.Comparer Default = System.Collections.Comparer.DefaultInvariant;
        }
    }
}
