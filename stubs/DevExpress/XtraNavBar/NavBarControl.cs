// Stand-in for DevExpress: the navigation bar (navigation pane style). Each group has a caption button; clicking one makes
// it the active group, whose control container (or link list) fills the remaining space, and raises ActiveGroupChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Panel, ISupportInitialize
    {
        private NavBarGroup _active;
        private readonly List<Button> _headers = new List<Button>();
        private readonly Panel _body = new Panel { Dock = DockStyle.Fill };
        private readonly ListBox _links = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private int _init;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection();
            // A double click runs the item's PerformClick twice here, once through Click and once
            // through DoubleClick, unlike DevExpress, which raises a link's click once per click.
            _links.DoubleClick += (s, e) => (_links.SelectedItem as NavBarItem)?.PerformClick();
            _links.Click += (s, e) => (_links.SelectedItem as NavBarItem)?.PerformClick();
            _links.DisplayMember = "Caption";
            base.Controls.Add(_body);
        }

        public NavBarGroupCollection Groups { get; }

        public NavBarItemCollection Items { get; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public string PaintStyleName { get; set; } = string.Empty;

        public NavBarViewKind PaintStyleKind { get; set; }

        /// <summary>
        /// NavPaneState is only stored here and never read by LayoutGroups, unlike DevExpress,
        /// where setting it to Collapsed shrinks the navigation pane.
        /// </summary>
        public NavPaneState NavPaneState { get; set; }

        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();

        public event NavBarGroupEventHandler ActiveGroupChanged;

        public NavBarGroup ActiveGroup
        {
            get { return _active; }
            set
            {
                if (_active == value) return;
                _active = value;
                LayoutGroups();
                ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
            }
        }

        public void BeginInit() => _init++;

        public void EndInit()
        {
            if (_init > 0) _init--;
            LayoutGroups();
        }

        public void BeginUpdate() => _init++;

        public void EndUpdate() => EndInit();

        /// <summary>Lays out: captions of the groups up to the active one, the active group's content, then the other captions.</summary>
        internal void LayoutGroups()
        {
            if (_init > 0) return;
            SuspendLayout();
            foreach (var b in _headers) { base.Controls.Remove(b); b.Dispose(); }
            _headers.Clear();
            var visible = Groups.Where(g => g.Visible).ToList();
            if (_active == null || !visible.Contains(_active)) _active = visible.FirstOrDefault();
            _body.Controls.Clear();
            foreach (var g in Groups)
                if (g.ControlContainer != null && g != _active && g.ControlContainer.Parent == _body) _body.Controls.Remove(g.ControlContainer);
            if (_active != null)
            {
                if (_active.ControlContainer != null)
                {
                    _active.ControlContainer.Dock = DockStyle.Fill;
                    _active.ControlContainer.Visible = true;
                    _body.Controls.Add(_active.ControlContainer);
                }
                else
                {
                    _links.Items.Clear();
                    foreach (var i in _active.ItemLinks.Where(i => i.Visible)) _links.Items.Add(i);
                    _body.Controls.Add(_links);
                }
            }
            int activeIndex = visible.IndexOf(_active);
            for (int i = 0; i < visible.Count; i++)
            {
                var g = visible[i];
                var b = new Button { Text = g.Caption, Height = 26, Dock = i <= activeIndex ? DockStyle.Top : DockStyle.Bottom, Tag = g, FlatStyle = FlatStyle.Flat, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
                b.Click += (s, e) => ActiveGroup = (NavBarGroup)((Button)s).Tag;
                _headers.Add(b);
            }
            // docking order: controls added later dock first, so add bottom headers in reverse and top headers in reverse
            foreach (var b in _headers.Where(h => h.Dock == DockStyle.Top).Reverse()) base.Controls.Add(b);
            foreach (var b in _headers.Where(h => h.Dock == DockStyle.Bottom)) base.Controls.Add(b);
            _body.SendToBack();
            _body.BringToFront();
            ResumeLayout(true);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // group containers added by the designer are shown through their group
            if (e.Control is NavBarGroupControlContainer c && e.Control.Parent == this)
            {
                // The container is taken out of the bar's Controls and is shown inside the body
                // panel only while its group is active, unlike DevExpress, where group containers
                // stay among the bar's controls.
                base.Controls.Remove(c);
                c.Visible = false;
                LayoutGroups();
            }
        }
    }
}
