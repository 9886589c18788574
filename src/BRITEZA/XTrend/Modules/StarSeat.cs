/*
 * Star seat page. Two grids are stacked in a horizontal split: the upper one lists the star seats
 * and the lower one the stocks they recently listed. Init starts one background fetch per grid.
 * The two run independently, and each grid is bound when its own table arrives.
 */
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 明星席位：做多成功率最高的营业部（上），和它们最近一次上榜买卖的股票（下）
    /// </summary>
    [SmartPart]
    public class StarSeat : StatisticsTableView
    {
        private SplitContainer splitContainer;
        private JDataGridView gridSeats;
        private JDataGridView gridStocks;

        public StarSeat()
        {
            this.splitContainer = new SplitContainer();
            this.gridSeats = NewGrid("gridSeats");
            this.gridStocks = NewGrid("gridStocks");
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.gridSeats);
            // The grid is added before its title so that, under docking, the Top title is placed
            // first and the Fill grid takes the space beneath it. The same order is used in the
            // lower panel.
            this.splitContainer.Panel1.Controls.Add(NewTitle("明星席位"));
            this.splitContainer.Panel2.Controls.Add(this.gridStocks);
            this.splitContainer.Panel2.Controls.Add(NewTitle("明星席位最近上榜的股票"));
            this.Controls.Add(this.splitContainer);
            this.Name = "StarSeat";
            this.Size = new System.Drawing.Size(800, 500);
        }

        /// <summary>
        /// 每次切到本页时重取
        /// </summary>
        public void Init()
        {
            Fill(gridSeats, "正在获取明星席位", delegate() { return RemotingService.GetStaticsAnalysis().GetStartSeatsList(); });
            Fill(gridStocks, "正在获取明星席位股票", delegate() { return RemotingService.GetStaticsAnalysis().GetStartStocksList(); });
        }
    }
}
