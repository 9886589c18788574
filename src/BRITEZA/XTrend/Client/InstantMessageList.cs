/*
 * Keeps system messages as a list that is read from and written to InstantMessage.xml next to the
 * executable, and merged with an RSS feed fetched over HTTP. LoadInstantMessages reloads the saved
 * file, appends feed items whose ID is not yet present, then saves; existing entries are kept
 * rather than replaced, so their read flags survive. SetReaded marks every message read and saves,
 * and CanShow reports whether any message is still unread. Messages are matched only by ID, which
 * falls back to the item's link when the feed gives no guid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Client
{
    /// <summary>
    /// 一条系统消息。
    /// </summary>
    public class InstantMessage
    {
        /// <summary>
        /// Identity used to match feed items against stored messages; a feed item whose ID is
        /// already in the list is not added again.
        /// </summary>
        public string ID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string Link { get; set; }
        public string Time { get; set; }

        /// <summary>
        /// 是否已读。
        /// </summary>
        public bool Readed { get; set; }
    }

    /// <summary>
    /// 系统消息列表：消息由 Resx 中 InstantMessageUrl 所指的 RSS 取得，保存在程序目录下的
    /// InstantMessage.xml 中，连同已读标记，以便只弹出未读的消息。
    /// </summary>
    public class InstantMessageList : List<InstantMessage>
    {
        /// <summary>
        /// A static, writable field shared by every instance; Load and Save both use it.
        /// </summary>
        public static string FilePath = Path.Combine(Application.StartupPath, "InstantMessage.xml");

        /// <summary>
        /// 有未读消息时为 true。
        /// </summary>
        public bool CanShow
        {
            // True as soon as one unread message is found; an empty list gives false.
            get { return this.Exists(delegate(InstantMessage m) { return !m.Readed; }); }
        }

        /// <summary>
        /// 读出保存的消息，再取服务器的消息：新的消息记为未读，已有的保留其已读标记；取不到时
        /// 只有保存的消息。结果存回文件。
        /// </summary>
        public void LoadInstantMessages()
        {
            // Runs outside the try, so an error reading the saved file reaches the caller, while
            // feed failures below are only logged.
            LoadFromXml();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Resx.GetObject<string>("InstantMessageUrl"));
                // 5000 ms limit on getting the response; a timeout is logged below and the list
                // keeps only the saved messages.
                request.Timeout = 5000;
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the feed fetches no external DTDs or entities.
                doc.XmlResolver = null;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    doc.Load(stream);
                }
                foreach (XmlNode node in doc.SelectNodes("/rss/channel/item"))
                {
                    InstantMessage m = new InstantMessage();
                    m.Title = Text(node, "title");
                    m.Content = Text(node, "description");
                    m.Link = Text(node, "link");
                    m.Time = Text(node, "pubDate");
                    m.ID = Text(node, "guid");
                    // Text returns "" for a missing element, so with no guid the link becomes the
                    // ID; if both are missing the ID is "", and only the first such item is kept.
                    if (string.IsNullOrEmpty(m.ID))
                    {
                        m.ID = m.Link;
                    }
                    // The check includes items added earlier in this same loop, so duplicates
                    // inside one feed are also dropped.
                    if (!this.Exists(delegate(InstantMessage old) { return old.ID == m.ID; }))
                    {
                        this.Add(m);
                    }
                }
                // Reached only after the whole feed is merged; if the request fails the file is
                // not rewritten.
                Save();
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; the list keeps what it held when the
                // failure occurred.
                Custom.Writelog("InstantMessage: " + e.Message);
            }
        }

        /// <summary>
        /// 只读出保存的消息。
        /// </summary>
        public void LoadFromXml()
        {
            // Clearing first lets the method be called again without duplicating messages.
            this.Clear();
            if (!File.Exists(FilePath))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(FilePath);
            foreach (XmlElement node in doc.SelectNodes("/Messages/Message"))
            {
                InstantMessage m = new InstantMessage();
                m.ID = node.GetAttribute("ID");
                m.Time = node.GetAttribute("Time");
                // Any value other than "1", including a missing attribute (GetAttribute returns
                // ""), loads as unread.
                m.Readed = node.GetAttribute("Readed") == "1";
                m.Link = node.GetAttribute("Link");
                m.Title = Text(node, "Title");
                m.Content = Text(node, "Content");
                this.Add(m);
            }
        }

        /// <summary>
        /// 把全部消息记为已读并保存。
        /// </summary>
        public void SetReaded()
        {
            foreach (InstantMessage m in this)
            {
                m.Readed = true;
            }
            Save();
        }

        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Messages");
            doc.AppendChild(root);
            foreach (InstantMessage m in this)
            {
                XmlElement node = doc.CreateElement("Message");
                // Null fields are written as "", so a reload gives empty strings, not null.
                node.SetAttribute("ID", m.ID ?? string.Empty);
                node.SetAttribute("Time", m.Time ?? string.Empty);
                node.SetAttribute("Readed", m.Readed ? "1" : "0");
                node.SetAttribute("Link", m.Link ?? string.Empty);
                node.AppendChild(doc.CreateElement("Title")).InnerText = m.Title ?? string.Empty;
                node.AppendChild(doc.CreateElement("Content")).InnerText = m.Content ?? string.Empty;
                root.AppendChild(node);
            }
            // The whole file is rewritten with the current list on every save.
            doc.Save(FilePath);
        }

        private static string Text(XmlNode node, string name)
        {
            // The relative name selects the first child element with that name; a missing child
            // gives "".
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? string.Empty : child.InnerText;
        }
    }
}
