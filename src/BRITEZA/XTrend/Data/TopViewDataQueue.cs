/*
 * A List-backed store of elements keyed on exchange, SecurityID and Period. Add removes same-key
 * elements and evicts from the front to make room, then appends the batch.
 */
using System;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 透视股数据队列，注意：固定大小，当队列满时，会自动pop出先进入队列的元素。
    /// 数据可能为null。
    /// 注意：所有新增元素会合并重复元素（以证券代码、时间段判别），请注意参考Add函数的注释。
    /// </summary>
    /// <typeparam name="T">必须实现IExchange, ISecurity, ITopViewPeriod接口</typeparam>
    public class TopViewDataQueue<T>
        where T : IExchange, ISecurity, ITopViewPeriod, new()
    {
        private static T emptyElement = default(T) == null ? new T() : default(T);
        List<T> items = null;

        public TopViewDataQueue() : this(16)
        {
        }

        public TopViewDataQueue(int n)
        {
            items = new List<T>(n);
        }

        public T this[byte securityExchange, string securityID, global::BRITEZA.RENRILIN.Remoting.TopViewPeriod period]
        {
            get
            {
                int pos = items.FindIndex(delegate(T item){
                    // Period is part of the key, so the same security can be stored once per
                    // period.
                    return item.SecurityExchange.Equals(securityExchange) && item.SecurityID.Equals(securityID) && item.Period == period;
                });

                if (pos >= 0) return items[pos];
                else
                {
                    if (typeof(T).IsValueType) return default(T);
                    return emptyElement;
                }
            }
        }
        
        /// <summary>
        /// 将证券元素逐个加入队列中。
        /// 注意：所有新增元素会合并重复元素（以证券代码、时间段判别）。
        /// </summary>
        public void Add(params T[] items)
        {
            // For example, with Capacity 4 and [A,B,C,D], Add(E,F) removes A and B, then appends
            // to give [C,D,E,F]. A batch longer than Capacity empties the list and is then
            // appended whole.
            Remove(items);
            this.items.AddRange(items);
        }

        /// <summary>
        /// 移除元素中与指定证券元素相同的元素。
        /// </summary>
        public void Remove<TTopViewData>(params TTopViewData[] items)
            where TTopViewData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity, global::BRITEZA.XTrend.Common.ITopViewPeriod
        {
            this.items.RemoveAll(delegate(T d)
            {
                return Array.Exists(items, delegate(TTopViewData item)
                {
                    // Keys are matched in full, so an element for another period of the same
                    // security is kept.
                    return item.SecurityExchange.Equals(d.SecurityExchange) && 
                        item.SecurityID.Equals(d.SecurityID) &&
                        item.Period == d.Period;
                });
            });

            // Front elements are evicted until as many more as were passed fit within the
            // constructor capacity, so a batch add keeps the list at its fixed size.
            while (this.items.Count > 0 && this.items.Count + items.Length > this.items.Capacity) this.items.RemoveAt(0);
        }

        public bool Exist(T item)
        {
            return items.Exists(delegate(T d)
            {
                // Uses the same three-part key as the indexer and Remove.
                return item.SecurityExchange.Equals(d.SecurityExchange) && item.SecurityID.Equals(d.SecurityID) && item.Period == d.Period;
            });
        }
    }
}
