/*
 * Base for responses made of fixed-size records: Load parses a binary body into exchange, code,
 * offset and an array of T, and derived types can reuse LoadSecurity and LoadItems with their own
 * layouts. The items array is not left null by the initializer or the Items setter, so Count can
 * read its length directly. Add and AddRange grow it by reallocating and copying.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一次应答的条目列表（条目为定长结构），带证券、交易日与起始位置。
    /// Load 读的应答体：交易所 1字节、证券代码 12字节(UTF-16)、Offset int、条数 int、各条 T。
    /// </summary>
    [Serializable]
    public class SecurityItemList<T> : IExchange, ISecurity
    {
        private byte securityExchange;
        private string securityID = string.Empty;
        private int tradeDate;
        private int offset;
        protected T[] items = new T[0];

        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }

        /// <summary>
        /// 证券代码（去掉定长字段末尾的 \0）
        /// </summary>
        public string SecurityID
        {
            get { return securityID; }
            // Trimming makes a code shorter than 6 characters, read from the 12-byte field with \0
            // padding, equal to the plain string.
            set { securityID = value == null ? string.Empty : value.TrimEnd('\0'); }
        }

        public int TradeDate
        {
            get { return tradeDate; }
            set { tradeDate = value; }
        }

        /// <summary>
        /// 第一条在服务器端全部条目中的位置
        /// </summary>
        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public T[] Items
        {
            get { return items; }
            set { items = value ?? new T[0]; }
        }

        public int Count
        {
            get { return items.Length; }
        }

        public T this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        public void Add(T item)
        {
            // Each call reallocates; adding n items one by one makes n copies.
            Array.Resize<T>(ref items, items.Length + 1);
            items[items.Length - 1] = item;
        }

        public void AddRange(T[] range)
        {
            int n = items.Length;
            // range must not be null; its items go after the existing n.
            Array.Resize<T>(ref items, n + range.Length);
            Array.Copy(range, 0, items, n, range.Length);
        }

        public void Clear()
        {
            items = new T[0];
        }

        protected void Sort(Comparison<T> comparison)
        {
            // Sorts in place; derived types pass their own ordering.
            Array.Sort<T>(items, comparison);
        }

        public virtual void Load(byte[] body)
        {
            int index = 0;
            LoadSecurity(body, ref index);
            // Offset follows the 13-byte security header; TradeDate is not in this layout and
            // keeps its previous value.
            offset = BitConverter.ToInt32(body, index);
            index += 4;
            LoadItems(body, ref index);
        }

        /// <summary>
        /// 读交易所 1字节与证券代码 12字节
        /// </summary>
        protected void LoadSecurity(byte[] body, ref int index)
        {
            securityExchange = body[index];
            // 12 bytes of UTF-16 give 6 characters; the setter strips the padding.
            SecurityID = Encoding.Unicode.GetString(body, index + 1, 12);
            index += 13;
        }

        /// <summary>
        /// 读条数 int 与各条 T；条数超出应答体时不读条目
        /// </summary>
        protected void LoadItems(byte[] body, ref int index)
        {
            int count = BitConverter.ToInt32(body, index);
            index += 4;
            int size = Marshal.SizeOf(typeof(T));
            // Rejects a count the remaining bytes cannot hold: with 100 bytes left and a 17-byte T
            // at most 5 fit, so a count of 6 gives an empty array instead of reading past the end.
            if (count > 0 && count <= (body.Length - index) / size)
            {
                items = Common.GetObjects<T>(body, index, count);
                // index moves past the records only when they were read.
                index += count * size;
            }
            else
            {
                items = new T[0];
            }
        }
    }
}
