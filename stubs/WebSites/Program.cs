// Stand-in for the outside sites LannoTia calls (the Taobao open API, the airline's fare search and the
// program's portal), written for LannoTia. This file is the command line entry point.
using System;
using System.IO;
using System.Threading;

namespace WebSites
{
    public static class Program
    {
        /// <summary>
        /// mono WebSites.exe [port] [dataFolder]: serves until killed. The port defaults to 8089 and the
        /// data folder to "data" beside the exe.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8089;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: WebSites.exe [port] [dataFolder]");
                return 2;
            }
            string dataFolder = args.Length > 1
                ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

            using (SiteServer server = new SiteServer(port, dataFolder))
            {
                server.Start();
                Console.WriteLine("WebSites listening on http://127.0.0.1:{0}/ (data: {1})", server.Port, server.DataFolder);
                Console.Out.Flush();
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
