/*
 * Stock code picker wrapping one editable combo box. Init fills it with every non-index security
 * of each exchange in Const.Exchanges; each item holds exchange, code and name and is displayed as
 * code followed by name. SecurityID resolves either the selected item or the first word of the
 * typed text. StockName and Exchange look that code up in the list again, so all three follow
 * whatever is currently typed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 股票代码输入框：下拉列出各交易所的股票（“代码 名称”），也可直接输入代码。
    /// 列表来自已下载的证券静态信息（Custom.Data），不含指数。
    /// </summary>
    public class StockCodesListView : UserControl
    {
        private System.Windows.Forms.ComboBox jComboBox_code;

        public StockCodesListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 列表中的一项：交易所、代码和名称，显示为“代码 名称”
        /// </summary>
        private class StockCodeItem
        {
            public byte Exchange;
            public string Code;
            public string Name;

            public override string ToString()
            {
                return Code + " " + Name;
            }
        }

        /// <summary>
        /// 载入股票列表
        /// </summary>
        public void Init()
        {
            jComboBox_code.BeginUpdate();
            // Cleared first so that calling Init again replaces the list instead of appending to
            // it. BeginUpdate and EndUpdate stop the combo from redrawing once per item.
            jComboBox_code.Items.Clear();
            foreach (byte exchange in Const.Exchanges)
            {
                foreach (SecurityStaticInfo info in Custom.Data[exchange].StaticInfoList.Items)
                {
                    if (!info.IsIndex)
                    {
                        StockCodeItem item = new StockCodeItem();
                        item.Exchange = exchange;
                        item.Code = info.SecurityID;
                        item.Name = info.Symbol;
                        jComboBox_code.Items.Add(item);
                    }
                }
            }
            jComboBox_code.EndUpdate();
        }

        /// <summary>
        /// 清空选择和输入
        /// </summary>
        public void InitIndex()
        {
            jComboBox_code.SelectedIndex = -1;
            jComboBox_code.Text = string.Empty;
        }

        /// <summary>
        /// 选中给定代码；列表中没有时把代码作为输入文字
        /// </summary>
        public void SetValue(string securityID)
        {
            // A code listed on more than one exchange resolves to the first match, following the
            // order of Const.Exchanges.
            StockCodeItem item = Find(securityID);
            if (item != null)
            {
                jComboBox_code.SelectedItem = item;
            }
            else
            {
                // The selection is cleared first so an earlier item cannot be reported by
                // SecurityID once the text is replaced.
                jComboBox_code.SelectedIndex = -1;
                jComboBox_code.Text = securityID;
            }
        }

        /// <summary>
        /// 所选或输入的证券代码（没有时为空串）
        /// </summary>
        public string SecurityID
        {
            get
            {
                StockCodeItem item = jComboBox_code.SelectedItem as StockCodeItem;
                // A selected item counts only while the text still equals its display. Once the
                // user edits the text, the typed text decides.
                if (item != null && item.ToString() == jComboBox_code.Text)
                {
                    return item.Code;
                }
                // 输入的文字取第一段，"600000 浦发银行" 与 "600000" 都得到 600000
                string text = jComboBox_code.Text.Trim();
                int space = text.IndexOf(' ');
                return space < 0 ? text : text.Substring(0, space);
            }
        }

        /// <summary>
        /// 证券名称（代码不在列表中时为空串）
        /// </summary>
        public string StockName
        {
            get
            {
                StockCodeItem item = Find(this.SecurityID);
                return item == null ? string.Empty : item.Name;
            }
        }

        /// <summary>
        /// 交易所（代码不在列表中时为 Const.ExchangeOfUnknown）
        /// </summary>
        public byte Exchange
        {
            get
            {
                StockCodeItem item = Find(this.SecurityID);
                return item == null ? Const.ExchangeOfUnknown : item.Exchange;
            }
        }

        /// <summary>
        /// Linear scan with an exact, case-sensitive comparison. Returns null when the code is
        /// absent or Init has not loaded the list.
        /// </summary>
        private StockCodeItem Find(string securityID)
        {
            foreach (StockCodeItem item in jComboBox_code.Items)
            {
                if (item.Code == securityID)
                {
                    return item;
                }
            }
            return null;
        }

        private void InitializeComponent()
        {
            this.jComboBox_code = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // jComboBox_code
            // 
            this.jComboBox_code.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.jComboBox_code.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.jComboBox_code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jComboBox_code.FormattingEnabled = true;
            this.jComboBox_code.Location = new System.Drawing.Point(0, 0);
            this.jComboBox_code.Name = "jComboBox_code";
            this.jComboBox_code.Size = new System.Drawing.Size(150, 20);
            this.jComboBox_code.TabIndex = 0;
            // 
            // StockCodesListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jComboBox_code);
            this.Name = "StockCodesListView";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
        }
    }
}
