/*
 * Builds binary request bodies for the PSO, CW and futures commands and sends them over the shared
 * xTrend connection. It also parses the matching replies into data objects and raises them through
 * response events, and it downloads an XML file over HTTP for WPLZ. Each reply handler first
 * checks the packet's command and returns on a mismatch. It parses only when a subscriber is
 * attached and the response code is not 204. Every handler except Futures_00 bounds the item count
 * with IsItemCountInBody before reading items. RequestCW and a flag-2 CW reply share the static
 * Custom.isForCW: the request clears it and the reply sets it.
 */
using System;
using System.Text;
using System.Xml;
using System.Net;
using System.IO;
using System.Linq;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Core.Data;
using BRITEZA.XTrend.Core.Protocol;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Services
{
	public partial class QuickWinService : IQuickWin
	{
        /// <summary>
        /// The body is 1 exchange byte, the UTF-16 code with no length prefix, 1 KType byte, a
        /// constant byte 2, then 4-byte beginDate and 4-byte offset. For the code "600000", that is
        /// 1+12+1+1+4+4 = 23 bytes.
        /// </summary>
        public void RequestPSO(byte securityExchange, string securityId, int offset, int beginDate, int KType)
        {
            // When not authenticated, nothing is sent and no error is raised, so no response event
            // will follow.
            if (this.xTrend.IsAuthenicated)
            {
                using (MemoryStream m = new MemoryStream())
                {
                    // Only the first byte of the 2-byte short is written, which is the exchange
                    // value on a little-endian machine.
                    m.Write(BitConverter.GetBytes((short)securityExchange), 0, 1);
                    byte[] codes = Encoding.Unicode.GetBytes(securityId);
                    m.Write(codes, 0, codes.Length);
                    m.Write(BitConverter.GetBytes(KType), 0, 1);
                    m.Write(BitConverter.GetBytes(2), 0, 1);
                    // beginDate is written ahead of offset, the opposite of the parameter order.
                    m.Write(BitConverter.GetBytes(beginDate), 0, 4);
                    m.Write(BitConverter.GetBytes(offset), 0, 4);

                    Packet packet = new Packet();
                    packet.Header = new Header() { Command = QUICKWIN_PSO_COMMAND };
                    packet.Body = m.ToArray();


                    this.xTrend.Send(packet);
                }
            }
        }

		/// <summary>
		/// Handles PSO replies and raises PSODATA_RESPONSE with the parsed data; replies with response code 204,
		/// or shorter than the 23-byte header, raise nothing.
		/// </summary>
		private void QUICKWIN_PSO(object xtrend, Packet packetData)
		{
			if (packetData.Header.Command != QUICKWIN_PSO_COMMAND)
				return;

            // With no PSODATA_RESPONSE subscriber, the reply is not parsed at all.
            if (this.PSODATA_RESPONSE != null)
            {
                // A 204 code raises nothing. So when the event does fire, its success flag is
                // always true.
                bool IsSuccess = packetData.ResponseCode != 204;
                if (IsSuccess)
                {
                    // 23 bytes covers 1 exchange byte, 12 id bytes, 6 bytes starting with the
                    // type, and the 4-byte count.
                    if (packetData.Body.Length < 23)
                        return;

                    PSOData data = new PSOData();
                    int charPos = 0;
                    data.SecurityExchange = packetData.Body[charPos]; charPos += 1;
                    // 12 bytes is six UTF-16 characters, and any padding characters stay in
                    // SecurityID.
                    data.SecurityID = Encoding.Unicode.GetString(packetData.Body, charPos, 12); charPos += 12;
                    // Type comes from the first of six bytes; the skip of 6 steps over the other
                    // five unread bytes.
                    data.Type = Convert.ToInt32(packetData.Body[charPos]);
                    charPos += 6;
                    int itemCount = BitConverter.ToInt32(packetData.Body, charPos); charPos += 4;
                    // The count is compared with the number of remaining bytes, not with an item
                    // size. For example, 100 remaining bytes with a count of 150 or -1 drops the
                    // reply.
                    if (!IsItemCountInBody(packetData.Body, charPos, itemCount))
                        return;
                    data.AddRange(BRITEZA.XTrend.Data.Common.GetObjects<PSOItem>(packetData.Body, charPos, itemCount));
                    PSODATA_RESPONSE(this, new ResponseEventArgs<PSOData>(data, IsSuccess));
                }
            }
		}

        /// <summary>
        /// The body is 1 exchange byte, the UTF-16 code, 1 flag byte, 4-byte beginDate and 4-byte
        /// offset, with no count. A six-character code gives 22 bytes.
        /// </summary>
        public void RequestCW(byte securityExchange, string securityId, byte flag, int offset, int beginDate)
        {
            if (this.xTrend.IsAuthenicated)
            {
                // Cleared only on an authenticated call. It then stays false until a flag-2 reply
                // is parsed.
                Custom.isForCW = false;
                using (MemoryStream m = new MemoryStream())
                {
                    m.Write(BitConverter.GetBytes((short)securityExchange), 0, 1);
                    byte[] codes = Encoding.Unicode.GetBytes(securityId);
                    m.Write(codes, 0, codes.Length);
                    m.Write(BitConverter.GetBytes((short)flag), 0, 1);
                    m.Write(BitConverter.GetBytes(beginDate), 0, 4);
                    m.Write(BitConverter.GetBytes(offset), 0, 4);

                    Packet packet = new Packet();
                    packet.Header = new Header() { Command = QUICKWIN_CW_COMMAND };
                    packet.Body = m.ToArray();


                    this.xTrend.Send(packet);
                }
            }
        }
        /// <summary>
        /// Handles CW replies. Flags 1 and 3 build CWData for QUICKWIN_62_RESPONSE, flag 2 builds DataCW for QUICKWIN_62_RESPONSE1, and
        /// any other flag is ignored.
        /// </summary>
        private void QUICKWIN_CW(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != QUICKWIN_CW_COMMAND)
                return;

            // Both flag branches need QUICKWIN_62_RESPONSE to be attached, including the flag-2
            // branch that raises a different event.
            if (this.QUICKWIN_62_RESPONSE != null)
            {
                bool IsSuccess = packetData.ResponseCode != 204;
                if (IsSuccess)
                {
                    // 18 bytes is 1 exchange byte + 12 id bytes + 1 flag byte + 4 count bytes.
                    if (packetData.Body.Length < 18)
                        return;

                    // The flag is read at offset 13 to pick a branch; each branch then reads the
                    // same byte again in sequence.
                    byte flag = packetData.Body[13];
                    if (flag == 1 || flag == 3)
                    {
                        CWData data = new CWData();
                        int charPos = 0;
                        data.SecurityExchange = packetData.Body[charPos]; charPos += 1;
                        data.SecurityID = Encoding.Unicode.GetString(packetData.Body, charPos, 12); charPos += 12;
                        data.Flag = packetData.Body[charPos]; charPos += 1;
                        int itemCount = BitConverter.ToInt32(packetData.Body, charPos); charPos += 4;
                        if (!IsItemCountInBody(packetData.Body, charPos, itemCount))
                            return;
                        data.AddRange(BRITEZA.XTrend.Data.Common.GetObjects<CWDataItem>(packetData.Body, charPos, itemCount));
                        QUICKWIN_62_RESPONSE(this, new ResponseEventArgs<CWData>(data, IsSuccess));
                    }
                    else if (flag == 2)
                    {
                        DataCW data = new DataCW();
                        int charPos = 0;
                        data.SecurityExchange = packetData.Body[charPos]; charPos += 1;
                        data.SecurityID = Encoding.Unicode.GetString(packetData.Body, charPos, 12); charPos += 12;
                        data.Flag = packetData.Body[charPos]; charPos += 1;
                        int itemCount = BitConverter.ToInt32(packetData.Body, charPos); charPos += 4;
                        if (!IsItemCountInBody(packetData.Body, charPos, itemCount))
                            return;
                        // Both branches parse CWDataItem records; they differ only in the
                        // container type and the event raised.
                        data.AddRange(BRITEZA.XTrend.Data.Common.GetObjects<CWDataItem>(packetData.Body, charPos, itemCount));
                        // Set before QUICKWIN_62_RESPONSE1 is checked, so the flag records a flag-2 reply even when
                        // no QUICKWIN_62_RESPONSE1 handler is attached.
                        Custom.isForCW = true;
                        // QUICKWIN_62_RESPONSE1 is checked separately because only QUICKWIN_62_RESPONSE is checked above; a flag-2
                        // reply needs both handlers non-null to be raised.
                        if (QUICKWIN_62_RESPONSE1 != null)
                            QUICKWIN_62_RESPONSE1(this, new ResponseEventArgs<DataCW>(data, IsSuccess));
                    }
                }
            }
        }
		/// <summary>
		/// Request is handed the fixed exchange 3 and a fixed code, so this always asks for the
		/// same instrument.
		/// </summary>
		public void Reques20000()
		{
            if (this.xTrend.IsAuthenicated)
			    Request(FUTURES_00_COMMAND, (byte)3, "IF1003");
		}

		private void Futures_00(object xtrend, Packet packetData)
		{

			if (packetData.Header.Command != FUTURES_01_COMMAND)
				return;
		}

		/// <summary>
		/// Unlike the other requests here, no IsAuthenicated check comes before the send.
		/// </summary>
		public void Reques20001()
		{
            this.xTrend.Send(FUTURES_01_COMMAND, 0);
		}

        private void Futures_01(object xtrend, Packet packetData)
        {
            if (packetData.Header.Command != FUTURES_01_COMMAND)
                return;
            // The length check comes before the subscriber check. 13 bytes is 1 exchange byte +
            // two 4-byte dates + the 4-byte count.
            if (packetData.Body.Length < 13)
                return;
            if (this.Futures_01_RESPONSE != null)
            {
                bool IsSuccess = packetData.ResponseCode != 204;
                if (IsSuccess)
                {
                    FutCode data = new FutCode();
                    int charPos = 0;
                    data.SecurityExchange = packetData.Body[charPos]; charPos += 1;
                    // Both dates are stored as raw unsigned 32-bit values with no conversion.
                    data.TradeDate = BitConverter.ToUInt32(packetData.Body, charPos); charPos += 4;
                    data.PreTradeDate = BitConverter.ToUInt32(packetData.Body, charPos); charPos += 4;
                    int itemCount = BitConverter.ToInt32(packetData.Body, charPos); charPos += 4;
                    if (!IsItemCountInBody(packetData.Body, charPos, itemCount))
                        return;
                    // itemCount has already passed IsItemCountInBody, so it is non-negative and
                    // Convert.ToUInt32 cannot throw.
                    data.Count = Convert.ToUInt32(itemCount);
                    // With zero items, Items is left as FutCode initialises it, but the event is
                    // still raised.
                    if (itemCount > 0)
                    {
                        data.Items = BRITEZA.XTrend.Data.Common.GetObjects<FutCodeItem>(packetData.Body, charPos, itemCount);
                    }
                    Futures_01_RESPONSE(this, new ResponseEventArgs<FutCode>(data, IsSuccess));
                }
            }
        }


		private static bool IsItemCountInBody(byte[] body, int charPos, int itemCount)
		{
			// This accepts 0 through the remaining byte count. For example, a 50-byte body at
			// charPos 18 allows 0 to 32.
			return itemCount >= 0 && itemCount <= body.Length - charPos;
		}

		/// <summary>
		/// Downloads "&lt;day&gt;.xml" and raises WPLZDATA_RESPONSE only when at least one row parsed; a download
		/// failure is logged and nothing is raised.
		/// </summary>
		public void RequestWPLZ(int day)
		{
            WPLZData data = new WPLZData();
			// Trailing slashes are trimmed from the "RSS" resource value so the path gets no
			// doubled slash. A day of 3 then requests the file "3.xml".
			string link = string.Format("http://{0}/html/wplz/", Resx.GetObject<string>("RSS").TrimEnd('/'));
			link += day.ToString() + ".xml";
			WebClient web = new WebClient();
			web.Encoding = Encoding.UTF8;
            string content = string.Empty;
            try
            {
                // DownloadString is synchronous, so the caller's thread blocks until the file
                // arrives or fails.
                content = web.DownloadString(link);
            }
            catch (WebException ex)
            {
                Custom.WriteConsol(ConsoleColor.Red, "下载尾盘猎装错误：" + ex.Message);
                return;
            }

			XmlDocument xml = new XmlDocument();
			// With no resolver, DTDs or external entities referenced by the file are not fetched.
			xml.XmlResolver = null;
			// Malformed content makes LoadXml throw an XmlException, which is not caught here.
			xml.LoadXml(content);
			XmlElement xe = xml.DocumentElement;
			if (xe != null && xe.ChildNodes.Count != 0)
			{
				foreach (XmlNode item in xe.ChildNodes)
				{
                    // A row that lacks one of the named child elements, or whose DATE is not
                    // numeric, throws and is skipped. The other rows are kept.
                    try
                    {
                        WPLZItem wplzdata = new WPLZItem();
                        // Only DATE is converted to a number; every other field is kept as text.
                        wplzdata.Date = System.Convert.ToInt32(item["DATE"].InnerText);
                        wplzdata.SecurityID = item["STOCKCODE"].InnerText;
                        wplzdata.SecurityName = item["SLMB"].InnerText;
                        wplzdata.Price = item["CJJG"].InnerText;
                        wplzdata.ZLInflow = item["ZLLR"].InnerText;
                        wplzdata.TechLevel = item["JSMPJ"].InnerText;
                        wplzdata.BaseLevel = item["JBMPJ"].InnerText;
                        wplzdata.FundLevel = item["ZJMPJ"].InnerText;
                        wplzdata.FinanceLevel = item["CWPJ"].InnerText;
                        data.Add(wplzdata);
                    }
                    catch (Exception)
                    {
                        
                    }
				}
			}
            // An empty result, whether from no rows or from every row failing, raises no event.
            if (data.Count > 0 && WPLZDATA_RESPONSE != null)
            {
                WPLZDATA_RESPONSE(this, new ResponseEventArgs<WPLZData>(data, true));
            }
			
		}
	}
}
