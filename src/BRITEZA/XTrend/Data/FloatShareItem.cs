/*
 * Holds one security's float-share history as a list of dated quantities and looks up the entry in
 * force on a given date. The lookup assumes FloatItem is sorted by ascending Date.
 */
using System;
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    public class FloatShareItem:SecurityData
    {
        public FloagShareChangedItem this[int date]
        {
            get
            {
                FloagShareChangedItem item = null;

                if (floatItem.Count == 0) return null;
                // Dates before the first entry clamp to the first entry, and dates on or after the
                // last clamp to the last.
                if (date < floatItem[0].Date) return floatItem[0];
                if (date >= floatItem[floatItem.Count - 1].Date) return floatItem[floatItem.Count - 1];

                // Otherwise picks the entry dated at or before the request whose successor is
                // dated after it: with dates 100, 200, 300, a request for 250 returns the 200
                // entry; if no pair brackets the date, null is returned.
                for (int i = 0; i < FloatItem.Count - 1; i++)
                {
                    if (FloatItem[i].Date <= date && FloatItem[i + 1].Date > date)
                    {
                        item = FloatItem[i];
                        break;
                    }
                }

                return item;

            }
        }

        private int changedNumber = 0;

        private List<FloagShareChangedItem> floatItem = new List<FloagShareChangedItem>();

        public int ChangedNumber
        {
            get { return changedNumber; }
            set { changedNumber = value; }
        }			

        public List<FloagShareChangedItem> FloatItem
        {
            get { return floatItem; }
            set { floatItem = value; }
        }			
        
        public FloatShareItem():base(0, String.Empty)
        {
        }

        public override String ToString()
        {
            return String.Format("{0}-{1}", this.SecurityExchange, this.SecurityID);
        }
    }

    public class FloagShareChangedItem
    {
        private int date;

        public int Date
        {
            get { return date; }
            set { date = value; }
        }
        private float floatQty;

        public float FloatQty
        {
            get { return floatQty; }
            set { floatQty = value; }
        }			
    }
}
