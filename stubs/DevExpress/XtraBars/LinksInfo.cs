// Stand-in for DevExpress: designer records of the links of a bar or sub-menu; adding one adds the link.
namespace DevExpress.XtraBars
{
    public class LinksInfo
    {
        private readonly BarItemLinkCollection _links;

        public LinksInfo(BarItemLinkCollection links) { _links = links; }

        public void Add(LinkPersistInfo info) => _links.Add(info.Item, info.BeginGroup);

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (var i in infos) Add(i);
        }
    }
}
