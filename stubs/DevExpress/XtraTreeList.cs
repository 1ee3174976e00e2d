// Stand-in for DevExpress's controls (DevExpress.XtraTreeList, .Columns, .Nodes): only the members the
// plug-in uses. A TreeList here is a TreeView whose nodes hold one value per column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// This stub has only three hit kinds. DevExpress's HitInfoType also names places such as the
    /// expand button and the column header, and CalcHitInfo here returns None for those.
    /// </summary>
    public enum HitInfoType { None, StateImage, Cell }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node, int index)
        {
            Node = node;
            NodeImageIndex = index;
        }

        public TreeListNode Node { get; private set; }
        public int NodeImageIndex { get; set; }
    }

    /// <summary>
    /// This stub's version holds only the node and an appearance. DevExpress's version also gives
    /// the column, bounds and graphics of the cell being drawn.
    /// </summary>
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public CustomDrawNodeCellEventArgs(TreeListNode node, Color foreColor)
        {
            Node = node;
            appearance.ForeColor = foreColor;
        }

        public TreeListNode Node { get; private set; }
        public AppearanceObject Appearance { get { return appearance; } }
    }

    /// <summary>
    /// A handler cannot stop the expansion in this stub. DevExpress's BeforeExpandEventArgs lets a
    /// handler refuse it through CanExpand.
    /// </summary>
    public class BeforeExpandEventArgs : EventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    /// <summary>
    /// This stub's version gives only the new node. DevExpress's FocusedNodeChangedEventArgs also
    /// gives the previously focused node as OldNode.
    /// </summary>
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    /// <summary>
    /// Both flags are stored and never read in this stub, which has no cell editing. In DevExpress,
    /// Editable turns in-place cell editing on or off.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; }
        public bool AutoChangeParent { get; set; }
    }

    public class TreeListOptionsView
    {
        internal TreeList Owner;
        private bool showColumns = true;

        public bool ShowColumns
        {
            get { return showColumns; }
            set { showColumns = value; Owner.LayoutHeader(); }
        }

        /// <summary>
        /// These are stored and never read in this stub. In DevExpress they show the row indicator
        /// and the horizontal and vertical grid lines.
        /// </summary>
        public bool ShowIndicator { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>
    /// This stub only collects the items. DevExpress uses them as in-place cell editors, which this
    /// stub never creates.
    /// </summary>
    public class RepositoryItemCollection
    {
        private readonly List<RepositoryItem> list = new List<RepositoryItem>();

        public void AddRange(RepositoryItem[] items)
        {
            list.AddRange(items);
        }
    }

    public class TreeListColumnCollection : IEnumerable
    {
        private readonly TreeList owner;
        private readonly List<TreeListColumn> list = new List<TreeListColumn>();

        public TreeListColumnCollection(TreeList owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }
        public TreeListColumn this[int index] { get { return list[index]; } }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                column.Owner = owner;
                list.Add(column);
            }
            owner.LayoutHeader();
        }

        public int IndexOf(TreeListColumn column)
        {
            return list.IndexOf(column);
        }

        public int IndexOf(string fieldName)
        {
            return list.FindIndex(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        internal List<TreeListColumn> Shown()
        {
            List<TreeListColumn> shown = list.FindAll(c => c.Visible);
            shown.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return shown;
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class TreeList : Control, ISupportInitialize
    {
        private readonly TreeView view = new TreeView();
        private readonly Panel header = new Panel();
        private readonly TreeListColumnCollection columns;
        private readonly TreeListNodes nodes;
        private readonly TreeListOptionsBehavior optionsBehavior = new TreeListOptionsBehavior();
        private readonly TreeListOptionsView optionsView = new TreeListOptionsView();
        private readonly TreeListOptionsMenu optionsMenu = new TreeListOptionsMenu();
        private readonly TreeListOptionsSelection optionsSelection = new TreeListOptionsSelection();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private ImageList stateImageList;
        private TreeListNode focused;
        private int updateCount;

        public TreeList()
        {
            columns = new TreeListColumnCollection(this);
            nodes = new TreeListNodes(this, null);
            optionsView.Owner = this;
            view.Dock = DockStyle.Fill;
            view.HideSelection = false;
            view.DrawMode = TreeViewDrawMode.OwnerDrawText;
            view.DrawNode += ViewDrawNode;
            view.BeforeExpand += ViewBeforeExpand;
            view.AfterSelect += ViewAfterSelect;
            // Mono's TreeView takes no focus from a click on its selected node, and the keys went elsewhere.
            view.MouseDown += (s, e) => { view.Focus(); if (MouseDown != null) MouseDown(this, Translate(e)); };
            view.MouseUp += (s, e) => OnMouseUp(Translate(e));
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.KeyDown += (s, e) => { if (KeyDown != null) KeyDown(this, e); };
            header.Dock = DockStyle.Top;
            header.Height = 20;
            Controls.Add(view);
            Controls.Add(header);
        }

        internal TreeView View { get { return view; } }

        public TreeListColumnCollection Columns { get { return columns; } }
        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public TreeListOptionsView OptionsView { get { return optionsView; } }
        public TreeListOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public TreeListOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        /// <summary>
        /// These three are stored and ignored, so rows keep the TreeView's own height and indent.
        /// In DevExpress, RowHeight and TreeLevelWidth set those.
        /// </summary>
        public int FixedLineWidth { get; set; }
        public int RowHeight { get; set; }
        public int TreeLevelWidth { get; set; }

        public ImageList StateImageList
        {
            get { return stateImageList; }
            set { stateImageList = value; view.StateImageList = value; }
        }

        public ImageList SelectImageList
        {
            get { return view.ImageList; }
            set { view.ImageList = value; }
        }

        public new event MouseEventHandler MouseDown;
        public new event KeyEventHandler KeyDown;
        public event GetStateImageEventHandler GetStateImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event BeforeExpandEventHandler BeforeExpand;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);
        }

        internal void LayoutHeader()
        {
            header.Controls.Clear();
            List<TreeListColumn> shown = columns.Shown();
            header.Visible = optionsView.ShowColumns && shown.Count > 0;
            int x = 0;
            foreach (TreeListColumn column in shown)
            {
                Label label = new Label();
                label.Text = column.Caption;
                label.BorderStyle = BorderStyle.FixedSingle;
                label.Bounds = new Rectangle(x, 0, ColumnWidth(column), header.Height);
                header.Controls.Add(label);
                x += label.Width;
            }
        }

        private int ColumnWidth(TreeListColumn column)
        {
            return column.Width > 0 ? column.Width : Math.Max(75, Width / Math.Max(1, columns.Shown().Count));
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this);
            object[] data = nodeData as object[];
            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                    node.SetValue(i, data[i]);
            }
            else
                node.SetValue(0, nodeData);
            (parentNode == null ? nodes : parentNode.Nodes).Add(node);
            return node;
        }

        /// <summary>
        /// This stub ignores parentNodeId and always adds a root node. DevExpress adds the node
        /// under the node with that id.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, (TreeListNode)null);
        }

        /// <summary>Shows a node's text, icons and state image; asks GetStateImage as it does.</summary>
        internal void UpdateNode(TreeListNode node)
        {
            if (updateCount > 0)
                return;
            TreeNode v = node.View;
            string text = node.DisplayText();
            if (v.Text != text)
                v.Text = text;
            int state = node.StateImageIndex;
            if (GetStateImage != null)
            {
                GetStateImageEventArgs e = new GetStateImageEventArgs(node, state);
                GetStateImage(this, e);
                state = e.NodeImageIndex;
            }
            node.ShownStateIndex = state;
            if (v.StateImageIndex != state)
                v.StateImageIndex = state;
            if (v.ImageIndex != node.ImageIndex)
                v.ImageIndex = node.ImageIndex;
            if (v.SelectedImageIndex != node.SelectImageIndex)
                v.SelectedImageIndex = node.SelectImageIndex;
        }

        private void UpdateAll(TreeListNodes list)
        {
            foreach (TreeListNode node in list)
            {
                UpdateNode(node);
                UpdateAll(node.Nodes);
            }
        }

        private void ViewDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null)
            {
                e.DrawDefault = true;
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color fore = selected ? SystemColors.HighlightText : ForeColor;
            CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(node, fore);
            // This stub raises the event once per node, not once per cell as DevExpress does. Only
            // the ForeColor a handler leaves in Appearance takes effect; a back color or font set
            // there is not drawn.
            if (CustomDrawNodeCell != null)
                CustomDrawNodeCell(this, args);
            Rectangle bounds = e.Bounds;
            if (selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
            List<TreeListColumn> shown = columns.Shown();
            if (shown.Count < 2)
            {
                TextRenderer.DrawText(e.Graphics, node.DisplayText(), Font, bounds.Location, args.Appearance.ForeColor);
                return;
            }
            int x = 0;
            foreach (TreeListColumn column in shown)
            {
                int left = Math.Max(x, bounds.X);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(node.GetValue(columns.IndexOf(column))), Font, new Point(left, bounds.Y), args.Appearance.ForeColor);
                x += ColumnWidth(column);
            }
        }

        private void ViewBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node != null && BeforeExpand != null)
                BeforeExpand(this, new BeforeExpandEventArgs(node));
        }

        private void ViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            SetFocused(e.Node == null ? null : e.Node.Tag as TreeListNode);
        }

        private void SetFocused(TreeListNode node)
        {
            if (node == focused)
                return;
            focused = node;
            if (FocusedNodeChanged != null)
                FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(node));
        }

        internal void NodeRemoved(TreeListNode node)
        {
            if (focused == null)
                return;
            for (TreeListNode n = focused; n != null; n = n.ParentNode)
            {
                if (n == node)
                {
                    SetFocused(view.SelectedNode == null ? null : view.SelectedNode.Tag as TreeListNode);
                    return;
                }
            }
        }

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set
            {
                if (value != null)
                {
                    view.SelectedNode = value.View;
                    value.View.EnsureVisible();
                }
                else
                    view.SelectedNode = null;
                SetFocused(value);
            }
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo info = new TreeListHitInfo();
            Point p = new Point(point.X - view.Left, point.Y - view.Top);
            TreeNode v = view.GetNodeAt(p);
            if (v == null || !(v.Tag is TreeListNode))
                return info;
            TreeListNode node = (TreeListNode)v.Tag;
            info.Node = node;
            int imageWidth = view.ImageList == null ? 0 : view.ImageList.ImageSize.Width + 3;
            int stateWidth = stateImageList == null ? 0 : stateImageList.ImageSize.Width;
            if (p.X >= v.Bounds.X)
                info.HitInfoType = HitInfoType.Cell;
            else if (node.ShownStateIndex >= 0 && stateWidth > 0 && p.X < v.Bounds.X - imageWidth && p.X >= v.Bounds.X - imageWidth - stateWidth - 3)
                info.HitInfoType = HitInfoType.StateImage;
            return info;
        }

        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }

        public void BeginUpdate()
        {
            updateCount++;
            view.BeginUpdate();
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            view.EndUpdate();
            if (updateCount == 0)
            {
                UpdateAll(nodes);
                view.Invalidate();
            }
        }

        public void ExpandAll() { view.ExpandAll(); }
        public void CollapseAll() { view.CollapseAll(); }

        public override void Refresh()
        {
            UpdateAll(nodes);
            base.Refresh();
        }

        public void BeginInit() { }
        public void EndInit() { LayoutHeader(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// This stub stores all these flags and never reads them. In DevExpress they govern editing,
    /// moving, sizing and sorting of the column, none of which this stub offers.
    /// </summary>
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowSort { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    public class TreeListColumn : Component
    {
        private readonly TreeListOptionsColumn optionsColumn = new TreeListOptionsColumn();
        private bool visible;
        private int visibleIndex = -1;
        internal TreeList Owner;

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// This stub never reads it. In DevExpress the column cannot be sized narrower than this.
        /// </summary>
        public int MinWidth { get; set; }
        public int Width { get; set; }
        public TreeListOptionsColumn OptionsColumn { get { return optionsColumn; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Owner != null) Owner.LayoutHeader(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            // In this stub a negative value leaves Visible as it was. In DevExpress, setting
            // VisibleIndex to -1 hides the column.
            set { visibleIndex = value; if (value >= 0) visible = true; if (Owner != null) Owner.LayoutHeader(); }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable
    {
        private readonly TreeList owner;
        private readonly TreeListNode parent;
        private readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListNodes(TreeList owner, TreeListNode parent)
        {
            this.owner = owner;
            this.parent = parent;
        }

        private TreeNodeCollection Views
        {
            get { return parent == null ? owner.View.Nodes : parent.View.Nodes; }
        }

        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }

        internal void Add(TreeListNode node)
        {
            node.ParentNode = parent;
            node.Owner = this;
            list.Add(node);
            Views.Add(node.View);
            owner.UpdateNode(node);
        }

        internal int IndexOf(TreeListNode node)
        {
            return list.IndexOf(node);
        }

        public void Remove(TreeListNode node)
        {
            if (!list.Remove(node))
                return;
            Views.Remove(node.View);
            owner.NodeRemoved(node);
        }

        public void Clear()
        {
            TreeListNode[] old = list.ToArray();
            list.Clear();
            Views.Clear();
            foreach (TreeListNode node in old)
                owner.NodeRemoved(node);
        }

        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }
    }

    public class TreeListNode
    {
        private readonly TreeList treeList;
        private readonly List<object> values = new List<object>();
        private readonly TreeListNodes nodes;
        private int imageIndex = -1;
        private int selectImageIndex = -1;
        private int stateImageIndex = -1;
        internal TreeListNodes Owner;
        internal int ShownStateIndex = -1;

        internal TreeListNode(TreeList treeList)
        {
            this.treeList = treeList;
            View = new TreeNode();
            View.Tag = this;
            nodes = new TreeListNodes(treeList, this);
        }

        internal TreeNode View { get; private set; }

        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListNode ParentNode { get; internal set; }
        public object Tag { get; set; }

        public TreeListNode PrevNode
        {
            get { int i = Owner.IndexOf(this); return i > 0 ? Owner[i - 1] : null; }
        }

        public TreeListNode NextNode
        {
            get { int i = Owner.IndexOf(this); return i >= 0 && i + 1 < Owner.Count ? Owner[i + 1] : null; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; treeList.UpdateNode(this); }
        }

        public int SelectImageIndex
        {
            get { return selectImageIndex; }
            set { selectImageIndex = value; treeList.UpdateNode(this); }
        }

        public int StateImageIndex
        {
            get { return stateImageIndex; }
            set { stateImageIndex = value; treeList.UpdateNode(this); }
        }

        public bool Expanded
        {
            get { return View.IsExpanded; }
            set { if (value) View.Expand(); else View.Collapse(); }
        }

        public object this[object column]
        {
            get { return GetValue(IndexOf(column)); }
            set { SetValue(IndexOf(column), value); }
        }

        private int IndexOf(object column)
        {
            if (column is int)
                return (int)column;
            TreeListColumn c = column as TreeListColumn;
            if (c != null)
                return treeList.Columns.IndexOf(c);
            return treeList.Columns.IndexOf(Convert.ToString(column));
        }

        public object GetValue(int column)
        {
            return column >= 0 && column < values.Count ? values[column] : null;
        }

        public void SetValue(int column, object value)
        {
            if (column < 0)
                return;
            while (values.Count <= column)
                values.Add(null);
            values[column] = value;
            treeList.UpdateNode(this);
        }

        public string GetDisplayText(int column)
        {
            return Convert.ToString(GetValue(column));
        }

        internal string DisplayText()
        {
            List<TreeListColumn> shown = treeList.Columns.Shown();
            if (shown.Count == 0)
                return GetDisplayText(0);
            List<string> parts = new List<string>();
            foreach (TreeListColumn column in shown)
                parts.Add(GetDisplayText(treeList.Columns.IndexOf(column)));
            return string.Join("    ", parts.ToArray());
        }
    }
}
