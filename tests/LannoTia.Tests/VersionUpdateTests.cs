/*
 * Tests drive the update flow against sites started by TestSupport.StartSites with a given
 * version. VersionUpdate.Check picks an UpdateMode from the served update.xml and any ucfg.xml
 * cached in the update folder. VersionUpdate.GetNewVer then either downloads the package or reuses
 * the cached one. Each test sets Config.UpdateDirPath to a fresh folder before calling Check,
 * because this state is held in static members. One test swaps the default web proxy for a
 * one-shot TCP listener so HttpDownloader can be fed raw HTTP replies.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace LannoTia.Tests
{
    public class VersionUpdateTests
    {
        const string Package = "LannoTia_2.10_setup.exe";

        /// <summary>
        /// Points the static Config.UpdateDirPath at a new, empty folder, so no ucfg.xml or package
        /// from an earlier test affects Check, and returns that folder.
        /// </summary>
        static string NewUpdateDir()
        {
            Config.UpdateDirPath = TestSupport.NewFolder();
            return Config.UpdateDirPath;
        }

        /// <summary>
        /// Plants a cached update in dir: a ucfg.xml giving the version, the package path inside
        /// dir and the date as yyyyMMdd. It also writes a package whose text, "downloaded before",
        /// lets a test tell reuse apart from a fresh download.
        /// </summary>
        static void WriteUcfg(string dir, string version, DateTime time)
        {
            File.WriteAllText(Path.Combine(dir, "ucfg.xml"), string.Format(
                "<xml><version>{0}</version><filename>{1}</filename><time>{2:yyyyMMdd}</time></xml>",
                version, Path.Combine(dir, Package), time));
            File.WriteAllText(Path.Combine(dir, Package), "downloaded before");
        }

        [Fact]
        public void ANewerVersionIsDownloadedWholeAndTheSameOneIsNot()
        {
            using (WebSites.SiteServer sites = TestSupport.StartSites("2.10"))
            {
                string dir = NewUpdateDir();
                Assert.True(VersionUpdate.Check());
                Assert.Equal(VersionUpdate.UpdateMode.LOAD_UPDATE, VersionUpdate.UpdateMode1);
                Assert.True(VersionUpdate.GetNewVer(null));
                // The downloaded package must match the served file byte for byte, not just exist.
                Assert.Equal(File.ReadAllBytes(Path.Combine(sites.DataFolder, "portal/update/" + Package)),
                    File.ReadAllBytes(Path.Combine(dir, Package)));
            }
            using (TestSupport.StartSites("2.09"))
            {
                // Uses a fresh folder again, so the false result comes from the served version and
                // not from the package downloaded above.
                NewUpdateDir();
                Assert.False(VersionUpdate.Check());
            }
        }

        /// <summary>
        /// Answers the next request made through the proxy with the raw reply, then closes.
        /// </summary>
        static void AnswerOnceWith(string reply)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the OS choose a free port. Every WebRequest then goes through this
            // listener, and the process-wide proxy stays set after the test.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string request = string.Empty;
                    // Reads one byte at a time until the blank line that ends the request headers,
                    // so the reply is sent only after the whole header has arrived.
                    while (!request.EndsWith("\r\n\r\n"))
                        request += (char)stream.ReadByte();
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    stream.Write(bytes, 0, bytes.Length);
                }
                listener.Stop();
            }) { IsBackground = true }.Start();
        }

        [Fact]
        public void AReplyWithoutALengthIsDownloadedWholeAndACutOneFails()
        {
            string file = Path.Combine(TestSupport.NewFolder(), "update.xml");

            // With no Content-Length and Connection: close, the body ends only when the socket
            // closes, so Load must read to the end of the stream.
            AnswerOnceWith("HTTP/1.1 200 OK\r\nConnection: close\r\n\r\n<xml><version>2.10</version></xml>");
            Assert.True(HttpDownloader.Load(Config.UPDATE_XML, file, null));
            Assert.Equal("<xml><version>2.10</version></xml>", File.ReadAllText(file));

            // The header promises 4096 bytes, but only the 14 bytes of "<xml><version>" arrive
            // before the close, so Load must report failure.
            AnswerOnceWith("HTTP/1.1 200 OK\r\nContent-Length: 4096\r\nConnection: close\r\n\r\n<xml><version>");
            Assert.False(HttpDownloader.Load(Config.UPDATE_XML, file, null));
        }

        [Fact]
        public void APackageSevenDaysOldIsUsedWithoutDownloading()
        {
            using (TestSupport.StartSites("2.10"))
            {
                string dir = NewUpdateDir();
                // Caches the same version the site serves, dated seven days back, so Check chooses
                // EXIST_UPDATE and GetNewVer keeps the planted file.
                WriteUcfg(dir, "2.10", DateTime.Now.AddDays(-7));

                Assert.True(VersionUpdate.Check());
                Assert.Equal(VersionUpdate.UpdateMode.EXIST_UPDATE, VersionUpdate.UpdateMode1);
                Assert.True(VersionUpdate.GetNewVer(null));
                Assert.Equal("downloaded before", File.ReadAllText(VersionUpdate.NewVerFilename));
            }
        }

        [Fact]
        public void AProgramNewerThanUcfgDropsItAndItsPackage()
        {
            using (TestSupport.StartSites("2.10"))
            {
                string dir = NewUpdateDir();
                WriteUcfg(dir, "2.08", DateTime.Now);

                Assert.True(VersionUpdate.Check());
                Assert.False(File.Exists(Path.Combine(dir, "ucfg.xml")));
                Assert.False(File.Exists(Path.Combine(dir, Package)));
            }
        }

        [Fact]
        public void AFileNameOutsideTheUpdateFolderIsRefused()
        {
            using (WebSites.SiteServer sites = TestSupport.StartSites("2.10"))
            {
                string updateXml = Path.Combine(sites.DataFolder, "portal/update/update.xml");
                // Prefixes the served filename with ..\..\ so the package path climbs two folders
                // above the update folder.
                File.WriteAllText(updateXml, File.ReadAllText(updateXml).Replace("<filename>", "<filename>..\\..\\"));
                NewUpdateDir();

                Assert.False(VersionUpdate.Check());
                Assert.Equal(VersionUpdate.UpdateMode.NOT_UPDATE, VersionUpdate.UpdateMode1);
            }
        }
    }
}
