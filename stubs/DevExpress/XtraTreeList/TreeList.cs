// Stand-in for DevExpress XtraTreeList (not served here): a tree list on a WinForms TreeView. Each
// node keeps one value per column and shows the first column's value; focusing a node raises
// FocusedNodeChanged.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
                Add(column);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly object[] values;

        internal TreeListNode(TreeList treeList, object[] values, TreeListNode parent)
        {
            TreeList = treeList;
            this.values = values ?? new object[0];
            ParentNode = parent;
            Nodes = new TreeListNodes(treeList, this);
            // The node's text is only its first value, so each TreeView row shows one column; the
            // DevExpress TreeList shows a cell for every column in Columns.
            TreeNode = new TreeNode(Convert.ToString(this.values.Length > 0 ? this.values[0] : null)) { Tag = this };
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        internal TreeNode TreeNode { get; }

        public bool Expanded
        {
            get { return TreeNode.IsExpanded; }
            set { if (value) TreeNode.Expand(); else TreeNode.Collapse(); }
        }

        /// <summary>The value in the column with that field name (or at that column index).</summary>
        public object GetValue(object column)
        {
            int index = TreeList.ColumnIndex(column);
            return index >= 0 && index < values.Length ? values[index] : null;
        }

        public void SetValue(object column, object value)
        {
            int index = TreeList.ColumnIndex(column);
            if (index < 0 || index >= values.Length)
                return;
            values[index] = value;
            if (index == 0)
                TreeNode.Text = Convert.ToString(value);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeList treeList;
        readonly TreeListNode parent;
        readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parent)
        {
            this.treeList = treeList;
            this.parent = parent;
        }

        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return nodes[index]; } }

        /// <summary>Adds a node holding one value per column.</summary>
        public TreeListNode Add(params object[] values)
        {
            var node = new TreeListNode(treeList, values, parent);
            nodes.Add(node);
            (parent == null ? treeList.View.Nodes : parent.TreeNode.Nodes).Add(node.TreeNode);
            return node;
        }

        public void Clear()
        {
            nodes.Clear();
            (parent == null ? treeList.View.Nodes : parent.TreeNode.Nodes).Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return nodes.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    /// <summary>
    /// FocusedCell is stored but never applied to the TreeView, while DevExpress paints the focused
    /// cell with it.
    /// </summary>
    public class TreeListAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Editable is stored only: no cell can be edited in this stub, while DevExpress allows
    /// in-place editing when it is true.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// Both flags are stored only: no column headers or indicator column are drawn either way,
    /// unlike DevExpress, where these show or hide them.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class TreeList : UserControl, ISupportInitialize
    {
        TreeListNode focusedNode;

        public TreeList()
        {
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
            Controls.Add(View);
            Nodes = new TreeListNodes(this, null);
            View.AfterSelect += (s, e) => FocusedNode = e.Node?.Tag as TreeListNode;
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        internal TreeView View { get; }
        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                if (focusedNode == value)
                    return;
                TreeListNode old = focusedNode;
                focusedNode = value;
                View.SelectedNode = value?.TreeNode;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }

        /// <summary>Adds a node with one value per column under the parent node (at the top when null).</summary>
        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode)
        {
            return (parentNode == null ? Nodes : parentNode.Nodes).Add(nodeData);
        }

        internal int ColumnIndex(object column)
        {
            if (column is int index)
                return index;
            string field = column is TreeListColumn c ? c.FieldName : Convert.ToString(column);
            for (int i = 0; i < Columns.Count; i++)
                if (Columns[i].FieldName == field || Columns[i] == column)
                    return i;
            return -1;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
