/*
 * Shows one guide's items as itemParameter rows inside guidePanel and lets a row be dragged with
 * the left mouse button. ShowDefaultParameter and ShowLockParameter both clear the panel, create
 * the guide from its full type name, store it in the static G and add one row per item;
 * ShowLockParameter first swaps in the guide that guideDataConfig.LoadLook returns. Because G is
 * static, every caller sees the guide shown last by any instance. Drag state in offsetX, offsetY
 * and newPanelY passes from MouseDown through MouseMove to MouseUp.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data ;

namespace BRITEZA.XTrend.Modules
{
    public partial class GuideSettingControl : JUserControl
    {
        //缺省
        private Hashtable parmsTable = new Hashtable();

        /// <summary>
        /// Starts as an empty Guide. Each Show call replaces it before building rows, and
        /// FrmGuideManage reads it right after ShowLockParameter, both to fill its text boxes and
        /// to save edits.
        /// </summary>
        public static Guide G = new Guide();

        //缺省
        public void ShowDefaultParameter(string guideTypeName)
        {
            //清除面板
            guidePanel.Controls.Clear();
            // The created guide gets its colors from ColorCollection before its items are turned
            // into rows.
            Guide guide = Guide.Create(guideTypeName);
            //设置图标属性
            guide.ColorCollection();
            // G changes before any row exists, so it already holds the new guide even if building
            // a row fails.
            G = guide;
            // j is the zero-based item index. It keys the parmsTable lookup and becomes the row's
            // Index, so row j matches guide.Items[j].
            int j = 0;
            foreach (GuideItem guideItem in guide.Items)
            {
                //实例 
                itemParameter parameter = new itemParameter(guideItem.FormulaData, guideItem);
                // Every row takes the guide's Name, not its item's formula name. FrmGuideManage
                // later copies this value into both name fields of each rebuilt item.
                parameter.parameterName = guide.Name;
                //加载参数要求
                parameter.control1.IsVisible = guide.IsVisible;
                parameter.control2.IsVisible = guide.IsVisible;
                parameter.control3.IsVisible = guide.IsVisible;
                parameter.control4.IsVisible = guide.IsVisible;
                parameter.control5.IsVisible = guide.IsVisible;
                parameter.control6.IsVisible = guide.IsVisible;

                //设置参数
                if (parmsTable.Count > 0)
                {
                    // A Hashtable matches keys by Equals, so only boxed int keys equal to j apply;
                    // a long 0 or a string "0" never matches row 0.
                    if (parmsTable.ContainsKey(j))
                    {
                        parameter.SetParms((Hashtable)parmsTable[j]);

                    }
                }

                // The text box and the slider box of all six controls share one GotFocus handler.
                parameter.control1.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control2.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control3.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control4.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control5.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control6.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);


                parameter.control1.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control2.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control3.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control4.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control5.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control6.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);


                parameter.SelectedLineType += new EventHandler(SelectedLineType);
                // Every row gets the same location (1, 12) and size 350 by 50 regardless of j; its
                // Name is the item's formula name.
                parameter.Location = new Point(1, 12);
                parameter.Name = guideItem.FormulaData.Name;
                parameter.Size = new Size(350, 50);
                parameter.ResumeLayout(false);
                parameter.Index = j;
                // The tooltip text is the formula name and a fixed caption, then CRLF, then the
                // item's FormulaDataDescription.
                parameter.SetToolTip(
                   parameter,
                   guideItem.FormulaData.Name + "指标的描述如下：" + "\r\n" + guideItem.FormulaDataDescription
                );
                guidePanel.Controls.Add(parameter);

                j++;



            }

        }
        /// <summary>
        /// G is assigned the guide that LoadLook returns for the created guide's name; the rows are
        /// built from that loaded guide's items and name.
        /// </summary>
        public void ShowLockParameter(string guideTypeName)
        {
            //清除面板
            guidePanel.Controls.Clear();
            Guide guide = Guide.Create(guideTypeName);

            //设置图标属性

            guide.ColorCollection();
            

            guide = guideDataConfig.LoadLook(guide.Name);
            G = guide;


            int j = 0;
            foreach (GuideItem guideItem in guide.Items)
            {
                //实例 
                itemParameter parameter = new itemParameter(guideItem.FormulaData, guideItem);
                parameter.parameterName = guide.Name;
                //加载参数要求
                parameter.control1.IsVisible = guide.IsVisible;
                parameter.control2.IsVisible = guide.IsVisible;
                parameter.control3.IsVisible = guide.IsVisible;
                parameter.control4.IsVisible = guide.IsVisible;
                parameter.control5.IsVisible = guide.IsVisible;
                parameter.control6.IsVisible = guide.IsVisible;

                //设置参数
                if (parmsTable.Count > 0 && parmsTable[0] != null)
                {
                    // Unlike ShowDefaultParameter, this path also needs a non-null entry under key
                    // 0. The Hashtable indexer returns null for a missing key, so a table without
                    // key 0 changes no row.
                    if (parmsTable.ContainsKey(j))
                    {
                        parameter.SetParms((Hashtable)parmsTable[j]);

                    }
                }

                parameter.control1.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control2.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control3.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control4.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control5.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control6.txtContent.GotFocus += new EventHandler(txtContent_GotFocus);


                parameter.control1.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control2.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control3.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control4.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control5.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);
                parameter.control6.txtslider.GotFocus += new EventHandler(txtContent_GotFocus);


                parameter.SelectedLineType += new EventHandler(SelectedLineType);
                parameter.Location = new Point(1, 12);
                parameter.Name = guideItem.FormulaData.Name;
                parameter.Size = new Size(350, 50);
                parameter.ResumeLayout(false);
                parameter.Index = j;

                parameter.SetToolTip(
                 parameter,
                 guideItem.FormulaData.Name + "指标的描述如下：" + "\r\n" + guideItem.FormulaDataDescription
              );


                guidePanel.Controls.Add(parameter);

                j++;



            }

        }
        //缺省
        public void SetDefaultLineTypeList()
        {
        }


        /// <summary>
        /// The parent control's Text mirrors a box's contents each time that box gains focus. The
        /// sender must be a TextBox, or the cast throws.
        /// </summary>
        void txtContent_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).Parent.Text = ((TextBox)sender).Text;

        }

        // Variables
        int offsetX, offsetY;// 记录移动面板时的偏移量
        int panelY;// 移动面板的Y轴坐标
        /// <summary>
        /// Holds the last unclamped Y from MouseMove; the location actually applied is the clamped
        /// value.
        /// </summary>
        int newPanelY;// 更新后的Y轴坐标

        // Methods
        #region 事件处理程序
        // 鼠标按下事件
        void control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Layout on this control and on its parent stays suspended from this press until
            // MouseUp resumes it.
            if (e.Button == MouseButtons.Left)// 确定拖动操作使用鼠标左键
            {
                SuspendLayout();// 暂停布局逻辑

                Control panel = (Control)sender;

                Parent.SuspendLayout();

                if (this.guidePanel.Controls.Count != 0)
                {
                    for (int i = 0; i < this.guidePanel.Controls.Count; i++)
                    {
                        // Each row is set 20 pixels narrower than guidePanel; with guidePanel 590
                        // wide, each row becomes 570 wide.
                        this.guidePanel.Controls[i].Width = this.guidePanel.Width - 20;
                    }
                }
                // 记录鼠标指针的X轴、Y轴坐标的偏移量
                offsetX = Control.MousePosition.X - panel.Location.X;
                // With the cursor at (400, 300) over a row at (1, 12), the offsets are (399, 288).
                // MouseMove subtracts them to keep the grab point under the cursor, so a cursor at
                // (400, 350) puts the row at (1, 62) before clamping.
                offsetY = Control.MousePosition.Y - panel.Location.Y;
            }
        }


        // 鼠标移动事件
        void control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Each coordinate is pinned between the parent's near edge and its far edge minus
                // the row size. With Top 0, Bottom 516 and a row 50 high, a Y of 600 becomes 466
                // and a Y of -10 becomes 0.
                Control panel = (Control)sender;
                // 确定新的X轴坐标
                int newPanelX = Control.MousePosition.X - offsetX;
                // 确定新的Y轴坐标
                newPanelY = Control.MousePosition.Y - offsetY;
                // 确保面板的移动范围被限制在容纳它的容器之内
                panel.Location = new Point(
                    Math.Max(panel.Parent.Left, Math.Min(panel.Parent.Right - panel.Width, newPanelX)),
                    Math.Max(panel.Parent.Top, Math.Min(panel.Parent.Bottom - panel.Height, newPanelY))
                );
            }
        }

        // 鼠标离开事件
        void control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control panel = (Control)sender;

                // Passing false ends the suspension begun in MouseDown without forcing an
                // immediate layout pass.
                ResumeLayout(false);

                Parent.ResumeLayout(false);

                //处理判断是否移动成功的代码
                RelevantHigh(panel);

            }
        }
        #endregion
    }
}
