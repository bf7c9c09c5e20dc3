/*
 * Drives the fare-watch form and its helpers, mostly through reflection on private members. The
 * end-to-end test runs a search in a fresh application domain and current folder against the local
 * sites, then collects the written report and the popup texts. The other tests call private
 * parsing, merging, report-building, price-check and date-sampling methods directly on a form made
 * with a null argument. The merging and report tests first point Config.ChunqiuHtmlPath at a new
 * folder and call ChunqiuHtmlStyle.Init.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Xunit;

namespace LannoTia.Tests
{
    public class FareWatchTests
    {
        [Fact]
        public void SearchReportsTheWeekAndTheFlightsMarksCheapFaresAndTellsTheUser()
        {
            string[] result = null;
            // The search runs in its own domain so MainForm and the static settings start afresh.
            // The domain hands back three strings: the report file, the first popup's text, and
            // the popup text after the sites go away (null if no second popup came).
            TestSupport.InNewCurrentFolder(() => result = (string[])TestSupport.InNewDomain(SearchShanghaiToXian));
            string report = result[0];

            // Shanghai to Xi'an: the lowest fare of a day is under 400 from Monday to Thursday.
            Assert.Equal(7, Regex.Matches(report, "<td>周.</td>").Count);
            Assert.Equal(4, Regex.Matches(report, "★符合期望价格").Count);
            Assert.Contains("<th>航班</th>", report);
            foreach (string flight in new[] { "9C8837", "9C8839", "9C8841" })
                Assert.Contains("<td>" + flight + "</td>", report);
            Assert.Equal("符合您条件的机票已经找到，请您查看", result[1]);
            // With the site down, the search still ends and says so.
            Assert.Equal("符合您条件的机票没有找到，抱歉", result[2]);
        }

        static void SearchShanghaiToXian()
        {
            // The portal's update file announces version 2.09, and the using block stops the sites
            // once the search is over.
            using (TestSupport.StartSites("2.09"))
            {
                MainForm main = new MainForm();
                main.Show();
                TabControl tabs = TestSupport.Field<TabControl>(main, "tabControl");
                TabPage farePage = tabs.TabPages.Cast<TabPage>().First(page => page.Controls[0] is ChunqiuPlaneForm);
                ChunqiuPlaneForm form = (ChunqiuPlaneForm)farePage.Controls[0];
                TaobaoForm taobao = TestSupport.Field<TaobaoForm>(main, "taobaoForm");
                // The fare form is not touched until the Taobao page has filled its category tree,
                // which marks start-up loading as done.
                if (!TestSupport.PumpUntil(() => TestSupport.Field<DevComponents.AdvTree.AdvTree>(taobao, "leftTree").Nodes.Count > 0))
                    throw new TimeoutException("the pages did not load");

                tabs.SelectedTab = farePage;
                TestSupport.Field<ComboBoxEx>(form, "cbbFromCity").Text = "上海";
                TestSupport.Field<ComboBoxEx>(form, "cbbToCity").Text = "西安";
                TestSupport.Field<IntegerInput>(form, "dreamPrice").Value = 400;
                // The last test shows that a checked btnCheckSearchTime makes StartSearch sample a
                // date range. Both boxes are cleared here.
                TestSupport.Field<CheckBoxX>(form, "btnCheckAutoSearch").Checked = false;
                TestSupport.Field<CheckBoxX>(form, "btnCheckSearchTime").Checked = false;
                TestSupport.Field<ButtonX>(form, "btnSearch").PerformClick();

                Func<ShowForm> popup = () => Application.OpenForms.OfType<ShowForm>().LastOrDefault();
                // A ShowForm popup marks the end of the search. Fetching the fares may take longer
                // than the default 30 seconds, so the wait is 60.
                if (!TestSupport.PumpUntil(() => popup() != null, 60000))
                    throw new TimeoutException("no popup");
                // The report file is read now, before the second search can rewrite it; slot 2 is
                // filled later.
                string[] result = { File.ReadAllText(Config.ChunqiuHtmlPath), popup().Controls[0].Text, null };

                ShowForm first = popup();
                // Requests now go to a closed port, so the search has to end on its own.
                // IsStopThread is awaited before the second click so that the click starts a new
                // search.
                TestSupport.NoSites();
                if (!TestSupport.PumpUntil(() => form.IsStopThread))
                    throw new TimeoutException("the search did not end");
                TestSupport.Field<ButtonX>(form, "btnSearch").PerformClick();
                // A popup other than the first marks the end of the second search. If none comes
                // within 60 seconds, result[2] stays null and the test's last assertion fails.
                if (TestSupport.PumpUntil(() => popup() != first, 60000))
                    result[2] = popup().Controls[0].Text;
                TestSupport.SetResult(result);
                main.Close();
            }
        }

        /// <summary>
        /// Builds a fare with only a date and a price; Week is left unset.
        /// </summary>
        static FlightPrice Fare(string date, int price)
        {
            FlightPrice fare = new FlightPrice();
            fare.Date = date;
            fare.Price = price;
            return fare;
        }

        [Fact]
        public void FaresMergedByDateKeepTheFirstPrice()
        {
            // Two pages are parsed into one form. 2026-12-18 appears in both, first at 500 and
            // then at 300, and the merged list keeps 500; 12-17 and 12-19 each appear once.
            Config.ChunqiuHtmlPath = Path.Combine(TestSupport.NewFolder(), "chunqiu.html");
            ChunqiuHtmlStyle.Init();
            ChunqiuPlaneForm form = new ChunqiuPlaneForm(null);
            foreach (string page in new[] { "<dd>2026-12-17 周四 ￥500</dd><dd>2026-12-18 周五 ￥500</dd>",
                "<dd>2026-12-18 周五 ￥300</dd><dd>2026-12-19 周六 ￥300</dd>" })
            {
                // tmpDoc is replaced for each page, so ParseTmpWebbrowse reads it as if the
                // browser had just loaded it.
                TestSupport.SetField(form, "tmpDoc", TestSupport.LoadPage("<dl class=\"datelist go\">" + page + "</dl>"));
                TestSupport.Invoke(form, "ParseTmpWebbrowse");
            }

            Assert.Equal(new[] { "2026-12-17 500", "2026-12-18 500", "2026-12-19 300" },
                TestSupport.Field<List<FlightPrice>>(form, "flightFromPrices").Select(f => f.Date + " " + f.Price));
        }

        [Fact]
        public void FlightTextIsWrittenToTheReportAsText()
        {
            Config.ChunqiuHtmlPath = Path.Combine(TestSupport.NewFolder(), "chunqiu.html");
            ChunqiuHtmlStyle.Init();
            // The first row is the header. The second holds the cell text "<5", whose first
            // character is markup.
            List<List<string>> flights = new List<List<string>> { new List<string> { "航班", "余票" },
                new List<string> { "9C8837", "<5" } };

            TestSupport.Invoke(new ChunqiuPlaneForm(null), "BuildHtml", new List<FlightPrice> { Fare("2026-12-17", 357) }, flights);

            // The < comes out as &lt;, so the cell text cannot open a tag in the report.
            Assert.Contains("<td>&lt;5</td>", File.ReadAllText(Config.ChunqiuHtmlPath));
        }

        [Fact]
        public void TaskIsDoneWhenAFareIsAtOrUnderTheWantedPrice()
        {
            ChunqiuPlaneForm form = new ChunqiuPlaneForm(null);
            // The lowest fare here is 357.
            TestSupport.Field<List<FlightPrice>>(form, "flightFromPrices").AddRange(new[] { Fare("a", 420), Fare("b", 357) });
            IntegerInput dreamPrice = TestSupport.Field<IntegerInput>(form, "dreamPrice");

            // At 357 the fare equals the wanted price and the task counts as done; at 356 no fare
            // is at or under it.
            dreamPrice.Value = 357;
            Assert.True((bool)TestSupport.Invoke(form, "CheckTaskFinishState"));
            dreamPrice.Value = 356;
            Assert.False((bool)TestSupport.Invoke(form, "CheckTaskFinishState"));
        }

        [Fact]
        public void ARangeIsSampledEverySixDaysFromTheThirdAndTheChosenDateComesLast()
        {
            ChunqiuPlaneForm form = new ChunqiuPlaneForm(null);
            DateTime from = DateTime.Today.AddDays(1);
            TestSupport.Field<CheckBoxX>(form, "btnCheckSearchTime").Checked = true;
            TestSupport.Field<DateTimeInput>(form, "dateTimeAutoFrom").Value = from;
            TestSupport.Field<DateTimeInput>(form, "dateTimeAutoTo").Value = from.AddDays(20);
            TestSupport.Field<DateTimeInput>(form, "dateTimeFrom").Value = from.AddDays(9);

            TestSupport.Invoke(form, "StartSearch");

            // The range runs from tomorrow (day 0) to day 20, and the chosen date is day 9.
            // Sampling gives days 3, 9 and 15 (day 21 is past the end). Day 9 is the chosen date,
            // so it appears once, at the end: 3, 15, 9.
            Assert.Equal(new[] { from.AddDays(3), from.AddDays(15), from.AddDays(9) },
                TestSupport.Field<List<DateTime>>(form, "requestTask"));
        }
    }
}
