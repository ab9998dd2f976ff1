// Stand-in for DevExpress: the drop-down columns of a lookup editor.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (var c in columns) Add(c);
        }

        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (var c in this) if (c.FieldName == fieldName) return c;
                return null;
            }
        }
    }
}
