/*
 * Stacks three GDI views: a market vane report and two K-mined views, one for volume intervals and
 * one for trade values. Each view takes about a third of the control's height. Cursor changes and
 * snapshot or quick-win responses redraw only the views they concern. A security change or view
 * entry redraws the visible views and then calls OnRequest. OnRequest asks IQuickWin for today's
 * figures and loads each K-mined history from the shared SED cache or the remoting service. It
 * merges today's live item into that history, stores it back and redraws the matching view.
 */
#region using

using System;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Controls;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Services;

#endregion

namespace BRITEZA.XTrend.Modules
{
  public class L2AccountTotalView : UserControl
  {
    MarketVaneReportView marketVaneReportView;
    CategoryIntervalView categoryIntervalView;
    CategoryQuantityTradeView categoryQuantityTradeView;
    private System.ComponentModel.IContainer components = null;

    public L2AccountTotalView()
    {
      InitializeComponent();
      // Views are redrawn first with the data already held. OnRequest then gets this control as
      // payload, so its Equals check passes and fresh data is loaded.
      Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e)
      {
        if (!Enabled) return;
        if (categoryQuantityTradeView.Visible)
        {
          categoryQuantityTradeView.Draw();
        }
        if (categoryIntervalView.Visible)
        {
          categoryIntervalView.Draw();
        }
        if (marketVaneReportView.Visible)
        {
          marketVaneReportView.Draw();
        }
        OnRequest(null, new JEventArgs<object>(this));
      };
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
    }

    /// <summary>
    /// Used only in OnRequest, to fetch history when the cached list is too short.
    /// </summary>
    RemotingService remoting = null;
    [ServiceDependency]
    public RemotingService RemotingService {
      set { remoting = value; }
    }


    /// <summary>
    /// OnRequest calls this without a null check, so it must be injected before a request with this
    /// control as payload arrives.
    /// </summary>
    IQuickWin quickWin = null;
    [ServiceDependency]
    public IQuickWin QWService {
      set { quickWin = value; }
    }

    TechAnalysisController techAnalysisController = null;

