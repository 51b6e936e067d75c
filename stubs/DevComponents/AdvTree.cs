// Stand-in for the DevComponents tree (namespace DevComponents.AdvTree), see DotNetBar.cs: an
// AdvTree is a TreeView of Nodes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class Node : TreeNode
    {
        public Node()
        {
        }

        public Node(string text) : base(text)
        {
        }

        public string TagString { get; set; }
        public ElementStyle Style { get; set; }

        public new NodeCollection Nodes
        {
            get { return new NodeCollection(base.Nodes); }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }
    }

    /// <summary>
    /// The child nodes of a tree or a node, as Nodes.
    /// </summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly TreeNodeCollection nodes;

        internal NodeCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public Node this[int index]
        {
            get { return (Node)nodes[index]; }
        }

        public void Add(Node node)
        {
            nodes.Add(node);
        }

        public void AddRange(Node[] range)
        {
            nodes.AddRange(range);
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            foreach (TreeNode node in nodes)
                yield return (Node)node;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NodeConnector : Component
    {
        public Color LineColor { get; set; }
    }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public Node Node { get; set; }
    }

    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public bool Cancel { get; set; }
    }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);

    /// <summary>
    /// A tree of Nodes; BeforeNodeSelect may refuse a selection, AfterNodeSelect follows one.
    /// </summary>
    public class AdvTree : TreeView, ISupportInitialize
    {
        public AdvTree()
        {
            HideSelection = false;
        }

        /// <summary>
        /// The style properties are only stored in this stub and never used to draw the TreeView,
        /// whereas in DevComponents the tree paints its background and nodes with them.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Collection<ElementStyle> Styles { get; } = new Collection<ElementStyle>();
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle NodeStyleMouseOver { get; set; }
        public ElementStyle NodeStyleSelected { get; set; }
        public NodeConnector NodesConnector { get; set; }
        /// <summary>
        /// MultiSelect, DragDropEnabled and DragDropNodeCopyEnabled are only stored in this stub
        /// and change nothing in the TreeView, whereas in DevComponents they turn on multiple
        /// selection and node drag and drop.
        /// </summary>
        public bool MultiSelect { get; set; }
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event AdvTreeNodeCancelEventHandler BeforeNodeSelect;

        public new NodeCollection Nodes
        {
            get { return new NodeCollection(base.Nodes); }
        }

        public new Node SelectedNode
        {
            get { return (Node)base.SelectedNode; }
            set { base.SelectedNode = value; }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            AdvTreeNodeCancelEventArgs args = new AdvTreeNodeCancelEventArgs { Node = (Node)e.Node };
            BeforeNodeSelect?.Invoke(this, args);
            e.Cancel = args.Cancel;
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs { Node = (Node)e.Node });
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }
    }
}
