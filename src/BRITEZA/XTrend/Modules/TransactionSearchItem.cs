/*
 * Search bar with a label for the latest trading date and a drop-down of six movement categories.
 * The selected index is exposed directly as the category value, and each change of selection
 * raises OnTransactionTypeChanged.
 */
using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 异动监测的搜索条：左边显示最新交易日，右边选择异动类别；类别的序号与
    /// BRITEZA.RENRILIN.Remoting.TransactionType 的取值一致，改选时发出 OnTransactionTypeChanged。
    /// </summary>
    public class TransactionSearchItem : UserControl
    {
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;

        public event EventHandler OnTransactionTypeChanged;

        public TransactionSearchItem()
        {
            InitializeComponent();
            // 次序同 TransactionType：Main, Account, AddStock, Holder, Seat, Trader
            this.cboType.Items.AddRange(new object[] { "主力异动", "帐户异动", "机构增仓", "持股异动", "席位异动", "操盘异动" });
            // The first item is selected before the handler is attached, so the initial selection
            // raises no event during construction.
            this.cboType.SelectedIndex = 0;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
        }

        /// <summary>
        /// 所选异动类别（TransactionType 的取值）
        /// </summary>
        public int SelectedTransactionType
        {
            // The value is the raw combo index, so reordering the item texts changes the number
            // that callers receive for each category.
            get { return this.cboType.SelectedIndex; }
        }

        /// <summary>
        /// 显示数据的最新交易日
        /// </summary>
        public void SetLatestDate(string date)
        {
            // The whole label text is replaced each time, so the prefix appears only once however
            // often this is called.
            this.lblDate.Text = "最新交易日：" + date;
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null != OnTransactionTypeChanged) OnTransactionTypeChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.lblDate = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(6, 9);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(77, 12);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "最新交易日：";
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(644, 9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(65, 12);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "异动类别：";
            // 
            // cboType
            // 
            this.cboType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(715, 5);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(100, 20);
            this.cboType.TabIndex = 2;
            // 
            // TransactionSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboType);
            this.Name = "TransactionSearchItem";
            this.Size = new System.Drawing.Size(827, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