    [BRITEZA.RENRILIN.IoC.CreateNew]
    public TechAnalysisController TechAnalysisController {
      set { techAnalysisController = value; }
    }


    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      OnSizeChanged(e);
    }

    /// <summary>
    /// Integer division gives each view a third, e.g. 502 gives 167 each. The quantity view is
    /// docked Fill, so layout stretches it over the 168 pixels left below the two Top-docked views.
    /// </summary>
    public void ResetControlSize()
    {
      this.categoryIntervalView.Height = this.Height / 3;
      this.marketVaneReportView.Height = this.Height / 3;
      this.categoryQuantityTradeView.Height = this.Height / 3;
    }

    protected override void OnSizeChanged(EventArgs e) {
      base.OnSizeChanged(e);
      // OnLoad also routes here, so the one-third split applies before any resize.
      ResetControlSize();
    }

    [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
    public void OnEntryView(object sender, JEventArgs<Target> e)
    {
      // Same sequence as the SecurityChanged handler, with sizes recomputed first.
      if (e.Data.Affect(this))
      {
        this.ResetControlSize();
        if (categoryQuantityTradeView.Visible)
        {
          categoryQuantityTradeView.Draw();
        }
        if (categoryIntervalView.Visible)
        {
          categoryIntervalView.Draw();
        }
        if (marketVaneReportView.Visible)
        {
          marketVaneReportView.Draw();
        }
        OnRequest(null, new JEventArgs<object>(this));
      }
    }

    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/KLineXYStatusChanged")]
    public void OnKLineXYStatusChanged(object sender, JEventArgs<XYStatus> e)
    {
      // Cursor status goes only to the two K-mined views, and only while this control is enabled
      // and visible; the market vane view is left as it is.
      if (!Enabled || !Visible) return;
      if (categoryIntervalView.Visible)
      {
        categoryIntervalView.XYStatus = e.Data;
        categoryIntervalView.Draw();
      }
      if (categoryQuantityTradeView.Visible)
      {
        categoryQuantityTradeView.XYStatus = e.Data;
        categoryQuantityTradeView.Draw();
      }
    }

    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MD_SNAPSHOT_RESPONSE")]  //实时数据
    public void OnMarketDataResponse(object sender, ResponseEventArgs<MarketData> e)
    {
      // Snapshot data redraws only the market vane view, and does so even when that view is
      // hidden.
      if (!this.Enabled) return;
      if (e.Usable)
      {
        marketVaneReportView.Draw();
      }
    }


    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_01_RESPONSE")]
    public void OnQuickWinResponse(object sender, ResponseEventArgs<KMinedRealTimeData> e)
    {
      // Quick-win answers follow the same rule as snapshot responses.
      if (Enabled && e.Usable) marketVaneReportView.Draw();
    }

    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
    public void OnRequest(object sender, JEventArgs<object> e)
    {
      // Requests published on this topic with any other payload are ignored; only a payload equal
      // to this control starts the loads.
      if (this.Equals(e.Data))
      {
        // Today's quick-win figures of the market vane report come on request, as on the 统 tab.
        quickWin.Request50001(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
        KMinedVolumeIntervalData kMinedData = new KMinedVolumeIntervalData();
        // Id and exchange are read into locals, which both delegates use instead of reading
        // Custom.Data.
        string ksecuritID = Custom.Data.SecurityID;
        byte ksecritexchange = Custom.Data.SecurityExchange;
        kMinedData.SecurityID = ksecuritID;
        kMinedData.SecurityExchange = ksecritexchange;
        Utility.ExecuteAsync(
          delegate
          {
            // A cached list counts as loaded only with more than one item. A list holding none, or
            // just one appended item, triggers a full remote fetch with arguments 0 and -1.
            if (!(Custom.Data.SED.KMinedVolumeIntervalDataList[ksecritexchange, ksecuritID].Count > 1))//月队k线成交量：区间
            {
              try
              {
                kMinedData = remoting.GetL2DeepHistoryVolumeIntervalData(ksecritexchange, ksecuritID, 0, -1);
              }
              catch (Exception ex)
              {
                throw ex;
              }
            }
            else
            {
              kMinedData = Custom.Data.SED.KMinedVolumeIntervalDataList[ksecritexchange, ksecuritID];
            }
          },
          delegate
          {
            KMinedRealTimeData realtimeData = Custom.Data.SED.KMinedRealTimeDataList[ksecritexchange, ksecuritID];
            // Today's live money flow is appended as one item dated with the trading day, or
            // replaces today's item of a cached list. Without live data, only the history is
            // stored and drawn.
            if (realtimeData != null)
            {
              KMinedDataVolumeIntervalItem item = new KMinedDataVolumeIntervalItem();
              item.TradeDate = Custom.Data.SED.StaticInfoList.TradeDate;
              item.MoneyFlow1 = realtimeData.MoneyFlow1;
              item.MoneyFlow2 = realtimeData.MoneyFlow2;
              item.MoneyFlow3 = realtimeData.MoneyFlow3;
              item.MoneyFlow4 = realtimeData.MoneyFlow4;
              item.MoneyFlow5 = realtimeData.MoneyFlow5;
              item.MoneyFlow6 = realtimeData.MoneyFlow6;
              item.MoneyFlow7 = realtimeData.MoneyFlow7;
              // The fetched or cached object replaces the one built above, so id and exchange are
              // set on it again before it is stored.
              kMinedData.SecurityID = ksecuritID;
              kMinedData.SecurityExchange = ksecritexchange;
              int last = kMinedData.Count - 1;
              if (last >= 0 && kMinedData[last].TradeDate == item.TradeDate)
                kMinedData[last] = item;
              else
                kMinedData.Add(item);
            }
            // The merged list goes into the same shared list the cache check reads, and then the
            // interval view redraws.
            Custom.Data.SED.KMinedVolumeIntervalDataList.Add( 
                kMinedData );
            categoryIntervalView.Draw();
          },
          this);

        // The second load repeats the pattern for trade-value history. It uses the cache when it
        // holds more than one item and otherwise fetches remotely. Today's item is built from buy
        // and sell trade values in four size classes, and it replaces or appends by trade date.
        KMinedVolumeData kMinedVolumeData = new KMinedVolumeData();
        ksecuritID = Custom.Data.SecurityID;
        ksecritexchange = Custom.Data.SecurityExchange;
        kMinedVolumeData.SecurityID = ksecuritID;
        kMinedVolumeData.SecurityExchange = ksecritexchange;
        Utility.ExecuteAsync(
          delegate
          {
            if (!(Custom.Data.SED.KMinedVolumeDataList[ksecritexchange, ksecuritID].Count > 1))//中单k线
            {
              try
              {
                kMinedVolumeData = remoting.GetL2DeepHistoryVolumeData(ksecritexchange, ksecuritID, 0, -1);
              }
              catch (Exception ex)
              {
                throw ex;
              }
            }
            else
            {
              kMinedVolumeData = Custom.Data.SED.KMinedVolumeDataList[ksecritexchange, ksecuritID];
            }
          },
          delegate
          {
            KMinedRealTimeData realtimeData = Custom.Data.SED.KMinedRealTimeDataList[ksecritexchange, ksecuritID];
            if (realtimeData != null)
            {
              KMinedDataVolumeItem item = new KMinedDataVolumeItem();
              item.TradeDate = Custom.Data.SED.StaticInfoList.TradeDate;
              item.BiggestBuyTradeValue = realtimeData.BiggestBuyTradeValue;
              item.BigBuyTradeValue = realtimeData.BigBuyTradeValue;
              item.MiddleBuyTradeValue = realtimeData.MiddleBuyTradeValue;
              item.SmallBuyTradeValue = realtimeData.SmallBuyTradeValue;
              item.BiggestSellTradeValue = realtimeData.BiggestSellTradeValue;
              item.BigSellTradeValue = realtimeData.BigSellTradeValue;
              item.MiddleSellTradeValue = realtimeData.MiddleSellTradeValue;
              item.SmallSellTradeValue = realtimeData.SmallSellTradeValue;
              int last = kMinedVolumeData.Count - 1;
              if (last >= 0 && kMinedVolumeData[last].TradeDate == item.TradeDate)
                kMinedVolumeData[last] = item;
              else
                kMinedVolumeData.Add(item);
            }
            // Stored in the shared trade-value list that the check above reads, and then the
            // quantity view redraws.
            Custom.Data.SED.KMinedVolumeDataList.Add(
                kMinedVolumeData );
            categoryQuantityTradeView.Draw();
          },
          this);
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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L2AccountTotalView));
      BRITEZA.XTrend.GDI.XYStatus xyStatus1 = new BRITEZA.XTrend.GDI.XYStatus();
      BRITEZA.XTrend.GDI.XYStatus xyStatus2 = new BRITEZA.XTrend.GDI.XYStatus();
      this.categoryIntervalView = new BRITEZA.XTrend.GDI.CategoryIntervalView();
      this.marketVaneReportView = new BRITEZA.XTrend.GDI.MarketVaneReportView();
      this.categoryQuantityTradeView = new BRITEZA.XTrend.GDI.CategoryQuantityTradeView();
      this.SuspendLayout();
      // 
      // marketVaneReportView
      // 
      this.marketVaneReportView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.marketVaneReportView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("marketVaneReportView.BackgroundImage")));
      this.marketVaneReportView.Dock = System.Windows.Forms.DockStyle.Top;
      this.marketVaneReportView.Location = new System.Drawing.Point(0, 0);
      this.marketVaneReportView.Name = "marketVaneReportView";
      this.marketVaneReportView.Size = new System.Drawing.Size(200, 300);
      this.marketVaneReportView.TabIndex = 0;
      // 
      // categoryIntervalView
      // 
      this.categoryIntervalView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.categoryIntervalView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryIntervalView.BackgroundImage")));
      this.categoryIntervalView.Dock = System.Windows.Forms.DockStyle.Top;
      this.categoryIntervalView.Location = new System.Drawing.Point(0, 300);
      this.categoryIntervalView.Name = "categoryIntervalView";
      this.categoryIntervalView.Size = new System.Drawing.Size(200, 200);
      this.categoryIntervalView.TabIndex = 1;
      xyStatus2.ActiveStatus = ((BRITEZA.XTrend.GDI.ActiveStatus)((BRITEZA.XTrend.GDI.ActiveStatus.Marks | BRITEZA.XTrend.GDI.ActiveStatus.Topic)));
      xyStatus2.Amount = 20;
      xyStatus2.Count = 0;
      xyStatus2.Current = -1;
      xyStatus2.End = -1;
      xyStatus2.Vernier = false;
      xyStatus2.X = 0F;
      xyStatus2.Y = 0F;
      xyStatus2.Zone = -1;
      this.categoryIntervalView.XYStatus = xyStatus2;
      // 
      // categoryQuantityTradeView
      // 
      this.categoryQuantityTradeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.categoryQuantityTradeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("categoryQuantityTradeView.BackgroundImage")));
      this.categoryQuantityTradeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.categoryQuantityTradeView.Location = new System.Drawing.Point(0, 500);
      this.categoryQuantityTradeView.Name = "categoryQuantityTradeView";
      this.categoryQuantityTradeView.Size = new System.Drawing.Size(200, 150);
      this.categoryQuantityTradeView.TabIndex = 2;
      xyStatus1.ActiveStatus = ((BRITEZA.XTrend.GDI.ActiveStatus)((BRITEZA.XTrend.GDI.ActiveStatus.Marks | BRITEZA.XTrend.GDI.ActiveStatus.Topic)));
      xyStatus1.Amount = 20;
      xyStatus1.Count = 0;
      xyStatus1.Current = -1;
      xyStatus1.End = -1;
      xyStatus1.Vernier = false;
      xyStatus1.X = 0F;
      xyStatus1.Y = 0F;
      xyStatus1.Zone = -1;
      this.categoryQuantityTradeView.XYStatus = xyStatus1;
      // 
      // L2AccountTotalView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.categoryQuantityTradeView);
      this.Controls.Add(this.categoryIntervalView);
      this.Controls.Add(this.marketVaneReportView);
      this.Name = "L2AccountTotalView";
      this.Size = new System.Drawing.Size(200, 502);
      this.ResumeLayout(true);

    }

  }
}
