using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using BRITEZA.XTrend.Net;

namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 行情连接与登录设置，保存在 BRITEZA.config 的 &lt;XTrend&gt; 下：
    /// HostList/Host*（服务器名称）、HostName、SocketHost、SocketPort、QuickWinHost、QuickWinPort、UserID、Password、
    /// RememberPassword、ProxyType、ProxyHost、ProxyPort、ProxyUser、ProxyPassword、IsCheckUser、IsDeleteData、Log。
    /// </summary>
    public sealed class XTrendConfig : Config
    {
        /// <summary>
        /// 本次登录所选的服务器名称，只在内存中。
        /// </summary>
        public static string tmp_host = string.Empty;

        static List<string> tmpHostList = new List<string>();

        static XmlNode XTrend
        {
            get { return GetNode(Root, "XTrend"); }
        }

        static string Get(string name)
        {
            return GetNode(XTrend, name).InnerText;
        }

        static void Set(string name, string value)
        {
            GetNode(XTrend, name).InnerText = value ?? string.Empty;
        }

        /// <summary>
        /// 可选的行情服务器名称（&lt;HostList&gt; 下各 &lt;Host&gt; 的文本）。
        /// </summary>
        public static List<string> HostList
        {
            get
            {
                List<string> list = new List<string>();
                foreach (XmlNode node in GetNode(XTrend, "HostList").SelectNodes("Host"))
                {
                    list.Add(node.InnerText);
                }
                return list;
            }
        }

        /// <summary>
        /// 登录时未选中的其余服务器，只在内存中。
        /// </summary>
        public static List<string> TmpHostList
        {
            get { return tmpHostList; }
            set { tmpHostList = value; }
        }

        public static string HostName
        {
            get { return Get("HostName"); }
            set { Set("HostName", value); }
        }

        public static string SocketHost
        {
            get { return Get("SocketHost"); }
            set { Set("SocketHost", value); }
        }

        public static string SocketPort
        {
            get { return Get("SocketPort"); }
            set { Set("SocketPort", value); }
        }

        /// <summary>
        /// 快赢服务器的地址与端口。
        /// </summary>
        public static string QuickWinHost
        {
            get { return Get("QuickWinHost"); }
        }

        public static string QuickWinPort
        {
            get { return Get("QuickWinPort"); }
        }

        public static string UserID
        {
            get { return Get("UserID"); }
            set { Set("UserID", value); }
        }

        public static string Password
        {
            get { return Get("Password"); }
            set { Set("Password", value); }
        }

        public static bool RememberPassword
        {
            get { return Get("RememberPassword") == "1"; }
            set { Set("RememberPassword", value ? "1" : "0"); }
        }

        /// <summary>
        /// 代理类型，以名称保存（None、Socks4、Socks5、Http、IEProxy）；未设置或无法识别时为 None。
        /// </summary>
        public static ProxyType ProxyType
        {
            get
            {
                string name = Get("ProxyType");
                return Enum.IsDefined(typeof(ProxyType), name) ? (ProxyType)Enum.Parse(typeof(ProxyType), name) : ProxyType.None;
            }
            set { Set("ProxyType", value.ToString()); }
        }

        public static string ProxyHost
        {
            get { return Get("ProxyHost"); }
            set { Set("ProxyHost", value); }
        }

        public static string ProxyPort
        {
            get { return Get("ProxyPort"); }
            set { Set("ProxyPort", value); }
        }

        public static string ProxyUser
        {
            get { return Get("ProxyUser"); }
            set { Set("ProxyUser", value); }
        }

        public static string ProxyPassword
        {
            get { return Get("ProxyPassword"); }
            set { Set("ProxyPassword", value); }
        }

        /// <summary>
        /// 代理是否需要验证用户，"1" 为是。
        /// </summary>
        public static string IsCheckUser
        {
            get { return Get("IsCheckUser"); }
            set { Set("IsCheckUser", value); }
        }

        /// <summary>
        /// 登录时是否清除本地数据，"0" 为否。
        /// </summary>
        public static string IsDeleteData
        {
            get { return Get("IsDeleteData"); }
            set { Set("IsDeleteData", value); }
        }

        /// <summary>
        /// 日志开关：为 true 时 Writelog 写入程序目录下的 log.txt。
        /// </summary>
        public static bool Log
        {
            get { return Get("Log") == "1"; }
            set { Set("Log", value ? "1" : "0"); }
        }

        public static void Writelog(string info)
        {
            if (!Log) return;
            try
            {
                File.AppendAllText(Path.Combine(Application.StartupPath, "log.txt"),
                    string.Format("Time:{0}    {1}    \r\n", DateTime.Now, info));
            }
            catch (IOException)
            {
            }
        }
    }
}
