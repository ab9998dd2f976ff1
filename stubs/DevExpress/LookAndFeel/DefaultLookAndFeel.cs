// Stand-in for DevExpress: the application-wide look and feel component (its settings are kept; Windows Forms paints natively).
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }

        public DefaultLookAndFeel(IContainer container) : this() { container?.Add(this); }

        /// <summary>The shared settings.</summary>
        public UserLookAndFeel LookAndFeel { get; } = Default;

        internal static readonly UserLookAndFeel Default = new UserLookAndFeel();
    }
}
