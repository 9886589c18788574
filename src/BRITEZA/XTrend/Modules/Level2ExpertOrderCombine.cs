/*
 * Fetches a ranked table of securities from a remote Level2 service and shows it in a read-only
 * grid sorted by the 至今涨幅 column, descending. The search item's SH/SZ radios set currentExchange,
 * and its stage combo sets selectedIndex to 1, 5, 10 or 20; each change re-runs the same
 * background fetch through InitDataGridView. Row enter, right-click and double-click copy the
 * row's exchange, code and name into fields that the context menu and the Alt+Insert handler later
 * read, and index stays -1 until a row is entered, which blocks those actions. The first load
 * comes from the InitView event, which also binds grid columns to table columns by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;

    /// <summary>
    ///  Level2专家排序
    /// </summary>
    [SmartPart]
    [CombineInfo("Level2 专家排序")]
    public class Level2ExpertOrderCombine : JobView
    {

        #region 需要用到的参数

        /// <summary>
        /// 保存后台获取的数据
        /// </summary>
        private DataTable shareTable = null;

        /// <summary>
        /// 保存后台获取的数据
        /// </summary>
        private DataTable plateTable = null;

        /// <summary>
        /// 股票产品标志
        /// </summary>
        private int selectedIndex = 1;

        /// <summary>
        /// 记录当前的序列号
        /// </summary>
        private int index = -1;

        /// <summary>
        /// 保存当前SH还是SZ
        /// </summary>
        private byte currentExchange = Const.ExchangeOfSHA; //sh

        /// <summary>
        /// 市场ID号
        /// </summary>
        private byte exchange;

        /// <summary>
        /// 股票的ID号
        /// </summary>
        private string securityId;

        /// <summary>
        /// 股票的名称
        /// </summary>
        private string securityName;

        /// <summary>
        /// 视图控制器
        /// </summary>
        private ViewController viewController = null;

        /// <summary>
        /// 页面切换控制器
        /// </summary>
        private LinkController linkController = null;

        /// <summary>
        /// 当前人员的身份和状态
        /// </summary>
        private OperController operController = null;

        /// <summary>
        /// 股票行情服务
        /// </summary>
        private IStockQuote stockQuote = null;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 页面包含表格
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel;

        /// <summary>
        /// 页面中包含工具，以及SH,SZ的切换Pannel
        /// </summary>
        private System.Windows.Forms.Panel jPanel;

        /// <summary>
        /// 工具栏
        /// </summary>
        private JButtonToolbar jButtonToolbar;

        /// <summary>
        /// 页面中的表格数据
        /// </summary>
        private JDataGridView jDataGridView;

        /// <summary>
        /// 查询条件的Item
        /// </summary>
        private Level2ExpertSearchItem level2ExpertSearchItem;

        /// <summary>
        /// 市场类型
        /// </summary>
        private DataGridViewTextBoxColumn ExpertSecurityExchange;

        /// <summary>
        /// 股票代码
        /// </summary>
        private DataGridViewTextBoxColumn ExpertSecurityId;

        /// <summary>
        /// 股票名称
        /// </summary>
        private DataGridViewTextBoxColumn ExpertSecurityName;

        /// <summary>
        /// 至今涨幅（%）
        /// </summary>
        private DataGridViewTextBoxColumn ExpertUpRange;

        /// <summary>
        ///  内外盘资金比例
        /// </summary>
        private DataGridViewTextBoxColumn ExpertInOutValueRatio;

        /// <summary>
        /// 动力能量
        /// </summary>
        private DataGridViewTextBoxColumn ExpertDLNL;

        /// <summary>
        /// 主力占盘比变化（%）
        /// </summary>
        private DataGridViewTextBoxColumn ExpertZLZPBBH;

        /// <summary>
        /// 主力占盘比增速（%）
        /// </summary>
        private DataGridViewTextBoxColumn ExpertZLZPBZS;

        /// <summary>
        /// 市盈率
        /// </summary>
        private DataGridViewTextBoxColumn ExpertPERatio;

        /// <summary>
        /// 市净率
        /// </summary>
        private DataGridViewTextBoxColumn ExpertPBRatio;

        /// <summary>
        /// 每股收益
        /// </summary>
        private DataGridViewTextBoxColumn ExpertEPS;

        /// <summary>
        /// 右键菜单
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public Level2ExpertOrderCombine()
        {

            // Must run first, because every following line and every event subscription
            // dereferences controls that InitializeComponent creates.
            InitializeComponent();

            // Replaces the fixed background colour set by the designer with the system control
            // colour.
            this.jTableLayoutPanel.BackColor = SystemColors.Control;

            this.jPanel.BackColor = SystemColors.Control;

            //初始化右键菜单
            InitContextMenuStrip();
       
            //清除按钮工具条
            jButtonToolbar.Clear(); 

            //绑定查询条件下的单选按钮
            level2ExpertSearchItem.OnCurrentRadioButtonClick += delegate(object sender, EventArgs e)
            {
                //单击目前时的处理
            };

            //绑定查询条件下的单选按钮
            level2ExpertSearchItem.OnHistoryRadioButtonClick += delegate(object sender, EventArgs e)
            {
                //单击历史时的处理
            };

            //绑定 查询条件界面当中SH单选框的点击事件
            level2ExpertSearchItem.OnSHRadioButtonClick += delegate(object sender, EventArgs e)
            {
                // The exchange is stored before the reload, because the background fetch reads
                // currentExchange when it runs.
                this.currentExchange = Const.ExchangeOfSHA;
                InitDataGridView(true);
            };

            //绑定 查询条件界面当中SZ单选框的点击事件
            level2ExpertSearchItem.OnSZRadioButtonClick += delegate(object sender, EventArgs e)
            {
                // Same as the SH handler, but for the SZ exchange constant.
                this.currentExchange = Const.ExchangeOfSZA;
                InitDataGridView(true);
            };
            
            //绑定 查询条件界面当中阶段按钮下的下拉框事件
            level2ExpertSearchItem.OnComboBoxClick += delegate(object sender, EventArgs e)
            {
                // The stage combo only has an effect in history mode; otherwise selectedIndex is
                // unchanged and nothing is reloaded.
                if (level2ExpertSearchItem.HistoryButton)
                {
                    // Maps the combo position to the stage number sent as the second argument of
                    // GetZJPX; for example, position 2 gives 10. Any other position keeps the
                    // previous value but still reloads.
                    if(level2ExpertSearchItem.SelectedIndex == 0)//选则了1阶
                    {
                        this.selectedIndex = 1;//产品标识设置为1
                    }
                    else if(level2ExpertSearchItem.SelectedIndex == 1)//选则了5阶
                    {
                        this.selectedIndex = 5;//产品标识设置为5
                    }
                    else if (level2ExpertSearchItem.SelectedIndex == 2)//选则了10阶
                    {
                        this.selectedIndex = 10;//产品标识设置为10
                    }
                    else if (level2ExpertSearchItem.SelectedIndex == 3)//选则了20阶
                    {
                        this.selectedIndex = 20;//产品标识设置为20
                    }
                    else
                    {
                        
                    }
                    
                    //初始化表格数据
                    InitDataGridView(true);
                }
            };
            
            //表格中按Alt+Insert加入到我的自选股
            this.jDataGridView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                // The equality test means only Alt on its own matches, so Ctrl+Alt+Insert is
                // ignored.
                if(e.KeyCode == Keys.Insert && Control.ModifierKeys == Keys.Alt)
                {
                    // A negative index means no row has been entered yet, so securityId,
                    // securityName and exchange have never been set.
                    if(this.index<0)
                    {
                        return;
                    }

                    bool oper;

                    //加入到我的自选股呢中
                    oper = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, exchange);
                    // A false result is treated as the stock already being in the pool; returning
                    // here also skips the refresh of the shared list. Unlike the context menu
                    // path, this path shows no success message.
                    if (!oper)
                    {
                        MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                        return;
                    }
                    
                   

                    DataTable myStockPoolTable;

                    DataRow myDR;

                    //将其放在公用的自选股列表中
                    if (null == Data.DefineSecurityData)
                    {
                        // Both branches rebuild the shared list from the server's full pool for
                        // this user, not just from the inserted row.
                        Data.DefineSecurityData = new List<SecurityData>();
                        myStockPoolTable = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                        foreach (DataRow dr in myStockPoolTable.Rows)
                        {
                            myDR = dr;
                            // In each pool row, column 3 is taken as the exchange byte and column
                            // 1 as the security code. Convert.ToByte throws on DBNull or on a
                            // value outside 0–255.
                            Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(myDR[3]), myDR[1].ToString()));
                        }
                    }
                    else
                    {
                        // Clearing and refilling keeps the same list instance, so anything holding
                        // a reference to Data.DefineSecurityData sees the new contents.
                        Data.DefineSecurityData.Clear();
                        myStockPoolTable = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                        foreach (DataRow dr in myStockPoolTable.Rows)
                        {
                            myDR = dr;
                            Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(myDR[3]), myDR[1].ToString()));
                        }
                    }
                }

            };
            
        }

        #endregion 构造方法

        #region IOC接口

        /// <summary>
        /// 视图控制器接口
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                // Setter-only injection points filled by the container through [CreateNew]. The
                // fields stay null until then, and the handlers that call viewController,
                // linkController or operController need them to be set.
                this.viewController = value;
            }
        }

        /// <summary>
        /// 页面切换控制器接口
        /// </summary>
        [CreateNew]
        public LinkController LinkController
        {
            set
            {
                this.linkController = value;
            }
        }

        /// <summary>
        /// 记录当前人员的身份和状态
        /// </summary>
        [CreateNew]
        public OperController OperController
        {
            set
            {
                this.operController = value;
            }
        }

        /// <summary>
        /// 查询股票的当前的数据
        /// </summary>
        [ServiceDependency]
        public IStockQuote StockQuoteService
        {
            set
            {
                this.stockQuote = value;
            }
        }

        #endregion IOC接口

        #region 事件注册区域

        /// <summary>
        /// 注册的刷新事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">泛类型的事件处理函数</param>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/Application/StockQuote/Request")]
        public void OnRequest(object sender, JEventArgs<object> e)
        {
            // Reacts only when the event's payload is this view instance.
            if (this.Equals(e.Data))
            {
                if (level2ExpertSearchItem.CurrentButton)
                {
                    
                }
            }
        }

        /// <summary>
        /// 页面初始化相关的事件
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/InitView")]
        public void OnInitView(object sender, JEventArgs<Target> e)
        {
            // Only the view whose full type name matches the target ID loads data, so other views
            // ignore this broadcast.
            if (e.Data.ID == this.GetType().FullName)
            {
                // The first delegate performs the remote fetch into shareTable; the second applies
                // the result to the grid and clears the progress bar. jDataGridView is passed
                // along with them.
                Utility.ExecuteAsync(delegate()
                {
                    //显示进度
                    viewController.SetProgress(1, 2, "正在个股专家排序数据");
             
                    //中间部分的表格
                    shareTable = RemotingService.GetLevel2DeepToDig().GetZJPX(currentExchange, selectedIndex);
                },
                delegate()
                {
                    if(null!=shareTable)
                    {
                        //设置表格中的显示
                        for (int i = 0; i < this.jDataGridView.Columns.Count; i++)
                        {
                            // Binds grid column i to table column i by position. The server table
                            // therefore needs at least the grid's 11 columns in the designer's
                            // order; fewer columns makes shareTable.Columns[i] throw. This is the
                            // only place the binding is set, and InitDataGridView relies on it.
                            this.jDataGridView.Columns[i].DataPropertyName = shareTable.Columns[i].ColumnName;
                        }
                    }
                       
                    if (null != shareTable)
                        this.jDataGridView.DataSource = new DataView(shareTable, string.Empty, "至今涨幅 DESC", DataViewRowState.CurrentRows);

                    //清空进度栏
                    viewController.SetProgress(2, 2, string.Empty);
                }, jDataGridView);
              
            }
        }

        #endregion 事件注册区域

        #region 自定义方法

        /// <summary>
        /// 初始化表格数据
        /// </summary>
        /// <param name="flag">是否允许更新标识</param>
        private void InitDataGridView(bool flag)
        {
            // A false flag does nothing; every caller here passes true.
            if (flag)
            {
                Utility.ExecuteAsync(delegate()
                {
                    //显示进度
                    viewController.SetProgress(1, 2, "正在个股专家排序数据");

                    //中间部分的表格
                    shareTable = RemotingService.GetLevel2DeepToDig().GetZJPX(currentExchange, selectedIndex);
                },
                delegate()
                {
                    // Only swaps the data source and keeps the DataPropertyName binding made
                    // during InitView, so the reloaded table must use the same column names.
                    if (null != shareTable)
                        this.jDataGridView.DataSource = new DataView(shareTable, string.Empty, "至今涨幅 DESC",DataViewRowState.CurrentRows);

                    //清空进度栏
                    viewController.SetProgress(2, 2, string.Empty);
                }, jDataGridView);

            }
            else
            {
                
            }
        }

        /// <summary>
        /// 格式化方法
        /// </summary>
        private void jDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Handles three grid columns by zero-based index. Every other column keeps default
            // formatting, and DBNull cells fall through to the row template's NullValue of "--".
            System.Globalization.NumberFormatInfo nfi;

            #region C=至今涨幅

            // Index 6 is the seventh column in designer order, ExpertZLZPBBH, which is shown with
            // 4 decimals.
            if (e.ColumnIndex == 6)
            {
                if (!(DBNull.Value == e.Value))
                {
                    // A new CultureInfo built from the current culture's name gives a writable
                    // NumberFormatInfo, so changing NumberDecimalDigits does not touch the shared
                    // culture. With the "F" format, 1.5 becomes "1.5000" (the separator follows
                    // the culture).
                    nfi = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name).NumberFormat;
                    nfi.NumberDecimalDigits = 4;
                    // Reads the raw cell value and narrows it to float, so only about 7
                    // significant digits survive before formatting.
                    float fv = Convert.ToSingle(this.jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    e.Value = fv.ToString("F", nfi);
                    e.FormattingApplied = true;
                }
            }

            #endregion

            #region G=主力占盘比变化

            else if (e.ColumnIndex == 7)
            {
                // Index 7 is ExpertZLZPBZS; with 6 decimals, 0.123 becomes "0.123000".
                if (!(DBNull.Value == e.Value))
                {
                    nfi = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name).NumberFormat;
                    nfi.NumberDecimalDigits = 6;
                    float fv = Convert.ToSingle(this.jDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    e.Value = fv.ToString("F", nfi);
                    e.FormattingApplied = true;
                }
            }
            #endregion

            #region K=市盈率

            else if (e.ColumnIndex == 8)
            {
                // Index 8 is ExpertPERatio. A negative ratio is replaced by the text 亏损, while
                // zero and positive values keep default formatting because FormattingApplied is
                // left unset.
                if (!(DBNull.Value == e.Value))
                {
                    if (Convert.ToSingle(e.Value) < 0)
                    {
                        e.Value = "亏损";
                        e.FormattingApplied = true;
                    }
                }
            }
            #endregion
        }

         
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitContextMenuStrip()
        {
            //首先清空右键菜单
            contextMenuStrip.Items.Clear();

            //右键菜单添加 行情
            contextMenuStrip.Items.Add("行情", null, delegate(object sender, EventArgs e)
                                                         {
                                                             // Each menu item uses the fields last captured by
                                                             // RowEnter or CellMouseDown, not the current
                                                             // selection, and does nothing before any row has
                                                             // been entered.
                                                             if(this.index<0)
                                                             {
                                                                 return;
                                                             }
                                                             // Navigates to the real-time view and then sets the
                                                             // shared current security from the captured exchange
                                                             // and code.
                                                             this.linkController.JumpTo(FN.Real);
                                                             Data.SetCurrent(exchange,securityId);
                                                         });

            //右键菜单添加 个股资料
            contextMenuStrip.Items.Add("个股资料", null, delegate(object sender, EventArgs e)
                                                             {
                                                                 if (this.index < 0)
                                                                 {
                                                                     return;
                                                                 }
                                                                 // Same pattern as 行情, but the target is given as a
                                                                 // pair of strings rather than an FN value.
                                                                 this.linkController.JumpTo("Market", "StockF10");
                                                                 Data.SetCurrent(exchange, securityId);
                                                             });

            //右键菜单添加 加入到我的自选股
            contextMenuStrip.Items.Add("加入到我的自选股", null, delegate(object sender, EventArgs e)
                                                                {
                                                                     // This body repeats the Alt+Insert handler, adding a
                                                                     // success message at the end.
                                                                     if (this.index < 0)
                                                                     {
                                                                         return;
                                                                     }

                                                                    bool oper;

                                                                     //加入到我的自选股呢中
                                                                     oper = RemotingService.GetSchemaSelector().InsertStockPoolByUser(string.Empty, operController.Identity.UserID, securityId, securityName, exchange);
                                                                     // A false insert result is reported as a duplicate,
                                                                     // and the shared list is left untouched.
                                                                     if (!oper)
                                                                     {
                                                                         MessageBox.Show("此股票已经加入我的自选股，请先剔除再加入！");
                                                                         return;
                                                                     }

                                                                     DataTable myStockPoolTable;

                                                                     DataRow myDR;

                                                                     //将其放在公用的自选股列表中
                                                                     if (null == Data.DefineSecurityData)
                                                                     {
                                                                         // As in the key handler, the list is created on
                                                                         // first use and otherwise cleared in place, then
                                                                         // refilled from the server.
                                                                         Data.DefineSecurityData = new List<SecurityData>();
                                                                         myStockPoolTable = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                                                         foreach (DataRow dr in myStockPoolTable.Rows)
                                                                         {
                                                                             myDR = dr;
                                                                             Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(myDR[3]), myDR[1].ToString()));
                                                                         }
                                                                     }
                                                                     else
                                                                     {
                                                                         Data.DefineSecurityData.Clear();
                                                                         myStockPoolTable = RemotingService.GetSchemaSelector().GetStockPoolByUser(operController.Identity.UserID);
                                                                         foreach (DataRow dr in myStockPoolTable.Rows)
                                                                         {
                                                                             myDR = dr;
                                                                             Data.DefineSecurityData.Add(new SecurityData(Convert.ToByte(myDR[3]), myDR[1].ToString()));
                                                                         }
                                                                     }

                                                                     // Reached only after the insert succeeded and the
                                                                     // shared list was rebuilt.
                                                                     MessageBox.Show("成功加入自选股");
                                                                });
        }

        /// <summary>
        /// 对表格内容的双击事件进行处理
        /// </summary>
        private void jDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // A double-click on the column header gives row -1, which is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            //获取证券ID
            object value = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;

            //获取市场类型
            object exchange_1 = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
            // The fields are overwritten only when both the code and exchange cells hold values;
            // otherwise they keep the previous row's values.
            if (value != DBNull.Value && exchange_1 != DBNull.Value && null != value && null != exchange_1)
            {
                //保证能够通过ToInt32不报错
                this.securityId = Convert.ToString(value);
                this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Convert.ToByte accepts a numeric value or numeric string between 0 and 255.
                this.exchange = Convert.ToByte(exchange_1);
            }

            // Runs even when the check above failed, so it then uses whatever security was
            // captured earlier.
            Data.SetCurrent(exchange, securityId);

            // Navigation happens after SetCurrent, so the K-line view is opened with the security
            // already chosen.
            this.linkController.JumpTo(FN.KLine);
        }

        /// <summary>
        /// 进入格子的事件
        /// </summary>
        private void jDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // index records the row even when its cells are empty, which lets the menu actions
            // proceed with earlier field values.
            this.index = e.RowIndex;

            //获取证券ID
            object value = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;

            //获取市场类型
            object exchange_1 = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
            if (value != DBNull.Value && exchange_1 != DBNull.Value && null != value && null != exchange_1)
            {
                //保证能够通过ToInt32不报错
                this.securityId = Convert.ToString(value);
                this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                this.exchange = Convert.ToByte(exchange_1);
            }
        }

        /// <summary>
        /// 右键菜单事件处理
        /// </summary>
        private void jDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Handled on mouse down so that the row under the pointer becomes the target of the
            // context menu items.
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on the header does not change the selection or the captured
                // fields.
                if (e.RowIndex < 0)
                {
                    return;
                }

                //清空之前选中的行
                jDataGridView.ClearSelection();

                //选择当前触发返回菜单的行
                this.jDataGridView.Rows[e.RowIndex].Selected = true;

                //获取当前触发返回菜单的索引
                this.index = e.RowIndex;

                //获取证券ID
                object value = this.jDataGridView.Rows[e.RowIndex].Cells[1].Value;

                //获取市场类型
                object exchange_1 = this.jDataGridView.Rows[e.RowIndex].Cells[0].Value;
                // Uses the same capture logic as RowEnter, so both paths keep the fields
                // consistent.
                if (value != DBNull.Value && exchange_1 != DBNull.Value && null != value && null != exchange_1)
                {
                    this.securityId = Convert.ToString(value);
                    this.securityName = this.jDataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    this.exchange = Convert.ToByte(exchange_1);
                }
                 
            }
        }

        #endregion

        #region 原生代码

                /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns contextMenuStrip, which was created with this container, so
            // disposing components also disposes the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.jTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jPanel = new System.Windows.Forms.Panel();
            this.level2ExpertSearchItem = new BRITEZA.XTrend.Modules.Level2ExpertSearchItem();
            this.jButtonToolbar = new BRITEZA.XTrend.Modules.JButtonToolbar();
            this.jDataGridView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.ExpertSecurityExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertSecurityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertSecurityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertUpRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertInOutValueRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertDLNL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertZLZPBBH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertZLZPBZS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertPERatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertPBRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpertEPS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.jTableLayoutPanel.SuspendLayout();
            this.jPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // jTableLayoutPanel
            // 
            this.jTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jTableLayoutPanel.ColumnCount = 1;
            this.jTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Controls.Add(this.jPanel, 0, 0);
            this.jTableLayoutPanel.Controls.Add(this.jDataGridView, 0, 1);
            this.jTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel.Name = "jTableLayoutPanel";
            this.jTableLayoutPanel.RowCount = 2;
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.jTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel.Size = new System.Drawing.Size(800, 500);
            this.jTableLayoutPanel.TabIndex = 0;
            // 
            // jPanel
            // 
            this.jPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jPanel.Controls.Add(this.level2ExpertSearchItem);
            this.jPanel.Controls.Add(this.jButtonToolbar);
            this.jPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel.Location = new System.Drawing.Point(0, 0);
            this.jPanel.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel.Name = "jPanel";
            this.jPanel.Size = new System.Drawing.Size(800, 30);
            this.jPanel.TabIndex = 0;
            // 
            // level2ExpertSearchItem
            // 
            this.level2ExpertSearchItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.level2ExpertSearchItem.BackColor = System.Drawing.SystemColors.Control;
            this.level2ExpertSearchItem.Location = new System.Drawing.Point(398, 0);
            this.level2ExpertSearchItem.Margin = new System.Windows.Forms.Padding(0);
            this.level2ExpertSearchItem.Name = "level2ExpertSearchItem";
            this.level2ExpertSearchItem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.level2ExpertSearchItem.Size = new System.Drawing.Size(398, 25);
            this.level2ExpertSearchItem.TabIndex = 2;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(0, 11);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(800, 19);
            this.jButtonToolbar.TabIndex = 1;
            this.jButtonToolbar.Tags = null;
            // 
            // jDataGridView
            // 
            this.jDataGridView.AllowUserToAddRows = false;
            this.jDataGridView.AllowUserToDeleteRows = false;
            this.jDataGridView.AllowUserToResizeColumns = false;
            this.jDataGridView.AllowUserToResizeRows = false;
            this.jDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.jDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.jDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.jDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ExpertSecurityExchange,
            this.ExpertSecurityId,
            this.ExpertSecurityName,
            this.ExpertUpRange,
            this.ExpertInOutValueRatio,
            this.ExpertDLNL,
            this.ExpertZLZPBBH,
            this.ExpertZLZPBZS,
            this.ExpertPERatio,
            this.ExpertPBRatio,
            this.ExpertEPS});
            this.jDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.jDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.jDataGridView.Location = new System.Drawing.Point(0, 30);
            this.jDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.jDataGridView.Name = "jDataGridView";
            this.jDataGridView.ReadOnly = true;
            this.jDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.jDataGridView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.jDataGridView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.jDataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jDataGridView.RowTemplate.Height = 23;
            this.jDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jDataGridView.Size = new System.Drawing.Size(800, 470);
            this.jDataGridView.TabIndex = 1;
            this.jDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_RowEnter);
            this.jDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jDataGridView_CellDoubleClick);
            this.jDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jDataGridView_CellMouseDown);
            this.jDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.jDataGridView_CellFormatting);
            // 
            // ExpertSecurityExchange
            // 
            this.ExpertSecurityExchange.Frozen = true;
            this.ExpertSecurityExchange.HeaderText = "交易所";
            this.ExpertSecurityExchange.Name = "ExpertSecurityExchange";
            this.ExpertSecurityExchange.ReadOnly = true;
            this.ExpertSecurityExchange.Visible = false;
            // 
            // ExpertSecurityId
            // 
            this.ExpertSecurityId.FillWeight = 507.6142F;
            this.ExpertSecurityId.Frozen = true;
            this.ExpertSecurityId.HeaderText = "股票代码";
            this.ExpertSecurityId.MinimumWidth = 100;
            this.ExpertSecurityId.Name = "ExpertSecurityId";
            this.ExpertSecurityId.ReadOnly = true;
            // 
            // ExpertSecurityName
            // 
            this.ExpertSecurityName.FillWeight = 54.70953F;
            this.ExpertSecurityName.Frozen = true;
            this.ExpertSecurityName.HeaderText = "股票名称";
            this.ExpertSecurityName.MinimumWidth = 100;
            this.ExpertSecurityName.Name = "ExpertSecurityName";
            this.ExpertSecurityName.ReadOnly = true;
            // 
            // ExpertUpRange
            // 
            this.ExpertUpRange.FillWeight = 54.70953F;
            this.ExpertUpRange.HeaderText = "至今涨幅（%）";
            this.ExpertUpRange.MinimumWidth = 150;
            this.ExpertUpRange.Name = "ExpertUpRange";
            this.ExpertUpRange.ReadOnly = true;
            this.ExpertUpRange.Width = 150;
            // 
            // ExpertInOutValueRatio
            // 
            this.ExpertInOutValueRatio.FillWeight = 54.70953F;
            this.ExpertInOutValueRatio.HeaderText = "内外盘资金比例";
            this.ExpertInOutValueRatio.MinimumWidth = 150;
            this.ExpertInOutValueRatio.Name = "ExpertInOutValueRatio";
            this.ExpertInOutValueRatio.ReadOnly = true;
            this.ExpertInOutValueRatio.Width = 150;
            // 
            // ExpertDLNL
            // 
            this.ExpertDLNL.FillWeight = 54.70953F;
            this.ExpertDLNL.HeaderText = "动力能量";
            this.ExpertDLNL.MinimumWidth = 150;
            this.ExpertDLNL.Name = "ExpertDLNL";
            this.ExpertDLNL.ReadOnly = true;
            this.ExpertDLNL.Width = 150;
            // 
            // ExpertZLZPBBH
            // 
            this.ExpertZLZPBBH.FillWeight = 54.70953F;
            this.ExpertZLZPBBH.HeaderText = "主力占盘比变化（%）";
            this.ExpertZLZPBBH.MinimumWidth = 150;
            this.ExpertZLZPBBH.Name = "ExpertZLZPBBH";
            this.ExpertZLZPBBH.ReadOnly = true;
            this.ExpertZLZPBBH.Width = 150;
            // 
            // ExpertZLZPBZS
            // 
            this.ExpertZLZPBZS.FillWeight = 54.70953F;
            this.ExpertZLZPBZS.HeaderText = "主力占盘比增速（%）";
            this.ExpertZLZPBZS.MinimumWidth = 150;
            this.ExpertZLZPBZS.Name = "ExpertZLZPBZS";
            this.ExpertZLZPBZS.ReadOnly = true;
            this.ExpertZLZPBZS.Width = 150;
            // 
            // ExpertPERatio
            // 
            this.ExpertPERatio.FillWeight = 54.70953F;
            this.ExpertPERatio.HeaderText = "市盈率";
            this.ExpertPERatio.MinimumWidth = 150;
            this.ExpertPERatio.Name = "ExpertPERatio";
            this.ExpertPERatio.ReadOnly = true;
            this.ExpertPERatio.Width = 150;
            // 
            // ExpertPBRatio
            // 
            this.ExpertPBRatio.FillWeight = 54.70953F;
            this.ExpertPBRatio.HeaderText = "市净率";
            this.ExpertPBRatio.MinimumWidth = 150;
            this.ExpertPBRatio.Name = "ExpertPBRatio";
            this.ExpertPBRatio.ReadOnly = true;
            this.ExpertPBRatio.Width = 150;
            // 
            // ExpertEPS
            // 
            this.ExpertEPS.FillWeight = 54.70953F;
            this.ExpertEPS.HeaderText = "每股收益";
            this.ExpertEPS.MinimumWidth = 150;
            this.ExpertEPS.Name = "ExpertEPS";
            this.ExpertEPS.ReadOnly = true;
            this.ExpertEPS.Width = 150;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // Level2ExpertOrderCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Level2ExpertOrderCombine";
            this.Size = new System.Drawing.Size(800, 500);
            this.jTableLayoutPanel.ResumeLayout(false);
            this.jPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
