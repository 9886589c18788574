/*
 * Builds small binary request bodies for numbered quick-win commands and sends each one through
 * xTrend, but only while xTrend reports it is authenticated. Each Request method has a private
 * handler of the same command. The handler ignores packets whose header carries another command
 * and does nothing when its response event has no subscribers. Otherwise it reads a fixed header
 * from the body by advancing an index, then has Common.GetObjects turn the rest into an item array
 * and raises the matching response event. Several handlers also drop replies whose security ID
 * differs from the one held in Custom.Data.SecurityID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using  BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Core.Data;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Data;
namespace BRITEZA.XTrend.Services
{    
    using BRITEZA.XTrend.Common;
    using Common = BRITEZA.XTrend.Data.Common;
    using StockPoolItem = BRITEZA.XTrend.Data.StockPoolItem2;

    public partial class QuickWinService :IQuickWin,IXTrend
    {
        #region IQuickWin 成员
        /// <summary>
        /// Sends a 15-byte body: exchange (1), trade date (4), sort column (1), sort order (1),
        /// offset (4) and count (4). Replies are handled by QUICKWIN_45.
        /// </summary>
        public void Request50045(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            // When not authenticated the method returns without sending anything and without
            // raising an error or event, so callers get no reply.
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // Only the first byte of the BitConverter bytes is written. On a little-endian
                    // machine that is the low byte of the value.
                    stream.Write(BitConverter.GetBytes(securityExchange), 0, 1);
                    // The trade date always comes from the Shanghai exchange's static info list,
                    // whatever securityExchange was passed. The list must be a
                    // SecurityItemList<SecurityStaticInfo> for the cast to succeed.
                    stream.Write(BitConverter.GetBytes(((SecurityItemList<SecurityStaticInfo>)BRITEZA.XTrend.Common.Custom.Data[(byte)SecurityExchangeType.SHARES_EX_SH].StaticInfoList).TradeDate), 0, 4);
                    // sortcol and sort are ints but only one byte of each is sent. On a
                    // little-endian machine 258 goes out as 2.
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 1);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    // The command in the header is what QUICKWIN_45 later checks to accept the
                    // reply.
                    packet.Header = new Header { Command = QUICKWIN_45_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// Parses a reply to Request50045 into a JGCD and raises QUICKWIN_45_RESPONSE. Replies with
        /// code 204 are dropped before anything else is checked.
        /// </summary>
        private   void QUICKWIN_45(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204) return;
            if (packetData.Header.Command!= QUICKWIN_45_COMMAND) return;
            if (QUICKWIN_45_RESPONSE != null)
            {
                JGCD jgcd = new JGCD();
                bool state = (packetData.ResponseCode != 204);
               
                if (state)
                {
                    // The reply header mirrors the request layout: exchange (1), date (4), sort
                    // column (1), sort (1), offset (4), count (4). Items start at byte 15.
                    int index = 0;
                    jgcd.securityExchange = packetData.Body[index];
                    index += 1;

                    jgcd.date = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    jgcd.sortcol = packetData.Body[index];
                    index += 1;
                    jgcd.sort = packetData.Body[index];
                    index += 1;
                    jgcd.offset = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    jgcd.count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // Compares the item count with the number of bytes left after the header. If
                    // the count is larger, the method returns without raising the event. Example:
                    // a 20-byte body leaves 5 bytes, so a count of 6 is dropped.
                    if (jgcd.count > packetData.Body.Length - index) return;
                    // With a count of zero, items stays unset but the event is still raised, so
                    // subscribers must handle an empty result.
                    if (jgcd.count > 0)
                    {
                       // Reads count records starting right after the 15-byte header.
                       jgcd.items = Common.GetObjects<JGCDItems>(packetData.Body,index,jgcd.count);
                    }

                    QUICKWIN_45_RESPONSE(this, new ResponseEventArgs<JGCD>(jgcd, state));
                }
            }
        }
        /// <summary>
        /// Sends a 26-byte body: exchange (1), security ID (12), flag (1), price as a 4-byte float,
        /// offset (4) and count (4). The reply goes to DELEGATE_DETAIL_INTIME.
        /// </summary>
        public   void RequestDeleDetailInTime(byte securityExchange, string securityID, byte flag, float price, int offset, int count)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    // The byte is widened to short, and only its first byte is written, so the
                    // exchange code arrives unchanged.
                    writerStream.Write(BitConverter.GetBytes((short)securityExchange), 0, 1);
                    // The ID is UTF-16 encoded, two bytes per character.
                    byte[] buffer = Encoding.Unicode.GetBytes(securityID);
                    // Fixes the field at 12 bytes, which is six UTF-16 characters. "600000" fills
                    // it exactly; a five-character code gets two zero bytes appended; a longer
                    // code is cut off after six characters.
                    Array.Resize<byte>(ref buffer, 12);
                    writerStream.Write(buffer, 0, buffer.Length);
                    writerStream.Write(BitConverter.GetBytes((short)flag), 0, 1);
                    writerStream.Write(BitConverter.GetBytes(price), 0, 4);
                    writerStream.Write(BitConverter.GetBytes(offset), 0, 4);
                    writerStream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = DELEGATE_DETAIL_INTIME_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }

        /// <summary>
        /// Parses the timed delegate-detail reply into a DeleDetailInTime. The reply header matches
        /// the request layout, 26 bytes, followed by the items.
        /// </summary>
        private void DELEGATE_DETAIL_INTIME(object xtrend, Packet packetData)
        {
            // Parsing and the event call are wrapped in an empty catch. A body shorter than its
            // header makes BitConverter throw, and that exception is swallowed, as is any
            // exception thrown by a subscriber; nothing reaches the caller.
            try
            {
                if (packetData.Header.Command != DELEGATE_DETAIL_INTIME_COMMAND) return;
                if (DELEGATE_DETAIL_INTIME_RESPONSE!= null)
                {
                    bool state = (packetData.ResponseCode != 204);
               
                    // An empty body, or response code 204, produces no event.
                    if ( state && packetData.Body.Length > 0)
                    {
                        DeleDetailInTime data = new DeleDetailInTime();
                        int reciveDataIndex = 0;
                        data.SecurityExchange = packetData.Body[reciveDataIndex];
                        reciveDataIndex += 1;

                        // Decodes the 12-byte field as six characters. Zero-byte padding from the
                        // sender comes back as '\0' characters in the string.
                        data.SecurityID = Encoding.Unicode.GetString(packetData.Body, reciveDataIndex, 12);
                        reciveDataIndex += 12;

                        data.Flag = packetData.Body[reciveDataIndex];
                        reciveDataIndex += 1;

                        data.Price= BitConverter.ToSingle(packetData.Body, reciveDataIndex);
                        reciveDataIndex += 4;

                        data.Offset = BitConverter.ToInt32(packetData.Body, reciveDataIndex);
                        reciveDataIndex += 4;

                        data.Count = BitConverter.ToInt32(packetData.Body, reciveDataIndex);
                        reciveDataIndex += 4;

                        // Compares the item count with the bytes left after the header and returns
                        // silently when the count is larger.
                        if (data.Count > packetData.Body.Length - reciveDataIndex) return;
                        // Unlike QUICKWIN_45, this handler raises the event only when at least one
                        // item arrived.
                        if (data.Count > 0)
                        {
                            // DeleDetailInTime receives the items through AddRange on itself
                            // instead of through an Items property.
                            data.AddRange(Common.GetObjects<DeleDetailInTimeItem>(packetData.Body, reciveDataIndex, data.Count));
                            DELEGATE_DETAIL_INTIME_RESPONSE(this, new ResponseEventArgs<DeleDetailInTime>(data, state));
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends a 22-byte body with the same layout as RequestDeleDetailInTime but without the
        /// price. Any exception while encoding or sending is swallowed here; for example, a null
        /// securityID makes Encoding.GetBytes throw, and that throw never reaches the caller.
        /// </summary>
        public   void RequestDeleDetailInPrice(byte securityExchange, string securityID, byte flag, int offset, int count)
        {
            try
            {
                if (this.xTrend.IsAuthenicated)
                {
                    using (MemoryStream writerStream = new MemoryStream())
                    {
                        writerStream.Write(BitConverter.GetBytes((short)securityExchange), 0, 1);
                        byte[] buffer = Encoding.Unicode.GetBytes(securityID);
                        Array.Resize<byte>(ref buffer, 12);
                        writerStream.Write(buffer, 0, buffer.Length);
                        writerStream.Write(BitConverter.GetBytes((short)flag), 0, 1);
                        writerStream.Write(BitConverter.GetBytes(offset), 0, 4);
                        writerStream.Write(BitConverter.GetBytes(count), 0, 4);
                        Packet sendArg = new Packet();
                        sendArg.Header = new Header { Command = DELEGATE_DETAIL_INPRICE_COMMAND};
                        sendArg.Body = writerStream.ToArray();
                        this.xTrend.Send(sendArg);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses the price-level delegate-detail reply. Its 22-byte header matches the request;
        /// the exception handling and the count guard are the same as in DELEGATE_DETAIL_INTIME.
        /// </summary>
        private void DELEGATE_DETAIL_INPRICE(object xtrend, Packet packetData)
        {
            try
            {
                if (packetData.Header.Command != DELEGATE_DETAIL_INPRICE_COMMAND) return;
                if (DELEGATE_DETAIL_INPRICE_RESPONSE != null)
                {
                    bool state = (packetData.ResponseCode != 204);
               
                    if ( state && packetData.Body.Length > 0)
                    {
                        DeleDetailInPrice data = new DeleDetailInPrice();
                        int reciveDataIndex = 0;
                        data.SecurityExchange = packetData.Body[reciveDataIndex];
                        reciveDataIndex += 1;

                        data.SecurityID = Encoding.Unicode.GetString(packetData.Body, reciveDataIndex, 12);
                        reciveDataIndex += 12;

                        data.Flag = packetData.Body[reciveDataIndex];
                        reciveDataIndex += 1;

                        data.Offset = BitConverter.ToInt32(packetData.Body, reciveDataIndex);
                        reciveDataIndex += 4;

                        data.Count = BitConverter.ToInt32(packetData.Body, reciveDataIndex);
                        reciveDataIndex += 4;

                        if (data.Count > packetData.Body.Length - reciveDataIndex) return;
                        if (data.Count > 0)
                        {
                            // Items is assigned the new array, and the event fires only when the
                            // count is positive.
                            data.Items = Common.GetObjects<DeleDetailInPriceItem>(packetData.Body, reciveDataIndex, data.Count);
                            DELEGATE_DETAIL_INPRICE_RESPONSE(this, new ResponseEventArgs<DeleDetailInPrice>(data, state));
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends a 12-byte body: offset (4), count (4), sort type (1), sort field (2) and exchange
        /// (1). The reply goes to QUICKWIN_47.
        /// </summary>
        public   void Request50047(int offset, int count, byte sorttype, int sortfield, byte securityexchange)
        {
            if (this.xTrend.IsAuthenicated)
            {
                // An offset of 0 is sent as 1, so offsets 0 and 1 request the same page. Other
                // values are sent as given.
                if (offset == 0)
                {
                    offset = 1;
                }
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.Write(BitConverter.GetBytes(offset), 0, 4);
                    writerStream.Write(BitConverter.GetBytes(count), 0, 4);
                    writerStream.Write(System.BitConverter.GetBytes((short)sorttype), 0, 1);
                    // sortfield is an int but only two bytes go out. On a little-endian machine
                    // 70000 is sent as 4464, which is 70000 minus 65536.
                    writerStream.Write(System.BitConverter.GetBytes(sortfield), 0, 2);
                    writerStream.Write(System.BitConverter.GetBytes((short)securityexchange), 0, 1);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_47_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }

        }
        /// <summary>
        /// Parses the reply to Request50047. The body starts directly with offset (4) and count
        /// (4), with no exchange byte, so items start at byte 8.
        /// </summary>
        private   void QUICKWIN_47(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_47_COMMAND) return;
            if (QUICKWIN_47_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    int index = 0;
                    ZLSD zlsd = new ZLSD();
                    zlsd.Offset = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    int cot = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // Returns silently when the item count exceeds the bytes left after the 8-byte
                    // header.
                    if (cot > packetData.Body.Length - index) return;
                    // A zero count still raises the event, with Items left unset.
                    if (cot > 0)
                    {
                        zlsd.Items=Common.GetObjects<ZLSDItem>(packetData.Body, index, cot);
                    }
                    QUICKWIN_47_RESPONSE(this, new ResponseEventArgs<ZLSD>(zlsd,state));
                }
            }
        }
        /// <summary>
        /// Encoding and sending are handed to the shared Request helper along with
        /// QUICKWIN_50_COMMAND, so the body layout is set there.
        /// </summary>
        public   void Request50050(byte securityexchange, string securityId, int starttime, int count)
        {
            Request(QUICKWIN_50_COMMAND, securityexchange, securityId, starttime, count);
        }
        /// <summary>
        /// Parses a NewTransactionShares reply with a 17-byte header: exchange (1), security ID
        /// (12), count (4).
        /// </summary>
        private   void QUICKWIN_50(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_50_COMMAND) return;
            if (QUICKWIN_50_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    int index = 0;
                    NewTransactionShares newTransactionShares = new NewTransactionShares();
                    newTransactionShares.SecurityExchange = packetData.Body[index];
                    index += 1;
                    newTransactionShares.SecurityID =System.Text.Encoding.Unicode.GetString(packetData.Body, index, 12);
                    // Drops replies for any security other than the one in Custom.Data.SecurityID,
                    // except those whose decoded ID is "000000". The decoded string is compared
                    // as-is, so any '\0' padding characters count in the comparison.
                    if (newTransactionShares.SecurityID != Custom.Data.SecurityID && newTransactionShares.SecurityID !="000000")
                    { 
                        return; 
                    }
                    // The index moves past the ID only after the filter, because a rejected reply
                    // is not read any further.
                    index += 12;
                    int cot = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (cot > packetData.Body.Length - index) return;
                    if (cot > 0)
                    {
                        // Count is taken from the number of items the collection holds after
                        // AddItem, not from the count read off the wire.
                        newTransactionShares.AddItem(Common.GetObjects<NewTransactionSharesItem>(packetData.Body, index, cot));
                        newTransactionShares.Count = newTransactionShares.Items.Count;
                        // The event fires only when items were present.
                        QUICKWIN_50_RESPONSE(this, new ResponseEventArgs<NewTransactionShares>(newTransactionShares, state));
                    }
                }
            }
        }
        /// <summary>
        /// Also goes through the shared Request helper, this time with QUICKWIN_51_COMMAND.
        /// </summary>
        public     void Request50051(byte securityexchange, string securityId, int starttime, int count)
        {
            Request(QUICKWIN_51_COMMAND, securityexchange, securityId, starttime, count);
        }
         /// <summary>
         /// Parses a stock-pool reply with the same 17-byte header and security filter as
         /// QUICKWIN_50.
         /// </summary>
         private   void QUICKWIN_51(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_51_COMMAND) return;
            if (QUICKWIN_51_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    // An empty body is rejected before any read, so indexing into it cannot throw.
                    if (packetData.Body.Length == 0) return;
                    StockPool2 stockPool2 = new StockPool2();
                    int index = 0;
                    stockPool2.SecurityExchange = packetData.Body[index];
                    index += 1;
                    stockPool2.SecurityID =System.Text.Encoding.Unicode.GetString(packetData.Body,index,12);
                    if (stockPool2.SecurityID != Custom.Data.SecurityID && stockPool2.SecurityID != "000000")
                    {
                        return;
                    }
                    index += 12;
                    int cot = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (cot > packetData.Body.Length - index) return;
                    if (cot > 0)
                    {
                        // The StockPoolItem alias names StockPoolItem2, so both arrays hold the
                        // same type. The loop copies the eight listed fields element by element
                        // into a second array, which is then added to Items.
                        StockPoolItem[] stockPoolItem = Common.GetObjects<StockPoolItem>(packetData.Body, index, cot);
                        StockPoolItem2[] stockPoolItem2 = new StockPoolItem2[stockPoolItem.Length];
                        for (int i = 0; i < stockPoolItem.Length; i ++)
                        {
                            stockPoolItem2[i].TradeTime = stockPoolItem[i].TradeTime;
                            stockPoolItem2[i].TeamName = stockPoolItem[i].TeamName;
                            stockPoolItem2[i].SecurityExchange = stockPoolItem[i].SecurityExchange;
                            stockPoolItem2[i].Index = stockPoolItem[i].Index;
                            stockPoolItem2[i].securityID = stockPoolItem[i].securityID;
                            stockPoolItem2[i].price = stockPoolItem[i].price;
                            stockPoolItem2[i].operlevel = stockPoolItem[i].operlevel;
                            stockPoolItem2[i].flag = stockPoolItem[i].flag;

                        }
                        stockPool2.Items.AddRange(stockPoolItem2);
                        stockPool2.Count = stockPool2.Items.Count;
                    }
                    // Unlike QUICKWIN_52, the event is raised even when no items arrived; Items is
                    // then empty and Count keeps its initial value.
                    QUICKWIN_51_RESPONSE(this, new ResponseEventArgs<StockPool2>(stockPool2, state));
                }
            }
        }
         /// <summary>
         /// Sends a 22-byte body: product id (1) and exchange (1), each written as a raw byte, then
         /// the security ID padded to 12 bytes, start time (4) and count (4).
         /// </summary>
         public   void Request50052(byte securityexchange, string securityId, byte productid, int starttime, int count)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.WriteByte(productid);
                    writerStream.WriteByte(securityexchange);
                    byte[] buffer = Encoding.Unicode.GetBytes(securityId);
                    Array.Resize<byte>(ref buffer, 12);
                    writerStream.Write(buffer, 0, buffer.Length);
                    writerStream.Write(BitConverter.GetBytes(starttime), 0, 4);
                    writerStream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_52_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }
        /// <summary>
        /// Parses a StockPool2 reply with the same header and filter as QUICKWIN_51. Here the items
        /// are read directly as StockPoolItem2, and the event fires only when the count is
        /// positive.
        /// </summary>
        private void QUICKWIN_52(object xtrend, Packet packetData)
        {
            //StockPool2
            if (packetData.Header.Command != QUICKWIN_52_COMMAND) return;
            if (QUICKWIN_52_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    StockPool2 stockPool2 = new StockPool2();
                    int index = 0;
                    stockPool2.SecurityExchange = packetData.Body[index];
                    index += 1;
                    stockPool2.SecurityID =System.Text.Encoding.Unicode.GetString(packetData.Body,index,12);
                    if (stockPool2.SecurityID != Custom.Data.SecurityID && stockPool2.SecurityID != "000000") return;
                    index += 12;
                    int cot = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (cot > packetData.Body.Length - index) return;
                    if (cot > 0)
                    {
                        stockPool2.Items.AddRange(Common.GetObjects<StockPoolItem2>(packetData.Body, index, cot));
                        stockPool2.Count = stockPool2.Items.Count;
                        QUICKWIN_52_RESPONSE(this, new ResponseEventArgs<StockPool2>(stockPool2, state));
                    }
                }
            }
        }
        /// <summary>
        /// Sends a 5-byte body: exchange (1) followed by count (4).
        /// </summary>
        public   void Request50053(byte securityexchange,int count)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.Write(BitConverter.GetBytes((short)securityexchange), 0, 1);
                    writerStream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_53_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }

            }
        }
        /// <summary>
        /// Parses a ZTLSFundData reply with a 5-byte header: exchange (1) and count (4).
        /// </summary>
        private   void QUICKWIN_53(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_53_COMMAND) return;
            if (QUICKWIN_53_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    ZTLSFundData ztlstate = new ZTLSFundData();
                    int index = 0;
                    ztlstate.SecurityExchange = packetData.Body[index];
                    index += 1;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    // Returns silently when the count exceeds the bytes left; Count is set from
                    // the wire value only when items follow.
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        ztlstate.Count=count;
                        ztlstate.Items = Common.GetObjects<ZTLSFundDataItem>(packetData.Body,index,count);
                        QUICKWIN_53_RESPONSE(this, new ResponseEventArgs<ZTLSFundData>(ztlstate, state));
                    }
                }
            }
        }
        /// <summary>
        /// Sends the exchange byte, then the stock code at its full UTF-16 length with no padding
        /// to 12 bytes, then startdate (4). A six-character code gives a 17-byte body and a
        /// five-character code a 15-byte one.
        /// </summary>
        public   void Request50054(byte securityexchange, string stockcode, int startdate)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.Write(BitConverter.GetBytes((short)securityexchange), 0, 1);
                    byte[] buffer = Encoding.Unicode.GetBytes(stockcode);
                    writerStream.Write(buffer, 0, buffer.Length);
                    writerStream.Write(BitConverter.GetBytes(startdate), 0, 4);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_54_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }
        /// <summary>
        /// Parses an FSYDData reply with a 17-byte header: exchange (1), security ID (12), count
        /// (4). Unlike QUICKWIN_50 to QUICKWIN_52, it does not filter by Custom.Data.SecurityID.
        /// </summary>
        private  void QUICKWIN_54(object xtrend, Packet packetData)
        {
            //fsydItems
            if (packetData.Header.Command != QUICKWIN_54_COMMAND) return;
            if (QUICKWIN_54_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    FSYDData fsydData = new FSYDData();
                    int index = 0;
                    fsydData.SecurityExchange = packetData.Body[index];
                    index += 1;
                    fsydData.SecurityID =System.Text.Encoding.Unicode.GetString(packetData.Body,index,12);
                    index += 12;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        fsydData.Count = count;
                        fsydData.Items=Common.GetObjects<FSYDItems>(packetData.Body,index,count);
                        QUICKWIN_54_RESPONSE(this, new ResponseEventArgs<FSYDData>(fsydData, state));
                    }
                }
            }
        }
         /// <summary>
         /// Sends a 2-byte body: the exchange, then style, each cut to one byte.
         /// </summary>
         public   void Request50055(byte securityexchange, byte style)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.Write(BitConverter.GetBytes((short)securityexchange), 0, 1);
                    writerStream.Write(BitConverter.GetBytes((short)style), 0, 1);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_55_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }

        /// <summary>
        /// Parses a JHJJYDData reply whose 6-byte header holds exchange (1), data style (1) and
        /// count (4). The event fires only when items follow.
        /// </summary>
        private  void QUICKWIN_55(object xtrend, Packet packetData)
        {
            //jhjjydData ;
            //jhjjjdItems
            if (packetData.Header.Command != QUICKWIN_55_COMMAND) return;
            if (QUICKWIN_55_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    JHJJYDData jhjJYD = new JHJJYDData();
                    int index = 0;
                    jhjJYD.SecurityExchange = packetData.Body[index];
                    index += 1;
                    jhjJYD.DataStyle = packetData.Body[index];
                    index += 1;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        jhjJYD.Count = count;
                        jhjJYD.Items = Common.GetObjects<JHJJJDItems>(packetData.Body, index, count);
                        QUICKWIN_55_RESPONSE(this, new ResponseEventArgs<JHJJYDData>(jhjJYD, state));
                    }
                }
            }
        }
         /// <summary>
         /// Sends a 2-byte body: the exchange, then lstype.
         /// </summary>
         public   void Request50056(byte securityexchange, byte lstype)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.Write(BitConverter.GetBytes((short)securityexchange), 0, 1);
                    writerStream.Write(BitConverter.GetBytes((short)lstype), 0, 1);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_56_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }

        /// <summary>
        /// Parses an SMLSData reply with a 6-byte header: exchange (1), LS type (1), count (4).
        /// </summary>
        private  void QUICKWIN_56(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_56_COMMAND) return;
            if (QUICKWIN_56_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    SMLSData smlsData = new SMLSData();
                    int index = 0;
                    smlsData.SecurityExchange = packetData.Body[index];
                    index += 1;
                    smlsData.LSType = packetData.Body[index];
                    index += 1;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        smlsData.Count = count;
                        smlsData.Items = Common.GetObjects<LSFundDataItem>(packetData.Body, index, count);
                        QUICKWIN_56_RESPONSE(this, new ResponseEventArgs<SMLSData>(smlsData, state));
                    }
                }
            }
        }
        /// <summary>
        /// Sends a 14-byte body: exchange (1), yptype (1) and the security ID padded or cut to 12
        /// bytes.
        /// </summary>
        public   void Request50057(byte securityexchange, byte yptype, string securityId)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.Write(BitConverter.GetBytes((short)securityexchange), 0, 1);
                    writerStream.Write(BitConverter.GetBytes((short)yptype), 0, 1);
                    byte[] buffer = Encoding.Unicode.GetBytes(securityId);
                    Array.Resize<byte>(ref buffer, 12);
                    writerStream.Write(buffer, 0, buffer.Length);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_57_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }
        /// <summary>
        /// Parses an SMYPData reply with an 18-byte header: exchange (1), type (1), security ID
        /// (12), count (4). The security ID is not filtered here.
        /// </summary>
        private  void QUICKWIN_57(object xtrend, Packet packetData)
        {
            //SMYPData ;
            //YPDataItem;
            if (packetData.Header.Command != QUICKWIN_57_COMMAND) return;
            if (QUICKWIN_57_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    SMYPData smypData = new SMYPData();
                    int index = 0;
                    smypData.SecurityExchange = packetData.Body[index];
                    index += 1;
                    smypData.YPType = packetData.Body[index];
                    index += 1;
                    smypData.SecurityID =System.Text.Encoding.Unicode.GetString(packetData.Body,index,12);
                    index += 12;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        smypData.Count = count;
                        smypData.Items = Common.GetObjects<YPDataItem>(packetData.Body, index, count);
                        QUICKWIN_57_RESPONSE(this, new ResponseEventArgs<SMYPData>(smypData, state));
                    }
                }
            }
        }
         /// <summary>
         /// Sends a 13-byte body: exchange (1) and the security ID fixed at 12 bytes.
         /// </summary>
         public   void Request50058(byte securityexchange, string securityId)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    writerStream.Write(BitConverter.GetBytes((short)securityexchange), 0, 1);
                    byte[] buffer = Encoding.Unicode.GetBytes(securityId);
                    Array.Resize<byte>(ref buffer, 12);
                    writerStream.Write(buffer, 0, buffer.Length);
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_58_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }

        /// <summary>
        /// Parses a ZLSDData reply with a 17-byte header: exchange (1), security ID (12), count
        /// (4). The event fires only when items follow.
        /// </summary>
        private  void QUICKWIN_58(object xtrend, Packet packetData)
        {
            //ZLSDData ;
            //ZLSDDataItem
            if (packetData.Header.Command != QUICKWIN_58_COMMAND) return;
            if (QUICKWIN_58_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    ZLSDData zlsdData = new ZLSDData();
                    int index = 0;
                    zlsdData.SecurityExchange = packetData.Body[index];
                    index += 1;
                    zlsdData.SecurityID =System.Text.Encoding.Unicode.GetString(packetData.Body,index,12);
                    index += 12;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    index += 4;
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        zlsdData.Count = count;
                        zlsdData.Items = Common.GetObjects<ZLSDDataItem>(packetData.Body, index, count);
                        QUICKWIN_58_RESPONSE(this, new ResponseEventArgs<ZLSDData>(zlsdData, state));
                    }
                }
            }
        }
        /// <summary>
        /// Sends the command with an empty body; the command alone makes up the request.
        /// </summary>
        public   void Request50059()
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_59_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }
        /// <summary>
        /// Parses a YDJKData reply whose body starts with the 4-byte count, so items start at byte
        /// 4.
        /// </summary>
        private  void QUICKWIN_59(object xtrend, Packet packetData)
        {
            //YDJKData;
            //YDJKDataItems
            if (packetData.Header.Command != QUICKWIN_59_COMMAND) return;
            if (QUICKWIN_59_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    int index = 0;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    YDJKData result = new YDJKData();
                    // Count is stored before the guard, but the result is only raised after the
                    // guard passes and at least one item was read.
                    result.Count = count;
                    index += 4;
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        result.Items = Common.GetObjects<YDJKDataItems>(packetData.Body, index, count);
                        QUICKWIN_59_RESPONSE(this, new ResponseEventArgs<YDJKData>(result, state));

                    }

                }
            }
        }
        /// <summary>
        /// Sends a 4-byte item count, then 13 bytes per security: the exchange byte and the ID
        /// padded or cut to 12 bytes. Two securities give 4 + 26 = 30 bytes.
        /// </summary>
        public   void Request50060(List<SecurityData> value)
        {
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream writerStream = new MemoryStream())
                {
                    // For an empty list the count is not written either, so the packet goes out
                    // with an empty body.
                    if(value.Count>0)
                    {
                        writerStream.Write(BitConverter.GetBytes(value.Count), 0, 4);
                        foreach(var item in value)
                        {
                            writerStream.WriteByte(item.SecurityExchange);//交易所
                            byte[] buffer = System.Text.Encoding.Unicode.GetBytes(item.SecurityID);
                            Array.Resize<byte>(ref buffer, 12);
                            writerStream.Write(buffer, 0, buffer.Length);
                        }
                    }
                    Packet sendArg = new Packet();
                    sendArg.Header = new Header { Command = QUICKWIN_60_COMMAND};
                    sendArg.Body = writerStream.ToArray();
                    this.xTrend.Send(sendArg);
                }
            }
        }
        /// <summary>
        /// Parses a StockPicData reply the same way as QUICKWIN_59: a 4-byte count, then
        /// StockPickItem records read from byte 4. The event fires only when the count is positive.
        /// </summary>
        private void QUICKWIN_60(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_60_COMMAND) return;
            if (QUICKWIN_60_RESPONSE != null)
            {
                bool state = (packetData.ResponseCode != 204);
                if (state)
                {
                    if (packetData.Body.Length == 0) return;
                    int index = 0;
                    int count = BitConverter.ToInt32(packetData.Body, index);
                    StockPicData result = new StockPicData();
                    result.Count = count;
                    index += 4;
                    if (count > packetData.Body.Length - index) return;
                    if (count > 0)
                    {
                        result.Items = Common.GetObjects<StockPickItem>(packetData.Body, index, count);
                        QUICKWIN_60_RESPONSE(this, new ResponseEventArgs<StockPicData>(result, state));

                    }

                }
            }
        }
        #endregion
    }

}
