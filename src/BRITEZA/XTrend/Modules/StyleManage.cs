/*
 * Lets the user pick a stored colour scheme, edit it in a PropertyGrid with a live preview, and
 * then save it, save it under a new name, or delete it. One JStyle instance is shared by the grid
 * and the SchemeViewChart preview. Choosing a scheme reloads it from StyleConfig and redraws; grid
 * edits change it in place and only redraw; nothing reaches the file until Save or Save As. Save
 * and Delete are disabled for the five names of the default file, so those schemes can only be
 * copied with Save As.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Modules;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 样式管理控件
    /// </summary>
    public class StyleManage : JUserControl
    {
        /// <summary>
        /// Name of the scheme last loaded into style; btnSave_Click writes style back under this
        /// name.
        /// </summary>
        private string styleName;
        /// <summary>
        /// One instance is reused for every scheme. LoadFromXML refills it, and the grid and the
        /// preview both hold it, so grid edits are exactly what Save and Save As store.
        /// </summary>
        private JStyle style = new JStyle();
        private bool changed = false; //用于判断当前方案是否修改
        private System.Windows.Forms.GroupBox jGroupBox;
        private System.Windows.Forms.Label jLabel;
        private System.Windows.Forms.ComboBox cbColorScheme;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private SchemeViewChart schemeViewChart;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnDeleteStyle;
        private System.Windows.Forms.Button btnSave;
        private System.ComponentModel.IContainer components = null;

        public StyleManage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid handler here sets the flag to true and nothing in this class sets it back, so a
        /// caller that acts on it must clear it itself.
        /// </summary>
        public bool Changed
        {
            get
            {
                return this.changed;
            }
            set
            {
                this.changed = value;
            }
        }

        /// <summary>
        /// 配色方案名称
        /// </summary>
        public string StyleName
        {
            get
            {
                return this.styleName;
            }
        }

        /// <summary>
        /// 配色方案的具体样式
        /// </summary>
        public JStyle Style
        {
            get
            {
                return this.style;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The grid is bound before the scheme is loaded; it sees the loaded values because it
            // holds the same object.
            this.propertyGrid.SelectedObject = this.style;
            // Items are appended without clearing the list, so the combo matches the file only if
            // this runs once per control.
            LoadColorSchemes();

            string styleName = StyleConfig.GetCurrentStyleName();
            this.styleName = styleName;
            // The text is written into the combo's edit area, and the scheme itself is loaded by
            // the lines below rather than through the selection handler.
            this.cbColorScheme.SelectedText = styleName;

            // If no scheme is marked current, styleName is null and GetStyle returns null, which
            // is what LoadFromXML then receives.
            this.style.LoadFromXML(StyleConfig.GetStyle(styleName));
            this.schemeViewChart.InitStyle(style);
            this.schemeViewChart.Draw();

            // These five names match the schemes the default file is built with. The same list
            // appears in the selection handler, and both must change together with the default XML
            // in StyleConfig.
            if (styleName == "缺省" || styleName == "黑色经典" || styleName == "紫色浪漫" || styleName == "蓝色经典" || styleName == "浅色淡雅")
            {
                this.btnDeleteStyle.Enabled = false;
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnDeleteStyle.Enabled = true;
                this.btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// 加载配色方案
        /// </summary>
        private void LoadColorSchemes()
        {
            List<string> styleNames = StyleConfig.GetAllStyles();
            foreach (string styleName in styleNames)
            {
                this.cbColorScheme.Items.Add(styleName);
            }
        }

        /// <summary>
        /// 选择配色方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbColorScheme_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs when the user chooses a scheme and also when code sets SelectedIndex after Save
            // As and Delete.
            string styleName = this.cbColorScheme.SelectedItem.ToString();

            // 加载配色
            this.style.LoadFromXML(StyleConfig.GetStyle(styleName));
            this.schemeViewChart.InitStyle(style);
            this.schemeViewChart.Draw();
            // Assigning the object again makes the grid show the values just loaded into it.
            this.propertyGrid.SelectedObject = this.style;

            // Updated only after loading, so btnSave targets the scheme that is on display.
            this.styleName = styleName;
            if (styleName == "缺省" || styleName == "黑色经典" || styleName == "紫色浪漫" || styleName == "蓝色经典" || styleName == "浅色淡雅")
            {
                this.btnDeleteStyle.Enabled = false;
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnDeleteStyle.Enabled = true;
                this.btnSave.Enabled = true;
            }

        }

        /// <summary>
        /// 属性值改变
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The grid has already written the new value into style, so redrawing from it is
            // enough; the file is unchanged until a save.
            this.schemeViewChart.InitStyle(style);
            this.schemeViewChart.Draw();
            changed = true;
        }



        /// <summary>
        /// 另存配色方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAs_Click(object sender, System.EventArgs e)
        {
            FrmSaveStyle frm = new FrmSaveStyle();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.StyleName != "")
                {
                    // addStyle ends true only when the entered name equals an existing one: it is
                    // reset on each pass and the loop breaks on the first match. The comparison is
                    // exact, so two names that differ only in case are both accepted.
                    bool addStyle = false;
                    List<string> styleNames = StyleConfig.GetAllStyles();
                    foreach (string styleName in styleNames)
                    {
                        addStyle = false;
                        if (frm.StyleName == styleName)
                        {
                            addStyle = true;
                            MessageBox.Show("有重名的颜色方案，不能添加！", "重名！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                    }

                    if (!addStyle)
                    {
                        // Stores the current edits under the new name at the end of the file, the
                        // same position the combo item takes next.
                        StyleConfig.AddColorScheme(frm.StyleName, this.style);
                        this.cbColorScheme.Items.Add(frm.StyleName);

                        // Selecting the new last item raises the selection handler. That reloads
                        // the scheme from the file and enables Save and Delete, because the name
                        // is not built-in.
                        this.cbColorScheme.SelectedIndex = this.cbColorScheme.Items.Count - 1;
                    }
                    else
                        return;

                }
                else
                {
                    MessageBox.Show("颜色方案名称不能为空，请重新输入！", "颜色方案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 删除配色方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteStyle_Click(object sender, System.EventArgs e)
        {
            // Works from the combo text rather than styleName, and refuses both the scheme marked
            // current in the file and an empty selection.
            if (this.cbColorScheme.Text == StyleConfig.GetCurrentStyleName() || this.cbColorScheme.Text == "")
                MessageBox.Show("不能删除当前正在使用的颜色方案！", "删除方案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                if (MessageBox.Show("是否要删除该颜色方案？", "删除方案", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The file is changed before the combo, so the item disappears only after the
                    // scheme is gone from the file.
                    StyleConfig.DeleteColorScheme(this.cbColorScheme.Text);
                    this.cbColorScheme.Items.Remove(this.cbColorScheme.SelectedItem);
                    // Index 0 is the first name from the file; selecting it reloads that scheme
                    // through the selection handler.
                    this.cbColorScheme.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 保存配色方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // styleName stays null only if neither OnLoad nor a selection has set it.
            if (styleName != null)
            {
                // Saving is a delete followed by an add, so the edited scheme moves to the end of
                // the file and gets a new element with only a name attribute.
                StyleConfig.DeleteColorScheme(styleName);
                StyleConfig.AddColorScheme(styleName, this.style);

                MessageBox.Show("已将更改保存在" + styleName + "方案中", "保存方案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("您没有选择需要修改的方案！", "保存方案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds components created by the designer; base.Dispose disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleManage));
            this.cbColorScheme = new System.Windows.Forms.ComboBox();
            this.jLabel = new System.Windows.Forms.Label();
            this.jGroupBox = new System.Windows.Forms.GroupBox();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnDeleteStyle = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.schemeViewChart = new BRITEZA.XTrend.Modules.SchemeViewChart();
            this.jGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbColorScheme
            // 
            this.cbColorScheme.FormattingEnabled = true;
            this.cbColorScheme.Location = new System.Drawing.Point(66, 370);
            this.cbColorScheme.Name = "cbColorScheme";
            this.cbColorScheme.Size = new System.Drawing.Size(79, 20);
            this.cbColorScheme.TabIndex = 2;
            this.cbColorScheme.SelectedIndexChanged += new System.EventHandler(this.cbColorScheme_SelectedIndexChanged);
            // 
            // jLabel
            // 
            this.jLabel.AutoSize = true;
            this.jLabel.BackColor = System.Drawing.Color.Transparent;
            this.jLabel.Location = new System.Drawing.Point(9, 373);
            this.jLabel.Name = "jLabel";
            this.jLabel.Size = new System.Drawing.Size(53, 12);
            this.jLabel.TabIndex = 1;
            this.jLabel.Text = "配色方案";
            // 
            // jGroupBox
            // 
            this.jGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.jGroupBox.Controls.Add(this.schemeViewChart);
            this.jGroupBox.Location = new System.Drawing.Point(304, 3);
            this.jGroupBox.Name = "jGroupBox";
            this.jGroupBox.Size = new System.Drawing.Size(311, 361);
            this.jGroupBox.TabIndex = 0;
            this.jGroupBox.TabStop = false;
            this.jGroupBox.Text = "方案预览";
            // 
            // propertyGrid
            // 
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(11, 3);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(285, 361);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveAs.Location = new System.Drawing.Point(230, 370);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(69, 23);
            this.btnSaveAs.TabIndex = 8;
            this.btnSaveAs.Text = "另存为...";
            this.btnSaveAs.UseVisualStyleBackColor = false;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnDeleteStyle
            // 
            this.btnDeleteStyle.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteStyle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteStyle.Enabled = false;
            this.btnDeleteStyle.Location = new System.Drawing.Point(305, 370);
            this.btnDeleteStyle.Name = "btnDeleteStyle";
            this.btnDeleteStyle.Size = new System.Drawing.Size(70, 23);
            this.btnDeleteStyle.TabIndex = 8;
            this.btnDeleteStyle.Text = "删除方案";
            this.btnDeleteStyle.UseVisualStyleBackColor = false;
            this.btnDeleteStyle.Click += new System.EventHandler(this.btnDeleteStyle_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(155, 370);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // schemeViewChart
            // 
            this.schemeViewChart.BackColor = System.Drawing.Color.Transparent;
            this.schemeViewChart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("schemeViewChart.BackgroundImage")));
            this.schemeViewChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schemeViewChart.Location = new System.Drawing.Point(3, 17);
            this.schemeViewChart.Name = "schemeViewChart";
            this.schemeViewChart.Size = new System.Drawing.Size(305, 341);
            this.schemeViewChart.TabIndex = 0;
            // 
            // StyleManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDeleteStyle);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.cbColorScheme);
            this.Controls.Add(this.jLabel);
            this.Controls.Add(this.jGroupBox);
            this.Name = "StyleManage";
            this.Size = new System.Drawing.Size(618, 399);
            this.jGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
