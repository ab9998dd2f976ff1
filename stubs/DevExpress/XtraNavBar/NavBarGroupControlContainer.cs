// Stand-in for DevExpress: the panel holding the controls of a navigation bar group.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroupControlContainer : Panel
    {
    }
}
