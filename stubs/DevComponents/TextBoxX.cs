// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A TextBox with the vendor's border settings kept (no effect).</summary>
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border { get { return border; } }
    }
}
