using System.Net;
using System.Net.Sockets;
using System.Xml;

namespace BRITEZA.XTrend.Common
{
    /// <summary>
    /// 后台（Remoting）连接与界面的其他设置，保存在 BRITEZA.config 的 &lt;CustomManage&gt; 下：
    /// RemotingChannelType（"TCP"/"HTTP"）、RemotingDNS、RemotingHost（RemotingDNS 解析出的地址）、
    /// RemotingPort、ReportTitelMessage、KLineElementCount、DownLoadKline*。
    /// </summary>
    public sealed class CustomConfig : Config
    {
        static XmlNode CustomManage
        {
            get { return GetNode(Root, "CustomManage"); }
        }

        static string Get(string name)
        {
            return GetNode(CustomManage, name).InnerText;
        }

        static void Set(string name, string value)
        {
            GetNode(CustomManage, name).InnerText = value ?? string.Empty;
        }

        static int GetInt(string name)
        {
            int i;
            return int.TryParse(Get(name), out i) ? i : 0;
        }

        public static string RemotingChannelType
        {
            get { return Get("RemotingChannelType"); }
            set { Set("RemotingChannelType", value); }
        }

        /// <summary>
        /// 后台服务器的名称或 IP；设置时即解析，名称解析不到时抛出 SocketException，设置不变。
        /// </summary>
        public static string RemotingDNS
        {
            get { return Get("RemotingDNS"); }
            set
            {
                IPAddress ip;
                if (!IPAddress.TryParse(value, out ip))
                {
                    IPAddress[] addresses = Dns.GetHostAddresses(value);
                    ip = System.Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork);
                    if (ip == null)
                    {
                        if (addresses.Length == 0) throw new SocketException((int)SocketError.HostNotFound);
                        ip = addresses[0];
                    }
                }
                Set("RemotingDNS", value);
                Set("RemotingHost", ip.ToString());
            }
        }

        /// <summary>
        /// RemotingDNS 解析出的地址；未设置或无效时为 IPAddress.None。
        /// </summary>
        public static IPAddress RemotingHost
        {
            get
            {
                IPAddress ip;
                return IPAddress.TryParse(Get("RemotingHost"), out ip) ? ip : IPAddress.None;
            }
        }

        public static int RemotingPort
        {
            get { return GetInt("RemotingPort"); }
            set { Set("RemotingPort", value.ToString()); }
        }

        /// <summary>
        /// 报价表的标题（当前板块名称）
        /// </summary>
        public static string ReportTitelMessage
        {
            get { return Get("ReportTitelMessage"); }
            set { Set("ReportTitelMessage", value); }
        }

        /// <summary>
        /// K线图一屏显示的K线根数，0 为未设置
        /// </summary>
        public static int KLineElementCount
        {
            get { return GetInt("KLineElementCount"); }
            set { Set("KLineElementCount", value.ToString()); }
        }

        /// <summary>
        /// 盘后K线下载是否完成，"1" 为完成
        /// </summary>
        public static string DownLoadKlineFinishFlag
        {
            get { return Get("DownLoadKlineFinishFlag"); }
            set { Set("DownLoadKlineFinishFlag", value); }
        }

        /// <summary>
        /// 最近一次下载K线的交易日（yyyyMMdd）
        /// </summary>
        public static int DownLoadKlineDateTime
        {
            get { return GetInt("DownLoadKlineDateTime"); }
            set { Set("DownLoadKlineDateTime", value.ToString()); }
        }

        /// <summary>
        /// 是否在收盘后下载的K线，1 为是
        /// </summary>
        public static int DownLoadKlineAterFlag
        {
            get { return GetInt("DownLoadKlineAterFlag"); }
            set { Set("DownLoadKlineAterFlag", value.ToString()); }
        }
    }
}
