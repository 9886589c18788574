/*
 * Holds one exchange code and a list of single rankings. AddSingleSpecialRank keeps at most one
 * entry per ranking-type-and-exchange pair among entries added through it, replacing any match.
 * GetSingleSepcialRankByType returns the first entry of a requested type, whatever its exchange.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 特色榜单
    /// </summary>
    public class SpecialRank
    {
        /// <summary>
        /// 交易所
        /// </summary>
        private byte securityExchange;
        /// <summary>
        /// 交易所 SecurityExchange
        /// </summary>
        public byte SecurityExchange
        {
            get { return securityExchange; }
            set { securityExchange = value; }
        }
        /// <summary>
        /// 单个榜单
        /// </summary>
        private List<SingleSpecialRank> items = new List<SingleSpecialRank>();
        /// <summary>
        /// 单个榜单
        /// </summary>
        public List<SingleSpecialRank> Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// 添加单个榜单
        /// </summary>
        /// <param name="rank">单个榜单</param>
        public void AddSingleSpecialRank(SingleSpecialRank rank)
        {
            // A match needs both RankingType and SecurityExchange to be equal. A replaced entry is
            // removed and appended, so it moves to the end of the list instead of keeping its old
            // position.
            int index = items.FindIndex(
                s => s.RankingType == rank.RankingType && s.SecurityExchange == rank.SecurityExchange);
            if (index != -1)
            {
                items.RemoveAt(index);
                items.Add(rank);
            }
            else
            {
                items.Add(rank);
            }
        }

        /// <summary>
        /// 按榜单类型获得单个榜单
        /// </summary>
        /// <param name="type">榜单类型</param>
        /// <returns>单个榜单</returns>
        public SingleSpecialRank GetSingleSepcialRankByType(SpecialRankType type)
        {
            // The Items setter can assign null, so the lookup checks for it and returns null.
            if (items == null)
                return null;
            // Entries are scanned in list order and exchange is ignored. If two exchanges hold the
            // same type, the one listed earlier is returned.
            foreach (SingleSpecialRank rank in items)
            {
                if (rank.RankingType == type)
                    return rank;
            }
            return null;
        }
    }
}
