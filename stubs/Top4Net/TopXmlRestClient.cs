// Stand-in for the Taobao open platform .NET client (Top4Net), written for LannoTia from its callers;
// not the vendor's code. Posts one signed call to the REST address and returns the reply's XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Taobao.Top.Api.Request;
using Top4Net;

namespace Taobao.Top.Api
{
    public class TopXmlRestClient
    {
        private string serverUrl;
        private string appKey;
        private string appSecret;

        public TopXmlRestClient(string serverUrl, string appKey, string appSecret)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
        }

        /// <summary>
        /// Sends the request as a form-encoded POST and returns the body; a failed call throws
        /// TopException.
        /// </summary>
        public string GetResponse(DynamicTopRequest request)
        {
            SortedDictionary<string, string> parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> pair in request.TextParameters)
            {
                if (!string.IsNullOrEmpty(pair.Value))
                    parameters[pair.Key] = pair.Value;
            }
            parameters["method"] = request.ApiName;
            parameters["app_key"] = appKey;
            parameters["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            parameters["v"] = "2.0";
            parameters["format"] = "xml";
            parameters["sign_method"] = "md5";
            parameters["sign"] = Sign(parameters, appSecret);

            List<string> fields = new List<string>();
            foreach (KeyValuePair<string, string> pair in parameters)
                fields.Add(pair.Key + "=" + Uri.EscapeDataString(pair.Value));
            byte[] body = Encoding.UTF8.GetBytes(string.Join("&", fields.ToArray()));

            try
            {
                HttpWebRequest http = (HttpWebRequest)WebRequest.Create(serverUrl);
                http.Method = "POST";
                http.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                http.ContentLength = body.Length;
                using (Stream stream = http.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                using (WebResponse response = http.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (WebException e)
            {
                throw new TopException(e.Message, e);
            }
        }

        /// <summary>
        /// MD5 of the secret, each parameter as name + value in name order, and the secret, as
        /// upper-case hex.
        /// </summary>
        private static string Sign(IDictionary<string, string> parameters, string secret)
        {
            StringBuilder text = new StringBuilder(secret);
            foreach (KeyValuePair<string, string> pair in parameters)
                text.Append(pair.Key).Append(pair.Value);
            text.Append(secret);

            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()));
                StringBuilder hex = new StringBuilder();
                foreach (byte b in hash)
                    hex.Append(b.ToString("X2"));
                return hex.ToString();
            }
        }
    }
}
