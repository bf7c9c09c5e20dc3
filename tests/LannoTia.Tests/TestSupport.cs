using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms, the browser engine and the static settings are shared: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LannoTia.Tests
{
    /// <summary>
    /// What the tests share: the stand-in sites, the browser engine, message pumping, fresh
    /// application domains and the forms' private members.
    /// </summary>
    static class TestSupport
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static TestSupport()
        {
            // stubs/mono-webkit is copied beside the tests; Mono's WebBrowser loads it by this name.
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lannotia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Runs action in a new current folder, where the program keeps App.config, and with a new
        /// folder for the user's data (where MainForm puts its pages and downloads, on Mono).
        /// </summary>
        public static void InNewCurrentFolder(Action action)
        {
            string previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(NewFolder());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", NewFolder());
            try
            {
                action();
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }
        }

        /// <summary>
        /// Starts stubs/WebSites on a free port over a copy of its data, with the portal announcing
        /// updateVersion, and sends every request there, as the start command's http_proxy does.
        /// </summary>
        public static WebSites.SiteServer StartSites(string updateVersion)
        {
            string data = NewFolder();
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = data + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string updateXml = Path.Combine(data, "portal/update/update.xml");
            File.WriteAllText(updateXml, File.ReadAllText(updateXml).Replace("<version>2.10</version>",
                "<version>" + updateVersion + "</version>"));

            WebSites.SiteServer sites = new WebSites.SiteServer(0, data);
            sites.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + sites.Port);
            return sites;
        }

        /// <summary>
        /// Sends every request to a closed port on this machine: no site answers.
        /// </summary>
        public static void NoSites()
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
        }

        /// <summary>
        /// Runs the message loop of this thread until done() holds; false after timeoutMs.
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Runs action in a new application domain, so that its forms and the program's static state
        /// start afresh, as in a new process; returns the domain's data named "result".
        /// </summary>
        public static object InNewDomain(CrossAppDomainDelegate action)
        {
            AppDomain domain = AppDomain.CreateDomain("LannoTia-" + Guid.NewGuid().ToString("N"), null,
                AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(action);
                return domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public static void SetResult(object result)
        {
            AppDomain.CurrentDomain.SetData("result", result);
        }

        static Form pageHost;
        static WebBrowser pageBrowser;

        /// <summary>
        /// Loads an HTML body from a file into a hidden WebBrowser, as the fare watch loads the
        /// airline's reply, and returns its document once complete.
        /// </summary>
        public static HtmlDocument LoadPage(string body)
        {
            if (pageBrowser == null)
            {
                pageBrowser = new WebBrowser();
                pageBrowser.Visible = false;
                pageHost = new Form();
                pageHost.Controls.Add(pageBrowser);
                pageHost.Show();
            }
            string path = Path.Combine(NewFolder(), "page.html");
            File.WriteAllText(path, "<html><body>" + body + "</body></html>");

            bool complete = false;
            WebBrowserDocumentCompletedEventHandler completed = delegate
            {
                complete = pageBrowser.ReadyState == WebBrowserReadyState.Complete;
            };
            pageBrowser.DocumentCompleted += completed;
            pageBrowser.Navigate(path);
            bool loaded = PumpUntil(() => complete);
            pageBrowser.DocumentCompleted -= completed;
            Assert.True(loaded);
            return pageBrowser.Document;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Members).SetValue(owner, value);
        }

        public static object Invoke(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
