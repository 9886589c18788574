/*
 * Connects a QuickWin client to the shared xTrend socket session and turns its reply packets into
 * typed events. Connection, credential and proxy settings pass straight through to xTrend.
 * Requests are sent only while xTrend reports an authenticated session. Each request packs a
 * binary body (exchange byte, 12-byte UTF-16 security ID, then date or paging fields) and sends it
 * under a command number. The handler for that command checks the number, decodes the body and
 * raises its event when a subscriber is attached. Most handlers drop replies for any security
 * other than the one held in Custom.Data, so that selection must be current when replies arrive.
 */
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Core.Data;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Net;
using System;
using System.IO;
using System.Text;
using System.Timers;

namespace BRITEZA.XTrend.Services
{
    public partial class QuickWinService : IQuickWin, IXTrend
    {
        /// <summary>
        /// Each event below is published to the event broker under its topic string with work-item
        /// scope, so only subscribers in the same work item receive the typed reply data.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_54_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<FSYDData>> QUICKWIN_54_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_55_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<JHJJYDData>> QUICKWIN_55_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_56_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<SMLSData>> QUICKWIN_56_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_57_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<SMYPData>> QUICKWIN_57_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_58_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<ZLSDData>> QUICKWIN_58_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_59_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<YDJKData>> QUICKWIN_59_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_60_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<StockPicData>> QUICKWIN_60_RESPONSE;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_62_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<CWData>> QUICKWIN_62_RESPONSE;

        /// <summary>
        /// A second publication in the 62 family, on its own topic string, carrying DataCW instead
        /// of CWData.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_62_RESPONSE1", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DataCW>> QUICKWIN_62_RESPONSE1;

        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/Futures_01_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<FutCode>> Futures_01_RESPONSE;

        /// <summary>
        /// Read straight from xTrend; every request method below checks this flag and sends nothing
        /// when it is false.
        /// </summary>
        public Boolean IsAuthenicated
        {
            get { return xTrend.IsAuthenicated; }
        }

        /// <summary>
        /// Calls xTrend.Connect only when not yet authenticated, so repeated calls on an
        /// authenticated session do nothing.
        /// </summary>
        public void Connect()
        {
            if (!xTrend.IsAuthenicated)
            {
                xTrend.Connect();
            }
        }

        /// <summary>
        /// Disconnects unconditionally, whatever the current state.
        /// </summary>
        public void Disconnect()
        {
            xTrend.Disconnect();
        }

        /// <summary>
        /// This class keeps no copy of the credentials or endpoint settings, so reads always
        /// reflect xTrend's current values.
        /// </summary>
        public String UserName
        {
            get { return xTrend.UserName; }
            set { xTrend.UserName = value; }
        }

        public String Password
        {
            get { return xTrend.Password; }
            set { xTrend.Password = value; }
        }

        public String SocketHost
        {
            get { return xTrend.Host; }
            set { xTrend.Host = value; }
        }

        public Int32 SocketPort
        {
            get { return xTrend.Port; }
            set { xTrend.Port = value; }
        }

        /// <summary>
        /// Exposes the ProxyType enum as a byte. The setter casts without a range check, so any
        /// byte value is stored even if it names no ProxyType member.
        /// </summary>
        public Byte Proxy
        {
            get { return (Byte)xTrend.Proxy; }
            set { xTrend.Proxy = (ProxyType)value; }
        }

        public String ProxyHost
        {
            get { return xTrend.ProxyHost; }
            set { xTrend.ProxyHost = value; }
        }

        public Int32 ProxyPort
        {
            get { return xTrend.ProxyPort; }
            set { xTrend.ProxyPort = value; }
        }

        public String ProxyUserName
        {
            get { return xTrend.ProxyUserName; }
            set { xTrend.ProxyUserName = value; }
        }

        public String ProxyPassword
        {
            get { return xTrend.ProxyPassword; }
            set { xTrend.ProxyPassword = value; }
        }

