namespace LannoTia
{
    partial class TaobaoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaobaoForm));
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.expandableSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.leftTree = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.rightSplitContainer = new System.Windows.Forms.SplitContainer();
            this.topSplitContainer = new System.Windows.Forms.SplitContainer();
            this.topInnerPanel = new System.Windows.Forms.Panel();
            this.priceEnd = new DevComponents.Editors.IntegerInput();
            this.priceStart = new DevComponents.Editors.IntegerInput();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.sortType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nickArea = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.creditEnd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.creditStart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.babyName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.userBless = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.cbbHtmlSelectPage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnHtmlTailPage = new DevComponents.DotNetBar.ButtonX();
            this.btnHtmlNextPage = new DevComponents.DotNetBar.ButtonX();
            this.btnHtmlLastPage = new DevComponents.DotNetBar.ButtonX();
            this.btnHtmlFirstPage = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.leftTree)).BeginInit();
            this.rightSplitContainer.Panel1.SuspendLayout();
            this.rightSplitContainer.Panel2.SuspendLayout();
            this.rightSplitContainer.SuspendLayout();
            this.topSplitContainer.Panel1.SuspendLayout();
            this.topSplitContainer.Panel2.SuspendLayout();
            this.topSplitContainer.SuspendLayout();
            this.topInnerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priceEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceStart)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "0.png");
            this.treeImageList.Images.SetKeyName(1, "11.png");
            this.treeImageList.Images.SetKeyName(2, "14.png");
            this.treeImageList.Images.SetKeyName(3, "16.png");
            this.treeImageList.Images.SetKeyName(4, "20.png");
            this.treeImageList.Images.SetKeyName(5, "21.png");
            this.treeImageList.Images.SetKeyName(6, "23.png");
            this.treeImageList.Images.SetKeyName(7, "25.png");
            this.treeImageList.Images.SetKeyName(8, "26.png");
            this.treeImageList.Images.SetKeyName(9, "27.png");
            this.treeImageList.Images.SetKeyName(10, "28.png");
            this.treeImageList.Images.SetKeyName(11, "29.png");
            this.treeImageList.Images.SetKeyName(12, "30.png");
            this.treeImageList.Images.SetKeyName(13, "33.png");
            this.treeImageList.Images.SetKeyName(14, "34.png");
            this.treeImageList.Images.SetKeyName(15, "35.png");
            this.treeImageList.Images.SetKeyName(16, "40.png");
            this.treeImageList.Images.SetKeyName(17, "99.png");
            this.treeImageList.Images.SetKeyName(18, "1101.png");
            this.treeImageList.Images.SetKeyName(19, "1201.png");
            this.treeImageList.Images.SetKeyName(20, "1512.png");
            this.treeImageList.Images.SetKeyName(21, "1625.png");
            this.treeImageList.Images.SetKeyName(22, "1801.png");
            this.treeImageList.Images.SetKeyName(23, "2128.png");
            this.treeImageList.Images.SetKeyName(24, "2813.png");
            this.treeImageList.Images.SetKeyName(25, "50002766.png");
            this.treeImageList.Images.SetKeyName(26, "50002768.png");
            this.treeImageList.Images.SetKeyName(27, "50004958.png");
            this.treeImageList.Images.SetKeyName(28, "50005700.png");
            this.treeImageList.Images.SetKeyName(29, "50005998.png");
            this.treeImageList.Images.SetKeyName(30, "50006842.png");
            this.treeImageList.Images.SetKeyName(31, "50006843.png");
            this.treeImageList.Images.SetKeyName(32, "50007216.png");
            this.treeImageList.Images.SetKeyName(33, "50007218.png");
            this.treeImageList.Images.SetKeyName(34, "50008075.png");
            this.treeImageList.Images.SetKeyName(35, "50008090.png");
            this.treeImageList.Images.SetKeyName(36, "50008163.png");
            this.treeImageList.Images.SetKeyName(37, "50008164.png");
            this.treeImageList.Images.SetKeyName(38, "50008165.png");
            this.treeImageList.Images.SetKeyName(39, "50008907.png");
            this.treeImageList.Images.SetKeyName(40, "50010388.png");
            this.treeImageList.Images.SetKeyName(41, "50010404.png");
            this.treeImageList.Images.SetKeyName(42, "50010728.png");
            this.treeImageList.Images.SetKeyName(43, "50010788.png");
            this.treeImageList.Images.SetKeyName(44, "50011150.png");
            this.treeImageList.Images.SetKeyName(45, "50011397.png");
            this.treeImageList.Images.SetKeyName(46, "50011665.png");
            this.treeImageList.Images.SetKeyName(47, "50011699.png");
            this.treeImageList.Images.SetKeyName(48, "50011740.png");
            this.treeImageList.Images.SetKeyName(49, "50011949.png");
            this.treeImageList.Images.SetKeyName(50, "50011972.png");
            this.treeImageList.Images.SetKeyName(51, "50012081.png");
            this.treeImageList.Images.SetKeyName(52, "50012082.png");
            this.treeImageList.Images.SetKeyName(53, "50012100.png");
            this.treeImageList.Images.SetKeyName(54, "50012164.png");
            this.treeImageList.Images.SetKeyName(55, "50012472.png");
            this.treeImageList.Images.SetKeyName(56, "50013864.png");
            this.treeImageList.Images.SetKeyName(57, "50013886.png");
            this.treeImageList.Images.SetKeyName(58, "50014442.png");
            this.treeImageList.Images.SetKeyName(59, "50014811.png");
            this.treeImageList.Images.SetKeyName(60, "50014812.png");
            this.treeImageList.Images.SetKeyName(61, "50016348.png");
            this.treeImageList.Images.SetKeyName(62, "50016349.png");
            this.treeImageList.Images.SetKeyName(63, "50016422.png");
            this.treeImageList.Images.SetKeyName(64, "50017300.png");
            this.treeImageList.Images.SetKeyName(65, "50018004.png");
            this.treeImageList.Images.SetKeyName(66, "50018222.png");
            this.treeImageList.Images.SetKeyName(67, "50018252.png");
            this.treeImageList.Images.SetKeyName(68, "50018264.png");
            // 
            // elementStyle1
            // 
            this.elementStyle1.Class = "";
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // expandableSplitter
            // 
            this.expandableSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.expandableSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter.Location = new System.Drawing.Point(226, 1);
            this.expandableSplitter.Name = "expandableSplitter";
            this.expandableSplitter.Size = new System.Drawing.Size(6, 355);
            this.expandableSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            this.expandableSplitter.TabIndex = 1;
            this.expandableSplitter.TabStop = false;
            // 
            // leftTree
            // 
            this.leftTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.leftTree.AllowDrop = true;
            this.leftTree.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.leftTree.BackgroundStyle.Class = "TreeBorderKey";
            this.leftTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.leftTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftTree.DragDropEnabled = false;
            this.leftTree.DragDropNodeCopyEnabled = false;
            this.leftTree.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.leftTree.GridColumnLines = false;
            this.leftTree.HotTracking = true;
            this.leftTree.Location = new System.Drawing.Point(5, 1);
            this.leftTree.MultiNodeDragCountVisible = false;
            this.leftTree.MultiNodeDragDropAllowed = false;
            this.leftTree.Name = "leftTree";
            this.leftTree.NodesConnector = this.nodeConnector1;
            this.leftTree.NodeStyle = this.elementStyle1;
            this.leftTree.PathSeparator = ";";
            this.leftTree.Size = new System.Drawing.Size(221, 355);
            this.leftTree.TabIndex = 0;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // rightSplitContainer
            // 
            this.rightSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.rightSplitContainer.IsSplitterFixed = true;
            this.rightSplitContainer.Location = new System.Drawing.Point(232, 1);
            this.rightSplitContainer.Name = "rightSplitContainer";
            this.rightSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // rightSplitContainer.Panel1
            // 
            this.rightSplitContainer.Panel1.Controls.Add(this.topSplitContainer);
            // 
            // rightSplitContainer.Panel2
            // 
            this.rightSplitContainer.Panel2.Controls.Add(this.bottomPanel);
            this.rightSplitContainer.Size = new System.Drawing.Size(760, 355);
            this.rightSplitContainer.SplitterDistance = 326;
            this.rightSplitContainer.TabIndex = 2;
            // 
            // topSplitContainer
            // 
            this.topSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.topSplitContainer.IsSplitterFixed = true;
            this.topSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.topSplitContainer.Name = "topSplitContainer";
            this.topSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // topSplitContainer.Panel1
            // 
            this.topSplitContainer.Panel1.Controls.Add(this.topInnerPanel);
            // 
            // topSplitContainer.Panel2
            // 
            this.topSplitContainer.Panel2.Controls.Add(this.webBrowser);
            this.topSplitContainer.Size = new System.Drawing.Size(760, 326);
            this.topSplitContainer.SplitterDistance = 74;
            this.topSplitContainer.TabIndex = 2;
            // 
            // topInnerPanel
            // 
            this.topInnerPanel.Controls.Add(this.priceEnd);
            this.topInnerPanel.Controls.Add(this.priceStart);
            this.topInnerPanel.Controls.Add(this.btnRefresh);
            this.topInnerPanel.Controls.Add(this.sortType);
            this.topInnerPanel.Controls.Add(this.nickArea);
            this.topInnerPanel.Controls.Add(this.creditEnd);
            this.topInnerPanel.Controls.Add(this.creditStart);
            this.topInnerPanel.Controls.Add(this.babyName);
            this.topInnerPanel.Controls.Add(this.userBless);
            this.topInnerPanel.Controls.Add(this.labelX9);
            this.topInnerPanel.Controls.Add(this.btnSearch);
            this.topInnerPanel.Controls.Add(this.labelX2);
            this.topInnerPanel.Controls.Add(this.labelX5);
            this.topInnerPanel.Controls.Add(this.labelX7);
            this.topInnerPanel.Controls.Add(this.labelX8);
            this.topInnerPanel.Font = new System.Drawing.Font("SimSun", 9F);
            this.topInnerPanel.Location = new System.Drawing.Point(5, 6);
            this.topInnerPanel.Name = "topInnerPanel";
            this.topInnerPanel.Size = new System.Drawing.Size(776, 64);
            this.topInnerPanel.TabIndex = 0;
            // 
            // priceEnd
            // 
            this.priceEnd.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.priceEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.priceEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.priceEnd.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.priceEnd.FocusHighlightEnabled = true;
            this.priceEnd.Location = new System.Drawing.Point(486, 6);
            this.priceEnd.MaxValue = 100000;
            this.priceEnd.MinValue = 0;
            this.priceEnd.Name = "priceEnd";
            this.priceEnd.ShowUpDown = true;
            this.priceEnd.Size = new System.Drawing.Size(66, 21);
            this.priceEnd.TabIndex = 5;
            this.priceEnd.Value = 10000;
            // 
            // priceStart
            // 
            this.priceStart.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.priceStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.priceStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.priceStart.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.priceStart.FocusHighlightEnabled = true;
            this.priceStart.Location = new System.Drawing.Point(414, 5);
            this.priceStart.MaxValue = 100000;
            this.priceStart.MinValue = 0;
            this.priceStart.Name = "priceStart";
            this.priceStart.ShowUpDown = true;
            this.priceStart.Size = new System.Drawing.Size(66, 21);
            this.priceStart.TabIndex = 6;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRefresh.FocusCuesEnabled = false;
            this.btnRefresh.Image = global::LannoTia.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(689, 32);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(25, 25);
            this.btnRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRefresh.TabIndex = 15;
            this.btnRefresh.Tooltip = "刷新显示区域，如果不能显示图片，请点此按钮";
            // 
            // sortType
            // 
            this.sortType.DisplayMember = "Text";
            this.sortType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.sortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortType.FocusCuesEnabled = false;
            this.sortType.FocusHighlightEnabled = true;
            this.sortType.FormattingEnabled = true;
            this.sortType.ItemHeight = 15;
            this.sortType.Location = new System.Drawing.Point(602, 5);
            this.sortType.Name = "sortType";
            this.sortType.Size = new System.Drawing.Size(112, 21);
            this.sortType.TabIndex = 6;
            // 
            // nickArea
            // 
            this.nickArea.DisplayMember = "Text";
            this.nickArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.nickArea.FocusCuesEnabled = false;
            this.nickArea.FocusHighlightEnabled = true;
            this.nickArea.FormattingEnabled = true;
            this.nickArea.ItemHeight = 15;
            this.nickArea.Location = new System.Drawing.Point(414, 36);
            this.nickArea.Name = "nickArea";
            this.nickArea.Size = new System.Drawing.Size(138, 21);
            this.nickArea.TabIndex = 4;
            // 
            // creditEnd
            // 
            this.creditEnd.DisplayMember = "Text";
            this.creditEnd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.creditEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.creditEnd.FocusCuesEnabled = false;
            this.creditEnd.FocusHighlightEnabled = true;
            this.creditEnd.FormattingEnabled = true;
            this.creditEnd.ItemHeight = 15;
            this.creditEnd.Location = new System.Drawing.Point(192, 36);
            this.creditEnd.Name = "creditEnd";
            this.creditEnd.Size = new System.Drawing.Size(120, 21);
            this.creditEnd.TabIndex = 2;
            // 
            // creditStart
            // 
            this.creditStart.DisplayMember = "Text";
            this.creditStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.creditStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.creditStart.FocusCuesEnabled = false;
            this.creditStart.FocusHighlightEnabled = true;
            this.creditStart.FormattingEnabled = true;
            this.creditStart.ItemHeight = 15;
            this.creditStart.Location = new System.Drawing.Point(68, 36);
            this.creditStart.Name = "creditStart";
            this.creditStart.Size = new System.Drawing.Size(120, 21);
            this.creditStart.TabIndex = 1;
            // 
            // babyName
            // 
            this.babyName.DisplayMember = "Text";
            this.babyName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.babyName.FocusCuesEnabled = false;
            this.babyName.FocusHighlightEnabled = true;
            this.babyName.FormattingEnabled = true;
            this.babyName.ItemHeight = 15;
            this.babyName.Location = new System.Drawing.Point(68, 5);
            this.babyName.Name = "babyName";
            this.babyName.Size = new System.Drawing.Size(244, 21);
            this.babyName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.babyName.TabIndex = 8;
            // 
            // userBless
            // 
            // 
            // 
            // 
            this.userBless.BackgroundStyle.Class = "";
            this.userBless.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.userBless.FocusCuesEnabled = false;
            this.userBless.Location = new System.Drawing.Point(602, 36);
            this.userBless.Name = "userBless";
            this.userBless.Size = new System.Drawing.Size(57, 23);
            this.userBless.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.userBless.TabIndex = 12;
            this.userBless.Text = "消保";
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.Class = "";
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Font = new System.Drawing.Font("SimSun", 10F);
            this.labelX9.Location = new System.Drawing.Point(564, 4);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(40, 23);
            this.labelX9.TabIndex = 5;
            this.labelX9.Text = "排序:";
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSearch.FocusCuesEnabled = false;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(723, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Shape = new DevComponents.DotNetBar.EllipticalShapeDescriptor();
            this.btnSearch.Size = new System.Drawing.Size(45, 45);
            this.btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSearch.TabIndex = 13;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("SimSun", 10F);
            this.labelX2.Location = new System.Drawing.Point(5, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(69, 23);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "卖家信用:";
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("SimSun", 10F);
            this.labelX5.Location = new System.Drawing.Point(323, 4);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(68, 23);
            this.labelX5.TabIndex = 7;
            this.labelX5.Text = "价格区间:";
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Font = new System.Drawing.Font("SimSun", 10F);
            this.labelX7.Location = new System.Drawing.Point(321, 38);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(81, 23);
            this.labelX7.TabIndex = 3;
            this.labelX7.Text = "卖家所在地:";
            // 
            // labelX8
            // 
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.Class = "";
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("SimSun", 10F);
            this.labelX8.Location = new System.Drawing.Point(5, 4);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(67, 23);
            this.labelX8.TabIndex = 9;
            this.labelX8.Text = "宝贝名称:";
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(760, 248);
            this.webBrowser.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.progressBar);
            this.bottomPanel.Controls.Add(this.cbbHtmlSelectPage);
            this.bottomPanel.Controls.Add(this.btnHtmlTailPage);
            this.bottomPanel.Controls.Add(this.btnHtmlNextPage);
            this.bottomPanel.Controls.Add(this.btnHtmlLastPage);
            this.bottomPanel.Controls.Add(this.btnHtmlFirstPage);
            this.bottomPanel.Location = new System.Drawing.Point(190, -1);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(347, 27);
            this.bottomPanel.TabIndex = 0;
            // 
            // progressBar
            // 
            // 
            // 
            // 
            this.progressBar.BackgroundStyle.Class = "";
            this.progressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBar.FocusCuesEnabled = false;
            this.progressBar.Location = new System.Drawing.Point(220, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(123, 21);
            this.progressBar.TabIndex = 16;
            this.progressBar.Value = 100;
            // 
            // cbbHtmlSelectPage
            // 
            this.cbbHtmlSelectPage.DisplayMember = "Text";
            this.cbbHtmlSelectPage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbHtmlSelectPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbHtmlSelectPage.FocusCuesEnabled = false;
            this.cbbHtmlSelectPage.FocusHighlightEnabled = true;
            this.cbbHtmlSelectPage.FormattingEnabled = true;
            this.cbbHtmlSelectPage.ItemHeight = 15;
            this.cbbHtmlSelectPage.Location = new System.Drawing.Point(65, 3);
            this.cbbHtmlSelectPage.Name = "cbbHtmlSelectPage";
            this.cbbHtmlSelectPage.Size = new System.Drawing.Size(59, 21);
            this.cbbHtmlSelectPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbbHtmlSelectPage.TabIndex = 13;
            // 
            // btnHtmlTailPage
            // 
            this.btnHtmlTailPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHtmlTailPage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnHtmlTailPage.DisabledImage = global::LannoTia.Properties.Resources.tailG;
            this.btnHtmlTailPage.FocusCuesEnabled = false;
            this.btnHtmlTailPage.Image = global::LannoTia.Properties.Resources.tail;
            this.btnHtmlTailPage.Location = new System.Drawing.Point(157, 0);
            this.btnHtmlTailPage.Name = "btnHtmlTailPage";
            this.btnHtmlTailPage.Size = new System.Drawing.Size(26, 26);
            this.btnHtmlTailPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHtmlTailPage.TabIndex = 15;
            this.btnHtmlTailPage.Tooltip = "到最后一页";
            // 
            // btnHtmlNextPage
            // 
            this.btnHtmlNextPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHtmlNextPage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnHtmlNextPage.DisabledImage = global::LannoTia.Properties.Resources.nextG;
            this.btnHtmlNextPage.FocusCuesEnabled = false;
            this.btnHtmlNextPage.Image = global::LannoTia.Properties.Resources.next;
            this.btnHtmlNextPage.Location = new System.Drawing.Point(130, 0);
            this.btnHtmlNextPage.Name = "btnHtmlNextPage";
            this.btnHtmlNextPage.Size = new System.Drawing.Size(26, 26);
            this.btnHtmlNextPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHtmlNextPage.TabIndex = 14;
            this.btnHtmlNextPage.Tooltip = "下一页";
            // 
            // btnHtmlLastPage
            // 
            this.btnHtmlLastPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHtmlLastPage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnHtmlLastPage.DisabledImage = global::LannoTia.Properties.Resources.lastG;
            this.btnHtmlLastPage.FocusCuesEnabled = false;
            this.btnHtmlLastPage.Image = global::LannoTia.Properties.Resources.last;
            this.btnHtmlLastPage.Location = new System.Drawing.Point(30, 0);
            this.btnHtmlLastPage.Name = "btnHtmlLastPage";
            this.btnHtmlLastPage.Size = new System.Drawing.Size(26, 26);
            this.btnHtmlLastPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHtmlLastPage.TabIndex = 12;
            this.btnHtmlLastPage.Tooltip = "上一页";
            // 
            // btnHtmlFirstPage
            // 
            this.btnHtmlFirstPage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHtmlFirstPage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnHtmlFirstPage.DisabledImage = global::LannoTia.Properties.Resources.firstG;
            this.btnHtmlFirstPage.FocusCuesEnabled = false;
            this.btnHtmlFirstPage.Image = global::LannoTia.Properties.Resources.first;
            this.btnHtmlFirstPage.Location = new System.Drawing.Point(4, 0);
            this.btnHtmlFirstPage.Name = "btnHtmlFirstPage";
            this.btnHtmlFirstPage.Size = new System.Drawing.Size(26, 26);
            this.btnHtmlFirstPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHtmlFirstPage.TabIndex = 11;
            this.btnHtmlFirstPage.Tooltip = "到第一页";
            // 
            // TaobaoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 358);
            this.Controls.Add(this.rightSplitContainer);
            this.Controls.Add(this.expandableSplitter);
            this.Controls.Add(this.leftTree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "TaobaoForm";
            this.RightToLeftLayout = true;
            ((System.ComponentModel.ISupportInitialize)(this.leftTree)).EndInit();
            this.rightSplitContainer.Panel1.ResumeLayout(false);
            this.rightSplitContainer.Panel2.ResumeLayout(false);
            this.rightSplitContainer.ResumeLayout(false);
            this.topSplitContainer.Panel1.ResumeLayout(false);
            this.topSplitContainer.Panel2.ResumeLayout(false);
            this.topSplitContainer.ResumeLayout(false);
            this.topInnerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priceEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceStart)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ImageList treeImageList;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter;
        private DevComponents.AdvTree.AdvTree leftTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private System.Windows.Forms.SplitContainer rightSplitContainer;
        private System.Windows.Forms.SplitContainer topSplitContainer;
        private System.Windows.Forms.Panel topInnerPanel;
        private DevComponents.Editors.IntegerInput priceEnd;
        private DevComponents.Editors.IntegerInput priceStart;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        private DevComponents.DotNetBar.Controls.ComboBoxEx sortType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx nickArea;
        private DevComponents.DotNetBar.Controls.ComboBoxEx creditEnd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx creditStart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx babyName;
        private DevComponents.DotNetBar.Controls.CheckBoxX userBless;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.Panel bottomPanel;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbHtmlSelectPage;
        private DevComponents.DotNetBar.ButtonX btnHtmlTailPage;
        private DevComponents.DotNetBar.ButtonX btnHtmlNextPage;
        private DevComponents.DotNetBar.ButtonX btnHtmlLastPage;
        private DevComponents.DotNetBar.ButtonX btnHtmlFirstPage;
    }
}
