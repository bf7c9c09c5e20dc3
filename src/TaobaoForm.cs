/*
 * Hosts a Taobao item search panel inside another window: search criteria, a category tree, a
 * WebBrowser for results and a row of paging controls. A search, started by the search button, a
 * tree double-click or a paging control, copies its criteria into the shared UserSearchNode and
 * starts a worker thread on TaobaoFormThreadClass, which was built with this form. The worker's
 * results come back through ShowItems or ShowTree, which move themselves onto the UI thread, stop
 * the progress bar, set the paging controls and show the local results page. Each guard checks
 * searchThread or loadTreeThread, so only one thread of each kind runs at a time. The criteria are
 * saved to and restored from AppConfig.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.IO;

using DevComponents.AdvTree;

namespace LannoTia
{
    //NetBuy 窗口
    public partial class TaobaoForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region delegate

        /// <summary>
        /// ShowItems uses this to call itself again on the UI thread.
        /// </summary>
        private delegate void ShowItemsDelegate(bool succeed);
        /// <summary>
        /// ShowTree uses this the same way to get onto the UI thread.
        /// </summary>
        private delegate void ShowTreeDelegate();

        #endregion

        #region member variable

        //淘宝类目树
        private TbTree tree = new TbTree();

        /// <summary>
        /// Search and leftTree_DoubleClick fill this block before a worker thread starts. A new
        /// search clears it, but paging keeps its fields.
        /// </summary>
        private UserSearchNode usNode = new UserSearchNode();   //搜索控制块
        /// <summary>
        /// A new search sets this. ShowItems reads it to choose between rebuilding the page list
        /// and updating it, and the first SelectedIndexChanged after the rebuild clears it.
        /// </summary>
        private bool isFirstSearch = false;                     //是否首次搜索
        /// <summary>
        /// Holds the page index the handlers expect. The paging buttons store their target here
        /// before they change SelectedIndex, so the change event sees no difference and does not
        /// load the page a second time.
        /// </summary>
        private int panelCbbLastSelectIndex = -1;               //翻页cbb控件之前的索引
        /// <summary>
        /// The tree width to restore when the splitter expands again. A splitter drag updates it.
        /// </summary>
        private int leftTreeWidth;                              //左侧类目树宽度

        /// <summary>
        /// Created signaled and reset in TaobaoForm_Disposed.
        /// </summary>
        private ManualResetEvent eventObj = new ManualResetEvent(true);

        /// <summary>
        /// Supplies SearchThreadProc and LoadTreeThreadProc, the entry points of both worker
        /// threads.
        /// </summary>
        private TaobaoFormThreadClass threadClass;              //线程参数

        //搜索的线程
        private Thread searchThread;
        //加载左侧树线程
        private Thread loadTreeThread;

        /// <summary>
        /// Static, so it is shared by every instance of the form. StartTaskProgressBar stamps it
        /// each time a task starts.
        /// </summary>
        private static DateTime curTime;

        #endregion

        #region constructor

        //构造函数
        public TaobaoForm()
        {
            // Must run first, because every line below touches the controls it creates.
            InitializeComponent();

            // With TopLevel false and no border, the form can be placed inside a parent control
            // and fill it.
            this.TopLevel = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;

            // Stops script errors on the loaded pages from opening dialogs.
            this.webBrowser.ScriptErrorsSuppressed = true;

            //回车事件与搜索功能绑定
            this.AcceptButton = this.btnSearch;

            //初始化线程参数
            this.threadClass = new TaobaoFormThreadClass(this);

            this.priceStart.BackColor = System.Drawing.Color.White;
            this.priceEnd.BackColor = System.Drawing.Color.White;

            //左侧宝贝类目树，加载图标列表
            this.leftTree.ImageList = this.treeImageList;
            this.leftTree.BackColor = ScreenColor.ItemWebbrowseBKColor;

            // Keeps the tree's starting width so that collapsing the splitter and expanding it
            // again can restore it.
            this.leftTreeWidth = this.leftTree.Width;

            this.Load += new EventHandler(TaobaoForm_Load);
            this.SizeChanged += new EventHandler(TaobaoForm_SizeChanged);
            this.Disposed += new EventHandler(TaobaoForm_Disposed);

            this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.leftTree.DoubleClick += new EventHandler(leftTree_DoubleClick);
            this.expandableSplitter.SplitterMoved += new SplitterEventHandler(expandableSplitter_SplitterMoved);
            this.expandableSplitter.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(expandableSplitter_ExpandedChanged);
            this.btnSearch.Click += new EventHandler(btnSearch_Click);

            this.btnHtmlFirstPage.Click += new EventHandler(btnHtmlFirstPage_Click);
            this.btnHtmlLastPage.Click += new EventHandler(btnHtmlLastPage_Click);
            this.btnHtmlNextPage.Click += new EventHandler(btnHtmlNextPage_Click);
            this.btnHtmlTailPage.Click += new EventHandler(btnHtmlTailPage_Click);
            // Picking a page in the combo box also loads it. The button handlers use
            // panelCbbLastSelectIndex to stop a second load.
            this.cbbHtmlSelectPage.SelectedIndexChanged += new EventHandler(cbbHtmlSelectPage_SelectedIndexChanged);
        }
        #endregion

        #region 搜索

        /// <summary>
        /// 初始化搜索区
        /// </summary>
        private void InitSearchCtrl()
        {
            // Indexes 4 and 19 are the same defaults that LoadConfig falls back to for the two
            // credit boxes.
            UiApi.InitCreditCtrl(creditStart, 4);
            UiApi.InitCreditCtrl(creditEnd, 19);
            UiApi.InitSortCtrl(sortType);
            UiApi.InitAreaCtrl(nickArea);

            //初始化翻页按钮
            this.EnabelSwitchPanel(false);
        }
        #endregion

        #region 属性

        /// <summary>
        /// Gives code elsewhere in the assembly access to the shared search block.
        /// </summary>
        internal UserSearchNode UsNode
        {
            get { return usNode; }
            set { usNode = value; }
        }


        /// <summary>
        /// ShowTree adds the tree's TreeNode, and the double-click handler reads its TreeItemMap.
        /// </summary>
        internal TbTree Tree
        {
            get { return tree; }
            set { tree = value; }
        }

        public bool IsFirstSearch
        {
            get
            {
                return this.isFirstSearch;
            }
            set
            {
                this.isFirstSearch = value;
            }
        }

        #endregion

        #region 搜索按钮编号事件处理函数 && SearchThread

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // While a search still runs this click starts none, so the flag is left as it is.
            if (null != searchThread && searchThread.IsAlive)
            {
                return;
            }
            // Makes ShowItems rebuild the page list for the new result set.
            isFirstSearch = true;
            // ShowItems turns the button back on when results arrive.
            this.btnSearch.Enabled = false;     //搜索生效前暂时禁用按钮

            // Starts at page "1" and clears the old block, so fields from an earlier tree search,
            // such as TextCid, do not carry over.
            Search("1", true);                  //从"第一页"开始搜索
            // Runs on the UI thread while the worker searches and records the typed name at the
            // top of the history.
            this.UpdateBabyNames();
        }

        //搜索结果首个界面
        public void ToSelectTaobaoPage(string index)
        {
            // Paging passes false so the block is not cleared. TextCid from a tree double-click
            // therefore survives, while Search copies the text fields from the controls again.
            Search(index, false);
        }

        //搜索核心代码
        void Search(string pageNo, bool clearOldData)
        {
            //检查线程是否在执行操作,避免出现串线\死锁等错误
            if (null != searchThread && searchThread.IsAlive)
            {
                // Repeats the guard here because paging calls reach this method without passing
                // through btnSearch_Click.
                return;
            }
            //是否需要清空未处理的数据块?默认情况是清空
            if (clearOldData)
            {
                this.usNode.Clear();
            }
            this.usNode.TextBabyName = this.babyName.Text;
            this.usNode.TextPriceStart = this.priceStart.Text;
            this.usNode.TextPriceEnd = this.priceEnd.Text;
            this.usNode.TextNickArea = this.nickArea.Text;
            // Each credit box must have a ComboItem selected. The item's Tag, not its displayed
            // text, goes into the block.
            this.usNode.TextCreditStart = (this.creditStart.Items[this.creditStart.SelectedIndex] as DevComponents.Editors.ComboItem).Tag.ToString();
            this.usNode.TextCreditEnd = (this.creditEnd.Items[this.creditEnd.SelectedIndex] as DevComponents.Editors.ComboItem).Tag.ToString();
            this.usNode.TextSortType = this.sortType.Text;
            this.usNode.PageNo = pageNo;
            this.usNode.TextGuarantee = this.userBless.Checked;

            // Starts before the thread does, so the ShowItems callback is what stops it.
            this.StartTaskProgressBar();
            ThreadStart searchWorker = new ThreadStart(this.threadClass.SearchThreadProc);
            // A new thread is made for each search. The field keeps a reference so the guards and
            // Dispose can check it.
            searchThread = new Thread(searchWorker);
            searchThread.Start();
        }



        private void btnRefresh_Click(object sender, EventArgs e)
        {
            webBrowser.Refresh();
        }

        #region 任务进度条

        /// <summary>
        /// 启动进度条
        /// </summary>
        private void StartTaskProgressBar()
        {
            // Marquee mode animates without a value, because the length of the task is unknown.
            progressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            progressBar.MarqueeAnimationSpeed = 50;
            curTime = DateTime.Now;
        }
        /// <summary>
        /// 关闭进度条
        /// </summary>
        private void StopTaskProgressBar()
        {
            // Back in Standard mode and set to Maximum, the bar shows as full when the task is
            // done.
            progressBar.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
            progressBar.Value = progressBar.Maximum;
        }

        #endregion

        /// <summary>
        /// 翻页功能
        /// </summary>
        //第一次搜索时，初始化
        private void FirstSwitchPanel()
        {
            // Everything starts disabled, so a result with zero pages leaves all paging controls
            // off.
            bool _htmlSelectPageEnable = false;         //下拉框
            bool _btnHtmlFirstPageEnable = false;       //首页
            bool _btnHtmlTailPageEnable = false;        //尾页
            bool _btnHtmlLastPageEnable = false;        //上一页
            bool _btnHtmlNextPageEnable = false;        //下一页

            this.cbbHtmlSelectPage.Items.Clear();

            //如果正常搜索，应当有页数；否则，表示搜索异常
            if (0 != TbApi.HtmlPageTotal)
            {
                List<string> htmlPaneltemList = new List<string>();

                // For HtmlPageTotal 3 this adds "1", "2" and "3". The items are strings, so the
                // selected text can be passed straight on as the page number.
                for (int i = 1; i < TbApi.HtmlPageTotal + 1; i++)
                {
                    htmlPaneltemList.Add(i.ToString());
                }

                this.cbbHtmlSelectPage.Items.AddRange(htmlPaneltemList.ToArray());
                // This fires SelectedIndexChanged, and isFirstSearch makes that handler clear the
                // flag instead of loading page 1 again.
                this.cbbHtmlSelectPage.SelectedIndex = 0;

                // The current page is always the first after a new search, so the first-page and
                // previous-page buttons stay off in both branches.
                if (1 == TbApi.HtmlPageTotal)  //只有一页,不能翻页
                {
                    _htmlSelectPageEnable = true;
                }
                else //当前是第一页，可以翻到最后一页
                {
                    _htmlSelectPageEnable = true;
                    _btnHtmlTailPageEnable = true;
                    _btnHtmlNextPageEnable = true;
                }
            }

            this.cbbHtmlSelectPage.Enabled = _htmlSelectPageEnable;
            this.btnHtmlFirstPage.Enabled = _btnHtmlFirstPageEnable;
            this.btnHtmlTailPage.Enabled = _btnHtmlTailPageEnable;
            this.btnHtmlLastPage.Enabled = _btnHtmlLastPageEnable;
            this.btnHtmlNextPage.Enabled = _btnHtmlNextPageEnable;
        }


        //鼠标点击、鼠标滚轮操作导致页面被切换
        private void CheckSwitchPanel()
        {
            // Middle pages get all four buttons. For 5 pages, index 2 enables all of them, index 0
            // turns off first and previous, and index 4 turns off tail and next.
            bool _firstPage = true;
            bool _tailPage = true;
            bool _lastPage = true;
            bool _nextPage = true;

            if (0 == this.cbbHtmlSelectPage.SelectedIndex)              //当前页是第一页
            {
                _firstPage = false;
                _lastPage = false;
            }
            else if (this.cbbHtmlSelectPage.Items.Count - 1 == this.cbbHtmlSelectPage.SelectedIndex)    //当前页是最后一页
            {
                //允许向前翻页
                _tailPage = false;
                _nextPage = false;
            }

            this.btnHtmlFirstPage.Enabled = _firstPage;
            this.btnHtmlTailPage.Enabled = _tailPage;
            this.btnHtmlLastPage.Enabled = _lastPage;
            this.btnHtmlNextPage.Enabled = _nextPage;

            // The combo box is always re-enabled after a result arrives.
            this.cbbHtmlSelectPage.Enabled = true;      //comboBox的使能外部统一控制
        }

        //启用翻页控制校验
        private void EnabelSwitchPanel(bool enable)
        {
            // Locks every paging control while a page loads, and at startup. ShowItems unlocks
            // them.
            this.btnHtmlFirstPage.Enabled = enable;
            this.btnHtmlLastPage.Enabled = enable;
            this.btnHtmlTailPage.Enabled = enable;
            this.btnHtmlNextPage.Enabled = enable;
            this.cbbHtmlSelectPage.Enabled = enable;
        }

        /// <summary>
        /// 首页
        /// </summary>
        private void btnHtmlFirstPage_Click(object sender, EventArgs e)
        {
            // The page is cached first, so SelectedIndexChanged leaves the load to this handler.
            this.panelCbbLastSelectIndex = 0;
            this.cbbHtmlSelectPage.SelectedIndex = 0;
            // Locks the controls before the load so that no second click can arrive while it runs.
            this.EnabelSwitchPanel(false);
            this.ToSelectTaobaoPage(this.cbbHtmlSelectPage.Text);
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void btnHtmlLastPage_Click(object sender, EventArgs e)
        {
            // This button is enabled only when the current page is not the first, so the index
            // stays at 0 or above.
            this.panelCbbLastSelectIndex = this.cbbHtmlSelectPage.SelectedIndex - 1;
            --this.cbbHtmlSelectPage.SelectedIndex;
            this.EnabelSwitchPanel(false);
            this.ToSelectTaobaoPage(this.cbbHtmlSelectPage.Text);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void btnHtmlNextPage_Click(object sender, EventArgs e)
        {
            // This button is enabled only when the current page is not the last, so the index
            // stays within the list.
            this.panelCbbLastSelectIndex = this.cbbHtmlSelectPage.SelectedIndex + 1;
            ++this.cbbHtmlSelectPage.SelectedIndex;
            this.EnabelSwitchPanel(false);
            this.ToSelectTaobaoPage(this.cbbHtmlSelectPage.Text);
        }

        /// <summary>
        /// 尾页
        /// </summary>
        private void btnHtmlTailPage_Click(object sender, EventArgs e)
        {
            // Caches the last index before moving there, for the same reason as the other buttons.
            this.panelCbbLastSelectIndex = this.cbbHtmlSelectPage.Items.Count - 1;
            this.cbbHtmlSelectPage.SelectedIndex = this.cbbHtmlSelectPage.Items.Count - 1;
            this.EnabelSwitchPanel(false);
            this.ToSelectTaobaoPage(this.cbbHtmlSelectPage.Text);
        }

        /// <summary>
        /// 选页
        /// </summary>
        private void cbbHtmlSelectPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            //第一次搜索时，不自动提示
            if (this.IsFirstSearch)
            {
                // The first event after a rebuild comes from FirstSwitchPanel, so it only clears
                // the flag and loads nothing.
                this.IsFirstSearch = false;
            }
            //如果发现"下拉选择控件中选中的索引"和"以前缓存中索引"不一样，表示界面页码须跳转
            //否则，用户点击了翻页功能按钮，则保证保持静态
            else if (this.panelCbbLastSelectIndex != this.cbbHtmlSelectPage.SelectedIndex)
            {
                // A page picked by the user that differs from the cache is loaded here.
                this.EnabelSwitchPanel(false);
                this.ToSelectTaobaoPage(this.cbbHtmlSelectPage.Text);
            }
            //缓存最后一次选中下拉框的索引
            this.panelCbbLastSelectIndex = this.cbbHtmlSelectPage.SelectedIndex;
        }
        #endregion  //搜索

        #region from 事件

        private void TaobaoForm_Disposed(object sender, EventArgs e)
        {
            //释放搜索线程
            if (null != this.searchThread && this.searchThread.IsAlive)
            {
                // Only threads still alive, running or waiting, are aborted when the form is
                // disposed. A thread that has finished or not started is left alone.
                this.searchThread.Abort();
            }
            //释放加载左侧类目树线程
            if (null != this.loadTreeThread && this.loadTreeThread.IsAlive)
            {
                // The tree loader gets the same treatment as the search thread.
                this.loadTreeThread.Abort();
            }

            // Puts the event object into the non-signaled state as the form goes away.
            this.eventObj.Reset();
        }

        private void TaobaoForm_Load(object sender, EventArgs e)
        {
            //初始化搜索区
            this.InitSearchCtrl();

            // Builds the start page URL from the configured base address, adding query values for
            // the local MAC address, the version, the union string and the page name "taobao".
            string loadWebPagePath = string.Format("{0}?mac={1}&v={2}&u={3}&page={4}", Config.taobaoFormUrl, MyApi.GetLocalMac(), Config.Version, Config.UnionStr, "taobao");
            this.webBrowser.Navigate(loadWebPagePath);

            //加载左侧类目树
            LoadTree();

            //初始化搜索HTML样式
            TaobaoHtmlStyle.Init();

            //加载配置文件 - 历史宝贝名称等
            this.LoadConfig();
        }

        private void TaobaoForm_SizeChanged(object sender, EventArgs e)
        {
            // Centers the criteria panel above the browser. With Panel1 at 900 and the panel at
            // 776 the offset is 124, so Left becomes 62. With Panel1 at 760 the offset is -16, so
            // Left becomes 0.
            int leftOffset = this.topSplitContainer.Panel1.Width - this.topInnerPanel.Width;

            if (leftOffset > 4)
            {
                leftOffset = leftOffset / 2;
                this.topInnerPanel.Left = leftOffset;
            }
            else
            {
                this.topInnerPanel.Left = 0;
            }

            // Centers the paging row using the width of topSplitContainer's lower panel. When that
            // panel is narrower than the row, Left is left unchanged.
            leftOffset = this.topSplitContainer.Panel2.Width - this.bottomPanel.Width;
            if (leftOffset > 0)
            {
                leftOffset = leftOffset / 2;
                this.bottomPanel.Left = leftOffset;
            }
        }

        private void expandableSplitter_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {
            // A width of 0 marks the tree as collapsed. Expanding restores the remembered width.
            if (0 == this.leftTree.Width)
            {
                this.leftTree.Width = this.leftTreeWidth;
            }
            else
            {
                this.leftTree.Width = 0;
            }
            // Passes nulls because the size handler uses neither argument. It only re-centers the
            // two panels.
            TaobaoForm_SizeChanged(null, null);
        }

        private void expandableSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Keeps the width the user dragged to, so the next collapse and expand restores it.
            this.leftTreeWidth = this.leftTree.Width;
            TaobaoForm_SizeChanged(null, null);
        }
        #endregion

        #region ShowItems委托回调 : 更新界面

        /// <summary>
        /// 显示items
        /// </summary>
        /// <param name="succeed"></param>
        public void ShowItems(bool succeed)
        {
            // Checks leftTree because the worker calls this method. BeginInvoke only queues the
            // call and does not wait, and the return stops the rest of the method from running off
            // the UI thread.
            if (this.leftTree.InvokeRequired)
            {
                // 创建一个委托实例
                ShowItemsDelegate del = new ShowItemsDelegate(this.ShowItems);
                // 利用 Invoke 方法执行该委托的实例
                this.BeginInvoke(del, new object[] { succeed });
                return;
            }

            this.StopTaskProgressBar();

            //初始化翻页页码
            if (this.isFirstSearch)
            {
                // A new search rebuilds the page list, while paging only moves the button states.
                this.FirstSwitchPanel();
            }
            else
            {
                this.CheckSwitchPanel();
            }

            //显示WebBrowser
            if (succeed)
            {
                // A success reported by the worker still becomes a failure if the results file is
                // missing.
                FileInfo fileInfo = new FileInfo(Config.TaobaoHtmlPath);
                if (!fileInfo.Exists)
                {
                    succeed = false;
                }
            }

            if (succeed)
            {
                this.webBrowser.Navigate(Config.TaobaoHtmlPath);
            }
            else
            {
                // Shows a "no items found" message when there is no results page to display.
                DevComponents.DotNetBar.MessageBoxEx.Show("对不起~~~~(>_<)~~~~ ，没有找到宝贝", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            //恢复使能
            this.btnSearch.Enabled = true;
        }


        /// <summary>
        /// 更新宝贝名称
        /// </summary>
        private void UpdateBabyNames()
        {
            // Moves the current name to the front of the history. Stored "a\nb\nc" with current
            // text "b" gives [a, c], and inserting gives [b, a, c].
            this.babyName.Items.Clear();

            string walk = AppConfig.Object().GetEx("taobao_babyNames");
            List<string> babyList = new List<string>(walk.Split('\n'));

            for (int i = 0; i < babyList.Count; ++i)
            {
                if (babyList[i] == this.babyName.Text || babyList[i] == string.Empty)
                {
                    // The i-- keeps the loop on the element that moved into the removed slot.
                    babyList.RemoveAt(i--);
                }
            }

            // Drops at most one entry, so a stored list of at most 10 names stays at most 10 after
            // the insert.
            if (10 <= babyList.Count)
            {
                babyList.RemoveAt(babyList.Count - 1);
            }

            babyList.Insert(0, this.babyName.Text);

            // Saved newest first and joined with newlines, the same format that LoadConfig splits.
            AppConfig.Object().Set("taobao_babyNames", string.Join("\n", babyList.ToArray()));

            this.babyName.Items.AddRange(babyList.ToArray());
        }

        #endregion

        #region 载入配置文件文写入配置文件

        /// <summary>
        /// 载入配置文件
        /// </summary>
        private void LoadConfig()
        {
            //加载搜素宝贝名称
            string o = AppConfig.Object().GetEx("taobao_babyNames");
            string[] cols = o.Split('\n');
            // Thanks to the newest-first order, index 0 is the name searched last.
            this.babyName.Items.AddRange(cols);
            if (this.babyName.Items.Count > 0)
            {
                this.babyName.SelectedIndex = 0;
            }

            //搜索最低价格
            o = AppConfig.Object().GetEx("taobao_startPrice");
            this.priceStart.Value = MyApi.StringToInt(o, 0);

            //搜索最高价格
            o = AppConfig.Object().GetEx("taobao_endPrice");
            // The fallback of 100000 equals the MaxValue set on both price inputs.
            this.priceEnd.Value = MyApi.StringToInt(o, 100000);

            //宝贝排序
            o = AppConfig.Object().GetEx("taobao_sort");
            // The text is set only when the stored value matches an item's ToString. Otherwise the
            // selection from InitSortCtrl stays.
            foreach (var item in this.sortType.Items)
            {
                if (item.ToString() == o)
                {
                    this.sortType.Text = o;
                }
            }

            //搜索宝贝等级
            o = AppConfig.Object().GetEx("taobao_creaitStart");
            // Credit levels are stored as item indexes, because SaveConfig writes SelectedIndex.
            // The defaults match those in InitSearchCtrl.
            this.creditStart.SelectedIndex = MyApi.StringToInt(o, 4);
            o = AppConfig.Object().GetEx("taobao_creaitEnd");
            this.creditEnd.SelectedIndex = MyApi.StringToInt(o, 19);

            //所在地区
            o = AppConfig.Object().GetEx("taobao_area");
            if (o != string.Empty)
            {
                // nickArea does not use the DropDownList style, so any stored text can be shown.
                this.nickArea.Text = o;
            }

            //消保
            o = AppConfig.Object().GetEx("taobao_bless");
            // SaveConfig writes this as bool.ToString, so it reads back as a bool.
            this.userBless.Checked = MyApi.StringToBool(o, false);
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        public void SaveConfig()
        {
            //搜索最低价格
            AppConfig.Object().Set("taobao_startPrice", this.priceStart.Value.ToString());

            //搜索最高价格
            AppConfig.Object().Set("taobao_endPrice", this.priceEnd.Value.ToString());

            //宝贝排序
            AppConfig.Object().Set("taobao_sort", this.sortType.Items[this.sortType.SelectedIndex].ToString());

            //搜索宝贝等级
            AppConfig.Object().Set("taobao_creaitStart", this.creditStart.SelectedIndex.ToString());
            // Saved by index to match how LoadConfig restores it. Names are not saved here because
            // UpdateBabyNames writes them on each search.
            AppConfig.Object().Set("taobao_creaitEnd", this.creditEnd.SelectedIndex.ToString());

            //所在地区
            AppConfig.Object().Set("taobao_area", this.nickArea.Text);
            AppConfig.Object().Set("taobao_bless", this.userBless.Checked.ToString());
        }
        #endregion

        #region 左侧类目树

        //加载左侧类目树
        private void LoadTree()
        {
            //检查线程是否在执行操作
            if (null != this.loadTreeThread && this.loadTreeThread.IsAlive)
            {
                // Stops a second loader from starting while one still runs.
                return;
            }
            //搜索生效前暂时禁用按钮
            this.btnSearch.Enabled = false;

            // The search button, disabled above, stays off until ShowTree runs, so no search can
            // start before the category tree exists.
            this.StartTaskProgressBar();
            //执行线程
            ThreadStart safetyWorker = new ThreadStart(this.threadClass.LoadTreeThreadProc);
            this.loadTreeThread = new Thread(safetyWorker);
            this.loadTreeThread.Start();
        }

        //LoadTree委托处理函数
        public void ShowTree()
        {
            // Does the same UI-thread hop as ShowItems.
            if (this.leftTree.InvokeRequired)
            {
                // 创建一个委托实例
                ShowTreeDelegate del = new ShowTreeDelegate(this.ShowTree);
                // 利用 Invoke 方法执行该委托的实例
                this.BeginInvoke(del);
                return;
            }

            // Adds the tree's root node to leftTree's nodes on each call.
            this.leftTree.Nodes.Add(this.tree.TreeNode);

            if (0 < this.leftTree.Nodes.Count)
            {
                // Expands only the first root, showing the top category level.
                this.leftTree.Nodes[0].Expand();
            }

            this.StopTaskProgressBar();

            //恢复搜索功能使能
            this.btnSearch.Enabled = true;
        }


        //双击自动查询宝贝
        private void leftTree_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty space does nothing.
            if (null == this.leftTree.SelectedNode)
            {
                return;
            }

            //检查线程是否在执行操作
            if (null != this.searchThread && this.searchThread.IsAlive)
            {
                return;
            }

            // The block is cleared before the checks below, so if they return early it stays
            // cleared.
            this.usNode.Clear();

            try
            {
                // Only leaf categories start a search. A node with children returns here.
                if (0 < this.leftTree.SelectedNode.Nodes.Count)
                {
                    return;
                }

                // Looks up the category by the node's displayed text. A text missing from
                // TreeItemMap throws, and the catch below ends the handler without searching.
                this.usNode.TextCid = this.tree.TreeItemMap[this.leftTree.SelectedNode.Text].Cid;
                this.usNode.PageNo = "1";
                // Makes ShowItems rebuild the page list for this category.
                this.isFirstSearch = true;
            }
            catch (Exception)
            {
                return;
            }

            this.StartTaskProgressBar();
            //搜索生效前暂时禁用按钮
            this.btnSearch.Enabled = false;

            // Unlike Search, this path copies no control values, only the category id and page
            // "1". Later paging then goes through Search, which adds the control values and keeps
            // TextCid.
            ThreadStart safetyWorker = new ThreadStart(this.threadClass.SearchThreadProc);
            this.searchThread = new Thread(safetyWorker);
            this.searchThread.Start();
        }
        #endregion  //左侧类目树
    }
}
