// Stand-in for the outside sites LannoTia calls (the Taobao open API, the airline's fare search and the
// program's portal), written for LannoTia. This file answers the airline's fare search at
// http://www.china-sss.com/AirFlights/SearchFlights from data/routes.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WebSites
{
    internal class FareSite
    {
        private static readonly string[] WeekdayNames = { "周一", "周二", "周三", "周四", "周五", "周六", "周日" };

        private readonly Dictionary<string, string> cityNames = new Dictionary<string, string>();
        private readonly Dictionary<string, Route> routes = new Dictionary<string, Route>();

        public FareSite(string dataFile)
        {
            XElement root = XDocument.Load(dataFile).Root;
            foreach (XElement e in root.Element("cities").Elements("city"))
            {
                cityNames.Add((string)e.Attribute("code"), (string)e.Attribute("name"));
            }
            foreach (XElement e in root.Elements("route"))
            {
                Route route = new Route
                {
                    Percent = ((string)e.Attribute("percent")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(s => decimal.Parse(s, CultureInfo.InvariantCulture)).ToArray(),
                    Flights = e.Elements("flight").Select(f => new Flight
                    {
                        Number = (string)f.Attribute("number"),
                        Departs = (string)f.Attribute("departs"),
                        Arrives = (string)f.Attribute("arrives"),
                        BaseFare = (decimal)f.Attribute("fare"),
                        Days = (string)f.Attribute("days") ?? "1234567",
                    }).ToList(),
                };
                if (route.Percent.Length != 7)
                {
                    throw new FormatException("A route needs seven weekday percentages.");
                }
                routes.Add((string)e.Attribute("from") + "-" + (string)e.Attribute("to"), route);
            }
        }

        /// <summary>
        /// The body is GBK; the city codes pick the route (a city name stands in for a missing code).
        /// An unknown route, the same city at both ends or a bad date give the page with no fares.
        /// </summary>
        public SiteResponse Answer(SiteRequest request)
        {
            if (!request.Path.Equals("/AirFlights/SearchFlights", StringComparison.OrdinalIgnoreCase))
            {
                return SiteResponse.Text(404, "No such address: " + request.Path);
            }
            Dictionary<string, string> p = request.Parameters(Encoding.GetEncoding("gbk"));
            string from = CityCode(p, "OriCityCode", "OriCityName");
            string to = CityCode(p, "DestCityCode", "DestCityName");
            string dateText = Param(p, "FlightDate");
            DateTime date;
            bool dateOk = DateTime.TryParseExact(dateText, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            Route route;
            if (!dateOk || from == to || !routes.TryGetValue(from + "-" + to, out route))
            {
                route = null;
            }

            StringBuilder html = new StringBuilder();
            string title = string.Format("{0} - {1} {2}", CityName(from), CityName(to), dateText);
            html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(title)).Append("</title></head>\n<body>\n<h1>")
                .Append(WebUtility.HtmlEncode(title)).Append("</h1>\n");

            // The week around the date. Children are written without whitespace between them.
            html.Append("<dl class=\"datelist go\">");
            for (int offset = -3; route != null && offset <= 3; offset++)
            {
                DateTime day = date.AddDays(offset);
                decimal[] fares = route.Flights.Where(f => f.Operates(day)).Select(f => route.Fare(f, day)).ToArray();
                string price = fares.Length > 0 ? "￥" + fares.Min().ToString("0", CultureInfo.InvariantCulture) : "无航班";
                html.AppendFormat("<dd>{0} {1} {2}</dd>", day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), WeekdayName(day), price);
            }
            html.Append("</dl>\n");

            // The flights of the date: form > div > table > tbody > title row, then one row per flight.
            html.Append("<form id=\"frmBooking\" method=\"post\" action=\"/AirFlights/Booking\">");
            List<Flight> flights = route == null ? new List<Flight>() : route.Flights.Where(f => f.Operates(date)).ToList();
            if (flights.Count > 0)
            {
                html.Append("<div><table><tbody><tr><th>选择</th><th>航班</th><th>起飞</th><th>到达</th><th>价格</th></tr>");
                foreach (Flight f in flights)
                {
                    html.AppendFormat("<tr><td><input type=\"radio\" name=\"flight\" value=\"{0}\"></td><td>{0}</td><td>{1}</td><td>{2}</td><td>￥{3}</td></tr>",
                        f.Number, f.Departs, f.Arrives, route.Fare(f, date).ToString("0", CultureInfo.InvariantCulture));
                }
                html.Append("</tbody></table></div>");
            }
            html.Append("</form>\n</body></html>\n");
            return SiteResponse.Html(html.ToString());
        }

        private string CityCode(Dictionary<string, string> p, string codeName, string cityName)
        {
            string code = Param(p, codeName).ToUpperInvariant();
            if (code.Length == 0)
            {
                string name = Param(p, cityName);
                code = cityNames.Where(c => c.Value == name).Select(c => c.Key).FirstOrDefault() ?? string.Empty;
            }
            return code;
        }

        private string CityName(string code)
        {
            string name;
            return cityNames.TryGetValue(code, out name) ? name : code;
        }

        private static string Param(Dictionary<string, string> p, string name)
        {
            string value;
            return p.TryGetValue(name, out value) ? value.Trim() : string.Empty;
        }

        /// <summary>
        /// Monday is 0, Sunday 6.
        /// </summary>
        private static int WeekdayIndex(DateTime day)
        {
            return ((int)day.DayOfWeek + 6) % 7;
        }

        private static string WeekdayName(DateTime day)
        {
            return WeekdayNames[WeekdayIndex(day)];
        }

        private class Route
        {
            public decimal[] Percent { get; set; }
            public List<Flight> Flights { get; set; }

            public decimal Fare(Flight flight, DateTime day)
            {
                return Math.Round(flight.BaseFare * Percent[WeekdayIndex(day)] / 100, 0, MidpointRounding.AwayFromZero);
            }
        }

        private class Flight
        {
            public string Number { get; set; }
            public string Departs { get; set; }
            public string Arrives { get; set; }
            public decimal BaseFare { get; set; }
            public string Days { get; set; }

            public bool Operates(DateTime day)
            {
                return Days.IndexOf((char)('1' + WeekdayIndex(day))) >= 0;
            }
        }
    }
}
