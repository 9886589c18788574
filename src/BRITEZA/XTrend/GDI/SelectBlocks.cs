/*
 * Builds a dialog of check boxes, one per name returned by InstrumentTypeManager.ReadScopePlates,
 * stacked top-down in a scrolling panel. The user's choice is reported through the
 * SelectedCheckBox event. The constructor lays out the fixed controls before Init creates the
 * boxes, because Init needs flowLayoutPanel1 to exist. Confirm gathers the texts of the checked
 * boxes into selectCks and raises the event with Flag true when at least one box is checked and
 * false when none are. Cancel raises it with Flag false. Both paths close the window after the
 * subscribers return, and the event is skipped when nobody has subscribed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;


namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 选择板块的窗体
    /// </summary>
    public class SelectBlocks : FrmDialog
    {
        public event EventHandler<SelectedCheckBoxEventArgs> SelectedCheckBox;

        private Button jButtonCancel;
        private Button jButtonConfirm;
        private Panel jPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private IContainer components = null;

        /// <summary>
        /// 初始化一个窗体
        /// </summary>
        public SelectBlocks()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Box texts follow the order of the list: a list of three names gives cks[0] to cks[2] in
        /// that order, and the panel shows them top to bottom. An empty list gives no boxes.
        /// </summary>
        private void Init()
        {
            List<String> list = InstrumentTypeManager.ReadScopePlates();
            cks = new CheckBox[list.Count];
            for (int i = 0; i < cks.Length; i++)
            {
                cks[i] = new CheckBox();
                cks[i].Text = list[i]; 
            }
            flowLayoutPanel1.Controls.AddRange(cks);
        }
        /// <summary>
        /// Holds the boxes created by Init; the confirm handler reads their Checked state and Text
        /// from here.
        /// </summary>
        private CheckBox[] cks = null;

        /// <summary>
        /// 确定按钮被点击时，执行委托事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jButtonConfirm_Click(object sender, EventArgs e)
        { 
            //执行委托事件，并且关闭本窗口
            selectCks = new List<String>();
            foreach (CheckBox ck in cks)
            {
                if (ck.Checked == true)
                {
                    selectCks.Add(ck.Text);
                }
            }
            // For example, two checked boxes give Count 2 and Flag true. With no boxes checked,
            // the list is empty but not null and Flag is false, which is the same Flag value that
            // Cancel sends.
            if (selectCks.Count != 00)
            {
                SelectedCheckBoxEventArgs s = new SelectedCheckBoxEventArgs(selectCks, true);
                if (null != this.SelectedCheckBox)
                {
                    this.SelectedCheckBox(this, s);
                }                
            }
            else
            {
                SelectedCheckBoxEventArgs s = new SelectedCheckBoxEventArgs(selectCks, false);
                if (null != this.SelectedCheckBox)
                {
                    this.SelectedCheckBox(this, s);
                }  
            }
            this.Close();
        }
        /// <summary>
        /// Assigned only in the confirm handler, so Cancel passes whatever this field holds, which
        /// is null until confirm has run.
        /// </summary>
        private List<String> selectCks = null;

        /// <summary>
        /// 取消按钮被点击时，关闭本窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jButtonCancel_Click(object sender, EventArgs e)
        {
            SelectedCheckBoxEventArgs s = new SelectedCheckBoxEventArgs(selectCks, false);
            if (null != this.SelectedCheckBox)
            {
                this.SelectedCheckBox(this, s);
            }
            this.Close();
        }

        /// <summary>
        /// 当滚动时，重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flowLayoutPanel1_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces an immediate repaint of the panel while it scrolls.
            flowLayoutPanel1.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jButtonConfirm = new Button();
            this.jButtonCancel = new Button();
            this.jPanel1 = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.SuspendLayout();
            this.Controls.Add(this.jPanel1);
            this.Controls.Add(this.jButtonCancel);
            this.Controls.Add(this.jButtonConfirm);
            this.Location = new Point(6, 28);
            // 
            // jButtonConfirm
            // 
            this.jButtonConfirm.BackColor = Color.Transparent;
            this.jButtonConfirm.BackgroundImageLayout = ImageLayout.Stretch;
            this.jButtonConfirm.Location = new Point(44, 222);
            this.jButtonConfirm.Name = "jButtonConfirm";
            this.jButtonConfirm.Size = new Size(75, 23);
            this.jButtonConfirm.TabIndex = 1;
            this.jButtonConfirm.Text = "确定";
            this.jButtonConfirm.TextAlign = ContentAlignment.MiddleCenter;
            this.jButtonConfirm.Click += new EventHandler(this.jButtonConfirm_Click);
            // 
            // jButtonCancel
            // 
            this.jButtonCancel.BackColor = Color.Transparent;
            this.jButtonCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.jButtonCancel.Location = new Point(151, 221);
            this.jButtonCancel.Name = "jButtonCancel";
            this.jButtonCancel.Size = new Size(75, 23);
            this.jButtonCancel.TabIndex = 2;
            this.jButtonCancel.Text = "取消";
            this.jButtonCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.jButtonCancel.Click += new EventHandler(this.jButtonCancel_Click);
            // 
            // jPanel1
            // 
            this.jPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.jPanel1.BackColor = Color.Transparent;
            this.jPanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.jPanel1.BorderStyle = BorderStyle.Fixed3D;
            this.jPanel1.Controls.Add(this.flowLayoutPanel1);
            this.jPanel1.Location = new Point(0, 1);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Padding = new Padding(3);
            this.jPanel1.Size = new Size(293, 214);
            this.jPanel1.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(3, 3);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(0, 0, 5, 0);
            this.flowLayoutPanel1.Size = new Size(283, 204);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Scroll += new ScrollEventHandler(this.flowLayoutPanel1_Scroll);
            // 
            // SelectBlocks
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 284);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(307, 284);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(307, 284);
            this.Name = "SelectBlocks";
            this.Text = "改变选股范围";
            this.jPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 复选框选择后委托事件的参数
    /// </summary>
    public class SelectedCheckBoxEventArgs : System.EventArgs
    {
        private List<String> value;
        private bool flag;

        /// <summary>
        /// 初始化一个选中的复选框事件的参数
        /// </summary>
        /// <param name="value">选中的复选框</param>
        /// <param name="flag">true：确定按扭，false：取消按扭</param>
        public SelectedCheckBoxEventArgs(List<String> value, bool flag)
        {
            this.value = value;
            this.flag = flag;
        }

        /// <summary>
        /// 获得选中的复选框
        /// </summary>
        public List<String> Value
        {
            get { return value; }
        }

        /// <summary>
        /// 判断是否选中了复选框
        /// </summary>
        public bool Flag
        {
            get { return flag; }
        }

    }
}
