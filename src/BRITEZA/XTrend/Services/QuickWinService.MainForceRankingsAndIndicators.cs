/*
 * Builds and decodes paged ranking requests for the QuickWin service. Each RequestNNNNN method
 * works only while xTrend is authenticated. It writes a small fixed body (exchange code,
 * optionally a 12-byte UTF-16 market id, a sort column and order or a day count, then offset and
 * count) into a MemoryStream and sends it under the matching QUICKWIN_NN_COMMAND. Each private
 * QUICKWIN_NN handler drops 204 replies and packets for other commands. Only when
 * QUICKWIN_NN_RESPONSE has subscribers does it read the header back with a running offset, decode
 * Count items via Common.GetObjects and raise the event. Requests and handlers share only the
 * xTrend connection and are paired solely by command number.
 */
using System;
using System.IO;
using System.Text;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Core.Data;

using BRITEZA.RENRILIN.MVC;

namespace BRITEZA.XTrend.Services
{
    public partial class QuickWinService : IQuickWin, IXTrend
    {
        #region 

        /// <summary>
        /// Decodes the reply to the day-range market ranking request. The fixed header is 10 bytes:
        /// exchange (1), day count (1), offset (4), count (4). After it come Count items, which are
        /// raised to QUICKWIN_28_RESPONSE subscribers.
        /// </summary>
        private void QUICKWIN_28(object xtrend, Packet packetData)
        {
            // A 204 reply ends here without raising anything. Because of this early return, the
            // later `state` test can only see non-204 codes.
            if (packetData.ResponseCode == 204)
                return;

            // The header reads below need 10 bytes. Only an empty body is turned away here, so any
            // non-empty body shorter than 10 bytes still reaches BitConverter.
            if (packetData.Body.Length <= 0)
                return;

            // Handlers are matched to replies by command number, so a packet carrying another
            // command is ignored rather than misread with this layout.
            if (packetData.Header.Command != QUICKWIN_28_COMMAND)
                return;

            // Decoding is skipped entirely when nobody listens, so a reply that arrives with no
            // subscriber is discarded unread.
            if (null != this.QUICKWIN_28_RESPONSE)
            {
                MarketHistorySort packet = new MarketHistorySort();
                // After the 204 guard above this is always true, so subscribers always receive
                // true as the state flag.
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    // `offset` advances past each field as it is read. Item data therefore starts
                    // at 1 + 1 + 4 + 4 = 10.
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    packet.DayCount = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Count is compared with the number of bytes left, not with a byte size per
                    // item. With a 30-byte body, 20 bytes remain, so Count 25 returns without an
                    // event while Count 20 passes. Whether 20 items really fit is left to
                    // GetObjects.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    // A zero or negative Count skips item decoding, leaving Items as the new
                    // object starts it, and the event is still raised.
                    if (packet.Count > 0)
                    {
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<MarketSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_28_RESPONSE(this, new ResponseEventArgs<MarketHistorySort>(packet, state));
                }
            }
        }
        
