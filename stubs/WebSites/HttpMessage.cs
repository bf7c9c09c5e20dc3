// Stand-in for the outside sites LannoTia calls (the Taobao open API, the airline's fare search and the
// program's portal), written for LannoTia. This file reads requests, writes replies and decodes form data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace WebSites
{
    /// <summary>
    /// One HTTP/1.1 request. Host is lower case without port, taken from an absolute-form target
    /// (as proxied clients send) or else from the Host header. Query is the raw text after '?'.
    /// </summary>
    internal class SiteRequest
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public string Method { get; private set; }
        public string Host { get; private set; }
        public string Path { get; private set; }
        public string Query { get; private set; }
        public Dictionary<string, string> Headers { get; private set; }
        public byte[] Body { get; private set; }

        /// <summary>
        /// The query string and form body pairs together, decoded with the given encoding.
        /// Body pairs win over query pairs of the same name.
        /// </summary>
        public Dictionary<string, string> Parameters(Encoding encoding)
        {
            Dictionary<string, string> pairs = Form.Parse(Latin1.GetBytes(Query), encoding);
            foreach (KeyValuePair<string, string> pair in Form.Parse(Body, encoding))
            {
                pairs[pair.Key] = pair.Value;
            }
            return pairs;
        }

        /// <summary>
        /// Reads a request from the stream, or returns null when the peer sent nothing usable.
        /// </summary>
        public static SiteRequest Read(Stream stream)
        {
            BufferedStream input = new BufferedStream(stream);
            string head = ReadHead(input);
            if (head == null)
            {
                return null;
            }
            string[] lines = head.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] requestLine = lines[0].Split(' ');
            if (requestLine.Length < 2)
            {
                return null;
            }

            SiteRequest request = new SiteRequest();
            request.Method = requestLine[0].ToUpperInvariant();
            request.Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                {
                    request.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                }
            }

            string target = requestLine[1];
            string host;
            if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                string rest = target.Substring("http://".Length);
                int slash = rest.IndexOf('/');
                host = slash < 0 ? rest : rest.Substring(0, slash);
                target = slash < 0 ? "/" : rest.Substring(slash);
            }
            else
            {
                request.Headers.TryGetValue("Host", out host);
            }
            host = host ?? string.Empty;
            int port = host.IndexOf(':');
            request.Host = (port < 0 ? host : host.Substring(0, port)).ToLowerInvariant();

            int question = target.IndexOf('?');
            request.Path = question < 0 ? target : target.Substring(0, question);
            request.Query = question < 0 ? string.Empty : target.Substring(question + 1);

            string expect;
            if (request.Headers.TryGetValue("Expect", out expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
            {
                byte[] goOn = Latin1.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(goOn, 0, goOn.Length);
            }
            request.Body = ReadBody(input, request.Headers);
            return request;
        }

        /// <summary>
        /// The request line and headers up to the empty line, as Latin-1 text.
        /// </summary>
        private static string ReadHead(Stream input)
        {
            MemoryStream head = new MemoryStream();
            int matched = 0;
            while (head.Length < 65536)
            {
                int b = input.ReadByte();
                if (b < 0)
                {
                    return null;
                }
                if (b == '\r')
                {
                    continue;
                }
                head.WriteByte((byte)b);
                matched = b == '\n' ? matched + 1 : 0;
                if (matched == 2)
                {
                    return Latin1.GetString(head.ToArray()).Trim();
                }
            }
            return null;
        }

        private static byte[] ReadBody(Stream input, Dictionary<string, string> headers)
        {
            string value;
            if (headers.TryGetValue("Content-Length", out value))
            {
                return ReadExactly(input, int.Parse(value, CultureInfo.InvariantCulture));
            }
            return new byte[0];
        }

        private static byte[] ReadExactly(Stream input, int count)
        {
            byte[] data = new byte[count];
            int done = 0;
            while (done < count)
            {
                int read = input.Read(data, done, count - done);
                if (read <= 0)
                {
                    throw new IOException("The request body ended early.");
                }
                done += read;
            }
            return data;
        }
    }

    /// <summary>
    /// A reply: status, content type and body. Always sent with Content-Length and Connection: close.
    /// </summary>
    internal class SiteResponse
    {
        public int Status { get; set; }
        public string ContentType { get; set; }
        public byte[] Body { get; set; }

        public static SiteResponse Html(string html)
        {
            return new SiteResponse { Status = 200, ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(html) };
        }

        public static SiteResponse Xml(XElement root)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + root.ToString(SaveOptions.DisableFormatting);
            return new SiteResponse { Status = 200, ContentType = "text/xml; charset=utf-8", Body = Encoding.UTF8.GetBytes(xml) };
        }

        public static SiteResponse Text(int status, string text)
        {
            return new SiteResponse { Status = status, ContentType = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(text + "\n") };
        }

        public void Write(Stream output)
        {
            string head = string.Format(CultureInfo.InvariantCulture,
                "HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: close\r\n\r\n",
                Status, Reason(Status), ContentType, Body.Length);
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            output.Write(headBytes, 0, headBytes.Length);
            output.Write(Body, 0, Body.Length);
            output.Flush();
        }

        private static string Reason(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 400: return "Bad Request";
                case 404: return "Not Found";
                default: return "Internal Server Error";
            }
        }
    }

    /// <summary>
    /// Decodes "a=1&amp;b=2" form data. Splitting is done on the raw bytes, so values sent as raw GBK or
    /// UTF-8 bytes and percent-encoded values both decode with the given encoding; '+' is a space.
    /// </summary>
    internal static class Form
    {
        public static Dictionary<string, string> Parse(byte[] data, Encoding encoding)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>(StringComparer.Ordinal);
            int start = 0;
            while (start < data.Length)
            {
                int end = Array.IndexOf(data, (byte)'&', start);
                if (end < 0)
                {
                    end = data.Length;
                }
                int equals = Array.IndexOf(data, (byte)'=', start, end - start);
                if (end > start)
                {
                    string name = Decode(data, start, (equals < 0 ? end : equals) - start, encoding);
                    string value = equals < 0 ? string.Empty : Decode(data, equals + 1, end - equals - 1, encoding);
                    pairs[name] = value;
                }
                start = end + 1;
            }
            return pairs;
        }

        /// <summary>
        /// Mono's UrlDecode with an offset skips escapes, so each part is decoded on its own.
        /// </summary>
        private static string Decode(byte[] data, int offset, int count, Encoding encoding)
        {
            byte[] part = new byte[count];
            Array.Copy(data, offset, part, 0, count);
            return HttpUtility.UrlDecode(part, encoding);
        }
    }
}
