/*
 * Fetches and holds news-mine markers for each security and keeps the per-chart category switches.
 * NewsMine builds a request URL from DataConfig.NewsURL, downloads the RSS feed and turns each
 * item into a NewsMineInfo. NewsMineList finds an already downloaded NewsMine, and every index
 * shares one market-level entry. NewsMineConfig reads its switches from the config XML in its
 * constructor and writes them back only when SaveToXml is called.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 新闻地雷的范围：Exchange 为市场（指数）的消息，S 为个股的消息
    /// </summary>
    public enum ExchangeOrStock
    {
        Exchange,
        S
    }

    /// <summary>
    /// 一条新闻地雷：日期(yyyyMMdd)、标题、类别与相对链接
    /// </summary>
    public class NewsMineInfo
    {
        public int Date { get; set; }
        public string InfoTitle { get; set; }
        public NewsType NType { get; set; }
        public string URL { get; set; }
    }

    /// <summary>
    /// 一只证券（或市场）的新闻地雷。DownloadNewsMineK 从 DataConfig.NewsURL 取
    /// "{NewsURL}?type=E|S&amp;code=证券代码" 的 RSS：每个 item 的 title 为标题、link 为链接、
    /// category 为 NewsType 的名称、pubDate 为日期(yyyyMMdd)。
    /// </summary>
    public class NewsMine
    {
        private string securityID;
        private ExchangeOrStock eOrS;
        /// <summary>
        /// Each download clears this list rather than replacing it, so anyone holding a reference
        /// to it sees the new contents.
        /// </summary>
        public List<NewsMineInfo> newsMineInfoList = new List<NewsMineInfo>();

        public NewsMine(string securityID, bool isIndex)
        {
            this.securityID = securityID;
            this.eOrS = isIndex ? ExchangeOrStock.Exchange : ExchangeOrStock.S;
        }

        public string SecurityID
        {
            get { return securityID; }
        }

        public ExchangeOrStock EOrS
        {
            get { return eOrS; }
        }

        /// <summary>
        /// 下载该证券的新闻地雷（替换已有的）；取不到或格式不对时为空
        /// </summary>
        public void DownloadNewsMineK(string securityID)
        {
            this.securityID = securityID;
            newsMineInfoList.Clear();
            // Uri.EscapeDataString escapes the code, so characters such as & or spaces cannot
            // split the query string.
            string url = string.Format("{0}?type={1}&code={2}", DataConfig.NewsURL,
                eOrS == ExchangeOrStock.Exchange ? "E" : "S", Uri.EscapeDataString(securityID));
            try
            {
                JWebClient web = new JWebClient();
                web.Encoding = Encoding.UTF8;
                XmlDocument doc = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities that the
                // downloaded feed refers to.
                doc.XmlResolver = null;
                doc.LoadXml(web.DownloadString(url));
                foreach (XmlNode item in doc.SelectNodes("//item"))
                {
                    NewsMineInfo info = new NewsMineInfo();
                    info.InfoTitle = item["title"].InnerText;
                    info.URL = item["link"].InnerText;
                    // The category must match a NewsType name, ignoring case. An unknown name
                    // throws ArgumentException and a missing element throws
                    // NullReferenceException, and the catch below handles both.
                    info.NType = (NewsType)Enum.Parse(typeof(NewsType), item["category"].InnerText, true);
                    // pubDate must be a plain eight-digit yyyyMMdd number; any other text throws
                    // FormatException.
                    info.Date = int.Parse(item["pubDate"].InnerText);
                    newsMineInfoList.Add(info);
                }
            }
            catch (Exception e)
            {
                // Only network, XML, parse and missing-element failures are absorbed, and any
                // other exception is rethrown. One bad item also discards the items already added,
                // so the list ends up empty rather than partly filled.
                if (!(e is WebException || e is XmlException || e is FormatException || e is ArgumentException || e is NullReferenceException)) throw;
                newsMineInfoList.Clear();
            }
        }
    }

    /// <summary>
    /// 已下载的新闻地雷
    /// </summary>
    public class NewsMineList : List<NewsMine>
    {
        /// <summary>
        /// 指数取市场的新闻地雷，个股取该股的；没有时为 null
        /// </summary>
        public NewsMine GetNewsMineBySecurityID(string securityID, bool isIndex)
        {
            return Find(delegate(NewsMine m)
            {
                // For an index, the first market-level entry is returned whatever securityID is; a
                // stock needs both the S scope and an equal code.
                return isIndex ? m.EOrS == ExchangeOrStock.Exchange : m.EOrS == ExchangeOrStock.S && m.SecurityID == securityID;
            });
        }
    }

    /// <summary>
    /// 新闻地雷的一组类别开关
    /// </summary>
    public class NewsMineSet
    {
        public bool GG { get; set; }
        public bool XW { get; set; }
        public bool YB { get; set; }
        public bool YC { get; set; }
        public bool XGYB { get; set; }
        public bool JRTS { get; set; }
        public bool YZBW { get; set; }
        public bool HGSJ { get; set; }

        /// <summary>
        /// 该类别是否显示（NewsType 的值依次为 GG、XW、YB、YC、XGYB、JRTS、YZBW、HGSJ）
        /// </summary>
        public bool Shows(NewsType type)
        {
            // The array order must follow the values of NewsType; a type value outside 0 to 7
            // throws IndexOutOfRangeException.
            return new[] { GG, XW, YB, YC, XGYB, JRTS, YZBW, HGSJ }[(int)type];
        }
    }

    /// <summary>
    /// 新闻地雷设置，保存在 BRITEZA.config 的 &lt;NewsMine&gt; 下：On 为总开关（默认关），
    /// &lt;K&gt;、&lt;M&gt; 为K线图与分时图上显示的类别（属性 GG 等为 1 时显示，默认都显示）。
    /// </summary>
    public class NewsMineConfig : Config
    {
        private bool on;
        private NewsMineSet kNewsMineSet;
        private NewsMineSet mNewsMineSet;

        public NewsMineConfig()
        {
            XmlElement node = (XmlElement)GetNode(Root, "NewsMine");
            // Only the exact value "1" turns the master switch on, so a missing attribute leaves
            // it off.
            on = node.GetAttribute("On") == "1";
            kNewsMineSet = ReadSet((XmlElement)GetNode(node, "K"));
            mNewsMineSet = ReadSet((XmlElement)GetNode(node, "M"));
        }

        public bool On
        {
            get { return on; }
            set { on = value; }
        }

        public NewsMineSet KNewsMineSet
        {
            get { return kNewsMineSet; }
        }

        public NewsMineSet MNewsMineSet
        {
            get { return mNewsMineSet; }
        }

        public void SaveToXml()
        {
            XmlElement node = (XmlElement)GetNode(Root, "NewsMine");
            // The attributes are written first, and Save is called only after both sets have been
            // written.
            node.SetAttribute("On", on ? "1" : "0");
            WriteSet((XmlElement)GetNode(node, "K"), kNewsMineSet);
            WriteSet((XmlElement)GetNode(node, "M"), mNewsMineSet);
            Save();
        }

        private static NewsMineSet ReadSet(XmlElement e)
        {
            NewsMineSet set = new NewsMineSet();
            foreach (System.Reflection.PropertyInfo p in typeof(NewsMineSet).GetProperties())
            {
                // Each public property of NewsMineSet is read by its name. A missing attribute
                // gives an empty string, which is not "0", so that category is switched on.
                p.SetValue(set, e.GetAttribute(p.Name) != "0", null);
            }
            return set;
        }

        private static void WriteSet(XmlElement e, NewsMineSet set)
        {
            foreach (System.Reflection.PropertyInfo p in typeof(NewsMineSet).GetProperties())
            {
                // Writes 1 or 0 for each property, so ReadSet reads back exactly what was saved.
                e.SetAttribute(p.Name, (bool)p.GetValue(set, null) ? "1" : "0");
            }
        }
    }
}
