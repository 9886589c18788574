/*
 * A value pair of group and item ids, compared by both ids and formatted as "group,item".
 */
using System;

namespace BRITEZA.XTrend.Client
{
    public struct FnItem
    {
        public string GroupId, ItemId;

        public FnItem(string groupId, string itemId)
        {
            this.GroupId = groupId;
            this.ItemId = itemId;
        }

        public override bool Equals(object obj)
        {
            // Any argument that is not an FnItem, null included, goes to the base comparison.
            if (obj is FnItem)
            {
                FnItem that = (FnItem)obj;
                return that.GroupId == this.GroupId && that.ItemId == this.ItemId;
            }
            else return base.Equals(obj);
        }

        public override string ToString()
        {
            return string.Format("{0},{1}", GroupId, ItemId);
        }

        public bool IsEmpty
        {
            get
            {
                // Empty only when both ids are null or empty; one set id makes it non-empty.
                return string.IsNullOrEmpty(GroupId) && string.IsNullOrEmpty(ItemId);
            }
        }
    }
}
