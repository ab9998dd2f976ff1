// Stand-in for DevExpress: the tree list. It holds nodes with cell values per column (appended in code, or built from a
// bound list by KeyFieldName/ParentFieldName), shows them on a Windows Forms TreeView (the visible columns' values
// side by side) and raises the focus, expand and mouse events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// This stub draws through a Windows Forms TreeView, with no column headers, grid cells or
    /// in-place editors, unlike the DevExpress TreeList, which paints its own columns.
    /// </summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly TreeView _view;
        private readonly Dictionary<TreeListNode, TreeNode> _shown = new Dictionary<TreeListNode, TreeNode>();
        private TreeListNode _focused;
        private int _nextId;
        private int _suspend;
        private bool _syncing;
        private object _dataSource;
        private IList _boundList;
        private PropertyDescriptorCollection _props;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            _view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, ShowLines = true };
            _view.AfterSelect += (s, e) => { if (!_syncing) SetFocusedNode(e.Node?.Tag as TreeListNode); };
            _view.BeforeSelect += OnViewBeforeSelect;
            _view.AfterExpand += (s, e) => OnViewExpandChanged(e.Node, true);
            _view.AfterCollapse += (s, e) => OnViewExpandChanged(e.Node, false);
            _view.AfterCheck += (s, e) => { if (!_syncing && e.Node.Tag is TreeListNode n) n.Checked = e.Node.Checked; };
            _view.Click += (s, e) => OnClick(e);
            _view.DoubleClick += (s, e) => OnDoubleClick(e);
            _view.MouseDown += (s, e) => OnMouseDown(e);
            _view.MouseUp += (s, e) => OnMouseUp(e);
            _view.MouseClick += (s, e) => OnMouseClick(e);
            _view.KeyDown += (s, e) => OnKeyDown(e);
            _view.KeyUp += (s, e) => OnKeyUp(e);
            _view.KeyPress += (s, e) => OnKeyPress(e);
            _view.GotFocus += (s, e) => OnGotFocus(e);
            _view.LostFocus += (s, e) => OnLostFocus(e);
            Controls.Add(_view);
        }

        public TreeListNodes Nodes { get; }

        public TreeListColumnCollection Columns { get; }

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; } = 0;
        public string DataMember { get; set; } = string.Empty;
        /// <summary>
        /// PreviewFieldName, TreeLevelWidth and RowHeight are only stored in this stub and change
        /// nothing on screen, whereas DevExpress uses them for preview text, level indent and row
        /// height.
        /// </summary>
        public string PreviewFieldName { get; set; } = string.Empty;
        public int TreeLevelWidth { get; set; } = 18;
        public int RowHeight { get; set; }

        public object SelectImageList
        {
            get { return _view.ImageList; }
            set { _view.ImageList = value as ImageList; }
        }

        /// <summary>
        /// This stub keeps the value but never hands it to the view, so state images never show,
        /// unlike DevExpress.
        /// </summary>
        public object StateImageList { get; set; }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterFocusNode;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event NodeEventHandler AfterCheckNode;
        public event NodeEventHandler NodeChanged;

        /// <summary>True when the tree (or its inner view) has the input focus.</summary>
        public new bool Focused => ContainsFocus;

        public int AllNodesCount => AllNodes().Count();

        public int VisibleNodesCount => VisibleNodes().Count();

        // ------------------------------------------------------------------ building nodes

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId), null);

        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) => AppendNode(nodeData, FindNodeByID(parentNodeId), tag);

        /// <summary>Adds a node under <paramref name="parentNode"/> (or at the root) with the given cell values.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = new TreeListNode(this, parentNode, _nextId++) { Tag = tag };
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length; i++) node.SetStoredValue(i, values[i]);
            else if (nodeData is DataRow row)
                for (int i = 0; i < Columns.Count; i++) node.SetStoredValue(i, row.Table.Columns.Contains(Columns[i].FieldName) ? row[Columns[i].FieldName] : null);
            else if (nodeData != null)
                node.SetStoredValue(0, nodeData);
            (parentNode?.Nodes ?? Nodes).AddNode(node);
            OnNodesChanged();
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            (node.ParentNode?.Nodes ?? Nodes).Remove(node);
        }

        public void ClearNodes()
        {
            var old = _focused;
            Nodes.ClearSilently();
            _nextId = 0;
            _focused = null;
            OnNodesChanged();
            if (old != null) RaiseFocusChanged(old, null);
        }

        public void BeginUnboundLoad() => _suspend++;

        public void EndUnboundLoad()
        {
            if (_suspend > 0) _suspend--;
            OnNodesChanged();
        }

        public void BeginUpdate() => _suspend++;

        public void EndUpdate() => EndUnboundLoad();

        public void BeginInit() => _suspend++;

        public void EndInit() => EndUnboundLoad();

        public void BeginDataUpdate() => BeginUpdate();

        public void EndDataUpdate() => EndUpdate();

        // ------------------------------------------------------------------ bound mode

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; RefreshDataSource(); }
        }

        /// <summary>Rebuilds the nodes from the bound list: each item is a node under the item whose key is its parent key.</summary>
        public void RefreshDataSource()
        {
            if (_dataSource == null) return;
            _boundList = ListBindingHelper.GetList(_dataSource, DataMember) as IList;
            _props = _boundList != null ? ListBindingHelper.GetListItemProperties(_boundList) : null;
            if (_boundList == null) return;
            BeginUnboundLoad();
            try
            {
                Nodes.ClearSilently();
                _nextId = 0;
                var keyProp = _props.Find(KeyFieldName, true);
                var parentProp = _props.Find(ParentFieldName, true);
                var byKey = new Dictionary<string, TreeListNode>();
                var pending = new List<KeyValuePair<TreeListNode, object>>();
                foreach (var item in _boundList)
                {
                    var node = new TreeListNode(this, null, _nextId++) { Tag = item };
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        var p = _props.Find(Columns[i].FieldName, true);
                        if (p != null) node.SetStoredValue(i, p.GetValue(item));
                    }
                    if (keyProp != null) byKey[Convert.ToString(keyProp.GetValue(item), CultureInfo.InvariantCulture)] = node;
                    pending.Add(new KeyValuePair<TreeListNode, object>(node, parentProp?.GetValue(item)));
                }
                foreach (var kv in pending)
                {
                    string pk = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                    if (kv.Value != null && !(kv.Value is DBNull) && !Equals(pk, Convert.ToString(RootValue, CultureInfo.InvariantCulture))
                        && byKey.TryGetValue(pk, out var parent) && parent != kv.Key)
                    {
                        kv.Key.ParentNode = parent;
                        parent.Nodes.AddNode(kv.Key);
                    }
                    else Nodes.AddNode(kv.Key);
                }
            }
            finally { EndUnboundLoad(); }
        }

        public object GetDataRecordByNode(TreeListNode node) => node?.Tag;

        // ------------------------------------------------------------------ values and columns

        internal int ResolveColumnIndex(object columnId)
        {
            switch (columnId)
            {
                case TreeListColumn c: return c.TreeList == this ? Columns.IndexOf(c) : -1;
                case int i: return i;
                case string s:
                    var col = Columns.ColumnByFieldName(s) ?? Columns.ColumnByName(s);
                    return col != null ? Columns.IndexOf(col) : -1;
                default: return -1;
            }
        }

        internal object GetNodeValue(TreeListNode node, int index) => node.GetStoredValue(index);

        internal int NextVisibleIndex() => Columns.Count(c => c.VisibleIndex >= 0);

        public IList<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        public TreeListColumn FocusedColumn { get; set; }

        public object FocusedValue => FocusedNode?.GetValue(FocusedColumn ?? (object)0);

        // ------------------------------------------------------------------ finding nodes

        private IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(Nodes.Reverse());
            while (stack.Count > 0)
            {
                var n = stack.Pop();
                yield return n;
                for (int i = n.Nodes.Count - 1; i >= 0; i--) stack.Push(n.Nodes[i]);
            }
        }

        private IEnumerable<TreeListNode> VisibleNodes()
        {
            var stack = new Stack<TreeListNode>(Nodes.Reverse());
            while (stack.Count > 0)
            {
                var n = stack.Pop();
                if (!n.Visible) continue;
                yield return n;
                if (n.Expanded) for (int i = n.Nodes.Count - 1; i >= 0; i--) stack.Push(n.Nodes[i]);
            }
        }

        public TreeListNode FindNodeByID(int nodeID) => AllNodes().FirstOrDefault(n => n.Id == nodeID);

        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
            => AllNodes().FirstOrDefault(n => Equals(n.GetValue(fieldName), cellValue) || Convert.ToString(n.GetValue(fieldName)) == Convert.ToString(cellValue));

        public TreeListNode FindNodeByKeyID(object keyID) => FindNodeByFieldValue(KeyFieldName, keyID);

        public TreeListNode GetNodeByVisibleIndex(int visibleIndex) => VisibleNodes().Skip(visibleIndex).FirstOrDefault();

        public int GetVisibleIndexByNode(TreeListNode node)
        {
            int i = 0;
            foreach (var n in VisibleNodes()) { if (n == node) return i; i++; }
            return -1;
        }

        public void ExpandAll()
        {
            BeginUpdate();
            foreach (var n in AllNodes()) n.Expanded = true;
            EndUpdate();
        }

        public void CollapseAll()
        {
            BeginUpdate();
            foreach (var n in AllNodes()) n.Expanded = false;
            EndUpdate();
        }

        // ------------------------------------------------------------------ focus

        public TreeListNode FocusedNode
        {
            get { return _focused; }
            set { SetFocusedNode(value); }
        }

        /// <summary>Focuses the node (expanding its parents), raising BeforeFocusNode, FocusedNodeChanged and AfterFocusNode.</summary>
        public void SetFocusedNode(TreeListNode node)
        {
            if (node == _focused) { ShowFocus(); return; }
            if (node != null && node.TreeList != this) return;
            var before = new BeforeFocusNodeEventArgs(_focused, node);
            BeforeFocusNode?.Invoke(this, before);
            if (!before.CanFocus) { ShowFocus(); return; }
            var old = _focused;
            _focused = node;
            for (var p = node?.ParentNode; p != null; p = p.ParentNode) if (!p.Expanded) p.Expanded = true;
            ShowFocus();
            RaiseFocusChanged(old, node);
        }

        private void RaiseFocusChanged(TreeListNode old, TreeListNode node)
        {
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
        }

        private void OnViewBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (_syncing || BeforeFocusNode == null) return;
            var before = new BeforeFocusNodeEventArgs(_focused, e.Node?.Tag as TreeListNode);
            BeforeFocusNode(this, before);
            if (!before.CanFocus) e.Cancel = true;
        }

        private void ShowFocus()
        {
            _syncing = true;
            try
            {
                _view.SelectedNode = _focused != null && _shown.TryGetValue(_focused, out var tn) ? tn : null;
            }
            finally { _syncing = false; }
        }

        // ------------------------------------------------------------------ display

        internal void OnLayoutChanged()
        {
            if (_suspend == 0) RebuildView();
        }

        internal void OnNodesChanged()
        {
            // A tree with nodes always has a focused node: the first one when the list was empty or the focused node went.
            if (_focused == null || !AllNodes().Contains(_focused))
            {
                var old = _focused;
                _focused = Nodes.FirstNode;
                if (_focused != old) RaiseFocusChanged(old, _focused);
            }
            if (_suspend == 0) RebuildView();
        }

        internal void OnNodeChanged(TreeListNode node)
        {
            if (_suspend == 0 && _shown.TryGetValue(node, out var tn))
            {
                _syncing = true;
                try
                {
                    tn.Text = NodeText(node);
                    tn.Checked = node.Checked;
                }
                finally { _syncing = false; }
            }
            NodeChanged?.Invoke(this, new NodeEventArgs(node));
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            if (_suspend == 0 && _shown.TryGetValue(node, out var tn))
            {
                _syncing = true;
                try { if (node.Expanded) tn.Expand(); else tn.Collapse(); }
                finally { _syncing = false; }
            }
        }

        private void OnViewExpandChanged(TreeNode tn, bool expanded)
        {
            if (_syncing || !(tn.Tag is TreeListNode node)) return;
            _syncing = true;
            try { node.Expanded = expanded; }
            finally { _syncing = false; }
            (expanded ? AfterExpand : AfterCollapse)?.Invoke(this, new NodeEventArgs(node));
        }

        /// <summary>The text shown for a node: its visible columns' values (the first cell when no column is visible).</summary>
        private string NodeText(TreeListNode node)
        {
            var cols = VisibleColumns;
            if (cols.Count == 0) return Convert.ToString(node.GetStoredValue(0), CultureInfo.CurrentCulture);
            // The cells of a row are joined by three spaces into one TreeNode text, and empty
            // cells are dropped, so the columns do not line up and Width and MinWidth play no
            // part, unlike the real columned grid.
            return string.Join("   ", cols.Select(c => c.Format.GetDisplayText(node.GetValue(c))).Where(s => !string.IsNullOrEmpty(s)));
        }

        private void RebuildView()
        {
            _syncing = true;
            try
            {
                _view.BeginUpdate();
                _view.Nodes.Clear();
                _shown.Clear();
                _view.ShowRootLines = OptionsView.ShowRoot;
                _view.ShowPlusMinus = OptionsView.ShowButtons;
                _view.CheckBoxes = OptionsView.ShowCheckBoxes;
                AddViewNodes(Nodes, _view.Nodes);
                _view.EndUpdate();
                _view.SelectedNode = _focused != null && _shown.TryGetValue(_focused, out var tn) ? tn : null;
            }
            finally { _syncing = false; }
        }

        private void AddViewNodes(TreeListNodes nodes, TreeNodeCollection target)
        {
            foreach (var n in nodes)
            {
                if (!n.Visible) continue;
                var tn = new TreeNode(NodeText(n)) { Tag = n, Checked = n.Checked };
                if (n.ImageIndex >= 0) tn.ImageIndex = n.ImageIndex;
                if (n.SelectImageIndex >= 0) tn.SelectedImageIndex = n.SelectImageIndex;
                _shown[n] = tn;
                target.Add(tn);
                AddViewNodes(n.Nodes, tn.Nodes);
                if (n.Expanded) tn.Expand();
            }
        }

        public void RefreshNode(TreeListNode node) => OnNodeChanged(node);

        public void LayoutChanged() => RebuildView();

        public new void Refresh()
        {
            RebuildView();
            base.Refresh();
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var tn = _view.GetNodeAt(pt);
            return new TreeListHitInfo(tn?.Tag as TreeListNode, pt);
        }

        // ------------------------------------------------------------------ layout

        public void SaveLayoutToXml(string xmlFile)
        {
            // Only each column's name, field name, visible index and width are written here, while
            // DevExpress layout files hold many more settings in a different schema, so the two
            // kinds of file cannot be swapped.
            using (var w = XmlWriter.Create(xmlFile, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("TreeListLayout");
                foreach (var c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Name", c.Name);
                    w.WriteAttributeString("FieldName", c.FieldName);
                    w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile)) return;
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            BeginUpdate();
            foreach (XmlElement e in doc.SelectNodes("/TreeListLayout/Column"))
            {
                var name = e.GetAttribute("Name");
                var c = (name.Length > 0 ? Columns.ColumnByName(name) : null) ?? Columns.ColumnByFieldName(e.GetAttribute("FieldName"));
                if (c == null) continue;
                c.VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture);
                c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
            }
            EndUpdate();
        }
    }
}
