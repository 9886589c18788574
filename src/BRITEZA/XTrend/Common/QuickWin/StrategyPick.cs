using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Client;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Modules;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Common.QuickWin
{
    /// <summary>
    /// 策略精选（命令 KYJCJX）：每个选股策略一块 CharPanel，依次三个环节（开盘实时筛选、入选、盘中 14:50 筛选）
    /// 各一张 ChartGrid，列出该环节入选的股票（策略公式的结果，V_APOLLO_STOCKVALUE）及其最新价、涨幅与总手（50060）。
    /// 第 s 个策略（从 0 起）的第 l 个环节（从 0 起）取公式 s*3+l+1 的结果。
    /// </summary>
    [SmartPart]
    public class StrategyPick : UserControl
    {
        private static readonly string[] strategies = { "低位反转", "凤凰涅槃", "势不可挡", "飞龙在天" };
        private static readonly GuidLevel[] levels = { GuidLevel.gl_one, GuidLevel.gl_two, GuidLevel.gl_three };
        private static readonly string[] stages = { "开盘筛选", "入选", "14:50筛选" };

        private List<ChartGrid> grids = new List<ChartGrid>();
        private IQuickWin quickWin = null;
        private LinkController linkController = null;
        private AppController appController = null;

        public StrategyPick()
        {
            this.AutoScroll = true;
        }

        [ServiceDependency]
        public IQuickWin QWService
        {
            set { quickWin = value; }
        }

        [CreateNew]
        public LinkController LinkController
        {
            set { linkController = value; }
        }

        public AppController AppController
        {
            set { appController = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int s = strategies.Length - 1; s >= 0; s--)
            {
                CharPanel panel = new CharPanel();
                panel.TitleText = strategies[s];
                // 后加的停靠在上面；Tab 次序（焦点先到的一块）与上下次序一致
                panel.Dock = DockStyle.Top;
                panel.Height = 300;
                panel.TabIndex = s;
                this.Controls.Add(panel);
                for (int l = 0; l < levels.Length; l++)
                {
                    ChartItem item = new ChartItem();
                    item.Text = stages[l];
                    panel.AddChartItem(item);
                    ChartGrid grid = panel[l];
                    grid.GuidLevel = levels[l];
                    // 各表格都显示着，按时请求其股票的最新行情
                    grid.WindowStyle = WindowStates.ws_expand;
                    grid.QWService = quickWin;
                    grid.LinkController = linkController;
                    grid.GuidID = s * levels.Length + l + 1;
                    grid.SetTimer(true);
                    grids.Add(grid);
                }
                // 各格按面板的宽度排开
                panel.Refresh();
            }
        }

        /// <summary>
        /// 50060 的应答不带请求方：各表格按代码从中取其各行的行情（ChartGrid 按行序填），缺行的不是它的
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_60_RESPONSE")]
        public void OnStockPic(object sender, ResponseEventArgs<StockPicData> e)
        {
            StockPickItem[] items = e.Data.Items;
            if (IsDisposed || items == null || items.Length == 0) return;
            foreach (ChartGrid grid in grids)
            {
                DataGridViewRowCollection rows = grid.DataGrid.Rows;
                int[] at = new int[rows.Count];
                for (int r = 0; r < rows.Count; r++)
                {
                    at[r] = Array.FindIndex(items, i => Equals(rows[r].Cells["col_code"].Value, i.SecurityID));
                }
                if (at.Length > 0 && Array.TrueForAll(at, i => i >= 0))
                {
                    grid.FillRealData(Array.ConvertAll(at, i => items[i]));
                }
            }
        }
    }
}
