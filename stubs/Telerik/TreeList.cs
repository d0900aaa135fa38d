// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Imitates a tree view and a list view by wrapping a Windows Forms TreeView and ListView, each
    /// held as the Inner control of RadHostControl. Each RadTreeNode and ListViewDataItem owns a
    /// Windows Forms node or item whose Tag points back to it, so events and hit tests on the inner
    /// control map back to the wrapper. The tree collections keep their own list and the inner
    /// control's node list in step. The list view clears and rebuilds its inner items and groups
    /// through RefreshItems on every change, and a flag stops the check events that this rebuild
    /// causes from being passed on.
    /// </summary>
    public enum TreeLineStyle { Solid, Dot, Dash, DashDot, DashDotDot }
    public enum ListViewType { ListView, IconsView, DetailsView }

    #region Tree view

    /// <summary>A node; shown by a Windows Forms TreeNode that follows its text, check state and colours.</summary>
    public class RadTreeNode
    {
        private readonly TreeNode shown = new TreeNode();
        private readonly RadTreeNodeCollection nodes;
        private Color backColor;
        private Color foreColor;
        private bool enabled = true;

        public RadTreeNode()
        {
            shown.Tag = this;
            nodes = new RadTreeNodeCollection(this, null);
        }

        public RadTreeNode(string text) : this() { Text = text; }
        public RadTreeNode(string text, bool expanded) : this(text) { Expanded = expanded; }
        public RadTreeNode(string text, Image image) : this(text) { Image = image; }

        internal TreeNode Shown { get { return shown; } }
        internal RadTreeView Owner { get; set; }

        public RadTreeNodeCollection Nodes { get { return nodes; } }
        public RadTreeNode Parent { get; internal set; }
        public RadTreeView TreeView { get { RadTreeNode n = this; while (n.Parent != null) { n = n.Parent; } return n.Owner; } }
        public string Text { get { return shown.Text; } set { shown.Text = value; } }
        public string Name { get { return shown.Name; } set { shown.Name = value; } }
        public object Tag { get; set; }
        public object Value { get; set; }
        public object DataBoundItem { get; internal set; }
        public string ToolTipText { get { return shown.ToolTipText; } set { shown.ToolTipText = value; } }
        /// <summary>
        /// CheckType is only stored here, and whether a node shows a check box comes only from the
        /// tree's CheckBoxes; in Telerik, each node's CheckType picks its own check element, such
        /// as a check box or a radio button.
        /// </summary>
        public CheckType CheckType { get; set; }
        /// <summary>
        /// Image is only stored here and never drawn, unlike Telerik, where a node's image shows
        /// beside its text.
        /// </summary>
        public Image Image { get; set; }
        public Color BackColor { get { return backColor; } set { backColor = value; shown.BackColor = value; } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; shown.ForeColor = enabled ? value : SystemColors.GrayText; } }
        public Font Font { get { return shown.NodeFont; } set { shown.NodeFont = value; } }
        public int ItemHeight { get; set; }
        public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }
        public int Index { get { return Parent != null ? Parent.Nodes.IndexOf(this) : Owner != null ? Owner.Nodes.IndexOf(this) : -1; } }
        public string FullPath { get { return Parent == null ? Text : Parent.FullPath + "\\" + Text; } }
        public RadTreeNode FirstNode { get { return nodes.Count > 0 ? nodes[0] : null; } }
        public RadTreeNode LastNode { get { return nodes.Count > 0 ? nodes[nodes.Count - 1] : null; } }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; shown.ForeColor = value ? foreColor : SystemColors.GrayText; }
        }

        public bool Checked
        {
            get { return shown.Checked; }
            set { if (shown.Checked != value) { shown.Checked = value; } }
        }

        public ToggleState CheckState
        {
            get { return shown.Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        public bool Expanded
        {
            get { return shown.IsExpanded; }
            set { if (value) { shown.Expand(); } else { shown.Collapse(); } }
        }

        public bool Selected
        {
            get { return shown.TreeView != null && shown.TreeView.SelectedNode == shown; }
            set { if (value && shown.TreeView != null) { shown.TreeView.SelectedNode = shown; } }
        }

        public bool Current { get { return Selected; } set { Selected = value; } }

        public void Expand() { shown.Expand(); }
        public void ExpandAll() { shown.ExpandAll(); }
        public void Collapse() { shown.Collapse(); }
        public void EnsureVisible() { shown.EnsureVisible(); }
        public void Remove() { if (Parent != null) { Parent.Nodes.Remove(this); } else { Owner?.Nodes.Remove(this); } }

        public int GetNodeCount(bool includeSubTrees)
        {
            return includeSubTrees ? nodes.Sum(n => 1 + n.GetNodeCount(true)) : nodes.Count;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>Child nodes of a node or the root nodes of a tree.</summary>
    public class RadTreeNodeCollection : IList<RadTreeNode>
    {
        private readonly List<RadTreeNode> list = new List<RadTreeNode>();
        private readonly RadTreeNode ownerNode;
        private readonly RadTreeView ownerTree;

        internal RadTreeNodeCollection(RadTreeNode ownerNode, RadTreeView ownerTree)
        {
            this.ownerNode = ownerNode;
            this.ownerTree = ownerTree;
        }

        private TreeNodeCollection Shown { get { return ownerNode != null ? ownerNode.Shown.Nodes : ownerTree.ShownNodes; } }

        public int Count { get { return list.Count; } }
        public bool IsReadOnly { get { return false; } }
        public RadTreeNode this[int index] { get { return list[index]; } set { RemoveAt(index); Insert(index, value); } }
        public RadTreeNode this[string name] { get { return list.FirstOrDefault(n => n.Name == name) ?? list.FirstOrDefault(n => n.Text == name); } }

        private void Attach(RadTreeNode node)
        {
            node.Parent = ownerNode;
            node.Owner = ownerTree;
        }

        public void Add(RadTreeNode node) { Attach(node); list.Add(node); Shown.Add(node.Shown); }
        public RadTreeNode Add(string text) { RadTreeNode n = new RadTreeNode(text); Add(n); return n; }
        public RadTreeNode Add(string key, string text) { RadTreeNode n = new RadTreeNode(text) { Name = key }; Add(n); return n; }
        public void AddRange(params RadTreeNode[] nodes) { foreach (RadTreeNode n in nodes) { Add(n); } }
        public void AddRange(IEnumerable<RadTreeNode> nodes) { foreach (RadTreeNode n in nodes.ToList()) { Add(n); } }
        public void Insert(int index, RadTreeNode node) { Attach(node); list.Insert(index, node); Shown.Insert(index, node.Shown); }
        public bool Remove(RadTreeNode node) { Shown.Remove(node.Shown); node.Parent = null; return list.Remove(node); }
        public void RemoveAt(int index) { Remove(list[index]); }
        public void Clear() { Shown.Clear(); list.Clear(); }
        public bool Contains(RadTreeNode node) { return list.Contains(node); }
        public int IndexOf(RadTreeNode node) { return list.IndexOf(node); }
        public void CopyTo(RadTreeNode[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
        public IEnumerator<RadTreeNode> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RadTreeViewElement : LightVisualElement
    {
        public bool FullRowSelect { get; set; }
        public int ItemHeight { get; set; }
        public Color LineColor { get; set; }
        public TreeLineStyle LineStyle { get; set; }
        public int NodeSpacing { get; set; }
        public bool ShowExpandCollapse { get; set; } = true;
        public bool ShowLines { get; set; }
        public bool ShowRootLines { get; set; } = true;
        public int TreeIndent { get; set; }
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }

    public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);

    public class TreeNodeCheckedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeCheckedEventArgs(RadTreeNode node) : base(node) { }
    }

    /// <summary>Tree view over the Windows Forms TreeView; may build its nodes from a self-related data source.</summary>
    public class RadTreeView : RadHostControl<TreeView>
    {
        private readonly RadTreeNodeCollection nodes;
        private readonly RadTreeViewElement element = new RadTreeViewElement();
        private object dataSource;

        public RadTreeView()
        {
            nodes = new RadTreeNodeCollection(null, this);
            Inner.HideSelection = false;
            Inner.AfterSelect += (s, e) =>
            {
                RadTreeNode n = e.Node?.Tag as RadTreeNode;
                SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(n));
            };
            Inner.AfterCheck += (s, e) =>
            {
                RadTreeNode n = e.Node?.Tag as RadTreeNode;
                if (n != null)
                {
                    NodeCheckedChanged?.Invoke(this, new TreeNodeCheckedEventArgs(n));
                }
            };
            Inner.NodeMouseClick += (s, e) => NodeMouseClick?.Invoke(this, new RadTreeViewEventArgs(e.Node?.Tag as RadTreeNode));
            Inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
        }

        protected override void CreateChildItems(RadElement parent)
        {
            parent.Children.Add(element);
        }

        internal TreeNodeCollection ShownNodes { get { return Inner.Nodes; } }

        public RadTreeViewElement TreeViewElement { get { return element; } }
        public RadTreeNodeCollection Nodes { get { return nodes; } }
        public RadTreeNode SelectedNode { get { return Inner.SelectedNode?.Tag as RadTreeNode; } set { Inner.SelectedNode = value?.Shown; } }
        /// <summary>
        /// Holds at most the one selected node, and MultiSelect is never read, unlike Telerik,
        /// where multi-selection can gather several nodes here.
        /// </summary>
        public List<RadTreeNode> SelectedNodes { get { List<RadTreeNode> l = new List<RadTreeNode>(); if (SelectedNode != null) { l.Add(SelectedNode); } return l; } }
        public List<RadTreeNode> CheckedNodes { get { return All(nodes).Where(n => n.Checked).ToList(); } }
        public bool CheckBoxes { get { return Inner.CheckBoxes; } set { Inner.CheckBoxes = value; } }
        public bool FullRowSelect { get { return Inner.FullRowSelect; } set { Inner.FullRowSelect = value; } }
        public bool HotTracking { get { return Inner.HotTracking; } set { Inner.HotTracking = value; } }
        public bool ShowLines { get { return Inner.ShowLines; } set { Inner.ShowLines = value; } }
        public bool ShowRootLines { get { return Inner.ShowRootLines; } set { Inner.ShowRootLines = value; } }
        public bool ShowNodeToolTips { get { return Inner.ShowNodeToolTips; } set { Inner.ShowNodeToolTips = value; } }
        public bool ShowExpandCollapse { get { return Inner.ShowPlusMinus; } set { Inner.ShowPlusMinus = value; } }
        public Color LineColor { get { return Inner.LineColor; } set { Inner.LineColor = value; } }
        public int SpacingBetweenNodes { get; set; }
        public int ItemHeight { get { return Inner.ItemHeight; } set { Inner.ItemHeight = value; } }
        /// <summary>
        /// TriStateMode is only stored, and CheckState never gives Indeterminate, so checking a
        /// node does not update its parent or children as Telerik's tri-state mode does.
        /// </summary>
        public bool TriStateMode { get; set; }
        public bool EnableKineticScrolling { get; set; }
        public bool AllowEdit { get { return Inner.LabelEdit; } set { Inner.LabelEdit = value; } }
        public bool MultiSelect { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string ParentMember { get; set; }
        public string ChildMember { get; set; }
        public string CheckedMember { get; set; }
        public TreeLineStyle LineStyle { get { return element.LineStyle; } set { element.LineStyle = value; } }
        public List<RelationBinding> RelationBindings { get; } = new List<RelationBinding>();

        public event RadTreeViewEventHandler SelectedNodeChanged;
        public event RadTreeViewEventHandler NodeCheckedChanged2;
        public event EventHandler<TreeNodeCheckedEventArgs> NodeCheckedChanged;
        public event RadTreeViewEventHandler NodeMouseClick;

        /// <summary>Builds the nodes from the rows: a row whose parent member matches another row's child member goes under it.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                nodes.Clear();
                // RelationBindings and CheckedMember are never read while the nodes are built, so
                // bound nodes get no check state from the rows and no related child lists, unlike
                // Telerik's binding.
                IList list = value == null ? null : DataBinding.GetList(value);
                if (list == null)
                {
                    return;
                }
                PropertyDescriptorCollection props = DataBinding.GetProperties(value);
                PropertyDescriptor display = string.IsNullOrEmpty(DisplayMember) ? null : props.Find(DisplayMember, true);
                PropertyDescriptor valuePd = string.IsNullOrEmpty(ValueMember) ? null : props.Find(ValueMember, true);
                PropertyDescriptor child = string.IsNullOrEmpty(ChildMember) ? null : props.Find(ChildMember, true);
                PropertyDescriptor parent = string.IsNullOrEmpty(ParentMember) ? null : props.Find(ParentMember, true);
                Dictionary<string, RadTreeNode> byKey = new Dictionary<string, RadTreeNode>();
                List<KeyValuePair<RadTreeNode, string>> pending = new List<KeyValuePair<RadTreeNode, string>>();
                foreach (object row in list)
                {
                    RadTreeNode n = new RadTreeNode(display != null ? Convert.ToString(display.GetValue(row)) : Convert.ToString(row));
                    n.DataBoundItem = row;
                    n.Value = valuePd?.GetValue(row);
                    string key = child != null ? Convert.ToString(child.GetValue(row)) : null;
                    if (key != null && !byKey.ContainsKey(key))
                    {
                        byKey[key] = n;
                    }
                    pending.Add(new KeyValuePair<RadTreeNode, string>(n, parent != null ? Convert.ToString(parent.GetValue(row)) : null));
                }
                foreach (KeyValuePair<RadTreeNode, string> p in pending)
                {
                    RadTreeNode owner;
                    if (p.Value != null && byKey.TryGetValue(p.Value, out owner) && owner != p.Key)
                    {
                        owner.Nodes.Add(p.Key);
                    }
                    else
                    {
                        nodes.Add(p.Key);
                    }
                }
            }
        }

        private static IEnumerable<RadTreeNode> All(IEnumerable<RadTreeNode> level)
        {
            foreach (RadTreeNode n in level)
            {
                yield return n;
                foreach (RadTreeNode c in All(n.Nodes))
                {
                    yield return c;
                }
            }
        }

        public RadTreeNode[] FindNodes(Predicate<RadTreeNode> match)
        {
            return All(nodes).Where(n => match(n)).ToArray();
        }

        public RadTreeNode[] FindNodes(string text)
        {
            return All(nodes).Where(n => n.Text == text).ToArray();
        }

        public RadTreeNode Find(string text)
        {
            return All(nodes).FirstOrDefault(n => n.Text == text);
        }

        public void ExpandAll() { Inner.ExpandAll(); }
        public void CollapseAll() { Inner.CollapseAll(); }
        public void BeginUpdate() { Inner.BeginUpdate(); }
        public void EndUpdate() { Inner.EndUpdate(); }
        public RadTreeNode GetNodeAt(int x, int y) { return Inner.GetNodeAt(x, y)?.Tag as RadTreeNode; }
        public RadTreeNode GetNodeAt(Point p) { return GetNodeAt(p.X, p.Y); }
    }

    #endregion

    #region List view

    public class ListViewDataItemGroup
    {
        public ListViewDataItemGroup() { }
        public ListViewDataItemGroup(string text) { Text = text; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Expanded { get; set; } = true;
        public List<ListViewDataItem> Items { get; } = new List<ListViewDataItem>();
    }

    /// <summary>An item of a list view; shown by a ListViewItem that follows its text and check state.</summary>
    public class ListViewDataItem
    {
        internal readonly ListViewItem Shown = new ListViewItem();
        private bool enabled = true;

        public ListViewDataItem() { Shown.Tag = this; }
        public ListViewDataItem(string text) : this() { Text = text; }
        public ListViewDataItem(object value) : this() { Value = value; Text = Convert.ToString(value); }

        internal RadListView Owner { get; set; }

        public string Text { get { return Shown.Text; } set { Shown.Text = value; } }
        public object Value { get; set; }
        public object Tag { get; set; }
        public object DataBoundItem { get; internal set; }
        public Image Image { get; set; }
        public Font Font { get { return Shown.Font; } set { Shown.Font = value; } }
        public Color ForeColor { get { return Shown.ForeColor; } set { Shown.ForeColor = value; } }
        public Color BackColor { get { return Shown.BackColor; } set { Shown.BackColor = value; } }
        public bool Visible { get; set; } = true;
        public bool Selected { get { return Shown.Selected; } set { Shown.Selected = value; } }
        public bool Enabled { get { return enabled; } set { enabled = value; Shown.ForeColor = value ? SystemColors.WindowText : SystemColors.GrayText; } }

        private ListViewDataItemGroup group;

        public ListViewDataItemGroup Group
        {
            get { return group; }
            set { group?.Items.Remove(this); group = value; value?.Items.Add(this); Owner?.RefreshItems(); }
        }

        public ToggleState CheckState
        {
            get { return Shown.Checked ? ToggleState.On : ToggleState.Off; }
            set { Shown.Checked = value == ToggleState.On; }
        }

        public bool Checked { get { return Shown.Checked; } set { Shown.Checked = value; } }

        public override string ToString() { return Text; }
    }

    public class ListViewDataItemCollection : IList<ListViewDataItem>
    {
        private readonly List<ListViewDataItem> list = new List<ListViewDataItem>();
        private readonly RadListView owner;

        internal ListViewDataItemCollection(RadListView owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public bool IsReadOnly { get { return false; } }
        public ListViewDataItem this[int index] { get { return list[index]; } set { list[index] = value; value.Owner = owner; owner.RefreshItems(); } }
        public void Add(ListViewDataItem item) { item.Owner = owner; list.Add(item); owner.RefreshItems(); }
        public ListViewDataItem Add(string text) { ListViewDataItem i = new ListViewDataItem(text); Add(i); return i; }
        public void AddRange(params ListViewDataItem[] items) { foreach (ListViewDataItem i in items) { i.Owner = owner; list.Add(i); } owner.RefreshItems(); }
        public void Insert(int index, ListViewDataItem item) { item.Owner = owner; list.Insert(index, item); owner.RefreshItems(); }
        public bool Remove(ListViewDataItem item) { bool r = list.Remove(item); owner.RefreshItems(); return r; }
        public void RemoveAt(int index) { list.RemoveAt(index); owner.RefreshItems(); }
        public void Clear() { list.Clear(); owner.RefreshItems(); }
        public bool Contains(ListViewDataItem item) { return list.Contains(item); }
        public int IndexOf(ListViewDataItem item) { return list.IndexOf(item); }
        public void CopyTo(ListViewDataItem[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
        public IEnumerator<ListViewDataItem> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ListViewDataItemGroupCollection : List<ListViewDataItemGroup>
    {
        private readonly RadListView owner;
        internal ListViewDataItemGroupCollection(RadListView owner) { this.owner = owner; }
        public new void Add(ListViewDataItemGroup group) { base.Add(group); owner.RefreshItems(); }
        public void AddRange(params ListViewDataItemGroup[] groups) { base.AddRange(groups); owner.RefreshItems(); }
    }

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item) { Item = item; }
        public ListViewDataItem Item { get; }
    }

    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    /// <summary>List view over the Windows Forms ListView (one column, optional check boxes; shown groups list their own items under their headings).</summary>
    public class RadListView : RadHostControl<ListView>
    {
        private readonly ListViewDataItemCollection items;
        private readonly ListViewDataItemGroupCollection groups;
        private bool refreshing;

        public RadListView()
        {
            items = new ListViewDataItemCollection(this);
            groups = new ListViewDataItemGroupCollection(this);
            Inner.View = System.Windows.Forms.View.Details;
            Inner.HeaderStyle = ColumnHeaderStyle.None;
            Inner.Columns.Add(string.Empty, -2);
            Inner.Resize += (s, e) => Inner.Columns[0].Width = -2;
            Inner.ItemChecked += (s, e) =>
            {
                if (!refreshing && e.Item?.Tag is ListViewDataItem item)
                {
                    if (!item.Enabled)
                    {
                        refreshing = true;
                        e.Item.Checked = !e.Item.Checked;
                        refreshing = false;
                        return;
                    }
                    ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(item));
                }
            };
            Inner.SelectedIndexChanged += (s, e) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }

        public ListViewDataItemCollection Items { get { return items; } }
        public ListViewDataItemGroupCollection Groups { get { return groups; } }
        public ListViewDataItem SelectedItem { get { return Inner.SelectedItems.Count > 0 ? Inner.SelectedItems[0].Tag as ListViewDataItem : null; } }
        public bool ShowCheckBoxes { get { return Inner.CheckBoxes; } set { Inner.CheckBoxes = value; } }
        public bool ShowGroups { get { return Inner.ShowGroups; } set { Inner.ShowGroups = value; RefreshItems(); } }
        public bool EnableGrouping { get; set; }
        public bool EnableCustomGrouping { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        public bool MultiSelect { get { return Inner.MultiSelect; } set { Inner.MultiSelect = value; } }
        public int ItemSpacing { get; set; }
        public ScrollState VerticalScrollState { get; set; }
        public ScrollState HorizontalScrollState { get; set; }
        /// <summary>
        /// ViewType is only stored; the inner control always stays a one-column details list,
        /// unlike Telerik, where IconsView and DetailsView change the layout.
        /// </summary>
        public ListViewType ViewType { get; set; }

        public event ListViewItemEventHandler ItemCheckedChanged;
        public event EventHandler SelectedItemChanged;

        internal void RefreshItems()
        {
            refreshing = true;
            try
            {
                Inner.BeginUpdate();
                Inner.Items.Clear();
                Inner.Groups.Clear();
                Dictionary<ListViewDataItemGroup, ListViewGroup> shownGroups = new Dictionary<ListViewDataItemGroup, ListViewGroup>();
                foreach (ListViewDataItemGroup g in groups)
                {
                    ListViewGroup lg = new ListViewGroup(g.Text);
                    shownGroups[g] = lg;
                    Inner.Groups.Add(lg);
                }
                foreach (ListViewDataItem item in items)
                {
                    if (!item.Visible || (Inner.ShowGroups && groups.Count > 0 && item.Group == null))
                    {
                        continue;
                    }
                    ListViewGroup lg;
                    item.Shown.Group = item.Group != null && shownGroups.TryGetValue(item.Group, out lg) ? lg : null;
                    Inner.Items.Add(item.Shown);
                }
                Inner.EndUpdate();
            }
            finally
            {
                refreshing = false;
            }
        }
    }

    #endregion
}
