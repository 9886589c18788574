/*
 * Contract for reading picked stock codes, index info and per-stock change histories over a date
 * range, and for writing or updating change percentages keyed by date.
 */
using System;
using System.Collections.Generic;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStockPicking
    {
        List<string> GetStockPicking();
        PickingStock GetHSIndexInfo();
        List<PickingStock> GetPickingStocks(List<string> stockCodeList, DateTime beginDate, DateTime endDate);
        PickingStock GetHSIndexInfoHis(DateTime date);
        bool WritePickingStockInfoHis(Dictionary<string, float> dics);
        bool WritePickingStockInfo(string date, float chng_pct);
        bool UpdatePickingStockInfo(string date, float chng_pct);
        Dictionary<string, float> GetStockPickingChng_Pct();
    }
}
