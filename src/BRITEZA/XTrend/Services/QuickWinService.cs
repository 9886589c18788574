/*
 * Bridges one XTrend connection to the client's event broker. The constructor subscribes to the
 * connection's authentication, error and disconnect callbacks and re-raises each one as an event
 * published by this service. It then registers one handler method per command number declared
 * below, so incoming packets are routed by number to the matching method. All wiring happens once,
 * in the constructor, and only when a non-null connection is given. The connection object is the
 * only state the members share.
 */
using System;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Core;
using BRITEZA.XTrend.Core.Protocol;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Services
{
    [BRITEZA.RENRILIN.MVC.Service(typeof(IQuickWin))]
    public partial class QuickWinService : IQuickWin, IXTrend
    {
        // 数据包命令号
        private const int QW_JC_COMMAND = 10001;
        /// <summary>
        /// Command numbers are the keys passed to XTrend.AddHandler in the constructor, and every
        /// constant in this list is registered exactly once there. Changing a value changes which
        /// command number its paired method is registered for; two constants with the same value
        /// would register two methods under one key.
        /// </summary>
        private const int MARKET_OVERVIEW_COMMAND = 8;
        /// <summary>
        /// The 5xxxx family is 50000 plus the suffix in the name, for example QUICKWIN_07_COMMAND
        /// is 50000 + 7 = 50007. Keep this pattern when adding a constant, because the method names
        /// follow the same suffix.
        /// </summary>
        private const int QUICKWIN_01_COMMAND = 50001;
        private const int QUICKWIN_02_COMMAND = 50002;
        private const int QUICKWIN_03_COMMAND = 50003;
        private const int QUICKWIN_04_COMMAND = 50004;
        private const int QUICKWIN_07_COMMAND = 50007;
        private const int QUICKWIN_08_COMMAND = 50008;
        private const int QUICKWIN_11_COMMAND = 50011;
        private const int QUICKWIN_12_COMMAND = 50012;
        private const int QUICKWIN_13_COMMAND = 50013;
        private const int QUICKWIN_14_COMMAND = 50014;
        private const int QUICKWIN_15_COMMAND = 50015;
        private const int QUICKWIN_16_COMMAND = 50016;
        private const int QUICKWIN_17_COMMAND = 50017;
        private const int QUICKWIN_18_COMMAND = 50018;
        private const int QUICKWIN_19_COMMAND = 50019;
        private const int QUICKWIN_20_COMMAND = 50020;
        private const int QUICKWIN_21_COMMAND = 50021;
        private const int QUICKWIN_22_COMMAND = 50022;
        private const int QUICKWIN_23_COMMAND = 50023;
        /// <summary>
        /// This constant is declared out of numeric order, between 23 and 24. Its position in the
        /// list has no effect; only the value 50046 matters for registration.
        /// </summary>
        private const int QUICKWIN_46_COMMAND = 50046;
        private const int QUICKWIN_24_COMMAND = 50024;
        private const int QUICKWIN_25_COMMAND = 50025;
        private const int QUICKWIN_26_COMMAND = 50026;
        private const int QUICKWIN_27_COMMAND = 50027;
        private const int QUICKWIN_28_COMMAND = 50028;
        private const int QUICKWIN_29_COMMAND = 50029;
        private const int QUICKWIN_30_COMMAND = 50030;
        private const int QUICKWIN_31_COMMAND = 50031;
        private const int QUICKWIN_32_COMMAND = 50032;
        private const int QUICKWIN_33_COMMAND = 50033;
        private const int QUICKWIN_34_COMMAND = 50034;
        private const int QUICKWIN_35_COMMAND = 50035;
        private const int QUICKWIN_36_COMMAND = 50036;
        private const int QUICKWIN_37_COMMAND = 50037;
        private const int QUICKWIN_38_COMMAND = 50038;
        private const int QUICKWIN_39_COMMAND = 50039;
        private const int QUICKWIN_40_COMMAND = 50040;
        private const int QUICKWIN_41_COMMAND = 50041;
        private const int QUICKWIN_42_COMMAND = 50042;
        private const int QUICKWIN_43_COMMAND = 50043;
        private const int QUICKWIN_44_COMMAND = 50044;
        private const int QUICKWIN_45_COMMAND = 50045;
        private const int QUICKWIN_47_COMMAND = 50047;
        /// <summary>
        /// These two, like MARKET_OVERVIEW_COMMAND at 8, sit far below the 5xxxx range, yet they
        /// are registered through the same AddHandler call as the rest.
        /// </summary>
        private const int DELEGATE_DETAIL_INTIME_COMMAND = 54;
        private const int DELEGATE_DETAIL_INPRICE_COMMAND = 55;
	    private const int QUICKWIN_50_COMMAND = 50050;
        private const int QUICKWIN_51_COMMAND = 50051;
        private const int QUICKWIN_52_COMMAND = 50052;
        private const int QUICKWIN_53_COMMAND = 50053;
        private const int QUICKWIN_54_COMMAND = 50054;
        private const int QUICKWIN_55_COMMAND = 50055;
        private const int QUICKWIN_56_COMMAND = 50056;
        private const int QUICKWIN_57_COMMAND = 50057;
        private const int QUICKWIN_58_COMMAND = 50058;
        private const int QUICKWIN_59_COMMAND = 50059;
        private const int QUICKWIN_60_COMMAND = 50060;

        /// <summary>
        /// These continue the numbering straight after QUICKWIN_60 at 50061 and 50062, but they
        /// drop the numeric suffix, so their method names are QUICKWIN_PSO and QUICKWIN_CW.
        /// </summary>
        private const int QUICKWIN_PSO_COMMAND = 50061;
        private const int QUICKWIN_CW_COMMAND = 50062;
        
        // 股指期货命令号
        private const int FUTURES_00_COMMAND = 20007;
        /// <summary>
        /// The futures numbers follow no 5xxxx pattern. FUTURES_00 is 20007, not 20000, so the
        /// suffix in the name gives no value here.
        /// </summary>
        private const int FUTURES_01_COMMAND = 20001;
        #region IQuickWin Members
        /// <summary>
        /// Subscribers find this event by the exact topic string, including the spelling
        /// Authenicated. Renaming the topic on one side alone stops delivery. The event is raised
        /// with null EventArgs, so handlers must not read from the args parameter.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/QuickWin/Authenicated", PublicationScope.WorkItem)]
        public event EventHandler Authenicated;
        /// <summary>
        /// Whatever exception the connection passes to OnError is forwarded here, whether or not it
        /// concerns authentication. The exception is wrapped in ResponseEventArgs.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/QuickWin/AuthError", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<Exception>> AuthError;
        /// <summary>
        /// As with Authenicated, the args are null, and the sender is this service rather than the
        /// connection.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/QuickWin/Disconnected", PublicationScope.WorkItem)]
        public event EventHandler Disconnected;

        /// <summary>
        /// PublicationScope.WorkItem limits delivery to subscribers in the same work item as this
        /// service. These topics use a StockQuote path, unlike the QuickWin path of the connection
        /// events above, so subscribers must copy each string exactly.
        /// </summary>
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MARKET_OVERVIEW_DATA_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MarketOverview>> MARKET_OVERVIEW_DATA_RESPONSE;                  // 市场概况图命令请求应答
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INTIME_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DeleDetailInTime>> DELEGATE_DETAIL_INTIME_RESPONSE;              // 即时委托明细命令请求应答
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INPRICE_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<DeleDetailInPrice>> DELEGATE_DETAIL_INPRICE_RESPONSE;            // 某价位委托明细命令请求应答
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QWJC_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<QWJCData>> QWJC_RESPONSE;                                        // 快赢基础数据请求应答
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_01_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<KMinedRealTimeData>> QUICKWIN_01_RESPONSE;                       // 每分钟5档挂单以及现价数据请求应答
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_03_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MinuteMinedData>> QUICKWIN_03_RESPONSE;                          // 快赢快速走势图实时阶段请求应答
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_11_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MainBillMinuteData>> QUICKWIN_11_RESPONSE;                       // 快赢资金流向分时类请求应答
        [EventPublication("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_12_RESPONSE", PublicationScope.WorkItem)]
        public event EventHandler<ResponseEventArgs<MainBillHistoryData>> QUICKWIN_12_RESPONSE;
        #endregion

        /// <summary>
        /// This is the connection this service wraps. It is assigned only in the constructor and
        /// stays null when the constructor receives null.
        /// </summary>
        private BRITEZA.XTrend.Core.Protocol.XTrend xTrend = null;

        /// <summary>
        /// The constructor is the only place events are hooked and handlers are registered. A
        /// connection made after this service is built would therefore need a new service instance
        /// before any of its packets reach these handlers.
        /// </summary>
        public QuickWinService(BRITEZA.XTrend.Core.Protocol.XTrend xTrend)
        {
            this.xTrend = xTrend;
            // With a null connection, nothing is subscribed or registered. The service constructs
            // without error, but the code here never raises any of its events.
            if (this.xTrend != null)
            {
                // Each anonymous delegate checks for subscribers before raising, because invoking
                // an event field with no handlers attached would throw NullReferenceException. The
                // sender passed on is always this service.
                this.xTrend.OnAuthenicated += delegate { if (Authenicated != null) Authenicated(this, null); };
                // The exception is wrapped in a ResponseEventArgs, and true is passed as the
                // second argument on every error.
                this.xTrend.OnError += delegate(Exception ex) { if (AuthError != null) AuthError(this, new ResponseEventArgs<Exception>(ex, true)); };
                // None of these three delegates is ever detached, so the connection holds a
                // reference to this service for as long as the connection itself is referenced.
                this.xTrend.OnDisconnected += delegate { if (Disconnected != null) Disconnected(this, null); };

                // Each call binds one command number to one method group, and the method must
                // match the delegate type AddHandler takes. Adding a command means declaring its
                // constant above and adding one line here.
                this.xTrend.AddHandler(MARKET_OVERVIEW_COMMAND, MARKET_OVERVIEW);                               //市场概况图
                this.xTrend.AddHandler(DELEGATE_DETAIL_INTIME_COMMAND, DELEGATE_DETAIL_INTIME);                 //即时委托明细命令请求
                this.xTrend.AddHandler(DELEGATE_DETAIL_INPRICE_COMMAND, DELEGATE_DETAIL_INPRICE);               //某价位委托明细命令请求
                // QW_JC_COMMAND is 10001, the only command registered here that lies in the 1xxxx
                // range.
                this.xTrend.AddHandler(QW_JC_COMMAND, OnQWJC);                                                  //基础数据
                this.xTrend.AddHandler(QUICKWIN_01_COMMAND, QUICKWIN_01);                                       //每分钟5档挂单以及现价数据
                this.xTrend.AddHandler(QUICKWIN_02_COMMAND, QUICKWIN_02);
                this.xTrend.AddHandler(QUICKWIN_03_COMMAND, QUICKWIN_03);                                       //实时交易
                this.xTrend.AddHandler(QUICKWIN_04_COMMAND, QUICKWIN_04);
                this.xTrend.AddHandler(QUICKWIN_07_COMMAND, QUICKWIN_07);                                       //压力支撑统计
                this.xTrend.AddHandler(QUICKWIN_08_COMMAND, QUICKWIN_08);
                this.xTrend.AddHandler(QUICKWIN_11_COMMAND, QUICKWIN_11);                                       //资金流向分时类
                this.xTrend.AddHandler(QUICKWIN_12_COMMAND, QUICKWIN_12);
                this.xTrend.AddHandler(QUICKWIN_13_COMMAND, QUICKWIN_13);                                       //主力资金流入
                this.xTrend.AddHandler(QUICKWIN_14_COMMAND, QUICKWIN_14);                                       //历史资金流入
                this.xTrend.AddHandler(QUICKWIN_15_COMMAND, QUICKWIN_15);                                       //主力流入单一指标历史数据
                this.xTrend.AddHandler(QUICKWIN_16_COMMAND, QUICKWIN_16);                                       //ddx
                this.xTrend.AddHandler(QUICKWIN_17_COMMAND, QUICKWIN_17);                                       //ddy
                this.xTrend.AddHandler(QUICKWIN_18_COMMAND, QUICKWIN_18);                                       //ddz
                this.xTrend.AddHandler(QUICKWIN_19_COMMAND, QUICKWIN_19);                                       //大盘资金
                this.xTrend.AddHandler(QUICKWIN_20_COMMAND, QUICKWIN_20);                                       //行业资金
                this.xTrend.AddHandler(QUICKWIN_21_COMMAND, QUICKWIN_21);                                       //个股资金
                this.xTrend.AddHandler(QUICKWIN_22_COMMAND, QUICKWIN_22);                                       //行业主力资金对比图（按行业，按审核分类）
                this.xTrend.AddHandler(QUICKWIN_23_COMMAND, QUICKWIN_23);                                       //机构主力资金对比图
                this.xTrend.AddHandler(QUICKWIN_24_COMMAND, QUICKWIN_24);
                this.xTrend.AddHandler(QUICKWIN_25_COMMAND, QUICKWIN_25);
                this.xTrend.AddHandler(QUICKWIN_26_COMMAND, QUICKWIN_26);                                       //异动个股排序
                this.xTrend.AddHandler(QUICKWIN_27_COMMAND, QUICKWIN_27);                                       //历史异动
                this.xTrend.AddHandler(QUICKWIN_28_COMMAND, QUICKWIN_28);                                       //大盘异动
                this.xTrend.AddHandler(QUICKWIN_29_COMMAND, QUICKWIN_29);                                       //历史大盘异动
                this.xTrend.AddHandler(QUICKWIN_30_COMMAND, QUICKWIN_30);                                       //主力动向个股排序
                this.xTrend.AddHandler(QUICKWIN_31_COMMAND, QUICKWIN_31);                                       //历史主力动向个股
                this.xTrend.AddHandler(QUICKWIN_32_COMMAND, QUICKWIN_32);                                       //大盘主力动向排序
                this.xTrend.AddHandler(QUICKWIN_33_COMMAND, QUICKWIN_33);                                       //历史大盘主力动向
                this.xTrend.AddHandler(QUICKWIN_34_COMMAND, QUICKWIN_34);                                       //个股主力动向面积排序
                this.xTrend.AddHandler(QUICKWIN_35_COMMAND, QUICKWIN_35);                                       //历史个股主力动向面积
                this.xTrend.AddHandler(QUICKWIN_36_COMMAND, QUICKWIN_36);                                       //大盘主力动向面积排序
                this.xTrend.AddHandler(QUICKWIN_37_COMMAND, QUICKWIN_37);                                       //历史大盘主力动向面积
                this.xTrend.AddHandler(QUICKWIN_38_COMMAND, QUICKWIN_38);                                       //个股主力资金排序
                this.xTrend.AddHandler(QUICKWIN_39_COMMAND, QUICKWIN_39);                                       //历史个股主力资金
                this.xTrend.AddHandler(QUICKWIN_40_COMMAND, QUICKWIN_40);                                       //主力进出个股排序
                this.xTrend.AddHandler(QUICKWIN_41_COMMAND, QUICKWIN_41);                                       //历史主力进出
                this.xTrend.AddHandler(QUICKWIN_42_COMMAND, QUICKWIN_42);                                       //简洁分析
                this.xTrend.AddHandler(QUICKWIN_43_COMMAND, QUICKWIN_43);                                       //群龙股p
                this.xTrend.AddHandler(QUICKWIN_44_COMMAND, QUICKWIN_44);                                       //个股动真
                this.xTrend.AddHandler(QUICKWIN_45_COMMAND, QUICKWIN_45);                                       //一进动
                // QUICKWIN_46 is registered in numeric order here, after 45 and before 47,
                // although its constant is declared between 23 and 24.
                this.xTrend.AddHandler(QUICKWIN_46_COMMAND, QUICKWIN_46);
                this.xTrend.AddHandler(QUICKWIN_47_COMMAND, QUICKWIN_47);                                       //股票统计

                // The block from 50050 to 50062 is registered after the contiguous run from 50011
                // to 50047. No constant or handler exists here for 50048 or 50049, so this service
                // registers nothing for those numbers.
                this.xTrend.AddHandler(QUICKWIN_50_COMMAND, QUICKWIN_50);                                       //最活跃营业部
                this.xTrend.AddHandler(QUICKWIN_51_COMMAND, QUICKWIN_51);                                       //F手异动
                this.xTrend.AddHandler(QUICKWIN_52_COMMAND, QUICKWIN_52);                                       //聚合资金异动
                this.xTrend.AddHandler(QUICKWIN_53_COMMAND, QUICKWIN_53);                                       //聚合火箭
                this.xTrend.AddHandler(QUICKWIN_54_COMMAND, QUICKWIN_54);                                       //新交股
                this.xTrend.AddHandler(QUICKWIN_55_COMMAND, QUICKWIN_55);                                       //涨停力神资金趋势
                this.xTrend.AddHandler(QUICKWIN_56_COMMAND, QUICKWIN_56);                                       //沪深股池
                this.xTrend.AddHandler(QUICKWIN_57_COMMAND, QUICKWIN_57);                                       //最活跃营业部
                this.xTrend.AddHandler(QUICKWIN_58_COMMAND, QUICKWIN_58);                                       //小幅拉升
                this.xTrend.AddHandler(QUICKWIN_59_COMMAND, QUICKWIN_59);
                this.xTrend.AddHandler(QUICKWIN_60_COMMAND, QUICKWIN_60);                                       //最活跃营业部
                // PSO takes 50061 and CW takes 50062, directly after QUICKWIN_60 at 50060.
                this.xTrend.AddHandler(QUICKWIN_PSO_COMMAND, QUICKWIN_PSO);
                this.xTrend.AddHandler(QUICKWIN_CW_COMMAND, QUICKWIN_CW);                                       //异动监控
                // The futures handlers use Pascal-case names, unlike the rest, but are registered
                // the same way. FUTURES_01 (20001) is added here before FUTURES_00 (20007).
                this.xTrend.AddHandler(FUTURES_01_COMMAND, Futures_01);                                         //股指期货
                this.xTrend.AddHandler(FUTURES_00_COMMAND, Futures_00);                                         //股指期货
            }
        }      
    }
}
