/*
 * Exercises the Taobao item search, the category tree and the history of searched names. xUnit
 * makes a new instance for each test, so each test gets local sites started with update version
 * 2.09, and Dispose stops them. Search builds a UserSearchNode with a price range of 100 to 1000.
 * The search tests check the bool result, TbApi.HtmlPageTotal and the report written to
 * Config.TaobaoHtmlPath.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace LannoTia.Tests
{
    public class TaobaoTests : IDisposable
    {
        readonly WebSites.SiteServer sites = TestSupport.StartSites("2.09");

        public void Dispose()
        {
            sites.Dispose();
        }

        static UserSearchNode Search(string name, string creditStart, string creditEnd, string sort)
        {
            UserSearchNode node = new UserSearchNode();
            node.TextBabyName = name;
            node.TextPriceStart = "100";
            node.TextPriceEnd = "1000";
            node.TextNickArea = "所有地区";
            node.TextCreditStart = creditStart;
            node.TextCreditEnd = creditEnd;
            node.TextSortType = sort;
            node.PageNo = "1";
            return node;
        }

        [Fact]
        public void SearchPageHoldsTheMatchingItemsInOrderWithTheirSellers()
        {
            // The report goes to a new folder, and its style is set up before any search writes
            // it.
            Config.TaobaoHtmlPath = Path.Combine(TestSupport.NewFolder(), "taobao.html");
            TaobaoHtmlStyle.Init();
            UserSearchNode node = Search("连衣裙", "1diamond", "5diamond", "价格从高到低");
            node.TextNickArea = "上海";
            node.TextGuarantee = true;

            Assert.True(TbApi.SearchTaoBaoItems(true, node));
            Assert.Equal(1, TbApi.HtmlPageTotal);
            string page = File.ReadAllText(Config.TaobaoHtmlPath);
            // Two <tr> rows mean two items pass every filter, and the order of their names checks
            // the sort.
            Assert.Equal(2, Regex.Matches(page, "<tr>").Count);
            Assert.True(page.IndexOf("羊毛呢连衣裙") < page.IndexOf("真丝连衣裙"));
            // Level, good rate and location come from users.get.
            Assert.Contains("s_blue_2.gif", page);
            Assert.Contains("好评率 96%", page);
            Assert.Contains("<td>上海</td>", page);

            // 47 of the shoes are between 100 and 1000: two pages of 40.
            Assert.True(TbApi.SearchTaoBaoItems(true, Search("鞋", "1heart", "5goldencrown", "默认排序")));
            Assert.Equal(2, TbApi.HtmlPageTotal);
        }

        [Fact]
        public void SearchMatchingNothingOrWithNoSiteEndsAsNotFound()
        {
            // No item matches this name, so the search returns false even with the sites up. The
            // second call fails only because requests reach a closed port.
            Assert.False(TbApi.SearchTaoBaoItems(true, Search("手机", "1heart", "5goldencrown", "默认排序")));
            TestSupport.NoSites();
            Assert.False(TbApi.SearchTaoBaoItems(true, Search("鞋", "1heart", "5goldencrown", "默认排序")));
        }

        [Fact]
        public void TreeHoldsTheCategoriesWithTheTopOnesImages()
        {
            TbTree tree = new TbTree();
            // The tree is loaded with the form's image list, which supplies the top-level nodes'
            // ImageKey values.
            tree.Load(new TaobaoForm().treeImageList);

            Assert.Equal(6, tree.TreeNode.Nodes.Count);
            Node women = tree.TreeNode.Nodes[0];
            Assert.Equal("女装/女士精品", women.Text);
            Assert.Equal("16.png", women.ImageKey);
            Assert.Equal(new[] { "连衣裙", "毛衣", "T恤" }, new[] { women.Nodes[0].Text, women.Nodes[1].Text, women.Nodes[2].Text });
            // TreeItemMap finds a category by its text and gives its Cid.
            Assert.Equal("70001601", tree.TreeItemMap["连衣裙"].Cid);
        }

        [Fact]
        public void SearchedNamesAreKeptOnceNewestFirstTenAtMost()
        {
            TestSupport.InNewCurrentFolder(() =>
            {
                TaobaoForm form = new TaobaoForm();
                ComboBoxEx babyName = TestSupport.Field<ComboBoxEx>(form, "babyName");
                // The stored history is emptied so the checks depend only on the names entered
                // here.
                AppConfig.Object().Set("taobao_babyNames", "");
                // Empty names are not stored, and a repeated name is kept once, so these four
                // entries leave only 鞋.
                foreach (string name in new[] { "", "鞋", "", "鞋" })
                {
                    babyName.Text = name;
                    TestSupport.Invoke(form, "UpdateBabyNames");
                }
                Assert.Equal("鞋", AppConfig.Object().GetEx("taobao_babyNames"));

                // After eleven new names, n11 is newest and comes first. The limit of ten pushes
                // out n1 and the older 鞋.
                for (int i = 1; i <= 11; i++)
                {
                    babyName.Text = "n" + i;
                    TestSupport.Invoke(form, "UpdateBabyNames");
                }
                Assert.Equal("n11\nn10\nn9\nn8\nn7\nn6\nn5\nn4\nn3\nn2", AppConfig.Object().GetEx("taobao_babyNames"));
            });
        }
    }
}