        /// <summary>
        /// Paging request: builds a 21-byte body (1 + 12 + 4 + 4) of exchange, ID, offset and
        /// count, then sends it under the given command.
        /// </summary>
        public void Request(Int32 command, Byte securityExchange, String securityID, Int32 offset, Int32 count)
        {
            if (xTrend.IsAuthenicated)
            {
                // An offset of 0 is sent as 1, so Request(cmd, ex, id, 0, 50) goes out exactly
                // like Request(cmd, ex, id, 1, 50).
                if (offset == 0)
                    offset = 1;

                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    // UTF-16 uses two bytes per character and the field is fixed at 12 bytes. A
                    // 6-character ID such as "600000" fills it exactly; shorter IDs are
                    // zero-padded and longer ones are cut after the sixth character.
                    Byte[] idBytes = Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<Byte>(ref idBytes, 12);
                    stream.Write(idBytes, 0, idBytes.Length);
                    // Offset and count are written by BitConverter in the machine's byte order,
                    // four bytes each.
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);

                    // The header carries only the command number, and each handler below
                    // recognises its reply by that same number.
                    Packet packet = new Packet();
                    Header header = new Header();
                    header.Command = command;
                    packet.Header = header;
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Date request: same layout as the paging overload but with a four-byte date and a
        /// two-byte offset, giving a 19-byte body. Here an offset of 0 is sent unchanged.
        /// </summary>
        public void Request(Int32 command, Byte securityExchange, String securityID, Int32 reqDate, Int16 offset)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    Byte[] idBytes = Encoding.Unicode.GetBytes(securityID);
                    Array.Resize<Byte>(ref idBytes, 12);
                    stream.Write(idBytes, 0, idBytes.Length);
                    stream.Write(BitConverter.GetBytes(reqDate), 0, 4);
                    stream.Write(BitConverter.GetBytes(offset), 0, 2);

                    Packet packet = new Packet();
                    Header header = new Header();
                    header.Command = command;
                    packet.Header = header;
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Sends only exchange and ID, through xTrend's Send overload that takes a SecurityData
        /// object. Used for requests that have no paging or date fields.
        /// </summary>
        private void Request(Int32 command, Byte securityExchange, String securityID)
        {
            if (xTrend.IsAuthenicated)
            {
                xTrend.Send(command, new SecurityData(securityExchange, securityID));
            }
        }

        /// <summary>
        /// Guards item decoding. It returns true only when the body exists, offset and count are
        /// non-negative, and count is no larger than the bytes left after offset. For example, a
        /// 21-byte body read up to offset 21 accepts only count 0, and a negative count read from
        /// the wire is rejected.
        /// </summary>
        private static Boolean IsCountWithinBody(Byte[] body, Int32 offset, Int32 count)
        {
            return body != null && count >= 0 && offset >= 0 && offset <= body.Length && count <= body.Length - offset;
        }

        public void RequestMarketOverview(Byte securityExchange)
        {
            if (xTrend.IsAuthenicated)
            {
                // Sends only the exchange byte, wrapped in ExchangeData, under the market overview
                // command.
                xTrend.Send(MARKET_OVERVIEW_COMMAND, new ExchangeData(securityExchange));
            }
        }

        private void MARKET_OVERVIEW(Object xtrend, Packet packetData)
        {
        }

        /// <summary>
        /// Builds a 4-byte body: the exchange, one byte of sortcol and two bytes of sort. Only the
        /// leading bytes of each BitConverter array are written. On a little-endian machine sortcol
        /// keeps its low byte (300 becomes 44) and sort keeps its low 16 bits.
        /// </summary>
        public void RequestQWJC(Byte securityExchange, Int32 sortcol, Int32 sort)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 1);
                    stream.Write(BitConverter.GetBytes(sort), 0, 2);

