// Stand-in for DevComponents DotNetBar's AdvTree, which can't be had, written only from how this
// project's code calls it: a tree with check boxes and images, or a list with columns, shown through
// a Windows Forms TreeView.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button)
        {
            Node = node;
            Button = button;
        }

        public Node Node { get; }
        public MouseButtons Button { get; }
    }

    public class AdvTreeNodeCancelEventArgs : CancelEventArgs
    {
        public AdvTreeNodeCancelEventArgs(Node node)
        {
            Node = node;
        }

        public Node Node { get; }
    }

    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; }
    }

    /// <summary>A tree, or with Columns a list whose rows show their Cells in the further columns.</summary>
    public class AdvTree : Control, ISupportInitialize
    {
        private const string NoImageKey = "\u0001";
        private readonly TreeView _tree = new TreeView();
        private readonly Panel _header = new Panel();
        private Node _lastSelected;

        public AdvTree()
        {
            Nodes = new NodeCollection(this, null);
            Columns = new ColumnHeaderCollection(this);
            _tree.Dock = DockStyle.Fill;
            _tree.HideSelection = false;
            _tree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            _header.Dock = DockStyle.Top;
            _header.Height = 20;
            _header.Visible = false;
            _header.Paint += PaintHeader;
            Controls.Add(_tree);
            Controls.Add(_header);
            _tree.DrawNode += DrawNode;
            _tree.AfterSelect += delegate { SelectionChanged(); };
            _tree.NodeMouseClick += delegate(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
            {
                _tree.SelectedNode = e.Node;
                if (NodeClick != null)
                    NodeClick(this, new TreeNodeMouseEventArgs((Node)e.Node.Tag, e.Button));
            };
            _tree.NodeMouseDoubleClick += delegate(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
            {
                if (NodeDoubleClick != null)
                    NodeDoubleClick(this, new TreeNodeMouseEventArgs((Node)e.Node.Tag, e.Button));
            };
            _tree.BeforeCheck += delegate(object sender, TreeViewCancelEventArgs e)
            {
                // The TreeView shows a check box on every node; a node without one can't be checked by the user.
                if (e.Action != TreeViewAction.Unknown && !((Node)e.Node.Tag).CheckBoxVisible)
                    e.Cancel = true;
            };
            _tree.AfterCheck += delegate(object sender, TreeViewEventArgs e)
            {
                if (e.Action == TreeViewAction.Unknown)
                    return;
                if (AfterCheck != null)
                    AfterCheck(this, new AdvTreeCellEventArgs(new Cell(e.Node.Text) { Parent = (Node)e.Node.Tag }));
            };
            _tree.ItemDrag += delegate(object sender, ItemDragEventArgs e)
            {
                AdvTreeNodeCancelEventArgs args = new AdvTreeNodeCancelEventArgs((Node)((TreeNode)e.Item).Tag);
                if (BeforeNodeDragStart != null)
                    BeforeNodeDragStart(this, args);
                if (!args.Cancel)
                    _tree.DoDragDrop(args.Node, DragDropEffects.Move);
            };
        }

        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public event AdvTreeCellEventHandler AfterCheck;
        public event AdvTreeNodeCancelEventHandler BeforeNodeDragStart;
        public event EventHandler SelectedIndexChanged;

        public NodeCollection Nodes { get; }
        public ColumnHeaderCollection Columns { get; }
        /// <summary>
        /// Styles, BackgroundStyle, NodeStyle, NodesConnector, ExpandWidth, PathSeparator and
        /// TileSize only hold their values in this stub and change nothing that is drawn, unlike
        /// DotNetBar's AdvTree, where they set the look and layout of the tree.
        /// </summary>
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public int ExpandWidth { get; set; }
        public string PathSeparator { get; set; }
        public Size TileSize { get; set; }

        public Node SelectedNode
        {
            get { return _tree.SelectedNode != null ? (Node)_tree.SelectedNode.Tag : null; }
            set
            {
                _tree.SelectedNode = value != null ? value.TreeNode : null;
                SelectionChanged();
            }
        }

        /// <summary>Index of the selected node among the top-level nodes; -1 when none is.</summary>
        public int SelectedIndex
        {
            get { return SelectedNode != null ? Nodes.IndexOf(SelectedNode) : -1; }
            set { SelectedNode = value >= 0 ? Nodes[value] : null; }
        }

        internal TreeNodeCollection TreeNodes
        {
            get { return _tree.Nodes; }
        }

        public void BeginInit()
        {
            _tree.BeginUpdate();
        }

        public void EndInit()
        {
            _tree.EndUpdate();
        }

        private void SelectionChanged()
        {
            Node selected = SelectedNode;
            if (selected == _lastSelected)
                return;
            _lastSelected = selected;
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>Shows what a node that joined the tree asks for: check box, image, expansion.</summary>
        internal void NodeAttached(Node node)
        {
            // Once any node has CheckBoxVisible, the TreeView puts a check box on every node, and
            // the other nodes only refuse user clicks on it; DotNetBar's AdvTree draws a check box
            // only on nodes whose CheckBoxVisible is set.
            if (node.CheckBoxVisible && !_tree.CheckBoxes)
                _tree.CheckBoxes = true;
            if (node.Image != null && _tree.ImageList == null)
            {
                _tree.ImageList = new ImageList();
                _tree.ImageList.ColorDepth = ColorDepth.Depth32Bit;
                _tree.ImageList.Images.Add(NoImageKey, new Bitmap(16, 16));
                _tree.ImageKey = _tree.SelectedImageKey = NoImageKey;
            }
            if (_tree.ImageList != null)
            {
                string key = NoImageKey;
                if (node.Image != null)
                {
                    key = node.Image.GetHashCode().ToString();
                    if (!_tree.ImageList.Images.ContainsKey(key))
                        _tree.ImageList.Images.Add(key, node.Image);
                }
                node.TreeNode.ImageKey = node.TreeNode.SelectedImageKey = key;
            }
            if (node.Expanded)
                node.TreeNode.Expand();
            foreach (Node child in node.Nodes)
                NodeAttached(child);
        }

        /// <summary>Drops the images of nodes that are gone, once the tree is empty.</summary>
        internal void ReleaseImages()
        {
            if (_tree.ImageList == null)
                return;
            for (int i = _tree.ImageList.Images.Count - 1; i > 0; i--)
                _tree.ImageList.Images.RemoveAt(i);
        }

        internal void ColumnsChanged()
        {
            _header.Visible = Columns.Count > 0;
            _tree.ShowRootLines = Columns.Count == 0;
            _header.Invalidate();
            _tree.Invalidate();
        }

        private int ColumnWidth(int index)
        {
            int width = Columns[index].Width.Absolute;
            return width > 0 ? width : 100;
        }

        private void PaintHeader(object sender, PaintEventArgs e)
        {
            int x = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                Rectangle bounds = new Rectangle(x, 0, ColumnWidth(i), _header.Height);
                ControlPaint.DrawBorder3D(e.Graphics, bounds, Border3DStyle.RaisedInner);
                TextRenderer.DrawText(e.Graphics, Columns[i].Text, Font, Rectangle.Inflate(bounds, -3, 0), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += bounds.Width;
            }
        }

        private void DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Node node = e.Node.Tag as Node;
            if (Columns.Count == 0 || node == null)
            {
                e.DrawDefault = true;
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color fore = selected ? SystemColors.HighlightText : _tree.ForeColor;
            Rectangle row = new Rectangle(e.Bounds.X, e.Bounds.Y, _tree.ClientSize.Width - e.Bounds.X, e.Bounds.Height);
            using (SolidBrush back = new SolidBrush(selected ? SystemColors.Highlight : _tree.BackColor))
                e.Graphics.FillRectangle(back, row);
            int x = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                int width = ColumnWidth(i);
                int left = i == 0 ? e.Bounds.X : x;
                // Column 0 shows the node's Text and column i shows Cells[i - 1], because in this
                // stub Cells holds no cell for the node itself; in DotNetBar, Cells[0] is the
                // node's own cell and Text reads and writes it.
                string text = i == 0 ? node.Text : i - 1 < node.Cells.Count ? node.Cells[i - 1].Text : "";
                TextRenderer.DrawText(e.Graphics, text, _tree.Font, new Rectangle(left, e.Bounds.Y, x + width - left, e.Bounds.Height), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += width;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _tree.BackColor = BackColor;
        }
    }

    /// <summary>A node; its TreeNode is what the tree shows.</summary>
    public class Node
    {
        private Image _image;
        private bool _expanded;

        public Node()
        {
            TreeNode = new TreeNode();
            TreeNode.Tag = this;
            Nodes = new NodeCollection(null, this);
            Cells = new CellCollection();
        }

        internal TreeNode TreeNode { get; }

        /// <summary>The tree when this node is one of its top-level nodes.</summary>
        internal AdvTree OwnerTree { get; set; }

        internal AdvTree Tree
        {
            get { return Parent != null ? Parent.Tree : OwnerTree; }
        }

        public NodeCollection Nodes { get; }
        /// <summary>
        /// Unlike DotNetBar, where Cells[0] is the node's own cell, this collection starts empty
        /// and holds only the cells for the further columns.
        /// </summary>
        public CellCollection Cells { get; }
        public string Name { get; set; } = "";
        public ElementStyle Style { get; set; }
        /// <summary>
        /// CheckBoxThreeState is ignored here, so a check box has only checked and unchecked;
        /// DotNetBar's AdvTree also shows an indeterminate state when it is set.
        /// </summary>
        public bool CheckBoxThreeState { get; set; }

        public string Text
        {
            get { return TreeNode.Text; }
            set { TreeNode.Text = value; }
        }

        public bool Checked
        {
            get { return TreeNode.Checked; }
            set { TreeNode.Checked = value; }
        }

        public bool CheckBoxVisible { get; set; }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                if (Tree != null)
                    Tree.NodeAttached(this);
            }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                if (value)
                    TreeNode.Expand();
                else
                    TreeNode.Collapse();
            }
        }

        public Node Parent
        {
            get { return TreeNode.Parent != null ? (Node)TreeNode.Parent.Tag : null; }
        }

        public void EnsureVisible()
        {
            TreeNode.EnsureVisible();
        }
    }

    /// <summary>The child nodes of a tree or of a node; kept the same as the TreeNodes shown.</summary>
    public class NodeCollection : Collection<Node>
    {
        private readonly AdvTree _tree;
        private readonly Node _parent;

        internal NodeCollection(AdvTree tree, Node parent)
        {
            _tree = tree;
            _parent = parent;
        }

        private TreeNodeCollection Target
        {
            get { return _tree != null ? _tree.TreeNodes : _parent.TreeNode.Nodes; }
        }

        public void AddRange(Node[] nodes)
        {
            foreach (Node node in nodes)
                Add(node);
        }

        protected override void InsertItem(int index, Node item)
        {
            base.InsertItem(index, item);
            item.OwnerTree = _tree;
            Target.Insert(index, item.TreeNode);
            AdvTree tree = _tree != null ? _tree : _parent.Tree;
            if (tree != null)
                tree.NodeAttached(item);
        }

        protected override void SetItem(int index, Node item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            Node node = this[index];
            base.RemoveItem(index);
            node.OwnerTree = null;
            node.TreeNode.Remove();
        }

        protected override void ClearItems()
        {
            foreach (Node node in this)
                node.OwnerTree = null;
            base.ClearItems();
            Target.Clear();
            if (_tree != null)
                _tree.ReleaseImages();
        }
    }

    public class Cell
    {
        public Cell(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        /// <summary>The node that the cell belongs to.</summary>
        public Node Parent { get; internal set; }
    }

    public class CellCollection : Collection<Cell>
    {
    }

    public class ColumnHeader
    {
        private string _text;

        public string Name { get; set; } = "";
        public bool ShowToolTips { get; set; }
        public ColumnWidth Width { get; } = new ColumnWidth();
        internal AdvTree Tree { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value; if (Tree != null) Tree.ColumnsChanged(); }
        }
    }

    public class ColumnWidth
    {
        public int Absolute { get; set; }
    }

    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        private readonly AdvTree _tree;

        internal ColumnHeaderCollection(AdvTree tree)
        {
            _tree = tree;
        }

        protected override void InsertItem(int index, ColumnHeader item)
        {
            base.InsertItem(index, item);
            item.Tree = _tree;
            _tree.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Tree = null;
            base.RemoveItem(index);
            _tree.ColumnsChanged();
        }
    }

    public class ElementStyleCollection : Collection<ElementStyle>
    {
    }

    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }
}
