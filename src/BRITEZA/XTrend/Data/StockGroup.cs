/*
 * Keeps user-defined stock groups in an XML file beside the executable and maps stocks to system
 * groups from a binary blob. UserDefinedStockGroup has two paths: instance members work on an
 * in-memory list that LoadFromXml fills and SaveToXml writes back, while the static members reread
 * the file on each call and, for deletions, save at once. A later SaveToXml writes the instance
 * list over whatever the static calls saved meanwhile. StockGroupMapping parses a count-prefixed
 * list of stocks, each with the IDs of its groups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 自定义板块，存于程序目录下的 UserStockGroup.xml：
    /// &lt;UserStockGroup&gt;&lt;Group ID="1" Name="自选股"&gt;&lt;Stock Exchange="1" ID="600000"/&gt;…&lt;/Group&gt;…&lt;/UserStockGroup&gt;
    /// </summary>
    public class UserDefinedStockGroup : IDisposable
    {
        /// <summary>
        /// Empty until LoadFromXml runs; instance members read and change only this list.
        /// </summary>
        private List<UserDefinedStockGroupItem> groups = new List<UserDefinedStockGroupItem>();

        private static string FileName
        {
            // Resolved against the startup directory, not the current directory.
            get { return Path.Combine(Application.StartupPath, "UserStockGroup.xml"); }
        }

        /// <summary>
        /// 读入全部自定义板块；文件不存在时为空
        /// </summary>
        public void LoadFromXml()
        {
            // Replaces the whole list, dropping unsaved in-memory changes.
            groups = Load();
        }

        public IList<string> StockGroupNameList
        {
            // Builds a new list on each call, so editing it does not change the groups.
            get { return groups.ConvertAll<string>(delegate(UserDefinedStockGroupItem g) { return g.Name; }); }
        }

        /// <summary>
        /// 按名称取板块，没有时为 null
        /// </summary>
        public UserDefinedStockGroupItem this[string name]
        {
            // First group whose name matches exactly, case included.
            get { return groups.Find(delegate(UserDefinedStockGroupItem g) { return g.Name == name; }); }
        }

        /// <summary>
        /// 某板块的股票；没有该板块时为空
        /// </summary>
        public static IEnumerable<SecurityData> FindStocksByID(int id)
        {
            // Reads the file, ignoring any instance list; an unknown ID gives an empty list rather
            // than null.
            UserDefinedStockGroupItem g = Load().Find(delegate(UserDefinedStockGroupItem i) { return i.ID == id; });
            return g == null ? new List<SecurityData>() : g.StockList;
        }

        /// <summary>
        /// 把股票从板块中删去并存盘（板块变空时仍保留）
        /// </summary>
        public static void DeleteStockFromGroup(string name, SecurityData securityData)
        {
            List<UserDefinedStockGroupItem> all = Load();
            UserDefinedStockGroupItem g = all.Find(delegate(UserDefinedStockGroupItem i) { return i.Name == name; });
            // An unknown group or null stock leaves the file untouched.
            if (g == null || securityData == null) return;
            // Matches exchange and code together, so the same code under another exchange stays.
            g.StockList.RemoveAll(delegate(SecurityData s) { return s.Equals(securityData.SecurityExchange, securityData.SecurityID); });
            Save(all);
        }

        private static List<UserDefinedStockGroupItem> Load()
        {
            List<UserDefinedStockGroupItem> list = new List<UserDefinedStockGroupItem>();
            // A missing file gives no groups rather than an error.
            if (!File.Exists(FileName)) return list;
            XmlDocument doc = new XmlDocument();
            // No resolver, so external references in the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(FileName);
            foreach (XmlElement ge in doc.SelectNodes("UserStockGroup/Group"))
            {
                // int.Parse throws on a missing or non-numeric ID, and byte.Parse does the same
                // for Exchange, so one bad entry fails the whole load.
                UserDefinedStockGroupItem g = new UserDefinedStockGroupItem(ge.GetAttribute("Name"), int.Parse(ge.GetAttribute("ID")));
                foreach (XmlElement se in ge.SelectNodes("Stock"))
                {
                    g.StockList.Add(new SecurityData(byte.Parse(se.GetAttribute("Exchange")), se.GetAttribute("ID")));
                }
                list.Add(g);
            }
            return list;
        }

        private static void Save(List<UserDefinedStockGroupItem> list)
        {
            // Built from scratch, so the file ends up holding exactly the given list.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("UserStockGroup");
            doc.AppendChild(root);
            foreach (UserDefinedStockGroupItem g in list)
            {
                XmlElement ge = doc.CreateElement("Group");
                ge.SetAttribute("ID", g.ID.ToString());
                ge.SetAttribute("Name", g.Name);
                foreach (SecurityData s in g.StockList)
                {
                    XmlElement se = doc.CreateElement("Stock");
                    se.SetAttribute("Exchange", s.SecurityExchange.ToString());
                    se.SetAttribute("ID", s.SecurityID);
                    ge.AppendChild(se);
                }
                root.AppendChild(ge);
            }
            // Overwrites the file, creating it if absent.
            doc.Save(FileName);
        }

        /// <summary>
        /// 把全部自定义板块存盘
        /// </summary>
        public void SaveToXml()
        {
            Save(groups);
        }

        /// <summary>
        /// 新增一个空板块（编号为现有最大编号加 1），返回该板块；同名板块已有时返回已有的
        /// </summary>
        public UserDefinedStockGroupItem AddGroup(string name)
        {
            // Looking up by name first means adding a name twice returns the same group.
            UserDefinedStockGroupItem g = this[name];
            if (g != null) return g;
            // Starting at 0, the first group gets ID 1; with IDs 1, 2 and 5 present the new one
            // gets 6, and after deleting 5 the next gets 3.
            int id = 0;
            foreach (UserDefinedStockGroupItem each in groups)
            {
                id = Math.Max(id, each.ID);
            }
            g = new UserDefinedStockGroupItem(name, id + 1);
            // Kept only in memory until SaveToXml.
            groups.Add(g);
            return g;
        }

        /// <summary>
        /// 删去该名称的板块
        /// </summary>
        public void DeleteGroup(string name)
        {
            // Removes every group with that name; nothing is saved here.
            groups.RemoveAll(delegate(UserDefinedStockGroupItem g) { return g.Name == name; });
        }

        public void Dispose()
        {
            // Only empties the list; no file stays open between calls.
            groups.Clear();
        }
    }

    /// <summary>
    /// 一只股票所属的各板块
    /// </summary>
    public class StockGroupMappingItem
    {
        private byte securityExchange;
        private string securityID = string.Empty;
        /// <summary>
        /// Filled by StockGroupMapping.Load in blob order.
        /// </summary>
        private List<int> groupIDs = new List<int>();

        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }

        public string SecurityID
        {
            get { return securityID; }
            set { securityID = value; }
        }

        public List<int> GroupIDs
        {
            get { return groupIDs; }
        }
    }

    /// <summary>
    /// 股票与板块的对应（Data\PlateGroupItem.db 解压后的内容）。Load 读：股票数 int，
    /// 每只股票为交易所 1字节、证券代码 12字节(UTF-16)、板块数 int、各板块号 int。
    /// </summary>
    public class StockGroupMapping
    {
        private List<StockGroupMappingItem> items = new List<StockGroupMappingItem>();

        public IList<StockGroupMappingItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// 某股票的对应，没有时为 null
        /// </summary>
        public StockGroupMappingItem this[byte securityExchange, string securityID]
        {
            get
            {
                // Linear search with exact match; Load trims \0, so plain codes match.
                return items.Find(delegate(StockGroupMappingItem i) { return i.SecurityExchange == securityExchange && i.SecurityID == securityID; });
            }
        }

        /// <summary>
        /// index is left after the last byte read, so the caller can keep parsing the same blob.
        /// </summary>
        public void Load(byte[] blob, ref int index)
        {
            // Clears first, so reloading replaces rather than appends.
            items.Clear();
            int count = BitConverter.ToInt32(blob, index);
            index += 4;
            for (int n = 0; n < count; n++)
            {
                StockGroupMappingItem item = new StockGroupMappingItem();
                item.SecurityExchange = blob[index];
                item.SecurityID = Encoding.Unicode.GetString(blob, index + 1, 12).TrimEnd('\0');
                // Per stock: exchange at +0, code at +1 to +12, group count at +13, IDs from +17;
                // a stock in 3 groups takes 17 + 12 = 29 bytes.
                int groups = BitConverter.ToInt32(blob, index + 13);
                index += 17;
                for (int g = 0; g < groups; g++)
                {
                    item.GroupIDs.Add(BitConverter.ToInt32(blob, index));
                    index += 4;
                }
                items.Add(item);
            }
        }
    }
}
