/*
 * Abstract, read-only view over a protected List. Derived classes fill items themselves and define
 * Compare, which Sort hands to List.Sort. The base offers a count, an indexer, enumeration and
 * Clear, but no way to add.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 列表基类：元素次序由派生类的 Compare 决定，Sort 时按其排序。
    /// </summary>
    public abstract class JList<T> : IEnumerable<T>
    {
        protected List<T> items = new List<T>();

        protected abstract int Compare(T d1, T d2);

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int index]
        {
            // Throws ArgumentOutOfRangeException for an index outside 0..Count-1, unlike
            // KLineData's indexer, which returns an empty bar.
            get { return items[index]; }
        }

        public void Clear()
        {
            items.Clear();
        }

        public void Sort()
        {
            items.Sort(Compare);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
