/*
 * Searches one air route for fares on a picked date, plus dates sampled from an optional range,
 * and shows the results as a generated HTML page. A click builds a queue of dates. Threads started
 * on threadClass's RequestNetData entry point lead to the public RequestNetData, which posts one
 * date's query and loads the reply into a hidden browser. That browser's DocumentCompleted handler
 * stores the page and starts a thread on threadClass's ParseTmpWebbrowse entry point, and the
 * public ParseTmpWebbrowse merges fares into shared lists and either moves on to the next date or,
 * once the queue is empty, writes and shows the report. In auto mode the whole round repeats after
 * a countdown until a low enough fare appears or a stop is requested through a mutex-guarded flag.
 * Settings are loaded on Load and saved when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Top4Net;
using System.Threading;
using System.Collections;
using System.Xml;
using System.IO;
using System.Web;

namespace LannoTia
{
    /// <summary>
    /// Holds both the controls and all search state shared with the worker threads; the constructor
    /// makes it a child control rather than a standalone window.
    /// </summary>
    public class ChunqiuPlaneForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.WebBrowser webBrowser;
        private DevComponents.DotNetBar.PanelEx rightPanel;
        private DevComponents.DotNetBar.Controls.CheckBoxX btnCheckSearchTime;
        private System.Windows.Forms.WebBrowser tmpWebBrowser;
        private DevComponents.Editors.IntegerInput dreamPrice;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeFrom;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbToCity;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbbFromCity;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        private DevComponents.DotNetBar.Controls.CheckBoxX btnCheckAutoSearch;
        private System.Windows.Forms.Panel searchCycPanel;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.Editors.IntegerInput intInputCyc;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.Panel rightBottomPanel;
        private System.Windows.Forms.Panel searchTimePanel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeAutoTo;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeAutoFrom;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.LabelX labelRunTotal;
        private DevComponents.DotNetBar.LabelX labelDownTime;

        /// <summary>
        /// Starts signaled; DisposedThread resets it.
        /// </summary>
        ManualResetEvent eventObj = new ManualResetEvent(true);

        /// <summary>
        /// Guards isStopThread, which the UI thread and both kinds of worker thread read and write
        /// through IsStopThread.
        /// </summary>
        Mutex mutex = new Mutex();

        /// <summary>
        /// Created in Load; its RequestNetData and ParseTmpWebbrowse methods are the entry points
        /// of the threads started below.
        /// </summary>
        ChunqiuPlaneFormThread threadClass;
        /// <summary>
        /// Each of these two holds only the most recently started thread of its kind, because a new
        /// Thread is created for every request and every page.
        /// </summary>
        Thread requestNetDataThread;
        Thread parseTmpWebbrowseThread;

        /// <summary>
        /// Dates still to request in the current round; RequestNetData takes from the front, and
        /// StartSearch puts the picked date last.
        /// </summary>
        List<DateTime> requestTask = new List<DateTime>();
        /// <summary>
        /// Full copy of a round's dates, used to refill requestTask for the next auto round, to
        /// recognise the start of a round (equal counts) and as the progress maximum.
        /// </summary>
        List<DateTime> backupRequestTask = new List<DateTime>();
        /// <summary>
        /// Fares merged over all pages of a round, at most one per date; cleared when a round
        /// starts.
        /// </summary>
        List<FlightPrice> flightFromPrices = new List<FlightPrice>();
        /// <summary>
        /// Flight table of the picked date: the first inner list holds column titles and each later
        /// list one flight, as BuildHtml writes them.
        /// </summary>
        List<List<string>> flightFroms = new List<List<string>>();

        /// <summary>
        /// Route and expected price are captured by StartSearch, so edits made during a search
        /// change neither the requests nor the report colouring.
        /// </summary>
        string toCity = string.Empty;
        string fromCity = string.Empty;
        int price = -1;

        MainFormCallBack mainFormCallBack = null;

        /// <summary>
        /// Static, so every instance shares one city-name-to-code map; each form's Load rebuilds
        /// it.
        /// </summary>
        static Dictionary<string, string> cityMap;
        /// <summary>
        /// True while idle or once a stop is requested; SwitchBtnSearch(false) clears it when a
        /// search starts.
        /// </summary>
        bool isStopThread = true;

        bool isAutoRun = false;
        /// <summary>
        /// Wait between auto rounds in seconds, i.e. the minutes input times 60.
        /// </summary>
        int autoRunCyc = 0;

        /// <summary>
        /// Completed rounds, shown in labelRunTotal; reset by each new search.
        /// </summary>
        int runTotal = 0;

        /// <summary>
        /// Only read through RunOnUiThread, never directly on a worker.
        /// </summary>
        HtmlDocument tmpDoc;

        #region 加载和保存配置

        /// <summary>
        /// 加载配置
        /// </summary>
        void LoadConfig()
        {
            // 载入出发地
            string val = AppConfig.Object().GetEx("chunqiu_fromCity");
            // A saved city is applied only if it is still among the items, so a stale or empty
            // value leaves the choice made in Load in place.
            IEnumerator it = cbbFromCity.Items.GetEnumerator();
            while (it.MoveNext())
            {
                if (it.Current.ToString() == val)
                {
                    cbbFromCity.Text = val;
                    break;
                }
            }

            // 载入目的地
            val = AppConfig.Object().GetEx("chunqiu_toCity");
            it = cbbToCity.Items.GetEnumerator();
            while (it.MoveNext())
            {
                if (it.Current.ToString() == val)
                {
                    cbbToCity.Text = val;
                    break;
                }
            }

            // 载入期待价格
            val = AppConfig.Object().GetEx("chunqiu_price");
            dreamPrice.Value = (int)MyApi.StringToInt(val, 500);

            // 载入自动运行
            val = AppConfig.Object().GetEx("chunqiu_autoSearch");
            btnCheckAutoSearch.Checked = MyApi.StringToBool(val, true);
            // The handler is called directly so the layout follows the loaded value even when
            // assigning Checked raised no change event.
            btnCheckAutoSearch_CheckedChanged(null, null);

            // 载入自动运行周期
            val = AppConfig.Object().GetEx("chunqiu_autoCyc");
            intInputCyc.Value = (int)MyApi.StringToInt(val, 3);

            // 载入搜索时间段
            val = AppConfig.Object().GetEx("chunqiu_isSearchTime");
            btnCheckSearchTime.Checked = MyApi.StringToBool(val, true);
            btnCheckSearchTime_CheckedChanged(null, null);
        }
        /// <summary>
        /// 保存配置
        /// </summary>
        void SaveConfig()
        {
            // 保存出发地
            AppConfig.Object().Set("chunqiu_fromCity", cbbFromCity.Items[cbbFromCity.SelectedIndex].ToString());

            // 保存目的地
            AppConfig.Object().Set("chunqiu_toCity", cbbToCity.Items[cbbToCity.SelectedIndex].ToString());

            // 保存期待价格
            AppConfig.Object().Set("chunqiu_price", dreamPrice.Value.ToString());

            // 保存自动运行
            AppConfig.Object().Set("chunqiu_autoSearch", btnCheckAutoSearch.Checked.ToString());

            // 保存自动运行周期
            AppConfig.Object().Set("chunqiu_autoCyc", intInputCyc.Value.ToString());

            // 保存搜索时间段
            AppConfig.Object().Set("chunqiu_isSearchTime", btnCheckSearchTime.Checked.ToString());
        }
        #endregion

        /// <summary>
        /// mfc is kept for the end-of-search message.
        /// </summary>
        public ChunqiuPlaneForm(MainForm mfc)
        {
            mainFormCallBack = mfc;
            InitializeComponent();


            // TopLevel false lets the form be added to a host as a child control that fills it.
            TopLevel = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            Dock = DockStyle.Fill;

            webBrowser.ScriptErrorsSuppressed = true;
            tmpWebBrowser.ScriptErrorsSuppressed = true;
            dateTimeFrom.CustomFormat = "yyyy年MM月dd日";
            dateTimeAutoFrom.CustomFormat = "yyyy年MM月dd日";
            dateTimeAutoTo.CustomFormat = "yyyy年MM月dd日";
            btnSearch.Image = LannoTia.Properties.Resources.search;

            tmpWebBrowser.Visible = false;
            // The flight date cannot be earlier than the moment the form is built.
            dateTimeFrom.Value = DateTime.Now;
            dateTimeFrom.MinDate = dateTimeFrom.Value;

            dateTimeAutoFrom.Value = System.DateTime.Now;
            dateTimeAutoFrom.MinDate = dateTimeAutoFrom.Value;
            // The default search range runs one week from now, and To may never precede From.
            dateTimeAutoTo.Value = System.DateTime.Now + new TimeSpan(7, 0, 0, 0);
            dateTimeAutoTo.MinDate = dateTimeAutoFrom.Value;
            dateTimeAutoFrom_ValueChanged(null, null);

            this.Load += new System.EventHandler(this.ChunqiuPlaneForm_Load);
            this.SizeChanged += new System.EventHandler(this.ChunqiuPlaneForm_SizeChanged);
            this.Disposed += new System.EventHandler(this.ChunqiuPlaneForm_Disposed);

            // InitializeComponent also wires this checkbox to btnCheckAutoSearch_CheckedChanged,
            // so a toggle lays out both panels again.
            btnCheckSearchTime.CheckedChanged += new System.EventHandler(btnCheckSearchTime_CheckedChanged);
            btnCheckAutoSearch.CheckedChanged += new EventHandler(btnCheckAutoSearch_CheckedChanged);
            btnSearch.Click += new System.EventHandler(btnSearch_Click);
            // Every load in the hidden browser, including about:blank after a failed request,
            // moves the search forward.
            tmpWebBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(tmpWebBrowser_DocumentCompleted);
            dateTimeAutoFrom.ValueChanged += new EventHandler(dateTimeAutoFrom_ValueChanged);
        }

        private void ChunqiuPlaneForm_Load(object sender, EventArgs e)
        {
            // The visible browser shows Config.planeFormUrl until a report replaces it.
            webBrowser.Navigate(Config.planeFormUrl);
            threadClass = new ChunqiuPlaneFormThread(this);

            // If the city resource fails to load, cityMap stays empty and both lists remain empty.
            LoadCityCode();
            foreach (string key in cityMap.Keys)
            {
                cbbFromCity.Items.Add(key);
                cbbToCity.Items.Add(key);
            }
            // With fewer than two cities no default index is set.
            if (cityMap.Count >= 2)
            {
                cbbFromCity.SelectedIndex = 0;
                cbbToCity.SelectedIndex = 1;
            }
            // In these drop-down lists, setting Text picks the matching city; LoadConfig below may
            // replace it with the saved one.
            cbbFromCity.Text = "上海";
            cbbToCity.Text = "西安";
            // The default flight date is three days ahead.
            dateTimeFrom.Value += new TimeSpan(3, 0, 0, 0);

            btnCheckSearchTime_CheckedChanged(null, null);

            // 实例化自定义html
            ChunqiuHtmlStyle.Init();

            // 读取配置文件
            LoadConfig();
        }

        private void ChunqiuPlaneForm_Disposed(object sender, EventArgs e)
        {
            // Settings are saved first, then any running search is stopped.
            SaveConfig();
            DisposedThread();
        }

        /// <summary>
        /// 终止工作线程
        /// </summary>
        void DisposedThread()
        {
            // Raising the flag first lets the page handler and the countdown end on their own; the
            // aborts end whichever of the latest threads is still running.
            IsStopThread = true;
            if (requestNetDataThread != null && requestNetDataThread.IsAlive)
            {
                requestNetDataThread.Abort();
            }
            if (parseTmpWebbrowseThread != null && parseTmpWebbrowseThread.IsAlive)
            {
                parseTmpWebbrowseThread.Abort();
            }
            eventObj.Reset();
        }

        private void ChunqiuPlaneForm_SizeChanged(object sender, EventArgs e)
        {
            // Centres the status bar in the lower pane: a 526 px pane and a 451 px bar give 75 / 2
            // = 37 for Left; a pane narrower than the bar leaves it where it is.
            int width = this.splitContainer.Panel2.Width - this.bottomPanel.Width;
            if (width > 0)
            {
                width /= 2;
                this.bottomPanel.Left = width;
            }
        }

        private void dateTimeAutoFrom_ValueChanged(object sender, EventArgs e)
        {
            dateTimeAutoTo.MinDate = dateTimeAutoFrom.Value;
        }

        private void btnCheckSearchTime_CheckedChanged(object sender, EventArgs e)
        {
            this.searchTimePanel.Visible = btnCheckSearchTime.Checked;
            // The button sits 5 px below the date panel when that is shown, otherwise 5 px below
            // the checkbox.
            this.btnSearch.Top = (btnCheckSearchTime.Checked ? searchTimePanel.Bottom : btnCheckSearchTime.Bottom) + 5;
        }

        private void btnCheckAutoSearch_CheckedChanged(object sender, EventArgs e)
        {
            this.searchCycPanel.Visible = btnCheckAutoSearch.Checked;
            // Same rule for the lower block: 5 px below the interval panel or below the checkbox.
            this.rightBottomPanel.Top = (btnCheckAutoSearch.Checked ? searchCycPanel.Bottom : btnCheckAutoSearch.Bottom) + 5;
        }

        /// <summary>
        /// 载入城市代码
        /// </summary>
        /// <returns></returns>
        bool LoadCityCode()
        {
            // A fresh map per call, so a failed load leaves it empty rather than holding old
            // entries.
            cityMap = new Dictionary<string, string>();
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.LoadXml(Properties.Resources.chunqiuCity);
            }
            catch (Exception) { return false; }

            // Cities are the children of the root "xml" element, each read for a city and a code
            // value.
            XmlNode node = xmlDoc.SelectSingleNode("xml");
            if (node == null)
                return false;

            XmlNodeList nodeList = node.ChildNodes;
            foreach (XmlNode xnode in nodeList)
            {
                // Indexer assignment below keeps the last code for a repeated city name instead of
                // throwing as Add would.
                string cname = MyApi.GetXmlNodeString(xnode, "city", "");
                string code = MyApi.GetXmlNodeString(xnode, "code", "");

                // 避免插入相同的元素
                cityMap[cname] = code;
            }
            return true;
        }

        /// <summary>
        /// 映射城市代码
        /// </summary>
        /// <param name="city"></param>
        /// <returns></returns>
        string MapCityCode(string city)
        {
            string cityCode = string.Empty;
            try
            {
                // A name that is not in the map throws here and is caught, so the empty string is
                // returned and sent as the code.
                cityCode = cityMap[city];
            }
            catch { }
            return cityCode;
        }

        /// <summary>
        /// The property takes the mutex for each read and write because the UI thread and the
        /// workers share the flag.
        /// </summary>
        public bool IsStopThread
        {
            get
            {
                mutex.WaitOne();
                bool vl = isStopThread;
                mutex.ReleaseMutex();

                return vl;
            }
            set
            {
                mutex.WaitOne();
                isStopThread = value;
                mutex.ReleaseMutex();
            }
        }

        #region 搜索事件

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A click during a search only requests a stop; the stage then running notices the
            // flag and ends the search.
            if (false == IsStopThread)
            {
                IsStopThread = true;
                return;
            }

            // StartSearch must run first: it fills the queue and clears the stop flag that later
            // stages check.
            StartSearch();
            StartRequestNetDataThread();
        }

        /// <summary>
        /// 更新前后指定日期机票信息
        /// </summary>
        void StartSearch()
        {
            requestTask.Clear();
            backupRequestTask.Clear();
            flightFromPrices.Clear();
            flightFroms.Clear();
            runTotal = 0;

            // 判断搜索日期段
            if (btnCheckSearchTime.Checked)
            {
                TimeSpan span = dateTimeAutoTo.Value - dateTimeAutoFrom.Value;
                // For a 20-day range starting on day D this adds D+3, D+9 and D+15; a range of 3
                // days or fewer adds none.
                for (int i = 3; i < span.Days; i += 6)
                {
                    requestTask.Add(dateTimeAutoFrom.Value + new TimeSpan(i, 0, 0, 0));
                }
            }
            // 完成搜索指定日期的机票信息
            int pos = requestTask.IndexOf(dateTimeFrom.Value);
            if (pos >= 0) requestTask.RemoveAt(pos);
            requestTask.Add(dateTimeFrom.Value);
            
            // The copy seeds backupRequestTask for refilling later rounds.
            DateTime[] tmpArray = new DateTime[requestTask.Count];
            this.requestTask.CopyTo(tmpArray);
            backupRequestTask.AddRange(tmpArray);

            // 切换搜索按钮
            SwitchBtnSearch(false);

            // 进度条初始化
            if (requestTask.Count == 1)
            {
                // A single request has no steps to count, so the bar animates instead.
                progressBar.ProgressType = eProgressItemType.Marquee;
                progressBar.MarqueeAnimationSpeed = 50;
            }
            else if (requestTask.Count > 1)
            {
                progressBar.ProgressType = eProgressItemType.Standard;
                progressBar.Maximum = requestTask.Count;
                progressBar.Value = 0;
            }

            // 获取查询条件
            toCity = cbbToCity.Text;
            fromCity = cbbFromCity.Text;
            price = dreamPrice.Value;
            isAutoRun = btnCheckAutoSearch.Checked;
            // Minutes to seconds: an interval of 3 becomes 180.
            autoRunCyc = intInputCyc.Value * 60;
        }
        #endregion

        #region 下载数据
        /// <summary>
        /// 请求网络数据
        /// </summary>
        public void RequestNetData()
        {
            // An empty queue ends with the 'not found' message.
            if (requestTask.Count <= 0)
            {
                TalkUserFinishState(false);
                return;
            }

            // Each call handles exactly one date, the oldest left in the queue.
            DateTime date = requestTask[0];
            requestTask.RemoveAt(0);

            List<string> sendData = new List<string>();
            // One-way query fields; both date fields carry the same day in yyyy-MM-dd form.
            sendData.Add(string.Format("DestCityCode={0}", MapCityCode(toCity)));
            sendData.Add(string.Format("DestCityName={0}", toCity));
            sendData.Add(string.Format("FlightDate={0}", date.ToString("yyyy-MM-dd")));
            sendData.Add("IsReturn=False");
            sendData.Add(string.Format("MinPriceDate={0}", date.ToString("yyyy-MM-dd")));
            sendData.Add(string.Format("OriCityCode={0}", MapCityCode(fromCity)));
            sendData.Add(string.Format("OriCityName={0}", fromCity));

            string url = "http://www.china-sss.com/AirFlights/SearchFlights";
            string postData = string.Empty;

            // On success postData holds what Post returned, and it is passed to Navigate
            // unchanged.
            if (false == NetRequest.Post(sendData.ToArray(), url, ref postData))
            {
                // 请求失败时载入空白页, 本日期没有票价, 搜索照常继续
                postData = "about:blank";
            }
            WebbrowseNavigate(tmpWebBrowser, postData);
            // Progress counts requests sent, not pages parsed.
            ProgressAdd();
        }
        /// <summary>
        /// 开始运行网络请求数据的线程任务
        /// </summary>
        void StartRequestNetDataThread()
        {
            // Equal counts mean no date of this round has been taken yet, so a new round is
            // starting and the previous round's results are discarded.
            if (requestTask.Count == backupRequestTask.Count)
            {
                flightFromPrices.Clear();
                flightFroms.Clear();
                InitProgressBar();
            }

            // A new thread per date, with threadClass supplying the entry point.
            ThreadStart ts = new ThreadStart(threadClass.RequestNetData);
            requestNetDataThread = new Thread(ts);
            requestNetDataThread.Start();

        }

        private void tmpWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // A stop requested while a page was loading ends here: whatever was gathered is shown,
            // and TalkUserFinishState stays silent because the flag is set.
            if (this.IsStopThread)
            {
                if (flightFromPrices.Count > 0)
                {
                    BuildHtml(flightFromPrices, flightFroms);
                    WebbrowseNavigate(webBrowser, Config.ChunqiuHtmlPath);
                }
                SwitchBtnSearch(true);
                bool succeed = CheckTaskFinishState();
                TalkUserFinishState(succeed);
                return;
            }

            // An empty queue means this page belongs to the last date of the round, so the round
            // count advances.
            if (requestTask.Count == 0)
            {
                runTotal++;
                this.labelRunTotal.Text = string.Format("运行第{0}次", runTotal);
            }

            // DocumentCompleted can fire before the whole page is ready; only a fully loaded
            // document is handed on.
            if (tmpWebBrowser.ReadyState != WebBrowserReadyState.Complete)
                return;
            // The document is kept in a field so the parse thread can have it read.
            tmpDoc = tmpWebBrowser.Document;

            // Parsing and the pause between requests run off the UI thread so the form stays
            // responsive.
            ThreadStart ts = new ThreadStart(threadClass.ParseTmpWebbrowse);
            parseTmpWebbrowseThread = new Thread(ts);
            parseTmpWebbrowseThread.Start();
        }
        /// <summary>
        /// Runs on a worker thread; the document itself is read on the UI thread. Fares are merged
        /// by date, so a date already present keeps its first price.
        /// </summary>
        public void ParseTmpWebbrowse()
        {
            // Invoke is synchronous, so tmpList and parsed are filled before they are tested
            // below.
            List<FlightPrice> tmpList = new List<FlightPrice>();
            bool parsed = false;
            RunOnUiThread(delegate { parsed = ChunqiuHtmlDocumentData.GetFromPrices(tmpDoc, ref tmpList); });
            if (parsed)
            {
                foreach (FlightPrice fp in tmpList)
                {
                    bool exist = false;
                    foreach (FlightPrice rfp in flightFromPrices)
                    {
                        if (fp.Date == rfp.Date)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (false == exist)
                        flightFromPrices.Add(fp);
                }
            }
            // Flights are read only from the last page of the round, which StartSearch arranges to
            // be the picked date.
            if (requestTask.Count == 0)
            {
                // 解析指定日期的航班
                RunOnUiThread(delegate { ChunqiuHtmlDocumentData.GetFromFlights(tmpDoc, ref flightFroms); });
                BuildHtml(flightFromPrices, flightFroms);
                WebbrowseNavigate(webBrowser, Config.ChunqiuHtmlPath);

                // 检测是否完成任务
                bool succeed = CheckTaskFinishState();
                if (false == isAutoRun || succeed) // 如果当前周期找到航班信息则直接退出任务,如果开始运行的自动模式会进行延迟后继续搜索
                {
                    // The user is told before the button resets the stop flag, which would silence it.
                    TalkUserFinishState(succeed);
                    SwitchBtnSearch(true);
                    return;
                }

                // 跳动的时钟
                int t = autoRunCyc * 5;
                for (int i = 0; i < t; ++i)
                {
                    // Every fifth tick, i.e. once a second, the remaining seconds are shown: i = 0
                    // shows 180, i = 5 shows 179.
                    int si = i % 5;
                    if (si == 0)
                    {
                        si = (t - i) / 5;
                        CountDown(si);
                    }
                    Thread.Sleep(200);
                    // Polling every tick lets a stop take effect within about 200 ms.
                    if (IsStopThread) // 是线程须立即终止
                    {
                        if (flightFromPrices.Count > 0)
                        {
                            BuildHtml(flightFromPrices, flightFroms);
                            WebbrowseNavigate(webBrowser, Config.ChunqiuHtmlPath);
                        }
                        SwitchBtnSearch(true);
                        succeed = CheckTaskFinishState();
                        TalkUserFinishState(succeed);
                        return;
                    }
                }

                // 休眠后继续搜索
                DateTime[] tmpArray = new DateTime[backupRequestTask.Count];
                this.backupRequestTask.CopyTo(tmpArray);
                requestTask.AddRange(tmpArray);
                StartRequestNetDataThread();
            }
            else
            {
                // Two seconds pass between requests for successive dates before a new request
                // thread starts.
                Thread.Sleep(2000);
                StartRequestNetDataThread();
            }
        }
        /// <summary>
        /// 检测任务是否完成,实在没有找到对应的机票就返回false
        /// </summary>
        /// <returns></returns>
        bool CheckTaskFinishState()
        {
            // Compares against the live dreamPrice control, whereas BuildHtml colours rows with
            // the price captured at search start.
            bool succeed = false;
            foreach (FlightPrice fp in flightFromPrices)
            {
                if (fp.Price <= dreamPrice.Value)
                {
                    succeed = true;
                    break;
                }
            }
            return succeed;
        }
        /// <summary>
        /// 告诉用户最终任务是情况,如果线程被强行终止则不告诉
        /// </summary>
        void TalkUserFinishState(bool succeed)
        {
            // Nothing is shown whenever the stop flag is set, which covers user stops and
            // disposal.
            if (IsStopThread) return;
            string val = succeed ? "符合您条件的机票已经找到，请您查看" : "符合您条件的机票没有找到，抱歉";
            mainFormCallBack.ShowWnd(val, ShowForm.ClewType.CT_PLANE);
        }
        /// <summary>
        /// 根据抓取到的html生成完整可读的html
        /// </summary>
        void BuildHtml(List<FlightPrice> flightFromPrices, List<List<string>> flightFroms)
        {
            // The report file is overwritten each time and written as UTF-8.
            StreamWriter sw = new StreamWriter(Config.ChunqiuHtmlPath, false, Encoding.UTF8);
            sw.WriteLine(ChunqiuHtmlStyle.CurStyles.Head);

            foreach (FlightPrice item in flightFromPrices)
            {
                string val = string.Empty;
                // Rows at or below the expected price use the PriceTrue template, others
                // PriceFalse; each template takes date {0}, week {1} and price {2}.
                if (item.Price <= price)
                {
                    val = ChunqiuHtmlStyle.CurStyles.PriceTrue;
                }
                else
                {
                    val = ChunqiuHtmlStyle.CurStyles.PriceFalse;
                }
                // Date and week come from a fetched page, so they are HTML-encoded before going
                // into the template.
                sw.WriteLine(string.Format(val, HttpUtility.HtmlEncode(item.Date), HttpUtility.HtmlEncode(item.Week), item.Price));
            }

            // The flight table is written only when the picked date's page yielded rows; the first
            // row supplies the column titles.
            if (flightFroms.Count > 0)
            {
                sw.WriteLine(ChunqiuHtmlStyle.CurStyles.Insert1);
                foreach (string item in flightFroms[0])
                {
                    sw.WriteLine(string.Format(ChunqiuHtmlStyle.CurStyles.FlightTitle, HttpUtility.HtmlEncode(item)));
                }

                sw.WriteLine(ChunqiuHtmlStyle.CurStyles.Insert2);

                // Rows from index 1 on are flights, each wrapped in FlightHead and FilghtTail.
                for (int i = 1; i < flightFroms.Count; ++i)
                {
                    sw.WriteLine(ChunqiuHtmlStyle.CurStyles.FlightHead);
                    foreach (string item in flightFroms[i])
                    {
                        sw.WriteLine(string.Format(ChunqiuHtmlStyle.CurStyles.Flight, HttpUtility.HtmlEncode(item)));
                    }
                    sw.WriteLine(ChunqiuHtmlStyle.CurStyles.FilghtTail);
                }
            }

            sw.WriteLine(ChunqiuHtmlStyle.CurStyles.Tail);
            sw.Close();
        }

        #endregion


        // 切换按钮状态
        private delegate void SwitchBtnSearchDelegate(bool isStop);
        /// <summary>
        /// Callable from any thread; off the UI thread it queues itself with BeginInvoke and
        /// returns before the button or the flag has changed.
        /// </summary>
        public void SwitchBtnSearch(bool isStop)
        {
            if (btnSearch.InvokeRequired)
            {
                SwitchBtnSearchDelegate sd = new SwitchBtnSearchDelegate(SwitchBtnSearch);
                this.BeginInvoke(sd, new object[] { isStop });
            }
            else
            {
                // false marks a running search: stop icon, stop tooltip and a cleared stop flag.
                if (false == isStop)
                {
                    btnSearch.Image = LannoTia.Properties.Resources.stop;
                    btnSearch.Tooltip = "结束查询";
                }
                else
                {
                    btnSearch.Image = LannoTia.Properties.Resources.search;
                    btnSearch.Tooltip = "查询航班";
                }
                // The stop flag is set here, so both starting and finishing a search pass through
                // this method.
                IsStopThread = isStop;
            }
        }

        // 进度条前进一格
        private delegate void ProgressAddDelegate();
        /// <summary>
        /// Queues itself on the UI thread when called from a worker.
        /// </summary>
        public void ProgressAdd()
        {
            if (progressBar.InvokeRequired)
            {
                ProgressAddDelegate pad = new ProgressAddDelegate(ProgressAdd);
                this.BeginInvoke(pad, new object[] { });
            }
            else
            {
                progressBar.Value += 1;
                // Reaching Maximum switches a marquee bar back to a standard one.
                if (progressBar.Value == progressBar.Maximum)
                {
                    progressBar.ProgressType = eProgressItemType.Standard;
                }
            }
        }
        // 倒数秒的计时器
        private delegate void CountDownDelegate(int tick);
        /// <summary>
        /// tick is the whole number of seconds remaining.
        /// </summary>
        public void CountDown(int tick)
        {
            if (this.labelDownTime.InvokeRequired)
            {
                CountDownDelegate cdd = new CountDownDelegate(CountDown);
                this.BeginInvoke(cdd, new object[] { tick });
            }
            else
            {
                this.labelDownTime.Text = string.Format("距离下次运行还有{0}秒", tick);
            }
        }
        // 初始化进度条
        private delegate void InitProgressBarDelegate();
        public void InitProgressBar()
        {
            if (progressBar.InvokeRequired)
            {
                InitProgressBarDelegate pbc = new InitProgressBarDelegate(InitProgressBar);
                this.BeginInvoke(pbc, new object[] { });
            }
            else
            {
                // Same rules as in StartSearch: one date animates, several count up from 0.
                if (backupRequestTask.Count == 1)
                {
                    progressBar.ProgressType = eProgressItemType.Marquee;
                    progressBar.MarqueeAnimationSpeed = 50;
                }
                else if (backupRequestTask.Count > 1)
                {
                    progressBar.ProgressType = eProgressItemType.Standard;
                    // The copy holds every date of the round, however many the queue has handed out.
                    progressBar.Maximum = backupRequestTask.Count;
                    progressBar.Value = 0;
                }
            }
        }
        // 网页文档属于界面线程, 在界面线程上读取
        void RunOnUiThread(MethodInvoker work)
        {
            // Unlike the other helpers this uses Invoke, blocking the caller until work has run,
            // because callers read its results at once.
            if (tmpWebBrowser.InvokeRequired)
            {
                this.Invoke(work);
            }
            else
            {
                work();
            }
        }
        // WebBrowser导航跨线程基础
        private delegate void WebbrowseNavigateDelegate(WebBrowser webbrowse, string url);
        /// <summary>
        /// Queued with BeginInvoke, so a worker carries on before navigation starts; navigation
        /// errors are swallowed.
        /// </summary>
        public void WebbrowseNavigate(WebBrowser wb, string url)
        {
            if (wb.InvokeRequired)
            {
                WebbrowseNavigateDelegate wn = new WebbrowseNavigateDelegate(WebbrowseNavigate);
                this.BeginInvoke(wn, new object[] { wb, url });
            }
            else
            {
                try
                {
                    wb.Navigate(url);
                }
                catch { }
            }
        }

        private void cbbFromCity_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// base.Dispose raises the Disposed event, which runs ChunqiuPlaneForm_Disposed to save
        /// settings and stop the workers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: a split container with the visible browser above the status bar, and a
        /// right-hand panel holding the search inputs and the hidden browser; the search-time
        /// checkbox is also wired here to btnCheckAutoSearch_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.labelDownTime = new DevComponents.DotNetBar.LabelX();
            this.labelRunTotal = new DevComponents.DotNetBar.LabelX();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.rightPanel = new DevComponents.DotNetBar.PanelEx();
            this.rightBottomPanel = new System.Windows.Forms.Panel();
            this.searchTimePanel = new System.Windows.Forms.Panel();
            this.dateTimeAutoTo = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.dateTimeAutoFrom = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.btnCheckSearchTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.searchCycPanel = new System.Windows.Forms.Panel();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.intInputCyc = new DevComponents.Editors.IntegerInput();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.btnCheckAutoSearch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tmpWebBrowser = new System.Windows.Forms.WebBrowser();
            this.dreamPrice = new DevComponents.Editors.IntegerInput();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.dateTimeFrom = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.cbbToCity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbbFromCity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.rightBottomPanel.SuspendLayout();
            this.searchTimePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeAutoTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeAutoFrom)).BeginInit();
            this.searchCycPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCyc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dreamPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(5, 1);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.webBrowser);
            this.splitContainer.Panel2.Controls.Add(this.bottomPanel);
            this.splitContainer.Size = new System.Drawing.Size(526, 541);
            this.splitContainer.SplitterDistance = 512;
            this.splitContainer.TabIndex = 4;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(526, 512);
            this.webBrowser.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.labelDownTime);
            this.bottomPanel.Controls.Add(this.labelRunTotal);
            this.bottomPanel.Controls.Add(this.progressBar);
            this.bottomPanel.Location = new System.Drawing.Point(12, 0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(451, 25);
            this.bottomPanel.TabIndex = 0;
            // 
            // labelDownTime
            // 
            this.labelDownTime.BackgroundStyle.Class = "";
            this.labelDownTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelDownTime.Location = new System.Drawing.Point(287, 1);
            this.labelDownTime.Name = "labelDownTime";
            this.labelDownTime.Size = new System.Drawing.Size(161, 23);
            this.labelDownTime.TabIndex = 20;
            this.labelDownTime.Text = "距离下次运行还有0秒";
            // 
            // labelRunTotal
            // 
            this.labelRunTotal.BackgroundStyle.Class = "";
            this.labelRunTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRunTotal.Location = new System.Drawing.Point(6, 1);
            this.labelRunTotal.Name = "labelRunTotal";
            this.labelRunTotal.Size = new System.Drawing.Size(111, 23);
            this.labelRunTotal.TabIndex = 19;
            this.labelRunTotal.Text = "运行第0次";
            // 
            // progressBar
            // 
            this.progressBar.BackgroundStyle.Class = "";
            this.progressBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBar.FocusCuesEnabled = false;
            this.progressBar.Location = new System.Drawing.Point(119, 2);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(158, 21);
            this.progressBar.TabIndex = 17;
            this.progressBar.Value = 100;
            // 
            // rightPanel
            // 
            this.rightPanel.CanvasColor = System.Drawing.Color.Transparent;
            this.rightPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rightPanel.Controls.Add(this.rightBottomPanel);
            this.rightPanel.Controls.Add(this.searchCycPanel);
            this.rightPanel.Controls.Add(this.btnCheckAutoSearch);
            this.rightPanel.Controls.Add(this.tmpWebBrowser);
            this.rightPanel.Controls.Add(this.dreamPrice);
            this.rightPanel.Controls.Add(this.labelX6);
            this.rightPanel.Controls.Add(this.labelX5);
            this.rightPanel.Controls.Add(this.dateTimeFrom);
            this.rightPanel.Controls.Add(this.cbbToCity);
            this.rightPanel.Controls.Add(this.cbbFromCity);
            this.rightPanel.Controls.Add(this.labelX3);
            this.rightPanel.Controls.Add(this.labelX2);
            this.rightPanel.Controls.Add(this.labelX1);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightPanel.Location = new System.Drawing.Point(531, 1);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(256, 541);
            this.rightPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.rightPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.rightPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.rightPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.rightPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.rightPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.rightPanel.Style.GradientAngle = 90;
            this.rightPanel.TabIndex = 3;
            // 
            // rightBottomPanel
            // 
            this.rightBottomPanel.Controls.Add(this.searchTimePanel);
            this.rightBottomPanel.Controls.Add(this.btnSearch);
            this.rightBottomPanel.Controls.Add(this.btnCheckSearchTime);
            this.rightBottomPanel.Location = new System.Drawing.Point(26, 259);
            this.rightBottomPanel.Name = "rightBottomPanel";
            this.rightBottomPanel.Size = new System.Drawing.Size(230, 176);
            this.rightBottomPanel.TabIndex = 20;
            // 
            // searchTimePanel
            // 
            this.searchTimePanel.Controls.Add(this.dateTimeAutoTo);
            this.searchTimePanel.Controls.Add(this.labelX7);
            this.searchTimePanel.Controls.Add(this.labelX4);
            this.searchTimePanel.Controls.Add(this.dateTimeAutoFrom);
            this.searchTimePanel.Location = new System.Drawing.Point(27, 27);
            this.searchTimePanel.Name = "searchTimePanel";
            this.searchTimePanel.Size = new System.Drawing.Size(189, 61);
            this.searchTimePanel.TabIndex = 8;
            // 
            // dateTimeAutoTo
            // 
            this.dateTimeAutoTo.AutoAdvance = true;
            this.dateTimeAutoTo.AutoSelectDate = true;
            this.dateTimeAutoTo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeAutoTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoTo.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeAutoTo.ButtonDropDown.Visible = true;
            this.dateTimeAutoTo.FocusHighlightEnabled = true;
            this.dateTimeAutoTo.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dateTimeAutoTo.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.dateTimeAutoTo.Location = new System.Drawing.Point(35, 33);
            this.dateTimeAutoTo.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeAutoTo.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeAutoTo.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeAutoTo.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoTo.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeAutoTo.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoTo.MonthCalendar.DisplayMonth = new System.DateTime(2010, 9, 1, 0, 0, 0, 0);
            this.dateTimeAutoTo.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeAutoTo.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeAutoTo.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeAutoTo.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeAutoTo.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeAutoTo.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeAutoTo.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoTo.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeAutoTo.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeAutoTo.Name = "dateTimeAutoTo";
            this.dateTimeAutoTo.Size = new System.Drawing.Size(139, 21);
            this.dateTimeAutoTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeAutoTo.TabIndex = 21;
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.Class = "";
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(7, 35);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(23, 23);
            this.labelX7.TabIndex = 20;
            this.labelX7.Text = "到:";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(7, 8);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(23, 23);
            this.labelX4.TabIndex = 18;
            this.labelX4.Text = "从:";
            // 
            // dateTimeAutoFrom
            // 
            this.dateTimeAutoFrom.AutoAdvance = true;
            this.dateTimeAutoFrom.AutoSelectDate = true;
            this.dateTimeAutoFrom.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeAutoFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoFrom.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeAutoFrom.ButtonDropDown.Visible = true;
            this.dateTimeAutoFrom.FocusHighlightEnabled = true;
            this.dateTimeAutoFrom.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dateTimeAutoFrom.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.dateTimeAutoFrom.Location = new System.Drawing.Point(35, 6);
            this.dateTimeAutoFrom.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeAutoFrom.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeAutoFrom.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeAutoFrom.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoFrom.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeAutoFrom.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoFrom.MonthCalendar.DisplayMonth = new System.DateTime(2010, 9, 1, 0, 0, 0, 0);
            this.dateTimeAutoFrom.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeAutoFrom.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeAutoFrom.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeAutoFrom.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeAutoFrom.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeAutoFrom.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeAutoFrom.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeAutoFrom.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeAutoFrom.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeAutoFrom.Name = "dateTimeAutoFrom";
            this.dateTimeAutoFrom.Size = new System.Drawing.Size(139, 21);
            this.dateTimeAutoFrom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeAutoFrom.TabIndex = 19;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.CallBasePaintBackground = true;
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearch.FocusCuesEnabled = false;
            this.btnSearch.Image = LannoTia.Properties.Resources.search;
            this.btnSearch.Location = new System.Drawing.Point(64, 93);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(8);
            this.btnSearch.Size = new System.Drawing.Size(48, 48);
            this.btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Tooltip = "查询航班";
            // 
            // btnCheckSearchTime
            // 
            this.btnCheckSearchTime.BackgroundStyle.Class = "";
            this.btnCheckSearchTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btnCheckSearchTime.Checked = true;
            this.btnCheckSearchTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCheckSearchTime.CheckValue = "Y";
            this.btnCheckSearchTime.FocusCuesEnabled = false;
            this.btnCheckSearchTime.Location = new System.Drawing.Point(3, 3);
            this.btnCheckSearchTime.Name = "btnCheckSearchTime";
            this.btnCheckSearchTime.Size = new System.Drawing.Size(199, 23);
            this.btnCheckSearchTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCheckSearchTime.TabIndex = 17;
            this.btnCheckSearchTime.Text = "搜索一段时间内最低票价<font color=\"#FF0000\">(选填)</font>";
            this.btnCheckSearchTime.CheckedChanged += new System.EventHandler(this.btnCheckAutoSearch_CheckedChanged);
            // 
            // searchCycPanel
            // 
            this.searchCycPanel.Controls.Add(this.labelX9);
            this.searchCycPanel.Controls.Add(this.intInputCyc);
            this.searchCycPanel.Controls.Add(this.labelX8);
            this.searchCycPanel.Location = new System.Drawing.Point(26, 229);
            this.searchCycPanel.Name = "searchCycPanel";
            this.searchCycPanel.Size = new System.Drawing.Size(200, 27);
            this.searchCycPanel.TabIndex = 19;
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.Class = "";
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(169, 3);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(29, 23);
            this.labelX9.TabIndex = 20;
            this.labelX9.Text = "分钟";
            // 
            // intInputCyc
            // 
            this.intInputCyc.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCyc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInputCyc.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCyc.Location = new System.Drawing.Point(63, 3);
            this.intInputCyc.MaxValue = 1000;
            this.intInputCyc.MinValue = 3;
            this.intInputCyc.Name = "intInputCyc";
            this.intInputCyc.ShowUpDown = true;
            this.intInputCyc.Size = new System.Drawing.Size(90, 21);
            this.intInputCyc.TabIndex = 15;
            this.intInputCyc.Value = 3;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.Class = "";
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(3, 3);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(61, 23);
            this.labelX8.TabIndex = 14;
            this.labelX8.Text = "时间间隔:";
            // 
            // btnCheckAutoSearch
            // 
            this.btnCheckAutoSearch.BackgroundStyle.Class = "";
            this.btnCheckAutoSearch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btnCheckAutoSearch.Checked = true;
            this.btnCheckAutoSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnCheckAutoSearch.CheckValue = "Y";
            this.btnCheckAutoSearch.FocusCuesEnabled = false;
            this.btnCheckAutoSearch.Location = new System.Drawing.Point(29, 203);
            this.btnCheckAutoSearch.Name = "btnCheckAutoSearch";
            this.btnCheckAutoSearch.Size = new System.Drawing.Size(199, 23);
            this.btnCheckAutoSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCheckAutoSearch.TabIndex = 18;
            this.btnCheckAutoSearch.Text = "自动搜索";
            // 
            // tmpWebBrowser
            // 
            this.tmpWebBrowser.Location = new System.Drawing.Point(53, 12);
            this.tmpWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.tmpWebBrowser.Name = "tmpWebBrowser";
            this.tmpWebBrowser.Size = new System.Drawing.Size(140, 33);
            this.tmpWebBrowser.TabIndex = 16;
            // 
            // dreamPrice
            // 
            this.dreamPrice.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dreamPrice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dreamPrice.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.dreamPrice.FocusHighlightEnabled = true;
            this.dreamPrice.Location = new System.Drawing.Point(90, 175);
            this.dreamPrice.MinValue = 1;
            this.dreamPrice.Name = "dreamPrice";
            this.dreamPrice.ShowUpDown = true;
            this.dreamPrice.Size = new System.Drawing.Size(90, 21);
            this.dreamPrice.TabIndex = 15;
            this.dreamPrice.Value = 500;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(186, 175);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(43, 23);
            this.labelX6.TabIndex = 14;
            this.labelX6.Text = "元以下";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(28, 176);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(61, 23);
            this.labelX5.TabIndex = 13;
            this.labelX5.Text = "期望价格:";
            // 
            // dateTimeFrom
            // 
            this.dateTimeFrom.AutoAdvance = true;
            this.dateTimeFrom.AutoSelectDate = true;
            this.dateTimeFrom.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeFrom.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeFrom.ButtonDropDown.Visible = true;
            this.dateTimeFrom.FocusHighlightEnabled = true;
            this.dateTimeFrom.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dateTimeFrom.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.dateTimeFrom.Location = new System.Drawing.Point(90, 140);
            this.dateTimeFrom.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeFrom.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeFrom.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeFrom.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeFrom.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeFrom.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeFrom.MonthCalendar.DisplayMonth = new System.DateTime(2010, 9, 1, 0, 0, 0, 0);
            this.dateTimeFrom.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeFrom.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeFrom.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeFrom.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeFrom.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeFrom.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeFrom.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeFrom.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeFrom.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeFrom.Name = "dateTimeFrom";
            this.dateTimeFrom.Size = new System.Drawing.Size(139, 21);
            this.dateTimeFrom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeFrom.TabIndex = 10;
            // 
            // cbbToCity
            // 
            this.cbbToCity.DisplayMember = "Text";
            this.cbbToCity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbToCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbToCity.FocusCuesEnabled = false;
            this.cbbToCity.FocusHighlightEnabled = true;
            this.cbbToCity.FormattingEnabled = true;
            this.cbbToCity.ItemHeight = 15;
            this.cbbToCity.Location = new System.Drawing.Point(90, 110);
            this.cbbToCity.Name = "cbbToCity";
            this.cbbToCity.Size = new System.Drawing.Size(139, 21);
            this.cbbToCity.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbbToCity.TabIndex = 7;
            // 
            // cbbFromCity
            // 
            this.cbbFromCity.DisplayMember = "Text";
            this.cbbFromCity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbbFromCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFromCity.FocusCuesEnabled = false;
            this.cbbFromCity.FocusHighlightEnabled = true;
            this.cbbFromCity.FormattingEnabled = true;
            this.cbbFromCity.ItemHeight = 15;
            this.cbbFromCity.Location = new System.Drawing.Point(90, 81);
            this.cbbFromCity.Name = "cbbFromCity";
            this.cbbFromCity.Size = new System.Drawing.Size(139, 21);
            this.cbbFromCity.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbbFromCity.TabIndex = 6;
            this.cbbFromCity.SelectedIndexChanged += new System.EventHandler(this.cbbFromCity_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(26, 142);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(61, 23);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "起飞日期:";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(26, 112);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(61, 23);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "抵达城市:";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(26, 82);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(61, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "出发城市:";
            // 
            // ChunqiuPlaneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 544);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.rightPanel);
            this.Name = "ChunqiuPlaneForm";
            this.Text = "Form1";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.rightBottomPanel.ResumeLayout(false);
            this.searchTimePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeAutoTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeAutoFrom)).EndInit();
            this.searchCycPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputCyc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dreamPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeFrom)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