                    Packet packet = new Packet();
                    Header header = new Header();
                    header.Command = QW_JC_COMMAND;
                    packet.Header = header;
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        private void OnQWJC(Object xtrend, Packet packetData)
        {
            // Replies with code 204 carry no data and are dropped before any other check, so no
            // event is raised for them.
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command == QW_JC_COMMAND)
            {
                if (this.QWJC_RESPONSE != null)
                {
                    var response = new QWJCData();

                    // Always true at this point because 204 returned above; it is still passed on
                    // in the event args.
                    Boolean isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        // Reply layout: exchange at byte 0, sort row at 1, Int16 sort order at 2,
                        // Int32 count at 4, items from byte 8.
                        Int32 offset = 0;
                        response.SecurityExchange = packetData.Body[offset];
                        offset += 1;
                        response.SortRow = packetData.Body[offset];
                        offset += 1;
                        response.SortOrder = BitConverter.ToInt16(packetData.Body, offset);
                        offset += 2;
                        response.Count = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;
                        // If the count doesn't fit in the remaining body, handling ends without an
                        // event.
                        if (!IsCountWithinBody(packetData.Body, offset, response.Count))
                            return;
                        // With a count of 0, Items is left unset and the event still fires.
                        if (response.Count > 0)
                        {
                            response.Items = Data.Common.GetObjects<DJCStockSortItem>(packetData.Body, offset, response.Count);
                        }

                        QWJC_RESPONSE(this, new ResponseEventArgs<QWJCData>(response, isSuccess));
                    }
                }
            }
        }

        #region 内部行情

        #region 报价

        //请求：FuncPack'取报价‘(遍历技术指标进行压缩请求)
        //应答：
        //ResponsePack'取报价(K线+分时成交+委托明细+逐笔成交+最新16档+K线数据)
        public void Request50001(Byte securityExchange, String securityId)
        {
            // Sends exchange and ID only; the reply is handled by QUICKWIN_01 below.
            Request(QUICKWIN_01_COMMAND, securityExchange, securityId);
        }
        private void QUICKWIN_01(Object xtrend, Packet packetData)
        {
            // The body is decoded only when a subscriber exists, and 204 replies raise no event.
            if (packetData.Header.Command == QUICKWIN_01_COMMAND)
            {
                if (this.QUICKWIN_01_RESPONSE != null)
                {
                    Boolean isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                            KMinedRealTimeData response = new KMinedRealTimeData();
                            Int32 offset = 0;
                            // LoadFromStream reads the reply and advances offset. The result is
                            // used only if it passes the security check below.
                            response.LoadFromStream(packetData.Body, ref offset);

                            // A reply whose exchange or ID differs from Custom.Data's current
                            // security is discarded, so a reply that arrives after the selection
                            // changes is not delivered.
                            if (!(response.SecurityExchange == Custom.Data.SecurityExchange))
                                return;

                            if (response.SecurityID != Custom.Data.SecurityID)
                                return;


                            QUICKWIN_01_RESPONSE(this, new ResponseEventArgs<KMinedRealTimeData>(response, isSuccess));
                    }
                }
            }
        }
        public void Request50002(Byte securityExchange, String securityId)
        {
        }
        private void QUICKWIN_02(Object xtrend, Packet packetData)
        {

        }
        #endregion

        #region 分时成交

        //分时成交
        public void Request50003(Byte securityExchange, String securityId, Int32 date, Int16 offset)
        {
            // Uses the date overload, so the offset goes out as two bytes and 0 is not turned into
            // 1.
            Request(QUICKWIN_03_COMMAND, securityExchange, securityId, date, offset);
        }

        private void QUICKWIN_03(Object xtrend, Packet packetData)
        {
            // Same pattern as command 01: decode the minute data, require both exchange and ID to
            // match Custom.Data, and raise the event only for replies other than 204.
            if (packetData.Header.Command == QUICKWIN_03_COMMAND)
            {
                if (this.QUICKWIN_03_RESPONSE != null)
                {
                    var isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        var response = new MinuteMinedData();

                        Int32 offset = 0;
                        response.LoadFromStream(packetData.Body, ref offset);

                        if (!(response.SecurityExchange == Custom.Data.SecurityExchange))
                            return;

                        if (response.SecurityID != Custom.Data.SecurityID)
                            return;
                        QUICKWIN_03_RESPONSE(this, new ResponseEventArgs<MinuteMinedData>(response, isSuccess));
                    }
                }
            }
        }
        #endregion

        public void Request50004(Byte securityExchange, String securityId, Int32 offset, Int32 count) { }
        private void QUICKWIN_04(Object xtrend, Packet packetData) { }

        public void Request50007(Byte securityExchange) { }
        private void QUICKWIN_07(Object xtrend, Packet packetData) { }

        public void Request50008(Byte securityExchange, Int32 offset, Int32 count) { }
        private void QUICKWIN_08(Object xtrend, Packet packetData) { }
        #endregion

        #region 主力流向
        //主力流
        //请求：FuncPack'取主力流(主力流入+主力流出)
        public void Request50011(Byte securityExchange, String securityId, Int32 tradedate, Int16 offset)
        {
            // Date overload: a four-byte trade date and a two-byte offset follow the ID.
            Request(QUICKWIN_11_COMMAND, securityExchange, securityId, tradedate, offset);
        }
        private void QUICKWIN_11(Object xtrend, Packet packetData)
        {
            // Unlike 01 and 03, a 204 reply still raises the event, carrying an empty
            // MainBillMinuteData and isSuccess false. Only an ID mismatch or a bad count
            // suppresses the event.
            if (packetData.Header.Command == QUICKWIN_11_COMMAND)
            {
                if (this.QUICKWIN_11_RESPONSE != null)
                {
                    var response = new MainBillMinuteData();

                    Boolean isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        Int32 offset = 0;
                        // Reply layout: exchange at 0, 12-byte UTF-16 ID at 1, four unread bytes
                        // at 13, Int16 offset at 17, Int16 count at 19, items from 21. Only the ID
                        // is compared with Custom.Data; the exchange is not checked.
                        response.SecurityExchange = packetData.Body[offset];
                        offset += 1;
                        response.SecurityID = Encoding.Unicode.GetString(packetData.Body, offset, 12);
                        offset += 12;
                        if (response.SecurityID != Custom.Data.SecurityID)
                            return;
                        offset += 4;
                        response.Offset = BitConverter.ToInt16(packetData.Body, offset);
                        offset += 2;

                        // Count is read as Int16 and widened, so a negative wire value stays
                        // negative, and IsCountWithinBody then rejects it.
                        Int32 count = BitConverter.ToInt16(packetData.Body, offset);
                        offset += 2;
                        if (!IsCountWithinBody(packetData.Body, offset, count))
                            return;
                        if (count > 0)
                        {
                            // IsGuid is set only when at least one item was decoded.
                            response.IsGuid = true;
                            response.Items = Data.Common.GetObjects<MainBillDateItem>(packetData.Body, offset, count);
                        }
                    }
                    QUICKWIN_11_RESPONSE(this, new ResponseEventArgs<MainBillMinuteData>(response, isSuccess));
                }
            }
        }
        
        //请求：FuncPack'取主力流(历史主力流入流出)
        public void Request50012(Byte securityExchange, String securityId, Int32 offset, Int32 count)
        {
            // Paging overload: an offset of 0 goes out as 1.
            Request(QUICKWIN_12_COMMAND, securityExchange, securityId, offset, count);
        }
        private void QUICKWIN_12(Object xtrend, Packet packetData)
        {
            // History variant: after the ID come an Int32 offset at 13 and an Int32 count at 17,
            // with items from 21. This mirrors the 21-byte paging request, and a 204 reply still
            // raises the event.
            if (packetData.Header.Command == QUICKWIN_12_COMMAND)
            {
                if (this.QUICKWIN_12_RESPONSE != null)
                {
                    MainBillHistoryData response = new MainBillHistoryData();

                    Boolean isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        Int32 offset = 0;
                        response.SecurityExchange = packetData.Body[offset];
                        offset += 1;
                        response.SecurityID = Encoding.Unicode.GetString(packetData.Body, offset, 12);
                        // The ID is checked before offset moves past it; an ID mismatch returns
                        // with no event.
                        if (response.SecurityID != Custom.Data.SecurityID)
                            return;
                        offset += 12;

                        response.Offset = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;

                        Int32 count = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;
                        if (!IsCountWithinBody(packetData.Body, offset, count))
                            return;
                        if (count > 0)
                        {
                            response.IsGuid = true;
                            response.Items = Data.Common.GetObjects<MainBillDateHisItem>(packetData.Body, offset, count);
                        }
                    }
                    QUICKWIN_12_RESPONSE(this, new ResponseEventArgs<MainBillHistoryData>(response, isSuccess));
                }
            }
        }

        //请求：FuncPack'取主力流(分时资金流入流出)
        public void Request50013(Byte securityExchange, String securityId, Int32 Tradedate, Int16 offset)
        {
            // Date overload with a two-byte offset.
            Request(QUICKWIN_13_COMMAND, securityExchange, securityId, Tradedate, offset);
        }
        private void QUICKWIN_13(Object xtrend, Packet packetData)
        {
            // Same layout as command 11 (four unread bytes, then Int16 offset and count), but it
            // decodes AllFundInDateItem entries.
            if (packetData.Header.Command == QUICKWIN_13_COMMAND)
            {
                if (this.QUICKWIN_13_RESPONSE != null)
                {
                    var response = new AllFundInMInData();

                    bool isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        Int32 offset = 0;
                        response.SecurityExchange = packetData.Body[offset];
                        offset += 1;
                        response.SecurityID = Encoding.Unicode.GetString(packetData.Body, offset, 12);
                        if (response.SecurityID != Custom.Data.SecurityID)
                            return;
                        offset += 12;

                        // Skips the four bytes between the ID and the offset without storing them.
                        offset += 4;

                        response.Offset = BitConverter.ToInt16(packetData.Body, offset);
                        offset += 2;

                        Int32 count = BitConverter.ToInt16(packetData.Body, offset);
                        offset += 2;
                        if (!IsCountWithinBody(packetData.Body, offset, count))
                            return;
                        if (count > 0)
                        {
                            response.IsGuid = true;
                            response.Items = Data.Common.GetObjects<AllFundInDateItem>(packetData.Body, offset, count);
                        }
                    }
                    QUICKWIN_13_RESPONSE(this, new ResponseEventArgs<AllFundInMInData>(response, isSuccess));
                }
            }
        }

        //请求：FuncPack'取主力流(历史资金流入流出)
        public void Request50014(Byte securityExchange, String securityId, Int32 offset, Int32 count)
        {
            // Paging overload: an offset of 0 goes out as 1.
            Request(QUICKWIN_14_COMMAND, securityExchange, securityId, offset, count);
        }
        private void QUICKWIN_14(Object xtrend, Packet packetData)
        {
            // Same Int32 offset and count layout as command 12, decoding AllFundInDateHisItem
            // entries. A 204 reply raises the event with isSuccess false.
            if (packetData.Header.Command == QUICKWIN_14_COMMAND)
            {
                if (this.QUICKWIN_14_RESPONSE != null)
                {
                    var response = new AllFundInHistoryData();

                    bool isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        Int32 offset = 0;
                        response.SecurityExchange = packetData.Body[offset];
                        offset += 1;
                        response.SecurityID = Encoding.Unicode.GetString(packetData.Body, offset, 12);
                        if (response.SecurityID != Custom.Data.SecurityID)
                            return;
                        offset += 12;

                        response.Offset = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;

                        Int32 count = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;
                        if (!IsCountWithinBody(packetData.Body, offset, count))
                            return;
                        if (count > 0)
                        {
                            response.IsGuid = true;
                            response.Items = Data.Common.GetObjects<AllFundInDateHisItem>(packetData.Body, offset, count);
                        }
                    }
                    QUICKWIN_14_RESPONSE(this, new ResponseEventArgs<AllFundInHistoryData>(response, isSuccess));
                }
            }
        }

        //请求：FuncPack'取主力流(历史主力资金流入流出)
        public void Request50015(Byte securityExchange, String securityId, Int32 offset, Int32 count)
        {
            // Paging overload: an offset of 0 goes out as 1.
            Request(QUICKWIN_15_COMMAND, securityExchange, securityId, offset, count);
        }
        private void QUICKWIN_15(Object xtrend, Packet packetData)
        {
            // Same layout and rules as command 12, decoding MainFundHistoryDataItem entries.
            if (packetData.Header.Command == QUICKWIN_15_COMMAND)
            {
                if (this.QUICKWIN_15_RESPONSE != null)
                {
                    var response = new MainFundHistoryData();

                    Boolean isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        Int32 offset = 0;
                        response.SecurityExchange = packetData.Body[offset];
                        offset += 1;
                        response.SecurityID = Encoding.Unicode.GetString(packetData.Body, offset, 12);
                        if (response.SecurityID != Custom.Data.SecurityID)
                            return;
                        offset += 12;

                        response.Offset = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;

                        Int32 count = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;
                        if (!IsCountWithinBody(packetData.Body, offset, count))
                            return;
                        if (count > 0)
                        {
                            response.IsGuid = true;
                            response.Items = Data.Common.GetObjects<MainFundHistoryDataItem>(packetData.Body, offset, count);
                        }
                    }
                    QUICKWIN_15_RESPONSE(this, new ResponseEventArgs<MainFundHistoryData>(response, isSuccess));
                }
            }
        }


        //请求：FuncPack'取主力流(大单线)
        public void Request50016(Byte securityExchange, String securityId, Int32 offset, Int32 count)
        {
            // Paging overload: an offset of 0 goes out as 1.
            Request(QUICKWIN_16_COMMAND, securityExchange, securityId, offset, count);
        }
        private void QUICKWIN_16(Object xtrend, Packet packetData)
        {
            // Same layout and rules as command 12, decoding DDXDataItem entries.
            if (packetData.Header.Command == QUICKWIN_16_COMMAND)
            {
                if (this.QUICKWIN_16_RESPONSE != null)
                {
                    var response = new DDXData();

                    Boolean isSuccess = packetData.ResponseCode != 204;
                    if (isSuccess)
                    {
                        Int32 offset = 0;
                        response.SecurityExchange = packetData.Body[offset];
                        offset += 1;
                        response.SecurityID = Encoding.Unicode.GetString(packetData.Body, offset, 12);
                        if (response.SecurityID != Custom.Data.SecurityID)
                            return;
                        offset += 12;

                        response.Offset = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;

                        Int32 count = BitConverter.ToInt32(packetData.Body, offset);
                        offset += 4;
                        if (!IsCountWithinBody(packetData.Body, offset, count))
                            return;
                        if (count > 0)
                        {
                            response.IsGuid = true;
                            response.Items = Data.Common.GetObjects<DDXDataItem>(packetData.Body, offset, count);
                        }
                    }
                    QUICKWIN_16_RESPONSE(this, new ResponseEventArgs<DDXData>(response, isSuccess));
                }
            }
        }

        //请求：FuncPack'取主力流(筹码变动)
        public void Request50017(Byte securityExchange, String securityId, Int32 offset, Int32 count)
        {
            // Sends command 17 with the 21-byte paging body; an offset of 0 goes out as 1.
            Request(QUICKWIN_17_COMMAND, securityExchange, securityId, offset, count);
        }

        #endregion
    }
}
