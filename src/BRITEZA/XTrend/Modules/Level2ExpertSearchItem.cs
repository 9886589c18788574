/*
 * Offers a small strip for choosing a statistics mode, an exchange and a look-back period, and
 * passes every change to the host through parameterless events. The designer code builds two
 * hidden mode buttons, an exchange pair in its own panel and a four-item period list. It attaches
 * the handlers only after setting the initial checks, so building the control raises nothing.
 * Handlers send EventArgs.Empty, so subscribers read HistoryButton, CurrentButton or SelectedIndex
 * to learn the new state.
 */
using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 盘口异动专家选股的个股统计周期设置控件
    /// </summary>
    public class Level2ExpertSearchItem : UserControl
    {
        /// <summary>
        /// Both sit directly on this control, so they form one mutually exclusive group; the
        /// designer also sets both to Visible = false.
        /// </summary>
        private RadioButton rtnNow;
        private RadioButton rtnHistory;
        /// <summary>
        /// Its DropDownList style and four fixed entries mean the user can pick only indexes 0 to
        /// 3.
        /// </summary>
        private ComboBox jComboBoxPeriod;

        /// <summary>
        /// 盘口异动专家选股的个股统计周期设置控件。
        /// </summary>
        public Level2ExpertSearchItem()
        {
            // Must come first, because it creates every control the following lines touch.
            InitializeComponent();
            // Replaces the fixed colour the designer gives these buttons and the panel, so the
            // strip follows the system colour.
            this.rtnHistory.BackColor = System.Drawing.SystemColors.Control;
            this.rtnNow.BackColor = System.Drawing.SystemColors.Control;
            this.panelExchange.BackColor = System.Drawing.SystemColors.Control;
            this.rbtSH.BackColor = System.Drawing.SystemColors.Control;
            this.rbtSZ.BackColor = System.Drawing.SystemColors.Control;
            //设置初始化显示
            if (this.jComboBoxPeriod.Items.Count > 0)
            {
                // Runs before any handler can subscribe, so it raises no OnComboBoxClick and
                // selectedIndex keeps its initial 0.
                this.jComboBoxPeriod.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 历史统计点击事件。
        /// </summary>
        public event EventHandler OnHistoryRadioButtonClick;
        /// <summary>
        /// 实时查看点击事件。       
        /// </summary>
        public event EventHandler OnCurrentRadioButtonClick;

        public event EventHandler OnSHRadioButtonClick;

        public event EventHandler OnSZRadioButtonClick;

        /// <summary>
        /// Both radio buttons are wired here, so one switch calls this twice, once for the button
        /// being unchecked. The combo box is enabled or disabled only when the matching event has a
        /// subscriber.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Reads both buttons' state rather than the sender, so the event raised depends on
            // which button is checked now, not on which one changed.
            if (this.rtnNow.Checked && null != this.OnCurrentRadioButtonClick)
            {
                this.jComboBoxPeriod.Enabled = false;
                this.OnCurrentRadioButtonClick(this, EventArgs.Empty);
            }
            if (this.rtnHistory.Checked && null != this.OnHistoryRadioButtonClick)
            {
                this.jComboBoxPeriod.Enabled = true;
                this.OnHistoryRadioButtonClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Cached copy of the combo's index; its starting value 0 matches the constructor's initial
        /// selection.
        /// </summary>
        private int selectedIndex = 0;

        /// <summary>
        /// 下拉框选择事件。
        /// </summary>
        public event EventHandler OnComboBoxClick;

        /// <summary>
        /// selectedIndex follows every change; OnComboBoxClick is raised only while it has a
        /// subscriber.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.selectedIndex = this.jComboBoxPeriod.SelectedIndex;
            if (null != this.OnComboBoxClick)
            {
                this.OnComboBoxClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 取得历史统计按钮状态。
        /// </summary>
        public bool HistoryButton
        {
            get
            {
                // Starts true, because the designer checks rtnHistory.
                return this.rtnHistory.Checked;
            }
        }
        /// <summary>
        /// 取得实时查看按钮状态
        /// </summary>
        public bool CurrentButton
        {
            get
            {
                return this.rtnNow.Checked;
            }
        }

        /// <summary>
        /// Index into the period list: 0 is 1 day, 1 is 5, 2 is 10, 3 is 20 days.
        /// </summary>
        public int SelectedIndex
        {
            // Returns the cached field rather than the combo; for example, choosing "最近10日" runs
            // the handler, which stores 2 here.
            get { return this.selectedIndex; }
        }

        /// <summary>
        /// CheckedChanged also fires on unchecking, so moving between exchanges raises both
        /// OnSZRadioButtonClick and OnSHRadioButtonClick.
        /// </summary>
        private void rbtSH_CheckedChanged(object sender, EventArgs e)
        {
            // The event carries no state, so a subscriber can't tell from it alone whether rbtSH
            // became checked or unchecked.
            if (null != this.OnSHRadioButtonClick)
            {
                this.OnSHRadioButtonClick(this, EventArgs.Empty);
            }
        }

        private void rbtSZ_CheckedChanged(object sender, EventArgs e)
        {
            if (null != this.OnSZRadioButtonClick)
            {
                this.OnSZRadioButtonClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtnNow = new System.Windows.Forms.RadioButton();
            this.rtnHistory = new System.Windows.Forms.RadioButton();
            this.jComboBoxPeriod = new System.Windows.Forms.ComboBox();
            this.panelExchange = new System.Windows.Forms.Panel();
            this.rbtSZ = new System.Windows.Forms.RadioButton();
            this.rbtSH = new System.Windows.Forms.RadioButton();
            this.panelExchange.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtnNow
            // 
            this.rtnNow.AutoSize = true;
            this.rtnNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.rtnNow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rtnNow.Location = new System.Drawing.Point(46, 4);
            this.rtnNow.Name = "rtnNow";
            this.rtnNow.Size = new System.Drawing.Size(71, 16);
            this.rtnNow.TabIndex = 0;
            this.rtnNow.Text = "实时查看";
            this.rtnNow.UseVisualStyleBackColor = true;
            this.rtnNow.Visible = false;
            this.rtnNow.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rtnHistory
            // 
            this.rtnHistory.AutoSize = true;
            this.rtnHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.rtnHistory.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rtnHistory.Checked = true;
            this.rtnHistory.Location = new System.Drawing.Point(123, 4);
            this.rtnHistory.Name = "rtnHistory";
            this.rtnHistory.Size = new System.Drawing.Size(71, 16);
            this.rtnHistory.TabIndex = 1;
            this.rtnHistory.TabStop = true;
            this.rtnHistory.Text = "历史统计";
            this.rtnHistory.UseVisualStyleBackColor = true;
            this.rtnHistory.Visible = false;
            this.rtnHistory.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // jComboBoxPeriod
            // 
            this.jComboBoxPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jComboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jComboBoxPeriod.FormattingEnabled = true;
            this.jComboBoxPeriod.Items.AddRange(new object[] {
            "最近1日",
            "最近5日",
            "最近10日",
            "最近20日"});
            this.jComboBoxPeriod.Location = new System.Drawing.Point(307, 2);
            this.jComboBoxPeriod.Name = "jComboBoxPeriod";
            this.jComboBoxPeriod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.jComboBoxPeriod.Size = new System.Drawing.Size(91, 20);
            this.jComboBoxPeriod.TabIndex = 2;
            this.jComboBoxPeriod.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // panelExchange
            // 
            this.panelExchange.Controls.Add(this.rbtSZ);
            this.panelExchange.Controls.Add(this.rbtSH);
            this.panelExchange.Location = new System.Drawing.Point(197, 2);
            this.panelExchange.Name = "panelExchange";
            this.panelExchange.Size = new System.Drawing.Size(107, 23);
            this.panelExchange.TabIndex = 3;
            // 
            // rbtSZ
            // 
            this.rbtSZ.AutoSize = true;
            this.rbtSZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.rbtSZ.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbtSZ.Location = new System.Drawing.Point(55, 3);
            this.rbtSZ.Name = "rbtSZ";
            this.rbtSZ.Size = new System.Drawing.Size(47, 16);
            this.rbtSZ.TabIndex = 6;
            this.rbtSZ.Text = "深市";
            this.rbtSZ.UseVisualStyleBackColor = true;
            this.rbtSZ.CheckedChanged += new System.EventHandler(this.rbtSZ_CheckedChanged);
            // 
            // rbtSH
            // 
            this.rbtSH.AutoSize = true;
            this.rbtSH.BackColor = System.Drawing.SystemColors.Control;
            this.rbtSH.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbtSH.Checked = true;
            this.rbtSH.Location = new System.Drawing.Point(3, 3);
            this.rbtSH.Name = "rbtSH";
            this.rbtSH.Size = new System.Drawing.Size(47, 16);
            this.rbtSH.TabIndex = 5;
            this.rbtSH.TabStop = true;
            this.rbtSH.Text = "沪市";
            this.rbtSH.UseVisualStyleBackColor = false;
            this.rbtSH.CheckedChanged += new System.EventHandler(this.rbtSH_CheckedChanged);
            // 
            // Level2ExpertSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelExchange);
            this.Controls.Add(this.jComboBoxPeriod);
            this.Controls.Add(this.rtnHistory);
            this.Controls.Add(this.rtnNow);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Level2ExpertSearchItem";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(400, 25);
            this.panelExchange.ResumeLayout(false);
            this.panelExchange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion

        /// <summary>
        /// Keeping rbtSZ and rbtSH in their own panel makes them a radio group separate from rtnNow
        /// and rtnHistory.
        /// </summary>
        private Panel panelExchange;
        private RadioButton rbtSZ;
        private RadioButton rbtSH;
    }
}
