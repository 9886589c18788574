/*
 * Connects to a remote factory object over .NET Remoting and exposes it locally through the same
 * IDBYFactory interface. The constructor replaces any client channel named "RENRILIN" with a new
 * HTTP or TCP channel that uses the binary formatter, registers it, and then creates a proxy for
 * the object at url + "/RENRILINFactory". Most methods pass their call straight to that proxy. The
 * Level-2 history methods fetch a gzip-compressed byte array instead, size an output buffer from
 * the gzip trailer, and inflate into it. They then either hand the bytes to the result's Load
 * method or read a fixed header followed by item records. Channel registration is AppDomain-wide
 * state, so building a second instance replaces the channel that earlier instances were using.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;

using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC;
using System.IO.Compression;
using System.Net;
using System.Diagnostics;

namespace BRITEZA.XTrend.Services
{
    /// <summary>
    /// Immutable holder for an exchange code, a security id, an offset and a count; all four are
    /// set once by the constructor and exposed through read-only properties.
    /// </summary>
    public class MinuteDelegateResponseTag
    {
        private byte securityExchange;
        private String securityId;
        private int offset;
        private int count;

        public MinuteDelegateResponseTag(byte securityExchange, string securityId, int offset, int count)
        {
            this.securityExchange = securityExchange;
            this.securityId = securityId;
            this.offset = offset;
            this.count = count;
        }

        public byte SecurityExchange { get { return securityExchange; } }
        public string SecurityId { get { return securityId; } }
        public int Offset { get { return offset; } }
        public int Count { get { return count; } }
    }

    /// <summary>
    /// Implements IDBYFactory by delegating to a remote IDBYFactory proxy, adding local gzip
    /// decoding for the methods that receive byte payloads.
    /// </summary>
    [Service(typeof(RemotingService))]
    public class RemotingService : IDBYFactory
    {
        /// <summary>
        /// The remote proxy, assigned once in the constructor. Activator.GetObject only builds the
        /// proxy, so a wrong address or an unreachable server shows up as an exception on the first
        /// forwarded call, not in the constructor.
        /// </summary>
        readonly IDBYFactory factory = null;
        public RemotingService(string url)
        {
            // Proxy modes 3 and 4 both route HTTP traffic through a web proxy: 4 uses the system
            // proxy, and 3 uses the configured host and port. Any other value connects directly.
            // The flag is ignored for TCP.
            bool isUseProxy = Custom.Proxy == 3 || Custom.Proxy == 4;
            const string channelName = "RENRILIN";
            // Channel names must be unique within the AppDomain, and registering a second
            // "RENRILIN" channel would throw. The old one is therefore unregistered before its
            // replacement is registered.
            var ch = ChannelServices.GetChannel(channelName);
            if (ch != null)
            {
                ChannelServices.UnregisterChannel(ch);
            }

            switch (new Uri(url).Scheme)
            {
                case "http":
                    ch = new HttpClientChannel(channelName, new BinaryClientFormatterSinkProvider());
                    if (isUseProxy)
                    {
                        IWebProxy webproxy;
                        if (Custom.Proxy == 4)
                        {
                            webproxy = WebRequest.GetSystemWebProxy();
                        }
                        else
                        {
                            // Builds the address as "host:port", for example "proxy.local:8080",
                            // and passes true for bypassOnLocal so local addresses skip the proxy.
                            // Credentials come from the configured user name and password when
                            // user checking is on, and from the process's default credentials
                            // otherwise.
                            webproxy = new WebProxy(Custom.proxyhost + ":" + Custom.proxyport, true);
                            if (Custom.IsCheckUser)
                                webproxy.Credentials = new NetworkCredential(Custom.proxyname, Custom.proxypasswd, "");
                            else
                                webproxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                        // The chosen IWebProxy is written into the channel's non-public
                        // "_proxyObject" field by reflection. If GetField finds no such field it
                        // returns null, and SetValue then throws a NullReferenceException.
                        typeof(HttpClientChannel).GetField("_proxyObject", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ch, webproxy);
                    }
                    break;
                default:
                    ch = new TcpClientChannel(channelName, new BinaryClientFormatterSinkProvider());
                    break;
            }

            // Passing false for ensureSecurity registers the channel without requesting the
            // channel's signing or encryption.
            ChannelServices.RegisterChannel(ch, false);

            var type = typeof(IDBYFactory);
            factory = (IDBYFactory)Activator.GetObject(type, string.Format("{0}/{1}", url, "RENRILINFactory"));
        }

        /// <summary>
        /// This and the following Get/Authenication methods each make one remote call on the proxy
        /// and return its result unchanged. Network or server failures propagate to the caller as
        /// exceptions.
        /// </summary>
        public Identity Authenication(string userName, byte[] passwd)
        {
            return factory.Authenication(userName, passwd);
        }

        public Identity Authenication(string userName, byte[] passwd, int productID, IDictionary<string, object> options, Company company)
        {
            return factory.Authenication(userName, passwd, productID, options, company);
        }

        public IIndexTopViewDataSelector GetIndexTopViewDataSelector()
        {
            return factory.GetIndexTopViewDataSelector();
        }

        public IIntelligencePrompt GetIntelligencePrompt()
        {
            return factory.GetIntelligencePrompt();
        }

        public IMainMenu GetMainMenu()
        {

            return factory.GetMainMenu();
        }

        public INewsReading GetNewsReading()
        {
            return factory.GetNewsReading();
        }

        public IOrganizationResearcher GetOrganizationResearcher()
        {
            return factory.GetOrganizationResearcher();
        }

        public IQuoteMarket GetQuoteMarket()
        {
            return factory.GetQuoteMarket();
        }

        public ISchemaSelector GetSchemaSelector()
        {
            return factory.GetSchemaSelector();
        }

        public IStatisticsAnalysis GetStaticsAnalysis()
        {
            return factory.GetStaticsAnalysis();
        }

        public IStockSelector GetStockSelector()
        {
            return factory.GetStockSelector();
        }

        public IStockTopViewDataSelector GetStockTopViewDataSelector()
        {
            return factory.GetStockTopViewDataSelector();
        }

        public ISchemaNodeAnalyse GetSchemaNodeAnalyse()
        {
            return factory.GetSchemaNodeAnalyse();
        }

        public IStockNodeSelector GetStockNodeSelector()
        {
            return factory.GetStockNodeSelector();
        }

        public IToolStrip GetToolStrip()
        {
            return factory.GetToolStrip();
        }

        public IUserProxy GetUserProxy()
        {
            return factory.GetUserProxy();
        }

        /// <summary>
        /// The params array is forwarded as a single array, so calling with no arguments sends an
        /// empty array.
        /// </summary>
        public IUserCompaintPromt GetUserComplaint(params string[] pars)
        {
            return factory.GetUserComplaint(pars);
        }

        public ILevel2DeepToDig GetLevel2DeepToDig()
        {
            return factory.GetLevel2DeepToDig();
        }

        public ILevel2History GetLevel2History()
        {
            return factory.GetLevel2History();
        }

        public IStockPoolSelector GetStockPoolSelector()
        {
            return factory.GetStockPoolSelector();
        }

        public IStaticData GetStaticData()
        {
            return factory.GetStaticData();
        }

        /// <summary>
        /// Makes two remote calls: one to obtain the Level-2 dig interface, and a second, GetRDBK,
        /// that returns the gzip payload. A null payload yields an empty HotGroupData whose Load is
        /// never called.
        /// </summary>
        public HotGroupData GetHotGroupData(byte securityExchange)
        {
            byte[] buf = null;
            HotGroupData data = new HotGroupData();

            Byte[] result = GetLevel2DeepToDig().GetRDBK(securityExchange);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                //读取压缩前大小
                byte[] raw = new byte[4];
                // A gzip stream ends with the uncompressed size as four little-endian bytes, and
                // these are read to allocate the output buffer exactly. A payload shorter than
                // four bytes makes index negative, and setting Position then throws
                // ArgumentOutOfRangeException.
                int index = (int)ms.Length - 4;
                ms.Position = index;
                ms.Read(raw, 0, 4);
                // The GZipStream reads ms from its current position, so the stream must be rewound
                // to the gzip header before inflating.
                ms.Position = 0;
                int rawLength = BitConverter.ToInt32(raw, 0);
                buf = new byte[rawLength];
                int offset = 0;
                // Read may return fewer bytes than requested, so the loop keeps reading until Read
                // returns 0. With rawLength 10000 the reads might return 4096, 4096 and 1808; the
                // next call asks for 0 bytes, gets 0, and the loop ends.
                while (true)
                {

                    int r = rs.Read(buf, offset, buf.Length - offset);
                    if (r == 0)
                    {
                        break;
                    }
                    offset += r;
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    // Load receives the whole inflated buffer, and the parsing of the format is
                    // left entirely to HotGroupData.
                    data.Load(buf);
                }
            }
            return data;
        }

        /// <summary>
        /// Fetches one security's dig history for the requested offset and count, then inflates the
        /// payload in the same way as GetHotGroupData. The result is parsed here rather than
        /// through a Load method.
        /// </summary>
        public KMinedData GetHistoryShareToDig(byte securityExchange, string securityID, int offset, int count)
        {
            byte[] buf = null;
            KMinedData data = new KMinedData();

            Byte[] result = GetLevel2DeepToDig().GetL2DeepHistoryData(securityExchange, securityID, offset, count);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            {
                using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
                {
                    //读取压缩前大小
                    byte[] raw = new byte[4];
                    // Same trailer read as above: the last four bytes of the compressed payload
                    // give the length of the inflated buffer.
                    int index = (int)ms.Length - 4;
                    ms.Position = index;
                    ms.Read(raw, 0, 4);
                    ms.Position = 0;
                    int rawLength = BitConverter.ToInt32(raw, 0);
                    buf = new byte[rawLength];
                    int read = 0;
                    while (true)
                    {

                        int r = rs.Read(buf, read, buf.Length - read);
                        if (r == 0)
                        {
                            break;
                        }
                        read += r;
                    }
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    // The inflated layout is a 21-byte header followed by records. The header
                    // holds 1 byte of exchange, 12 bytes of UTF-16 id, a 4-byte offset and a
                    // 4-byte record count, so the records start at index 21.
                    int index = 0;
                    data.SecurityExchange = buf[index];
                    index = index + 1;
                    // Encoding.Unicode is UTF-16 little-endian, so 12 bytes decode to exactly six
                    // characters, and any padding characters are kept in SecurityID.
                    data.SecurityID = System.Text.Encoding.Unicode.GetString(buf, index, 12);
                    index = index + 12;
                    // The offset echoed in the header is read only to advance index past it; the
                    // data object gets no value from it.
                    var dayOffset = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    int daysCount = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    // When the count is 0 or negative, Items is left as the new KMinedData set it.
                    // Otherwise GetObjects is given the buffer, start index 21 and the record
                    // count.
                    if (daysCount > 0)
                    {
                        data.Items = Data.Common.GetObjects<KMinedDataItem>(buf, index, daysCount);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Volume counterpart of GetHistoryShareToDig: it uses the same remote interface, the same
        /// decompression and the same 21-byte header, but decodes KMinedDataVolumeItem records.
        /// </summary>
        public KMinedVolumeData GetL2DeepHistoryVolumeData(byte securityExchange, string securityID, int offset, int count)
        {
            byte[] buf = null;
            KMinedVolumeData data = new KMinedVolumeData();

            Byte[] result = GetLevel2DeepToDig().GetL2DeepHistoryVolumeData(securityExchange, securityID, offset, count);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            {
                using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
                {
                    //读取压缩前大小
                    byte[] raw = new byte[4];
                    int index = (int)ms.Length - 4;
                    ms.Position = index;
                    ms.Read(raw, 0, 4);
                    ms.Position = 0;
                    int rawLength = BitConverter.ToInt32(raw, 0);
                    buf = new byte[rawLength];
                    int read = 0;
                    while (true)
                    {

                        int r = rs.Read(buf, read, buf.Length - read);
                        if (r == 0)
                        {
                            break;
                        }
                        read += r;
                    }
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    int index = 0;
                    // Header fields are read in the same order and at the same widths as in
                    // GetHistoryShareToDig: 1, 12, 4 and 4 bytes.
                    data.SecurityExchange = buf[index];
                    index = index + 1;
                    data.SecurityID = System.Text.Encoding.Unicode.GetString(buf, index, 12);
                    index = index + 12;
                    var dayOffset = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    int daysCount = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    if (daysCount > 0)
                    {
                        data.Items = Data.Common.GetObjects<KMinedDataVolumeItem>(buf, index, daysCount);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Interval-volume counterpart: it uses the same transport and header layout, and the
        /// records are decoded as KMinedDataVolumeIntervalItem.
        /// </summary>
        public KMinedVolumeIntervalData GetL2DeepHistoryVolumeIntervalData(byte securityExchange, string securityID, int offset, int count)
        {
            byte[] buf = null;
            KMinedVolumeIntervalData data = new KMinedVolumeIntervalData();

            Byte[] result = GetLevel2DeepToDig().GetL2DeepHistoryVolumeIntervalData(securityExchange, securityID, offset, count);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            {
                using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
                {
                    //读取压缩前大小
                    byte[] raw = new byte[4];
                    int index = (int)ms.Length - 4;
                    ms.Position = index;
                    ms.Read(raw, 0, 4);
                    ms.Position = 0;
                    int rawLength = BitConverter.ToInt32(raw, 0);
                    buf = new byte[rawLength];
                    int read = 0;
                    while (true)
                    {

                        int r = rs.Read(buf, read, buf.Length - read);
                        if (r == 0)
                        {
                            break;
                        }
                        read += r;
                    }
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    int index = 0;
                    data.SecurityExchange = buf[index];
                    index = index + 1;
                    data.SecurityID = System.Text.Encoding.Unicode.GetString(buf, index, 12);
                    index = index + 12;
                    var dayOffset = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    int daysCount = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    if (daysCount > 0)
                    {
                        // With a count of 3, for example, GetObjects is asked for three records
                        // beginning at byte 21 of the inflated buffer.
                        data.Items = Data.Common.GetObjects<KMinedDataVolumeIntervalItem>(buf, index, daysCount);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Value counterpart: it uses the same transport and header layout, and the records are
        /// decoded as KMinedValueDataItem.
        /// </summary>
        public KMinedValueData GetL2DeepHistoryValueData(byte securityExchange, string securityID, int offset, int count)
        {
            byte[] buf = null;
            KMinedValueData data = new KMinedValueData();

            Byte[] result = GetLevel2DeepToDig().GetL2DeepHistoryValueData(securityExchange, securityID, offset, count);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            {
                using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
                {
                    //读取压缩前大小
                    byte[] raw = new byte[4];
                    int index = (int)ms.Length - 4;
                    ms.Position = index;
                    ms.Read(raw, 0, 4);
                    ms.Position = 0;
                    int rawLength = BitConverter.ToInt32(raw, 0);
                    buf = new byte[rawLength];
                    int read = 0;
                    while (true)
                    {

                        int r = rs.Read(buf, read, buf.Length - read);
                        if (r == 0)
                        {
                            break;
                        }
                        read += r;
                    }
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    int index = 0;
                    data.SecurityExchange = buf[index];
                    index = index + 1;
                    data.SecurityID = System.Text.Encoding.Unicode.GetString(buf, index, 12);
                    index = index + 12;
                    var dayOffset = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    int daysCount = BitConverter.ToInt32(buf, index);
                    index = index + 4;
                    if (daysCount > 0)
                    {
                        // Items stays at its initial value unless the header reports at least one
                        // record.
                        data.Items = Data.Common.GetObjects<KMinedValueDataItem>(buf, index, daysCount);
                    }
                }
            }
            return data;
        }

        public void RequestMinuteShareToDig(byte securityExchange, string securityID, int offset, int count)
        {
        }

        public void RequestL2PKFXB(byte securityExchange, string securityID)
        {
        }
        /// <summary>
        /// Uses the Level-2 history interface rather than the dig interface, passing a start and an
        /// end date. The payload is inflated in the same way and handed whole to
        /// HistoryHandRate.Load.
        /// </summary>
        public HistoryHandRate GetHistoryHandRate(byte securityExchange, string securityId, int startDate, int endDate)
        {
            byte[] buf = null;
            HistoryHandRate data = new HistoryHandRate();

            Byte[] result = GetLevel2History().GetHistoryHandRate(securityExchange, securityId, startDate, endDate);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                //读取压缩前大小
                byte[] raw = new byte[4];
                // Same four-byte trailer read. A payload shorter than four bytes throws here
                // before any decompression starts.
                int index = (int)ms.Length - 4;
                ms.Position = index;
                ms.Read(raw, 0, 4);
                ms.Position = 0;
                int rawLength = BitConverter.ToInt32(raw, 0);
                buf = new byte[rawLength];
                int offset = 0;
                while (true)
                {

                    int r = rs.Read(buf, offset, buf.Length - offset);
                    if (r == 0)
                    {
                        break;
                    }
                    offset += r;
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    // Load is called only for a non-null payload, and an empty HistoryHandRate is
                    // returned otherwise.
                    data.Load(buf);
                }
            }
            return data;
        }

        /// <summary>
        /// Same flow as GetHistoryHandRate, fetching buy/sell history for the date range and
        /// loading it into a HistoryBuySell.
        /// </summary>
        public HistoryBuySell GetHistoryBuySell(byte securityExchange, string securityId, int startDate, int endDate)
        {
            byte[] buf = null;
            HistoryBuySell data = new HistoryBuySell();

            Byte[] result = GetLevel2History().GetHistoryBuySell(securityExchange, securityId, startDate, endDate);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                //读取压缩前大小
                byte[] raw = new byte[4];
                int index = (int)ms.Length - 4;
                ms.Position = index;
                ms.Read(raw, 0, 4);
                ms.Position = 0;
                int rawLength = BitConverter.ToInt32(raw, 0);
                buf = new byte[rawLength];
                int offset = 0;
                while (true)
                {

                    int r = rs.Read(buf, offset, buf.Length - offset);
                    if (r == 0)
                    {
                        break;
                    }
                    offset += r;
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    data.Load(buf);
                }
            }
            return data;
        }

        /// <summary>
        /// Same flow, fetching the HistroyTLJOrder payload for the date range and passing the
        /// inflated bytes to its Load.
        /// </summary>
        public HistroyTLJOrder GetHistroyTLJOrder(byte securityExchange, string securityId, int startDate, int endDate)
        {
            byte[] buf = null;
            HistroyTLJOrder data = new HistroyTLJOrder();

            Byte[] result = GetLevel2History().GetHistroyTLJOrder(securityExchange, securityId, startDate, endDate);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                //读取压缩前大小
                byte[] raw = new byte[4];
                int index = (int)ms.Length - 4;
                ms.Position = index;
                ms.Read(raw, 0, 4);
                ms.Position = 0;
                int rawLength = BitConverter.ToInt32(raw, 0);
                buf = new byte[rawLength];
                int offset = 0;
                while (true)
                {

                    int r = rs.Read(buf, offset, buf.Length - offset);
                    if (r == 0)
                    {
                        break;
                    }
                    offset += r;
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    data.Load(buf);
                }
            }
            return data;
        }

        /// <summary>
        /// Same flow for large-order history: two remote calls, a trailer-sized buffer, a read
        /// loop, then HistoryLargeOrder.Load.
        /// </summary>
        public HistoryLargeOrder GetHistoryLargeOrder(byte securityExchange, string securityId, int startDate, int endDate)
        {
            byte[] buf = null;
            HistoryLargeOrder data = new HistoryLargeOrder();
            Byte[] result = GetLevel2History().GetHistoryLargeOrder(securityExchange, securityId, startDate, endDate);
            if (null == result) { return data; }
            using (MemoryStream ms = new MemoryStream(result))
            using (GZipStream rs = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                //读取压缩前大小
                byte[] raw = new byte[4];
                int index = (int)ms.Length - 4;
                ms.Position = index;
                ms.Read(raw, 0, 4);
                ms.Position = 0;
                int rawLength = BitConverter.ToInt32(raw, 0);
                buf = new byte[rawLength];
                int offset = 0;
                while (true)
                {

                    // Each pass reads into the unused tail of buf. Once offset reaches buf.Length
                    // the requested count is 0, Read returns 0, and the loop exits.
                    int r = rs.Read(buf, offset, buf.Length - offset);
                    if (r == 0)
                    {
                        break;
                    }
                    offset += r;
                }
            }
            if (null != result)
            {
                if (result.Length > 0)
                {
                    data.Load(buf);
                }
            }
            return data;
        }

        /// <summary>
        /// Makes two remote calls: one to obtain the static-data interface and one to fetch the
        /// float-share bytes for the given date. The bytes are returned as received, with no
        /// decompression.
        /// </summary>
        public byte[] GetFloatShare(DateTime date)
        {
            return factory.GetStaticData().GetFloatShare(date);
        }

        /// <summary>
        /// Makes no remote call; callers always receive null from this method.
        /// </summary>
        public IUpdateTable GetUpdateTable()
        {
            return null;
        }

        public IFirstPageData GetFirstPageData()
        {
            return factory.GetFirstPageData();
        }

        /// <summary>
        /// Both arguments are passed to the remote factory unchanged, and its string result is
        /// returned as is.
        /// </summary>
        public string GetMyFavourate(string url, string securityID)
        {
            return factory.GetMyFavourate(url,securityID);
        }

        public IStockPicking GetStockPicking()
        {
            return factory.GetStockPicking();
        }

        public IF9 GetF9()
        {
            return factory.GetF9();
        }

        public IUserManager GetUserManager()
        {
            return factory.GetUserManager();
        }

        public IStockDataConfig GetStockDataConfig()
        {
            return factory.GetStockDataConfig();
        }

        public IStockGroup GetStockGroup()
        {
            return factory.GetStockGroup();
        }

        public IStockCaculator GetStockCaculator()
        {
            return factory.GetStockCaculator();
        }

        public IBondCaculator GetBondCaculator()
        {
            return factory.GetBondCaculator();
        }

        public IBondTermStructure GetBondTermStructure()
        {
            return factory.GetBondTermStructure();
        }

        public IBondPrice GetBondPrice()
        {
            return factory.GetBondPrice();
        }

        public IInitialStaticInfo GetInitialStaticInfo()
        {
            return factory.GetInitialStaticInfo();
        }

        /// <summary>
        /// Like the other forwarding methods, this makes a single remote call, and whatever the
        /// proxy returns, null included, reaches the caller.
        /// </summary>
        public INewsMine GetNewsMine()
        {
            return factory.GetNewsMine();
        }
    }
}
