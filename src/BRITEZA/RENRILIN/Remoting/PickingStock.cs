/*
 * Serializable containers for picked-stock daily records: PickingStockInfo holds one stock code,
 * trade date and change percent, and PickingStock groups such records as a list.
 */
using System;
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    [Serializable]
    public class PickingStock : List<PickingStockInfo>
    {
        public string StockCode
        {
            get
            {
                // Reads only the first record's code, and an empty list yields an empty string
                // instead of failing on this[0].
                if (this.Count != 0)
                    return this[0].StockCode;
                return string.Empty;
            }
        }
    }

    [System.Serializable]
    public class PickingStockInfo
    {
        private string stockCode;

        public string StockCode
        {
            get { return stockCode; }
            set { stockCode = value; }
        }
        private DateTime tradeDate;

        public DateTime TradeDate
        {
            get { return tradeDate; }
            set { tradeDate = value; }
        }
        private float chng_pct;

        public float CHNG_PCT
        {
            get { return chng_pct; }
            set { chng_pct = value; }
        }
    }
}
