/*
 * Shows a read-only grid of composite grade results, either for a market category or for a
 * security group the user picks, and lets the user open quote, profile or chart views for a row or
 * add it to their stock pool. A query starts from the search button, from a change in the
 * navigation bar, or from the InitView topic when its ID matches this type. Each query builds a
 * fetch delegate that fills the shared dt field from the remote statistics service, and a display
 * delegate that binds dt sorted by 综合评分 descending. Both are handed to Utility.ExecuteAsync
 * together with the grid. The row enter, right-click and double-click handlers copy a row's code,
 * exchange and name into fields, and the context menu, Alt+Insert and double-click actions read
 * those fields. The controllers arrive through set-only properties, and the handlers dereference
 * them without checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.RENRILIN.Remoting;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using System.Drawing;
using Action = BRITEZA.XTrend.Common.Action;
using CategoryType = BRITEZA.XTrend.Data.CategoryType;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 综合评级业务组件
    /// </summary>
    [SmartPart]
    [CombineInfo("综合评级")]
    public partial class SumGradeCombine : JobView
    {
        /// <summary>
        /// 当前选中证券代码
        /// </summary>
        string securityId;
        /// <summary>
        /// 当前选中证券市场
        /// </summary>
        byte exchange;
        /// <summary>
        /// Name of the current row, read from grid column 2 together with securityId (column 0) and
        /// exchange (column 1). It is passed to the service with them when the stock is added to
        /// the user's stock pool.
        /// </summary>
        string securityName;
        /// <summary>
        /// 当前选中行
        /// </summary>
        int index = -1;
        /// <summary>
        /// 所选报告
        /// </summary>
        string selectedPeriod = String.Empty;
        /// <summary>
        /// 导航条分类项
        /// </summary>
        CategoryItemArgs categoryItems = new CategoryItemArgs(1, CategoryType.Market, "CNAEquity");
        /// <summary>
        /// 获取或设置视图控制器，该控制器管理当前工作区视图。
        /// </summary>
        [CreateNew]
        public ViewController ViewController { set { viewController = value; } }
        /// <summary>
        /// 获取或设置协作控制器，该控制器可以操作所有的视图，使之响应用户的请求。
        /// </summary>
        [CreateNew]
        public LinkController LinkController { set { linkController = value; } }
        /// <summary>
        /// 获取或设置功能权限控制器
        /// </summary>
        [CreateNew]
        public OperController OperController { set { operController = value; } }
        /// <summary>
        /// 获取查询数据的源结构
        /// </summary>
        DataTable dt;
        /// <summary>
        /// 获取或设置视图控制器
        /// </summary>
        ViewController viewController = null;
        /// <summary>
        /// 获取或设置链接控制器
        /// </summary>
        LinkController linkController = null;
        /// <summary>
        /// 获取或设置操作控制器
        /// </summary>
        OperController operController = null;
        /// <summary>
        /// 构造综合评级业务组件实例
        /// </summary>
        public SumGradeCombine()
        {
            // This must run first, because it creates the controls whose events are subscribed
            // below and the contextMenuStrip that InitContextMenuStrip fills.
            InitializeComponent();
            // Replaces the fixed RGB back color set in the designer with the system control color,
            // so the panel matches the search bar and the navigation bar.
            jTableLayoutPanel.BackColor = SystemColors.Control;
            jCategory.BackColor = SystemColors.Control;
            // Menu items are added here rather than in the designer, and their handlers close over
            // this instance's fields.
            InitContextMenuStrip();
            #region 查询按钮事件
            // Re-queries the category last stored in categoryItems for the period chosen at click
            // time. That category is either the one last picked in the navigation bar or the
            // Market default the field starts with, so a search refreshes the current category
            // without the bar changing.
            sumGradeSearchItem.OnSearchButtonClick += delegate
                                                          {
                                                              // The fetch delegate reads this field when it runs,
                                                              // so it sees whatever period is stored there at that
                                                              // moment, not a copy taken here.
                                                              selectedPeriod = sumGradeSearchItem.SelectedPeriod;
                                                              Action action = null;
                                                              Action action1 = null;
                                                              // Only Market and Define are handled; any other
                                                              // category type leaves the grid as it is and runs no
                                                              // query.
                                                              switch (categoryItems.CategoryTypeInstance)
                                                              {
                                                                  case CategoryType.Market:
                                                                      //查询按钮事件添加市场有效商品查询数据事件
                                                                      try
                                                                      {
                                                                            // Both delegates start as null in this handler, so a
                                                                            // new pair is created on every click.
                                                                            if (null == action)
                                                                          {
                                                                              action =
                                                                                  delegate
                                                                                  {
                                                                                      // Fetch step: reports stage 1 of 2 with a status
                                                                                      // text, then asks the statistics service for the
                                                                                      // grade list by exchange, the category value as a
                                                                                      // string, and the period. The returned table
                                                                                      // replaces the shared dt.
                                                                                      viewController.SetProgress(1, 2, "正在获取综合评级数据");
                                                                                      dt = RemotingService.GetStaticsAnalysis().GetSumGradeList(categoryItems.Exchange, BRITEZA.RENRILIN.Remoting.CategoryType.Market, categoryItems.Value.ToString(), selectedPeriod);
                                                                                  }
                                                                                  ;
                                                                          }
                                                                            // This alias is what gets passed as the fetch
                                                                            // argument to ExecuteAsync.
                                                                            Action action2 = action;
                                                                          if (null == action1)
                                                                              action1 =
                                                                                  delegate
                                                                                  {
                                                                                      //查询后排序
                                                                                      jDataGridView.DataSource = new DataView(dt, string.Empty, "综合评分 DESC", DataViewRowState.CurrentRows);
                                                                                      // After binding, the Fill sizing from the designer
                                                                                      // is replaced by sizing to the displayed cells.
                                                                                      // Columns then take the width of their content, and
                                                                                      // the grid scrolls horizontally when they are wider
                                                                                      // than the view.
                                                                                      jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                                                                      // Freezing columns 0 to 3 keeps the code, the hidden
                                                                                      // exchange, the name and the fourth column in view
                                                                                      // during horizontal scrolling. The returned table
                                                                                      // must have at least four columns, or Columns[3]
                                                                                      // throws.
                                                                                      jDataGridView.Columns[0].Frozen = true;
                                                                                      jDataGridView.Columns[1].Frozen = true;
                                                                                      jDataGridView.Columns[2].Frozen = true;
                                                                                      jDataGridView.Columns[3].Frozen = true;
                                                                                      // Column 1 holds the exchange number that the row
                                                                                      // handlers read through Cells[1]. Hiding it keeps
                                                                                      // the value in each row while keeping it off screen.
                                                                                      jDataGridView.Columns[1].Visible = false;
                                                                                      // Stage 2 of 2 marks the query as finished and
                                                                                      // clears the status text.
                                                                                      viewController.SetProgress(2,2,string.Empty);
                                                                                  }
                                                                                  ;
                                                                          // The display delegate reads dt, so it has to run
                                                                          // only after the fetch delegate has assigned it. The
                                                                          // grid is passed along with both delegates.
                                                                          Utility.ExecuteAsync(action2, action1, jDataGridView);
                                                                      }
                                                                      catch (Exception ex)
                                                                      {
                                                                          // Any exception raised while building or dispatching
                                                                          // the delegates goes on to the code that raised the
                                                                          // click event.
                                                                          throw ex;
                                                                      }
                                                                      break;
                                                                  // Custom group: the user first picks the securities
                                                                  // to grade.
                                                                  case CategoryType.Define:
                                                                      //查询按自定义组查询
                                                                      SystemStockGroup ssg = new SystemStockGroup();
                                                                      // The dialog is modal. Whatever it returns, the code
                                                                      // continues once it closes and reads the chosen
                                                                      // group from Custom.Data.SecurityList.
                                                                      ssg.ShowDialog();
                                                                      List<SecurityShare> list = new List<SecurityShare>();
                                                                      // Each security in the shared list becomes a
                                                                      // SecurityShare of exchange and id. If the list is
                                                                      // empty, an empty list is sent to the service.
                                                                      foreach (SecurityData sd in Custom.Data.SecurityList)
                                                                      {
                                                                          list.Add(new SecurityShare(sd.SecurityExchange, sd.SecurityID));
                                                                      }
                                                                      try
                                                                      {
                                                                          if (null == action)
                                                                          {
                                                                              action =
                                                                                  delegate
                                                                                      {viewController.SetProgress(1, 2, "正在获取综合评级数据");
                                                                                      // The Define variant sends the captured list of
                                                                                      // securities instead of the category value. The
                                                                                      // exchange still comes from categoryItems.
                                                                                      dt = RemotingService.GetStaticsAnalysis().
                                                                                      GetSumGradeList(
                                                                                          categoryItems.Exchange,
                                                                                          BRITEZA.RENRILIN.Remoting.CategoryType.
                                                                                              Define, list,
                                                                                          selectedPeriod);
                                                                                  };
                                                                          }
                                                                          // Same fetch-then-display pairing as the Market
                                                                          // case, with the same column layout applied after
                                                                          // binding.
                                                                          Action action2 = action;
                                                                          if (null == action1)
                                                                              action1 =
                                                                                  delegate
                                                                                  {
                                                                                      //查询后排序
                                                                                      jDataGridView.DataSource = new DataView(dt, string.Empty, "综合评分 DESC", DataViewRowState.CurrentRows);
                                                                                      // Sizing and frozen columns match the Market case,
                                                                                      // so both kinds of query show the same layout.
                                                                                      jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                                                                      jDataGridView.Columns[0].Frozen = true;
                                                                                      jDataGridView.Columns[1].Frozen = true;
                                                                                      jDataGridView.Columns[2].Frozen = true;
                                                                                      jDataGridView.Columns[3].Frozen = true;
                                                                                      jDataGridView.Columns[1].Visible = false;
                                                                                      viewController.SetProgress(2,2,string.Empty);
                                                                                  }
                                                                                  ;
                                                                          // Again, the display step depends on dt having been
                                                                          // filled by the fetch step.
                                                                          Utility.ExecuteAsync(action2, action1, jDataGridView);
                                                                      }
                                                                      catch (Exception ex)
                                                                      {
                                                                          throw ex;
                                                                      }
                                                                      break;
                                                              }
                                                          };
            #endregion
            #region 分类改变事件
            // Navigation bar handler: a new category choice runs a query at once, using the period
            // currently selected in the search bar.
            jCategory.OnCategoryItemChanged += delegate(object sender, CategoryItemArgs e)
                                                   {
                                                       Action action = null;
                                                       Action action1 = null;
                                                       // The new category is stored before the query
                                                       // starts, so later search-button clicks reuse it.
                                                       // The delegates below read e directly, and after
                                                       // this line it holds the same values.
                                                       categoryItems = e;
                                                       // The period is read here so that a category change
                                                       // and a search click both send the same field to the
                                                       // service.
                                                       selectedPeriod = sumGradeSearchItem.SelectedPeriod;
                                                       switch (e.CategoryTypeInstance)
                                                       {
                                                           // Market case: queries by the category's exchange
                                                           // and its value as a string.
                                                           case CategoryType.Market:
                                                               #region 市场
                                                               try
                                                               {
                                                                   if (null == action)
                                                                   {
                                                                       action =
                                                                           delegate
                                                                               {viewController.SetProgress(1, 2, "正在获取综合评级数据");
                                                                               // The exchange and value come from e, the item that
                                                                               // has just been selected.
                                                                               dt = RemotingService.GetStaticsAnalysis().
                                                                               GetSumGradeList(
                                                                                   e.Exchange,
                                                                                   BRITEZA.RENRILIN.Remoting.CategoryType.
                                                                                       Market,
                                                                                   e.Value.ToString(),
                                                                                   selectedPeriod);
                                                                           };
                                                                   }
                                                                   Action action2 = action;
                                                                   if (null == action1)
                                                                       action1 =
                                                                           delegate
                                                                               {//查询后排序
                                                                               // The default view sorts by 综合评分 in descending
                                                                               // order, so the highest score is in the top row. The
                                                                               // table must contain that column, or the DataView
                                                                               // rejects the sort.
                                                                               jDataGridView.DataSource = new DataView(dt, string.Empty, "综合评分 DESC", DataViewRowState.CurrentRows);
                                                                               jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                                                               jDataGridView.Columns[0].Frozen = true;
                                                                               jDataGridView.Columns[1].Frozen = true;
                                                                               jDataGridView.Columns[2].Frozen = true;
                                                                               jDataGridView.Columns[3].Frozen = true;
                                                                               jDataGridView.Columns[1].Visible = false;
                                                                               viewController.SetProgress(2,2,string.Empty);}
                                                                               ;
                                                                   // Runs the fetch and the display step in the same
                                                                   // pairing as the search-button path.
                                                                   Utility.ExecuteAsync(action2, action1, jDataGridView);
                                                               }
                                                               catch (Exception ex)
                                                               {
                                                                   throw ex;
                                                               }
                                                               #endregion
                                                               break;
                                                           // Custom group case: opens the group dialog, just as
                                                           // the search button does for Define.
                                                           case CategoryType.Define:
                                                               #region 自定义
                                                               // The picked securities are read from
                                                               // Custom.Data.SecurityList after the dialog closes.
                                                               SystemStockGroup ssg = new SystemStockGroup();
                                                               ssg.ShowDialog();
                                                               List<SecurityShare> list = new List<SecurityShare>();
                                                               foreach (SecurityData sd in Custom.Data.SecurityList)
                                                               {
                                                                   list.Add(new SecurityShare(sd.SecurityExchange, sd.SecurityID));
                                                               }
                                                               try
                                                               {
                                                                   if (null == action)
                                                                   {
                                                                       action =
                                                                           delegate
                                                                               {
                                                                               viewController.SetProgress(1, 2, "正在获取综合评级数据"); 
                                                                               // The exchange comes from e and the group list is
                                                                               // the one built just above; the period is read from
                                                                               // the field when this runs.
                                                                               dt =
                                                                                   RemotingService.GetStaticsAnalysis().
                                                                                       GetSumGradeList(
                                                                                           e.Exchange,
                                                                                           BRITEZA.RENRILIN.Remoting.
                                                                                               CategoryType.Define,
                                                                                           list,
                                                                                           selectedPeriod);
                                                                           };
                                                                   }
                                                                   Action action2 = action;
                                                                   if (null == action1)
                                                                       action1 =
                                                                           delegate
                                                                               {
                                                                               //查询后排序
                                                                               jDataGridView.DataSource = new DataView(dt, string.Empty, "综合评分 DESC", DataViewRowState.CurrentRows);
                                                                               jDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                                                               jDataGridView.Columns[0].Frozen = true;
                                                                               jDataGridView.Columns[1].Frozen = true;
                                                                               jDataGridView.Columns[2].Frozen = true;
                                                                               jDataGridView.Columns[3].Frozen = true;
                                                                               jDataGridView.Columns[1].Visible = false;
                                                                               viewController.SetProgress(2, 2, string.Empty);
                                                                           };
                                                                   // The display step relies on dt having been assigned
                                                                   // by the fetch step.
                                                                   Utility.ExecuteAsync(action2, action1, jDataGridView);
                                                               }
                                                               catch (Exception ex)
                                                               {
                                                                   throw ex;
                                                               }
                                                               #endregion
                                                               break;
                                                       }
                                                   };
            #endregion
            #region 设置默认按键 Alt+Insert 添加到自选股

            // Alt+Insert adds the current row's stock to the user's pool. The modifier test asks
            // for Alt alone, so Alt+Shift+Insert or Ctrl+Alt+Insert do nothing. Nothing happens
            // until a row has been entered or right-clicked, because index stays -1 before that.
            jDataGridView.KeyDown += delegate(object sender, KeyEventArgs e)
                                         {
                                         //Alt + Insert
                                         if (e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)//添加到自选股
                                             if (index >= 0)
                                             {
                                                 // The insert call returns false when the stock
                                                 // cannot be added; the message below reads that as
                                                 // the stock already being in the pool. An empty
                                                 // string is sent as the first argument.
                                                 if (RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, exchange))
                                                 {
                                                     // After a successful insert, the shared list of the
                                                     // user's pool is rebuilt from the server. It is
                                                     // created if it does not exist yet, otherwise it is
                                                     // cleared, so in both branches it ends up mirroring
                                                     // the server.
                                                     if (null == Custom.Data.DefineSecurityData)
                                                     {
                                                         Custom.Data.DefineSecurityData = new List<SecurityData>();
                                                         // The local name dtt keeps this pool table apart
                                                         // from the grid's dt field.
                                                         DataTable dtt = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                                         foreach (DataRow xdr in dtt.Rows)
                                                         {
                                                             // In each pool row, column 3 gives the exchange and
                                                             // column 1 gives the security id. Convert.ToByte
                                                             // throws for values outside 0 to 255.
                                                             Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(xdr[3]), xdr[1].ToString()));
                                                         }
                                                     }
                                                     else
                                                     {
                                                         // Clearing before refilling stops entries from being
                                                         // duplicated when the pool is reloaded.
                                                         Custom.Data.DefineSecurityData.Clear();
                                                         DataTable dtt = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                                         foreach (DataRow xdr in dtt.Rows)
                                                         {
                                                             Custom.Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(xdr[3]), xdr[1].ToString()));
                                                         }
                                                     }
                                                 }
                                                 else
                                                 {
                                                     // The key path shows a message only on failure. The
                                                     // menu item with the same action also confirms
                                                     // success.
                                                     MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                                                 }
                                             }
                                     };
            #endregion
        }
        #region 初始化右键菜单
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        void InitContextMenuStrip()
        {
            // Clearing first means a second call rebuilds the three items instead of adding
            // duplicates.
            contextMenuStrip.Items.Clear();
            // Opens the quote view for the stock held in the current-row fields.
            contextMenuStrip.Items.Add("行情", null, delegate
                                                        {
                                                            //打开行情
                                                            if (index >= 0)
                                                            {
                                                                // The current security is set before the jump, so
                                                                // the target view opens on it. The exchange and id
                                                                // are the ones stored by the last row enter or
                                                                // right-click.
                                                                Custom.Data.SetCurrent(exchange, securityId);
                                                                linkController.JumpTo(FN.Real);
                                                            }
                                                        });
            // Opens the stock profile view for the stock held in the current-row fields.
            contextMenuStrip.Items.Add("个股资料", null, delegate
                                                        {
                                                            //打开资料
                                                            if (index >= 0)
                                                            {
                                                                Custom.Data.SetCurrent(exchange, securityId);
                                                                // The jump is addressed by a pair of strings instead
                                                                // of an FN constant.
                                                                linkController.JumpTo("Market", "StockF10");
                                                            }
                                                        });
            // Adds the current row's stock to the user's pool. This is the menu form of Alt+Insert
            // and also confirms success.
            contextMenuStrip.Items.Add("加入到我的自选股", null, delegate
                                                           {
                                                               //加入到我的自选股
                                                               if (index >= 0)
                                                               {
                                                                   // Returns false when the stock cannot be added; the
                                                                   // else branch reports that as a duplicate.
                                                                   bool boo =
                                                                       RemotingService.GetSchemaSelector()
                                                                           .InsertStockPoolByUser(string.Empty,
                                                                                                               operController.Identity.
                                                                                                                   UserID,
                                                                                                               securityId,
                                                                                                               securityName,
                                                                                                               exchange);
                                                                   if (boo)
                                                                   {
                                                                       // Rebuilds the shared list of the user's pool from
                                                                       // the server; it is created when missing and cleared
                                                                       // when present.
                                                                       if (null == Custom.Data.DefineSecurityData)
                                                                       {
                                                                           Custom.Data.DefineSecurityData =
                                                                               new List<SecurityData>();
                                                                           // This local dt hides the grid's dt field inside the
                                                                           // block, so reloading the pool leaves the bound
                                                                           // grade data untouched.
                                                                           DataTable dt =
                                                                               RemotingService.GetSchemaSelector()
                                                                                   .GetStockPoolByUser(operController.Identity.UserID);

                                                                           // Column 3 of each pool row is the exchange byte and
                                                                           // column 1 is the security id.
                                                                           foreach (DataRow dr in dt.Rows)
                                                                           {
                                                                               Custom.Data.DefineSecurityData.
                                                                                   Add(new SecurityData(
                                                                                           Convert.ToByte(dr[3]),
                                                                                           dr[1].ToString()));
                                                                           }
                                                                       }
                                                                       else
                                                                       {
                                                                           // Cleared before refilling so the list holds exactly
                                                                           // the server's current pool.
                                                                           Custom.Data.DefineSecurityData.Clear();
                                                                           DataTable dt =
                                                                               RemotingService.GetSchemaSelector()
                                                                                   .GetStockPoolByUser(
                                                                                            operController.
                                                                                               Identity.UserID);

                                                                           foreach (DataRow dr in dt.Rows)
                                                                           {
                                                                               Custom.Data.DefineSecurityData.
                                                                                   Add(new SecurityData(
                                                                                           Convert.ToByte(dr[3]),
                                                                                           dr[1].ToString()));
                                                                           }
                                                                       }

                                                                       // Reached only after the insert succeeded and the
                                                                       // local list has been reloaded.
                                                                       MessageBox.Show("成功加入自选股");
                                                                   }
                                                                   else
                                                                   {
                                                                       MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                                                                   }
                                                               }

                                                           });
        }
        #endregion
        #region 双击gridView打开走势图
        /// <summary>
        /// A double-click on a data row opens the K-line chart for it. A RowIndex of -1 means the
        /// header row, which is ignored.
        /// </summary>
        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //双击打开走势图
            if (e.RowIndex >= 0)
            {
                // Cell 0 holds the security code and cell 1 holds the exchange number, which is
                // kept in the hidden column.
                object code = jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                object number = jDataGridView.Rows[e.RowIndex].Cells[1].Value;

                // The fields are refreshed only when both cells hold values. If either is null or
                // DBNull, the jump below still runs, using the security stored by an earlier row
                // event.
                if (code != DBNull.Value && number != DBNull.Value && code != null && null != number)
                {
                    securityId = Convert.ToString(code);

                    // The name comes from column 2 of the same row.
                    securityName = jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    exchange = Convert.ToByte(number);
                }
                // The current security is set first, so the chart opens on it.
                Custom.Data.SetCurrent(exchange, securityId);
                linkController.JumpTo(FN.KLine);
            }
        }
        #endregion

        #region 改变当前行
        /// <summary>
        /// Keeps the fields in step with the row the user moves to, whether by mouse or keyboard.
        /// The menu and key handlers act on this row.
        /// </summary>
        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            //改变当前行
            index = e.RowIndex;
            // Same column layout as the double-click handler: 0 is the code, 1 is the exchange.
            object code = jDataGridView.Rows[e.RowIndex].Cells[0].Value;
            object number = jDataGridView.Rows[e.RowIndex].Cells[1].Value;

            // If the row has no code or exchange, the fields keep the previous row's values while
            // index still moves to this row.
            if (code != DBNull.Value && number != DBNull.Value && code != null && null != number)
            {
                securityId = Convert.ToString(code);

                securityName = jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Convert.ToByte turns the exchange cell into the byte that SetCurrent and the
                // stock pool service expect.
                exchange = Convert.ToByte(number);
            }
        }
        #endregion

        #region 选中右键
        /// <summary>
        /// A right-click moves the selection to the row under the pointer, so the context menu acts
        /// on that row and not on an earlier one.
        /// </summary>
        private void jDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left clicks are left to the grid's normal selection and the RowEnter handler.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Clearing the selection first leaves exactly one selected row, the one that
                    // was clicked.
                    jDataGridView.ClearSelection();
                    jDataGridView.Rows[e.RowIndex].Selected = true;
                    // Storing index here lets the menu's index >= 0 checks pass on a right-click
                    // alone, even if RowEnter has not fired for this row yet.
                    index = e.RowIndex;

                    object code = jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                    object number = jDataGridView.Rows[e.RowIndex].Cells[1].Value;

                    // The fields are updated only when both key cells hold values, using the same
                    // rule as the other row handlers.
                    if (code != DBNull.Value && number != DBNull.Value && code != null && null != number)
                    {
                        securityId = Convert.ToString(code);

                        securityName = jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                        exchange = Convert.ToByte(number);
                    }
                }
            }
        }
        #endregion
        #region 包含页面初始化数据功能
        /// <summary>
        /// 页面初始化数据功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // The InitView topic reaches every subscriber. Only the view whose full type name
            // matches the target ID loads data.
            if (e.Data.ID == GetType().FullName)
            {
                // Loads the available report periods from the service. Assigning them to the
                // search item before SelectedPeriod is read means the period comes from the fresh
                // list.
                SortedList<string, string> sortList = RemotingService.GetStaticsAnalysis().GetSumGradePeriodList();
                sumGradeSearchItem.Items = sortList;
                // Only a Market category triggers a first query. With a Define category the period
                // list is refreshed and the grid is left as it is.
                switch (categoryItems.CategoryTypeInstance)
                {
                    case CategoryType.Market:
                        // The period is captured after the period list has been replaced above.
                        selectedPeriod = sumGradeSearchItem.SelectedPeriod;
                        try
                        {
                            // The navigation bar is reset to its first entries
                            // on the UI thread, before the fetch delegate reads
                            // categoryItems for the query.
                            jCategory.SetCurrentItem(0);
                            jCategory.SetCurrentCategoryItem(0);
                            // The fetch reads categoryItems and selectedPeriod from the fields
                            // when it runs.
                            Action action = delegate
                                                {viewController.SetProgress(1, 2, "正在获取综合评级数据"); 
                                                dt =
                                                    RemotingService.GetStaticsAnalysis().
                                                        GetSumGradeList(categoryItems.Exchange,
                                                                        BRITEZA.RENRILIN.Remoting.CategoryType.Market,
                                                                        categoryItems.Value.ToString(), selectedPeriod);
                                            };
                            // Applies the same sorting and column layout as the search and
                            // navigation paths, so the grid looks the same however it was filled.
                            Action cb = delegate
                                            {
                                                //查询后排序
                                                jDataGridView.DataSource = new DataView(dt, string.Empty,
                                                                                        "综合评分 DESC",
                                                                                        DataViewRowState.CurrentRows);
                                                jDataGridView.AutoSizeColumnsMode =
                                                    DataGridViewAutoSizeColumnsMode.DisplayedCells;
                                                jDataGridView.Columns[0].Frozen = true;
                                                jDataGridView.Columns[1].Frozen = true;
                                                jDataGridView.Columns[2].Frozen = true;
                                                jDataGridView.Columns[3].Frozen = true;
                                                jDataGridView.Columns[1].Visible = false;
                                                viewController.SetProgress(2,2,string.Empty);}
                                                ;
                            // The display step reads dt, so it must come after the fetch step has
                            // assigned it.
                            Utility.ExecuteAsync(action, cb, jDataGridView);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions go on to the publisher of the InitView event.
                            throw ex;
                        }
                        break;
                }
            }
        }

        #endregion      
    }
}
