/*
 * Turns small HTML bodies into real HtmlDocuments through TestSupport.LoadPage, then checks the
 * static parsers. These read daily fares from a dl list, flight rows from a booking form and
 * ticket rows from a ul. Each parser fills a list passed by ref and returns a bool.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LannoTia.Tests
{
    public class ParserTests
    {
        [Fact]
        public void FaresAreReadOnePerDaySkippingDaysWithoutAUsablePrice()
        {
            // The 12-18 entry has no ￥ amount and is dropped. Each of the others keeps its date,
            // weekday and price.
            HtmlDocument doc = TestSupport.LoadPage("<dl class=\"datelist go\"><dd>2026-12-17 周四 ￥357</dd>" +
                "<dd>2026-12-18 周五 无航班</dd><dd>2026-12-19 周六 ￥1,450</dd><dd>2026-12-20 周日 ￥1 020</dd></dl>");
            List<FlightPrice> fares = new List<FlightPrice>();

            Assert.True(ChunqiuHtmlDocumentData.GetFromPrices(doc, ref fares));
            // Amounts grouped with a comma or a space are read whole.
            Assert.Equal(new[] { "2026-12-17 周四 357", "2026-12-19 周六 1450", "2026-12-20 周日 1020" },
                fares.Select(f => f.Date + " " + f.Week + " " + f.Price));

            // The list is found by its whole class.
            fares.Clear();
            doc = TestSupport.LoadPage("<dl class=\"datelist\"><dd>2026-12-17 周四 ￥357</dd></dl>");
            // Here the class lacks "go", so no list matches and the call returns false.
            Assert.False(ChunqiuHtmlDocumentData.GetFromPrices(doc, ref fares));
        }

        [Fact]
        public void FlightRowsAreCopiedWithoutTheirFirstCellUntilAWronglyShapedChild()
        {
            HtmlDocument doc = TestSupport.LoadPage("<form id=\"frmBooking\"><div><table><tbody>" +
                "<tr><th>选择</th><th>航班</th><th>起飞</th></tr>" +
                "<tr><td><input type=\"radio\" /></td><td>9C8837</td><td>07:30</td></tr>" +
                "</tbody></table></div><div><p>a</p><p>b</p></div></form>");
            List<List<string>> flights = new List<List<string>>();

            // The second div holds two p elements instead of a table, so parsing stops there and
            // returns false. The rows already read stay in the list.
            Assert.False(ChunqiuHtmlDocumentData.GetFromFlights(doc, ref flights));
            Assert.Equal(2, flights.Count);
            // The first cell of each row is dropped: the header cell in row 0 and the radio-button
            // cell in row 1.
            Assert.Equal(new[] { "航班", "起飞" }, flights[0]);
            Assert.Equal(new[] { "9C8837", "07:30" }, flights[1]);
        }

        [Fact]
        public void TicketRowsWithFewerThanFiveChildrenAreSkipped()
        {
            HtmlDocument doc = TestSupport.LoadPage("<ul class=\"transfer_inf_list\">" +
                "<li><span><a href=\"t.html\">K21 转让</a></span><span>硬卧</span><span>上海-西安</span>" +
                "<span>12月20日</span><span>10分钟前</span></li><li><span>K22</span><span>硬座</span></li></ul>");
            List<KuxunTrainHtmlDocumentData.Ticket> tickets = new List<KuxunTrainHtmlDocumentData.Ticket>();

            // The second li has only two spans, fewer than five, and is skipped. Url is the raw
            // href t.html, unchanged by the address passed as the third argument.
            Assert.True(KuxunTrainHtmlDocumentData.GetTickets(doc, ref tickets, "http://shop-portal.example"));
            KuxunTrainHtmlDocumentData.Ticket ticket = Assert.Single(tickets);
            Assert.Equal(new[] { "K21 转让", "硬卧", "上海-西安", "12月20日", "10分钟前", "t.html" },
                new[] { ticket.Title, ticket.Type, ticket.Roadway, ticket.Date, ticket.UpdateTime, ticket.Url });
        }
    }
}
