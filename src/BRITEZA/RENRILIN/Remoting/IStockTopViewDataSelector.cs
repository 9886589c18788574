/*
 * Per-stock top-view data. The list calls take a stock code and a TopViewPeriod and return typed
 * stat lists. Each indicator section instead offers by-day, by-week and by-month DataTable calls
 * keyed by the stock code alone. GetChuQuan and the board lookup take no period.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BRITEZA.RENRILIN.Remoting
{
    public interface IStockTopViewDataSelector
    {
        IList<AreaBigTypeStat> GetAreaBigTypeStatListByStockCode(string stockCode, TopViewPeriod period);

        /// <summary>
        /// The only call keyed by an Int32 id instead of a stock code.
        /// </summary>
        IList<BoardQuanjiGXDByDay> GetBoardQuanjiGXDByDayListByID(Int32 Id);//牛股启动一览图区块对应地图数据

        IList<HolderTypeStat> GetHolderTypeStatList(string stockCode, TopViewPeriod period);

        IList<AreaTypeStat> GetAreaTypeStat(string stockCode, TopViewPeriod period);



        /// <summary>
        /// Takes no period argument, so results depend on the stock code alone.
        /// </summary>
        IList<ChuQuan> GetChuQuan(string stockCode);

        IList<StockTopViewData> GetStockTopViewData(string stockCode, TopViewPeriod period);


        //整合分布
        DataTable GetZHFBByDay(string stockCode);
        /// <summary>
        /// Here the method name chooses the period rather than a TopViewPeriod argument, so adding
        /// a period means adding one method per indicator.
        /// </summary>
        DataTable GetZHFBByWeek(string stockCode);
        DataTable GetZHFBByMonth(string stockCode);


        //筹码收集指标
        DataTable GetSHXByDay(string stockCode);
        DataTable GetSHXByWeek(string stockCode);
        DataTable GetSHXByMonth(string stockCode);


        //牛股多梨指标
        DataTable GetDLXByDay(string stockCode);
        DataTable GetDLXByWeek(string stockCode);
        DataTable GetDLXByMonth(string stockCode);


        //主力买卖意向线
        DataTable GetMMYYXByDay(string stockCode);
        DataTable GetMMYYXByWeek(string stockCode);
        DataTable GetMMYYXByMonth(string stockCode);


        //机构加减仓
        DataTable GetJYJZDByDay(string stockCode);
        DataTable GetJYJZDByWeek(string stockCode);
        DataTable GetJYJZDByMonth(string stockCode);


        //多空能量
        DataTable GetDCNLByDay(string stockCode);
        DataTable GetDCNLByWeek(string stockCode);
        DataTable GetDCNLByMonth(string stockCode);


        //建仓吃货
        DataTable GetJGCBByDay(string stockCode);
        DataTable GetJGCBByWeek(string stockCode);
        DataTable GetJGCBByMonth(string stockCode);


        //主控量
        DataTable GetZKLByDay(string stockCode);
        DataTable GetZKLByWeek(string stockCode);
        DataTable GetZKLByMonth(string stockCode);

        //分类账户主力净流入周进度
        DataTable GetFLZHByDay(string stockCode);
        DataTable GetFLZHByWeek(string stockCode);
        DataTable GetFLZHByMonth(string stockCode);
    }
}
