/*
 * A JList of security elements keyed on exchange byte plus SecurityID. Lookups scan linearly and
 * return a shared placeholder on a miss. Add replaces existing elements with the same key.
 */
using System;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 证券数据列表，注意：按证券类型从小到大，证券代码从小到大排序。
    /// 数据可能为null。
    /// 注意：所有新增元素会合并重复元素（以证券代码判别），请注意参考Add函数的注释。
    /// </summary>
    /// <typeparam name="T">必须实现IExchange, ISecurity接口</typeparam>
    public class SecurityDataList<T> : JList<T>
        where T : IExchange, ISecurity, new()
    {
        /// <summary>
        /// For reference types, default(T) is null, so one T is built and shared. Every miss
        /// returns this same instance, and changes made to it show on later misses.
        /// </summary>
        private static T emptyElement = default(T) == null ? new T() : default(T);

        public T this[SecurityData securityData]
        {
            get
            {
                return this[securityData.SecurityExchange, securityData.SecurityID];
            }
        }

        public T this[byte securityExchange, string securityID]
        {
            get
            {
                int pos = items.FindIndex(delegate(T item)
                {
                    // Null entries are skipped instead of matched.
                    if (null != item) return item.SecurityExchange.Equals(securityExchange) && item.SecurityID.Equals(securityID);
                    return false;
                });

                // On a miss, value types get default(T) and reference types get emptyElement,
                // never null.
                if (pos >= 0) return items[pos];
                else
                {
                    if (typeof(T).IsValueType) return default(T);
                    return emptyElement;
                }
            }
        }

        /// <summary>
        /// 按证券类型从小到大，证券代码从小到大排序。
        /// </summary>
        protected override int Compare(T d1, T d2)
        {
            // Orders by exchange byte first, then by string CompareTo on SecurityID, which uses
            // the current culture. For example, (1,"600000") vs (1,"600001"): the exchanges tie at
            // 0, so the ID comparison decides and gives a negative result.
            int c = d1.SecurityExchange.CompareTo(d2.SecurityExchange);
            if (c != 0) return c;
            return d1.SecurityID.CompareTo(d2.SecurityID);
        }

        /// <summary>
        /// 将证券元素逐个加入队列中。
        /// 注意：所有新增元素会合并重复元素（以证券代码判别）。
        /// </summary>
        public void Add(params T[] items)
        {
            // Existing elements with a matching key are removed first, so each new element
            // replaces the old one. Duplicates within the same batch are not merged with each
            // other.
            this.Remove(items);
            this.items.AddRange(items);
        }

        /// <summary>
        /// 移除元素中与指定证券元素相同的元素。
        /// </summary>
        public void Remove<TSecurityData>(params TSecurityData[] items)
            where TSecurityData : global::BRITEZA.XTrend.Common.IExchange, global::BRITEZA.XTrend.Common.ISecurity
        {
            this.items.RemoveAll(delegate(T d)
            {
                return Array.Exists(items, delegate(TSecurityData item)
                {
                    return item.SecurityExchange.Equals(d.SecurityExchange) &&
                        item.SecurityID.Equals(d.SecurityID);
                });
            });
        }

        public SecurityDataList()
        {
        }
    }
}
