/*
 * Shows a grid of stocks picked by research institutions, with a browser below it that displays
 * the report behind the chosen row. When an entry event targets this view, the whole table is
 * fetched from the remoting service and bound to the grid, and the first row's report link is then
 * fetched and opened. Clicking a row resolves that row's hidden ResID into a link through an RSS
 * feed. Clicking the download image adds the report to the download list and runs the download
 * manager command. Each piece of work goes through Utility.ExecuteAsync as a work action, a
 * follow-up action and an error handler, and the two actions share their results through captured
 * locals. The injected ViewController and OperController must be set before these events arrive.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.Collections.Generic;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.Services;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.WinForms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Controls;
using System.IO;
using BRITEZA.RENRILIN.Remoting;
using System.Net.Sockets;
using Action = BRITEZA.XTrend.Common.Action;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// Lists stocks picked by research institutions. The selected row's report opens in the browser
    /// below the grid.
    /// </summary>
    [CombineInfo("机构决策精选股票池 ")]
    [SmartPart]
    public class SelectedStocksCombine : JobView
    {
        public SelectedStocksCombine()
        {
            InitializeComponent();
            // The label shares the panel with the grid, so it must sit on top to be seen. It stays
            // hidden until a load returns no rows.
            lbInfo.BringToFront();
            lbInfo.Visible = false;
        }

        /// <summary>
        /// Reloads the full table on every entry into the view, with no paging or filter. The
        /// follow-up action both binds the rows and starts a second, nested request for the first
        /// row's link, so the browser can change after the progress indicator has already closed.
        /// </summary>
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Entry events for other views are ignored.
            if (!e.Data.Affect(this))
                return;
             
            DataTable dt = null;
            string linkUrl = string.Empty;
            string resId = string.Empty;

            // These locals are captured so the fetch step can hand its results to the step that
            // fills the grid.
            Utility.ExecuteAsync(new Action(() =>
            {
                // Progress is reported as step 1 of 2 while the table is fetched. The same
                // controller closes it at step 2 on either path.
                viewController.SetProgress(1, 2, "正在获取决策精选股票池");
                dt = RemotingService.GetOrganizationResearcher().GetAllData();
            }), new Action(() =>
            {
                // Binding replaces any earlier table. Columns match by DataPropertyName, so the
                // table needs Organization, StockCode, StockName, Industry, LastPrice,
                // TargetPrice, TargetPricePercent, InvestClass, LastInvestClass, CreateDate,
                // ReportDate, ResID and ID.
                ReportView.DataSource = dt;                
                if (dt.Rows.Count != 0)
                {
                    lbInfo.Visible = false;
                    // Column5 is the hidden column bound to ResID. The first row's report opens
                    // without a click.
                    resId = ReportView.Rows[0].Cells["Column5"].Value.ToString();
                    // Errors in this nested request only show a message; they do not touch the
                    // progress indicator or the grid.
                    Utility.ExecuteAsync(new Action(() =>
                    {
                        linkUrl = GetURLFromRSS(resId);
                    }), new Action(() =>
                    {
                        if (!String.IsNullOrEmpty(linkUrl))
                        {
                            jWebBrowser1.Navigate(linkUrl);
                        }
                    }), ex => MessageBox.Show(ex.Message), ReportView);
                }
                else
                    lbInfo.Visible = true;
                // Progress is closed on both the success path and the error path, so the indicator
                // never stays at step 1 of 2.
                viewController.SetProgress(2, 2, String.Empty);
            }), ex =>
            {
                // The indicator is closed before the message box, so it does not stay on screen
                // while the modal dialog waits.
                viewController.SetProgress(2, 2, String.Empty);
                MessageBox.Show(ex.Message);
            }, ReportView);
         
        }

        /// <summary>
        /// 单击研报内容时，发送的RSS请求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1.
            if (e.RowIndex < 0)
                return;

            // A click on any cell of a data row triggers the request, including the download image
            // cell, which also runs the download handler.
            string resId = ReportView.Rows[e.RowIndex].Cells["Column5"].Value.ToString();
            string linkUrl = string.Empty;

            // Rows without a report id send no request.
            if (!String.IsNullOrEmpty(resId))
            {
                Utility.ExecuteAsync(new Action(() =>
                {
                    linkUrl = GetURLFromRSS(resId);
                }), new Action(() =>
            {
                if (!String.IsNullOrEmpty(linkUrl))
                {
                    jWebBrowser1.Navigate(linkUrl);
                }
            }), ex => MessageBox.Show(ex.Message), ReportView);
            }
        }

        /// <summary>
        /// 通过RSS协议发送研报请求
        /// </summary>
        /// <param name="resid"></param>
        /// <returns></returns>
        private string GetURLFromRSS(string resid)
        {
            // The base address already carries a query string, so the id is joined with '&'. A
            // trailing '/' is cut first so it cannot land before the '&'. For example, a resid of
            // "R1" gives "...rss.jsp?classid=129&rid=R1".
            string requestUrl = string.Format(@"{0}&rid={1}", ReportDownload.TrimEnd('/'), resid);
            XmlDocument xmlDoc;
            WebClient webClient = new WebClient();
            try
            {
                // OpenRead does the network request, and the using block closes the response
                // stream on every return path, including the early returns inside it.
                using (Stream stream = webClient.OpenRead(requestUrl))
                {
                    TextReader txtReader = new StreamReader(stream);
                    XmlTextReader xmlReader = new XmlTextReader(txtReader);
                    // With no resolver, the reader does not fetch DTDs or entities that the feed
                    // refers to.
                    xmlReader.XmlResolver = null;

                    if (xmlReader.ReadState == System.Xml.ReadState.Error)
                    {
                        return string.Empty;
                    }

                    xmlDoc = new XmlDocument();
                    // Load parses the whole feed at once. Malformed XML throws here, and the catch
                    // below turns the failure into the empty result.
                    xmlDoc.Load(xmlReader);

                    if (xmlDoc.HasChildNodes)
                    {
                        // The path is relative to the document node, so the root element must be
                        // rss and the items must sit directly under channel.
                        XmlNodeList xmlItemList = xmlDoc.SelectNodes("rss/channel/item");
                        // Only a feed with exactly one item gives a link. Zero items or several
                        // items fall through to the empty result, and nothing is navigated.
                        if (xmlItemList.Count == 1)
                        {
                            XmlNode link = xmlItemList.Item(0).SelectSingleNode("link");
                            if (link != null)
                            {
                                return link.InnerText;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, whether network, parsing or XPath, shows the same message and then
                // falls through to the empty return, so callers see the same result as when the
                // feed has no link.
                MessageBox.Show("未找到相关研报");
            }
            // An empty string means "no report". Every caller checks IsNullOrEmpty before it
            // navigates.
            return string.Empty;
        }

        private int lastDistance;
        private void jSplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the distance after every move of the splitter, whether the user or code moved
            // it.
            this.lastDistance = jSplitContainer1.SplitterDistance;
        }

        //添加决策精选研报点击下载研报
        /// <summary>
        /// 添加研报下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex < 0)
            {
                return;
            }
            // Only the image column starts a download. Clicks on other columns do nothing here,
            // though the row click handler still runs for them.
            if (e.ColumnIndex == Column14.Index)
            {
                if (MessageBox.Show("确定要将该研报添加到下载列表吗?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string title = string.Empty;
                    string filePath = string.Empty;
                    string fileSize = string.Empty;
                    DataTable tempDt = new DataTable();
                    // The id is trimmed before the empty check here, unlike in the row click
                    // handler. An id made only of spaces therefore sends no lookup.
                    string resId = ReportView.Rows[e.RowIndex].Cells["Column5"].Value.ToString().Trim();
                    if (!string.IsNullOrEmpty(resId))
                    {
                        Utility.ExecuteAsync(new Action(() =>
                        {
                            // A fresh empty DataTable is assigned first, so tempDt is not null
                            // before this lookup runs.
                            tempDt = RemotingService.GetOrganizationResearcher().GetReportInfoByResId(resId);
                        }), new Action(() =>
                        {
                            // The row is used only when exactly one record matches. Its first
                            // three columns are read as title, size and path, in that order.
                            // Otherwise the three strings stay empty and the not-found branch
                            // runs.
                            if (tempDt.Rows.Count == 1)
                            {
                                title = tempDt.Rows[0][0].ToString();
                                fileSize = tempDt.Rows[0][1].ToString();
                                filePath = tempDt.Rows[0][2].ToString();
                            }
                            // All three values are needed to build a download item. A missing one
                            // counts as "report does not exist".
                            if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(fileSize) && !string.IsNullOrEmpty(filePath))
                            {
                                // The constructor takes path before size, which is the reverse of
                                // the order the columns are read in above. For example, a row of
                                // ("T", "2M", "/a.pdf") gives ReportDownloadItem("T", "/a.pdf",
                                // "2M", resId).
                                ReportDownloadItem newDownloadItem = new ReportDownloadItem(title, filePath, fileSize, resId);
                                ReportDownloadInfo.AddItem(newDownloadItem);
                                // Switches to the download manager view so the new item is
                                // visible.
                                this.operController.ExecuteCommand("ReportDownLoadManage");
                            }
                            else
                            {
                                MessageBox.Show("该研报不存在");
                            }
                        }), ex => MessageBox.Show("添加研报错误"), ReportView);
                    
                     }                    
                }           
            }           
        }

        /// <summary>
        /// The designer's component container. It stays null unless components are added to it, and
        /// Dispose checks for that.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose and not during finalization.
            // The base call always runs so the control's own handles are freed.
            if (disposing && (components != null))
            {                
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jSplitContainer1 = new BRITEZA.RENRILIN.MVC.WinForms.JSplitContainer();
            this.lbInfo = new System.Windows.Forms.Label();
            this.ReportView = new BRITEZA.XTrend.Modules.JDataGridView();
            this.jWebBrowser1 = new BRITEZA.XTrend.Controls.JWebBrowser();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jSplitContainer1.Panel1.SuspendLayout();
            this.jSplitContainer1.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportView)).BeginInit();
            this.SuspendLayout();
            // 
            // jSplitContainer1
            // 
            this.jSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.jSplitContainer1.Name = "jSplitContainer1";
            this.jSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // jSplitContainer1.Panel1
            // 
            this.jSplitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel1.Controls.Add(this.lbInfo);
            this.jSplitContainer1.Panel1.Controls.Add(this.ReportView);
            this.jSplitContainer1.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.jSplitContainer1.Panel1.Location = new System.Drawing.Point(0, 0);
            this.jSplitContainer1.Panel1.Name = "panel1";
            this.jSplitContainer1.Panel1.Size = new System.Drawing.Size(740, 200);
            this.jSplitContainer1.Panel1.TabIndex = 0;
            // 
            // jSplitContainer1.Panel2
            // 
            this.jSplitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.jSplitContainer1.Panel2.Controls.Add(this.jWebBrowser1);
            this.jSplitContainer1.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jSplitContainer1.Panel2.Location = new System.Drawing.Point(0, 206);
            this.jSplitContainer1.Panel2.Name = "panel2";
            this.jSplitContainer1.Panel2.Size = new System.Drawing.Size(740, 375);
            this.jSplitContainer1.Panel2.TabIndex = 0;
            this.jSplitContainer1.Size = new System.Drawing.Size(740, 581);
            this.jSplitContainer1.SplitterDistance = 200;
            this.jSplitContainer1.TabIndex = 8;
            this.jSplitContainer1.Text = "jSplitContainer1";
            this.jSplitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.jSplitContainer1_SplitterMoved);
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = System.Drawing.Color.DodgerBlue;
            this.lbInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbInfo.ForeColor = System.Drawing.Color.White;
            this.lbInfo.Location = new System.Drawing.Point(354, 91);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(100, 23);
            this.lbInfo.TabIndex = 1;
            this.lbInfo.Text = "暂无推荐股票";
            this.lbInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbInfo.Visible = false;
            // 
            // ReportView
            // 
            this.ReportView.AllowUserToAddRows = false;
            this.ReportView.AllowUserToDeleteRows = false;
            this.ReportView.AllowUserToResizeColumns = false;
            this.ReportView.AllowUserToResizeRows = false;
            this.ReportView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ReportView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ReportView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ReportView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ReportView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column7,
            this.Column6,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column14,
            this.Column13,
            this.Column12,
            this.Column5,
            this.Column20});
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Margin = new System.Windows.Forms.Padding(0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ReadOnly = true;
            this.ReportView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ReportView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.ReportView.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ReportView.RowTemplate.DefaultCellStyle.NullValue = "--";
            this.ReportView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(217)))), ((int)(((byte)(245)))));
            this.ReportView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ReportView.RowTemplate.Height = 23;
            this.ReportView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ReportView.Size = new System.Drawing.Size(740, 200);
            this.ReportView.TabIndex = 2;
            this.ReportView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReportView_CellClick);
            this.ReportView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ReportView_CellContentClick);
            // 
            // jWebBrowser1
            // 
            this.jWebBrowser1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.jWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jWebBrowser1.DocumentText = "";
            this.jWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.jWebBrowser1.Name = "jWebBrowser1";
            this.jWebBrowser1.ScrollBarsEnabled = true;
            this.jWebBrowser1.Size = new System.Drawing.Size(740, 375);
            this.jWebBrowser1.TabIndex = 1;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Organization";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.FillWeight = 1F;
            this.Column2.HeaderText = "研究机构";
            this.Column2.MinimumWidth = 100;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "StockCode";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column3.FillWeight = 1F;
            this.Column3.HeaderText = "证券代码";
            this.Column3.MinimumWidth = 100;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "StockName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column4.FillWeight = 1F;
            this.Column4.HeaderText = "证券简称";
            this.Column4.MinimumWidth = 120;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "Industry";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column7.HeaderText = "所属行业";
            this.Column7.MinimumWidth = 120;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "LastPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle7.NullValue = "--";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column6.HeaderText = "昨收盘价";
            this.Column6.MinimumWidth = 100;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "TargetPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle8.NullValue = "--";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column8.HeaderText = "目标价";
            this.Column8.MinimumWidth = 100;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "TargetPricePercent";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle9.NullValue = "--";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column9.HeaderText = "目标涨幅(%)";
            this.Column9.MinimumWidth = 100;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "InvestClass";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column10.HeaderText = "投资评级";
            this.Column10.MinimumWidth = 100;
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "LastInvestClass";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Column11.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column11.HeaderText = "上次评级";
            this.Column11.MinimumWidth = 100;
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "添加下载";
            this.Column14.Image = global::BRITEZA.XTrend.Modules.Properties.Resources.xiazai;
            this.Column14.MinimumWidth = 60;
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "CreateDate";
            this.Column13.HeaderText = "精选日期";
            this.Column13.MinimumWidth = 100;
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "ReportDate";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            this.Column12.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column12.HeaderText = "报告日期";
            this.Column12.MinimumWidth = 100;
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "ResID";
            this.Column5.HeaderText = "resid";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Visible = false;
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "ID";
            this.Column20.HeaderText = "ID";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Visible = false;
            // 
            // SelectedStocksCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jSplitContainer1);
            this.Name = "SelectedStocksCombine";
            this.Size = new System.Drawing.Size(740, 581);
            this.jSplitContainer1.Panel1.ResumeLayout(false);
            this.jSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReportView)).EndInit();
            this.ResumeLayout(false);

        }

        #region 设置服务注入
        /// <summary>
        /// The field stays null until the container calls the setter. OnEntryView calls SetProgress
        /// on it in both its success and error paths.
        /// </summary>
        private ViewController viewController = null;
        /// <summary>
        /// Filled in by the container through the setter; only the field is read.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                viewController = value;
            }
        }

        /// <summary>
        /// Set the same way as viewController. The download handler uses it to switch to the
        /// download manager after adding an item.
        /// </summary>
        private OperController operController = null;
        [CreateNew]
        public OperController OperController
        {
            set
            {
                operController = value;
            }
        }
        #endregion

        
        #region 变量定义
        private JSplitContainer jSplitContainer1;
        /// <summary>
        /// The grid's hidden Column5 holds ResID. Both click handlers and the first-row load read
        /// it by name.
        /// </summary>
        private JDataGridView ReportView;
        private JWebBrowser jWebBrowser1;
        /// <summary>
        /// Feed address. GetURLFromRSS appends the report id to it.
        /// </summary>
        private string ReportDownload = string.Format(@"http://{0}/pub/rss/rss.jsp?classid=129", BRITEZA.XTrend.Common.Resx.GetObject<string>("RSS").TrimEnd('/'));
        private bool isShowAll = true;
        private string lastlink = string.Empty;
        private Label lbInfo;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        /// <summary>
        /// The only image column. It has no DataPropertyName, so every row shows the same designer
        /// image, and the download handler checks clicks by this column's Index.
        /// </summary>
        private DataGridViewImageColumn Column14;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column20;
        #endregion
    }
}
