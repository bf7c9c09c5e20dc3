// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A Button that shows Image, or DisabledImage as it is while the button is disabled, and
    /// shows Tooltip when the mouse rests on it.
    /// </summary>
    public class ButtonX : Button
    {
        private Image image;
        private Image disabledImage;
        private string tooltip;
        private ToolTip toolTip;
        private eImagePosition imagePosition;

        public ButtonX()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public new Image Image
        {
            get { return image; }
            set
            {
                image = value;
                UpdateImage();
            }
        }

        public Image DisabledImage
        {
            get { return disabledImage; }
            set
            {
                disabledImage = value;
                UpdateImage();
            }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set
            {
                tooltip = value;
                if (toolTip == null)
                {
                    toolTip = new ToolTip();
                    toolTip.ShowAlways = true;
                }
                toolTip.SetToolTip(this, value);
            }
        }

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set
            {
                imagePosition = value;
                TextImageRelation = value == eImagePosition.Top
                    ? TextImageRelation.ImageAboveText
                    : TextImageRelation.ImageBeforeText;
            }
        }

        public eButtonColor ColorTable { get; set; }
        public ShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool CallBasePaintBackground { get; set; }

        private bool ShowsDisabledImage
        {
            get { return !Enabled && disabledImage != null; }
        }

        // While DisabledImage shows, the base class gets no image (it would grey it out) and the
        // image is drawn here as it is, centred, or at the top when the text goes below it.
        private void UpdateImage()
        {
            base.Image = ShowsDisabledImage ? null : image;
            Invalidate();
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            UpdateImage();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowsDisabledImage)
            {
                Size size = disabledImage.Size;
                int x = (ClientSize.Width - size.Width) / 2;
                int y = imagePosition == eImagePosition.Top && !string.IsNullOrEmpty(Text)
                    ? 4
                    : (ClientSize.Height - size.Height) / 2;
                e.Graphics.DrawImage(disabledImage, new Rectangle(new Point(x, y), size));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
                toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A CheckBox whose text may hold the vendor's markup (such as a coloured &lt;font&gt;): the
    /// tags are dropped, and Text is kept (and read back) in that plain form.
    /// </summary>
    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public object CheckValue { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = MarkupText.ToPlain(value); }
        }
    }
}
