using System.Collections.Generic;
using MaterialManager.DataManager;

namespace MaterialManager.ProductionOutput
{
    /// <summary>
    /// What the order writers share: the data manager, the releases to order and the output file.
    /// </summary>
    public abstract class ReleaseFileWriter
    {
        protected List<int> m_ReleaseIds = new List<int>();
        protected string m_sPath = string.Empty;

        public MaterialDataManager MmDataManager { get; set; }

        public void SetReleaseIds(List<int> releaseIds)
        {
            m_ReleaseIds = releaseIds ?? new List<int>();
        }

        public void SetPath(string path)
        {
            m_sPath = path;
        }
    }
}
