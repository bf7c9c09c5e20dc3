// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's navigation object, Mono.WebBrowser.DOM.INavigation: WebBrowser.Navigate calls
// Go and WebBrowser.Refresh calls Reload. A load runs on a worker thread and ends on the UI thread with
// LoadCommited and LoadFinished, also when it fails. A newer load makes an older one that is still
// running be dropped when it ends.

using System;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Navigation : INavigation
    {
        private readonly WebBrowser browser;
        private int newestLoad;
        private string lastAddress;

        public Navigation(WebBrowser browser)
        {
            this.browser = browser;
        }

        public void Go(string url)
        {
            Go(url, LoadFlags.None);
        }

        public void Go(string url, LoadFlags flags)
        {
            lastAddress = PageLoader.ToAddress(url);
            Start(lastAddress);
        }

        public void Reload()
        {
            Reload(ReloadOption.None);
        }

        // Every reload reads the page again: the stand-in keeps no cache.
        public void Reload(ReloadOption option)
        {
            if (lastAddress != null)
            {
                Start(lastAddress);
            }
        }

        // Drops the load that is running, if any.
        internal void Cancel()
        {
            Interlocked.Increment(ref newestLoad);
        }

        private void Start(string address)
        {
            int load = Interlocked.Increment(ref newestLoad);
            browser.OnUiThread(delegate
            {
                if (load != Volatile.Read(ref newestLoad) || !browser.RaiseLoadStarted(address))
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate
                {
                    Document page = PageLoader.Load(address);
                    browser.OnUiThread(delegate
                    {
                        if (load == Volatile.Read(ref newestLoad))
                        {
                            browser.ShowPage(page);
                        }
                    });
                });
            });
        }

        public bool CanGoBack
        {
            get { throw new NotSupportedException(); }
        }

        public bool CanGoForward
        {
            get { throw new NotSupportedException(); }
        }

        public int HistoryCount
        {
            get { throw new NotSupportedException(); }
        }

        public bool Back()
        {
            throw new NotSupportedException();
        }

        public bool Forward()
        {
            throw new NotSupportedException();
        }

        public void Home()
        {
            throw new NotSupportedException();
        }

        public void Stop()
        {
            throw new NotSupportedException();
        }

        public void Go(int index)
        {
            throw new NotSupportedException();
        }

        public void Go(int index, bool relative)
        {
            throw new NotSupportedException();
        }
    }
}
