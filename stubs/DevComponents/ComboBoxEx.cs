// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A ComboBox that draws its items itself when DrawMode is owner drawn, as the designers set
    /// it: the item's text (by DisplayMember) and, for a ComboItem, its image.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool FocusHighlightEnabled { get; set; }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                ComboItem item = Items[e.Index] as ComboItem;
                if (item != null && item.Image != null)
                {
                    e.ItemHeight = Math.Max(e.ItemHeight, item.Image.Height + 2);
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                Rectangle textBounds = e.Bounds;
                ComboItem comboItem = item as ComboItem;
                if (comboItem != null && comboItem.Image != null)
                {
                    Rectangle imageBounds = ImageBounds(comboItem, e.Bounds);
                    e.Graphics.DrawImage(comboItem.Image, imageBounds);
                    if (comboItem.ImagePosition == HorizontalAlignment.Left)
                    {
                        int left = imageBounds.Right + 2;
                        textBounds = new Rectangle(left, e.Bounds.Y, e.Bounds.Right - left, e.Bounds.Height);
                    }
                    else if (comboItem.ImagePosition == HorizontalAlignment.Right)
                    {
                        textBounds.Width = imageBounds.Left - 2 - e.Bounds.Left;
                    }
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, textBounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                    | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        // The image keeps its size, shrunk (in proportion) only when taller than the row, and
        // sits at the left, centre or right as the item's ImagePosition says.
        private static Rectangle ImageBounds(ComboItem item, Rectangle bounds)
        {
            Size size = item.Image.Size;
            int maxHeight = Math.Max(1, bounds.Height - 2);
            if (size.Height > maxHeight)
            {
                size = new Size(Math.Max(1, size.Width * maxHeight / size.Height), maxHeight);
            }
            int y = bounds.Y + (bounds.Height - size.Height) / 2;
            int x;
            switch (item.ImagePosition)
            {
                case HorizontalAlignment.Center:
                    x = bounds.X + (bounds.Width - size.Width) / 2;
                    break;
                case HorizontalAlignment.Right:
                    x = bounds.Right - size.Width - 2;
                    break;
                default:
                    x = bounds.X + 2;
                    break;
            }
            return new Rectangle(new Point(x, y), size);
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx: a text and an image placed left, centre or right.</summary>
    public class ComboItem
    {
        private string text = string.Empty;

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; }
        }

        public Image Image { get; set; }
        public HorizontalAlignment ImagePosition { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return text;
        }
    }
}
