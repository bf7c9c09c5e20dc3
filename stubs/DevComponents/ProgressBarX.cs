// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A ProgressBar that follows ProgressType: Standard fills to Value, Marquee runs a moving
    /// block at MarqueeAnimationSpeed.
    /// </summary>
    public class ProgressBarX : ProgressBar
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private eProgressItemType progressType;

        public ProgressBarX()
        {
            Style = ProgressBarStyle.Continuous;
        }

        public eProgressItemType ProgressType
        {
            get { return progressType; }
            set
            {
                progressType = value;
                Style = value == eProgressItemType.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            }
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public bool FocusCuesEnabled { get; set; }
    }
}
