// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>
    /// A date and time input: a text box showing Value by Format (by CustomFormat when Format is
    /// Custom) and a drop-down button that opens a MonthCalendar to pick a date.
    /// Unlike DateTimePicker it holds any DateTime, year 1 included. Value is kept at or after
    /// MinDate. Typed text is read back by the same format when the box is left or Enter is
    /// pressed; text that does not parse is put back. ButtonDropDownClick is raised (cancelable)
    /// before the calendar opens, from the button or from Alt+Down.
    /// </summary>
    public class DateTimeInput : UserControl, ISupportInitialize
    {
        private const int ButtonWidth = 17;

        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButtonSettings buttonDropDown = new InputButtonSettings();
        private readonly MonthCalendarSettings monthCalendar = new MonthCalendarSettings();
        private readonly TextBox textBox;
        private readonly Button dropButton;
        private ToolStripDropDown popup;
        private MonthCalendar calendar;
        private DateTime calendarFirstDate;

        private DateTime value = DateTime.Today;
        private DateTime minDate = DateTime.MinValue;
        private string customFormat;
        private eDateTimePickerFormat format;
        private eHorizontalAlignment inputHorizontalAlignment;

        public DateTimeInput()
        {
            BorderStyle = BorderStyle.Fixed3D;
            BackColor = SystemColors.Window;

            textBox = new TextBox();
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.KeyDown += TextBoxKeyDown;
            textBox.Leave += TextBoxLeave;

            dropButton = new Button();
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = ButtonWidth;
            dropButton.TabStop = false;
            dropButton.FlatStyle = FlatStyle.Flat;
            dropButton.FlatAppearance.BorderSize = 0;
            dropButton.Click += DropButtonClick;
            dropButton.Paint += DropButtonPaint;

            Controls.Add(textBox);
            Controls.Add(dropButton);
            Padding = new Padding(2, 2, 0, 0);
            Size = new Size(120, 21);
            ShowValue();
        }

        public event EventHandler ValueChanged;

        /// <summary>Raised before the calendar opens; setting Cancel keeps it closed.</summary>
        public event CancelEventHandler ButtonDropDownClick;

        public DateTime Value
        {
            get { return value; }
            set
            {
                DateTime newValue = value < minDate ? minDate : value;
                if (newValue == this.value)
                {
                    ShowValue();
                    return;
                }
                this.value = newValue;
                ShowValue();
                OnValueChanged(EventArgs.Empty);
            }
        }

        public DateTime MinDate
        {
            get { return minDate; }
            set
            {
                minDate = value;
                if (this.value < minDate)
                {
                    Value = minDate;
                }
            }
        }

        public string CustomFormat
        {
            get { return customFormat; }
            set
            {
                customFormat = value;
                ShowValue();
            }
        }

        public eDateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                ShowValue();
            }
        }

        public eHorizontalAlignment InputHorizontalAlignment
        {
            get { return inputHorizontalAlignment; }
            set
            {
                inputHorizontalAlignment = value;
                textBox.TextAlign = value == eHorizontalAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public InputButtonSettings ButtonDropDown { get { return buttonDropDown; } }
        public MonthCalendarSettings MonthCalendar { get { return monthCalendar; } }
        public eDotNetBarStyle Style { get; set; }
        public bool AutoAdvance { get; set; }
        public bool AutoSelectDate { get; set; }
        public bool FocusHighlightEnabled { get; set; }

        // The format the value is shown and read back in.
        private string DisplayFormat
        {
            get
            {
                if (format == eDateTimePickerFormat.Custom && !string.IsNullOrEmpty(customFormat))
                {
                    return customFormat;
                }
                return format == eDateTimePickerFormat.Long ? "D" : "d";
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnButtonDropDownClick(CancelEventArgs e)
        {
            CancelEventHandler handler = ButtonDropDownClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private string FormattedValue
        {
            get { return value.ToString(DisplayFormat, CultureInfo.CurrentCulture); }
        }

        private void ShowValue()
        {
            textBox.Text = FormattedValue;
        }

        // Unchanged text is not read back, so parts the format does not show are kept. A format
        // without a date part reads back as a time on 1 January of year 1.
        private void ReadTypedText()
        {
            if (textBox.Text == FormattedValue)
            {
                return;
            }
            DateTime typed;
            if (DateTime.TryParseExact(textBox.Text.Trim(), DisplayFormat, CultureInfo.CurrentCulture,
                DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AllowWhiteSpaces, out typed))
            {
                Value = typed;
            }
            else
            {
                ShowValue();
            }
        }

        private void TextBoxLeave(object sender, EventArgs e)
        {
            ReadTypedText();
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ReadTypedText();
            }
            else if (e.KeyCode == Keys.Down && e.Alt)
            {
                e.Handled = true;
                DropDown();
            }
        }

        private void DropButtonClick(object sender, EventArgs e)
        {
            DropDown();
        }

        private void DropButtonPaint(object sender, PaintEventArgs e)
        {
            int cx = dropButton.Width / 2;
            int cy = dropButton.Height / 2;
            Point[] arrow = { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }

        private void DropDown()
        {
            CancelEventArgs args = new CancelEventArgs();
            OnButtonDropDownClick(args);
            if (args.Cancel)
            {
                return;
            }
            if (popup == null)
            {
                calendar = new MonthCalendar();
                calendar.MaxSelectionCount = 1;
                calendar.DateSelected += CalendarDateSelected;
                calendarFirstDate = calendar.MinDate;
                ToolStripControlHost host = new ToolStripControlHost(calendar);
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                popup = new ToolStripDropDown();
                popup.Padding = Padding.Empty;
                popup.Items.Add(host);
            }
            // The calendar covers fewer years than a DateTime; the value and MinDate are brought
            // into its range.
            DateTime lowest = minDate.Date > calendarFirstDate ? minDate.Date : calendarFirstDate;
            DateTime shown = value.Date < lowest ? lowest : value.Date > calendar.MaxDate ? calendar.MaxDate : value.Date;
            calendar.MinDate = lowest;
            calendar.SetDate(shown);
            popup.Show(this, new Point(0, Height));
        }

        // The picked day keeps the value's time of day.
        private void CalendarDateSelected(object sender, DateRangeEventArgs e)
        {
            popup.Close();
            Value = e.Start.Date + value.TimeOfDay;
            textBox.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            BackColor = Enabled ? SystemColors.Window : SystemColors.Control;
            dropButton.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null)
            {
                popup.Dispose();
                popup = null;
            }
            base.Dispose(disposing);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
