/*
 * Builds a child form that fills its host. A web browser sits on the left, and a panel docked on
 * the right holds city, ticket-type and date pickers, a search button, and an auto-search group
 * with two interval inputs and a result checkbox. The constructor runs the designer layout and
 * makes the form non-top-level so it can be embedded. It then turns both date inputs into duration
 * editors: they get time-only formats, a five-minute value on year 1, and a handler that cancels
 * their calendar drop-down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LannoTia.Properties;

namespace LannoTia
{
    public class KuxunTrainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        private IContainer components;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbToCity;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbFromCity;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private WebBrowser webBrowser;
        private DevComponents.DotNetBar.PanelEx rightPanel;
        /// <summary>
        /// Sits inside rightPanel below the auto-search checkbox and holds the update-frequency
        /// input, the publish-time-range input and the result-display checkbox.
        /// </summary>
        private Panel autoSearchPanel;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput1;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInput2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            webBrowser = new WebBrowser();
            rightPanel = new DevComponents.DotNetBar.PanelEx();
            autoSearchPanel = new Panel();
            dateTimeInput2 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            labelX7 = new DevComponents.DotNetBar.LabelX();
            dateTimeInput1 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            labelX8 = new DevComponents.DotNetBar.LabelX();
            checkBoxX2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            labelX5 = new DevComponents.DotNetBar.LabelX();
            checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            comboBoxEx2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labelX4 = new DevComponents.DotNetBar.LabelX();
            comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            cbbToCity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            cbbFromCity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            btnSearch = new DevComponents.DotNetBar.ButtonX();
            labelX3 = new DevComponents.DotNetBar.LabelX();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            rightPanel.SuspendLayout();
            autoSearchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dateTimeInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateTimeInput1)).BeginInit();
            SuspendLayout();
            // webBrowser
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(5, 1);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new Size(346, 451);
            webBrowser.TabIndex = 7;
            // rightPanel
            rightPanel.CanvasColor = System.Drawing.Color.Transparent;
            rightPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            rightPanel.Controls.Add(autoSearchPanel);
            rightPanel.Controls.Add(checkBoxX1);
            rightPanel.Controls.Add(comboBoxEx2);
            rightPanel.Controls.Add(labelX4);
            rightPanel.Controls.Add(comboBoxEx1);
            rightPanel.Controls.Add(cbbToCity);
            rightPanel.Controls.Add(cbbFromCity);
            rightPanel.Controls.Add(btnSearch);
            rightPanel.Controls.Add(labelX3);
            rightPanel.Controls.Add(labelX2);
            rightPanel.Controls.Add(labelX1);
            rightPanel.Dock = DockStyle.Right;
            rightPanel.Location = new Point(351, 1);
            rightPanel.Name = "rightPanel";
            rightPanel.Size = new Size(367, 451);
            rightPanel.Style.Alignment = StringAlignment.Center;
            rightPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            rightPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            rightPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            rightPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            rightPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            rightPanel.Style.GradientAngle = 90;
            rightPanel.TabIndex = 6;
            // autoSearchPanel
            autoSearchPanel.Controls.Add(dateTimeInput2);
            autoSearchPanel.Controls.Add(labelX7);
            autoSearchPanel.Controls.Add(dateTimeInput1);
            autoSearchPanel.Controls.Add(labelX8);
            autoSearchPanel.Controls.Add(checkBoxX2);
            autoSearchPanel.Controls.Add(labelX5);
            autoSearchPanel.Location = new Point(27, 217);
            autoSearchPanel.Name = "autoSearchPanel";
            autoSearchPanel.Size = new Size(247, 151);
            autoSearchPanel.TabIndex = 13;
            // dateTimeInput2
            dateTimeInput2.BackgroundStyle.Class = "DateTimeInputBackground";
            dateTimeInput2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput2.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            dateTimeInput2.ButtonDropDown.Visible = true;
            dateTimeInput2.FocusHighlightEnabled = true;
            dateTimeInput2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            dateTimeInput2.Location = new Point(76, 8);
            dateTimeInput2.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            dateTimeInput2.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            dateTimeInput2.MonthCalendar.BackgroundStyle.Class = "";
            dateTimeInput2.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput2.MonthCalendar.ClearButtonVisible = true;
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.Class = "";
            dateTimeInput2.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput2.MonthCalendar.DisplayMonth = new DateTime(2010, 9, 1, 0, 0, 0, 0);
            dateTimeInput2.MonthCalendar.MarkedDates = new DateTime[0];
            dateTimeInput2.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            dateTimeInput2.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            dateTimeInput2.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput2.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            dateTimeInput2.MonthCalendar.NavigationBackgroundStyle.Class = "";
            dateTimeInput2.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput2.MonthCalendar.TodayButtonVisible = true;
            dateTimeInput2.MonthCalendar.WeeklyMarkedDays = new DayOfWeek[0];
            dateTimeInput2.Name = "dateTimeInput2";
            dateTimeInput2.Size = new Size(136, 21);
            dateTimeInput2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            dateTimeInput2.TabIndex = 21;
            // labelX7
            labelX7.BackgroundStyle.Class = "";
            labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX7.Location = new Point(220, 41);
            labelX7.Name = "labelX7";
            labelX7.Size = new Size(20, 23);
            labelX7.TabIndex = 20;
            labelX7.Text = "内";
            // dateTimeInput1
            dateTimeInput1.BackgroundStyle.Class = "DateTimeInputBackground";
            dateTimeInput1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput1.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            dateTimeInput1.ButtonDropDown.Visible = true;
            dateTimeInput1.FocusHighlightEnabled = true;
            dateTimeInput1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            dateTimeInput1.Location = new Point(78, 40);
            dateTimeInput1.MonthCalendar.AnnuallyMarkedDates = new DateTime[0];
            dateTimeInput1.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            dateTimeInput1.MonthCalendar.BackgroundStyle.Class = "";
            dateTimeInput1.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput1.MonthCalendar.ClearButtonVisible = true;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.Class = "";
            dateTimeInput1.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput1.MonthCalendar.DisplayMonth = new DateTime(2010, 9, 1, 0, 0, 0, 0);
            dateTimeInput1.MonthCalendar.MarkedDates = new DateTime[0];
            dateTimeInput1.MonthCalendar.MonthlyMarkedDates = new DateTime[0];
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.Class = "";
            dateTimeInput1.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dateTimeInput1.MonthCalendar.TodayButtonVisible = true;
            dateTimeInput1.MonthCalendar.WeeklyMarkedDays = new DayOfWeek[0];
            dateTimeInput1.Name = "dateTimeInput1";
            dateTimeInput1.Size = new Size(136, 21);
            dateTimeInput1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            dateTimeInput1.TabIndex = 19;
            // labelX8
            labelX8.BackgroundStyle.Class = "";
            labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX8.Location = new Point(4, 36);
            labelX8.Name = "labelX8";
            labelX8.Size = new Size(67, 32);
            labelX8.TabIndex = 18;
            labelX8.Text = "信息发布<br/>时间范围在:";
            // checkBoxX2
            checkBoxX2.BackgroundStyle.Class = "";
            checkBoxX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxX2.Location = new Point(61, 124);
            checkBoxX2.Name = "checkBoxX2";
            checkBoxX2.Size = new Size(121, 23);
            checkBoxX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            checkBoxX2.TabIndex = 14;
            checkBoxX2.Text = "右下角显示结果";
            // labelX5
            labelX5.BackgroundStyle.Class = "";
            labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX5.Location = new Point(3, 8);
            labelX5.Name = "labelX5";
            labelX5.Size = new Size(61, 23);
            labelX5.TabIndex = 14;
            labelX5.Text = "更新频率:";
            // checkBoxX1
            checkBoxX1.BackgroundStyle.Class = "";
            checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxX1.Location = new Point(100, 196);
            checkBoxX1.Name = "checkBoxX1";
            checkBoxX1.Size = new Size(100, 23);
            checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            checkBoxX1.TabIndex = 11;
            checkBoxX1.Text = "自动搜索";
            // comboBoxEx2
            comboBoxEx2.DisplayMember = "Text";
            comboBoxEx2.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxEx2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEx2.FocusCuesEnabled = false;
            comboBoxEx2.FocusHighlightEnabled = true;
            comboBoxEx2.FormattingEnabled = true;
            comboBoxEx2.ItemHeight = 15;
            comboBoxEx2.Location = new Point(103, 142);
            comboBoxEx2.Name = "comboBoxEx2";
            comboBoxEx2.Size = new Size(136, 21);
            comboBoxEx2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            comboBoxEx2.TabIndex = 10;
            // labelX4
            labelX4.BackgroundStyle.Class = "";
            labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX4.Location = new Point(32, 142);
            labelX4.Name = "labelX4";
            labelX4.Size = new Size(61, 23);
            labelX4.TabIndex = 9;
            labelX4.Text = "车票类型:";
            // comboBoxEx1
            comboBoxEx1.DisplayMember = "Text";
            comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxEx1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEx1.FocusCuesEnabled = false;
            comboBoxEx1.FocusHighlightEnabled = true;
            comboBoxEx1.FormattingEnabled = true;
            comboBoxEx1.ItemHeight = 15;
            comboBoxEx1.Location = new Point(103, 169);
            comboBoxEx1.Name = "comboBoxEx1";
            comboBoxEx1.Size = new Size(136, 21);
            comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            comboBoxEx1.TabIndex = 8;
            // cbbToCity
            cbbToCity.DisplayMember = "Text";
            cbbToCity.DrawMode = DrawMode.OwnerDrawFixed;
            cbbToCity.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbToCity.FocusCuesEnabled = false;
            cbbToCity.FocusHighlightEnabled = true;
            cbbToCity.FormattingEnabled = true;
            cbbToCity.ItemHeight = 15;
            cbbToCity.Location = new Point(103, 110);
            cbbToCity.Name = "cbbToCity";
            cbbToCity.Size = new Size(136, 21);
            cbbToCity.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            cbbToCity.TabIndex = 7;
            // cbbFromCity
            cbbFromCity.DisplayMember = "Text";
            cbbFromCity.DrawMode = DrawMode.OwnerDrawFixed;
            cbbFromCity.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbFromCity.FocusCuesEnabled = false;
            cbbFromCity.FocusHighlightEnabled = true;
            cbbFromCity.FormattingEnabled = true;
            cbbFromCity.ItemHeight = 15;
            cbbFromCity.Location = new Point(103, 81);
            cbbFromCity.Name = "cbbFromCity";
            cbbFromCity.Size = new Size(136, 21);
            cbbFromCity.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            cbbFromCity.TabIndex = 6;
            // btnSearch
            btnSearch.AccessibleRole = AccessibleRole.PushButton;
            btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            btnSearch.FocusCuesEnabled = false;
            btnSearch.Image = Resources.search;
            btnSearch.Location = new Point(103, 378);
            btnSearch.Name = "btnSearch";
            btnSearch.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(8);
            btnSearch.Size = new Size(48, 48);
            btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btnSearch.TabIndex = 5;
            btnSearch.Tooltip = "查询航班";
            // labelX3
            labelX3.BackgroundStyle.Class = "";
            labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX3.Location = new Point(32, 169);
            labelX3.Name = "labelX3";
            labelX3.Size = new Size(61, 23);
            labelX3.TabIndex = 2;
            labelX3.Text = "发车日期:";
            // labelX2
            labelX2.BackgroundStyle.Class = "";
            labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX2.Location = new Point(32, 112);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(61, 23);
            labelX2.TabIndex = 1;
            labelX2.Text = "抵达城市:";
            // labelX1
            labelX1.BackgroundStyle.Class = "";
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new Point(32, 82);
            labelX1.Name = "labelX1";
            labelX1.Size = new Size(61, 23);
            labelX1.TabIndex = 0;
            labelX1.Text = "出发城市:";
            // KuxunTrainForm
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(723, 454);
            Controls.Add(webBrowser);
            Controls.Add(rightPanel);
            Name = "KuxunTrainForm";
            Text = "Form1";
            rightPanel.ResumeLayout(false);
            autoSearchPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dateTimeInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateTimeInput1)).EndInit();
            ResumeLayout(false);

        }

        #endregion
        public KuxunTrainForm()
        {
            InitializeComponent();
            // A top-level form cannot be added to another control's Controls collection, so this
            // must be false before the form is hosted inside a panel.
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Dock = DockStyle.Fill;
            dateTimeInput1.CustomFormat = "HH小时mm分ss秒";
            // Only the time part is shown. 0:05:00 on year 1, DateTime's minimum date, displays as
            // 00小时05分00秒 here and as 05分00秒 in dateTimeInput2.
            dateTimeInput1.Value = new DateTime(1, 1, 1, 0, 5, 0);
            dateTimeInput2.CustomFormat = "mm分ss秒";
            dateTimeInput2.Value = new DateTime(1, 1, 1, 0, 5, 0);
            dateTimeInput1.ButtonDropDownClick += new CancelEventHandler(dateTimeInput1_ButtonDropDownClick);
            dateTimeInput2.ButtonDropDownClick += new CancelEventHandler(dateTimeInput2_ButtonDropDownClick);
        }

        /// <summary>
        /// Cancelling stops the month calendar from opening, so the values stay durations edited
        /// through their time fields.
        /// </summary>
        private void dateTimeInput2_ButtonDropDownClick(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void dateTimeInput1_ButtonDropDownClick(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
