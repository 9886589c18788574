/*
 * Builds binary requests for fund-flow history and ranking queries, sends them over the xTrend
 * connection, and decodes the replies into data objects raised through QUICKWIN_NN_RESPONSE
 * events. Each RequestNNNNN method either writes a fixed field layout into a MemoryStream and
 * sends it as a Packet tagged with its command, or passes its arguments to a shared Request
 * overload. Each QUICKWIN_NN handler receives incoming packets, returns at once for any other
 * command, reads a header in the same field order as the request, hands the remaining bytes to
 * Data.Common.GetObjects, and raises its event only when a subscriber is attached. QUICKWIN_17 and
 * QUICKWIN_18 raise their event with result false on a 204 reply; the other handlers raise nothing
 * for 204. Several handlers also drop any reply whose security ID differs from
 * Common.Custom.Data.SecurityID.
 */
using System;
using System.Text;
using System.IO;

using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.Remoting;

using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Core.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Services
{
    public partial class QuickWinService : IQuickWin, IXTrend
    {
        #region Event

        #region 历史--机构资金流向 - 趋势信号历史数据
        /// <summary>
        ///  50046
        /// </summary>
        /// <param name="offset"> 1 从最新数据开始 N，Offset=0表示从第N个数据项开始获取，N>0，取最后一条N=-1，从第一条</param>
        /// <param name="count">行数，如2：表示取从offset开始位置的2条数据</param>
        public void Request50046(int offset, int count)
        {
            // Nothing is sent until the connection reports it is authenticated. The call returns
            // silently, so the caller gets no response event at all.
            if (!this.xTrend.IsAuthenicated)
                return;

            // An offset of 0 is sent as 1, so 0 and 1 request the same starting item.
            if (offset == 0)
                offset = 1;

            // The body is exactly 8 bytes: offset, then count, each a 4-byte int in host byte
            // order (little-endian on common hardware).
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);

                // The header carries only the command. The body is the byte array just built, and
                // the matching reply is decoded by QUICKWIN_46.
                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_46_COMMAND }, Body = ms.ToArray() };

                this.xTrend.Send(packetData);
            }

        }

        /// <summary>
        /// Decodes a 50046 reply. It does nothing unless a handler is attached to
        /// QUICKWIN_46_RESPONSE.
        /// </summary>
        void QUICKWIN_46(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_46_COMMAND)
                return;

            if (this.QUICKWIN_46_RESPONSE != null)
            {
                OrgTotalFundTrendHistoryData data = new OrgTotalFundTrendHistoryData();

                // Response code 204 means no content, and in that case no event is raised. The
                // result flag passed to subscribers is therefore always true.
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    // The reply mirrors the request: a 4-byte offset and a 4-byte count form an
                    // 8-byte header, and the item records start at byte 8.
                    int index = 0;
                    
                    data.Offset = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // With a count of 0 or less, Items and IsGuid keep their defaults. The event
                    // still fires, with only Offset filled in.
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        // GetObjects receives the body, the position just past the header and the
                        // record count, not a remaining byte length.
                        data.Items = Data.Common.GetObjects<OrgTotalFundDataItem>(packetData.Body, index, count);
                    }

                    this.QUICKWIN_46_RESPONSE(this, new ResponseEventArgs<OrgTotalFundTrendHistoryData>(data, result));
                }
            }
        }
        #endregion
        #region 沪深个股 50025
        /// <summary>
        /// 沪深个股
        /// </summary>
        /// <param name="securityExchange">1沪深</param>
        /// <param name="MarketId">市场类型代码</param>
        /// <param name="sortcol">排序列 见附录Ⅴ，如排序列>16为历史数据的排序，</param>
        /// <param name="sort">0升序 1降序</param>
        /// <param name="offset">0从第一条，N从第N条表示</param>
        /// <param name="count">最大行数500</param>
        public void Request50025(byte securityExchange, string MarketId, int sortcol, int sort, int offset, int count)
        {
            if (!this.xTrend.IsAuthenicated)
                return;
            // The body is 24 bytes: exchange (1), market ID (12), sort column (2), sort order (1),
            // offset (4) and count (4). Offset is sent as given, without the 0-to-1 mapping used
            // by 50046.
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(securityExchange);
                // MarketId is encoded as UTF-16 (2 bytes per character) and resized to a fixed
                // 12-byte field. For example, "ABC" gives 6 bytes padded with 6 zero bytes, while
                // a longer ID is cut to its first 6 characters. A null MarketId makes GetBytes
                // throw.
                byte[] temp = Encoding.Unicode.GetBytes(MarketId);
                Array.Resize(ref temp, 12);
                ms.Write(temp, 0, temp.Length);
                // Only the first 2 bytes of sortcol's 4-byte form are written. In little-endian
                // order, sortcol 17 goes out as 0x11 0x00, and values above 65535 lose their high
                // bytes.
                ms.Write(BitConverter.GetBytes(sortcol), 0, 2);
                // Only the low byte of sort is written, which is enough for the values 0 and 1.
                ms.Write(BitConverter.GetBytes(sort), 0, 1);
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);
                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_25_COMMAND }, Body = ms.ToArray() };
                this.xTrend.Send(packetData);
            }
        }
        /// <summary>
        /// Decodes a 50025 reply. A 204 reply returns before anything else, so no event fires for
        /// it and result below is always true.
        /// </summary>
        void QUICKWIN_25(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;
            if (packetData.Header.Command != QUICKWIN_25_COMMAND)
                return;
            if (null != this.QUICKWIN_25_RESPONSE)
            {
                StockSort stocksort = new StockSort();
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    int index = 0;
                    // The reply echoes the 24-byte request header field by field in the same
                    // order, so the StockSortItem records start at index 24.
                    stocksort.SecurityExchange = packetData.Body[index]; index++;
                    // All 12 bytes are decoded, so a padded ID comes back with trailing NUL
                    // characters.
                    stocksort.MarketTypeID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    stocksort.SortRow = BitConverter.ToInt16(packetData.Body, index); index += 2;
                    stocksort.SortOrder = packetData.Body[index]; index += 1;
                    stocksort.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    stocksort.Count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    // Count is stored on the object before it is tested. With 0, no records are
                    // read and Items keeps its default.
                    if (stocksort.Count > 0)
                    {
                        stocksort.Items = Data.Common.GetObjects<StockSortItem>(packetData.Body, index, stocksort.Count);
                    }
                    this.QUICKWIN_25_RESPONSE(this, new ResponseEventArgs<StockSort>(stocksort, result));
                }
            }
        }
        #endregion
        #region 历史沪深个股 50026
        /// <summary>
        ///  历史沪深个股
        /// </summary>
        /// <param name="securityExchange">1沪深</param>
        /// <param name="MarketId">市场类型代码</param>
        /// <param name="daycount">历史天数</param>
        /// <param name="offset">0从第一条，N从第N条表示</param>
        /// <param name="count">最大行数500</param>
        public void Request50026(byte securityExchange, string MarketId, int daycount, int offset, int count)
        {
            if (!this.xTrend.IsAuthenicated)
                return;
            using (MemoryStream ms = new MemoryStream())
            {
                // The body is 22 bytes: exchange, 12-byte UTF-16 market ID padded or cut as in
                // 50025, 1-byte day count, offset and count.
                ms.WriteByte(securityExchange);
                byte[] temp = Encoding.Unicode.GetBytes(MarketId);
                Array.Resize(ref temp, 12);
                ms.Write(temp, 0, temp.Length);
                // Only the low byte of daycount is written, so day counts from 0 to 255 pass
                // unchanged. For example, 300 (0x12C) arrives as 44 (0x2C).
                ms.Write(BitConverter.GetBytes(daycount), 0, 1);
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);
                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_26_COMMAND }, Body = ms.ToArray() };
                this.xTrend.Send(packetData);
            }

        }
        /// <summary>
        /// Decodes a 50026 reply. It shares StockSortItem records with 50025 but has a 22-byte
        /// header, with a one-byte day count in place of the sort column and order.
        /// </summary>
        void QUICKWIN_26(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_26_COMMAND)
                return;
            if (null != this.QUICKWIN_26_RESPONSE)
            {
                StockHistorySort stocksort = new StockHistorySort();
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    int index = 0;
                    stocksort.SecurityExchange = packetData.Body[index]; index++;
                    stocksort.MarketTypeID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    // The day count is read back as the single byte the request wrote, so Offset
                    // sits at index 14 and the records start at index 22.
                    stocksort.DayCount = packetData.Body[index]; index += 1;
                    stocksort.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    stocksort.Count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (stocksort.Count > 0)
                    {
                        stocksort.Items = Data.Common.GetObjects<StockSortItem>(packetData.Body, index, stocksort.Count);
                    }
                    this.QUICKWIN_26_RESPONSE(this, new ResponseEventArgs<StockHistorySort>(stocksort, result));
                }
            }
        }
        #endregion
        #region 沪深板块 50027
        /// <summary>
        /// 沪深板块
        /// </summary>
        /// <param name="securityExchange">1沪深</param>
        /// <param name="sortcol">排序列 见附录Ⅴ，如排序列>16为历史数据的排序，</param>
        /// <param name="sort">0升序 1降序</param>
        /// <param name="offset">0从第一条，N从第N条表示</param>
        /// <param name="count">最大行数500</param>
        public void Request50027(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (!this.xTrend.IsAuthenicated)
                return;
            using (MemoryStream ms = new MemoryStream())
            {
                // The body is 12 bytes: exchange, 2-byte sort column, 1-byte sort order, offset
                // and count. Unlike 50025, it has no market ID field.
                ms.WriteByte(securityExchange);
                ms.Write(BitConverter.GetBytes(sortcol), 0, 2);
                ms.Write(BitConverter.GetBytes(sort), 0, 1);
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);
                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_27_COMMAND }, Body = ms.ToArray() };
                this.xTrend.Send(packetData);
            }
        }
        /// <summary>
        /// Decodes a 50027 reply. Besides 204, it also returns on an empty body before checking the
        /// command, so no event fires in either case.
        /// </summary>
        void QUICKWIN_27(object xtrend, Packet packetData)
        {
           
            if (packetData.ResponseCode == 204)
                return;
            if (packetData.Body.Length == 0)
                return;
            if (packetData.Header.Command != QUICKWIN_27_COMMAND)
                return;
            if (null != this.QUICKWIN_27_RESPONSE)
            {
                
                MarketSort marketort = new MarketSort();
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    // The header is 12 bytes, matching the request layout, with MarketSortItem
                    // records from index 12.
                    int index = 0;
                    marketort.SecurityExchange = packetData.Body[index]; index++;
                    marketort.SortRow = BitConverter.ToInt16(packetData.Body, index); index += 2;
                    marketort.SortOrder = packetData.Body[index]; index += 1;
                    marketort.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    marketort.Count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (marketort.Count > 0)
                    {
                        marketort.Items = Data.Common.GetObjects<MarketSortItem>(packetData.Body, index, marketort.Count);
                    }
                    this.QUICKWIN_27_RESPONSE(this, new ResponseEventArgs<MarketSort>(marketort, result));
                }
            }
        }
        #endregion
        #region 历史沪深板块 50028
        /// <summary>
        /// 历史沪深板块
        /// </summary>
        /// <param name="securityExchange">1沪深</param>
        /// <param name="daycount">历史天数</param>
        /// <param name="offset">0从第一条，N从第N条表示</param>
        /// <param name="count">最大行数500</param>
        public void Request50028(byte securityExchange, int daycount, int offset, int count)
        {
            if (!this.xTrend.IsAuthenicated)
                return;
            using (MemoryStream ms = new MemoryStream())
            {
                // The body is 10 bytes: exchange, low byte of daycount, offset and count. Offset
                // is sent as given.
                ms.WriteByte(securityExchange);
                ms.Write(BitConverter.GetBytes(daycount), 0, 1);
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);

                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_28_COMMAND }, Body = ms.ToArray() };

                this.xTrend.Send(packetData);
            }
        }
        #endregion

        #region 47.2.17 50017 单指数资金流向分析

        /// <summary>
        /// Decodes a 50017 reply. Unlike most handlers here, it raises QUICKWIN_17_RESPONSE even
        /// for a 204 reply, passing an empty DDYData and result false.
        /// </summary>
        void QUICKWIN_17(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_17_COMMAND)
                return;

            if (this.QUICKWIN_17_RESPONSE != null)
            {
                DDYData data = new DDYData();

                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    int index = 0;
                    data.SecurityExchange = packetData.Body[index]; index++;

                    // The full 12-byte ID, trailing NUL characters included, must equal
                    // Common.Custom.Data.SecurityID exactly. On any mismatch the method returns
                    // without raising the event, so only replies for that security reach
                    // subscribers.
                    data.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    if (data.SecurityID != Common.Custom.Data.SecurityID)
                        return;

                    // The header is 21 bytes (1 + 12 + 4 + 4), so DDYDataItem records begin at
                    // index 21.
                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<DDYDataItem>(packetData.Body, index, count);
                    }
                }

                this.QUICKWIN_17_RESPONSE(this, new ResponseEventArgs<DDYData>(data, result));
            }
        }

        #endregion

        #region 50018

        /// <summary>
        /// Passes the arguments with command 50018 to the shared Request overload, which decides
        /// the body layout and when it is sent.
        /// </summary>
        public void Request50018(byte securityExchange, string securityId, int offset, int count)
        {
            this.Request(QUICKWIN_18_COMMAND, securityExchange, securityId, offset, count);
        }

        /// <summary>
        /// Decodes a 50018 reply the same way as QUICKWIN_17, but with DDZDataItem records. A 204
        /// reply still raises the event with result false, and a reply for a different security ID
        /// raises nothing.
        /// </summary>
        void QUICKWIN_18(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_18_COMMAND)
                return;

            if (this.QUICKWIN_18_RESPONSE != null)
            {
                DDZData data = new DDZData();

                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    int index = 0;
                    data.SecurityExchange = packetData.Body[index]; index++;

                    data.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    if (data.SecurityID != Common.Custom.Data.SecurityID)
                        return;

                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<DDZDataItem>(packetData.Body, index, count);
                    }
                }

                this.QUICKWIN_18_RESPONSE(this, new ResponseEventArgs<DDZData>(data, result));
            }
        }

        #endregion

        #region 50019 指数资金历史数据

        /// <summary>
        /// 指数资金历史数据
        /// </summary>
        /// <param name="securityExchange">1沪深</param>
        /// <param name="type">资金类型</param>
        /// <param name="offset">0按1处理</param>
        /// <param name="count">行数</param>
        public void Request50019(byte securityExchange, IndexFundType type, int offset, int count)
        {
            if (!this.xTrend.IsAuthenicated)
                return;

            if (offset == 0)
                offset = 1;

            // The body is 10 bytes: exchange, one fund-type byte, offset and count. Offset 0 has
            // already been mapped to 1.
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(securityExchange);
                // The enum is converted to int and only its low byte is written, so only type
                // values 0 to 255 fit. QUICKWIN_19 reads that byte back into IndexFundType.
                ms.Write(BitConverter.GetBytes(Convert.ToInt32(type)), 0, 1);
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);

                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_19_COMMAND }, Body = ms.ToArray() };

                this.xTrend.Send(packetData);
            }
        }

        /// <summary>
        /// Decodes a 50019 reply with a 10-byte header. There is no security ID check, so every
        /// content-bearing reply with this command reaches subscribers.
        /// </summary>
        void QUICKWIN_19(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_19_COMMAND)
                return;

            if (this.QUICKWIN_19_RESPONSE != null)
            {
                IndexFundHistoryData data = new IndexFundHistoryData();

                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    int index = 0;
                    data.SecurityExchange = packetData.Body[index]; index++;

                    // The type byte is cast straight to IndexFundType without checking that it is
                    // a defined member.
                    data.FundType = (IndexFundType)Convert.ToInt32(packetData.Body[index]); index++;

                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<IndexFundHistoryDataItem>(packetData.Body, index, count);
                    }

                    this.QUICKWIN_19_RESPONSE(this, new ResponseEventArgs<IndexFundHistoryData>(data, result));
                }
            }
        }

        #endregion

        #region 50020 行业资金历史数据

        /// <summary>
        /// Passes the arguments with command 50020 to the shared Request overload.
        /// </summary>
        public void Request50020(byte securityExchange, string securityId, int offset, int count)
        {
            this.Request(QUICKWIN_20_COMMAND, securityExchange, securityId, offset, count);
        }

        /// <summary>
        /// Decodes a 50020 reply with a 21-byte header. The industry code is decoded but not
        /// compared with anything, so the reply is raised whichever code it carries.
        /// </summary>
        void QUICKWIN_20(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_20_COMMAND)
                return;

            if (this.QUICKWIN_20_RESPONSE != null)
            {
                IndustryFundHistoryData data = new IndustryFundHistoryData();

                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    int index = 0;
                    data.SecurityExchange = packetData.Body[index]; index++;

                    data.IndustryCode = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;

                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<IndustryFundHistoryDataItem>(packetData.Body, index, count);
                    }

                    this.QUICKWIN_20_RESPONSE(this, new ResponseEventArgs<IndustryFundHistoryData>(data, result));
                }
            }
        }

        #endregion

        #region 50021 个股资金历史数据

        /// <summary>
        /// 个股资金历史数据
        /// </summary>
        /// <param name="securityExchange">1沪深</param>
        /// <param name="securityId">股票代码</param>
        /// <param name="type">资金类型</param>
        /// <param name="offset">0按1处理</param>
        /// <param name="count">行数</param>
        public void Request50021(byte securityExchange, string securityId, StockFundType type, int offset, int count)
        {
            if (!this.xTrend.IsAuthenicated)
                return;

            if (offset == 0)
                offset = 1;

            using (MemoryStream ms = new MemoryStream())
            {
                // The body is 22 bytes: exchange, 12-byte UTF-16 security ID padded or cut to 6
                // characters, one fund-type byte, offset and count.
                ms.WriteByte(securityExchange);
                byte[] temp = Encoding.Unicode.GetBytes(securityId);
                Array.Resize(ref temp, 12);
                ms.Write(temp, 0, temp.Length);
                // As in 50019, only the low byte of the converted StockFundType is sent.
                ms.Write(BitConverter.GetBytes(Convert.ToInt32(type)), 0, 1);
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);

                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_21_COMMAND }, Body = ms.ToArray() };

                this.xTrend.Send(packetData);
            }
        }

        /// <summary>
        /// Decodes a 50021 reply. StockFundHistoryData is created only once the reply is known to
        /// have content.
        /// </summary>
        void QUICKWIN_21(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_21_COMMAND)
                return;

            if (this.QUICKWIN_21_RESPONSE != null)
            {
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    StockFundHistoryData data = new StockFundHistoryData();

                    int index = 0;
                    data.SecurityExchange = packetData.Body[index]; index++;

                    // A reply for a security other than Common.Custom.Data.SecurityID is dropped
                    // here, before the type byte is read.
                    data.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    if (data.SecurityID != Common.Custom.Data.SecurityID)
                        return;

                    data.FundType = (StockFundType)Convert.ToInt32(packetData.Body[index]); index++;

                    // Offset starts at index 14 (1 + 12 + 1), and StockFundHistoryDataItem records
                    // start at index 22.
                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<StockFundHistoryDataItem>(packetData.Body, index, count);
                    }

                    this.QUICKWIN_21_RESPONSE(this, new ResponseEventArgs<StockFundHistoryData>(data, result));
                }
            }
        }

        #endregion

        #region 50022 资金对比历史数据

        /// <summary>
        /// 资金对比历史数据
        /// </summary>
        /// <param name="securityExchange">1沪深</param>
        /// <param name="securityId">股票代码</param>
        /// <param name="industryId">行业代码</param>
        /// <param name="offset">0按1处理</param>
        /// <param name="count">行数</param>
        public void Request50022(byte securityExchange, string securityId, string industryId, int offset, int count)
        {
            if (!this.xTrend.IsAuthenicated)
                return;

            if (offset == 0)
                offset = 1;

            using (MemoryStream ms = new MemoryStream())
            {
                // The body is 33 bytes: exchange, 12-byte security ID, 12-byte industry ID, offset
                // and count. Both IDs are padded or cut to 6 UTF-16 characters in the same way.
                ms.WriteByte(securityExchange);
                byte[] temp = Encoding.Unicode.GetBytes(securityId);
                Array.Resize(ref temp, 12);
                ms.Write(temp, 0, temp.Length);
                // temp is reused for the second ID. The first ID's bytes have already been written
                // into the stream, so replacing temp leaves them unchanged.
                temp = Encoding.Unicode.GetBytes(industryId);
                Array.Resize(ref temp, 12);
                ms.Write(temp, 0, temp.Length);
                ms.Write(BitConverter.GetBytes(offset), 0, 4);
                ms.Write(BitConverter.GetBytes(count), 0, 4);

                Packet packetData = new Packet() { Header = new Header() { Command = QUICKWIN_22_COMMAND }, Body = ms.ToArray() };

                this.xTrend.Send(packetData);
            }
        }

        /// <summary>
        /// Decodes a 50022 reply. It returns without raising the event for 204 or for a security ID
        /// that differs from Common.Custom.Data.SecurityID.
        /// </summary>
        void QUICKWIN_22(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_22_COMMAND)
                return;

            if (this.QUICKWIN_22_RESPONSE != null)
            {
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    FundCompareHistoryData data = new FundCompareHistoryData();

                    int index = 0;
                    // The reply is read with a single 12-byte ID followed by offset and count, 21
                    // bytes in all, before the FundCompareHistoryDataItem records.
                    data.SecurityExchange = packetData.Body[index]; index++;

                    data.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    if (data.SecurityID != Common.Custom.Data.SecurityID)
                        return;

                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<FundCompareHistoryDataItem>(packetData.Body, index, count);
                    }

                    this.QUICKWIN_22_RESPONSE(this, new ResponseEventArgs<FundCompareHistoryData>(data, result));
                }
            }
        }

        #endregion

        #region 50023 机构资金对比历史数据

        /// <summary>
        /// Passes the arguments with command 50023 to the shared Request overload.
        /// </summary>
        public void Request50023(byte securityExchange, string securityId, int offset, int count)
        {
            this.Request(QUICKWIN_23_COMMAND, securityExchange, securityId, offset, count);
        }

        /// <summary>
        /// Decodes a 50023 reply with the same 21-byte header and security ID check as 50022,
        /// producing OrgFundCompareHistoryDataItem records.
        /// </summary>
        void QUICKWIN_23(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_23_COMMAND)
                return;

            if (this.QUICKWIN_23_RESPONSE != null)
            {
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    OrgFundCompareHistoryData data = new OrgFundCompareHistoryData();

                    int index = 0;
                    data.SecurityExchange = packetData.Body[index]; index++;

                    data.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    if (data.SecurityID != Common.Custom.Data.SecurityID)
                        return;

                    // Offset sits at index 13 and count at index 17, so the records begin at index
                    // 21.
                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<OrgFundCompareHistoryDataItem>(packetData.Body, index, count);
                    }

                    this.QUICKWIN_23_RESPONSE(this, new ResponseEventArgs<OrgFundCompareHistoryData>(data, result));
                }
            }
        }

        #endregion

        #region 50024 资金异动历史数据

        /// <summary>
        /// Passes the arguments with command 50024 to the shared Request overload.
        /// </summary>
        public void Request50024(byte securityExchange, string securityId, int offset, int count)
        {
            this.Request(QUICKWIN_24_COMMAND, securityExchange, securityId, offset, count);
        }

        /// <summary>
        /// Decodes a 50024 reply with the same 21-byte layout and security ID check as 50023,
        /// producing FundUnusualHistoryDataItem records. A 204 reply or a count of 0 leaves
        /// subscribers with no records.
        /// </summary>
        void QUICKWIN_24(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_24_COMMAND)
                return;

            if (this.QUICKWIN_24_RESPONSE != null)
            {
                bool result = (packetData.ResponseCode != 204);
                if (result)
                {
                    FundUnusualHistoryData data = new FundUnusualHistoryData();

                    int index = 0;
                    data.SecurityExchange = packetData.Body[index]; index++;

                    data.SecurityID = Encoding.Unicode.GetString(packetData.Body, index, 12); index += 12;
                    if (data.SecurityID != Common.Custom.Data.SecurityID)
                        return;

                    data.Offset = BitConverter.ToInt32(packetData.Body, index); index += 4;

                    int count = BitConverter.ToInt32(packetData.Body, index); index += 4;
                    // With a count of 0 or less, Items and IsGuid keep their defaults, but the
                    // event still fires with Offset and SecurityID set.
                    if (count > 0)
                    {
                        data.IsGuid = true;
                        data.Items = Data.Common.GetObjects<FundUnusualHistoryDataItem>(packetData.Body, index, count);
                    }

                    this.QUICKWIN_24_RESPONSE(this, new ResponseEventArgs<FundUnusualHistoryData>(data, result));
                }
            }
        }

        #endregion

        #endregion
    }
}
