/*
 * User control that builds one editing row per indicator item, plus an optional row for guide-wide
 * parameters, from either a default instance or saved settings. Both Show methods replace the
 * static guide field, exposed as G. The settings form and GuideDataConfig.SaveToXML both read G,
 * so whichever Show call ran last decides what gets saved. Each row is an itemParameter filled
 * with the item's name, parameters, color and line-type text.
 */
namespace BRITEZA.XTrend.Plugs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
  
    using BRITEZA.XTrend.Data;

    /// <summary>
    /// 指标参数设置窗体中的UI设置处理，入口函数等
    /// </summary>
    public class GuideSettingControl : System.Windows.Forms.UserControl
    {
        #region 声明变量
        /// <summary>
        /// Holds the item rows and, when there are guide-wide parameters, jPanel1; the settings
        /// form finds it as the Panel among this control's children.
        /// </summary>
        private System.Windows.Forms.Panel GuidePanel;
        private itemParameter itemParameter;
        private FormulaParmsControl formulaParmsControl;
        private System.Windows.Forms.Label labelParameter;
        /// <summary>
        /// Not added to any parent in InitializeComponent, so it appears only when a Show method
        /// adds it to GuidePanel.
        /// </summary>
        private System.Windows.Forms.Panel jPanel1;
        private FormulaParmsControl formulaParmsControl1;

        //全局变量 指标类型
        static private BRITEZA.XTrend.Data.Guide guide = null;
       //GuideDataConfig初始化
          private GuideDataConfig guideConfig = new GuideDataConfig();

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化类<see cref="GuideSettingControl"/>的新实例。
        /// </summary>
        public GuideSettingControl()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}

       
        /// <summary>
        /// 获取或设置 当前指标类型。
        /// </summary>
        public static XTrend.Data.Guide G
        {
            // One value shared by all instances of this control.
            get { return GuideSettingControl.guide; }
            set { GuideSettingControl.guide = value; }
        }
        #endregion

        #region 公共方法
    
        /// <summary>
        /// LoadXML: 载入非锁定参数。
        /// </summary>
        public void ShowUnlockParameter(string id, string typeName)
        {
            //加载含指标各项的类
            guide = Assembly.GetAssembly(typeof(XTrend.Data.Guide)).CreateInstance(typeName) as XTrend.Data.Guide;

            // If the type cannot be created, G becomes null and the panel keeps its previous rows
            // and label.
            if (guide != null)
            {

                // Fills the guide-wide editor from guide.Parameters before any rows are built.
                this.formulaParmsControl1.Init(guide.Parameters);

                // Removes the designer's sample row and any earlier rows before the new ones are
                // added.
                this.GuidePanel.Controls.Clear();

                foreach (XTrend.Data.GuideItem item in guide.Items)
                {

                    itemParameter ic = new itemParameter();
                    this.GuidePanel.Controls.Add(ic);
                    ic.parameterName = item.FormulaData.Name;
                    ic.InitParameters(item.FormulaData.Parameters);
                    ic.color = item.Color;
                    // A line type absent from the shared map gives a null string here.
                    ic.LineType = guideConfig.revertGuideLineType(item.LineType);

                    ic.Dock = DockStyle.Bottom;
                }

                this.jPanel1.Controls.Add(this.formulaParmsControl1);
                this.jPanel1.Dock = DockStyle.Bottom;

                // For an indicator with no guide-wide parameters, the row is left out and the
                // label is cleared.
                if (guide.Parameters.Length != 0)
                {
                    this.labelParameter.Text = "全局参数";
                    this.GuidePanel.Controls.Add(this.jPanel1);

                }
                else
                {

                    this.labelParameter.Text = null;
                }
            }
        }

        /// <summary>
        /// LoadXML: 载入锁定参数
        /// </summary>
        public void ShowLockParameter(string id, string typeName)
        {
          
            // Returns the defaults when nothing is saved for this key and type, so this also works
            // for unlocked securities.
            guide = guideConfig.LoadFromXML(id, typeName);
            
            if (guide != null)
            {

               
                this.formulaParmsControl1.Init(guide.Parameters);

                this.GuidePanel.Controls.Clear();

                foreach (XTrend.Data.GuideItem item in guide.Items)
                {

                    itemParameter ic = new itemParameter();
                    this.GuidePanel.Controls.Add(ic);
                    ic.parameterName = item.FormulaData.Name;
                    ic.InitParameters(item.FormulaData.Parameters);
                    ic.color = item.Color;
                    ic.LineType = guideConfig.revertGuideLineType(item.LineType);

                    ic.Dock = DockStyle.Bottom;
                }

                this.jPanel1.Controls.Add(this.formulaParmsControl1);
                this.jPanel1.Dock = DockStyle.Bottom;

                if (guide.Parameters.Length != 0)
                {
                    this.labelParameter.Text = "全局参数";
                    this.GuidePanel.Controls.Add(this.jPanel1);

                }
                else
                {
                    this.labelParameter.Text = null;

                }
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.formulaParmsControl1 = new BRITEZA.XTrend.Plugs.FormulaParmsControl();
            this.labelParameter = new System.Windows.Forms.Label();
            this.GuidePanel = new System.Windows.Forms.Panel();
            this.itemParameter = new BRITEZA.XTrend.Plugs.itemParameter();
            this.formulaParmsControl = new BRITEZA.XTrend.Plugs.FormulaParmsControl();
            this.jPanel1.SuspendLayout();
            this.GuidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // jPanel1
            // 
            this.jPanel1.AutoSize = true;
            this.jPanel1.BackColor = System.Drawing.Color.Transparent;
            this.jPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jPanel1.Controls.Add(this.formulaParmsControl1);
            this.jPanel1.Controls.Add(this.labelParameter);
            this.jPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.jPanel1.Location = new System.Drawing.Point(0, 56);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(315, 28);
            this.jPanel1.TabIndex = 5;
            // 
            // formulaParmsControl1
            // 
            this.formulaParmsControl1.AutoSize = true;
            this.formulaParmsControl1.Location = new System.Drawing.Point(55, 3);
            this.formulaParmsControl1.Name = "formulaParmsControl1";
            this.formulaParmsControl1.Size = new System.Drawing.Size(62, 22);
            this.formulaParmsControl1.TabIndex = 5;
            // 
            // labelParameter
            // 
            this.labelParameter.AutoSize = true;
            this.labelParameter.BackColor = System.Drawing.Color.Transparent;
            this.labelParameter.Location = new System.Drawing.Point(-2, 8);
            this.labelParameter.Name = "labelParameter";
            this.labelParameter.Size = new System.Drawing.Size(47, 12);
            this.labelParameter.TabIndex = 4;
            this.labelParameter.Text = "jLabel1";
            // 
            // GuidePanel
            // 
            this.GuidePanel.AutoSize = true;
            this.GuidePanel.BackColor = System.Drawing.Color.Transparent;
            this.GuidePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GuidePanel.Controls.Add(this.itemParameter);
            this.GuidePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GuidePanel.Location = new System.Drawing.Point(0, 0);
            this.GuidePanel.Name = "GuidePanel";
            this.GuidePanel.Size = new System.Drawing.Size(315, 30);
            this.GuidePanel.TabIndex = 0;
            // 
            // itemParameter
            // 
            this.itemParameter.AutoSize = true;
            this.itemParameter.color = System.Drawing.Color.Transparent;
            this.itemParameter.LineType = "曲折线";
            this.itemParameter.Location = new System.Drawing.Point(7, 3);
            this.itemParameter.Name = "itemParameter";
            this.itemParameter.parameterName = "jLabel1";
            this.itemParameter.Size = new System.Drawing.Size(302, 24);
            this.itemParameter.TabIndex = 2;
            // 
            // formulaParmsControl
            // 
            this.formulaParmsControl.AutoSize = true;
            this.formulaParmsControl.Location = new System.Drawing.Point(309, 0);
            this.formulaParmsControl.Name = "formulaParmsControl";
            this.formulaParmsControl.Size = new System.Drawing.Size(0, 28);
            this.formulaParmsControl.TabIndex = 3;
            // 
            // GuideSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.GuidePanel);
            this.Name = "GuideSettingControl";
            this.Size = new System.Drawing.Size(315, 84);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.GuidePanel.ResumeLayout(false);
            this.GuidePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
