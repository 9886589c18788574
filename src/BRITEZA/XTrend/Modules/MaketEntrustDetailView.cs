/*
 * Shows the bid and sell entrust details of the current security in two MarketEntrustView panes
 * side by side, loading them page by page through the IQuickWin service. RequestData sends flag 0
 * for the bid side, 1 for the sell side or 255 for both. Every request passes price -1 and the
 * offset kept in bidTimeItems or sellTimeItems. OnTimeDetailResponse stores the latest accepted
 * page per side and appends it to that pane; when the page is full, it requests the next one from
 * a short-lived thread. A security change resets both offsets to 1 before requesting again, while
 * the entry-view and request events re-request from the stored offsets.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.IoC;
namespace BRITEZA.XTrend.Modules
{
  /// <summary>
  /// 集中竞价交易明细视图。
  /// </summary>
  [SmartPart]
  [CombineInfo("委托买卖明细")]
  public class MaketEntrustDetailView : UserControl
  {
    /// <summary>
    /// Page size sent with every request. A response with exactly this many items counts as a full
    /// page and triggers the next request; a shorter one, possibly empty, ends paging for that
    /// side.
    /// </summary>
    private const int CNT_REQUEST_PER_COUNT = 500;

    /// <summary>
    /// Last accepted response per side; only its Offset is read when building the next request, and
    /// it starts at 1 until a response replaces it.
    /// </summary>
    private DeleDetailInTime bidTimeItems;
    private DeleDetailInTime sellTimeItems;

    private SplitContainer splitContainer;
    private byte SleepAndReqFlag = 0;

    /// <summary>
    /// Injected through StockQuoteService; RequestData dereferences it, so it must be set before
    /// any request is made.
    /// </summary>
    IQuickWin stockQuote = null;
    MarketEntrustView marketBidEntrustView;
    MarketEntrustView marketSellEntrustView;
    private System.ComponentModel.IContainer components = null;

    public MaketEntrustDetailView()
    {
      InitializeComponent();
      this.bidTimeItems = new DeleDetailInTime();
      this.bidTimeItems.Offset = 1;
      this.sellTimeItems = new DeleDetailInTime();
      this.sellTimeItems.Offset = 1;
      JData data = Custom.Data;
      data.SecurityChanged += (sender, e) =>
                              {
                                // The panes are cleared and redrawn empty, and the offsets are
                                // reset before RequestData because it reads them, so the new
                                // security loads from the start; no request goes out while the
                                // control is disabled.
                                this.marketBidEntrustView.ClearData();
                                this.marketSellEntrustView.ClearData();
                                this.bidTimeItems.Offset = 1;
                                this.sellTimeItems.Offset = 1;
                                this.marketBidEntrustView.Draw();
                                this.marketSellEntrustView.Draw();
                                if (this.Enabled)
                                {
                                  this.RequestData(255);
                                }
                              };
    }


    [ServiceDependency]
    public IQuickWin StockQuoteService
    {
      set { this.stockQuote = value; }
    }

    /// <summary>
    /// 响应界面初始化事件。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
    public void OnInitView(object sender, JEventArgs<Target> e)
    {
      if (e.Data.Affect(this))
      {
        // 设置背景色。
        this.BackColor = Custom.Style.BackColor;
      }
    }

    /// <summary>
    /// 响应呈现主界面事件。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
    public void OnEntryView(object sender, JEventArgs<Target> e)
    {
      // 判断是否对目标产生影响
      if (e.Data.Affect(this))
      {
        // 重绘（以免主窗体激活时没有重绘）
        this.marketBidEntrustView.Draw();
        this.marketSellEntrustView.Draw();
        // 请求数据
        this.RequestData(255);
      }
    }
    /// <summary>
    /// 请求数据事件。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
    public void OnRequest(object sender, JEventArgs<object> e)
    {
      // 如果可见且可用则请求数据
      if (this.Visible && this.Enabled)
      {
        this.RequestData(255);
      }
    }
    /// <summary>
    /// 请求分时成交明细数据响应事件。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/DELEGATE_DETAIL_INTIME_RESPONSE")]
    public void OnTimeDetailResponse(object sender, ResponseEventArgs<DeleDetailInTime> e)
    {
      // 只处理不限价格的响应
      if (e.Data.Price != -1f)
      {
        // Every request this view sends uses price -1, so responses with any other price are
        // ignored here.
        return;
      }
      #region
      try
      {
        bool flag = false;

        // A response for a different security than its pane shows is not drawn. Instead the pane
        // adopts that security, its offset restarts at 1, and that side is requested again for the
        // security in Custom.Data; then the method returns without adding data.
        if (e.Data.Flag == 0 && (e.Data.SecurityID != this.marketBidEntrustView.SecurityID || e.Data.SecurityExchange != this.marketBidEntrustView.SecurityExchange))
        {
          this.marketBidEntrustView.ClearData();
          this.marketBidEntrustView.SecurityExchange = e.Data.SecurityExchange;
          this.marketBidEntrustView.SecurityID = e.Data.SecurityID;
          this.bidTimeItems.Offset = 1;
          this.RequestData(0);
          flag = true;
        }
        if (e.Data.Flag == 1 && (e.Data.SecurityID != this.marketSellEntrustView.SecurityID || e.Data.SecurityExchange != this.marketSellEntrustView.SecurityExchange))
        {
          this.marketSellEntrustView.ClearData();
          this.marketSellEntrustView.SecurityExchange = e.Data.SecurityExchange;
          this.marketSellEntrustView.SecurityID = e.Data.SecurityID;
          this.sellTimeItems.Offset = 1;
          this.RequestData(1);
          flag = true;
        }
        if (flag)
        {
          return;
        }
        // Repeated or older pages are dropped, because a response is accepted only if its Offset
        // exceeds the stored one. For example, with 501 stored, a reply carrying 501 is ignored
        // and one carrying 1001 is taken.
        if (((e.Data.Offset <= this.bidTimeItems.Offset) && (e.Data.Flag == 0)) || ((e.Data.Offset <= this.sellTimeItems.Offset) && (e.Data.Flag == 1)))
        {
          return;
        }
        if (e.Data.Flag == 0)
        {
          // The response itself becomes the stored state, so the next request for this side sends
          // the Offset this response carried.
          this.bidTimeItems = e.Data;
          this.marketBidEntrustView.AddData(this.bidTimeItems);
          this.marketBidEntrustView.SecurityExchange = e.Data.SecurityExchange;
          this.marketBidEntrustView.SecurityID = e.Data.SecurityID;
        }
        else
        {
          // Any Flag other than 0 reaches this branch and is treated as the sell side.
          this.sellTimeItems = e.Data;
          this.marketSellEntrustView.AddData(this.sellTimeItems);
          this.marketSellEntrustView.SecurityExchange = e.Data.SecurityExchange;
          this.marketSellEntrustView.SecurityID = e.Data.SecurityID;
        }
        if (e.Data.Items.Count == CNT_REQUEST_PER_COUNT)
        {
          this.SleepAndReqFlag = e.Data.Flag;
          if (e.Data.Flag == 0)
          {
            // A full page means more may follow, so a new thread is started for each page; it
            // sleeps 20 ms and then requests the next page of the same side.
            Thread thread = new Thread(new ThreadStart(this.SleepAndReqBid));
            thread.Start();
          }
          else
          {
            Thread thread2 = new Thread(new ThreadStart(this.SleepAndReqSell));
            thread2.Start();
          }
        }
        else
        {
          // A short page is the last one, so IsDowning is cleared and the pane is redrawn; a Flag
          // other than 0 or 1 does neither.
          if (e.Data.Flag == 0)
          {
            this.marketBidEntrustView.IsDowning = false;
            this.marketBidEntrustView.Draw();
          }
          else if (e.Data.Flag == 1)
          {
            this.marketSellEntrustView.IsDowning = false;
            this.marketSellEntrustView.Draw();
          }
        }
      }
      catch
      {
      }
      #endregion
    }

    private void SleepAndReqBid()
    {
      Thread.Sleep(20);
      this.RequestData(0);
    }
    private void SleepAndReqSell()
    {
      Thread.Sleep(20);
      this.RequestData(1);
    }
    /// <summary>
    /// 请求数据。
    /// </summary>
    private void RequestData(byte flag)
    {
      // Flag 255 requests both sides, 0 and 1 request one side, and any other value sends nothing.
      // Each call uses the security in Custom.Data, not the one a pane currently shows.
      if (flag == 255)
      {
        this.stockQuote.RequestDeleDetailInTime(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0, -1f, this.bidTimeItems.Offset, CNT_REQUEST_PER_COUNT);
        this.stockQuote.RequestDeleDetailInTime(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, -1f, this.sellTimeItems.Offset, CNT_REQUEST_PER_COUNT);
      }
      else if (flag == 0)
      {
        this.stockQuote.RequestDeleDetailInTime(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 0, -1f, this.bidTimeItems.Offset, CNT_REQUEST_PER_COUNT);
      }
      else if (flag == 1)
      {
        this.stockQuote.RequestDeleDetailInTime(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 1, -1f, this.sellTimeItems.Offset, CNT_REQUEST_PER_COUNT);
      }
    }

    /// <summary>
    /// 询问是否允许实时更新GDI。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/IsAllowToReal")]
    public void OnIsAllowToReal(object sender, JEventArgs<bool> e)
    {
      // While enabled, this view answers the GDI query with false, vetoing real-time updates;
      // while disabled, it leaves the answer as the caller set it.
      if (this.Enabled)
      {
        e.Data = false;
      }
    }

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region
    /// <summary>
    /// The bid pane sits on the left with SalesFlag true and the sell pane on the right with
    /// SalesFlag false, inside a split container whose widths add up: 398 + 1-pixel splitter + 401
    /// = 800.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = AutoScaleMode.Font;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketCancelDetailView));
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.marketBidEntrustView = new BRITEZA.XTrend.GDI.MarketEntrustView();
      this.marketSellEntrustView = new BRITEZA.XTrend.GDI.MarketEntrustView();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer
      // 
      this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer.Location = new System.Drawing.Point(0, 0);
      this.splitContainer.Name = "splitContainer";
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.Controls.Add(this.marketBidEntrustView);
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.marketSellEntrustView);
      this.splitContainer.Size = new System.Drawing.Size(800, 640);
      this.splitContainer.SplitterDistance = 398;
      this.splitContainer.SplitterWidth = 1;
      this.splitContainer.TabIndex = 9;
      // 
      // marketBidEntrustView
      // 
      this.marketBidEntrustView.BackColor = System.Drawing.Color.Transparent;
      this.marketBidEntrustView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("marketBidEntrustView.BackgroundImage")));
      this.marketBidEntrustView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.marketBidEntrustView.Location = new System.Drawing.Point(0, 0);
      this.marketBidEntrustView.Name = "marketBidEntrustView";
      this.marketBidEntrustView.SalesFlag = true;
      this.marketBidEntrustView.Size = new System.Drawing.Size(398, 640);
      this.marketBidEntrustView.TabIndex = 0;
      // 
      // marketSellEntrustView
      // 
      this.marketSellEntrustView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.marketSellEntrustView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("marketSellEntrustView.BackgroundImage")));
      this.marketSellEntrustView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.marketSellEntrustView.Location = new System.Drawing.Point(0, 0);
      this.marketSellEntrustView.Name = "marketSellEntrustView";
      this.marketSellEntrustView.SalesFlag = false;
      this.marketSellEntrustView.Size = new System.Drawing.Size(401, 640);
      this.marketSellEntrustView.TabIndex = 1;
      // 
      // MarketCancelDetailView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer);
      this.Name = "MarketCancelDetailView";
      this.Size = new System.Drawing.Size(800, 640);
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      this.splitContainer.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
