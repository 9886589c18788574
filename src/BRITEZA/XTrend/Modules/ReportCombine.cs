/*
 * A sortable quote list that keeps its chart control (DataChart) in step with the exchange and
 * category selection held in the shared Custom.Data object, asks the stock quote service for one
 * sorted page of snapshots, and redraws when a matching reply arrives. Framework events (InitView,
 * EntryView, JumpToStockGroup, Request) and chart events (paging, request, shortcut) all go
 * through Execute. Execute first reconciles the chart's exchange, category and value with the
 * shared selection, then sends the request. Replies come back through OnMultiSnapshotResponse,
 * which discards any reply whose tag no longer matches the current exchange, category, sort field,
 * offset and row count. A context menu built on each right-click adds navigation and editing of
 * the user's stock pool and stock groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.Remoting;
using CategoryType = BRITEZA.XTrend.Data.CategoryType;

namespace BRITEZA.XTrend.Modules
{
	[CombineInfo("报价排序表"), SmartPart]
	public class ReportCombine : JStockView<JMarketReport>
	{
		#region IoC Controller
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The controllers and services below are filled only through the write-only injection
		/// setters, so the view must be built by the IoC container before any handler or Execute
		/// runs.
		/// </summary>
		private LinkController linkController=null;
		private ViewController viewController=null;
		private OperController operController = null;

        private IStockQuote stockQuote = null;
		private RemotingService remoting = null;
		#endregion
		public ReportCombine():base()
		{
			InitializeComponent();
			// Any change of the shared category refreshes the chart title, even while this view is
			// not the active one.
			Common.Custom.Data.CategoryChanged += delegate { DataChart.ChangeTitleMessage(); };
			
			// Default exchange for a freshly built view; target parameters or JumpToStockGroup may
			// overwrite it before the first Execute.
			DataChart.SecurityExchange = Const.ExchangeOfSHA;
			DataChart.Selected += new EventHandler(DataChart_Selected);
			DataChart.DCSelected += new EventHandler(DataChart_DCSelected);
			DataChart.PagiNationChanged += new EventHandler<PagiNationEventArgs>(DataChart_PagiNationChanged);
			DataChart.Request+=new EventHandler(DataChart_Request);
			// The menu items read the chart's current security when clicked, so the row under the
			// pointer is highlighted before the menu opens at the same point.
			DataChart.ShowContextMenu += delegate(object sender,MouseEventArgs e) 
			{ 
				DataChart.SetRowHighLight(e.X, e.Y);
				PopUp(e.X, e.Y); 
			};
			// Keyboard shortcut for the same AddMyStk command as the context menu item; Execute
			// follows so the list reflects the change.
			DataChart.AddMyStkKeyDown += delegate
			{
				operController.ExecuteCommand("AddMyStk");
				Execute();
			};

			
		}

		#region IoC Property Injection
		/// <summary>
		/// CreateNew asks the container for a fresh controller instance for this view.
		/// </summary>
		[CreateNew]
		public LinkController LinkController
		{
			set { linkController = value; }
		}
		[CreateNew]
		public ViewController ViewController
		{
			set { viewController = value; }
		}

		[CreateNew]
		public OperController OperController
		{
			set { operController = value; }
		}

		/// <summary>
		/// ServiceDependency receives the container's shared service instance rather than a new
		/// one.
		/// </summary>
		[ServiceDependency]
		public IStockQuote StockQuoteService
		{
			set { this.stockQuote = value; }
		}

		[ServiceDependency]
		public RemotingService RemotingService
		{
			set { this.remoting = value; }
		}
		#endregion

		#region IoC Event Subscription
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
		public void OnInitView(object sender, JEventArgs<Target> e)
		{
			// Only reacts when the init target refers to this view.
			if (e.Data.Affect(this))
			{
				//Init 
				if (null ==BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData)
				{
					// The user's stock pool is loaded only once, when the shared list is still
					// null; later InitView events reuse it.
					BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData =new List <SecurityData>();
	 				// Each pool row is read by position: column 3 becomes the exchange byte and
	 				// column 1 the security ID, matching the (exchange, ID) order SecurityData is
	 				// built with elsewhere.
	 				System.Data.DataTable dt= remoting.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
	 				foreach(System.Data.DataRow dr in dt.Rows)
	 				{
	 					BRITEZA.XTrend.Common.Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(dr[3]),dr[1].ToString()));
	 				}
 				}
                Execute();
            }
		}
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
		public void OnEntryView(object sender, JEventArgs<Target> e)
		{
			if (e.Data.Affect(this))
			{
				// Shows the "Q" tool strip while this view is entered; OnCloseView hides it again.
				viewController.LoadToolStrip("Q", true);
				Execute();
			}
		}
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/CloseView")]
		public void OnCloseView(object sender, JEventArgs<object> e)
		{
			// Compares the payload with this instance directly instead of using Affect as the
			// other view events do.
			if (e.Data.Equals(this))
			{
				viewController.LoadToolStrip("Q", false);
			}
		}
		/// <summary>
		/// OnRequest,Exection Method,
		/// </summary>
		private void Execute()
		{
			// A one-time reset: when IsInitFlag was set to "1", the chart's exchange, category and
			// value are pushed into the shared data and read back, then the chart is rebuilt. The
			// flag is cleared first, so the reset runs once per setting.
			if (this.isInitFlag)
			{
				isInitFlag = false;
				BRITEZA.XTrend.Common.Custom.Data.ChangedCategory(DataChart.SecurityExchange, DataChart.CategoryInstance, DataChart.CategoryValue, ZLibCommon.Output);

				DataChart.SecurityExchange =BRITEZA.XTrend.Common.Custom.Data.SecurityExchange;
                DataChart.CategoryInstance = BRITEZA.XTrend.Common.Custom.Data.Category.Type;
                DataChart.CategoryValue = BRITEZA.XTrend.Common.Custom.Data.Category.Value;
				DataChart.InitData(DataChart.CategoryInstance);

				DataChart.ResetGridView();
               
				// When the quote service is authenticated, drawing is left to the snapshot reply;
				// otherwise the chart is drawn from what it already holds.
				if (!stockQuote.IsAuthenicated) DataChart.Draw();
                
			}
			// Exchange 0 stands for all exchanges. Example: AllExchange true gives 0, so a chart
			// still on exchange 1 counts as a mismatch below.
			byte exchange=BRITEZA.XTrend.Common.Custom.Data.AllExchange ?(byte)0:BRITEZA.XTrend.Common.Custom.Data.SecurityExchange;
			// Non-desk categories reload when exchange, category type or value differ from the
			// shared selection, or when the value is null. Desk categories use the second branch,
			// which needs a non-null value; a desk chart with a null value reloads nothing.
			if (!DataChart.CategoryInstance.Equals(CategoryType.CategoryDesk) 
				&& ( !DataChart.SecurityExchange.Equals(exchange) || !DataChart.CategoryInstance.Equals(BRITEZA.XTrend.Common.Custom.Data.Category.Type) || null == DataChart.CategoryValue || !DataChart.CategoryValue.Equals(BRITEZA.XTrend.Common.Custom.Data.Category.Value))
				)
            {
                // The chart's own selection wins: it is written into the shared data, and the
                // normalized values are read back from there.
                BRITEZA.XTrend.Common.Custom.Data.ChangedCategory(DataChart.SecurityExchange, DataChart.CategoryInstance, DataChart.CategoryValue, ZLibCommon.Output);

                // Uses the string properties: exchange "0", user-defined category and value "0"
                // select the user's whole stock pool, which is re-read from the server and
                // replaces the shared security list.
                if (SecurityExchange == "0" && DataChart.CategoryInstance == CategoryType.CategoryDefine && CategoryValue=="0")
                {
                    DataTable dt = remoting.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
                    IList<SecurityData> dataList = new List<SecurityData>();
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        dataList.Add(new SecurityData(Convert.ToByte(dr[3]), dr[1].ToString()));
                    }
                    BRITEZA.XTrend.Common.Custom.Data.ResetSecurityList(dataList);
                }

                // Stores 0 when AllExchange is on, so the next Execute compares 0 with 0 and does
                // not reload again.
                DataChart.SecurityExchange = BRITEZA.XTrend.Common.Custom.Data.AllExchange==true?(byte)0 : BRITEZA.XTrend.Common.Custom.Data.SecurityExchange;
                DataChart.CategoryInstance = BRITEZA.XTrend.Common.Custom.Data.Category.Type;
                DataChart.CategoryValue = BRITEZA.XTrend.Common.Custom.Data.Category.Value;
                DataChart.InitData(DataChart.CategoryInstance);

                DataChart.ResetGridView();
               
				if (!stockQuote.IsAuthenicated ) DataChart.Draw();

			}
			else if(DataChart.CategoryInstance.Equals(CategoryType.CategoryDesk) 
				&& null!= DataChart.CategoryValue 
				&& ( !DataChart.SecurityExchange.Equals(exchange) || !DataChart.CategoryInstance.Equals(BRITEZA.XTrend.Common.Custom.Data.Category.Type) || !DataChart.CategoryValue.Equals(BRITEZA.XTrend.Common.Custom.Data.Category.Value))
				)
            {
                // Same reconcile steps as the branch above, without reloading the stock pool.
                BRITEZA.XTrend.Common.Custom.Data.ChangedCategory(DataChart.SecurityExchange, DataChart.CategoryInstance, DataChart.CategoryValue, ZLibCommon.Output);
                DataChart.SecurityExchange = BRITEZA.XTrend.Common.Custom.Data.AllExchange == true ? (byte)0 : BRITEZA.XTrend.Common.Custom.Data.SecurityExchange;
                DataChart.CategoryInstance = BRITEZA.XTrend.Common.Custom.Data.Category.Type;
                DataChart.CategoryValue = BRITEZA.XTrend.Common.Custom.Data.Category.Value;
                DataChart.InitData(DataChart.CategoryInstance);

                DataChart.ResetGridView();

                if (!stockQuote.IsAuthenicated) DataChart.Draw();
            }
           
           
			// The number of rows the chart currently holds sets the request size. Example: 30 rows
			// at sort offset 60 requests 30 snapshots starting at 60. The reply handler compares
			// its tag Count with this same number.
			int count = DataChart.GetSecurityIDs().Count;
			if (count > 0)
			{
				stockQuote.RequestMarketDataList(BRITEZA.XTrend.Common.Custom.Data, DataChart.SortField, DataChart.SortOffset, count);
			}

			// An empty user-defined pool sends no request and gets no reply, so it is drawn here
			// to show the empty list.
			if (DataChart.CategoryInstance == CategoryType.CategoryDefine && count == 0)
			{
				this.DataChart.Draw();
			}
			
		}
		/// <summary>
		/// 快捷定位页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[EventSubscription("topic://BRITEZA.RENRILIN.Client/JumpToStockGroup")]
		public void OnJumpToStockGroup(object sender, JEventArgs<object> e)
		{
			// Payloads of any other type are ignored.
			CategoryItemArgs arg = e.Data as CategoryItemArgs;
			if (null == arg)
			{
				return;
			}
			DataChart.SecurityExchange = arg.Exchange;
			DataChart.CategoryInstance = arg.CategoryTypeInstance;
			DataChart.CategoryValue = arg.Value;
			// The jump target's stock name becomes the report title text.
			CustomConfig.ReportTitelMessage=arg.StockName;
			Execute();
		}
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Only requests addressed to this instance trigger a refresh.
            if (this.Equals(e.Data))
            {
                Execute();
            }
        }
		/// <summary>
        /// OnMultiSnapshotResponse
		/// </summary>
		/// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Services/StockQuote/MULTI_SNAPSHOT_RESPONSE")]
        public void OnMultiSnapshotResponse(object sender, ResponseEventArgs<MarketData[], ReportResponseTag> e)
        {
            // A disabled view drops replies entirely.
            if (!Enabled) return;
            if (e.Usable)
            {
                //Data Refresh
                if (e.Data.Length > 0)
                {
                    // A reply is applied only if its tag still matches the shared exchange (0 for
                    // all), the shared category type, and the chart's sort field, offset and row
                    // count. A reply sent before a page or sort change therefore fails this test
                    // and is dropped.
                    if (e.Tag.SecurityExchange == (byte)(BRITEZA.XTrend.Common.Custom.Data.AllExchange == true ? 0 : BRITEZA.XTrend.Common.Custom.Data.SecurityExchange)
                        && e.Tag.Category   == (byte)BRITEZA.XTrend.Common.Custom.Data.Category.Type 
                        && e.Tag.Field  == (byte)DataChart.SortField 
                        && e.Tag.Offset == DataChart.SortOffset 
                        && e.Tag.Count  == DataChart.GetSecurityIDs().Count
                        )
                    {
                       
                        // Exchange and ZiXun categories accept any tag value. Type, desk and
                        // user-defined categories also require the tag value to equal the shared
                        // category value as an int. Any other category type never matches, so
                        // nothing is drawn.
                        bool isMatch = false;
                        switch (BRITEZA.XTrend.Common.Custom.Data.Category.Type)
                        {
                            case CategoryType.CategoryExchange:
                                isMatch = true;
								break;
                            case CategoryType.CategoryType:
                                isMatch = e.Tag.Value == (int)BRITEZA.XTrend.Common.Custom.Data.Category.Value;
                                break;
						    case CategoryType.CategoryDesk:
                                isMatch = e.Tag.Value == (int)BRITEZA.XTrend.Common.Custom.Data.Category.Value;
								break;
							case CategoryType.CategoryDefine:
                                isMatch = e.Tag.Value == (int)BRITEZA.XTrend.Common.Custom.Data.Category.Value;
								break;
                            case CategoryType.CategoryZiXun:
                                isMatch = true;
                                break;
                            default :
                                break;

                        }

                        if (isMatch)
                        {
                            foreach (MarketData data in e.Data)
                            {
                                // Each snapshot is stored under its own exchange, so a mixed reply
                                // under AllExchange is split across the per-exchange lists.
                                BRITEZA.XTrend.Common.Custom.Data[data.SecurityExchange].MarketDataList.Add(new MarketData[1]{data});
                            }
							// The order of securities in the reply becomes the row order passed to
							// RegainInitData.
							SecurityData[] security = Array.ConvertAll<MarketData, SecurityData>(e.Data, delegate(MarketData m) { return new SecurityData(m.SecurityExchange,m.SecurityID); });
							DataChart.RegainInitData(security);                          
                            DataChart.Draw();
                            
                        }

                    }
                }
                else
                {
                    // An empty reply still redraws, so the chart does not keep showing old rows.
                    DataChart.Draw();
                }
            }
        }
        #endregion
		
		#region Report 属性
		[TargetParameter("交易所")]
		public string SecurityExchange
		{
			get
			{
				// Returns the exchange byte as a decimal string, such as "0" for all exchanges.
				return this.DataChart.SecurityExchange.ToString();
			}
			set
			{
				if (null != value)
				{
					// A null value is ignored; byte.Parse throws on non-numeric text or values
					// above 255.
					DataChart.SecurityExchange=byte.Parse(value);
				}
			}
		}  
		[TargetParameter("品种类型")]
		public string CategoryTypeInstance
		{
			get
			{
				return this.DataChart.CategoryInstance.ToString();
			}
			set
			{
				if (null == value)
				{
					return;
				}
				// Case-insensitive parse; it accepts enum names or numeric strings and throws on
				// unknown names.
				object o=Enum.Parse(typeof(CategoryType),value, true);
				
				this.DataChart.CategoryInstance=(CategoryType)o;
				
			}
		}
		[TargetParameter("品种类型/值")]
		public string CategoryValue
		{
			get
			{
                return this.DataChart.CategoryValue.ToString();
			}
			set
			{
				// How the value is parsed depends on the current category type, so
				// CategoryTypeInstance must be set before this property. Type values parse to
				// InstrumentType, user-defined and desk values to int (null throws there), ZiXun
				// keeps the previous value, and any other type stores the raw string.
				switch (DataChart.CategoryInstance)
				{
					case CategoryType.CategoryType:
						if(null!=value)
							this.DataChart.CategoryValue=Enum.Parse(typeof(BRITEZA.XTrend.Data.InstrumentType),value, true);
						break;
					case CategoryType.CategoryDefine:
						this.DataChart.CategoryValue=int.Parse(value);
						break;
					case CategoryType.CategoryDesk:
						this.DataChart.CategoryValue=int.Parse(value);
						break;
                    case CategoryType.CategoryZiXun:
                        break;
                    default:
						this.DataChart.CategoryValue=value;
						break;
				}
				
			}
		} 

		[TargetParameter("排序栏（降序，IsInitFlag 重载时）")]
		public string SortField
		{
			get
			{
				return DataChart.SortField.ToString();
			}
			set
			{
				if (null != value)
				{
					// Writes InitSortField, while the getter reports the active SortField, so the
					// value read back can differ from the one just set.
					DataChart.InitSortField = (MarketDataField)Enum.Parse(typeof(MarketDataField), value, true);
				}
			}
		}

		/// <summary>
		/// Read and cleared by Execute.
		/// </summary>
		private bool isInitFlag=false;
		[TargetParameter("排序字段")]
		public string IsInitFlag
		{
			get
			{
				return isInitFlag==true?"1":"0";
			}
			set
			{
				if (null != value)
				{
					// Only "1" sets the flag; any other non-null string clears it, and null leaves
					// it unchanged.
					if (value== "1")
					{
						isInitFlag=true;
					}
					else
					{
						isInitFlag=false;
					}
				
				}
			}
		}
		
		#endregion
		#region Report事件
		/// <summary>
		/// Report 双击选中的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataChart_DCSelected(object sender, EventArgs e)
		{
			// Makes the double-clicked row the shared current security before jumping to the
			// real-time view, which shows that current security.
			SecurityData data=DataChart.GetCurrentSecurityID();
			BRITEZA.XTrend.Common.Custom.Data.SetCurrent(data.SecurityExchange,data.SecurityID);
			linkController.JumpTo(FN.Real);
		}
		
		private void DataChart_Request(object sender, EventArgs e)
		{
			Execute();
			// Extra draw in the unauthenticated case, after any draw Execute may already have
			// done.
			if (!stockQuote.IsAuthenicated ) DataChart.Draw();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Scrolling with the wheel keeps the shared current security on the chart's current
			// row.
			SecurityData data = DataChart.GetCurrentSecurityID();
			BRITEZA.XTrend.Common.Custom.Data.SetCurrent(data.SecurityExchange, data.SecurityID);
		}

        void DataChart_PagiNationChanged(object sender, PagiNationEventArgs e)
        {
            Execute();
			// Execute re-requests data for the new page; its tag check drops replies for the old
			// page.
			if (!stockQuote.IsAuthenicated ) DataChart.Draw();
        }
		private void DataChart_Selected(object sender, EventArgs e)//注意：双击事件后，也会触发单击事件
		{
			SecurityData data=DataChart.GetCurrentSecurityID();
			BRITEZA.XTrend.Common.Custom.Data.SetCurrent(data.SecurityExchange,data.SecurityID);
		}
		#endregion

		#region PopUpMenu
		public void PopUp(int x, int y)
		{
			// A new menu is built on every right-click, so its items always reflect the shared
			// category at that moment.
			ContextMenuStrip cms = new ContextMenuStrip();

			#region 打开--默认操作
			ToolStripMenuItem cm1 = new ToolStripMenuItem("打开", null, delegate(object sender, EventArgs e)
			{
				SecurityData data = DataChart.GetCurrentSecurityID();
				BRITEZA.XTrend.Common.Custom.Data.SetCurrent(data.SecurityExchange, data.SecurityID);
				linkController.JumpTo(FN.Real);
			}
			);

			cms.Items.Add(cm1);
			#endregion
			cms.Items.Add("-");
			ToolStripMenuItem cmPTGP = new ToolStripMenuItem("板块股票");
			cms.Items.Add(cmPTGP);
			ToolStripMenuItem cms1 = new ToolStripMenuItem("自选股", null, 
				new EventHandler(ChoosePlate)
			);
			cmPTGP.DropDownItems.Add(cms1);

			cms.Items.Add("-");
			#region 由板块跳转到板块股票 二级菜单
			// "所属板块" is hidden for the Industry instrument type under CategoryType, and for any
			// category whose value is Index. The value is cast to InstrumentType whatever the
			// category type is.
			if((	BRITEZA.XTrend.Common.Custom.Data.Category.Type !=BRITEZA.XTrend.Data.CategoryType.CategoryType
				||(BRITEZA.XTrend.Data.InstrumentType)BRITEZA.XTrend.Common.Custom.Data.Category.Value!=BRITEZA.XTrend.Data.InstrumentType.Industry
				)
				&& (BRITEZA.XTrend.Data.InstrumentType)BRITEZA.XTrend.Common.Custom.Data.Category.Value != BRITEZA.XTrend.Data.InstrumentType.Index)
			{
 				string menuName = "所属板块";
				ToolStripMenuItem cm2 = new ToolStripMenuItem(
					menuName,
					null,
					(sener, e) =>
					{
						GroupOfStockFrm frm = new GroupOfStockFrm();
						// Choosing a group in the form retargets the chart to that group and
						// refreshes through Execute.
						frm.OnShowStockOfGroup += delegate(object sender, CategoryItemArgs arg)
						{
							DataChart.SecurityExchange = arg.Exchange;
							DataChart.CategoryInstance = arg.CategoryTypeInstance;
							DataChart.CategoryValue = arg.Value;

							Execute();
						};
						frm.Owner = this.FindForm();
						SecurityData data = DataChart.GetCurrentSecurityID();
						// The current security is set before the title is built, so Symbol and
						// SecurityID describe the row that was clicked.
						BRITEZA.XTrend.Common.Custom.Data.SetCurrent(data.SecurityExchange, data.SecurityID);
						frm.Text = string.Format("{0}-{1}", BRITEZA.XTrend.Common.Custom.Data.SED.CurrentStaticInfo.Symbol, BRITEZA.XTrend.Common.Custom.Data.SecurityID);
						frm.Show();
					}
				);
				cms.Items.Add(cm2);
			}
			#endregion
			ToolStripMenuItem cm3 = new ToolStripMenuItem("加入到板块", null,
				(sender, e) =>
			{
				SecurityData data = DataChart.GetCurrentSecurityID();
				BRITEZA.XTrend.Common.Custom.Data.SetCurrent(data.SecurityExchange, data.SecurityID);

				FrmAddToUDSGroup frmAdd = new GDI.FrmAddToUDSGroup();
				frmAdd.ShowDialog();
			}
			);
			cms.Items.Add(cm3);
			if (BRITEZA.XTrend.Common.Custom.Data.Category.Type == BRITEZA.XTrend.Data.CategoryType.CategoryDefine)
			{
				string menuName = "删除自选股";
				ToolStripMenuItem cms4 = new ToolStripMenuItem(
					menuName,
					null,
					(sender, e) =>
					{
                        // Removes the selected stock from the user's pool on the server, after
                        // confirmation.
                        DialogResult rs = MessageBox.Show("你确认要清理选定记录吗？", string.Empty, MessageBoxButtons.OKCancel);
                        if (DialogResult.OK == rs)
                        {
                            SecurityData data = DataChart.GetCurrentSecurityID();
                            bool blnOk = remoting.GetSchemaSelector().DeleteZXG(this.operController.Identity.UserID, data.SecurityID);
                            if (blnOk)
                            {
                                // The shared category is switched to CategoryExchange on purpose.
                                // Execute then sees the chart's user-defined category differ from
                                // it, writes the chart's selection back and, for exchange "0" and
                                // value "0", re-reads the pool without the deleted stock.
                                BRITEZA.XTrend.Common.Custom.Data.ChangedCategory(0, CategoryType.CategoryExchange, DataChart.CategoryValue, ZLibCommon.Output);
                                Execute();
                            }
                        }
					}
				);
				cms.Items.Add(cms4);
			}
			if (BRITEZA.XTrend.Common.Custom.Data.Category.Type == BRITEZA.XTrend.Data.CategoryType.CategoryDefine)
			{
				string menuName = "自选股管理";
				ToolStripMenuItem cms7 = new ToolStripMenuItem(
					menuName,
					null,
					(sender, e) =>
					{
						ZXGManage frm = new ZXGManage();
						// The management form starts from the user's current pool as stored on the
						// server.
						DataTable dt = remoting.GetSchemaSelector().GetStockPoolByUser(this.operController.Identity.UserID);
						frm.AddExsitStock(dt);
						frm.UserID = this.operController.Identity.UserID;
						frm.RemotingService = this.remoting;
						
						if (frm.ShowDialog() == DialogResult.OK)
						{
							// Same temporary switch as after a deletion, forcing Execute to reload
							// the edited pool.
							BRITEZA.XTrend.Common.Custom.Data.ChangedCategory(0, CategoryType.CategoryExchange, DataChart.CategoryValue, ZLibCommon.Output);
							Execute();
							
							DataChart.Draw();
							frm.Dispose();
						}
					}
				);
				cms.Items.Add(cms7);
			}
			// Removing a stock from the current group is offered only while a group name is set.
			if (!string.IsNullOrEmpty(BRITEZA.XTrend.Common.Custom.Data.PlateText))
			{
				string menuName = "从当前板块中删除";
				ToolStripMenuItem cm5 = new ToolStripMenuItem(
					menuName,
					null,
					(sender, e) =>
					{
						using (UserDefinedStockGroup udsGroup = new UserDefinedStockGroup())
						{
							udsGroup.LoadFromXml();
							SecurityData securityData = DataChart.GetCurrentSecurityID();
							// The stock is removed from the named group. If a group name is still
							// set afterwards, the category is rebound to that group's ID; if not,
							// the user is told the group no longer exists.
							UserDefinedStockGroup.DeleteStockFromGroup(BRITEZA.XTrend.Common.Custom.Data.PlateText, securityData);
							if (!string.IsNullOrEmpty(BRITEZA.XTrend.Common.Custom.Data.PlateText))
							{
								BRITEZA.XTrend.Common.Custom.Data.ChangedCategory(0, CategoryType.CategoryDefine, udsGroup[BRITEZA.XTrend.Common.Custom.Data.PlateText].ID, ZLibCommon.Output);
								DataChart.InitData(DataChart.CategoryInstance);
							}
							else
							{
								MessageBox.Show("此板块已经被删除， 请选择其它板块", menuName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}

							DataChart.Draw();
						}
					}
				);
				cms.Items.Add(cm5);
			}
            // "添加到我的自选股" is offered only under CategoryType, and only when the category value is
            // Warrant, CongressionalPartyInvestmentFund or Fund, or the current security's own
            // instrument type is FX.
            if (BRITEZA.XTrend.Common.Custom.Data.Category.Type == BRITEZA.XTrend.Data.CategoryType.CategoryType
				&& ((BRITEZA.XTrend.Data.InstrumentType)BRITEZA.XTrend.Common.Custom.Data.Category.Value == BRITEZA.XTrend.Data.InstrumentType.Warrant
				|| BRITEZA.XTrend.Common.Custom.Data.SED.CurrentStaticInfo.InstrumentType == BRITEZA.XTrend.Data.InstrumentType.FX
				|| (BRITEZA.XTrend.Data.InstrumentType)BRITEZA.XTrend.Common.Custom.Data.Category.Value == BRITEZA.XTrend.Data.InstrumentType.CongressionalPartyInvestmentFund
				|| (BRITEZA.XTrend.Data.InstrumentType)BRITEZA.XTrend.Common.Custom.Data.Category.Value == BRITEZA.XTrend.Data.InstrumentType.Fund))
			{
				string menuName = "添加到我的自选股";
				ToolStripMenuItem cms6 = new ToolStripMenuItem(
				menuName,
				null,
				(sender, e) =>
				{
					operController.ExecuteCommand("AddMyStk");
					Execute();
				}
			);
				cms.Items.Add(cms6);
			}

			// The menu opens at the control-relative point of the right-click.
			cms.Show(this, x, y);
		}

		private void ChoosePlate(object sender, EventArgs e)
		{
			// "自选股" opens the F6 quick view.
			linkController.QuickTo(Fn.F6);
		} 

		#endregion

		private void ts_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Clicked items are told apart by name; any item other than these two does nothing.
			switch (e.ClickedItem.Name)
			{
				case "tbTradeDetail":
					MessageBox.Show(e.ClickedItem.Text); break;
				case "tbAddTo":
					MessageBox.Show(this.DataChart.GetCurrentSecurityID().SecurityID); break;
			}
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ReportCombine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ReportCombine";
			this.Size = new System.Drawing.Size(805, 644);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Releases the designer container, if one was created, before the base control's disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

	}
}
