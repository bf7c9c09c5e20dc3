/*
 * Holds the app's small helper types: a set of search filters, a dated flight price record, HTML
 * parsers, HTTP helpers, an update sequence and HTML style records. ChunqiuHtmlDocumentData reads
 * a WinForms HtmlDocument and appends what it finds to lists the caller passes in. NetRequest
 * sends a GET or a form POST, saves the response text to a new temp file and hands back its path.
 * TaobaoHtmlStyle.Init fills one static list of HStyle records from an XML resource and makes the
 * first one current. VersionThreadClass calls VersionUpdate and then reports progress back to the
 * MainForm it was given.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.IO;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;

namespace LannoTia
{
    /// <summary>
    /// 内部搜索结点
    /// </summary>
    class UserSearchNode
    {
        /// <summary>
        /// 宝贝名称
        /// </summary>
        public string TextBabyName
        {
            get { return textBabyName; }
            set { textBabyName = value; }
        }

        /// <summary>
        /// 价格范围(起始价格)
        /// </summary>
        public string TextPriceStart
        {
            get { return textPriceStart; }
            set { textPriceStart = value; }
        }


        /// <summary>
        /// 价格范围(截止价格)
        /// </summary>
        public string TextPriceEnd
        {
            get { return textPriceEnd; }
            set { textPriceEnd = value; }
        }

        /// <summary>
        /// 所在地
        /// </summary>
        public string TextNickArea
        {
            get { return textNickArea; }
            set { textNickArea = value; }
        }

        /// <summary>
        /// 信用范围（起始信用）
        /// </summary>
        public string TextCreditStart
        {
            get { return textCreditStart; }
            set { textCreditStart = value; }
        }

        /// <summary>
        /// 信用范围(截止信用)
        /// </summary>
        public string TextCreditEnd
        {
            get { return textCreditEnd; }
            set { textCreditEnd = value; }
        }

        /// <summary>
        /// 排序方式
        /// 以下2组数据配套,第一组为freesold且value为freesold------pricerange---price
        /// 第二组:creditup|creditdowm|pricedown|priceup+value为其中任意1个,
        /// 即:creditup|pricedown或者creditup|priceup等------其中1组即可,不能混合
        /// </summary>
        public string TextSortType
        {
            get { return textSortType; }
            set { textSortType = value; }
        }

        /// <summary>
        /// 有否保障
        /// </summary>
        public bool TextGuarantee
        {
            get { return textGuarantee; }
            set { textGuarantee = value; }
        }


        /// <summary>
        /// 宝贝类目ID
        /// </summary>
        public string TextCid
        {
            get { return textCid; }
            set { textCid = value; }
        }

        /// <summary>
        /// 页号(非必须参数)
        /// </summary>
        public string PageNo
        {
            get { return pageNo; }
            set { pageNo = value; }
        }

        /// <summary>
        /// Every filter starts as an empty string and the guarantee flag as false, which is the
        /// same state Clear restores, so a new node and a cleared node are alike.
        /// </summary>
        private string textBabyName = string.Empty;
        private string textPriceStart = string.Empty;
        private string textPriceEnd = string.Empty;
        private string textNickArea = string.Empty;
        private string textCreditStart = string.Empty;
        private string textCreditEnd = string.Empty;
        private string textSortType = string.Empty;
        private bool textGuarantee = false;
        private string textCid = string.Empty;
        private string pageNo = string.Empty;


        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            // Puts the filters back to their starting values: texts empty, no guarantee.
            textBabyName = string.Empty;
            textPriceStart = string.Empty;
            textPriceEnd = string.Empty;
            textNickArea = string.Empty;
            textCreditStart = string.Empty;
            textCreditEnd = string.Empty;
            textSortType = string.Empty;
            textGuarantee = false;
            textCid = string.Empty;
            pageNo = string.Empty;
        }
    }


    /// <summary>
    /// 春秋航空机票价格类
    /// </summary>
    class FlightPrice
    {
        /// <summary>
        /// 出发日期
        /// </summary>
        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// 周
        /// </summary>
        public string Week
        {
            get { return week; }
            set { week = value; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public int Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// GetPrices fills these: Date and Week hold text taken from the page, and Price holds the
        /// amount after the currency sign and grouping are removed.
        /// </summary>
        private string date = string.Empty;
        private string week = string.Empty;
        private int price = 0;
    }

    /// <summary>
    /// 春秋航空的html
    /// </summary>
    class ChunqiuHtmlDocumentData
    {
        /// <summary>
        /// 航班价格标签
        /// </summary>
        static string flightFromPriceTag = "datelist go";

        /// <summary>
        /// 解析匹配航班价格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static bool GetFromPrices(HtmlDocument doc, ref List<FlightPrice> datas)
        {
            // Results are appended to datas, which is never cleared here, so a true result means
            // the list holds something, possibly only entries from earlier calls.
            return GetPrices(doc, ref datas, flightFromPriceTag);
        }

        /// <summary>
        /// 航班标签
        /// </summary>
        static string flightFromTag = "frmBooking";
        /// <summary>
        /// 解析匹配航班
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static bool GetFromFlights(HtmlDocument doc, ref List<List<string>> datas)
        {
            // Here the tag is an element id, not a class name, because GetFlights looks it up with
            // GetElementById.
            return GetFlights(doc, ref datas, flightFromTag);
        }

        private static bool GetPrices(HtmlDocument doc,ref List<FlightPrice> datas, string tag)
        {
            //找到主检测结点
            HtmlElementCollection dls = doc.GetElementsByTagName("dl");
            HtmlElement tagEle = null;
            foreach (HtmlElement ele in dls)
            {
                // On a WinForms HtmlElement the class attribute is read through the name
                // "classname". The comparison is against the whole value, so a dl whose class
                // holds further names besides the tag is not matched.
                if (ele.GetAttribute("classname") == tag)
                {
                    tagEle = ele;
                    // Only the first matching list is parsed.
                    break;
                }
            }

            if (tagEle == null)
            {
                // When no list matches, datas is left unchanged.
                return false;
            }

            //匹配结点
            FlightPrice data;
            string text;
            System.Text.RegularExpressions.Regex reg;
            int pos;

            string week;
            string date;
            string prices;

            // Each child of the list is one date entry. For example, the text "03-15 周五 ￥1,450"
            // gives Week "周五", Date "03-15" and Price 1450.
            foreach (HtmlElement ele in tagEle.Children)
            {
                data = new FlightPrice();            
                text = ele.InnerText;

                //匹配星期
                reg = new System.Text.RegularExpressions.Regex("周[^\\s]", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                week = reg.Match(text).Value.Trim();
                data.Week = week;

                //匹配日期
                pos = text.IndexOf(week);
                date = text.Substring(0, pos).Trim();
                data.Date = date;

                //匹配价格
                reg = new System.Text.RegularExpressions.Regex("￥[0-9,\\s]+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                prices = reg.Match(text).Value.Trim();
                // An entry with no ￥ amount is dropped completely, even though its week and date
                // were already read.
                if (prices.Length <= 0)
                {
                    continue;
                }

                // The amount may be grouped with commas or spaces, as in "1,450".
                prices = System.Text.RegularExpressions.Regex.Replace(prices.Substring("￥".Length), "[,\\s]", "");

                // Any amount Convert.ToInt32 still rejects drops that whole entry instead of
                // failing the parse.
                try
                {
                    data.Price = Convert.ToInt32(prices);
                }
                catch
                {
                    continue;
                }

                // Only entries with a parsed price reach the list.
                datas.Add(data);
            }

            return (datas.Count > 0);

        }

        /// <summary>
        /// Expects each child of the element to wrap exactly one element, which in turn wraps more
        /// than one group. Each group's children, minus its first, become one list of strings.
        /// </summary>
        private static bool GetFlights(HtmlDocument doc, ref List<List<string>> datas, string tag)
        {
            //找到主检测结点
            HtmlElement tagEle = doc.GetElementById(tag);

            if (tagEle == null)
            {
                return false;
            }

            //匹配结点
            foreach (HtmlElement ele in tagEle.Children)
            {
                if ((ele.Children.Count != 1)
                    || (ele.Children[0].Children.Count != 1)
                    || (ele.Children[0].Children[0].Children.Count <= 1))
                {
                    // A child of any other shape makes the whole call return false, but lists
                    // already added from earlier children remain in datas.
                    return false;
                }
                HtmlElementCollection tbodys = ele.Children[0].Children[0].Children;

                for (int i = 0; i < tbodys.Count; i++)
                {
                    HtmlElementCollection trs = tbodys[i].Children;

                    List<string> values = new List<string>();
                    // Starting at 1 skips each group's first child. A group with four children
                    // therefore yields three strings, one per element's inner text.
                    for (int j = 1; j < trs.Count; j++)
                    {
                        values.Add(trs[j].InnerText);
                    }
                    datas.Add(values);
                }
            }
            
            return (datas.Count > 0);

        }


        
    }

    /// <summary>
    /// 网络请求
    /// </summary>
    class NetRequest
    {
        /// <summary>
        /// post请求
        /// </summary>
        /// <param name="param"></param>
        /// <param name="url"></param>
        /// <param name="htmlPath"></param>
        /// <returns></returns>
        public static bool Post(string[] param, string url, ref string htmlPath)
        {
            // When there are no parameters or the URL is empty, the method returns false before
            // any request is built.
            if ((param.Length <= 0) || url == string.Empty)
            {
                return false;
            }

            // Each entry is joined as given, so callers must supply ready name=value pairs;
            // nothing here escapes them.
            string paramstr = string.Join("&", param);

            //创建访问
            System.Net.HttpWebRequest httpRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
            //设置超时
            httpRequest.Timeout = 10000;
            //发送数据方式
            httpRequest.Method = "POST";
            // The request uses a 10-second timeout and no keep-alive. The body is GBK-encoded, and
            // ContentLength is set from its GBK byte count before the request stream is opened, so
            // both places must use the same encoding.
            httpRequest.KeepAlive = false;
            //发送数据长度
            httpRequest.ContentLength = Encoding.GetEncoding("gbk").GetByteCount(paramstr);
            //发送数据类型
            httpRequest.ContentType = "application/x-www-form-urlencoded";

            //发送数据
            try
            {
                // Opening the stream starts the request. Any failure while sending the body
                // returns false.
                Stream sendStream = httpRequest.GetRequestStream();
                byte[] paramBytes = Encoding.GetEncoding("gbk").GetBytes(paramstr);
                sendStream.Write(paramBytes, 0, paramBytes.Length);
                sendStream.Close();
                sendStream.Dispose();
            }
            catch
            {
                return false;
            }

            return GetHtml(httpRequest, ref htmlPath);
        }

        /// <summary>
        /// Get请求
        /// </summary>
        /// <param name="param"></param>
        /// <param name="url"></param>
        /// <param name="htmlPath"></param>
        /// <returns></returns>
        public static bool Get(string[] param, string url, ref string htmlPath)
        {
            if ((param.Length <= 0) || url == string.Empty)
            {
                return false;
            }

            // The joined parameters become the query string, as in url?a=1&b=2. GET sends no body.
            string paramstr = string.Format("{0}?{1}",url, string.Join("&", param));
            
            //创建访问
            System.Net.HttpWebRequest httpRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(paramstr);
            //设置超时
            httpRequest.Timeout = 10000;
            //发送数据方式
            httpRequest.Method = "GET";
            //发送数据类型
            httpRequest.ContentType = "application/x-www-form-urlencoded";

            return GetHtml(httpRequest, ref htmlPath);
        }

        /// <summary>
        /// 获取页面html
        /// </summary>
        /// <param name="httpRequest"></param>
        /// <param name="htmlPath"></param>
        /// <returns></returns>
        private static bool GetHtml(System.Net.HttpWebRequest httpRequest, ref string htmlPath)
        {
            // Reads the whole response as one string and writes it to a new temp file. That file
            // is not deleted here, so whoever receives htmlPath owns it.
            try
            {
                //接收数据
                // The reply is always read as UTF-8, whatever charset the server declares.
                string taobaoHtml;
                using (System.Net.WebResponse httpResp = httpRequest.GetResponse())
                using (StreamReader httpStream = new StreamReader(httpResp.GetResponseStream(), Encoding.GetEncoding("utf-8")))
                {
                    taobaoHtml = httpStream.ReadToEnd();
                }

                //获取网页数据
                htmlPath = Path.GetTempFileName();
                using (StreamWriter sw = new StreamWriter(htmlPath))
                {
                    sw.Write(taobaoHtml);
                }
            }
            catch
            {
                // If the write fails after the temp file was created, htmlPath already names that
                // file even though false is returned.
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// 版本更新主线程
    /// </summary>
    class VersionThreadClass
    {
        //主窗体
        MainForm mainForm;

        public VersionThreadClass(MainForm mf)
        {
            mainForm = mf;
        }

        /// <summary>
        /// Steps run in order: Check, then StartUpdate, then GetNewVer, then UpdateFinish with
        /// GetNewVer's result. When Check returns false, the form is never called.
        /// </summary>
        public void UpdateProc()
        {
            if (!VersionUpdate.Check())
            {
                return;
            }

            mainForm.StartUpdate();

            bool result = VersionUpdate.GetNewVer(mainForm);
            mainForm.UpdateFinish(result);
        }
    }



    /// <summary>
    /// html样式类
    /// </summary>
    class HStyle
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 头部
        /// </summary>
        public string Head
        {
            get { return head; }
            set { head = value; }
        }

        /// <summary>
        /// 身体模板
        /// </summary>
        public string BodyFormat
        {
            get { return bodyFormat; }
            set { bodyFormat = value; }
        }

        /// <summary>
        /// 插入部分
        /// </summary>
        public string Insert
        {
            get { return insert; }
            set { insert = value; }
        }

        /// <summary>
        /// 内容模板
        /// </summary>
        public string ContentFormat
        {
            get { return contentFormat; }
            set { contentFormat = value; }
        }

        /// <summary>
        /// 结尾部分
        /// </summary>
        public string Tail
        {
            get { return tail; }
            set { tail = value; }
        }


        /// <summary>
        /// Init fills each part from the child node of the same name.
        /// </summary>
        string name = string.Empty;
        string head = string.Empty;
        string bodyFormat = string.Empty;
        string insert = string.Empty;
        string contentFormat = string.Empty;
        string tail = string.Empty;
    }

    /// <summary>
    /// 所有样式类
    /// </summary>
    class TaobaoHtmlStyle
    {
        /// <summary>
        /// 所有样式
        /// </summary>
        static List<HStyle> styles = new List<HStyle>();
        /// <summary>
        /// One list is shared across the whole process and filled by Init.
        /// </summary>
        internal static List<HStyle> Styles
        {
            get { return TaobaoHtmlStyle.styles; }
            set { TaobaoHtmlStyle.styles = value; }
        }

        /// <summary>
        /// 当前样式
        /// </summary>
        static HStyle curStyles = new HStyle();
        /// <summary>
        /// Until Init succeeds, the current style is a fresh HStyle with every part empty.
        /// </summary>
        internal static HStyle CurStyles
        {
            get { return TaobaoHtmlStyle.curStyles; }
            set { TaobaoHtmlStyle.curStyles = value; }
        }

        /// <summary>
        /// 从资源载入样式
        /// </summary>
        public static bool Init()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // If the resource is not well-formed XML, Init returns false without touching
                // Styles or CurStyles.
                doc.LoadXml(LannoTia.Properties.Resources.taobaoHtmlStyle);
            }
            catch (Exception)
            {
                return false;
            }

            // The root element must be named "xml". Without it, nothing is loaded and the result
            // is false.
            XmlNode node = doc.SelectSingleNode("xml");
            if (node != null)
            {
                XmlNodeList cNodes = node.ChildNodes;
                foreach (XmlNode cNode in cNodes)
                {
                    // Only comment nodes are skipped. Every other child, whatever its element
                    // name, becomes a style.
                    if (cNode.Name == "#comment")
                    {
                        continue;
                    }

                    HStyle hs = new HStyle();
                    hs.Name = MyApi.GetXmlNodeString(cNode, "name", "");
                    hs.Head = MyApi.GetXmlNodeString(cNode, "head", "");
                    hs.BodyFormat = MyApi.GetXmlNodeString(cNode, "bodyFormat", "");
                    hs.Insert = MyApi.GetXmlNodeString(cNode, "insert", "");
                    hs.ContentFormat = MyApi.GetXmlNodeString(cNode, "contentFormat", "");
                    hs.Tail = MyApi.GetXmlNodeString(cNode, "tail", "");

                    // Styles are appended without clearing the list, so calling Init a second time
                    // adds duplicates after the first set.
                    Styles.Add(hs);
                }

                // Because the list is shared, this count and Styles[0] include styles from any
                // earlier call.
                if(Styles.Count > 0)
                {
                    // The first style in file order becomes the current style.
                    CurStyles = Styles[0];
                    return true;
                }
            }

            return false;
        }

    }
}
