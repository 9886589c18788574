/*
 * Shows the monthly fund-flow list in a Funds control that fills the whole view. The list is
 * fetched only when an InitView event names this type. The query step stores it in dt, and the UI
 * step binds a view of it to the control through Utility.ExecuteAsync.
 */
using System;
using System.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.WinForms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 月度资金流向
    /// </summary>
    [SmartPart]
    [CombineInfo("博弈面 -- 月度资金流向")]
    public class MonthFundsCombine : JobView
    {
        #region 成员变量...

        /// <summary>
        /// Written by the background step and read by the UI step; each InitView replaces it.
        /// </summary>
        DataTable dt;

        private Funds funds;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数...
        /// <summary>
        /// Only builds the control, so the view shows no data until the first matching InitView.
        /// </summary>
        public MonthFundsCombine()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件处理....

        /// <summary>
        /// 参加数据更新处理
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // InitView reaches every subscriber; only the view whose full type name matches
            // reloads, and each match fetches the whole list again.
            if (e.Data.ID == this.GetType().FullName)
            {
                // The query takes no arguments, so every load requests the same full list.
                BRITEZA.XTrend.Common.Action com = () => dt = this.RemotingService.GetStaticsAnalysis().GetMonthFundsList();

                BRITEZA.XTrend.Common.Action ui = () =>
                {
                    // A new DataView on each load replaces the previous binding.
                    this.funds.DV = new DataView(this.dt);
                };

                Utility.ExecuteAsync(com, ui, this.funds);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Funds control is docked to fill the view and starts with no DataView bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.funds = new Funds();
            this.SuspendLayout();
            // 
            // funds
            // 
            this.funds.BackColor = System.Drawing.SystemColors.Control;
            this.funds.Dock = DockStyle.Fill;
            this.funds.DV = null;
            this.funds.Location = new System.Drawing.Point(0, 0);
            this.funds.Margin = new Padding(0);
            this.funds.Name = "funds";
            this.funds.Size = new System.Drawing.Size(652, 315);
            this.funds.TabIndex = 0;
            // 
            // MonthFundsCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.funds);
            this.Margin = new Padding(0);
            this.Name = "MonthFundsCombine";
            this.Size = new System.Drawing.Size(652, 315);
            this.ResumeLayout(false);
        }
    }
}
