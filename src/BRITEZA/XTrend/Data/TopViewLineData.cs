/*
 * Groups backend statistics rows by security. The generic base pairs a security code with a list
 * of rows of type T, and each subclass fixes T to one kind of statistic; the holder-type variant
 * also carries ex-rights entries. Both list setters replace null with a fresh empty list, so Items
 * and ChuQuanItems can be iterated without null checks.
 */
using System.Collections.Generic;
using BRITEZA.RENRILIN.Remoting;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 一只证券一个统计周期的透视数据（后台返回的统计行）
    /// </summary>
    public class TopViewLineData<T>
    {
        /// <summary>
        /// Starts as an empty string rather than null, but the setter below stores whatever it is
        /// given, including null.
        /// </summary>
        private string securityID = string.Empty;
        private IList<T> items = new List<T>();

        public string SecurityID
        {
            get { return securityID; }
            set { securityID = value; }
        }

        public IList<T> Items
        {
            get { return items; }
            // Assigning null yields a new empty list. For example, after Items = null, Items.Count
            // is 0 rather than throwing.
            set { items = value ?? new List<T>(); }
        }
    }

    /// <summary>
    /// 个股区域大类账户统计
    /// </summary>
    public class AreaBigTypeStatLineData : TopViewLineData<AreaBigTypeStat>
    {
    }

    /// <summary>
    /// 个股区域账户分类统计
    /// </summary>
    public class AreaTypeStatLineData : TopViewLineData<AreaTypeStat>
    {
    }

    /// <summary>
    /// 个股持有人类别统计，附除权信息
    /// </summary>
    public class HolderTypeStatLineData : TopViewLineData<HolderTypeStat>
    {
        private IList<ChuQuan> chuQuanItems = new List<ChuQuan>();

        public IList<ChuQuan> ChuQuanItems
        {
            get { return chuQuanItems; }
            // Same null rule as Items: a null assignment becomes an empty list, so ChuQuanItems is
            // never null.
            set { chuQuanItems = value ?? new List<ChuQuan>(); }
        }
    }

    /// <summary>
    /// 指数区域账户分类统计
    /// </summary>
    public class IndexAreaTypeStatLineData : TopViewLineData<IndexAreaTypeStat>
    {
    }

    /// <summary>
    /// 指数持有人类别统计
    /// </summary>
    public class IndexHolderTypeStatLineData : TopViewLineData<IndexHolderTypeStat>
    {
    }

    /// <summary>
    /// 指数透视数据
    /// </summary>
    public class IndexTopViewDataLineData : TopViewLineData<IndexTopViewData>
    {
    }

    /// <summary>
    /// 个股透视数据
    /// </summary>
    public class StockTopViewDataLineData : TopViewLineData<StockTopViewData>
    {
    }
}