        /// <summary>
        /// Writes a 24-byte body: exchange (1), market id (12), sort column (2), sort order (1),
        /// offset (4), count (4). QUICKWIN_29 reads its reply with the same field order.
        /// </summary>
        public void Request50029(byte securityExchange, string MarketId, int sortcol, int sort, int offset, int count)
        {
            // When not authenticated the call returns silently; nothing is queued or reported.
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    // Encoding.Unicode is UTF-16 little-endian, two bytes per char. A null
                    // MarketId makes GetBytes throw ArgumentNullException.
                    byte[] marketId = Encoding.Unicode.GetBytes(MarketId);
                    // Fixes the id to 12 bytes, i.e. 6 chars: "AB" (4 bytes) gains 8 zero bytes,
                    // while a 7-char id loses its last char.
                    Array.Resize(ref marketId, 12);
                    stream.Write(marketId, 0, marketId.Length);
                    // Only the first two bytes of the int are sent. On a little-endian machine
                    // these are the low-order bytes, so sortcol 3 goes out as 03 00 and values
                    // above 65535 lose their high bits.
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 2);
                    // A single byte of `sort` is sent, so on a little-endian machine 257 goes out
                    // as 1.
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    // Only the command number is set on the header; the rest of the header is
                    // whatever Header starts with.
                    packet.Header = new Header { Command = QUICKWIN_29_COMMAND };
                    packet.Body = stream.ToArray();
                    // The reply is expected under the same command and is decoded by QUICKWIN_29.
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50029 and raises QUICKWIN_29_RESPONSE with a ZLDStockSort.
        /// Its 24-byte header repeats the request layout: exchange (1), market id (12), sort row
        /// (2), sort order (1), offset (4), count (4).
        /// </summary>
        private void QUICKWIN_29(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            // Only an empty body is rejected. A body shorter than the 24-byte header still reaches
            // the field reads.
            if (packetData.Body.Length <= 0)
                return;

            if (packetData.Header.Command != QUICKWIN_29_COMMAND)
                return;

            if (null != this.QUICKWIN_29_RESPONSE)
            {
                ZLDStockSort packet = new ZLDStockSort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    // The 12 bytes decode to 6 UTF-16 chars. GetString keeps zero padding, so an
                    // id sent as "AB" comes back as "AB" followed by four '\0' chars.
                    packet.MarketTypeID = Encoding.Unicode.GetString(packetData.Body, offset, 12); offset += 12;
                    // Read as a 16-bit value to match the 2 bytes written for sortcol in
                    // Request50029.
                    packet.SortRow = BitConverter.ToInt16(packetData.Body, offset); offset += 2;
                    packet.SortOrder = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // After this read `offset` is 24, where the items begin.
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Rejects only a Count larger than the bytes remaining after the 24-byte
                    // header; for example, a 40-byte body leaves 16, so Count 17 or more returns
                    // without an event.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        // GetObjects is given the whole body plus the start offset and the count,
                        // and is left to work out each item's byte layout.
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZLDStockSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_29_RESPONSE(this, new ResponseEventArgs<ZLDStockSort>(packet, state));
                }
            }
        }

        /// <summary>
        /// Writes a 22-byte body: exchange (1), market id (12), day count (1), offset (4), count
        /// (4). It has no sort fields, and QUICKWIN_30 reads the reply in the same order.
        /// </summary>
        public void Request50030(byte securityExchange, string MarketId, int daycount, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    // Same 12-byte UTF-16 id encoding as Request50029, with zero padding or
                    // truncation to 6 chars.
                    byte[] marketId = Encoding.Unicode.GetBytes(MarketId);
                    Array.Resize(ref marketId, 12);
                    stream.Write(marketId, 0, marketId.Length);
                    // One byte of daycount is sent. On a little-endian machine 300 (0x12C) goes
                    // out as 0x2C, i.e. 44, so callers must keep the value within 0–255.
                    stream.Write(BitConverter.GetBytes(daycount), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_30_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50030 into a ZLDStockHistorySort and raises
        /// QUICKWIN_30_RESPONSE. No body-length check precedes the reads, so the body must hold the
        /// whole 22-byte header or indexing throws.
        /// </summary>
        private void QUICKWIN_30(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_30_COMMAND)
                return;

            if (null != this.QUICKWIN_30_RESPONSE)
            {
                ZLDStockHistorySort packet = new ZLDStockHistorySort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    packet.MarketTypeID = Encoding.Unicode.GetString(packetData.Body, offset, 12); offset += 12;
                    // The day count is a single byte, matching the one byte written by the
                    // request.
                    packet.DayCount = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items start at offset 22. A Count above the remaining byte count ends the
                    // method with no event.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        // Uses the same item type as QUICKWIN_29, so a change to ZLDStockSortItem
                        // affects both replies.
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZLDStockSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_30_RESPONSE(this, new ResponseEventArgs<ZLDStockHistorySort>(packet, state));
                }
            }
        }

        /// <summary>
        /// Writes a 12-byte body with no market id: exchange (1), sort column (2), sort order (1),
        /// offset (4), count (4). QUICKWIN_31 reads the reply.
        /// </summary>
        public void Request50031(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    // As in Request50029, only the first two bytes of sortcol and the first byte
                    // of sort are sent.
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 2);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_31_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50031 into a ZLDMarketSort and raises QUICKWIN_31_RESPONSE.
        /// The body must cover the 12-byte header, because no length test precedes the reads.
        /// </summary>
        private void QUICKWIN_31(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_31_COMMAND)
                return;

