/*
 * Shows large-buy-order rankings for the current security's exchange in three rank views, under a
 * monitoring control sized to fill the view. Rankings are requested from IQuickWin with arguments
 * 4 and 0 when the security changes, when the view is entered, and on a timer. Answers are stored
 * in Custom.Data and redraw the rank view that matches their ranking type.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;

#endregion

namespace BRITEZA.XTrend.Modules
{
  [SmartPart]
  public class DelegateBidRankView : UserControl
  {
    QWJCZDLD qwjc;//快赢监测组件
    IQuickWin qwservice;
    private BRITEZA.XTrend.GDI.DBuyRankView dBuyRankView;
    private BRITEZA.XTrend.GDI.DCancelBuyRankView dCancelBuyRankView;
    private BRITEZA.XTrend.GDI.SingleCancelBuyRankView singleCancelBuyRankView;
    private System.Windows.Forms.Timer timer1;
    private System.ComponentModel.IContainer components = null;

    public DelegateBidRankView() {
      InitializeComponent();
      // The handler requests for the exchange carried by the event, whereas OnEntryView uses
      // qwjc.Exchange.
      Custom.Data.SecurityChanged += delegate(object sender,JEventArgs<SecurityData> e)
      {

        qwservice.RequestQWJC(e.Data.SecurityExchange, 4, 0);//大买单委排行
      };

      // The rank views start hidden, but responses still store data and call Draw on them.
      this.dBuyRankView.Visible = false;
      this.dCancelBuyRankView.Visible = false;//大撤买单委排行
      this.singleCancelBuyRankView.Visible = false;//单笔大撤买单委排行

      // qwjc is created after InitializeComponent and joins the control through Parent.
      qwjc = new QWJCZDLD();
      qwjc.Parent = this;
      this.timer1.Enabled = true;
    }

    IStockQuote stockQuote = null;
    [ServiceDependency]
    public IStockQuote StockQuoteService {
      set { stockQuote = value; }
    }

    [ServiceDependency]
    public IQuickWin  QwService {
      set {
        // The same service object is also handed to qwjc as its StockQuoteService.
        this.qwservice = value;
        if (qwjc != null) {
          this.qwjc.StockQuoteService = value;
        }
      }
    }
    TechAnalysisController techAnalysisController = null;

    [BRITEZA.RENRILIN.IoC.CreateNew]
    public TechAnalysisController TechAnalysisController {
      set { techAnalysisController = value; }
    }


    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      // Calling OnSizeChanged here sizes qwjc to the control once it has loaded.
      OnSizeChanged(e);
    }

    protected override void OnSizeChanged(EventArgs e) {
      base.OnSizeChanged(e);
      // InitializeComponent sets Size before the constructor creates qwjc, which raises this
      // method with qwjc still null.
      if (qwjc == null) return;
      qwjc.Width = this.Width;
      qwjc.Height = this.Height;
    }

    private void OnSecurityChanged(object sender, SecurityIDEventArgs e) {
      Custom.Data.SetCurrent(e.SecurityExchange, e.SecurityID);
    }

#region 事件源接收事件

    [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
    public void OnInitView(object sender, JEventArgs<Target> e) {
      if(e.Data.Affect(this)) {
      }
    }


    [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
    public void OnEntryView(object sender, JEventArgs<Target> e) {
      if(e.Data.Affect(this)) {
        if (qwservice == null) return;
        this.qwservice.RequestQWJC(this.qwjc.Exchange, 4, 0);//大买单委排行     
      }
    }

    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
    public void OnRequest(object sender, JEventArgs<object> e) {
    }

    //这个入口在盘中也调用
    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/SPECIAL_RANK_RESPONSE")]//特殊排名
    public void OnSpecialRankResponse(object sender, ResponseEventArgs<SingleSpecialRank> e) {
      // Responses are ignored while disabled, and when their exchange is not the current one, so a
      // late answer for a previous exchange is not stored.
      if(!this.Enabled) return;
      if(e.Usable) {
        if (Custom.Data.SecurityExchange == e.Data.SecurityExchange)
        {
          Custom.Data[e.Data.SecurityExchange].SpecialRank.AddSingleSpecialRank(e.Data);
          // Ranking types without a case here are stored but redraw nothing.
          switch (e.Data.RankingType)
          {
            case SpecialRankType.DBuyOrder://大单买单排名
              dBuyRankView.Draw();
              break;
            case SpecialRankType.DCancelBuyOrder://大撤买单委排行
              dCancelBuyRankView.Draw();
              break;
            case SpecialRankType.SingleCancelBuyOrder://单笔大撤买单委排行
              singleCancelBuyRankView.Draw();
              break;
          }
        }

      }
    }

#endregion

    /// <summary>
    /// Fires every 3000 ms once the constructor enables the timer, and requests only while the
    /// market overview is not closed, qwjc reports IsRefresh and a service has been injected.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
        if (!Custom.Data.SED.MarketOverview.Closed)
        {
            if (qwjc.IsRefresh)
            {
                if (qwservice == null) return;
                this.qwservice.RequestQWJC(Custom.Data.SecurityExchange, 4, 0);//大买单委排行
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelegateBidRankView));
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.singleCancelBuyRankView = new BRITEZA.XTrend.GDI.SingleCancelBuyRankView();
      this.dCancelBuyRankView = new BRITEZA.XTrend.GDI.DCancelBuyRankView();
      this.dBuyRankView = new BRITEZA.XTrend.GDI.DBuyRankView();
      this.SuspendLayout();
      // 
      // timer1
      // 
      this.timer1.Interval = 3000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // singleCancelBuyRankView
      // 
      this.singleCancelBuyRankView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("singleCancelBuyRankView.BackgroundImage")));
      this.singleCancelBuyRankView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.singleCancelBuyRankView.Location = new System.Drawing.Point(400, 0);
      this.singleCancelBuyRankView.Name = "singleCancelBuyRankView";
      this.singleCancelBuyRankView.Size = new System.Drawing.Size(200, 150);
      this.singleCancelBuyRankView.TabIndex = 2;
      // 
      // dCancelBuyRankView
      // 
      this.dCancelBuyRankView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dCancelBuyRankView.BackgroundImage")));
      this.dCancelBuyRankView.Dock = System.Windows.Forms.DockStyle.Left;
      this.dCancelBuyRankView.Location = new System.Drawing.Point(200, 0);
      this.dCancelBuyRankView.Name = "dCancelBuyRankView";
      this.dCancelBuyRankView.Size = new System.Drawing.Size(200, 150);
      this.dCancelBuyRankView.TabIndex = 1;
      // 
      // dBuyRankView
      // 
      this.dBuyRankView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.dBuyRankView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dBuyRankView.BackgroundImage")));
      this.dBuyRankView.Dock = System.Windows.Forms.DockStyle.Left;
      this.dBuyRankView.Location = new System.Drawing.Point(0, 0);
      this.dBuyRankView.Name = "dBuyRankView";
      this.dBuyRankView.Size = new System.Drawing.Size(200, 150);
      this.dBuyRankView.TabIndex = 0;
      // 
      // DelegateBidRankView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.singleCancelBuyRankView);
      this.Controls.Add(this.dCancelBuyRankView);
      this.Controls.Add(this.dBuyRankView);
      this.Name = "DelegateBidRankView";
      this.Size = new System.Drawing.Size(600, 150);
      this.ResumeLayout(false);

    }
  }
}
