// Stand-in for the web hosts the client fetches itself: the RSS feeds under pub/rss (news,
// announcements, new shares, research reports; filtered by classid, market, stype, stockcode,
// category, source, author, induName, pubfrom/pubto, date (one day) and a word of the title,
// paged by size and startIndex; the channel description is the number of items; no classid takes every news class), the
// report and news pages, the newspapers' mastheads (pub/images/...jpg), the 尾盘猎庄 XML
// (html/wplz/<date>.xml), the canal binary feeds, the 经典F10 files (F10Data/JLF10/...) and the
// 私募揭密 files (CostEngine/PrivatePlacement/...) and the 信息地雷 feed (NewsMineA/NewsMine.jsp), on
// 127.0.0.1.
// Data: stubs/data/backend, and the daily K-lines of stubs/data/market for the 信息地雷's days.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using StandInServer.BackEnd;

namespace StandInServer.Web
{
    public class WebHost
    {
        private readonly Db db;
        private readonly HttpListener listener = new HttpListener();
        private readonly Quote.Market market;

        private WebHost(Db db, Quote.Market market)
        {
            this.db = db;
            this.market = market;
        }

        /// <summary>
        /// Serves on 127.0.0.1:port (0 takes a free port); returns the port.
        /// </summary>
        public static int Start(string data, int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            WebHost host = new WebHost(new Db(data), Quote.Market.Load(Path.GetFullPath(Path.Combine(data, "market"))));
            host.listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            host.listener.Start();
            Thread thread = new Thread(host.Run);
            thread.IsBackground = true;
            thread.Start();
            return port;
        }

