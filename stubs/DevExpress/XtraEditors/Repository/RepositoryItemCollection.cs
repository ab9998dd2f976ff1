// Stand-in for DevExpress: the repository items a grid (or repository) holds.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var i in items) Add(i);
        }
    }
}
