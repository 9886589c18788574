/*
 * Dialog for editing and locking the parameters of one chart indicator for the current security.
 * The constructor builds the storage key from the exchange and security ID and fixes the indicator
 * type. OnLoad asks GuideSettingControl to show saved or default values and keeps a reference to
 * the guide object it built, which is the static GuideSettingControl.G. Lock copies the edited
 * rows back into that object and has GuideDataConfig append it to Data.xml. Unlock removes the
 * saved entry; Default removes it too and rebuilds the editors from a fresh instance.
 */
namespace BRITEZA.XTrend.Plugs
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BRITEZA.XTrend.Data;
    using BRITEZA.XTrend.Common;
    using BRITEZA.XTrend.Controls;

    /// <summary>
    /// 指标参数设置窗体。
    /// </summary>
    public class FrmGuideItemSetting : FrmDialog
    {
        #region 声明变量

        private Button bntDefault;
        private Button bntUnlock;
        private Button bntLock;
        private Button bntCancel;
        private Label jLabel2;
        private Label jLabel1;

        /// <summary>
        /// Key of the SecurityID element in Data.xml: the exchange byte written in decimal,
        /// followed by the security ID.
        /// </summary>
        private string id;
        private string sd;
        private byte securityExchange;

        private GuideDataConfig mc = new GuideDataConfig();
        private GuideSettingControl guideSettingControl1;

        /// <summary>
        /// Same object as GuideSettingControl.G once OnLoad or Default has run; SaveToXML reads G,
        /// so edits made through this field are what gets saved.
        /// </summary>
        private BRITEZA.XTrend.Data.Guide mg = null;
        private Label jLabel3;
        private GroupBox groupBox1;
        private Label jLabel4;

        /// <summary>
        /// Full type name of the indicator, used both to create it by reflection and as the element
        /// name in Data.xml.
        /// </summary>
        private string typeName;

        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 构造函数

        /// <summary>
        /// 初始化类<see cref="FrmGuideItemSetting"/>的新实例。
        /// </summary>
        public FrmGuideItemSetting()
        {
            this.InitializeComponent();
            this.sd = Custom.Data.SecurityID;
            this.securityExchange = Custom.Data.SecurityExchange;
            // For example, exchange 1 and security ID "600000" give "1600000".
            this.id = string.Format("{0}{1}",securityExchange.ToString(), this.sd);
            // Writes the shared static, so every GuideDataConfig sees this type name once any of
            // these forms has been constructed.
            GuideDataConfig.typeName = "BRITEZA.XTrend.Data.MACD";
            this.typeName = GuideDataConfig.typeName;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// DataInit:在OnLoad事件中初始化窗口数据
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Text = Custom.Data.SED.CurrentStaticInfo.Symbol + "[" + this.id + "]指标参数设置";
            // This drops the first 16 characters, which must exist or Remove throws. For example,
            // "BRITEZA.XTrend.Data.MACD" becomes "Data.MACD".
            this.groupBox1.Text = this.typeName.Remove(0,16) + "指标";
            // Shows the saved values when an entry exists, otherwise the defaults of a new
            // instance, and sets GuideSettingControl.G to that instance.
            this.guideSettingControl1.ShowLockParameter(this.id, typeName);
            this.mg = GuideSettingControl.G;
           
        }
        #endregion

        #region 事件处理程序

        /// <summary>
        /// 参数锁定。
        /// </summary>
        /// <param name="sender">触发事件的对象。</param>
        /// <param name="e">参数</param>
        private void bntLock_Click(object sender, EventArgs e)
        {
            // An existing entry blocks saving; SaveToXML always appends, so saving again would add
            // a second element of the same type.
            if(this.mc.IsLock(id,this.typeName)) 
            {
                MessageBox.Show("股票已被锁定，须解锁后操作");
            }
            else
            {
                if (this.mg != null)
                {
                    foreach (Control ctl in this.guideSettingControl1.Controls)
                    {
                        // Exact type match: the rows live in GuideSettingControl's Panel, and a
                        // subclass of Panel or itemParameter would be skipped.
                        if (ctl.GetType().Equals(typeof(Panel)))
                        {
                            // Items are rebuilt from the rows in the panel's Controls order, which
                            // then becomes the saved index order.
                            this.mg.Items.Clear();
                            foreach (Control gpc in ctl.Controls)
                            {
                                if (gpc.GetType().Equals(typeof(itemParameter)))
                                {
                                    itemParameter ip = gpc as itemParameter;
                                    BRITEZA.XTrend.Data.GuideItem gi = new BRITEZA.XTrend.Data.GuideItem();
                                    gi.Color = ip.color;
                                    gi.LineType = this.mc.revertString(ip.LineType);
                                    gi.FormulaData.Name = ip.parameterName;
                                    gi.FormulaData.InitParameters(ip.GetParms());
                                    this.mg.Items.Add(gi);

                                }
                                // For every child checked, the panel's direct children are scanned
                                // again, and any FormulaParmsControl found there supplies the
                                // guide-wide parameters.
                                foreach (Control panctl in ctl.Controls)
                                {
                                    if (panctl.GetType().Equals(typeof(FormulaParmsControl)))
                                    {
                                        FormulaParmsControl fpc = panctl as FormulaParmsControl;

                                        this.mg.InitParameters(fpc.GetParms());
                                    }

                                }

                            }


                        }
                    }
                }
                // Saves whatever GuideSettingControl.G holds; when it is null, an element without
                // attributes is appended, which IsLock still counts as locked.
                this.mc.SaveToXML(id, typeName);
                MessageBox.Show("该股票被锁定");
            }
            
        }

        /// <summary>
        /// 解锁。
        /// </summary>
        /// <param name="sender">触发事件的对象。</param>
        /// <param name="e">参数</param>
        private void bntUnlock_Click(object sender, EventArgs e)
        {
            
            // With no saved entry nothing happens and no message is shown.
            if(this.mc.IsLock(id,this.typeName))
            {
                this.mc.DeleteData(id,this.typeName);
                MessageBox.Show("该股票被解锁");
            }
        }

        /// <summary>
        /// 默认参数。
        /// </summary>
        /// <param name="sender">触发事件的对象。</param>
        /// <param name="e">参数</param>
        private void bntDefault_Click(object sender, EventArgs e)
        {
            foreach (Control ctl in this.guideSettingControl1.Controls)
            {
                if (ctl.GetType().Equals(typeof(Panel)))
                {
                    Panel p = ctl as Panel;
                    // Empties the rows panel; ShowUnlockParameter then refills it.
                    p.Controls.Clear();
                }
            }
            this.guideSettingControl1.ShowUnlockParameter(this.id, typeName);
            // Must be refreshed because ShowUnlockParameter replaces G with a new instance;
            // otherwise a later Lock would edit the old object while SaveToXML saves the new one.
            this.mg = GuideSettingControl.G;
            // Deletes any saved entry, so after Default the security counts as unlocked.
            this.mc.DeleteData(this.id, this.typeName);
            }

        /// <summary>
        /// 关闭窗体。
        /// </summary>
        /// <param name="sender">触发事件的对象。</param>
        /// <param name="e">参数</param>
        private void bntCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown modally, setting DialogResult closes it.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 清理资源

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果托管资源应被清理,则为true;否则,为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bntLock = new System.Windows.Forms.Button();
            this.bntUnlock = new System.Windows.Forms.Button();
            this.bntDefault = new System.Windows.Forms.Button();
            this.bntCancel = new System.Windows.Forms.Button();
            this.jLabel1 = new System.Windows.Forms.Label();
            this.jLabel2 = new System.Windows.Forms.Label();
            this.jLabel3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jLabel4 = new System.Windows.Forms.Label();
            this.guideSettingControl1 = new BRITEZA.XTrend.Plugs.GuideSettingControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bntLock
            // 
            this.bntLock.BackColor = System.Drawing.Color.Transparent;
            this.bntLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntLock.Location = new System.Drawing.Point(19, 211);
            this.bntLock.Name = "bntLock";
            this.bntLock.Size = new System.Drawing.Size(75, 23);
            this.bntLock.TabIndex = 1;
            this.bntLock.Text = "锁定";
            this.bntLock.UseVisualStyleBackColor = false;
            this.bntLock.Click += new System.EventHandler(this.bntLock_Click);
            // 
            // bntUnlock
            // 
            this.bntUnlock.BackColor = System.Drawing.Color.Transparent;
            this.bntUnlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntUnlock.Location = new System.Drawing.Point(100, 212);
            this.bntUnlock.Name = "bntUnlock";
            this.bntUnlock.Size = new System.Drawing.Size(75, 23);
            this.bntUnlock.TabIndex = 2;
            this.bntUnlock.Text = "解锁";
            this.bntUnlock.UseVisualStyleBackColor = false;
            this.bntUnlock.Click += new System.EventHandler(this.bntUnlock_Click);
            // 
            // bntDefault
            // 
            this.bntDefault.BackColor = System.Drawing.Color.Transparent;
            this.bntDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntDefault.Location = new System.Drawing.Point(181, 212);
            this.bntDefault.Name = "bntDefault";
            this.bntDefault.Size = new System.Drawing.Size(75, 23);
            this.bntDefault.TabIndex = 3;
            this.bntDefault.Text = "默认选项";
            this.bntDefault.UseVisualStyleBackColor = false;
            this.bntDefault.Click += new System.EventHandler(this.bntDefault_Click);
            // 
            // bntCancel
            // 
            this.bntCancel.BackColor = System.Drawing.Color.Transparent;
            this.bntCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntCancel.Location = new System.Drawing.Point(263, 212);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(75, 23);
            this.bntCancel.TabIndex = 4;
            this.bntCancel.Text = "关闭";
            this.bntCancel.UseVisualStyleBackColor = false;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // jLabel1
            // 
            this.jLabel1.AutoSize = true;
            this.jLabel1.BackColor = System.Drawing.Color.Transparent;
            this.jLabel1.Location = new System.Drawing.Point(232, 26);
            this.jLabel1.Name = "jLabel1";
            this.jLabel1.Size = new System.Drawing.Size(29, 12);
            this.jLabel1.TabIndex = 5;
            this.jLabel1.Text = "参数";
            // 
            // jLabel2
            // 
            this.jLabel2.AutoSize = true;
            this.jLabel2.BackColor = System.Drawing.Color.Transparent;
            this.jLabel2.Location = new System.Drawing.Point(187, 26);
            this.jLabel2.Name = "jLabel2";
            this.jLabel2.Size = new System.Drawing.Size(29, 12);
            this.jLabel2.TabIndex = 6;
            this.jLabel2.Text = "颜色";
            // 
            // jLabel3
            // 
            this.jLabel3.AutoSize = true;
            this.jLabel3.BackColor = System.Drawing.Color.Transparent;
            this.jLabel3.Location = new System.Drawing.Point(118, 26);
            this.jLabel3.Name = "jLabel3";
            this.jLabel3.Size = new System.Drawing.Size(29, 12);
            this.jLabel3.TabIndex = 8;
            this.jLabel3.Text = "线型";
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.jLabel4);
            this.groupBox1.Controls.Add(this.guideSettingControl1);
            this.groupBox1.Controls.Add(this.jLabel2);
            this.groupBox1.Controls.Add(this.jLabel3);
            this.groupBox1.Controls.Add(this.jLabel1);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 205);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // jLabel4
            // 
            this.jLabel4.AutoSize = true;
            this.jLabel4.BackColor = System.Drawing.Color.Transparent;
            this.jLabel4.Location = new System.Drawing.Point(6, 26);
            this.jLabel4.Name = "jLabel4";
            this.jLabel4.Size = new System.Drawing.Size(41, 12);
            this.jLabel4.TabIndex = 9;
            this.jLabel4.Text = "参数名";
            // 
            // guideSettingControl1
            // 
            this.guideSettingControl1.AutoSize = true;
            this.guideSettingControl1.Location = new System.Drawing.Point(6, 42);
            this.guideSettingControl1.Name = "guideSettingControl1";
            this.guideSettingControl1.Size = new System.Drawing.Size(337, 143);
            this.guideSettingControl1.TabIndex = 7;
            // 
            // FrmGuideItemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(362, 238);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.bntDefault);
            this.Controls.Add(this.bntUnlock);
            this.Controls.Add(this.bntLock);
            this.Location = new System.Drawing.Point(9, 26);
            this.MaximizeBox = true;
            this.MaximumSize = new System.Drawing.Size(368, 262);
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(368, 262);
            this.Name = "FrmGuideItemSetting";
            this.Text = "FrmGuideItemSetting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



       
    }
}
