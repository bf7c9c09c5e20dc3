// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's browser object, Mono.WebBrowser.IWebBrowser: Mono.WebBrowser.Manager creates
// Mono.WebKit.WebBrowser when MONO_BROWSER_ENGINE=webkit. It raises the load events on the UI thread and
// shows the loaded page's text, read-only, in a text box inside the WebBrowser control.

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private readonly Navigation navigation;
        private Control marshal;
        private Thread uiThread;
        private TextBox view;
        private Document document;
        private volatile bool shutDown;

        public WebBrowser()
        {
            navigation = new Navigation(this);
        }

        public IDocument Document
        {
            get { return document; }
        }

        public INavigation Navigation
        {
            get { return navigation; }
        }

        public bool Initialized
        {
            get { throw new NotSupportedException(); }
        }

        public IWindow Window
        {
            get { throw new NotSupportedException(); }
        }

        public bool Offline
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        // WebBrowserBase attaches handlers to some of these; the stand-in never raises them.
#pragma warning disable 67
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event ProgressChangedEventHandler ProgressChanged;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
#pragma warning restore 67

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;

        // Called by WebBrowserBase's constructor on the UI thread with the control's handle.
        public bool Load(IntPtr handle, int width, int height)
        {
            // A control of its own, made on the UI thread, carries finished loads back to it.
            uiThread = Thread.CurrentThread;
            marshal = new Control();
            marshal.CreateControl();

            Control host = Control.FromHandle(handle);
            if (host != null)
            {
                view = new TextBox();
                view.Multiline = true;
                view.ReadOnly = true;
                view.WordWrap = true;
                view.ScrollBars = ScrollBars.Vertical;
                view.BorderStyle = BorderStyle.None;
                view.BackColor = SystemColors.Window;
                view.Dock = DockStyle.Fill;
                host.Controls.Add(view);
            }
            return true;
        }

        public void Shutdown()
        {
            shutDown = true;
            navigation.Cancel();
            if (marshal != null)
            {
                marshal.Dispose();
            }
        }

        // Showing or hiding the control needs nothing from the stand-in.
        public void Activate()
        {
        }

        public void Deactivate()
        {
        }

        // The text box is docked, so it follows the control's size by itself.
        public void Resize(int width, int height)
        {
        }

        public void FocusOut()
        {
        }

        public void FocusIn(FocusOption focus)
        {
            throw new NotSupportedException();
        }

        public void Render(byte[] data)
        {
            throw new NotSupportedException();
        }

        public void Render(string html)
        {
            throw new NotSupportedException();
        }

        public void Render(string html, string uri, string contentType)
        {
            throw new NotSupportedException();
        }

        public void ExecuteScript(string script)
        {
            throw new NotSupportedException();
        }

        // Runs the action on the UI thread: at once when called there, else queued to it.
        internal void OnUiThread(Action action)
        {
            if (shutDown)
            {
                return;
            }
            if (Thread.CurrentThread == uiThread)
            {
                action();
                return;
            }
            try
            {
                marshal.BeginInvoke(action);
            }
            catch (ObjectDisposedException)
            {
                // The control went away while the page loaded: nobody waits for it any more.
            }
            catch (InvalidOperationException)
            {
            }
        }

        // Returns false when a LoadStarted handler cancels the load.
        internal bool RaiseLoadStarted(string address)
        {
            LoadStartedEventArgs e = new LoadStartedEventArgs(address, string.Empty);
            LoadStarted?.Invoke(this, e);
            return !e.Cancel;
        }

        // Makes the loaded page current, shows its text, and reports the load as committed and finished.
        internal void ShowPage(Document page)
        {
            document = page;
            if (view != null && !view.IsDisposed)
            {
                view.Text = page.Text;
                view.Select(0, 0);
            }
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(page.Url));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(page.Url));
        }
    }
}
