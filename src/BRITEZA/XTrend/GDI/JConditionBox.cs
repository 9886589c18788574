/*
 * A user control that shows a list of conditions beside a column of four buttons and forwards
 * every button click to one public event. The constructor builds the child controls. ConditionBox
 * gives callers the list box itself, so they fill and read it directly. The click handler passes
 * the original button as the sender, so subscribers tell the buttons apart by that sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    ///<summary>
    /// 选股条件用户控件类，用以显示选股条件
    ///</summary>
    public class JConditionBox : UserControl
    {
        #region 添加键盘按钮响应时间
        /// <summary>
        /// Raised for a click on any of the four buttons; the sender is the clicked button, not
        /// this control.
        /// </summary>
        public event EventHandler OnButtonClick;
        #endregion
        #region 私有字段

        private Panel jPanel2;
        private ListBox listBoxContent;
        private Label jLabel1;
        private Panel jPanelButtonList;
        private Button jButtonInput;
        private Button jButtonSave;
        private Button jButtonRemoveCondition;
        private Button jButtonAddCondition;
        private ListBox conditionBox = null;
        private IContainer components = null;

        #endregion
        #region 构造函数
        /// <summary>
        /// JConditionBox构造函数
        /// </summary>
        public JConditionBox()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region 公有属性
        /// <summary>
        /// 只读属性，返回选股条件的Listbox控件
        /// </summary>
        public ListBox ConditionBox
        {
            // Returns the list box shown inside the control, so items added through it appear on
            // screen at once.
            get { return listBoxContent; }
        }

        #endregion

        #region 资源清理
        /// <summary>
        ///使用完毕后，清除所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jPanel2 = new System.Windows.Forms.Panel();
            this.listBoxContent = new System.Windows.Forms.ListBox();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jPanelButtonList = new System.Windows.Forms.Panel();
            this.jButtonInput = new System.Windows.Forms.Button();
            this.jButtonSave = new System.Windows.Forms.Button();
            this.jButtonRemoveCondition = new System.Windows.Forms.Button();
            this.jButtonAddCondition = new System.Windows.Forms.Button();
            this.jPanel2.SuspendLayout();
            this.jPanelButtonList.SuspendLayout();
            this.SuspendLayout();
            // 
            // jPanel2
            // 
            this.jPanel2.BackColor = System.Drawing.Color.Transparent;
            this.jPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanel2.Controls.Add(this.listBoxContent);
            this.jPanel2.Controls.Add(this.jLabel1);
            this.jPanel2.Controls.Add(this.jPanelButtonList);
            this.jPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jPanel2.Location = new System.Drawing.Point(0, 0);
            this.jPanel2.Name = "jPanel2";
            this.jPanel2.Size = new System.Drawing.Size(340, 170);
            this.jPanel2.TabIndex = 2;
            // 
            // listBoxContent
            // 
            this.listBoxContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxContent.FormattingEnabled = true;
            this.listBoxContent.ItemHeight = 12;
            this.listBoxContent.Location = new System.Drawing.Point(100, 21);
            this.listBoxContent.Name = "listBoxContent";
            this.listBoxContent.Size = new System.Drawing.Size(237, 136);
            this.listBoxContent.TabIndex = 2;
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(101, 5);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(77, 12);
            this.jLabel1.TabIndex = 1;
            this.jLabel1.Text = "选股条件列表";
            this.jLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jPanelButtonList
            // 
            this.jPanelButtonList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.jPanelButtonList.BackColor = System.Drawing.Color.Transparent;
            this.jPanelButtonList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanelButtonList.Controls.Add(this.jButtonInput);
            this.jPanelButtonList.Controls.Add(this.jButtonSave);
            this.jPanelButtonList.Controls.Add(this.jButtonRemoveCondition);
            this.jPanelButtonList.Controls.Add(this.jButtonAddCondition);
            this.jPanelButtonList.Location = new System.Drawing.Point(4, 3);
            this.jPanelButtonList.Name = "jPanelButtonList";
            this.jPanelButtonList.Size = new System.Drawing.Size(90, 164);
            this.jPanelButtonList.TabIndex = 0;
            // 
            // jButtonInput
            // 
            this.jButtonInput.BackColor = System.Drawing.Color.Transparent;
            this.jButtonInput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonInput.Location = new System.Drawing.Point(8, 113);
            this.jButtonInput.Name = "jButtonInput";
            this.jButtonInput.Size = new System.Drawing.Size(75, 23);
            this.jButtonInput.TabIndex = 3;
            this.jButtonInput.Text = "引入方案";
            this.jButtonInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonInput.Click += new EventHandler(JConditionBoxButton);
            // 
            // jButtonSave
            // 
            this.jButtonSave.BackColor = System.Drawing.Color.Transparent;
            this.jButtonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonSave.Location = new System.Drawing.Point(8, 83);
            this.jButtonSave.Name = "jButtonSave";
            this.jButtonSave.Size = new System.Drawing.Size(75, 23);
            this.jButtonSave.TabIndex = 2;
            this.jButtonSave.Text = "保存方案";
            this.jButtonSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonSave.Click += new EventHandler(JConditionBoxButton);
            // 
            // jButtonRemoveCondition
            // 
            this.jButtonRemoveCondition.BackColor = System.Drawing.Color.Transparent;
            this.jButtonRemoveCondition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonRemoveCondition.Location = new System.Drawing.Point(8, 43);
            this.jButtonRemoveCondition.Name = "jButtonRemoveCondition";
            this.jButtonRemoveCondition.Size = new System.Drawing.Size(75, 23);
            this.jButtonRemoveCondition.TabIndex = 1;
            this.jButtonRemoveCondition.Text = "删除条件";
            this.jButtonRemoveCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonRemoveCondition.Click += new EventHandler(JConditionBoxButton);
            // 
            // jButtonAddCondition
            // 
            this.jButtonAddCondition.BackColor = System.Drawing.Color.Transparent;
            this.jButtonAddCondition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jButtonAddCondition.Location = new System.Drawing.Point(8, 13);
            this.jButtonAddCondition.Name = "jButtonAddCondition";
            this.jButtonAddCondition.Size = new System.Drawing.Size(75, 23);
            this.jButtonAddCondition.TabIndex = 0;
            this.jButtonAddCondition.Text = "加入条件";
            this.jButtonAddCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.jButtonAddCondition.Click += new EventHandler(JConditionBoxButton);
            // 
            // JConditionBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jPanel2);
            this.Name = "JConditionBox";
            this.Size = new System.Drawing.Size(340, 170);
            this.jPanel2.ResumeLayout(false);
            this.jPanel2.PerformLayout();
            this.jPanelButtonList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void JConditionBoxButton(object sender, EventArgs e)
        {
            // With no subscriber, the click is simply ignored.
            if (OnButtonClick != null)
            {
                OnButtonClick(sender, e);
            }
        }
    }
}
