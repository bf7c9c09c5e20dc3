// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A Label whose text may hold the vendor's small markup: &lt;br/&gt; breaks the line, other
    /// tags are dropped. Text is kept (and read back) in that plain form.
    /// </summary>
    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public LabelX()
        {
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = MarkupText.ToPlain(value); }
        }
    }

    /// <summary>Turns the markup that LabelX and CheckBoxX accept into plain text.</summary>
    internal static class MarkupText
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"<[^>]*>");

        public static string ToPlain(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0)
            {
                return text;
            }
            return Tag.Replace(LineBreak.Replace(text, "\n"), string.Empty);
        }
    }
}
