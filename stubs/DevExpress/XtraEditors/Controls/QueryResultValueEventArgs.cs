// Stand-in for DevExpress: arguments asking for the value a popup container produces.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value) { Value = value; }

        public object Value { get; set; }
    }
}
