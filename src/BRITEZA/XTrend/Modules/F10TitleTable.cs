/*
 * Reads the compressed F10 file for InfoId and shows it as a row of clickable title labels, one
 * per index record, with the selected record's text in the rich text box below. The shared index
 * field holds the selected record. Clicking a title, Backspace or Space moves it, and each move
 * redraws the label colours and reloads the text from the records array that Init filled. Init
 * must run after InfoId, SecurityId and SecurityExchangeName are set, because it reads all three.
 * The up and down labels and Ctrl+PageUp/PageDown only raise events for the host, and the context
 * menu is rebuilt each time it opens.
 */
using System;
using BRITEZA.XTrend.Controls;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;
namespace BRITEZA.XTrend.Modules
{
    using static BRITEZA.XTrend.Common.Custom;
    public partial class F10TitleTable : JUserControl
    {
        public event EventHandler UpChangedStocks;
        public event EventHandler DownChangedStocks;
        public event EventHandler OnRightButtonClickEsc;
        string infoId = string.Empty;//代码
        /// <summary>
        /// 代码
        /// </summary>
        public string InfoId
        {
            get { return infoId; }
            set { infoId = value; }
        }
        string securityExchangeName; //股票的交易所
        public string SecurityExchangeName
        {
            get { return securityExchangeName; }
            set { securityExchangeName = value; }
        }
        string securityId;//股票代码
        public string SecurityId
        {
            get { return securityId; }
            set { securityId = value; }
        }
        Label[] labels;//标题栏
        /// <summary>
        /// Holds the file path and the decompressed bytes between the reads in Init, and later
        /// serves content reads for clicks and key presses.
        /// </summary>
        F10FileManager f10 = new F10FileManager();
        F10FileStruct.IndexHead head;
        F10FileStruct.IndexRecord[] records;
        /// <summary>
        /// Position of the selected record in records and labels; it stays between 0 and
        /// head.IdxNum - 1 while any labels exist.
        /// </summary>
        int index = 0;//下标
        public F10TitleTable()
        {
            InitializeComponent();
        }      
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        /// <summary>
        /// 初始化函数
        /// </summary>
        public void Init()
        {
            try
            {
                base.Visible = true;
                this.BackColor = Style.BackColor;
                this.jPanel1.BackColor = Style.BackColor;
                this.jTextBoxContent.BackColor = Style.BackColor;  
                this.jTextBoxContent.Font = Style.InfoFont;
                this.tableLayoutPanelLogo.Font = Style.InfoFont;
                this.tableLayoutPanelTitle.Font = Style.InfoFont;
                this.tableLPChangeStocks.Font = Style.InfoFont;
                // The title table is emptied first so that calling Init again for another code
                // does not add a second set of labels after the first.
                this.tableLayoutPanelTitle.Controls.Clear();//Panel清空
                string filePath = f10.GetF10FilePath(this.infoId);//获得相应代码的F10文件的路径
                f10.FilePath = filePath;
                // When there is no file, nothing below runs: the title table stays empty and the
                // text box keeps its previous text.
                if (File.Exists(f10.FilePath))
                {
                    #region F10文件读取
                    byte[] buffer = File.ReadAllBytes(f10.FilePath);
                    // The file is zlib-compressed, so it is inflated and stored on f10 before the
                    // title and record reads that follow.
                    f10.AllBytes = ZLibCommon.OutputZlib(buffer);
                    //往标题栏填上相应的内容
                    InitTableLogo();
                    head = f10.ReadF10FileTitle();                 
                    //如果是395开头就不读
                    records = new F10FileStruct.IndexRecord[head.IdxNum];

                    // The prefix is taken from the current security in Data, not from infoId. A
                    // code shorter than three characters makes Substring throw
                    // ArgumentOutOfRangeException. For a "395" code, IdxNum is forced to 0, so
                    // both loops are skipped and no titles or text are shown.
                    if (Data.SecurityID.Substring(0, 3) == "395")
                    {
                        buffer = new byte[0];
                        head.IdxNum = 0;
                        records = new F10FileStruct.IndexRecord[0];
                        this.jTextBoxContent.Text = string.Empty;
                        jTextBoxContent.ReadOnly = true;
                    }
                    // Fills records by position, so records[i] always belongs to labels[i] built
                    // in the next loop.
                    for (int i = 0; i < head.IdxNum; i++)
                    {   
                            records[i] = f10.ReadSingleF10FileRecord(i);                      
                    }
                    #endregion
                    #region 往标题栏填数据
                    labels = new Label[head.IdxNum];
                    // Resetting to 0 matches the first label, which is the one highlighted below.
                    index = 0;
                    // Labels fill the eight columns set in the designer, row by row.
                    for (int i = 0; i < head.IdxNum; i++)
                    {
                        //往Lable添加数据
                        labels[i] = new Label();
                        labels[i].ForeColor = Style.TitleColor;
                        labels[i].TextAlign = ContentAlignment.MiddleCenter;
                        labels[i].Dock = DockStyle.Fill;
                        string title = f10.ChangeArrayToString(records[i].Title);
                        labels[i].Text = title;
                        labels[i].Click += new EventHandler(label_Click);
                        tableLayoutPanelTitle.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                        //往panel放控件
                        tableLayoutPanelTitle.Controls.Add(labels[i]);
                        // This runs on every pass, so after the loop the first label is blue and
                        // record 0's text is shown. With IdxNum at 0 the loop never runs and the
                        // text box is left unchanged.
                        labels[0].ForeColor = Color.Blue;//首先始终显示第一条
                        jTextBoxContent.ReadOnly = true;    
                        jTextBoxContent.Text = f10.ReadFileContent
                                        (f10.ChangeArrayToString(records[0].FilePath), records[0].Offset, records[0].Length);                        
                        jTextBoxContent.ForeColor = Style.TitleColor;
                    }
                    #endregion
                }
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
        }
        public RichTextBox GetJTextBox()
        {
            return jTextBoxContent;
        }
        public TableLayoutPanel GetPanelTitle()
        {
            return tableLayoutPanelTitle;
        }

        /// <summary>
        /// Only the visible content is emptied. The labels, records and index fields and the
        /// change-stocks table are left as they are.
        /// </summary>
        public void Clear()
        {
            jTextBoxContent.Clear();
            tableLayoutPanelLogo.Controls.Clear();
            tableLayoutPanelTitle.Controls.Clear();
        }
        /// <summary>
        /// 初始化上涨下跌板块
        /// </summary>
        /// <param name="up"></param>
        /// <param name="down"></param>
        public void InitTableChangeStocks(string up, string down)
        {
            tableLPChangeStocks.Controls.Clear();
            Label a = new Label();
            a.ForeColor = Style.TagColor;
            a.TextAlign = ContentAlignment.MiddleCenter;
            a.Dock = DockStyle.Fill;
            a.Text = string.Format("{0}{1}", up.TrimEnd('\0'), "▲");
            a.Click += delegate(object sender, EventArgs args)
            {
                if (null != UpChangedStocks)
                {
                    UpChangedStocks(sender, args);
                }
            };

            Label b = new Label();
            b.ForeColor = Style.TagColor;
            b.TextAlign = ContentAlignment.MiddleCenter;
            b.Dock = DockStyle.Fill;
            b.Text = string.Format("{0}{1}", down.TrimEnd('\0'), "▼");
            b.Click += delegate(object sender, EventArgs args)
            {
                if (null != DownChangedStocks)
                {
                    DownChangedStocks(sender, args);
                }
            };

            tableLPChangeStocks.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLPChangeStocks.Controls.Add(a);
            tableLPChangeStocks.Controls.Add(b);
        }

        /// <summary>
        /// 初始化标题栏LOGO
        /// </summary>
        private void InitTableLogo()
        {
            Label[] labels = new Label[2];
            this.tableLayoutPanelLogo.Controls.Clear();
            for (int i = 0; i < 2; i++)
            {
                labels[i] = new Label();
                labels[i].ForeColor = Style.TagColor;
                labels[i].TextAlign = ContentAlignment.MiddleCenter;
                labels[i].Dock = DockStyle.Fill;
                if (i == 0)
                {
                    labels[i].Text = securityId;
                }
                if (i == 1)
                {
                    labels[i].Text =securityExchangeName;
                }
                tableLayoutPanelLogo.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
                tableLayoutPanelLogo.Controls.Add(labels[i]);
            }
        }
        /// <summary>
        /// Finds the clicked label by comparing text, not by reference. If two titles share the
        /// same text, index ends on the last of them.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            for (int i = 0; i < labels.Length; i++)
            {
                if (labels[i] != null)
                {
                    labels[i].ForeColor = Style.TitleColor;//首先照之前的颜色显示
                    // Every label is first reset to the title colour, so only the clicked one
                    // stays blue.
                    if (labels[i].Text == lbl.Text)
                    {
                        index = i;
                    }                    
                }
            }
            lbl.ForeColor = Color.Blue;
            //将特定的F10文件的内容加载到textBoxContent中
            jTextBoxContent.Text = f10.ReadFileContent
                   (f10.ChangeArrayToString(records[index].FilePath), records[index].Offset, records[index].Length);            
        }    
        /// <summary>
        /// 处理方向建的切换
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown (KeyEventArgs e)
            {
                base.OnKeyDown(e);
                this.SetStyle(ControlStyles.Selectable, false); 
                int i;
                // Backspace steps back and wraps. With IdxNum 5 and index 0, index becomes 5, then
                // 4, so the last record is selected. Both branches assume labels.Length equals
                // head.IdxNum, as Init leaves them.
                if (e.KeyCode == Keys.Back && labels != null && labels.Length > 0)
                {
                    if (index == 0)
                    {
                        index = head.IdxNum; //实现了循环效果
                    }
                    index--;
                    for (i = 0; i < labels.Length; i++)
                    {
                        labels[i].ForeColor = Style.TitleColor;
                    }
                    labels[index].ForeColor = Color.Blue;
                    jTextBoxContent.Text = f10.ReadFileContent
                   (f10.ChangeArrayToString(records[index].FilePath), records[index].Offset, records[index].Length);
                }
                // Space steps forward and wraps. With IdxNum 5 and index 4, index becomes -1, then
                // 0.
                if (e.KeyCode == Keys.Space && labels != null && labels.Length > 0)
                {
                    if (index == (head.IdxNum - 1))
                    {
                        index = -1;
                    }
                    index++;
                    for (i = 0; i < labels.Length; i++)
                    {
                        labels[i].ForeColor = Style.TitleColor;
                    }
                    labels[index].ForeColor = Color.Blue;
                    jTextBoxContent.Text = f10.ReadFileContent
                              (f10.ChangeArrayToString(records[index].FilePath), records[index].Offset, records[index].Length);
                }
                // The equality test needs Ctrl alone, so Ctrl+Shift+PageUp does not switch stocks.
                // The event is raised with this control as sender.
                if (e.KeyCode == Keys.PageUp && Control.ModifierKeys == Keys.Control)
                {
                    if (null != UpChangedStocks)
                    {
                        UpChangedStocks(this, EventArgs.Empty);
                    }
                }
                if (e.KeyCode == Keys.PageDown && Control.ModifierKeys == Keys.Control)
                {
                    if (null != DownChangedStocks)
                    {
                        DownChangedStocks(this, EventArgs.Empty);
                    }
                }
            }