            if (null != this.QUICKWIN_31_RESPONSE)
            {
                ZLDMarketSort packet = new ZLDMarketSort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    // A 16-bit sort row followed by a one-byte order, mirroring the 2 + 1 bytes
                    // the request writes.
                    packet.SortRow = BitConverter.ToInt16(packetData.Body, offset); offset += 2;
                    packet.SortOrder = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items begin at offset 12. For a 20-byte body, 8 bytes remain, so a Count of
                    // 9 or more returns without raising.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZLDMarketSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_31_RESPONSE(this, new ResponseEventArgs<ZLDMarketSort>(packet, state));
                }
            }
        }

        /// <summary>
        /// Writes a 10-byte body: exchange (1), day count (1), offset (4), count (4). The reply is
        /// decoded by QUICKWIN_32 using the same order.
        /// </summary>
        public void Request50032(byte securityExchange, int daycount, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    // One byte of daycount, so values outside 0–255 are reduced to their low byte
                    // on a little-endian machine.
                    stream.Write(BitConverter.GetBytes(daycount), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_32_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50032 into a ZLDMarketHistorySort. The 10-byte header
        /// matches the QUICKWIN_28 layout, but there is no empty-body check first.
        /// </summary>
        private void QUICKWIN_32(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_32_COMMAND)
                return;

            if (null != this.QUICKWIN_32_RESPONSE)
            {
                ZLDMarketHistorySort packet = new ZLDMarketHistorySort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    packet.DayCount = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items start at offset 10 and share the ZLDMarketSortItem type with
                    // QUICKWIN_31.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZLDMarketSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_32_RESPONSE(this, new ResponseEventArgs<ZLDMarketHistorySort>(packet, state));
                }
            }
        }

        public void Request50033(byte securityExchange, string MarketId, int sortcol, int sort, int offset, int count)
        {}

        private void QUICKWIN_33(object xtrend, Packet packetData)
        {
        }

        /// <summary>
        /// Writes a 22-byte body (exchange, 12-byte UTF-16 market id, one-byte day count, offset,
        /// count), the same layout as Request50030 but under QUICKWIN_34_COMMAND.
        /// </summary>
        public void Request50034(byte securityExchange, string MarketId, int daycount, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    byte[] marketId = Encoding.Unicode.GetBytes(MarketId);
                    // Pads or truncates the id to 6 UTF-16 chars, as in the other market-id
                    // requests.
                    Array.Resize(ref marketId, 12);
                    stream.Write(marketId, 0, marketId.Length);
                    stream.Write(BitConverter.GetBytes(daycount), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_34_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50034 into a ZZJStockHistorySort and raises
        /// QUICKWIN_34_RESPONSE. The 22-byte header is read without a length check, so a shorter
        /// body throws while indexing.
        /// </summary>
        private void QUICKWIN_34(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_34_COMMAND)
                return;

            if (null != this.QUICKWIN_34_RESPONSE)
            {
                ZZJStockHistorySort packet = new ZZJStockHistorySort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    // The market id keeps any '\0' padding from the fixed 12-byte field.
                    packet.MarketTypeID = Encoding.Unicode.GetString(packetData.Body, offset, 12); offset += 12;
                    packet.DayCount = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items begin at offset 22. Only a Count larger than the remaining bytes is
                    // turned away.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZZJStockSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_34_RESPONSE(this, new ResponseEventArgs<ZZJStockHistorySort>(packet, state));
                }
            }
        }

        public void Request50035(byte securityExchange, int sortcol, int sort, int offset, int count)
        {}

        private void QUICKWIN_35(object xtrend, Packet packetData)
        {
        }

        /// <summary>
        /// Writes the 10-byte body exchange, day count, offset, count under QUICKWIN_36_COMMAND. It
        /// has the same layout as Request50032.
        /// </summary>
        public void Request50036(byte securityExchange, int daycount, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    stream.Write(BitConverter.GetBytes(daycount), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_36_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50036 into a ZZJMarketHistorySort and raises
        /// QUICKWIN_36_RESPONSE. The header is 10 bytes, and the items start right after it.
        /// </summary>
        private void QUICKWIN_36(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_36_COMMAND)
                return;

            if (null != this.QUICKWIN_36_RESPONSE)
            {
                ZZJMarketHistorySort packet = new ZZJMarketHistorySort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    packet.DayCount = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // A Count above the bytes left after the 10-byte header ends the method
                    // without raising.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZZJMarketSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_36_RESPONSE(this, new ResponseEventArgs<ZZJMarketHistorySort>(packet, state));
                }
            }
        }

        /// <summary>
        /// Writes a 12-byte body (exchange, 2-byte sort column, 1-byte sort order, offset, count)
        /// under QUICKWIN_37_COMMAND, the same layout as Request50031.
        /// </summary>
        public void Request50037(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 2);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_37_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50037 into a ZLZJStockSort and raises QUICKWIN_37_RESPONSE.
        /// The 12-byte header is read without a length check first.
        /// </summary>
        private void QUICKWIN_37(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_37_COMMAND)
                return;

            if (null != this.QUICKWIN_37_RESPONSE)
            {
                ZLZJStockSort packet = new ZLZJStockSort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    packet.SortRow = BitConverter.ToInt16(packetData.Body, offset); offset += 2;
                    packet.SortOrder = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items start at offset 12 and are decoded as ZLZJStockSortItem.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZLZJStockSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_37_RESPONSE(this, new ResponseEventArgs<ZLZJStockSort>(packet, state));
                }
            }
        }

        public void Request50038(byte securityExchange, int daycount, int sortcol, int sort, int offset, int count)
        {}

        private void QUICKWIN_38(object xtrend, Packet packetData)
        {
        }

        /// <summary>
        /// Writes a 12-byte body (exchange, 2-byte sort column, 1-byte sort order, offset, count)
        /// under QUICKWIN_39_COMMAND.
        /// </summary>
        public void Request50039(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.WriteByte(securityExchange);
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 2);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_39_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50039 into a ZZJJCSort and raises QUICKWIN_39_RESPONSE. It
        /// uses the same 12-byte header as QUICKWIN_31 and QUICKWIN_37.
        /// </summary>
        private void QUICKWIN_39(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_39_COMMAND)
                return;

            if (null != this.QUICKWIN_39_RESPONSE)
            {
                ZZJJCSort packet = new ZZJJCSort();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.SecurityExchange = packetData.Body[offset++];
                    packet.SortRow = BitConverter.ToInt16(packetData.Body, offset); offset += 2;
                    packet.SortOrder = packetData.Body[offset++];
                    packet.Offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.Count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items start at offset 12. A Count larger than the remaining bytes returns
                    // with no event.
                    if (packet.Count > packetData.Body.Length - offset)
                        return;
                    if (packet.Count > 0)
                    {
                        packet.Items = BRITEZA.XTrend.Data.Common.GetObjects<ZZJJCSortItem>(packetData.Body, offset, packet.Count);
                    }
                    this.QUICKWIN_39_RESPONSE(this, new ResponseEventArgs<ZZJJCSort>(packet, state));
                }
            }
        }

        public void Request50040(byte securityExchange, int daycount, int sortcol, int sort, int offset, int count)
        {}

        private void QUICKWIN_40(object xtrend, Packet packetData)
        {
        }

        /// <summary>
        /// Writes a 15-byte body: exchange (1), trade date (4), sort column (1), sort order (1),
        /// offset (4), count (4). Unlike Request50031, the sort column here takes one byte, and
        /// QUICKWIN_41 reads the reply in this order.
        /// </summary>
        public void Request50041(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // Only the first byte of the converted value is written, which holds the
                    // exchange code on a little-endian machine.
                    stream.Write(BitConverter.GetBytes(securityExchange), 0, 1);
                    // The date always comes from the static info list stored under SHARES_EX_SH,
                    // whatever securityExchange is passed. That entry must exist in Custom.Data
                    // and its StaticInfoList must be a SecurityItemList<SecurityStaticInfo>, or
                    // the cast throws before anything is sent.
                    stream.Write(BitConverter.GetBytes(((SecurityItemList<SecurityStaticInfo>)BRITEZA.XTrend.Common.Custom.Data[(byte)SecurityExchangeType.SHARES_EX_SH].StaticInfoList).TradeDate), 0, 4);
                    // One byte of sortcol, so on a little-endian machine column 260 goes out as 4.
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 1);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_41_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50041 into a JJFY and raises QUICKWIN_41_RESPONSE. The
        /// 15-byte header is read in the same order the request writes it.
        /// </summary>
        private void QUICKWIN_41(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_41_COMMAND)
                return;

            // Any exception from decoding or from a subscriber's handler is caught and discarded.
            // A malformed reply or a failing handler therefore ends the method silently.
            try
            {
                if (null != this.QUICKWIN_41_RESPONSE)
                {
                    JJFY packet = new JJFY();
                    bool state = (packetData.ResponseCode != 204);

                    if (state)
                    {
                        int offset = 0;
                        packet.securityExchange = packetData.Body[offset++];
                        // The 4-byte date follows the one-byte exchange, so it starts at offset 1.
                        packet.date = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                        // The sort column is a single byte here, unlike the 16-bit SortRow read in
                        // QUICKWIN_31.
                        packet.sortcol = packetData.Body[offset++];
                        packet.sort = packetData.Body[offset++];
                        packet.offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                        packet.count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                        // Items begin at offset 15. For a 25-byte body, 10 bytes remain, so count
                        // 11 returns without raising.
                        if (packet.count > packetData.Body.Length - offset)
                            return;
                        if (packet.count > 0)
                        {
                            packet.items = BRITEZA.XTrend.Data.Common.GetObjects<JJFYItems>(packetData.Body, offset, packet.count);
                        }
                        this.QUICKWIN_41_RESPONSE(this, new ResponseEventArgs<JJFY>(packet, state));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the same 15-byte body as Request50041 (exchange, SHARES_EX_SH trade date,
        /// one-byte sort column and order, offset, count) but sends it as QUICKWIN_42_COMMAND.
        /// </summary>
        public void Request50042(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(BitConverter.GetBytes(securityExchange), 0, 1);
                    // The trade date is read from the SHARES_EX_SH entry on every call, so it
                    // reflects whatever that list holds at send time.
                    stream.Write(BitConverter.GetBytes(((SecurityItemList<SecurityStaticInfo>)BRITEZA.XTrend.Common.Custom.Data[(byte)SecurityExchangeType.SHARES_EX_SH].StaticInfoList).TradeDate), 0, 4);
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 1);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_42_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50042 into a QLG and raises QUICKWIN_42_RESPONSE. The
        /// 15-byte header matches QUICKWIN_41.
        /// </summary>
        private void QUICKWIN_42(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_42_COMMAND)
                return;

            // As in QUICKWIN_41, any exception here, including one from a subscriber, is caught
            // and dropped.
            try
            {
                if (null != this.QUICKWIN_42_RESPONSE)
                {
                    QLG packet = new QLG();
                    bool state = (packetData.ResponseCode != 204);

                    if (state)
                    {
                        int offset = 0;
                        packet.securityExchange = packetData.Body[offset++];
                        packet.date = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                        packet.sortcol = packetData.Body[offset++];
                        packet.sort = packetData.Body[offset++];
                        packet.offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                        packet.count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                        // Items start at offset 15. Only a count above the remaining bytes is
                        // rejected.
                        if (packet.count > packetData.Body.Length - offset)
                            return;
                        if (packet.count > 0)
                        {
                            packet.items = BRITEZA.XTrend.Data.Common.GetObjects<QLGItems>(packetData.Body, offset, packet.count);
                        }
                        this.QUICKWIN_42_RESPONSE(this, new ResponseEventArgs<QLG>(packet, state));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends the 15-byte dated ranking body under QUICKWIN_43_COMMAND, with the same layout and
        /// SHARES_EX_SH trade date as Request50041.
        /// </summary>
        public void Request50043(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(BitConverter.GetBytes(securityExchange), 0, 1);
                    stream.Write(BitConverter.GetBytes(((SecurityItemList<SecurityStaticInfo>)BRITEZA.XTrend.Common.Custom.Data[(byte)SecurityExchangeType.SHARES_EX_SH].StaticInfoList).TradeDate), 0, 4);
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 1);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_43_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50043 into an SGDZ and raises QUICKWIN_43_RESPONSE. There is
        /// no try/catch here, so a decoding or handler exception reaches the caller of this
        /// handler.
        /// </summary>
        private void QUICKWIN_43(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_43_COMMAND)
                return;

            if (null != this.QUICKWIN_43_RESPONSE)
            {
                SGDZ packet = new SGDZ();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.securityExchange = packetData.Body[offset++];
                    packet.date = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.sortcol = packetData.Body[offset++];
                    packet.sort = packetData.Body[offset++];
                    packet.offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items start at offset 15. A count larger than the bytes left returns without
                    // an event.
                    if (packet.count > packetData.Body.Length - offset)
                        return;
                    if (packet.count > 0)
                    {
                        packet.items = BRITEZA.XTrend.Data.Common.GetObjects<SGDZItems>(packetData.Body, offset, packet.count);
                    }
                    this.QUICKWIN_43_RESPONSE(this, new ResponseEventArgs<SGDZ>(packet, state));
                }
            }
        }

        /// <summary>
        /// Sends the 15-byte dated ranking body under QUICKWIN_44_COMMAND, again stamping the trade
        /// date held for SHARES_EX_SH.
        /// </summary>
        public void Request50044(byte securityExchange, int sortcol, int sort, int offset, int count)
        {
            if (xTrend.IsAuthenicated)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(BitConverter.GetBytes(securityExchange), 0, 1);
                    stream.Write(BitConverter.GetBytes(((SecurityItemList<SecurityStaticInfo>)BRITEZA.XTrend.Common.Custom.Data[(byte)SecurityExchangeType.SHARES_EX_SH].StaticInfoList).TradeDate), 0, 4);
                    stream.Write(BitConverter.GetBytes(sortcol), 0, 1);
                    stream.Write(BitConverter.GetBytes(sort), 0, 1);
                    stream.Write(BitConverter.GetBytes(offset), 0, 4);
                    stream.Write(BitConverter.GetBytes(count), 0, 4);
                    Packet packet = new Packet();
                    packet.Header = new Header { Command = QUICKWIN_44_COMMAND };
                    packet.Body = stream.ToArray();
                    xTrend.Send(packet);
                }
            }
        }

        /// <summary>
        /// Decodes the reply to Request50044 into a YJD and raises QUICKWIN_44_RESPONSE, using the
        /// same 15-byte header as QUICKWIN_41 to QUICKWIN_43 and no exception handling.
        /// </summary>
        private void QUICKWIN_44(object xtrend, Packet packetData)
        {
            if (packetData.ResponseCode == 204)
                return;

            if (packetData.Header.Command != QUICKWIN_44_COMMAND)
                return;

            if (null != this.QUICKWIN_44_RESPONSE)
            {
                YJD packet = new YJD();
                bool state = (packetData.ResponseCode != 204);

                if (state)
                {
                    int offset = 0;
                    packet.securityExchange = packetData.Body[offset++];
                    packet.date = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.sortcol = packetData.Body[offset++];
                    packet.sort = packetData.Body[offset++];
                    packet.offset = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    packet.count = BitConverter.ToInt32(packetData.Body, offset); offset += 4;
                    // Items start at offset 15 and are decoded as YJDItems. A zero or negative
                    // count skips decoding but still raises the event.
                    if (packet.count > packetData.Body.Length - offset)
                        return;
                    if (packet.count > 0)
                    {
                        packet.items = BRITEZA.XTrend.Data.Common.GetObjects<YJDItems>(packetData.Body, offset, packet.count);
                    }
                    this.QUICKWIN_44_RESPONSE(this, new ResponseEventArgs<YJD>(packet, state));
                }
            }
        }

        #endregion
    }
}
