/*
 * Builds a maximized tabbed main window in which each tab hosts either an embedded form or a
 * WebBrowser opened at a configured address, after setting the data file paths under the user's
 * local application data folder. On load it selects every tab once, then starts a background
 * thread that runs VersionThreadClass's UpdateProc with this window as its callback. The callback
 * methods can be called from another thread, so each one re-posts itself to the UI thread before
 * it touches any control. StartUpdate shows the bottom progress bar, UpdateProgress fills it, and
 * UpdateFinish hides it and, on success, offers to run the downloaded file. Closing the window
 * saves the Taobao page's settings.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace LannoTia
{
    /// <summary>
    /// 主窗口: 每个功能窗口占一个分页
    /// </summary>
    public class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, MainFormCallBack
    {
        /// <summary>
        /// These delegate signatures match the callback methods, so each method can queue a call to
        /// itself through BeginInvoke with the same arguments.
        /// </summary>
        private delegate void ShowWndDelegate(string text, ShowForm.ClewType ct);
        private delegate void UpdateProgressDelegate(int total, int complete);
        private delegate void UpdateFinishDelegate(bool result);

        private TabControl tabControl;
        private ProgressBar updateProgressBar;
        /// <summary>
        /// Kept as a field because MainForm_FormClosing calls SaveConfig on this same instance.
        /// </summary>
        private TaobaoForm taobaoForm;

        public MainForm()
        {
            // 各窗口使用的文件路径须在窗口创建之前设置
            string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LannoTia");
            Config.UpdateDirPath = Path.Combine(dataDir, "update");
            // CreateDirectory also creates the missing parent dataDir, and it does nothing if the
            // folder already exists.
            Directory.CreateDirectory(Config.UpdateDirPath);
            // Only path strings are set for the two HTML files; nothing is created here.
            Config.TaobaoHtmlPath = Path.Combine(dataDir, "taobao.html");
            Config.ChunqiuHtmlPath = Path.Combine(dataDir, "chunqiu.html");

            this.Text = string.Format(Config.ApplicationNameFormat, Config.Version);
            this.ClientSize = new Size(1000, 640);
            this.StartPosition = FormStartPosition.CenterScreen;
            // 以最大化打开, 使各分页的控件都在窗口内
            this.WindowState = FormWindowState.Maximized;

            this.tabControl = new TabControl();
            this.tabControl.Dock = DockStyle.Fill;
            this.updateProgressBar = new ProgressBar();
            this.updateProgressBar.Dock = DockStyle.Bottom;
            this.updateProgressBar.Visible = false;
            // Docking is laid out in reverse z-order, and the control added last is docked first.
            // Adding the Fill control before the Bottom bar lets the bar take the bottom strip and
            // the tab control the rest.
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.updateProgressBar);

            this.taobaoForm = new TaobaoForm();
            AddWebPage("首页", Config.homeFormUrl);
            AddPage("淘宝搜索", this.taobaoForm);
            // The Chunqiu form is given this window as its MainFormCallBack, which is how it
            // reaches ShowWnd.
            AddPage("春秋机票", new ChunqiuPlaneForm(this));
            AddPage("火车票", new KuxunTrainForm());
            AddPage("团购", new Tuangou());
            AddWebPage("频道", Config.channelFormUrl);
            AddWebPage("促销", Config.hotFormUrl);
            AddWebPage("试衣间", Config.Fit_Form_URL);
            AddWebPage("限时抢购", Config.Timer_Buy_Url);
            AddWebPage("百宝箱", Config.Box_Url);
            AddWebPage("团购网", Config.Tuan_Url);

            this.Load += new EventHandler(MainForm_Load);
            this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
        }

        /// <summary>
        /// The control is not docked here: AddWebPage docks its browser itself, and the other forms
        /// keep their own layout.
        /// </summary>
        private void AddPage(string title, Control control)
        {
            TabPage page = new TabPage(title);
            page.Controls.Add(control);
            this.tabControl.TabPages.Add(page);
            // 内嵌窗口(TopLevel = false)须显示后才出现在分页中
            control.Show();
        }

        private void AddWebPage(string title, string url)
        {
            WebBrowser webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            // Suppressing script errors stops pages from raising script-error dialogs inside the
            // tabs.
            webBrowser.ScriptErrorsSuppressed = true;
            AddPage(title, webBrowser);
            webBrowser.Navigate(url);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // 内嵌窗口在其分页第一次显示时才载入, 启动时逐页显示一次, 使各窗口都已载入
            for (int i = this.tabControl.TabCount - 1; i >= 0; i--)
            {
                // Going from last to first leaves the first tab selected when the loop ends; with
                // 11 tabs it selects 10, 9, and so on down to 0.
                this.tabControl.SelectedIndex = i;
            }

            // 检查版本更新
            Thread updateThread = new Thread(new ThreadStart(new VersionThreadClass(this).UpdateProc));
            // A background thread does not keep the process alive once the main window has closed.
            updateThread.IsBackground = true;
            updateThread.Start();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 淘宝页的设置在此保存, 春秋页在其窗口释放时自行保存
            this.taobaoForm.SaveConfig();
        }

        #region MainFormCallBack

        //显示提示窗口
        public void ShowWnd(string text, ShowForm.ClewType ct)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns without waiting for it
                // to finish.
                this.BeginInvoke(new ShowWndDelegate(ShowWnd), new object[] { text, ct });
                return;
            }
            // The window is shown modeless and is not kept; a modeless form is disposed when it
            // closes.
            new ShowForm(text, ct).Show();
        }

        //显示下载进度
        public void UpdateProgress(int total, int complete)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateProgressDelegate(UpdateProgress), new object[] { total, complete });
                return;
            }
            // Maximum is set first because Value must lie within Minimum..Maximum; for total 200
            // and complete 50 the bar shows a quarter.
            this.updateProgressBar.Maximum = total;
            this.updateProgressBar.Value = complete;
        }

        #endregion

        #region 版本更新

        //开始下载新版本
        public void StartUpdate()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(StartUpdate));
                return;
            }
            // The bar is reset to 0 so that a second download does not start from the previous
            // fill.
            this.updateProgressBar.Value = 0;
            this.updateProgressBar.Visible = true;
        }

        //下载结束: 成功时询问是否安装
        public void UpdateFinish(bool result)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateFinishDelegate(UpdateFinish), new object[] { result });
                return;
            }
            // The bar is hidden whatever the result; only a successful download goes on to the
            // dialog.
            this.updateProgressBar.Visible = false;
            if (!result)
            {
                return;
            }

            // Forms shown with ShowDialog are not disposed on close, hence the using block.
            using (VersionUpdateForm form = new VersionUpdateForm(VersionUpdate.NewVerTitle, VersionUpdate.NewVerContent))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    Process.Start(VersionUpdate.NewVerFilename);
                    // Closing the main window raises FormClosing, so the Taobao settings are still
                    // saved before the installer takes over.
                    this.Close();
                }
            }
        }

        #endregion
    }
}