        private void Run()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                NameValueCollection query = Query(context.Request.Url);
                string host = context.Request.Url.Authority;
                byte[] body;
                string type;
                if (path.StartsWith("/pub/rss/"))
                {
                    string media = Path.GetFileNameWithoutExtension(path);
                    if (path.StartsWith("/pub/rss/MediaNews/")) query["classid"] = media;
                    body = Encoding.UTF8.GetBytes(Feed(host, query));
                    type = "text/xml; charset=utf-8";
                }
                else if (path == "/pub/getRes.jsp" || path == "/pub/getNews.jsp")
                {
                    body = Encoding.UTF8.GetBytes(Page(path == "/pub/getRes.jsp", query["rid"] ?? query["id"]));
                    type = "text/html; charset=utf-8";
                }
                else if (path.StartsWith("/pub/images/") && path.EndsWith(".jpg"))
                {
                    body = Masthead(Path.GetFileNameWithoutExtension(path));
                    type = "image/jpeg";
                }
                else if (path.StartsWith("/html/wplz/"))
                {
                    body = Encoding.UTF8.GetBytes(Wplz(int.Parse(Path.GetFileNameWithoutExtension(path))));
                    type = "text/xml; charset=utf-8";
                }
                else if (path.Contains("/V_APOLLO_STOCKVALUE/"))
                {
                    body = Strategies(context.Request.Url.AbsolutePath + context.Request.Url.Query);
                    type = "application/octet-stream";
                }
                else if (path.Contains("/V_BS_THEMISFINRK/"))
                {
                    body = Encoding.UTF8.GetBytes(FinanceRating(context.Request.Url.AbsolutePath + context.Request.Url.Query));
                    type = "text/plain; charset=utf-8";
                }
                else if (path == "/NewsMineA/NewsMine.jsp")
                {
                    body = Encoding.UTF8.GetBytes(NewsMine(query["type"] == "E", query["code"]));
                    type = "text/xml; charset=utf-8";
                }
                else if (path.StartsWith("/CostEngine/PrivatePlacement/") && (body = PrivatePlacement(Path.GetFileNameWithoutExtension(path))) != null)
                {
                    type = "application/octet-stream";
                }
                else if (path.StartsWith("/F10Data/JLF10/") && (body = F10(path)) != null)
                {
                    type = "application/octet-stream";
                }
                else
                {
                    response.StatusCode = 404;
                    response.Close();
                    return;
                }
                response.ContentType = type;
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("web: " + ex);
                response.StatusCode = 500;
                response.Close();
            }
        }

        /// <summary>
        /// The query of a URL, also when it comes after the path with '&' and no '?' (as the
        /// canal feeds write it); decoded as UTF-8.
        /// </summary>
        private static NameValueCollection Query(Uri url)
        {
            NameValueCollection query = new NameValueCollection();
            string text = url.Query.TrimStart('?');
            foreach (string pair in text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) query[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return query;
        }

        #region RSS
        private class Item
        {
            public string Title, Link, Description, Category, Author, Guid, Enclosure;
            public int Length;
            public DateTime Date;
        }

        private static DateTime? ParseDate(string text)
        {
            DateTime date;
            return DateTime.TryParse(text, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : (DateTime?)null;
        }

        /// <summary>
        /// Research classes: 74 latest (all), 75 晨会纪要, 76 公司研究, 77 行业研究, 78 投资策略,
        /// 79 宏观研究, 80 基金研究, 81 债券研究, 82 港股研究, 83 权证研究, 84 股指期货; 129 the
        /// report download list.
        /// </summary>
        private static readonly Dictionary<int, string> ResearchClasses = new Dictionary<int, string>
        {
            { 74, null }, { 75, "晨会纪要" }, { 76, "公司研究" }, { 77, "行业研究" }, { 78, "投资策略" }, { 79, "宏观研究" },
            { 80, "基金研究" }, { 81, "债券研究" }, { 82, "港股研究" }, { 83, "权证研究" }, { 84, "股指期货" }, { 129, null }
        };

        private IEnumerable<Item> Items(string host, NameValueCollection query)
        {
            int classId;
            int.TryParse(query["classid"], out classId);
            if (ResearchClasses.ContainsKey(classId))
            {
                string category = ResearchClasses[classId];
                IEnumerable<Item> company = db.Rows("reports").Select(r =>
                {
                    Security s = db.Find((byte)(int)r["exchange"], (string)r["code"]);
                    return new { Row = r, Category = (string)r["category"], Code = s.Code, Industry = s.Industry };
                }).Concat(db.Rows("research").Select(r => new { Row = r, Category = (string)r["category"], Code = "", Industry = (string)r["industry"] }))
                    .Where(x => (category == null || x.Category == category)
                        && Matches(query["source"], (string)x.Row["org"]) && Matches(query["author"], (string)x.Row["analyst"])
                        && Matches(query["stockcode"], x.Code) && Matches(query["induName"], x.Industry) && Matches(query["rid"], (string)x.Row["id"]))
                    .Select(x => new Item
                    {
                        Title = (string)x.Row["title"],
                        Link = string.Format("http://{0}/pub/getRes.jsp?rid={1}", host, x.Row["id"]),
                        Description = (string)x.Row["summary"],
                        Enclosure = string.Format("http://{0}{1}", host, x.Row["path"]),
                        Length = (int)x.Row["size"] * 1024,
                        Category = x.Category,
                        Date = (DateTime)x.Row["date"],
                        Guid = (string)x.Row["org"],
                        Author = (string)x.Row["analyst"]
                    });
                return company;
            }
            int market;
            int.TryParse(query["market"], out market);
            // market=2 is the Shanghai market and market=1 Shenzhen, as the client's URLs have it.
            int exchange = market == 2 ? 1 : market == 1 ? 2 : 0;
            return db.Rows("news").Where(r => (classId == 0 || (int)r["classid"] == classId) && (exchange == 0 || (int)r["exchange"] == exchange)
                    && Matches(query["stype"], (string)r["stype"]) && Matches(query["stockcode"], (string)r["code"]) && Matches(query["category"], (string)r["category"]) && Matches(query["source"], (string)r["author"])
                    && (string.IsNullOrEmpty(query["title"]) || ((string)r["title"]).Contains(query["title"])))
                .Select(r => new Item
                {
                    Title = (string)r["title"],
                    Link = string.Format("http://{0}/pub/getNews.jsp?id={1}", host, r["id"]),
                    Description = (string)r["description"],
                    Category = (string)r["category"],
                    Date = (DateTime)r["date"],
                    Guid = r["id"].ToString(),
                    Author = (string)r["author"]
                });
        }

        private static bool Matches(string wanted, string value)
        {
            return string.IsNullOrEmpty(wanted) || wanted == value;
        }

        /// <summary>
        /// The channel's description holds the number of items; startIndex counts from 1, and
        /// with no size every item from there is listed.
        /// </summary>
        private string Feed(string host, NameValueCollection query)
        {
            DateTime? from = ParseDate(query["pubfrom"]), to = ParseDate(query["pubto"]), day = ParseDate(query["date"]);
            List<Item> items = Items(host, query).Where(i => (from == null || i.Date >= from) && (to == null || i.Date <= to) && (day == null || i.Date.Date == day)).OrderByDescending(i => i.Date).ToList();
            int size, start;
            if (!int.TryParse(query["size"], out size) || size <= 0) size = items.Count;
            if (!int.TryParse(query["startIndex"], out start) || start <= 0) start = 1;
            StringBuilder text = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
            {
                xml.WriteStartElement("rss");
                xml.WriteAttributeString("version", "2.0");
                xml.WriteStartElement("channel");
                xml.WriteElementString("title", query["classid"] ?? "");
                xml.WriteElementString("link", string.Format("http://{0}/pub/rss/", host));
                xml.WriteElementString("description", items.Count.ToString());
                xml.WriteElementString("totalCount", items.Count.ToString());
                foreach (Item item in items.Skip(start - 1).Take(size))
                {
                    xml.WriteStartElement("item");
                    xml.WriteElementString("title", item.Title);
                    xml.WriteElementString("link", item.Link);
                    xml.WriteElementString("description", item.Description);
                    xml.WriteStartElement("enclosure");
                    xml.WriteAttributeString("url", item.Enclosure ?? "");
                    xml.WriteAttributeString("length", item.Length.ToString());
                    xml.WriteAttributeString("type", "application/pdf");
                    xml.WriteEndElement();
                    xml.WriteElementString("category", item.Category);
                    xml.WriteElementString("pubDate", item.Date.ToString("yyyy-MM-dd HH:mm:ss"));
                    xml.WriteElementString("guid", item.Guid);
                    xml.WriteElementString("author", item.Author);
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            return text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        /// <summary>
        /// A report's summary (getRes.jsp?rid=) or a news item (getNews.jsp?id=) as a page.
        /// </summary>
        private string Page(bool report, string id)
        {
            DataRow row = report
                ? db.Rows("reports").Concat(db.Rows("research")).FirstOrDefault(r => (string)r["id"] == id)
                : db.Rows("news").FirstOrDefault(r => r["id"].ToString() == id);
            if (row == null) return "<html><body>没有找到该内容</body></html>";
            string title = (string)row["title"], text = (string)row[report ? "summary" : "description"];
            string by = report ? string.Format("{0} {1}", row["org"], row["analyst"]) : (string)row["author"];
            return string.Format("<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body><h3>{0}</h3><p>{1} {2:yyyy-MM-dd}</p><p>{3}</p></body></html>",
                System.Security.SecurityElement.Escape(title), System.Security.SecurityElement.Escape(by), row["date"], System.Security.SecurityElement.Escape(text));
        }
        #endregion

        /// <summary>
        /// A newspaper's masthead: its name drawn on a banner.
        /// </summary>
        private static byte[] Masthead(string name)
        {
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(240, 40))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            using (System.Drawing.Font font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 16))
            using (MemoryStream jpg = new MemoryStream())
            {
                g.Clear(System.Drawing.Color.White);
                g.DrawString(name, font, System.Drawing.Brushes.DarkRed, 8, 8);
                image.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
                return jpg.ToArray();
            }
        }

        /// <summary>
        /// 尾盘猎庄 of a trade date (yyyymmdd of the quote server's calendar; the latest list on or
        /// before it): one ROW per share.
        /// </summary>
        private string Wplz(int day)
        {
            List<DataRow> rows = db.Rows("wplz").ToList();
            int date = rows.Select(r => (int)r["date"]).Where(d => db.MarketDate(d) <= day).DefaultIfEmpty(0).Max();
            StringBuilder text = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(text))
            {
                xml.WriteStartElement("WPLZ");
                foreach (DataRow r in rows.Where(r => (int)r["date"] == date))
                {
                    Security s = db.Find((byte)(int)r["exchange"], (string)r["code"]);
                    List<DataRow> quotes = db.QuotesOf(s);
                    DataRow q = quotes.First(x => (int)x["date"] == date);
                    xml.WriteStartElement("ROW");
                    xml.WriteElementString("DATE", db.MarketDate(date).ToString());
                    xml.WriteElementString("STOCKCODE", s.Code);
                    xml.WriteElementString("SLMB", s.Name);
                    xml.WriteElementString("CJJG", r["price"].ToString());
                    xml.WriteElementString("ZLLR", Math.Round(((double)q["mainbuy"] - (double)q["mainsell"]) * 10000).ToString());
                    xml.WriteElementString("JSMPJ", r["tech"].ToString());
                    xml.WriteElementString("JBMPJ", r["base"].ToString());
                    xml.WriteElementString("ZJMPJ", r["fund"].ToString());
                    xml.WriteElementString("CWPJ", r["finance"].ToString());
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
            }
            return text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }

        #region 信息地雷
        /// <summary>
        /// 信息地雷 of a share (type=S) or of the market (type=E, code an index): RSS items with the
        /// title, the link (the item's page under its type's folder), the category (a NewsType name)
        /// and the pubDate (yyyymmdd). A share has its announcements (ZXGG, class 28 最新公告), news
        /// (XGXWDT, class 100 个股要闻), reports (YB), its industry's research (XGYB) and its reports'
        /// ratings (GPPJLSYCSJ); the market the macro news (HGSJ, class 109), the exchanges' notices
        /// (JRTS, the news whose author is 交易所) and each week's memo of the 股市日历 (YZBW, classes
        /// 28, 30, 31 and 33). A date is moved back onto the quote server's calendar and on to the
        /// first day of the K-line on or after it; items outside the K-line are left out. Ascending
        /// by date.
        /// </summary>
        private string NewsMine(bool exchange, string code)
        {
            Quote.Security k = market.Securities.FirstOrDefault(x => x.Code == code && (exchange ? x.IsIndex : x.Kind == "stock"));
            List<int> days = k == null ? new List<int>() : market.DailyBars(k).Select(b => b.Date).ToList();
            // the day of the K-line a row falls on; none (MinValue) before its first or after its last
            Func<DataRow, DateTime> day = r =>
            {
                int d = db.MarketDate(Db.ToInt((DateTime)r["date"]));
                return days.Count == 0 || d < days[0] || d > days[days.Count - 1] ? DateTime.MinValue : Db.ToDate(days.First(x => x >= d));
            };
            Func<string, Func<DataRow, string>, IEnumerable<DataRow>, IEnumerable<Item>> mines = (type, title, rows) =>
                rows.Select(r => new Item { Category = type, Title = title(r), Link = r["id"] + ".htm", Date = day(r) });
            List<Item> items = new List<Item>();
            if (exchange)
            {
                items.AddRange(mines("HGSJ", r => (string)r["title"], db.Rows("news").Where(r => (int)r["classid"] == 109)));
                items.AddRange(mines("JRTS", r => (string)r["title"], db.Rows("news").Where(r => (string)r["author"] == "交易所")));
                // a week's memo stands on its first day of the K-line and counts its items by category
                foreach (IGrouping<DateTime, Item> week in mines("YZBW", r => (string)r["category"], db.Rows("news").Where(r => new[] { 28, 30, 31, 33 }.Contains((int)r["classid"])))
                    .Where(i => i.Date != DateTime.MinValue).GroupBy(i => Db.ToDate(days.First(x => x >= Db.ToInt(i.Date.AddDays(-(((int)i.Date.DayOfWeek + 6) % 7)))))))
                {
                    string memo = string.Join("，", week.GroupBy(i => i.Title).Select(g => g.Key + g.Count() + "项"));
                    items.Add(new Item { Category = "YZBW", Title = string.Format("一周交易备忘（{0:MM-dd}起）：{1}", week.Key, memo), Link = week.Key.ToString("yyyyMMdd") + ".htm", Date = week.Key });
                }
            }
            else if (k != null)
            {
                Func<DataRow, bool> mine = r => (int)r["exchange"] == k.Exchange && (string)r["code"] == k.Code;
                List<DataRow> reports = db.Rows("reports").Where(mine).ToList();
                items.AddRange(mines("ZXGG", r => (string)r["title"], db.Rows("news").Where(r => mine(r) && (int)r["classid"] == 28)));
                items.AddRange(mines("XGXWDT", r => (string)r["title"], db.Rows("news").Where(r => mine(r) && (int)r["classid"] == 100)));
                items.AddRange(mines("YB", r => (string)r["title"], reports));
                items.AddRange(mines("XGYB", r => (string)r["title"], db.Rows("research").Where(r => (string)r["industry"] == k.Industry)));
                items.AddRange(mines("GPPJLSYCSJ", r => string.Format("{0} {1}：{2}{3}，目标价{4}", r["org"], r["analyst"], r["rating"],
                    (string)r["lastrating"] == "" ? "" : "（前次" + r["lastrating"] + "）", r["target"]), reports));
            }
            StringBuilder text = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(text))
            {
                xml.WriteStartElement("rss");
                xml.WriteAttributeString("version", "2.0");
                xml.WriteStartElement("channel");
                foreach (Item item in items.Where(i => i.Date != DateTime.MinValue).OrderBy(i => i.Date))
                {
                    xml.WriteStartElement("item");
                    xml.WriteElementString("title", item.Title);
                    xml.WriteElementString("link", item.Link);
                    xml.WriteElementString("category", item.Category);
                    xml.WriteElementString("pubDate", item.Date.ToString("yyyyMMdd"));
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            return text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
        }
        #endregion

        #region canal
        /// <summary>
        /// The canal options after the resource: field=…&amp;filter-NAME-type=value&amp;sort=…&amp;limit=….
        /// </summary>
        private static Dictionary<string, string> CanalFilters(string url)
        {
            Dictionary<string, string> filters = new Dictionary<string, string>();
            foreach (string part in Uri.UnescapeDataString(url).Split('&').Skip(1))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.StartsWith("filter-"))
                {
                    string name = part.Substring(7, eq - 7);
                    filters[name.Contains("-") ? name.Substring(0, name.LastIndexOf('-')) : name] = part.Substring(eq + 1);
                }
            }
            return filters;
        }

        /// <summary>
        /// V_APOLLO_STOCKVALUE: the signals of a strategy formula, gzip of: Int64 length, Int32
        /// rows, Int64 reserved, then per row Int32 formula, Int32 circle, the value
        /// "formula=time,price" and the market digit with the code.
        /// </summary>
        private byte[] Strategies(string url)
        {
            Dictionary<string, string> filters = CanalFilters(url);
            List<DataRow> rows = db.Rows("strategies").Where(r => (!filters.ContainsKey("FORMULAID") || r["formula"].ToString() == filters["FORMULAID"])
                && (!filters.ContainsKey("CIRCLE") || r["circle"].ToString() == filters["CIRCLE"])).OrderBy(r => (string)r["code"]).ToList();
            MemoryStream raw = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(raw);
            writer.Write(0L);
            writer.Write(rows.Count);
            writer.Write(0L);
            foreach (DataRow r in rows)
            {
                writer.Write((int)r["formula"]);
                writer.Write((int)r["circle"]);
                writer.Write(string.Format("{0}={1},{2}", r["formula"], r["time"], r["price"]));
                writer.Write(r["exchange"].ToString() + r["code"]);
            }
            writer.Flush();
            raw.Position = 0;
            writer.Write(raw.Length);
            return Gzip(raw.ToArray());
        }

        /// <summary>
        /// V_BS_THEMISFINRK: the finance rating (RAFINLVL, 01-05) of a share, from its return on
        /// equity in the last reported year.
        /// </summary>
        private string FinanceRating(string url)
        {
            Dictionary<string, string> filters = CanalFilters(url);
            string code = filters.ContainsKey("STKCODE") ? filters["STKCODE"] : "";
            DataRow year = db.Rows("profits").Where(r => (string)r["code"] == code && !(bool)r["forecast"]).OrderBy(r => (int)r["year"]).LastOrDefault();
            if (year == null) return "{}";
            int level = Math.Max(1, Math.Min(5, (int)((double)year["roe"] / 5)));
            return string.Format("{{\"RAFINLVL\":{0:00}}}", level);
        }

        #region 私募揭密
        /// <summary>
        /// 私募揭密 (CostEngine/PrivatePlacement/*.dat) from the private funds among the top
        /// holders (privateholders table), each file the data's length and its zlib stream:
        /// PrivatePlacement, each fund's shares at its latest report; PrivatePlacementStock, each
        /// share's funds; PrivatePlacementStat, each fund's reports with the change from its
        /// previous one. Amounts in shares (the table holds 万股), values at the last close, rates
        /// of the total shares in percent. Null for another file.
        /// </summary>
        private byte[] PrivatePlacement(string file)
        {
            List<DataRow> rows = db.Rows("privateholders").OrderBy(r => (int)r["date"]).ToList();
            Func<DataRow, Security> share = r => db.Find((byte)(int)r["exchange"], (string)r["code"]);
            Func<DataRow, double> amount = r => (double)r["hold"] * 10000;
            Func<DataRow, double> rate = r => (double)r["hold"] / (double)db.FinanceOf(share(r))["total"] * 100;
            Func<DataRow, double> money = r => amount(r) * (double)db.QuotesOf(share(r)).Last()["close"];
            List<DataRow> latest = rows.GroupBy(r => (string)r["holder"]).SelectMany(g => g.Where(r => (int)r["date"] == g.Max(x => (int)x["date"]))).ToList();
            Encoding encoding = Encoding.Default;
            MemoryStream data = new MemoryStream();
            BinaryWriter w = new BinaryWriter(data);
            switch (file.ToLowerInvariant())
            {
                case "privateplacement":
                case "privateplacementstock":
                    bool byFund = file.ToLowerInvariant() == "privateplacement";
                    List<IGrouping<string, DataRow>> groups = latest.GroupBy(r => byFund ? (string)r["holder"] : share(r).Name).ToList();
                    w.Write(groups.Count);
                    foreach (IGrouping<string, DataRow> g in groups)
                    {
                        Text(w, encoding, g.Key, 50);
                        w.Write((float)g.Sum(money));
                        w.Write((byte)g.Count());
                        foreach (DataRow r in g)
                        {
                            Text(w, encoding, share(r).Code, 6);
                            Text(w, encoding, share(r).Name, 52);
                            w.Write((float)amount(r));
                            w.Write((float)rate(r));
                            w.Write((float)money(r));
                        }
                    }
                    break;
                case "privateplacementstat":
                    List<IGrouping<string, DataRow>> funds = rows.GroupBy(r => (string)r["holder"]).ToList();
                    w.Write(funds.Count);
                    foreach (IGrouping<string, DataRow> g in funds)
                    {
                        Text(w, encoding, g.Key, 50);
                        w.Write(g.Count());
                        foreach (DataRow r in g)
                        {
                            DataRow before = g.LastOrDefault(x => (int)x["date"] < (int)r["date"] && (string)x["code"] == (string)r["code"]);
                            w.Write((int)r["date"]);
                            w.Write(int.Parse(share(r).Code));
                            Text(w, encoding, share(r).Name, 10);
                            w.Write((byte)0);
                            w.Write((float)amount(r));
                            w.Write((float)rate(r));
                            w.Write((uint)1);   // 股票类型: A股流通股, as every share of the data
                            w.Write((float)(amount(r) - (before == null ? 0 : amount(before))));
                            w.Write((uint)(rows.Where(x => (int)x["date"] == (int)r["date"] && (string)x["code"] == (string)r["code"]).Count(x => (double)x["hold"] > (double)r["hold"]) + 1));
                        }
                    }
                    break;
                default:
                    return null;
            }
            w.Flush();
            return Zlib(data.ToArray());
        }

        /// <summary>
        /// A text as the client reads it: its length in a byte, then a field of size bytes (the
        /// text cut to whole characters that fit).
        /// </summary>
        private static void Text(BinaryWriter w, Encoding encoding, string value, int size)
        {
            while (encoding.GetByteCount(value) > size) value = value.Substring(0, value.Length - 1);
            byte[] bytes = encoding.GetBytes(value);
            w.Write((byte)bytes.Length);
            w.Write(Fixed(encoding, value, size));
        }
        #endregion

        #region 经典F10
        /// <summary>
        /// 经典F10 of a share (F10Data/JLF10/sourceSHa|sourceSZa/<code>.f10 or .txt): the .f10 is
        /// the chapter index (a 16-byte head, then one 256-byte record per chapter: title, text
        /// file, offset and length), the .txt the chapters' texts; both zlib-compressed. Text in
        /// the default encoding, as the client beside it reads it. Null for no such share.
        /// </summary>
        private byte[] F10(string path)
        {
            byte exchange = (byte)(path.Contains("/sourceSHa/") ? 1 : path.Contains("/sourceSZa/") ? 2 : 0);
            string code = Path.GetFileNameWithoutExtension(path);
            Security s = exchange == 0 ? null : db.Find(exchange, code);
            if (s == null || s.IsIndex) return null;
            DataRow f = db.FinanceOf(s);
            List<KeyValuePair<string, string>> chapters = new List<KeyValuePair<string, string>>();
            chapters.Add(new KeyValuePair<string, string>("公司概况", string.Format("证券代码：{0}\r\n证券简称：{1}\r\n上市地点：{2}\r\n所属行业：{3}\r\n", s.Code, s.Name, s.ExchangeName, s.Industry)));
            if (f != null)
            {
                chapters.Add(new KeyValuePair<string, string>("股本结构", string.Format("总股本（万股）：{0}\r\n流通股（万股）：{1}\r\n", f["total"], f["float"])));
                chapters.Add(new KeyValuePair<string, string>("财务指标", string.Format("每股收益（元）：{0}\r\n每股净资产（元）：{1}\r\n每股现金流（元）：{2}\r\n52周最高：{3}\r\n52周最低：{4}\r\n", f["eps"], f["bvps"], f["cfps"], f["high52"], f["low52"])));
            }
            StringBuilder bonus = new StringBuilder();
            foreach (DataRow r in db.Rows("chuquan").Where(r => (int)r["exchange"] == s.Exchange && (string)r["code"] == s.Code).OrderByDescending(r => (int)r["date"]))
            {
                bonus.AppendFormat("{0}：每10股派{1}元，送转{2}股\r\n", r["date"], r["bonus"], r["shares"]);
            }
            chapters.Add(new KeyValuePair<string, string>("分红送配", bonus.Length == 0 ? "暂无分红送配\r\n" : bonus.ToString()));

            Encoding encoding = Encoding.Default;
            MemoryStream text = new MemoryStream(), index = new MemoryStream();
            BinaryWriter head = new BinaryWriter(index);
            head.Write(Fixed(encoding, "JLF10", 8));
            head.Write((byte)'1');
            head.Write((byte)'0');
            head.Write((short)chapters.Count);
            head.Write(new byte[4]);
            foreach (KeyValuePair<string, string> chapter in chapters)
            {
                byte[] content = encoding.GetBytes(chapter.Value);
                head.Write(new[] { (byte)'1', (byte)'1', (byte)(s.Exchange == 1 ? 'H' : 'Z') });
                head.Write(db.LastTradeDate);
                head.Write(0);
                head.Write(Fixed(encoding, chapter.Key, 64));
                head.Write(Fixed(encoding, s.Code + ".txt", 80));
                head.Write((int)text.Length);
                head.Write(content.Length);
                head.Write(Fixed(encoding, s.Code, 36));
                head.Write(new byte[57]);
                text.Write(content, 0, content.Length);
            }
            head.Flush();
            return Zlib(path.EndsWith(".f10") ? index.ToArray() : text.ToArray());
        }

        private static byte[] Fixed(Encoding encoding, string value, int size)
        {
            byte[] result = new byte[size];
            byte[] bytes = encoding.GetBytes(value);
            Array.Copy(bytes, result, Math.Min(size, bytes.Length));
            return result;
        }

        /// <summary>
        /// The data's length (four bytes), then a zlib stream: its two-byte head, the deflated
        /// data and the Adler-32 of the data.
        /// </summary>
        private static byte[] Zlib(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            output.Write(BitConverter.GetBytes(data.Length), 0, 4);
            output.WriteByte(0x78);
            output.WriteByte(0x9C);
            using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
            {
                deflate.Write(data, 0, data.Length);
            }
            uint a = 1, b = 0;
            foreach (byte d in data)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            uint adler = (b << 16) | a;
            output.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
            return output.ToArray();
        }
        #endregion

        private static byte[] Gzip(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (GZipStream zip = new GZipStream(output, CompressionMode.Compress, true))
            {
                zip.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }
        #endregion
    }
}
