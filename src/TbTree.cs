/*
 * Builds a two-level product category tree from the Taobao taobao.itemcats.get API: it first
 * requests the categories under parent id "0", then sends one more request for each of those
 * categories' children. Load replaces both the root node and the name-to-category map; each node's
 * Tag holds its TbTreeNode. Any failed request gives an empty list, so a failure leaves out
 * branches instead of throwing. Only first-level nodes get icons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DevComponents.AdvTree;
using Taobao.Top.Api;

namespace LannoTia
{
    /// <summary>
    /// 淘宝宝贝类目树
    /// </summary>
    class TbTree
    {
        /// <summary>
        /// 类目树的根结点
        /// </summary>
        public Node TreeNode
        {
            // Load replaces the instance, so a reference taken before a reload keeps the old tree.
            get { return treeNode; }
        }

        /// <summary>
        /// 结点名称到类目的映射
        /// </summary>
        public Dictionary<string, TbTreeNode> TreeItemMap
        {
            get { return treeItemMap; }
        }

        /// <summary>
        /// 从淘宝API载入一级类目及其子类目, 一级类目的图标取自imageList("类目ID.png")
        /// </summary>
        public void Load(ImageList imageList)
        {
            // Each call starts a fresh root and map, so reloading does not add duplicates.
            treeNode = new Node();
            treeNode.Text = "宝贝类目";
            treeItemMap = new Dictionary<string, TbTreeNode>();

            foreach (TbTreeNode top in GetItemCats("0"))
            {
                Node node = AddNode(treeNode, top);
                // The icon key is the category id followed by ".png"; a category with no matching
                // image stays without an icon.
                string key = top.Cid + ".png";
                if (imageList != null && imageList.Images.ContainsKey(key))
                {
                    node.ImageKey = key;
                }

                // With N first-level categories this makes N+1 requests in all, one after another
                // on the calling thread.
                foreach (TbTreeNode child in GetItemCats(top.Cid))
                {
                    AddNode(node, child);
                }
            }
        }

        private Node AddNode(Node parent, TbTreeNode item)
        {
            Node node = new Node();
            node.Text = item.Name;
            node.Tag = item;
            parent.Nodes.Add(node);
            // The indexer overwrites existing entries, so when two categories share a name the one
            // added last wins.
            treeItemMap[item.Name] = item;
            return node;
        }

        /// <summary>
        /// 取parentCid下的类目, 调用失败时返回空列表
        /// </summary>
        private static List<TbTreeNode> GetItemCats(string parentCid)
        {
            List<TbTreeNode> cats = new List<TbTreeNode>();

            TopXmlRestClient client = new TopXmlRestClient(@"http://gw.api.taobao.com/router/rest",
                Config.AppKey, Config.AppSecret);
            Taobao.Top.Api.Request.DynamicTopRequest req = new Taobao.Top.Api.Request.DynamicTopRequest("taobao.itemcats.get");
            req.AddTextParameter("fields", "cid,parent_cid,name,is_parent,sort_order");
            req.AddTextParameter("parent_cid", parentCid);

            XmlDocument xmldoc = new XmlDocument();
            try
            {
                // The catch covers both a failed request and a response that is not valid XML.
                xmldoc.LoadXml(client.GetResponse(req));
            }
            catch (Exception)
            {
                return cats;
            }

            // A response without this element, such as an error reply, also yields an empty list.
            XmlNode root = xmldoc.SelectSingleNode("itemcats_get_response/item_cats");
            if (root == null)
                return cats;

            foreach (XmlNode cat in root.ChildNodes)
            {
                TbTreeNode item = new TbTreeNode();
                item.Cid = MyApi.GetXmlNodeString(cat, "cid", "");
                item.ParentId = MyApi.GetXmlNodeString(cat, "parent_cid", "");
                item.Name = MyApi.GetXmlNodeString(cat, "name", "");
                // Only the exact text "true" counts as a parent category; anything else gives
                // false.
                item.IsParent = (MyApi.GetXmlNodeString(cat, "is_parent", "") == "true");
                item.SortOrder = MyApi.GetXmlNodeString(cat, "sort_order", "");
                cats.Add(item);
            }
            return cats;
        }

        /// <summary>
        /// Initialized so that both properties return empty, non-null values before Load has run.
        /// </summary>
        private Node treeNode = new Node();
        private Dictionary<string, TbTreeNode> treeItemMap = new Dictionary<string, TbTreeNode>();
    }
}
