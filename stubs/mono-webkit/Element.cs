// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's DOM element, Mono.WebBrowser.DOM.IElement, over an element parsed by
// HtmlAgilityPack. Works: child elements, elements by tag name below it, attributes (with "classname"
// answering the class attribute, as Internet Explorer does) and the inner text.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// Wraps one parsed node and shares ByTagName and AttributeOf with Document, so both search the
    /// tree and read attributes the same way. Children, the lookups and InnerText are read from the
    /// parsed tree anew on each call. Every other member, including the InnerText setter and
    /// TagName, throws NotSupportedException, where the engine's element would answer.
    /// </summary>
    internal class Element : Node, IElement
    {
        public Element(HtmlNode htmlNode)
            : base(htmlNode)
        {
        }

        // Elements below the node whose tag is tagName, in document order; "*" takes all.
        internal static IEnumerable<HtmlNode> ByTagName(HtmlNode node, string tagName)
        {
            return node.Descendants().Where(child => child.NodeType == HtmlNodeType.Element
                && (tagName == "*" || string.Equals(child.Name, tagName, StringComparison.OrdinalIgnoreCase)));
        }

        // An attribute's value with entities decoded, or "" when the element has no such attribute.
        internal static string AttributeOf(HtmlNode node, string name)
        {
            if (string.Equals(name, "classname", StringComparison.OrdinalIgnoreCase))
            {
                name = "class";
            }
            HtmlAttribute attribute = node.Attributes[name.ToLowerInvariant()];
            return attribute == null ? string.Empty : HtmlEntity.DeEntitize(attribute.Value);
        }

        public IElementCollection Children
        {
            get { return new ElementCollection(HtmlNode.ChildNodes.Where(child => child.NodeType == HtmlNodeType.Element)); }
        }

        public string InnerText
        {
            get { return PageText.Of(HtmlNode); }
            set { throw new NotSupportedException(); }
        }

        public string GetAttribute(string name)
        {
            return AttributeOf(HtmlNode, name);
        }

        public IElementCollection GetElementsByTagName(string id)
        {
            return new ElementCollection(ByTagName(HtmlNode, id));
        }

        public IElementCollection All
        {
            get { throw new NotSupportedException(); }
        }

        public int ClientWidth
        {
            get { throw new NotSupportedException(); }
        }

        public int ClientHeight
        {
            get { throw new NotSupportedException(); }
        }

        public int ScrollHeight
        {
            get { throw new NotSupportedException(); }
        }

        public int ScrollWidth
        {
            get { throw new NotSupportedException(); }
        }

        public int ScrollLeft
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public int ScrollTop
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public int OffsetHeight
        {
            get { throw new NotSupportedException(); }
        }

        public int OffsetWidth
        {
            get { throw new NotSupportedException(); }
        }

        public int OffsetLeft
        {
            get { throw new NotSupportedException(); }
        }

        public int OffsetTop
        {
            get { throw new NotSupportedException(); }
        }

        public IElement OffsetParent
        {
            get { throw new NotSupportedException(); }
        }

        public string InnerHTML
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string OuterText
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string OuterHTML
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string Style
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public int TabIndex
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string TagName
        {
            get { throw new NotSupportedException(); }
        }

        public bool Disabled
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public Stream ContentStream
        {
            get { throw new NotSupportedException(); }
        }

        public IElement AppendChild(IElement child)
        {
            throw new NotSupportedException();
        }

        public void Blur()
        {
            throw new NotSupportedException();
        }

        public void Focus()
        {
            throw new NotSupportedException();
        }

        public bool HasAttribute(string name)
        {
            throw new NotSupportedException();
        }

        public void ScrollIntoView(bool alignWithTop)
        {
            throw new NotSupportedException();
        }

        public void SetAttribute(string name, string value)
        {
            throw new NotSupportedException();
        }
    }
}
