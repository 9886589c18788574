/*
 * Shows a two-column list of securities (code and name) under a pick button. Clicking the button
 * opens a modal picker. When the picker reports a non-empty selection, the securities are passed
 * on through OnIDsChanged, and the host decides what to give back to Init. Init appends only
 * securities whose exchange-and-code key is not yet in listed. Clear empties listed and the list
 * together, so the two stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 数据下载里“下载哪些股票”的小列表：列出代码与名称，上方“选股...”按钮打开选股窗口
    /// （FrmSecurityIDsPicker），选好的证券经 OnIDsChanged 交给宿主，宿主再把其中新的用 Init 加进来。
    /// 子控件的次序是约定：Controls[0] 是列表，Controls[1] 是按钮（宿主按位置启停二者）。
    /// </summary>
    public class StockListControl : UserControl
    {
        private ListView lvStocks;
        private Button btnPick;
        /// <summary>已列出的证券（交易所:代码），同一只只列一次</summary>
        private readonly Dictionary<string, bool> listed = new Dictionary<string, bool>();

        /// <summary>
        /// 用户在选股窗口里选定了证券
        /// </summary>
        public event EventHandler<IDsEventArgs> OnIDsChanged;

        public StockListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 把证券加到列表末尾（已列出的跳过）
        /// </summary>
        public void Init(List<StaticScopeInfo> scopeInfos)
        {
            if (scopeInfos == null) return;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (StaticScopeInfo info in scopeInfos)
            {
                // The key joins Exchange and Id, so the same Id under another Exchange is a
                // separate entry. The key is added at once, so a duplicate later in the same input
                // is skipped too.
                string key = info.Exchange + ":" + info.Id;
                if (listed.ContainsKey(key)) continue;
                listed.Add(key, true);
                ListViewItem item = new ListViewItem(new string[] { info.Id, info.Symbol });
                item.Tag = info;
                items.Add(item);
            }
            // Items are gathered first and added in one AddRange between BeginUpdate and
            // EndUpdate, so the list redraws once instead of once per item.
            lvStocks.BeginUpdate();
            lvStocks.Items.AddRange(items.ToArray());
            lvStocks.EndUpdate();
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        public void Clear()
        {
            // Emptying listed along with the items lets a later Init add the same securities
            // again.
            listed.Clear();
            lvStocks.Items.Clear();
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            // The using block disposes the picker once ShowDialog returns. The handler forwards
            // IDs only when the array is non-null and non-empty and something is subscribed to
            // OnIDsChanged.
            using (FrmSecurityIDsPicker picker = new FrmSecurityIDsPicker())
            {
                // 选股窗口只在选了证券时通知
                picker.OnSelected += delegate
                {
                    SecurityData[] ids = picker.IDs;
                    if (ids != null && ids.Length > 0 && OnIDsChanged != null)
                        OnIDsChanged(this, new IDsEventArgs(ids));
                };
                picker.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            this.lvStocks = new ListView();
            this.btnPick = new Button();
            this.SuspendLayout();
            // 
            // lvStocks
            // 
            this.lvStocks.Columns.Add("代码", 60);
            this.lvStocks.Columns.Add("名称", 76);
            this.lvStocks.Dock = DockStyle.Fill;
            this.lvStocks.FullRowSelect = true;
            this.lvStocks.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvStocks.Name = "lvStocks";
            this.lvStocks.View = View.Details;
            // 
            // btnPick
            // 
            this.btnPick.Dock = DockStyle.Top;
            this.btnPick.Height = 23;
            this.btnPick.Name = "btnPick";
            this.btnPick.Text = "选股...";
            this.btnPick.Click += new EventHandler(this.btnPick_Click);
            // 
            // StockListControl
            // 
            this.Controls.Add(this.lvStocks);
            this.Controls.Add(this.btnPick);
            this.Name = "StockListControl";
            this.Size = new System.Drawing.Size(160, 205);
            this.ResumeLayout(false);
        }
    }
}
