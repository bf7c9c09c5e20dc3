// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>
    /// A NumericUpDown for whole numbers: Value is an int kept between MinValue and MaxValue
    /// (a value outside is brought to the nearer bound), and Text is its plain digits. A
    /// see-through BackColor, which a NumericUpDown cannot have, is ignored.
    /// </summary>
    public class IntegerInput : NumericUpDown
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButtonSettings buttonFreeText = new InputButtonSettings();

        public IntegerInput()
        {
            DecimalPlaces = 0;
            ThousandsSeparator = false;
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            base.Value = 0;
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(MinValue, Math.Min(MaxValue, value)); }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value.A == 255)
                {
                    base.BackColor = value;
                }
            }
        }

        public bool ShowUpDown { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public InputButtonSettings ButtonFreeText { get { return buttonFreeText; } }
    }
}
