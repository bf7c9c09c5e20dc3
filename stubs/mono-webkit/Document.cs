// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's DOM document, Mono.WebBrowser.DOM.IDocument, over a page parsed by
// HtmlAgilityPack. Works: elements by tag name, an element by id, the address. A document is never
// changed after parsing, so other threads may read it while the browser loads the next page.

using System;
using System.Linq;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>
    /// Parse builds the HtmlAgilityPack tree, wraps table rows in tbody elements and keeps the root
    /// as the node this document wraps; the lookups search that tree again on each call and wrap
    /// what they find in new Element objects. Every member other than Url, Text and the two lookups
    /// throws NotSupportedException, where the engine's document would answer.
    /// </summary>
    internal class Document : Node, IDocument
    {
        private Document(HtmlAgilityPack.HtmlDocument page, string url)
            : base(page.DocumentNode)
        {
            Url = url;
        }

        public static Document Parse(string html, string url)
        {
            HtmlAgilityPack.HtmlDocument page = new HtmlAgilityPack.HtmlDocument();
            page.LoadHtml(html);
            AddTableBodies(page);
            return new Document(page, url);
        }

        // Browsers put rows written straight under <table> into a <tbody>; the program's code counts on it.
        private static void AddTableBodies(HtmlAgilityPack.HtmlDocument page)
        {
            foreach (HtmlNode table in page.DocumentNode.Descendants("table").ToList())
            {
                HtmlNode body = null;
                foreach (HtmlNode child in table.ChildNodes.ToList())
                {
                    bool row = child.NodeType == HtmlNodeType.Element && child.Name == "tr";
                    if (row && body == null)
                    {
                        body = page.CreateElement("tbody");
                        table.InsertBefore(body, child);
                    }
                    if (row || (body != null && child.NodeType != HtmlNodeType.Element))
                    {
                        table.RemoveChild(child);
                        body.AppendChild(child);
                    }
                    else if (child.NodeType == HtmlNodeType.Element)
                    {
                        body = null;
                    }
                }
            }
        }

        public string Url { get; }

        // The page's text as the control shows it.
        internal string Text
        {
            get
            {
                HtmlNode body = HtmlNode.Descendants("body").FirstOrDefault();
                return PageText.Of(body ?? HtmlNode);
            }
        }

        public IElementCollection GetElementsByTagName(string id)
        {
            return new ElementCollection(Element.ByTagName(HtmlNode, id));
        }

        public IElement GetElementById(string id)
        {
            // Returns the first match in document order. Because AttributeOf gives "" for a
            // missing attribute, an id of "" matches the first element that has no id attribute,
            // where a browser gives null.
            HtmlNode found = HtmlNode.Descendants()
                .FirstOrDefault(node => node.NodeType == HtmlNodeType.Element && Element.AttributeOf(node, "id") == id);
            return found == null ? null : new Element(found);
        }

        public IElement Active
        {
            get { throw new NotSupportedException(); }
        }

        public string ActiveLinkColor
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IElementCollection Anchors
        {
            get { throw new NotSupportedException(); }
        }

        public IElementCollection Applets
        {
            get { throw new NotSupportedException(); }
        }

        public string Background
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string BackColor
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IElement Body
        {
            get { throw new NotSupportedException(); }
        }

        public string Charset
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string Cookie
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IElement DocumentElement
        {
            get { throw new NotSupportedException(); }
        }

        public IDocumentType DocType
        {
            get { throw new NotSupportedException(); }
        }

        public string Domain
        {
            get { throw new NotSupportedException(); }
        }

        public string ForeColor
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IElementCollection Forms
        {
            get { throw new NotSupportedException(); }
        }

        public IElementCollection Images
        {
            get { throw new NotSupportedException(); }
        }

        public IDOMImplementation Implementation
        {
            get { throw new NotSupportedException(); }
        }

        public string LinkColor
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IElementCollection Links
        {
            get { throw new NotSupportedException(); }
        }

        public IStylesheetList Stylesheets
        {
            get { throw new NotSupportedException(); }
        }

        public string Title
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public string VisitedLinkColor
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public IWindow Window
        {
            get { throw new NotSupportedException(); }
        }

        public event EventHandler LoadStopped
        {
            add { throw new NotSupportedException(); }
            remove { throw new NotSupportedException(); }
        }

        public IAttribute CreateAttribute(string name)
        {
            throw new NotSupportedException();
        }

        public IElement CreateElement(string tagName)
        {
            throw new NotSupportedException();
        }

        public IElement GetElement(int x, int y)
        {
            throw new NotSupportedException();
        }

        public void Write(string text)
        {
            throw new NotSupportedException();
        }

        public string InvokeScript(string script)
        {
            throw new NotSupportedException();
        }
    }
}
