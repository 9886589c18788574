/*
 * Holds a named group of stocks with an id and a list of SecurityData. The id and name are fixed
 * by the constructor, but the list itself is exposed, so callers change the group's contents
 * through StockList.
 */
using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    public class UserDefinedStockGroupItem
    {
        private int id = -1;
        private string name = string.Empty;
        private System.Collections.Generic.List<SecurityData> stocklist = new System.Collections.Generic.List<SecurityData>();

        public UserDefinedStockGroupItem(string name, int id)
        {
            this.name = name;
            this.id = id;
        }

        public int ID { get { return this.id; } }
        public string Name { get { return this.name; } }
        public System.Collections.Generic.List<SecurityData> StockList { get { return this.stocklist; } }
    }
}
