/*
 * Parses a binary buffer into a list of float-share records. Each record is keyed by an exchange
 * byte and a security ID, and carries a history of dated quantity changes. Load clears the
 * previous items and reads a 32-bit record count. For each record it then reads one exchange byte,
 * a 12-byte ID, a 32-bit change count and that many 8-byte change entries. Items, StockNumber and
 * the indexer expose what Load last filled.
 */
using System;
using System.Collections.Generic;
using System.Text;


using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.Data
{
    public class FloatShare
    {
        public List<FloatShareItem> Items
        {
            get
            {
                return items;
            }
        }

        List<FloatShareItem> items = new List<FloatShareItem>();

        int stockNumber = 0;

        public int StockNumber
        {
            get
            {
                return stockNumber;
            }
        }

        /// <summary>
        /// Searches Items one by one and returns null when no item matches both the exchange byte
        /// and the ID, since List.Find yields the default value.
        /// </summary>
        public FloatShareItem this[byte securityExchange, string securityID]
        {
            get
            {
                return items.Find(
                    delegate(FloatShareItem fs)
                    {
                        return fs.SecurityExchange.Equals(securityExchange) && fs.SecurityID.Equals(securityID);
                    }
                );
            }
        }

        public void Load(byte[] buffer, ref int i)
        {
            items.Clear();
            // Reading always starts at offset 0, whatever the caller passed in. On return, i sits
            // just past the last bytes read, or beyond the end of the buffer when the data ran
            // short.
            i = 0;
            try
            {
                while (i < buffer.Length)
                {
                    if (i + 4 > buffer.Length)
                    {
                        i = buffer.Length;
                        break;
                    }
                    stockNumber = BitConverter.ToInt32(buffer, i);
                    i += 4;

                    for (int j = 0; j < stockNumber; j++)
                    {
                        if (i + 13 > buffer.Length)
                        {
                            i += 13;
                            break;
                        }
                        FloatShareItem fs = new FloatShareItem();
                        fs.SecurityExchange = buffer[i];
                        i += 1;

                        byte[] abCode = new byte[12];
                        Array.Copy(buffer, i, abCode, 0, 12);
                        // The 12 bytes decode as six UTF-16 little-endian characters, and trailing
                        // NUL padding is trimmed.
                        fs.SecurityID = Encoding.Unicode.GetString(abCode).Trim('\0');
                        i += 12;
                        if (i + 4 > buffer.Length)
                        {
                            i += 4;
                            break;
                        }
                        int count = BitConverter.ToInt32(buffer, i);
                        fs.ChangedNumber = count;
                        i += 4;
                        for (int k = 0; k < count; k++)
                        {
                            if (i + 8 > buffer.Length)
                            {
                                i += 8;
                                break;
                            }
                            FloagShareChangedItem item = new FloagShareChangedItem();
                            item.Date = BitConverter.ToInt32(buffer, i);
                            i += 4;
                            // The stored value is scaled by 100, so a stored 1.5 becomes 150.
                            item.FloatQty = BitConverter.ToSingle(buffer, i) * 100;
                            i += 4;

                            fs.FloatItem.Add(item);
                        }
                        // The item is still added when its change list stopped early.
                        items.Add(fs);
                    }
                    // Only one header count is read, so the while body never repeats.
                    break;
                }
            }
            catch (Exception)
            {

            }
        }
        

    }


}
