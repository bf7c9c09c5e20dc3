/*
 * Scrapes ticket rows from a loaded HTML document into Ticket objects. GetTickets takes the first
 * ul element whose classname attribute is "transfer_inf_list" and reads each of its children as
 * one row. A row with at least five child elements becomes a Ticket, with its five text fields
 * taken from those children in order and its Url from the link in the first. Each Ticket is
 * appended to the list the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace LannoTia
{
    class KuxunTrainHtmlDocumentData
    {
        public static bool GetTickets(HtmlDocument doc, ref List<Ticket> datas, string urlPrefix)
        {
            HtmlElementCollection hec = doc.GetElementsByTagName("ul");
            HtmlElement he_transfer_inf_list = null;
            foreach (HtmlElement he in hec)
            {
                if (he.GetAttribute("classname") == "transfer_inf_list")
                {
                    he_transfer_inf_list = he;
                    break;
                }
            }
            // With no matching list, datas is left untouched and false is returned.
            if (he_transfer_inf_list == null)
                return false;

            HtmlElementCollection hec_li = null;
            Ticket ticket = null;
            int nextPosition;
            Regex reg = null;

            foreach (HtmlElement he in he_transfer_inf_list.Children)
            {
                // Rows with fewer than five children are skipped, because the field reads below
                // index children 0 through 4.
                if (he.Children == null ||
                    he.Children.Count < 5)
                    continue;
                hec_li = he.Children;

                ticket = new Ticket();
                nextPosition = 0;
                // Any failure while reading the link is swallowed, so a first cell without an A
                // element still yields a ticket whose Url stays empty.
                try
                {
                    ticket.Url = hec_li[0].GetElementsByTagName("A")[0].GetAttribute("href");
                    reg = new Regex("file:///[A-Za-z]:", RegexOptions.IgnoreCase);
                    ticket.Url = reg.Replace(ticket.Url, urlPrefix);
                    reg = new Regex("url=[^&,*]+", RegexOptions.IgnoreCase);
                    reg.Match(ticket.Url, 4).Value.Replace("url=", "");
                }
                catch { }
                ticket.Title = hec_li[nextPosition++].InnerText;//title--0
                ticket.Type = hec_li[nextPosition++].InnerText;//type--1
                ticket.Roadway = hec_li[nextPosition++].InnerText;//roadway--2
                ticket.Date = hec_li[nextPosition++].InnerText;//date--3
                ticket.UpdateTime = hec_li[nextPosition++].InnerText;//updatetime--4
                datas.Add(ticket);
            }
            // datas is never cleared here, so this is also true when the list already held tickets
            // before the call, even if this document added none.
            return datas.Count > 0;
        }

        /// <summary>
        /// Holds one scraped row; every property starts as an empty string rather than null.
        /// </summary>
        public class Ticket
        {
            private string title = string.Empty;
            public string Title
            {
                get { return title; }
                set { title = value; }
            }

            private string type = string.Empty;
            public string Type
            {
                get { return type; }
                set { type = value; }
            }

            private string roadway = string.Empty;
            public string Roadway
            {
                get { return roadway; }
                set { roadway = value; }
            }

            private string date = string.Empty;
            public string Date
            {
                get { return date; }
                set { date = value; }
            }

            private string updateTime = string.Empty;
            public string UpdateTime
            {
                get { return updateTime; }
                set { updateTime = value; }
            }

            private string url = string.Empty;
            public string Url
            {
                get { return url; }
                set { url = value; }
            }
        }
    }
}
