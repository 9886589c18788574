/*
 * Loads stock-picking data from a remoting service and draws a ZedGraph line chart that compares
 * the sample stocks' daily change percentage with the series labelled 沪深300指数, above an embedded
 * web page. OnLoad chains three asynchronous fetches in a fixed order: first the sample codes,
 * then the index history, then the per-date sample change percentages. Once the last fetch returns
 * a non-null result, it calls the parameterless DrawGraph, which reads the fields that chain
 * filled. The overload that takes stock histories instead builds the sample series itself through
 * GetValue and GetCHNG_PCTByDate, averaging per-stock changes on each index trading date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.Remoting;
using ZedGraph;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
  [SmartPart]
  [CombineInfo("商务部样本股和大盘指标涨跌对比图")]
  public class FrmTenSelectedStockAndHSIndex : Form
  {
    private List<string> tenSelectedStockCodes;
    /// <summary>
    /// Holds one PickingStock, enumerated as PickingStockInfo entries whose CHNG_PCT values form
    /// the blue index curve; set by the second fetch in OnLoad.
    /// </summary>
    private PickingStock hsIndexInfoList;
    private List<PickingStock> picklingStockList;
    /// <summary>
    /// Maps a date label to the sample change percentage and is set by the third fetch; its keys
    /// become the X-axis text labels and its values the red curve.
    /// </summary>
    Dictionary<string, float> sampleStocksChng_Pct;
    private PictureBox pictureBox1;
    private ZedGraph.ZedGraphControl britezaGraphControl1;
    Panel panel1;
    System.Windows.Forms.Label label1;

    RemotingService remoting = null;  
    private System.ComponentModel.IContainer components = null;
    WebBrowser jWebBrowser1;
    public FrmTenSelectedStockAndHSIndex(RemotingService remoting)
    {
      InitializeComponent();
      BRITEZA.XTrend.Common.Custom.GetFormIcon();
      // InitializeComponent only creates and configures the child controls; they are added to the
      // form here. Docking is applied from the last-added control backwards, so the banner, then
      // the chart (switched from Fill to Top), then the label panel stack at the top, and the
      // browser fills the remaining space.
      this.britezaGraphControl1.Dock = DockStyle.Top;
      this.Controls.Add(this.jWebBrowser1);

      this.Controls.Add(this.panel1);
      this.Controls.Add(this.britezaGraphControl1);
      this.Controls.Add(this.pictureBox1);
      this.remoting = remoting;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // 加载十大样本股信息_代码
      Utility.ExecuteAsync(() =>
                         this.tenSelectedStockCodes = remoting.GetStockPicking().GetStockPicking()
                       , () =>
                         Utility.ExecuteAsync(() =>
                                            this.hsIndexInfoList = remoting.GetStockPicking().GetHSIndexInfo()
                                          , () =>
                                            Utility.ExecuteAsync(() =>
                                                               this.sampleStocksChng_Pct = remoting.GetStockPicking().GetStockPickingChng_Pct()
                                                             , () =>
                                                             {
                                                               // Each fetch starts only from the completion
                                                               // callback of the previous one, so hsIndexInfoList
                                                               // is already set when DrawGraph reads it; a null
                                                               // percentage map skips drawing and leaves the chart
                                                               // empty.
                                                               if (sampleStocksChng_Pct != null)
                                                               {
                                                                 DrawGraph();
                                                               }
                                                             }, this.britezaGraphControl1)
                                          , this.britezaGraphControl1)
                       , this.britezaGraphControl1);

      // Trailing '/' characters are trimmed from the RSS resource value, so the formatted URL has
      // exactly one slash before the path even when the configured host ends with one.
      this.jWebBrowser1.Navigate(string.Format(@"http://{0}/business/page/stock/index.jsp", BRITEZA.XTrend.Common.Resx.GetObject<string>("RSS").TrimEnd('/')));
    }

    /// <summary>
    /// Uses the same chart setup as the parameterless overload, but the sample series comes from
    /// GetValue over the given stock histories, so it has one point per index trading date and both
    /// curves line up by position.
    /// </summary>
    private void DrawGraph(List<PickingStock> pickingStocks, PickingStock hsIndexInfoList)
    {
      GraphPane pane = this.britezaGraphControl1.GraphPane;
      // 设置边框的属性
      pane.Border.IsVisible = false;
      pane.Border.Color = Color.Gray;

      // 设置图形标题的属性
      pane.Title.Text = "商务部样本股与大盘指标涨跌对比图";
      pane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
      pane.Title.FontSpec.Border.IsVisible = false;
      // 设置Y轴名称的属性
      pane.YAxis.Title.Text = "涨跌(%)";

      pane.XAxis.MajorGrid.IsVisible = true;
      // 设置X轴名称属性
      pane.XAxis.Title.Text = "日期";
      List<string> dateList = new List<string>();
      List<double> chngList = new List<double>();
      List<double> hsindexList = new List<double>();
      Dictionary<string, float> pickingStocksChng_Pct = new Dictionary<string, float>();
      // 确保图形中的数据长度一样
      // 准备数据
      pickingStocksChng_Pct = GetValue(pickingStocks, hsIndexInfoList);
      foreach (string key in pickingStocksChng_Pct.Keys)
      {
        dateList.Add(key);
        chngList.Add(pickingStocksChng_Pct[key]);
      }
      foreach (PickingStockInfo item in hsIndexInfoList)
      {
        hsindexList.Add(item.CHNG_PCT);
      }

      // Curves are added with null X values, so points are placed by ordinal position; with the
      // Text axis type set below, point i on either curve is labelled with dateList[i].
      LineItem line = pane.AddCurve("样本股", null, chngList.ToArray(), Color.Red, SymbolType.Circle);
      line.Symbol.Fill = new Fill(Color.Red);
      line.Symbol.Size = 5f;
      line.Line.IsSmooth = false;
      line.Line.Width = 2f;

      LineItem myCurve = pane.AddCurve("沪深300指数", null, hsindexList.ToArray(), Color.Blue, SymbolType.Circle);
      myCurve.Symbol.Fill = new Fill(Color.Blue);
      myCurve.Symbol.Size = 6F;
      myCurve.Line.IsSmooth = false;
      //// 设置线的属性 (颜色为蓝色，线宽为2)
      myCurve.Line.Width = 2F;

      pane.XAxis.Type = AxisType.Text;
      pane.XAxis.Scale.TextLabels = dateList.ToArray();

      // AxisChange recomputes the axis ranges from the new curve data, and Invalidate schedules
      // the repaint that makes the change visible.
      this.britezaGraphControl1.AxisChange();
      // reinit 
      this.britezaGraphControl1.Invalidate();
    }

    private void DrawGraph()
    {
      GraphPane pane = this.britezaGraphControl1.GraphPane;
      // 设置边框的属性
      pane.Border.IsVisible = false;
      pane.Border.Color = Color.Gray;

      // 设置图形标题的属性
      pane.Title.Text = "商务部样本股与大盘指标涨跌对比图";
      pane.Title.FontSpec = new FontSpec("宋体", 25, Color.BlueViolet, true, false, false);
      pane.Title.FontSpec.Border.IsVisible = false;
      // 设置Y轴名称的属性
      pane.YAxis.Title.Text = "涨跌(%)";

      pane.XAxis.MajorGrid.IsVisible = true;
      // 设置X轴名称属性
      pane.XAxis.Title.Text = "日期";
      List<string> dateList = new List<string>();
      List<double> chngList = new List<double>();
      List<double> hsindexList = new List<double>();

      // 准备数据
      foreach (string key in sampleStocksChng_Pct.Keys)
      {
        // The sample keys supply both the date labels and the red curve, while the blue curve
        // comes from hsIndexInfoList separately, so labels match index points only if both sources
        // list the same dates in the same order.
        dateList.Add(key);
        chngList.Add(sampleStocksChng_Pct[key]);
      }
      foreach (PickingStockInfo item in hsIndexInfoList)
      {
        hsindexList.Add(item.CHNG_PCT);
      }

      LineItem line = pane.AddCurve("样本股", null, chngList.ToArray(), Color.Red, SymbolType.Circle);
      line.Symbol.Fill = new Fill(Color.Red);
      line.Symbol.Size = 5f;
      line.Line.IsSmooth = false;
      line.Line.Width = 2f;

      LineItem myCurve = pane.AddCurve("沪深300指数", null, hsindexList.ToArray(), Color.Blue, SymbolType.Circle);
      myCurve.Symbol.Fill = new Fill(Color.Blue);
      myCurve.Symbol.Size = 6F;
      myCurve.Line.IsSmooth = false;
      //// 设置线的属性 (颜色为蓝色，线宽为2)
      myCurve.Line.Width = 2F;

      pane.XAxis.Type = AxisType.Text;
      pane.XAxis.Scale.TextLabels = dateList.ToArray();

      this.britezaGraphControl1.AxisChange();
      // reinit 
      this.britezaGraphControl1.Invalidate();
    }
    /// <summary>
    /// 最后结果是沪深300的 涨跌与 样本股平均筹码的对比
    /// </summary>
    /// <param name="pickingStocks"></param>
    /// <param name="hsIndexInfoList"></param>
    private Dictionary<string,float> GetValue(List<PickingStock> pickingStocks, PickingStock hsIndexInfoList)
    {
      // For each index trading date, averages CHNG_PCT over the stocks that have a record on that
      // exact date. For example, stock A at 2.0 and B at 4.0 give 3.0, and if only A has the date
      // the value is A's 2.0 alone. The result has one entry per index date, which keeps both
      // curves the same length.
      Dictionary<string, float> pickingStocksDic = new Dictionary<string, float>();
      // 根据hsIndexInfoList的数量 来定量大小 确保两个list长度一样
      foreach (PickingStockInfo item in hsIndexInfoList)
      {
        float tmpChng = 0f;
        int count = 0;
        foreach (PickingStock picking in pickingStocks)
        {
          float chng = GetCHNG_PCTByDate(item.TradeDate, picking);
          if (chng != float.MinValue)
          {
            tmpChng += chng;
            count = count + 1;
          }
       
        }
        // When no stock has a record for the date, count stays 0 and the float division 0/0 yields
        // NaN instead of throwing.
        float increatedChng = tmpChng / count;
        // Keys are short-date strings, so Add throws if two index entries format to the same date
        // text.
        pickingStocksDic.Add(item.TradeDate.ToShortDateString(), increatedChng);
      }
      return pickingStocksDic;
    }

    /// <summary>
    /// Returns float.MinValue as a not-found marker, which GetValue tests for to leave the stock
    /// out of that date's average; dates match only on full DateTime equality, including time of
    /// day.
    /// </summary>
    private float GetCHNG_PCTByDate(DateTime date, PickingStock pickingStock)
    {
      PickingStockInfo pickingStockInfo = pickingStock.Find(psinfo => psinfo.TradeDate == date);
      // 表明找到此数据,并返回
      if (pickingStockInfo != null)
      {
        return pickingStockInfo.CHNG_PCT;
      }
      else
      {
        return float.MinValue;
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
    /// Builds the child controls and form settings; the form cannot shrink below 820 by 600, and
    /// the chart's horizontal and vertical zoom and its context menu are turned off.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTenSelectedStockAndHSIndex));

      this.pictureBox1 = new System.Windows.Forms.PictureBox();

      this.britezaGraphControl1 = new ZedGraph.ZedGraphControl();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.jWebBrowser1 = new System.Windows.Forms.WebBrowser();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBox1.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.banner;
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(822, 85);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // britezaGraphControl1
      // 
      this.britezaGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.britezaGraphControl1.IsEnableHZoom = false;
      this.britezaGraphControl1.IsEnableVZoom = false;
      this.britezaGraphControl1.IsShowContextMenu = false;
      this.britezaGraphControl1.Location = new System.Drawing.Point(0, 152);
      this.britezaGraphControl1.Name = "britezaGraphControl1";
      this.britezaGraphControl1.ScrollGrace = 0D;
      this.britezaGraphControl1.ScrollMaxX = 0D;
      this.britezaGraphControl1.ScrollMaxY = 0D;
      this.britezaGraphControl1.ScrollMaxY2 = 0D;
      this.britezaGraphControl1.ScrollMinX = 0D;
      this.britezaGraphControl1.ScrollMinY = 0D;
      this.britezaGraphControl1.ScrollMinY2 = 0D;
      this.britezaGraphControl1.Size = new System.Drawing.Size(822, 277);
      this.britezaGraphControl1.TabIndex = 1;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 365);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(822, 15);
      this.panel1.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(89, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "附：样本股列表";
      // 
      // jWebBrowser1
      // 
      this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.jWebBrowser1.Location = new System.Drawing.Point(0, 401);
      this.jWebBrowser1.Name = "jWebBrowser1";
      this.jWebBrowser1.Size = new System.Drawing.Size(822, 85);
      this.jWebBrowser1.TabIndex = 3;
      // 
      // FrmTenSelectedStockAndHSIndex
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(820, 600);
      this.MinimumSize = new System.Drawing.Size(820, 600);
      this.Name = "FrmTenSelectedStockAndHSIndex";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Themis五星指数";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
