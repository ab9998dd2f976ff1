// Stand-in for DevExpress: arguments of a vertical grid's CellValueChanged event.
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value)
        {
            Row = row;
            Value = value;
        }

        public BaseRow Row { get; }
        public object Value { get; }
    }
}
