// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's innerText: the text of a node as Internet Explorer gives it, roughly.
// Entities are decoded, runs of white space become one space, script and style are left out, <br> and
// block elements (div, p, li, tr, dd, ...) start new lines, and the result is trimmed.

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace Mono.WebKit
{
    internal static class PageText
    {
        // Marks in the raw text: a block edge, where a line ends if it has text, and a <br>.
        private const char BlockEdge = '\u0001';
        private const char LineBreak = '\u0002';

        private static readonly Regex WhiteSpace = new Regex("[ \t\r\n\f]+");

        private static readonly HashSet<string> Hidden = new HashSet<string>
        {
            "head", "script", "style", "title", "noscript", "template",
        };

        private static readonly HashSet<string> Blocks = new HashSet<string>
        {
            "address", "article", "aside", "blockquote", "body", "caption", "center", "dd", "div", "dl", "dt",
            "fieldset", "figcaption", "figure", "footer", "form", "h1", "h2", "h3", "h4", "h5", "h6", "header",
            "hr", "html", "li", "main", "nav", "ol", "p", "pre", "section", "table", "tbody", "tfoot", "thead",
            "tr", "ul",
        };

        public static string Of(HtmlNode node)
        {
            StringBuilder raw = new StringBuilder();
            AppendChildren(node, raw);
            return Lines(raw.ToString());
        }

        private static void AppendChildren(HtmlNode node, StringBuilder raw)
        {
            foreach (HtmlNode child in node.ChildNodes)
            {
                Append(child, raw);
            }
        }

        private static void Append(HtmlNode node, StringBuilder raw)
        {
            if (node.NodeType == HtmlNodeType.Text)
            {
                raw.Append(WhiteSpace.Replace(HtmlEntity.DeEntitize(((HtmlTextNode)node).Text), " "));
                return;
            }
            if (node.NodeType != HtmlNodeType.Element || Hidden.Contains(node.Name))
            {
                return;
            }
            if (node.Name == "br")
            {
                raw.Append(LineBreak);
                return;
            }
            bool block = Blocks.Contains(node.Name);
            if (block)
            {
                raw.Append(BlockEdge);
            }
            AppendChildren(node, raw);
            if (block)
            {
                raw.Append(BlockEdge);
            }
            else if (node.Name == "td" || node.Name == "th")
            {
                raw.Append(' ');
            }
        }

        private static string Lines(string raw)
        {
            List<string> lines = new List<string>();
            StringBuilder line = new StringBuilder();
            bool lineHasText = false;
            foreach (char c in raw)
            {
                if (c == LineBreak || (c == BlockEdge && lineHasText))
                {
                    lines.Add(WhiteSpace.Replace(line.ToString(), " ").Trim());
                    line.Clear();
                    lineHasText = false;
                }
                else if (c != BlockEdge)
                {
                    line.Append(c);
                    lineHasText = lineHasText || c != ' ';
                }
            }
            lines.Add(WhiteSpace.Replace(line.ToString(), " ").Trim());
            return string.Join("\r\n", lines).Trim();
        }
    }
}
