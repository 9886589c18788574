/*
 * Daily DDZ history, with a view that turns each day into a bar value plus a color index chosen by
 * the value's sign.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// DDZ 历史（50018）：每日特大单净流入占成交额的比例。
    /// </summary>
    public class DDZData : SecurityItemList<DDZDataItem>
    {
        public bool IsGuid { get; set; }

        /// <summary>
        /// DDZ 彩色线：每日一根，值为 DDZ，颜色序号 0 为正、1 为负、2 为零。
        /// </summary>
        public List<DDZMutiColorLineDataItem> MutiColorDataList
        {
            get
            {
                // Builds a new list on every read, so edits to it are not kept. For example, DDZ
                // 1.5 gets color 0, -0.2 gets 1, and 0 gets 2.
                return new List<DDZMutiColorLineDataItem>(Array.ConvertAll(Items, i => new DDZMutiColorLineDataItem
                {
                    Value = i.DDZ, ColorIndex = i.DDZ > 0 ? 0 : i.DDZ < 0 ? 1 : 2
                }));
            }
        }
    }

    /// <summary>
    /// DDZ 的一日。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct DDZDataItem
    {
        /// <summary>交易日</summary>
        public int TradeDate { get; set; }
        /// <summary>特大单净流入 / 成交额（%）</summary>
        public float DDZ { get; set; }
    }
}
