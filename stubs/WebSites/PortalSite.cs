// Stand-in for the outside sites LannoTia calls (the Taobao open API, the airline's fare search and the
// program's portal), written for LannoTia. This file answers the portal http://shop-portal.example: the
// files under data/portal by path, and a short page naming the address for any other path.
using System;
using System.IO;
using System.Net;

namespace WebSites
{
    internal class PortalSite
    {
        private readonly string root;

        public PortalSite(string folder)
        {
            root = Path.GetFullPath(folder);
        }

        public SiteResponse Answer(SiteRequest request)
        {
            string file = FileFor(request.Path);
            if (file != null)
            {
                return new SiteResponse
                {
                    Status = 200,
                    ContentType = file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? "text/xml; charset=utf-8" : "application/octet-stream",
                    Body = File.ReadAllBytes(file),
                };
            }

            string address = "http://" + request.Host + request.Path + (request.Query.Length > 0 ? "?" + request.Query : string.Empty);
            string text = WebUtility.HtmlEncode(address);
            return SiteResponse.Html("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + text + "</title></head>\n<body>\n"
                + "<h1>shop-portal.example</h1>\n<p>这里是门户网站的替身页面。</p>\n"
                + "<p>地址: <code>" + text + "</code></p>\n"
                + "<p>主机: " + WebUtility.HtmlEncode(request.Host) + "<br>路径: " + WebUtility.HtmlEncode(Uri.UnescapeDataString(request.Path))
                + "<br>参数: " + WebUtility.HtmlEncode(request.Query) + "</p>\n</body></html>\n");
        }

        /// <summary>
        /// The file under the portal folder the path names, or null (also for paths leading outside it).
        /// </summary>
        private string FileFor(string path)
        {
            string relative = Uri.UnescapeDataString(path).TrimStart('/');
            if (relative.Length == 0)
            {
                return null;
            }
            string full = Path.GetFullPath(Path.Combine(root, relative));
            bool inside = full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal);
            return inside && File.Exists(full) ? full : null;
        }
    }
}
