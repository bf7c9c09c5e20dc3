// Stand-in browser engine for Mono's System.Windows.Forms.WebBrowser, written for LannoTia (no rendering).
// Stands in for the engine's network and file loading: it turns what WebBrowser.Navigate was given into an
// absolute address, reads a file or an http reply (through WebRequest, so http_proxy applies), decodes it
// and parses it. A load that fails gives a small page that says why.

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Mono.WebKit
{
    internal static class PageLoader
    {
        private static readonly Regex CharsetPattern = new Regex(@"charset\s*=\s*[""']?([-\w.:]+)", RegexOptions.IgnoreCase);

        // WinForms makes a Uri of every address the engine reports, so the address is always absolute:
        // a file path becomes a file: address.
        public static string ToAddress(string url)
        {
            string text = (url ?? string.Empty).Trim();
            if (text.Length == 0)
            {
                return "about:blank";
            }
            try
            {
                Uri uri;
                bool isPath = Path.IsPathRooted(text) && text.IndexOf("://", StringComparison.Ordinal) < 0;
                if (!isPath && Uri.TryCreate(text, UriKind.Absolute, out uri))
                {
                    return uri.AbsoluteUri;
                }
                return new Uri(Path.GetFullPath(text)).AbsoluteUri;
            }
            catch (Exception)
            {
                return "about:blank";
            }
        }

        // Runs on a worker thread.
        public static Document Load(string address)
        {
            string html;
            try
            {
                html = Read(new Uri(address));
            }
            catch (Exception e)
            {
                html = ErrorPage(address, e.Message);
            }
            return Document.Parse(html, address);
        }

        private static string Read(Uri uri)
        {
            if (uri.Scheme == "about")
            {
                return string.Empty;
            }
            if (uri.IsFile)
            {
                // The program writes its local pages as UTF-8.
                return Decode(File.ReadAllBytes(uri.LocalPath), null);
            }
            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                return ReadHttp(uri);
            }
            throw new NotSupportedException("Addresses of the kind " + uri.Scheme + ": are not loaded here.");
        }

        private static string ReadHttp(Uri uri)
        {
            WebRequest request = WebRequest.Create(uri);
            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // An error status still comes with a page, which is shown as a browser would.
                response = e.Response;
            }
            using (response)
            using (Stream body = response.GetResponseStream())
            using (MemoryStream bytes = new MemoryStream())
            {
                body.CopyTo(bytes);
                byte[] data = bytes.ToArray();
                string charset = CharsetOf(response.ContentType) ?? CharsetOf(Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 2048)));
                return Decode(data, charset);
            }
        }

        private static string CharsetOf(string text)
        {
            Match match = CharsetPattern.Match(text ?? string.Empty);
            return match.Success ? match.Groups[1].Value : null;
        }

        // A byte order mark wins, then the declared charset, then UTF-8.
        private static string Decode(byte[] data, string charset)
        {
            Encoding encoding = new UTF8Encoding(false);
            if (charset != null)
            {
                try
                {
                    encoding = Encoding.GetEncoding(charset);
                }
                catch (ArgumentException)
                {
                }
            }
            using (StreamReader reader = new StreamReader(new MemoryStream(data), encoding, true))
            {
                return reader.ReadToEnd();
            }
        }

        private static string ErrorPage(string address, string message)
        {
            return "<html><head><title>Page not loaded</title></head><body><h1>Page not loaded</h1><p>"
                + WebUtility.HtmlEncode(address) + "</p><p>" + WebUtility.HtmlEncode(message) + "</p></body></html>";
        }
    }
}
