// Stand-in for the outside sites LannoTia calls (the Taobao open API, the airline's fare search and the
// program's portal), written for LannoTia. This file holds the loopback HTTP/1.1 server that picks the
// site by the request's host. A TcpListener is used because Mono's HttpListener rejects the
// absolute-form request lines ("POST http://gw.api.taobao.com/router/rest HTTP/1.1") a proxied client sends.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WebSites
{
    /// <summary>
    /// One HTTP server on 127.0.0.1 answering for gw.api.taobao.com, www.china-sss.com and
    /// shop-portal.example, each request on its own pool thread. Any other host gets 404.
    /// </summary>
    public class SiteServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly TaobaoSite taobao;
        private readonly FareSite fares;
        private readonly PortalSite portal;
        private Thread acceptThread;
        private volatile bool running;

        /// <summary>
        /// Loads the data files of dataFolder (taobao.xml, routes.xml, portal/). Port 0 picks a free port,
        /// which Port tells after Start.
        /// </summary>
        public SiteServer(int port, string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            taobao = new TaobaoSite(Path.Combine(DataFolder, "taobao.xml"));
            fares = new FareSite(Path.Combine(DataFolder, "routes.xml"));
            portal = new PortalSite(Path.Combine(DataFolder, "portal"));
            listener = new TcpListener(IPAddress.Loopback, port);
            Port = port;
        }

        public string DataFolder { get; private set; }

        public int Port { get; private set; }

        public void Start()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "WebSites accept" };
            acceptThread.Start();
        }

        /// <summary>
        /// Stops listening. Requests already being answered finish on their own.
        /// </summary>
        public void Dispose()
        {
            if (!running)
            {
                return;
            }
            running = false;
            listener.Stop();
            acceptThread.Join(2000);
        }

        private void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(state => Serve(client));
            }
        }

        /// <summary>
        /// Reads one request, writes one reply and closes the connection.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 10000;
                    client.SendTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    SiteRequest request = SiteRequest.Read(stream);
                    if (request == null)
                    {
                        return;
                    }
                    SiteResponse response = Answer(request);
                    response.Write(stream);
                    client.Client.Shutdown(SocketShutdown.Send);
                }
                catch (Exception)
                {
                    // A malformed request, a timeout or a dropped connection ends only this connection.
                }
            }
        }

        private SiteResponse Answer(SiteRequest request)
        {
            try
            {
                switch (request.Host)
                {
                    case "gw.api.taobao.com":
                        return taobao.Answer(request);
                    case "www.china-sss.com":
                        return fares.Answer(request);
                    case "shop-portal.example":
                        return portal.Answer(request);
                    default:
                        return SiteResponse.Text(404, "No such site here: " + request.Host);
                }
            }
            catch (Exception e)
            {
                return SiteResponse.Text(500, e.ToString());
            }
        }
    }
}
