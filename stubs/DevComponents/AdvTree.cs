// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>
    /// A TreeView of Node objects: Nodes, SelectedNode, ImageList (each node's ImageKey names an
    /// image in it) and the usual TreeView events such as DoubleClick.
    /// </summary>
    public class AdvTree : TreeView, ISupportInitialize
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly NodeCollection nodes;

        public AdvTree()
        {
            nodes = new NodeCollection(base.Nodes);
        }

        public new NodeCollection Nodes { get { return nodes; } }

        public new Node SelectedNode
        {
            get { return base.SelectedNode as Node; }
            set { base.SelectedNode = value; }
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public ElementStyle NodeStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public eExpandButtonType ExpandButtonType { get; set; }
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public bool GridColumnLines { get; set; }
        public bool MultiNodeDragCountVisible { get; set; }
        public bool MultiNodeDragDropAllowed { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>
    /// A tree node: Text, Nodes, Tag, Expand() and an image named by ImageKey in the owning tree's
    /// ImageList (shown whether or not the node is selected). It can be built on any thread
    /// before it is added to a tree.
    /// </summary>
    public class Node : TreeNode
    {
        private readonly NodeCollection nodes;

        public Node()
        {
            nodes = new NodeCollection(base.Nodes);
        }

        public new NodeCollection Nodes { get { return nodes; } }

        public new string ImageKey
        {
            get { return base.ImageKey; }
            set
            {
                base.ImageKey = value;
                SelectedImageKey = value;
            }
        }
    }

    /// <summary>The child nodes of an AdvTree or a Node.</summary>
    public class NodeCollection
    {
        private readonly TreeNodeCollection inner;

        internal NodeCollection(TreeNodeCollection inner)
        {
            this.inner = inner;
        }

        public int Count { get { return inner.Count; } }

        public Node this[int index] { get { return (Node)inner[index]; } }

        public int Add(Node node)
        {
            return inner.Add(node);
        }
    }
}