        /// <summary>
        /// Draws a white one-pixel line across the panel just below the header tables. With the
        /// designer's logo height of 50 it sits at y 57, above the text box at y 80.
        /// </summary>
        private void jPanel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.White, 1);
            g.DrawLine(p, new Point(0, tableLayoutPanelLogo.Height + 7), new Point(jPanel1.Width, tableLayoutPanelLogo.Height+7));
        }


        /// <summary>
        /// Rebuilt on every opening so that Copy's enabled state follows the current selection.
        /// Copy is disabled when nothing is selected, and when used it clears the clipboard before
        /// setting the selected text.
        /// </summary>
        private void InitRightButton()
        {
            this.contextMenuStrip.Items.Clear();//先将菜单里面的菜单项给清空
            ToolStripMenuItem selectAll = new ToolStripMenuItem("全选", null, delegate(object sender, EventArgs e)
            {
                this.jTextBoxContent.SelectAll();
            });
            this.contextMenuStrip.Items.Add(selectAll);
            ToolStripMenuItem copy = new ToolStripMenuItem("复制", null, delegate(object sender, EventArgs e)
            {
                Clipboard.Clear();
                Clipboard.SetText(this.jTextBoxContent.SelectedText);
            });
            this.contextMenuStrip.Items.Add(copy);

            if (this.jTextBoxContent.SelectionLength == 0)
            {
                copy.Enabled = false;
            }
            else
            {
                copy.Enabled = true;
            }
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            InitRightButton();
        }      
    }
}
