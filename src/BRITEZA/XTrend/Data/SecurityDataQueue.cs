/*
 * A List-backed store of security elements keyed on exchange byte plus SecurityID. Add first
 * removes same-key elements, then may drop the front element, and then appends.
 */
using System;
using System.Collections.Generic;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 证券数据队列，注意：固定大小，当队列满时，会自动pop出先进入队列的元素。
    /// 数据可能为null。
    /// 注意：所有新增元素会合并重复元素（以证券代码判别），请注意参考Add函数的注释。
    /// </summary>
    /// <typeparam name="T">必须实现IExchange, ISecurity接口</typeparam>
    public class SecurityDataQueue<T> where T:IExchange, ISecurity, new()
    {
        private static T emptyElement = default(T) == null ? new T() : default(T);
        List<T> items = null;

        public SecurityDataQueue() : this(16)
        {
        }

        public SecurityDataQueue(int n)
        {
            // n sets the List's initial Capacity, which Remove compares against; the parameterless
            // constructor passes 16.
            items = new List<T>(n);
        }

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
                    return item.SecurityExchange.Equals(securityExchange) && item.SecurityID.Equals(securityID);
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
        /// 注意：所有新增元素会合并重复元素（以证券代码判别）。
        /// </summary>
        public void Add(params T[] items)
        {
            // Re-adding a key moves it to the end: [A,B] plus Add(B) gives [A], then [A,B].
            Remove(items);
            this.items.AddRange(items);
        }

        public void Clear()
        {
            items.Clear();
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

            // At most one front element is dropped, and only when Count has reached Capacity. For
            // example, with n=2 and [A,B], Add(C) removes nothing by key, 2>=2 drops A, and
            // AddRange gives [B,C].
            if (this.items.Count >= this.items.Capacity) this.items.RemoveAt(0);
        }

        public bool Exist(T item)
        {
            return items.Exists(delegate(T d)
            {
                // Matches on exchange and SecurityID only, the same key that Add and Remove use.
                return item.SecurityExchange.Equals(d.SecurityExchange) && item.SecurityID.Equals(d.SecurityID);
            });
        }
    }
}
