// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's element list, Mono.WebBrowser.DOM.IElementCollection, which WinForms'
// HtmlElementCollection reads by enumerating it. Works: enumeration, Count and reading by index.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// Makes new Element wrappers for the given nodes once, at construction, so counts and reads
    /// see that snapshot. Only Count, the three index getters and enumeration work; every other
    /// member throws NotSupportedException.
    /// </summary>
    internal class ElementCollection : IElementCollection
    {
        private readonly List<Element> elements;

        public ElementCollection(IEnumerable<HtmlNode> nodes)
        {
            elements = nodes.Select(node => new Element(node)).ToList();
        }

        public int Count
        {
            get { return elements.Count; }
        }

        public IElement this[int index]
        {
            get { return elements[index]; }
            set { throw new NotSupportedException(); }
        }

        INode INodeList.this[int index]
        {
            get { return elements[index]; }
            set { throw new NotSupportedException(); }
        }

        object IList.this[int index]
        {
            get { return elements[index]; }
            set { throw new NotSupportedException(); }
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }

        public bool IsFixedSize
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsReadOnly
        {
            get { throw new NotSupportedException(); }
        }

        public bool IsSynchronized
        {
            get { throw new NotSupportedException(); }
        }

        public object SyncRoot
        {
            get { throw new NotSupportedException(); }
        }

        public int Add(object value)
        {
            throw new NotSupportedException();
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }

        public bool Contains(object value)
        {
            throw new NotSupportedException();
        }

        public int IndexOf(object value)
        {
            throw new NotSupportedException();
        }

        public void Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        public void Remove(object value)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        public void CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }
    }
}
