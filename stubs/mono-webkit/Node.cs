// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's DOM node, Mono.WebBrowser.DOM.INode, over a node parsed by HtmlAgilityPack.
// Only identity works (WinForms compares and hashes the elements it wraps); the rest is not supported.

using System;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// Keeps the parsed node that Document and Element read, and only that node decides Equals and
    /// GetHashCode, so which subclass wraps it plays no part. Every INode member throws
    /// NotSupportedException, where the engine's node would answer: navigation such as Parent and
    /// ChildNodes, the edit methods, FireEvent and the event hooks.
    /// </summary>
    internal abstract class Node : INode
    {
        protected Node(HtmlNode htmlNode)
        {
            HtmlNode = htmlNode;
        }

        internal HtmlNode HtmlNode { get; }

        // Wrappers are made anew on every call, so two wrappers of one parsed node are equal.
        public override bool Equals(object obj)
        {
            Node other = obj as Node;
            return other != null && other.HtmlNode == HtmlNode;
        }

        public override int GetHashCode()
        {
            return HtmlNode.GetHashCode();
        }

        public IAttributeCollection Attributes
        {
            get { throw new NotSupportedException(); }
        }

        public INodeList ChildNodes
        {
            get { throw new NotSupportedException(); }
        }

        public INode FirstChild
        {
            get { throw new NotSupportedException(); }
        }

        public INode LastChild
        {
            get { throw new NotSupportedException(); }
        }

        public string LocalName
        {
            get { throw new NotSupportedException(); }
        }

        public INode Next
        {
            get { throw new NotSupportedException(); }
        }

        public IDocument Owner
        {
            get { throw new NotSupportedException(); }
        }

        public INode Parent
        {
            get { throw new NotSupportedException(); }
        }

        public INode Previous
        {
            get { throw new NotSupportedException(); }
        }

        public NodeType Type
        {
            get { throw new NotSupportedException(); }
        }

        public string Value
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IntPtr AccessibleObject
        {
            get { throw new NotSupportedException(); }
        }

        public event NodeEventHandler Click
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler DoubleClick
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler KeyDown
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler KeyPress
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler KeyUp
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler MouseDown
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler MouseEnter
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler MouseLeave
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler MouseMove
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler MouseOver
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler MouseUp
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler OnFocus
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public event NodeEventHandler OnBlur
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public INode InsertBefore(INode newChild, INode refChild)
        {
            throw new NotSupportedException();
        }

        public INode ReplaceChild(INode newChild, INode oldChild)
        {
            throw new NotSupportedException();
        }

        public INode RemoveChild(INode child)
        {
            throw new NotSupportedException();
        }

        public INode AppendChild(INode child)
        {
            throw new NotSupportedException();
        }

        public void FireEvent(string eventName)
        {
            throw new NotSupportedException();
        }

        public void AttachEventHandler(string eventName, EventHandler handler)
        {
            throw new NotSupportedException();
        }

        public void DetachEventHandler(string eventName, EventHandler handler)
        {
            throw new NotSupportedException();
        }

        public void AttachEventHandler(string eventName, Delegate handler)
        {
            throw new NotSupportedException();
        }

        public void DetachEventHandler(string eventName, Delegate handler)
        {
            throw new NotSupportedException();
        }
    }
}
