/*
 * Builds a horizontal row of clickable text labels from Items and tracks one current label,
 * colored with ActiveColor while the others use the control's ForeColor. Items must be set and
 * Init called before anything shows; Init disposes the old labels, builds new ones and makes the
 * first one current without raising ItemClick. A click goes from label_Click to SetCurrent, which
 * recolors through Highlight and raises ItemClick with the index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.GDI;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 文字按钮工具栏：一排文字项，当前项以 ActiveColor 显示，点击触发 ItemClick
    /// </summary>
    public class JButtonToolbar : UserControl
    {
        public event EventHandler<ItemEventArgs> ItemClick;

        private string[] items;
        private object[] tags;
        private Color activeColor = Color.Red;
        /// <summary>
        /// Index into labels of the highlighted label, or -1 when there are none; Highlight
        /// compares every label index against it.
        /// </summary>
        private int current = -1;
        /// <summary>
        /// Labels created by the latest Init; RemoveLabels disposes them, so entries don't survive
        /// a rebuild or Clear.
        /// </summary>
        private List<Label> labels = new List<Label>();

        /// <summary>
        /// 各项文字，设置后调用 Init 生效
        /// </summary>
        public string[] Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// 各项附带的值，与 Items 一一对应
        /// </summary>
        public object[] Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        /// <summary>
        /// 当前项的颜色
        /// </summary>
        public Color ActiveColor
        {
            get { return activeColor; }
            set
            {
                activeColor = value;
                // Recolors at once; with no labels the loop simply does nothing.
                this.Highlight();
            }
        }

        /// <summary>
        /// 按 Items 重建各项，第一项为当前项（不触发 ItemClick）
        /// </summary>
        public void Init()
        {
            this.SuspendLayout();
            // Removing and disposing the old labels first keeps repeated Init calls from stacking
            // controls.
            this.RemoveLabels();
            int x = 0;
            if (items != null)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    Label label = new Label();
                    label.AutoSize = true;
                    label.Text = items[i];
                    // The index stored here is what label_Click casts back to int for SetCurrent.
                    label.Tag = i;
                    label.Cursor = Cursors.Hand;
                    label.BackColor = Color.Transparent;
                    // Centers the label vertically: a 30px toolbar and a 12px label give y = 9,
                    // and a label taller than the control is clamped to 0.
                    label.Location = new Point(x, Math.Max(0, (this.Height - label.PreferredHeight) / 2));
                    label.Click += new EventHandler(this.label_Click);
                    // Lays labels out left to right with a 6px gap; widths 30 and 40 leave x = 82,
                    // trailing gap included.
                    x += label.PreferredWidth + 6;
                    labels.Add(label);
                    this.Controls.Add(label);
                }
            }
            // Sets the first item directly instead of through SetCurrent, so no ItemClick fires
            // during Init.
            current = labels.Count > 0 ? 0 : -1;
            this.Highlight();
            if (this.AutoSize)
            {
                // Max keeps the width at 1 when there are no items.
                this.Width = Math.Max(x, 1);
            }
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 清除所有项
        /// </summary>
        public void Clear()
        {
            items = null;
            tags = null;
            current = -1;
            this.RemoveLabels();
        }

        /// <summary>
        /// 选中指定项并触发 ItemClick；超出范围的下标不起作用
        /// </summary>
        public void SetCurrent(int index)
        {
            // Ignores -1 and any index past the last label, which after Clear means every index.
            if (index < 0 || index >= labels.Count)
            {
                return;
            }
            current = index;
            this.Highlight();
            if (this.ItemClick != null)
            {
                this.ItemClick(this, new ItemEventArgs(index));
            }
        }

        private void label_Click(object sender, EventArgs e)
        {
            this.SetCurrent((int)((Label)sender).Tag);
        }

        private void Highlight()
        {
            for (int i = 0; i < labels.Count; i++)
            {
                labels[i].ForeColor = i == current ? activeColor : this.ForeColor;
            }
        }

        private void RemoveLabels()
        {
            foreach (Label label in labels)
            {
                this.Controls.Remove(label);
                label.Dispose();
            }
            labels.Clear();
        }
    }
}
