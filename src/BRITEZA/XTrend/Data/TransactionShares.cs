/*
 * Parses a binary block: a 4-byte offset, a 4-byte item count, then that many consecutive items.
 * Each item reads itself and advances a shared pointer. Offset, Count and Items are set only by
 * Load and hold their defaults (zero, zero, null) until it runs.
 */
using System;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 成交量数据
    /// </summary>
    public class TransactionShares
    {
        /// <summary>
        /// 偏移
        /// </summary>
        private int offset;
        /// <summary>
        /// 偏移
        /// </summary>
        public int Offset { get { return offset; } }
        /// <summary>
        /// 数量
        /// </summary>
        private int count;
        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get { return count; } }
        /// <summary>
        /// 明细
        /// </summary>
        private List<TransactionSharesItem> items;
        /// <summary>
        /// 明细
        /// </summary>
        public List<TransactionSharesItem> Items { get { return items; } }

        /// <summary>
        /// 从二进制数据加载
        /// </summary>
        /// <param name="blob">二进制数据</param>
        public void Load(byte[] blob)
        {
            int pointer = 0;
            // Bytes 0–3 hold Offset and bytes 4–7 hold Count, read in the machine's byte order, so
            // item data starts at byte 8.
            offset = BitConverter.ToInt32(blob, pointer);
            pointer += 4;
            count = BitConverter.ToInt32(blob, pointer);
            pointer += 4;
            // Each Load builds a new list, so reloading discards previously parsed items.
            items = new List<TransactionSharesItem>();
            // A count of zero or less leaves Items empty. The pointer is passed by ref, so each
            // item starts where the previous one ended, the first at byte 8.
            for (int index = 0; index < count; index++)
            {
                TransactionSharesItem item = new TransactionSharesItem();
                item.Load(blob, ref pointer);
                items.Add(item);
            }
        }
    }
}
