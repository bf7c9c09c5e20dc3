// Stand-in for the outside sites LannoTia calls (the Taobao open API, the airline's fare search and the
// program's portal), written for LannoTia. This file answers the Taobao open API at
// http://gw.api.taobao.com/router/rest from data/taobao.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace WebSites
{
    internal class TaobaoSite
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly string[] CreditGroups = { "heart", "diamond", "crown", "goldencrown" };

        private readonly List<Category> categories = new List<Category>();
        private readonly Dictionary<string, Seller> sellers = new Dictionary<string, Seller>();
        private readonly List<Item> items = new List<Item>();

        public TaobaoSite(string dataFile)
        {
            XElement root = XDocument.Load(dataFile).Root;
            AddCategories(root.Element("categories"), 0);
            foreach (XElement e in root.Element("sellers").Elements("seller"))
            {
                Seller seller = new Seller
                {
                    Nick = (string)e.Attribute("nick"),
                    UserId = (long)e.Attribute("user_id"),
                    Level = (int)e.Attribute("level"),
                    GoodNum = (long?)e.Attribute("good_num"),
                    TotalNum = (long?)e.Attribute("total_num"),
                    State = (string)e.Attribute("state"),
                    City = (string)e.Attribute("city"),
                    Guarantee = (bool)e.Attribute("guarantee"),
                };
                sellers.Add(seller.Nick, seller);
            }
            foreach (XElement e in root.Element("items").Elements("item"))
            {
                items.Add(new Item
                {
                    Id = (int)e.Attribute("id"),
                    Cid = (long)e.Attribute("cid"),
                    Seller = sellers[(string)e.Attribute("seller")],
                    Title = (string)e.Attribute("title"),
                    Price = (decimal)e.Attribute("price"),
                    Volume = (int)e.Attribute("volume"),
                    Rate = (decimal)e.Attribute("rate"),
                });
            }
        }

        public SiteResponse Answer(SiteRequest request)
        {
            if (request.Path != "/router/rest")
            {
                return SiteResponse.Text(404, "No such address: " + request.Path);
            }
            // Only the method and the search parameters are read; app_key, timestamp, sign and
            // format are ignored and no signature is checked. The Taobao open API rejects a
            // request whose app key or signature is missing or wrong, and it answers in JSON when
            // format=json is sent. This stub accepts any such request and always answers in XML.
            Dictionary<string, string> p = request.Parameters(Encoding.UTF8);
            string method = Param(p, "method");
            switch (method)
            {
                case "taobao.taobaoke.items.get":
                    return SiteResponse.Xml(ItemsGet(p));
                case "taobao.users.get":
                    return SiteResponse.Xml(UsersGet(p));
                case "taobao.itemcats.get":
                    return SiteResponse.Xml(ItemcatsGet(p));
                case "":
                    return SiteResponse.Xml(Error(21, "Missing Method"));
                default:
                    return SiteResponse.Xml(Error(22, "Invalid Method: " + method));
            }
        }

        private XElement ItemsGet(Dictionary<string, string> p)
        {
            string keyword = Param(p, "keyword");
            string area = Param(p, "area");
            long cid;
            long.TryParse(Param(p, "cid"), NumberStyles.Integer, Inv, out cid);
            HashSet<long> cids = cid == 0 ? null : CategoryAndBelow(cid);
            decimal startPrice = Number(p, "start_price", decimal.MinValue);
            decimal endPrice = Number(p, "end_price", decimal.MaxValue);
            int startCredit = CreditLevel(Param(p, "start_credit"), 1);
            int endCredit = CreditLevel(Param(p, "end_credit"), 20);
            bool guarantee = Param(p, "guarantee").Equals("true", StringComparison.OrdinalIgnoreCase);

            List<Item> found = items.Where(item =>
                item.Title.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0
                && (cids == null || cids.Contains(item.Cid))
                && item.Price >= startPrice && item.Price <= endPrice
                && item.Seller.Location.IndexOf(area, StringComparison.Ordinal) >= 0
                && item.Seller.Level >= startCredit && item.Seller.Level <= endCredit
                && (!guarantee || item.Seller.Guarantee)).ToList();
            found = Sort(found, Param(p, "sort"));

            int pageNo = (int)Math.Min(100000, Math.Max(1, Number(p, "page_no", 1)));
            int pageSize = (int)Math.Min(100, Math.Max(1, Number(p, "page_size", 40)));
            XElement list = new XElement("taobaoke_items");
            foreach (Item item in found.Skip((pageNo - 1) * pageSize).Take(pageSize))
            {
                decimal commission = Math.Round(item.Price * item.Rate / 100, 2, MidpointRounding.AwayFromZero);
                list.Add(new XElement("taobaoke_item",
                    new XElement("title", item.Title),
                    new XElement("nick", item.Seller.Nick),
                    new XElement("pic_url", "http://shop-portal.example/pic/" + item.Id + ".jpg"),
                    new XElement("price", item.Price.ToString("0.00", Inv)),
                    new XElement("click_url", "http://shop-portal.example/item.php?id=" + item.Id),
                    new XElement("shop_click_url", "http://shop-portal.example/shop.php?user_id=" + item.Seller.UserId),
                    new XElement("seller_credit_score", item.Seller.Level),
                    new XElement("item_location", item.Seller.Location),
                    new XElement("volume", item.Volume),
                    new XElement("commission_rate", (item.Rate * 100).ToString("0.00", Inv)),
                    new XElement("commission", commission.ToString("0.00", Inv)),
                    new XElement("commission_volume", (commission * item.Volume).ToString("0.00", Inv))));
            }
            // A page with no items has no item list; the program then says nothing was found.
            return new XElement("taobaoke_items_get_response", new XElement("total_results", found.Count),
                list.HasElements ? list : null);
        }

        /// <summary>
        /// Orders by the sort key; equal keys, and an absent or unknown sort, keep item id order.
        /// </summary>
        private static List<Item> Sort(List<Item> found, string sort)
        {
            IEnumerable<Item> byId = found.OrderBy(item => item.Id);
            switch (sort)
            {
                case "commissionRate_desc": return byId.OrderByDescending(item => item.Rate).ToList();
                case "price_asc": return byId.OrderBy(item => item.Price).ToList();
                case "price_desc": return byId.OrderByDescending(item => item.Price).ToList();
                case "credit_desc": return byId.OrderByDescending(item => item.Seller.Level).ToList();
                case "credit_asc": return byId.OrderBy(item => item.Seller.Level).ToList();
                case "commissionNum_desc": return byId.OrderByDescending(item => item.Volume).ToList();
                case "commissionNum_asc": return byId.OrderBy(item => item.Volume).ToList();
                default: return byId.ToList();
            }
        }

        private XElement UsersGet(Dictionary<string, string> p)
        {
            XElement users = new XElement("users");
            foreach (string nick in Param(p, "nicks").Split(',').Select(n => n.Trim()).Distinct())
            {
                Seller seller;
                if (!sellers.TryGetValue(nick, out seller))
                {
                    continue;
                }
                users.Add(new XElement("user",
                    new XElement("user_id", seller.UserId),
                    new XElement("nick", seller.Nick),
                    new XElement("seller_credit",
                        new XElement("level", seller.Level),
                        new XElement("score", seller.GoodNum),
                        new XElement("total_num", seller.TotalNum),
                        new XElement("good_num", seller.GoodNum)),
                    new XElement("location",
                        new XElement("state", seller.State),
                        new XElement("city", seller.City))));
            }
            return new XElement("users_get_response", users);
        }

        private XElement ItemcatsGet(Dictionary<string, string> p)
        {
            long parent;
            long.TryParse(Param(p, "parent_cid"), NumberStyles.Integer, Inv, out parent);
            XElement cats = new XElement("item_cats");
            foreach (Category cat in categories.Where(c => c.ParentCid == parent).OrderBy(c => c.SortOrder))
            {
                cats.Add(new XElement("item_cat",
                    new XElement("cid", cat.Cid),
                    new XElement("parent_cid", cat.ParentCid),
                    new XElement("name", cat.Name),
                    new XElement("is_parent", categories.Any(c => c.ParentCid == cat.Cid) ? "true" : "false"),
                    new XElement("sort_order", cat.SortOrder)));
            }
            return new XElement("itemcats_get_response", cats);
        }

        private static XElement Error(int code, string msg)
        {
            return new XElement("error_response", new XElement("code", code), new XElement("msg", msg));
        }

        private void AddCategories(XElement parent, long parentCid)
        {
            int order = 0;
            foreach (XElement e in parent.Elements("category"))
            {
                Category cat = new Category
                {
                    Cid = (long)e.Attribute("cid"),
                    ParentCid = parentCid,
                    Name = (string)e.Attribute("name"),
                    SortOrder = ++order,
                };
                categories.Add(cat);
                AddCategories(e, cat.Cid);
            }
        }

        private HashSet<long> CategoryAndBelow(long cid)
        {
            HashSet<long> found = new HashSet<long> { cid };
            bool grew = true;
            while (grew)
            {
                grew = false;
                foreach (Category cat in categories)
                {
                    if (found.Contains(cat.ParentCid) && found.Add(cat.Cid))
                    {
                        grew = true;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// "3crown" is 2 * 5 + 3 = 13; an empty or unknown key gives the fallback.
        /// </summary>
        private static int CreditLevel(string key, int fallback)
        {
            Match m = Regex.Match(key, "^([1-5])([a-z]+)$");
            int group = m.Success ? Array.IndexOf(CreditGroups, m.Groups[2].Value) : -1;
            return group < 0 ? fallback : group * 5 + int.Parse(m.Groups[1].Value, Inv);
        }

        private static string Param(Dictionary<string, string> p, string name)
        {
            string value;
            return p.TryGetValue(name, out value) ? value.Trim() : string.Empty;
        }

        private static decimal Number(Dictionary<string, string> p, string name, decimal fallback)
        {
            decimal value;
            return decimal.TryParse(Param(p, name), NumberStyles.Number, Inv, out value) ? value : fallback;
        }

        private class Category
        {
            public long Cid { get; set; }
            public long ParentCid { get; set; }
            public string Name { get; set; }
            public int SortOrder { get; set; }
        }

        private class Seller
        {
            public string Nick { get; set; }
            public long UserId { get; set; }
            public int Level { get; set; }
            public long? GoodNum { get; set; }
            public long? TotalNum { get; set; }
            public string State { get; set; }
            public string City { get; set; }
            public bool Guarantee { get; set; }

            public string Location
            {
                get { return State == City ? State : State + " " + City; }
            }
        }

        private class Item
        {
            public int Id { get; set; }
            public long Cid { get; set; }
            public Seller Seller { get; set; }
            public string Title { get; set; }
            public decimal Price { get; set; }
            public int Volume { get; set; }
            public decimal Rate { get; set; }
        }
    }
}
