/*
 * Shows an intraday minute-line chart (an MChart) for the current security and keeps it fed with
 * data. Security changes, view entry and refreshes all go through OnRequest, which asks the quote
 * and QuickWin services for minute data, auction data, buy-average prices, overlay securities and
 * guide-indicator data. The asynchronous responses arrive through event subscriptions, are merged
 * into the shared Custom data stores and trigger a redraw. Mouse and key handlers on the chart
 * select a right-dragged zone, open a context menu built fresh on each click, page between
 * securities and run Ctrl-key commands. The services and controllers arrive through write-only
 * injected properties, and the handlers call them once they fire.
 */
namespace BRITEZA.XTrend.Modules {
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Resources;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.ComponentModel;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.Commands;
using BRITEZA.RENRILIN.IoC;

using BRITEZA.XTrend.Modules.QuickWin;
using BRITEZA.XTrend.Services;

/// <summary>
/// Summary description for MinuteLineCombine.
/// </summary>
[SmartPart]
public class MinuteLineCombine : JStockView<MChart> {
	/// <summary>
	/// Wires the chart's input events and the shared security-change event; these handlers use the
	/// injected service and controller fields, which are only set after construction.
	/// </summary>
	public MinuteLineCombine() {
		Custom.Data.SecurityChanged += delegate(object sender, JEventArgs<SecurityData> e) {
			if (!Enabled) return;
			// Drops guide data of the previous security; OnRequest rebinds the guide store to the
			// new security before asking for fresh items.
			Custom.QWGuideData.ClearData();
			if (IsShowGuid()) {
				// The guide is switched on automatically only for a live chart (TradeDate 0) and
				// only if it is currently off; IsShowGuid itself forces it off for securities that
				// do not qualify.
				if (!DataChart.ShowGuide && DataChart.TradeDate == 0) {
					DataChart.ShowGuide = true;
				}
			}

			// A value of -1 in all three zone fields means no selection, so a zone dragged on the
			// previous security does not carry over.
			DataChart.XYStatus.ZoneBegin = -1;
			DataChart.XYStatus.ZoneEnd = -1;
			DataChart.XYStatus.Zone = -1;

			DataChart.Draw();

			// OnRequest ignores any request whose e.Data is not this view, so the view passes
			// itself.
			OnRequest(null, new JEventArgs<object>(this));

			// Each pair first hides the strip that does not fit, then shows the one that does: for
			// an index "V" is shown and "W" hidden, otherwise the reverse; "Z" is hidden and then
			// shown again only for non-index securities.
			viewController.LoadToolStrip(Custom.Data.SED.CurrentStaticInfo.IsIndex ? "W" : "V", false);
			viewController.LoadToolStrip(Custom.Data.SED.CurrentStaticInfo.IsIndex ? "V" : "W", true);
			viewController.LoadToolStrip("Z", false);
			if (!Custom.Data.SED.CurrentStaticInfo.IsIndex) viewController.LoadToolStrip("Z", true);

			// Gives the chart focus so the KeyDown and KeyUp handlers receive keystrokes.
			DataChart.Focus();
		};
		DataChart.MouseDown += delegate(object sender, MouseEventArgs e) {
			// MouseMove and MouseClick compare against this X to tell a right-drag from a plain
			// right-click.
			mouseDownXPos = e.X;
		};
		DataChart.MouseMove += delegate(object sender, MouseEventArgs e) {
			// While the right button is held and the pointer has moved horizontally, the selected
			// zone follows the pointer live.
			if (e.Button == MouseButtons.Right)
				if (mouseDownXPos != e.X) {
					// GetIndex maps a pixel to an index inside the visible window and adding
					// XYStatus.Begin makes it absolute; both ends are then held at 10 or more, end
					// at most XYStatus.End, and begin never past end. Example: Begin 20, pixels
					// mapping to 3 and 15 give a zone of 23 to 35; with Begin 0 and a mapped index
					// of 2, begin becomes 10.
					int begin = DataChart.XYFrame.GetIndex(Math.Min(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;
					if (begin < 10) begin = 10;
					int end = DataChart.XYFrame.GetIndex(Math.Max(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;
					if (end > DataChart.XYStatus.End) end = DataChart.XYStatus.End;
					if (end < 10) end = 10;
					if (begin > end) begin = end;

					DataChart.XYStatus.ZoneBegin = begin;
					DataChart.XYStatus.ZoneEnd = end;
				}

		};
		DataChart.MouseClick += delegate(object sender, MouseEventArgs e) {
			// A right-click with no horizontal movement opens the menu, except on a historical
			// chart (TradeDate above 0), where nothing opens.
			if (e.Button == MouseButtons.Right && mouseDownXPos == e.X) {
				if (DataChart.TradeDate > 0) {
					return;
				}
				PopUp(e.X, e.Y);

			}
			// On release, a right-drag fixes the final zone with the same clamping as MouseMove;
			// any other click, including a plain right-click, clears the zone.
			if (e.Button == MouseButtons.Right && mouseDownXPos != e.X) {
				int begin = DataChart.XYFrame.GetIndex(Math.Min(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;
				if (begin < 10) begin = 10;
				int end = DataChart.XYFrame.GetIndex(Math.Max(e.X, mouseDownXPos)) + DataChart.XYStatus.Begin;
				if (end > DataChart.XYStatus.End) end = DataChart.XYStatus.End;
				if (end < 10) end = 10;
				if (begin > end) begin = end;

				DataChart.XYStatus.ZoneBegin = begin;
				DataChart.XYStatus.ZoneEnd = end;
			} else {
				DataChart.XYStatus.ZoneBegin = -1;
				DataChart.XYStatus.ZoneEnd = -1;
				DataChart.XYStatus.Zone = -1;
			}
			DataChart.Draw();
		};

		DataChart.KeyDown += new KeyEventHandler(KeyDown_D());
		DataChart.KeyUp += delegate(object sender, KeyEventArgs e) {
			isreq = true;

			// A set Custom.fromzone flag swallows exactly one key-up: it is cleared and no paging
			// happens.
			if (Custom.fromzone) {
				Custom.fromzone = false;
				return;
			}

			// Page Up and Page Down move to the previous or next security on key release; KeyDown
			// returns early for both keys, so the move happens once per press.
			switch (e.KeyCode) {
				case Keys.Prior:
					Custom.Data.Next(-1);
					return;
				case Keys.Next:
					Custom.Data.Next(1);
					return;
			}
		};
		DataChart.XYStatusChanged += delegate(object sender, JEventArgs<XYStatus> e) {
			// Passes every change of the chart's view window on to the technical-analysis
			// controller.
			techAnalysisController.ChangeMinuteLineXYStatus(e.Data);
		};
	}

	/// <summary>
	/// The returned handler acts only on Ctrl combinations: Ctrl+G clears all overlays, Ctrl+M
	/// jumps to FN.XStk, and Ctrl+O, Ctrl+R and Ctrl+Z run the AddStkK, BKType and AddMyStk
	/// commands; the same letters without Ctrl do nothing.
	/// </summary>
	private KeyEventHandler KeyDown_D() {
		return delegate(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.Prior:
					return;
				case Keys.Next:
					return;
				case Keys.G:
					if ((e.Modifiers & Keys.Control) != 0) {
						Custom.SecurityPlugs.Clear();
					}
					return;
				case Keys.M:
					if ((e.Modifiers & Keys.Control) != 0) linkController.JumpTo(FN.XStk);
					return;
				case Keys.O:
					if ((e.Modifiers & Keys.Control) != 0) operController.ExecuteCommand("AddStkK");
					return;
				case Keys.L:
					return;
				case Keys.R:
					if ((e.Modifiers & Keys.Control) != 0) {
						operController.ExecuteCommand("BKType");
					}
					return;
				case Keys.Z:
					if ((e.Modifiers & Keys.Control) != 0) operController.ExecuteCommand("AddMyStk");
					return;
			}
			isreq = true;
		};
	}


	/// <summary>
	/// One wheel notch reports a delta of 120 and scrolling up is positive, so a delta of 240 gives
	/// Next(-2); integer division makes a partial delta such as 60 call Next(0).
	/// </summary>
	protected override void OnMouseWheel(MouseEventArgs e) {
		int i = e.Delta / 120;
		Custom.Data.Next(-i);
	}

	//封装对象池的引用====开始

	/// <summary>
	/// 行情数据服务。
	/// </summary>
	[ServiceDependency]
	public IStockQuote StockQuoteService {
		// Write-only; OnRequest and the menu toggles call through the stored field.
		set {
			stockQuote = value;
		}
	}

	/// <summary>
	/// 行情数据。
	/// </summary>
	[ServiceDependency]
	public IQuickWin QWService {
		set {
			quickWin = value;
		}
	}

	/// <summary>
	/// 技术分析处理器。
	/// </summary>
	[CreateNew]
	public TechAnalysisController TechAnalysisController {
		set {
			techAnalysisController = value;
		}
	}

	/// <summary>
	/// 视图处理器。
	/// </summary>
	[CreateNew]
	public ViewController ViewController {
		set {
			viewController = value;
		}
	}

	/// <summary>
	/// 链接处理器。
	/// </summary>
	[CreateNew]
	public LinkController LinkController {
		set {
			linkController = value;
		}
	}

	/// <summary>
	/// 操作处理器。
	/// </summary>
	[CreateNew]
	public OperController OperController {
		set {
			operController = value;
		}
	}

	//封装对象池的引用====结束

	// HasActiveObject
	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/GDI/HasActiveObject")]
	public void OnHasActiveObject(object sender, JEventArgs<bool> e) {
		// Answers the publisher by writing whether the chart's vernier is active into e.Data; a
		// disabled view leaves the answer untouched.
		if (!Enabled) return;
		e.Data = DataChart.XYStatus.Vernier;
	}

	[EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
	public void OnCloseView(object sender, JEventArgs<object> e) {
		// Reacts only to the closing of this view, hiding both the "V" and "W" tool strips.
		if (e.Data.Equals(this)) {
			viewController.LoadToolStrip("V", false);
			viewController.LoadToolStrip("W", false);
		}
	}

	[EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
	public void InitView(object sender, JEventArgs<Target> e) {
	}

	[EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
	public void OnEntryView(object sender, JEventArgs<Target> e) {
		// On a historical chart, entering the view turns the H display on and the guide off; focus
		// is given to the chart even when the target does not affect this view.
		if (e.Data.Affect(this)) {
			if (DataChart.TradeDate > 0) {
				DataChart.ShowH = true;
				DataChart.ShowGuide = false;
				DataChart.ShowGuide = false;
			}

			OnRequest(null, new JEventArgs<object>(this));

			DataChart.Draw();

			// Unlike the security-change handler, this only shows the matching strips and hides
			// none.
			viewController.LoadToolStrip(Custom.Data.SED.CurrentStaticInfo.IsIndex ? "V" : "W", true);
			if (!Custom.Data.SED.CurrentStaticInfo.IsIndex) viewController.LoadToolStrip("Z", true);
		}
		DataChart.Focus();
	}

	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_DATA_RESPONSE")]
	public void OnMinuteDataResponse(object sender, ResponseEventArgs<MinuteData, int> e) {
		if (!Enabled) return;
		// Tag 0 responses are merged into the live minute lists; any other Tag is passed with the
		// data to AddHistoryMinuteData.
		if (!e.Usable) {
			return;
		} else {
			if ((e.Tag) == 0) {
				// For the current security, a stored entry whose NowTimeStamp is still 0 takes the
				// cursor position from the response; note the live path divides NowTimeStamp by
				// 100 before ConvertTimeToInt and the history path does not.
				if (((Custom.Data.SecurityExchange == e.Data.SecurityExchange) && (Custom.Data.SecurityID == e.Data.SecurityID))) {
					MinuteData md = Custom.Data.SED.MinuteDataList[e.Data.SecurityExchange, e.Data.SecurityID];
					if (md != null && md.NowTimeStamp == 0) {
						DataChart.XYStatus.Current = Functions.ConvertTimeToInt(e.Data.NowTimeStamp / 100);
					}
					Custom.Data.SED.MinuteDataList.Add(new MinuteData[] { e.Data });
					DataChart.Draw();
				} else {
					// Responses for other securities are kept only if they are overlays, and are
					// stored under that security's own exchange; all others are dropped.
					if (Custom.SecurityPlugs.Exists(delegate(SecurityData sd) {
						return sd.SecurityExchange == e.Data.SecurityExchange && sd.SecurityID == e.Data.SecurityID;
					}
					)) {
						Custom.Data[e.Data.SecurityExchange].MinuteDataList.Add(new MinuteData[] { e.Data });
						DataChart.Draw();
					}

				}


			} else {
				// History responses are used only for the current security; overlays never receive
				// history here.
				if (((Custom.Data.SecurityExchange == e.Data.SecurityExchange) && (Custom.Data.SecurityID == e.Data.SecurityID))) {
					MinuteData md = Custom.Data.SED.MinuteDataList[e.Data.SecurityExchange, e.Data.SecurityID];
					if (md != null && md.NowTimeStamp == 0) {
						DataChart.XYStatus.Current = Functions.ConvertTimeToInt(e.Data.NowTimeStamp);
					}
					Custom.Data.SED.AddHistoryMinuteData(e.Tag, e.Data);
					DataChart.Draw();
				}
			}

		}
	}

	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
	public void OnRequest(object sender, JEventArgs<object> e) {
		// Only requests addressed to this instance are served; the view also calls this directly
		// with itself as e.Data.
		if (!this.Equals(e.Data)) return;
		// TradeDate is passed as requested (0 for the live chart), while the QuickWin 54 request
		// always starts at the fixed time 91500.
		stockQuote.RequestMinuteData(Custom.Data.SecurityExchange,
										Custom.Data.SecurityID,
										DataChart.TradeDate);
		quickWin.Request50054(Custom.Data.SecurityExchange, Custom.Data.SecurityID, 91500);
		if (DataChart.DelegateData && DataChart.TradeDate == 0 && !Custom.Data.SED.CurrentStaticInfo.IsIndex) {
			stockQuote.RequestMinuteBuyAveragePrice(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
		}

		// A historical chart stops here, so overlays and guide indicators are requested only for
		// the live chart.
		if (DataChart.TradeDate > 0) {
			return;
		}

		// Overlay securities are always asked for live data (trade date 0), whatever the main
		// chart shows.
		foreach (SecurityData sd in Custom.SecurityPlugs) {
			stockQuote.RequestMinuteData(sd.SecurityExchange, sd.SecurityID, 0);
		}

		// If the guide store belongs to another security it is cleared and rebound, so
		// OnChooseGuide then asks for items from the start instead of after a foreign last time.
		if (IsShowGuid()) {
			if (Custom.QWGuideData.SecurityExchange != Custom.Data.SecurityExchange ||
				Custom.QWGuideData.SecurityID != Custom.Data.SecurityID) {
				Custom.QWGuideData.ClearData();
				Custom.QWGuideData.SecurityExchange = Custom.Data.SecurityExchange;
				Custom.QWGuideData.SecurityID = Custom.Data.SecurityID;
			}

			OnChooseGuide(Custom.Guide.MNormalGuide);

			techAnalysisController.RequestQW();
		}
	}

	//QW
	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MINUTE_BUY_AVERAGEPRICE_RESPONSE")]
	public void OnMinuteBuyAveragePriceResponse(object sender, ResponseEventArgs<MinuteBuyAveragePrice> e) {
		if (!Enabled) return;
		if (!e.Usable) {
			return;
		} else {
			// Buy-average responses for any security other than the current one are ignored.
			if (Custom.Data.SecurityExchange == e.Data.SecurityExchange && Custom.Data.SecurityID == e.Data.SecurityID) {
				Custom.Data.SED.MinuteBuyAveragePriceList.Add(new MinuteBuyAveragePrice[] { e.Data });
				DataChart.Draw();
			}
		}
	}

	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuoteView/Refresh")]
	public void OnRefresh(object sender, EventArgs e) {
		if (!Enabled) return;
		OnRequest(null, new JEventArgs<object>(this));
		DataChart.Draw();
	}

	//QW
	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_50_RESPONSE")]
	public void OnTransactionSharesResponse(object sender, ResponseEventArgs<NewTransactionShares> e) {
		if (!Enabled) return;
		// Responses carrying the ID "000000" are ignored, and an exception while assigning the
		// data is swallowed.
		if (e.Data.SecurityID == "000000") return;
		try {
			if (e.Usable) {
				DataChart.NewTransactionShares = e.Data;
			}
		} catch (Exception ex) {
		}

	}

	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_54_RESPONSE")]
	public void OnFSYDResponse(object sender, ResponseEventArgs<FSYDData> e) {
		if (!Enabled) return;
		if (e.Data.SecurityID == "000000") return;
		try {
			if (e.Usable) {
				DataChart.JhjjYdData = e.Data;
			}
		} catch (Exception ex) {
		}

	}
	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_51_RESPONSE")]
	public void OnTransactionSharesResponse(object sender, ResponseEventArgs<StockPool2> e) {
		if (!Enabled) return;
		if (e.Data.SecurityID == "000000") return;
		try {
			if (e.Usable) {
				DataChart.TransactionShares = e.Data;
			}
		} catch (Exception ex) {
		}

	}

	//击中显示其他信息
	private void GetRect(int x, int y) {
		Rectangle rect;
		foreach (PointF p in listp) {
			if (x > p.X - 3 && x < p.X + 3 && y > p.Y - 3 && y < p.Y + 3) {
				rect = new Rectangle(x, y, x + 100, y + 100);
				DataChart.DrawInfos = true;
				DataChart.DotRect = rect;
			} else DataChart.DrawInfos = false;
		}
	}

	/// <summary>
	/// The setter parses any non-blank value with int.Parse, which throws on non-numeric text; a
	/// date equal to MarketOverview.OrigDate becomes 0, which the rest of the view treats as the
	/// live chart, and a blank value keeps the current date but is normalised the same way.
	/// </summary>
	[TargetParameter("交易日")]
	public string TradeDate 
	{
		get 
		{
			return string.Format("{0}", DataChart.TradeDate);
		}
		set
		{
			if (value != null && value.Trim() != "")
			{
				DataChart.TradeDate = int.Parse(value);
				
			}
			if (DataChart.TradeDate == Custom.Data.SED.MarketOverview.OrigDate)
			{
				DataChart.TradeDate = 0;
			}
		}
	}

	//LmenuItemIndex-显示盘口集合竞价
	[CommandHandler("L2Arg005")]
	public void OnL2Arg005(object sender, EventArgs e) {
		DataChart.ShowH = !DataChart.ShowH;
		DataChart.Draw();
	}

	//LmenuItemIndex-是否显示盘口委托委买价
	[CommandHandler("L2Arg002")]
	public void OnDelegatePrice(object sender, EventArgs e) {
		// Turning the toggle on or off requests buy-average prices whenever DelegateData is set.
		DataChart.DelegatePrice = !DataChart.DelegatePrice;
		DataChart.Draw();
		if (DataChart.DelegateData) {
			stockQuote.RequestMinuteBuyAveragePrice(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
		}
	}

	//是否显示盘口委托委买量
	[CommandHandler("L2Arg001")]
	public void OnDelegateVolume(object sender, EventArgs e) {
		DataChart.DelegateVolume = !DataChart.DelegateVolume;
		DataChart.Draw();
		// Buy-average prices are requested only when the volume display is being switched on.
		if (DataChart.DelegateVolume) {
			stockQuote.RequestMinuteBuyAveragePrice(Custom.Data.SecurityExchange, Custom.Data.SecurityID);
		}
	}


	//右击
	private void PopUp(int x, int y) {
		ContextMenuStrip cms = new ContextMenuStrip();
		if (!Custom.Data.SED.CurrentStaticInfo.IsIndex) {
			string text = @"集合竞价";
			ToolStripMenuItem tsmi = new ToolStripMenuItem(text, null, delegate(object sender, EventArgs e) {
				OnL2Arg005(null, EventArgs.Empty);
			});
			tsmi.Checked = DataChart.ShowH;
			cms.Items.Add(tsmi);

			string text1 = @"盘口隧道";
			ToolStripMenuItem tsmi1 = new ToolStripMenuItem(text1, null, delegate(object sender, EventArgs e) {
				// The price tunnel and overlays exclude each other: the tunnel cannot be toggled
				// while any overlay exists.
				if (Custom.SecurityPlugs.Count > 0) {
					MessageBox.Show("请先删除叠加股票！");
				} else
				OnDelegatePrice(null, EventArgs.Empty);
			});
			tsmi1.Checked = DataChart.DelegatePrice;
			cms.Items.Add(tsmi1);

			string text2 = @"操盘线";
			ToolStripMenuItem tsmi2 = new ToolStripMenuItem(text2, null, delegate(object sender, EventArgs e) {
				OnDelegateVolume(null, EventArgs.Empty);
			});
			tsmi2.Checked = DataChart.DelegateVolume;
			cms.Items.Add(tsmi2);

			string text3 = @"大盘叠加";
			ToolStripMenuItem tsmi3 = new ToolStripMenuItem(text3, null, delegate(object sender, EventArgs e) {
				if (DataChart.DelegatePrice) {
					MessageBox.Show("请先删除盘口隧道！");
					return;
				}

				// Toggles the exchange's own index as an overlay: if it is present, every matching
				// entry is removed; otherwise it is added unless six overlays already exist. For
				// an exchange other than the two handled, nothing is added or removed.
				bool exist = false;
				switch (Custom.Data.SecurityExchange) {
					case Const.ExchangeOfSHA:
						exist = Custom.SecurityPlugs.Exists(
						delegate(SecurityData sd) {
							return sd.SecurityExchange.Equals(Const.ExchangeOfSHA) && sd.SecurityID.Equals("000001");
						}
					);
						DataChart.Draw();
						break;
					case Const.ExchangeOfSZA:
						exist = Custom.SecurityPlugs.Exists(
							delegate(SecurityData sd) {
								return sd.SecurityExchange.Equals(Const.ExchangeOfSZA) && sd.SecurityID.Equals("399001");
							}
						);
						DataChart.Draw();
						break;
				}
				if (!exist) {
					if (Custom.SecurityPlugs.Count == 6)
						MessageBox.Show("叠加股票数已达上限，不能继续叠加！", "分时叠加",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else {
						switch (Custom.Data.SecurityExchange) {
							case Const.ExchangeOfSHA:
								Custom.SecurityPlugs.Add(new SecurityData(Const.ExchangeOfSHA, "000001"));

								stockQuote.RequestMinuteData(Const.ExchangeOfSHA, "000001", DataChart.TradeDate);
								DataChart.Draw();
								break;
							case Const.ExchangeOfSZA:
								Custom.SecurityPlugs.Add(new SecurityData(Const.ExchangeOfSZA, "399001"));

								stockQuote.RequestMinuteData(Const.ExchangeOfSZA, "399001", DataChart.TradeDate);
								DataChart.Draw();
								break;
						}
					}
				} else {
					switch (Custom.Data.SecurityExchange) {
						case Const.ExchangeOfSHA:
							Custom.SecurityPlugs.RemoveAll(delegate(SecurityData sd) {
								return sd.SecurityExchange.Equals(Const.ExchangeOfSHA) && sd.SecurityID.Equals("000001");
							});
							DataChart.Draw();
							break;
						case Const.ExchangeOfSZA:
							Custom.SecurityPlugs.RemoveAll(delegate(SecurityData sd) {
								return sd.SecurityExchange.Equals(Const.ExchangeOfSZA) && sd.SecurityID.Equals("399001");
							});
							DataChart.Draw();
							break;
					}
				}
			});

			// The check mark shows whether the exchange's index is currently overlaid.
			switch (Custom.Data.SecurityExchange) {
				case Const.ExchangeOfSHA:
					tsmi3.Checked = Custom.SecurityPlugs.Exists(
					delegate(SecurityData sd) {
						return sd.SecurityExchange.Equals(Const.ExchangeOfSHA) && sd.SecurityID.Equals("000001");
					}
					);
					DataChart.Draw();
					break;
				case Const.ExchangeOfSZA:
					tsmi3.Checked = Custom.SecurityPlugs.Exists(
						delegate(SecurityData sd) {
							return sd.SecurityExchange.Equals(Const.ExchangeOfSZA) && sd.SecurityID.Equals("399001");
						}
					);
					DataChart.Draw();
					break;
			}
			cms.Items.Add(tsmi3);

			ToolStripMenuItem tsmi_b = new ToolStripMenuItem(@"所属板块", null, delegate(object sender, EventArgs e) {
				operController.ExecuteCommand("BKType");
			});
			cms.Items.Add(tsmi_b);

			ToolStripMenuItem tsmi_c = new ToolStripMenuItem("加入到板块", null, delegate(object sender, EventArgs e) {

				// The add-to-group dialog is shown modally, so the menu action waits until it
				// closes.
				FrmAddToUDSGroup tt = new FrmAddToUDSGroup();
				tt.ShowDialog();

			});
			cms.Items.Add(tsmi_c);
		}

		ToolStripMenuItem guideTsmi = new ToolStripMenuItem(DataChart.ShowGuide ? "隐藏分时指标" : "显示分时指标",
			null, delegate(object sender, EventArgs e) {
				DataChart.ShowGuide = !DataChart.ShowGuide;
				DataChart.Draw();
			});

		// IsShowGuid decides whether the show/hide entry appears, and also forces ShowGuide off
		// for securities that do not qualify.
		if (IsShowGuid()) cms.Items.Add(guideTsmi);

		if (DataChart.ShowGuide) {
			string textt = "分时指标";
			ToolStripMenuItem tsmiGuide = new ToolStripMenuItem(textt);

			// Each time-type guide is instantiated by reflection only to read its ShowTag; the
			// item's Tag keeps the type's full name, which ChooseGuide later uses to create the
			// guide, and the entry matching the current guide's type is checked.
			IList<Type> types = Guide.GetTypes(GuideTargetType.Time);
			foreach (Type type in types) {
				Guide gd = (Guide)type.Assembly.CreateInstance(type.FullName);
				ToolStripMenuItem tsm = new ToolStripMenuItem(gd.ShowTag, null, ChooseGuide);
				tsm.Tag = type.FullName;
				tsmiGuide.DropDownItems.Add(tsm);
				if (type.FullName.Equals((Custom.Guide.MNormalGuide).GetType().FullName)) {
					tsm.CheckState = CheckState.Checked;
				}
			}
			cms.Items.Add(tsmiGuide);
		}

		ToolStripMenuItem kLineTsmi = new ToolStripMenuItem("K线", null, delegate(object sender, EventArgs e) {
			linkController.JumpTo(FN.KLine);
		});
		cms.Items.Add(kLineTsmi);

		ToolStripMenuItem kStockLineTsmi = new ToolStripMenuItem("叠加指定股票",
			null, delegate(object sender, EventArgs e) {
				if (DataChart.DelegatePrice) {
					MessageBox.Show("请先删除盘口隧道！");
					return;
				}
				operController.ExecuteCommand("AddStkK");
			});
		cms.Items.Add(kStockLineTsmi);

		// Each deletion entry is labelled with the overlay's symbol, and
		// DeleteUserDefinedStockLine finds the overlay again by that label.
		if (Custom.SecurityPlugs.Count > 0) {
			string text = "删除全部叠加股票";
			ToolStripMenuItem tsmi = new ToolStripMenuItem(text, null, delegate(object sender, EventArgs e) {
				Custom.SecurityPlugs.Clear();
				DataChart.Draw();
			});
			cms.Items.Add(tsmi);

			ToolStripMenuItem tsmiStk = new ToolStripMenuItem("删除指定叠加股票");
			cms.Items.Add(tsmiStk);

			foreach (SecurityData sd in Custom.SecurityPlugs) {
				ToolStripMenuItem delFormulaTsmi = new ToolStripMenuItem(
						Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID].Symbol,
						null, DeleteUserDefinedStockLine);
				tsmiStk.DropDownItems.Add(delFormulaTsmi);
			}
		}
		// Adding to the user's own list is offered only for these four instrument types.
		if (Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.QH_ZSHQ ||
				Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.G_ZSHQ ||
				Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.HKZS ||
				Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.SP_ZSHQ) {
			string ntext = "添加到我的自选股";
			ToolStripMenuItem ntsmi = new ToolStripMenuItem(ntext, null, delegate(object sender, EventArgs e) {
				operController.ExecuteCommand("AddMyStk");
			});
			cms.Items.Add(ntsmi);
		}
		// The menu opens at the click point, relative to this view.
		cms.Show(this, x, y);
	}

	//结构成型指标
	private void OnChooseGuide(Guide gd) {
		int time = 0;
		switch (gd.GetType().Name) {
			case "ZLDJCM":
				time = Custom.QWGuideData.MBMD.getlast();
				time = Math.Max(0, time);
				quickWin.Request50011(Custom.Data.SecurityExchange,
									Custom.Data.SecurityID, 0, Convert.ToInt16(time + 1));
				return;
			case "ZZJJLRM":
				time = Custom.QWGuideData.AFIMD.getlast();
				time = Math.Max(0, time);
				quickWin.Request50013(Custom.Data.SecurityExchange,
									Custom.Data.SecurityID, 0, Convert.ToInt16(time + 1));
				return;
		}
		DataChart.Draw();
	}

	/// <summary>
	/// Reads the last time from MBMD for either guide name and sends the matching request from
	/// time+1; unlike OnChooseGuide it never redraws.
	/// </summary>
	private void ReqestMGuidd(Guide gd) {
		int time = Custom.QWGuideData.MBMD.getlast();
		time = Math.Max(0, time);
		switch (gd.GetType().Name) {
			case "ZLDJCM":
				quickWin.Request50011(Custom.Data.SecurityExchange,
									Custom.Data.SecurityID, 0, Convert.ToInt16(time + 1));
				break;
			case "ZZJJLRM":
				quickWin.Request50013(Custom.Data.SecurityExchange,
									Custom.Data.SecurityID, 0, Convert.ToInt16(time + 1));
				break;
		}
	}

	/// <summary>
	/// The Tag set when the menu was built holds the guide's type name; the new guide becomes the
	/// current normal guide and its data is requested at once.
	/// </summary>
	private void ChooseGuide(object sender, EventArgs e) {
		ToolStripMenuItem tsm = sender as ToolStripMenuItem;
		if (tsm != null) {
			Guide tempNGuide = Guide.Create(tsm.Tag as string);
			Custom.Guide.MNormalGuide = tempNGuide;
			OnChooseGuide(tempNGuide);
		}
	}

	//主力资金流实时信息返回
	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_11_RESPONSE")]
	public void OnMainBillPureResponse(object sender, ResponseEventArgs<MainBillMinuteData> e) {
		// The item list is read from the store, extended and written back through the property;
		// the redraw sits in finally so it runs even when the append throws, and only
		// InvalidExpressionException is swallowed.
		try {
			MainBillMinuteData mbmd = Custom.QWGuideData.MBMD;
			mbmd.AddItem(e.Data);
			Custom.QWGuideData.MBMD = mbmd;
		} catch (InvalidExpressionException ex) {

		} finally {
			DataChart.Draw();
		}
	}



	//全部资金流指数
	[EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/QUICKWIN_13_RESPONSE")]
	public void OnAllFundInResponse(object sender, ResponseEventArgs<AllFundInMInData> e) {
		// Unlike the main-bill handler, this redraws only when the append succeeds.
		try {
			AllFundInMInData afimd = Custom.QWGuideData.AFIMD;
			afimd.AddItem(e.Data);
			Custom.QWGuideData.AFIMD = afimd;

			DataChart.Draw();
		} catch (InvalidExpressionException ex) {

		}
	}

	/// <summary>
	/// Removes the first overlay whose symbol equals the clicked item's text; breaking right after
	/// Remove keeps the foreach from advancing over the changed collection.
	/// </summary>
	private void DeleteUserDefinedStockLine(object sender, EventArgs e) {
		foreach (SecurityData sd in Custom.SecurityPlugs) {
			if (Custom.Data[sd.SecurityExchange].StaticInfoList[sd.SecurityID].Symbol == ((ToolStripMenuItem)sender).Text) {
				Custom.SecurityPlugs.Remove(sd);
				DataChart.Draw();
				break;
			}
		}
	}

	/// <summary>
	/// The guide is allowed for an index with ID "000001" or "399001", or for a non-index whose
	/// instrument type is G_ZSHQ, QH_ZSHQ or SP_ZSHQ; in every other case ShowGuide is forced off
	/// as a side effect and false is returned.
	/// </summary>
	private bool IsShowGuid() {
		if (!(Custom.Data.SED.CurrentStaticInfo.IsIndex && (Custom.Data.SecurityID == "000001" || Custom.Data.SecurityID == "399001") ||
			!Custom.Data.SED.CurrentStaticInfo.IsIndex &&
			(Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.G_ZSHQ ||
			Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.QH_ZSHQ ||
			Custom.Data.SED.CurrentStaticInfo.InstrumentType == InstrumentType.SP_ZSHQ))) {
			DataChart.ShowGuide = false;
			return false;
		} else {
			return true;
		}
	}

	/// <summary>
	/// X of the last mouse press, set on MouseDown and compared on move and click.
	/// </summary>
	int mouseDownXPos;

	bool isreq = true;
	List<QWDot> listdot = new List<QWDot>();
	/// <summary>
	/// Points hit-tested by GetRect.
	/// </summary>
	List<PointF> listp = new List<PointF>();

	// 包含对象池引用
	private IStockQuote stockQuote = null;
	private IQuickWin quickWin = null;
	private TechAnalysisController techAnalysisController = null;
	private ViewController viewController = null;
	private LinkController linkController = null;
	private OperController operController = null;
}
}
