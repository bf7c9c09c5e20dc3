/*
 * Runs a Taobao item search through the TOP REST gateway, adds seller data from a second users
 * request, and writes the results as an HTML page to Config.TaobaoHtmlPath. SearchTaoBaoItems
 * drives the flow: it builds the search request from a UserSearchNode and parses the XML reply
 * into TbHtmlNode entries. It then calls GetNickInfo to fill in address, credit level, good rate
 * and user id, and BuildHtml to render the page. The page count is shared static state that only a
 * first search sets, so a first-page call must come before paging calls that rely on
 * HtmlPageTotal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevComponents.AdvTree;
using System.Xml;
using System.IO;
using Taobao.Top.Api;
using System.Web;

namespace LannoTia
{
    /// <summary>
    /// 提供处理淘宝网API的方法
    /// </summary>
    class TbApi
    {
        /// <summary>
        /// Number of result pages, at most 50; it keeps its previous value until a first search
        /// reads a response root.
        /// </summary>
        public static int HtmlPageTotal
        {
            get { return TbApi.htmlPageTotal; }
            set { TbApi.htmlPageTotal = value; }
        }

        /// <summary>
        /// 搜索出符合要求的淘宝数据
        /// </summary>
        /// <param name="isFirstSearch">是否是第一页</param>
        /// <returns></returns>
        public static bool SearchTaoBaoItems(bool isFirstSearch, UserSearchNode node)
        {
            //"所有地区"
            node.TextNickArea = (node.TextNickArea == "所有地区") ? String.Empty : node.TextNickArea;
            // When both category and keyword are empty, category 0 is sent; this change and the
            // area reset above are written back into the caller's node.
            if (node.TextCid == String.Empty && node.TextBabyName == String.Empty)
                node.TextCid = @"0";

            TopXmlRestClient client = new TopXmlRestClient(@"http://gw.api.taobao.com/router/rest",
                Config.AppKey, Config.AppSecret);
            Taobao.Top.Api.Request.DynamicTopRequest req = new Taobao.Top.Api.Request.DynamicTopRequest("taobao.taobaoke.items.get");
            req.AddTextParameter("fields", "title,nick,pic_url,price,click_url,shop_click_url,seller_credit_score," +
                                "item_location,volume,commission_rate,commission,commission_volume");
            req.AddTextParameter("nick", Config.Username);
            req.AddTextParameter("keyword", node.TextBabyName);
            req.AddTextParameter("start_price", node.TextPriceStart);
            req.AddTextParameter("end_price", node.TextPriceEnd);
            req.AddTextParameter("area", node.TextNickArea);
            req.AddTextParameter("start_credit", node.TextCreditStart);
            req.AddTextParameter("end_credit", node.TextCreditEnd);
            req.AddTextParameter("sort", UiApi.MapSort(node.TextSortType));
            req.AddTextParameter("cid", node.TextCid);
            req.AddTextParameter("page_no", node.PageNo);
            // The page size is fixed at serachPageSize (40), and the page-count arithmetic below
            // depends on the same value.
            req.AddTextParameter("page_size", serachPageSize.ToString());
            
            // The guarantee parameter is added only when requested; otherwise it is left out
            // rather than sent as false.
            if (node.TextGuarantee)
            {
                req.AddTextParameter("guarantee", "true");
            }
            
            string xml = String.Empty;
            try
            {
                // Any transport or gateway exception ends the search with false before the HTML
                // file is touched.
                xml = client.GetResponse(req);
            }
            catch (Exception)
            {
                return false;
            }

            
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                xmldoc.LoadXml(xml);
            }
            catch (Exception)
            {
                return false;
            }

            // When the reply has no such root element, root is null and the method returns false,
            // leaving the previous page and page count in place.
            XmlNode root = xmldoc.SelectSingleNode("taobaoke_items_get_response");
            if (root != null)
            {
                if (isFirstSearch)     //第一次查询需要根据查询总量设置检索页面总量
                {
                    string resCount = MyApi.GetXmlNodeString(root, "total_results", "");
                    htmlPageTotal = MyApi.StringToInt(resCount, 0);

                    //显示所有结果分的总数
                    int mod = htmlPageTotal % serachPageSize;
                    htmlPageTotal = htmlPageTotal / serachPageSize;
                    htmlPageTotal += (mod > 0) ? 1 : 0;
                    htmlPageTotal = Math.Min(htmlMaxPageTotal, htmlPageTotal);
                    
                }

                root = root["taobaoke_items"];
                if (root != null)
                {
                    XmlNodeList items = root.ChildNodes;
                    // BuildHtml opens the file in append mode, so the old page must be deleted
                    // first or the new results would be added after it.
                    FileInfo fi = new FileInfo(Config.TaobaoHtmlPath);
                    if(fi.Exists)
                    {
                        fi.Delete();
                    }
                    
                    List<TbHtmlNode> tbItems = new List<TbHtmlNode>();
                    for (int i = 0; i < items.Count; ++i)
                    {
                        TbHtmlNode hn = new TbHtmlNode();
                        hn.ItemUrl = MyApi.GetXmlNodeString(items[i], "click_url", "");
                        hn.Commission = MyApi.StringToDouble(MyApi.GetXmlNodeString(items[i], "commission", ""), 0);
                        hn.Address = MyApi.GetXmlNodeString(items[i], "item_location", "");
                        hn.Nick = MyApi.GetXmlNodeString(items[i], "nick", "");
                        hn.ImageUrl = MyApi.GetXmlNodeString(items[i], "pic_url", "");
                        hn.Price = MyApi.GetXmlNodeString(items[i], "price", "");
                        // This level image from the search reply is provisional; GetNickInfo
                        // replaces it when the seller lookup succeeds.
                        hn.Level = GetLevelGif(MyApi.GetXmlNodeString(items[i], "seller_credit_score", ""));
                        hn.ShopUrl = MyApi.GetXmlNodeString(items[i], "shop_click_url", "");
                        hn.Title = MyApi.GetXmlNodeString(items[i], "title", "");
                        hn.SaleTotal = MyApi.GetXmlNodeString(items[i], "volume", "");
                        tbItems.Add(hn);
                    }
                    
                    // Failures while adding seller data are silent, so the page is still built
                    // from the search data alone.
                    GetNickInfo(ref tbItems);
                    BuildHtml(tbItems, isFirstSearch);
                    
                    return true;
                }
            }
            
            return false;

        }


        /// <summary>
        /// 根据"TaobaoItems"列表生成相对应的HTML网页
        /// </summary>
        /// <param name="tbItems"></param>
        /// <param name="isFirstSearch"></param>
        private static void BuildHtml(List<TbHtmlNode> tbItems, bool isFirstSearch)
        {
            // Appends, relying on SearchTaoBaoItems having deleted the file; the page is the head,
            // the body tag with the background color, the insert block, one ContentFormat entry
            // per item, and the tail.
            StreamWriter sw = new StreamWriter(Config.TaobaoHtmlPath, true, Encoding.UTF8);
            sw.WriteLine(TaobaoHtmlStyle.CurStyles.Head);
            sw.WriteLine(String.Format(TaobaoHtmlStyle.CurStyles.BodyFormat, ScreenColor.GetRGBString(ScreenColor.ItemWebbrowseBKColor)));
            sw.WriteLine(TaobaoHtmlStyle.CurStyles.Insert);
            
            foreach (TbHtmlNode node in tbItems)
            {
                string msgAddress = GetMsgAddress(node.Nick);
                // The eleven arguments are positional and must match the placeholders in
                // ContentFormat; text fields are HTML-encoded, msgAddress is URL-encoded by
                // GetMsgAddress, and Level goes in as GetLevelGif returned it.
                sw.WriteLine(String.Format(TaobaoHtmlStyle.CurStyles.ContentFormat, 
                    HttpUtility.HtmlEncode(node.ItemUrl), HttpUtility.HtmlEncode(node.ImageUrl), HttpUtility.HtmlEncode(node.Title),
                    HttpUtility.HtmlEncode(node.ShopUrl), HttpUtility.HtmlEncode(node.Nick), msgAddress, HttpUtility.HtmlEncode(node.Price), 
                    HttpUtility.HtmlEncode(node.Address), node.Level, HttpUtility.HtmlEncode(node.GoodRate), HttpUtility.HtmlEncode(node.SaleTotal)));
            }

            sw.WriteLine(TaobaoHtmlStyle.CurStyles.Tail);
            sw.Close();
           
        }

        /// <summary>
        /// 获取店主的地址、等级、好评率及用户ID
        /// </summary>
        /// <param name="tbItems"></param>
        private static void GetNickInfo(ref List<TbHtmlNode> tbItems)
        {
            //筛选NICK列表
            List<string> nickRec = new List<string>();
            // Nicks are joined in first-seen order without repeats, so items by a, b, a give "a,b"
            // once the trailing comma is trimmed, and each seller is requested only once.
            string nicks = String.Empty;
            foreach (TbHtmlNode node in tbItems)
            {
                //去除相同的ID
                bool find = false;
                foreach (string nick in nickRec)
                {
                    if (nick == node.Nick)
                    {
                        find = true;
                        break;
                    }
                }
                if (!find)
                {
                    nickRec.Add(node.Nick);
                    nicks += String.Format("{0},", node.Nick);
                }
            }

            //去除"，"号
            nicks = nicks.TrimEnd(new char[] { ',' });

            TopXmlRestClient client = new TopXmlRestClient(@"http://gw.api.taobao.com/router/rest",
               Config.AppKey, Config.AppSecret);
            Taobao.Top.Api.Request.DynamicTopRequest req = new Taobao.Top.Api.Request.DynamicTopRequest("taobao.users.get");
            req.AddTextParameter("fields", "seller_credit,location,nick,user_id");
            // All sellers go into a single users request; on any failure the method returns and
            // the items keep the values from the search reply.
            req.AddTextParameter("nicks", nicks);
            string xmlNickResponse = string.Empty;
            try
            {
                xmlNickResponse = client.GetResponse(req);
            }
            catch (Exception)
            {
                return;
            }

            XmlDocument xmldoc = new XmlDocument();
            try
            {
                xmldoc.LoadXml(xmlNickResponse);
            }
            catch (Exception)
            {
                return;
            }

            XmlNode root = xmldoc.SelectSingleNode("users_get_response");
            if (root == null)
                return;
            root = root["users"];
            if (root == null)
                return;

            XmlNodeList rootList = root.ChildNodes;
            foreach (XmlNode node in rootList)
            {
                // One returned user may match several items from the same seller, so every
                // matching index is collected and updated.
                XmlElement el = node["nick"];
                List<int> TbItemsIndex = new List<int>();
                for (int i = 0; i < tbItems.Count; ++i)
                {
                    if (el.InnerText == tbItems[i].Nick)
                    {
                        TbItemsIndex.Add(i);
                    }
                }

                //如果在列表中找到
                if (TbItemsIndex.Count > 0)
                {
                    foreach (int index in TbItemsIndex)
                    {
                        // The seller's location fills only items whose search reply gave no
                        // address; state and city are joined with a space unless they are equal:
                        // state A with city B gives "A B", state A with city A gives "A", and an
                        // empty state gives just the city.
                        if (String.Empty == tbItems[index].Address)
                        {
                            el = node["location"];
                            tbItems[index].Address = MyApi.GetXmlElementString(el, "state", "");
                            string city = MyApi.GetXmlElementString(el, "city", "");
                            if (tbItems[index].Address != city)
                            {
                                tbItems[index].Address += (tbItems[index].Address != String.Empty) ? " " : "";
                                tbItems[index].Address += city;
                            }
                        }
                        
                        //取等级信息
                        el = node["seller_credit"];
                        // This overwrites the level that the search set from seller_credit_score.
                        tbItems[index].Level = GetLevelGif(MyApi.GetXmlElementString(el, "level", ""));
                        //取好评
                        double total = MyApi.StringToDouble(MyApi.GetXmlElementString(el, "total_num", ""), 0);
                        double good = MyApi.StringToDouble(MyApi.GetXmlElementString(el, "good_num", ""), 0);
                        // A seller with no ratings keeps an unchanged GoodRate, which avoids a
                        // division by zero; otherwise 95 good of 100 total formats as 95%.
                        if (total >= 1.0)
                        {
                            good = good / total;
                            tbItems[index].GoodRate = good.ToString("0%");
                        }

                        tbItems[index].UserId = MyApi.GetXmlNodeString(node, "user_id", "");
                        
                    }
                }
            }

                
        }
        /// <summary>
        /// 获得店主对应的留言地址
        /// </summary>
        /// <param name="nick"></param>
        /// <returns></returns>
        private static string GetMsgAddress(string nick)
        {
            // The nick is turned into UTF-8 bytes before URL encoding, so non-ASCII nicks become
            // percent-escaped UTF-8 sequences.
            string url = string.Empty;
            byte[] buf = Encoding.UTF8.GetBytes(nick);
            url = HttpUtility.UrlEncode(buf);
            return url;
        }

        /// <summary>
        /// 將級別轉換為信用圖片
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string GetLevelGif(string level)
        {

            string gif = string.Empty;
            // Levels 1 to 20 map to four tiers of five icons each; any other text, including an
            // empty string from a missing field, yields "blank".
            switch (level)
            {
            case "1":
                gif = "http://pics.taobaocdn.com/newrank/s_red_1.gif";
                break;
            case "2":
                gif = "http://pics.taobaocdn.com/newrank/s_red_2.gif";
                break;
            case "3":
                gif = "http://pics.taobaocdn.com/newrank/s_red_3.gif";
                break;
            case "4":
                gif = "http://pics.taobaocdn.com/newrank/s_red_4.gif";
                break;
            case "5":
                gif = "http://pics.taobaocdn.com/newrank/s_red_5.gif";
                break;
            case "6":
                gif = "http://pics.taobaocdn.com/newrank/s_blue_1.gif";
                break;
            case "7":
                gif = "http://pics.taobaocdn.com/newrank/s_blue_2.gif";
                break;
            case "8":
                gif = "http://pics.taobaocdn.com/newrank/s_blue_3.gif";
                break;
            case "9":
                gif = "http://pics.taobaocdn.com/newrank/s_blue_4.gif";
                break;
            case "10":
                gif = "http://pics.taobaocdn.com/newrank/s_blue_5.gif";
                break;
            case "11":
                gif = "http://pics.taobaocdn.com/newrank/s_cap_1.gif";
                break;
            case "12":
                gif = "http://pics.taobaocdn.com/newrank/s_cap_2.gif";
                break;
            case "13":
                gif = "http://pics.taobaocdn.com/newrank/s_cap_3.gif";
                break;
            case "14":
                gif = "http://pics.taobaocdn.com/newrank/s_cap_4.gif";
                break;
            case "15":
                gif = "http://pics.taobaocdn.com/newrank/s_cap_5.gif";
                break;
            case "16":
                gif = "http://pics.taobaocdn.com/newrank/s_crown_1.gif";
                break;
            case "17":
                gif = "http://pics.taobaocdn.com/newrank/s_crown_2.gif";
                break;
            case "18":
                gif = "http://pics.taobaocdn.com/newrank/s_crown_3.gif";
                break;
            case "19":
                gif = "http://pics.taobaocdn.com/newrank/s_crown_4.gif";
                break;
            case "20":
                gif = "http://pics.taobaocdn.com/newrank/s_crown_5.gif";
                break;
            default:
                gif = "blank";
                break;
            }

            return gif;
        }

        /// <summary>
        /// Must equal the page_size sent with each search, because the page count is derived from
        /// it.
        /// </summary>
        private static int serachPageSize = 40;
        /// <summary>
        /// Upper bound applied to the page count computed on a first search.
        /// </summary>
        private static int htmlMaxPageTotal = 50;//从第1页开始到50页
        /// <summary>
        /// Shared between calls and written only by first searches.
        /// </summary>
        private static int htmlPageTotal = 0;
    }
}
