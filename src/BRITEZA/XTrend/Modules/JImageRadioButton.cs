/*
 * Image-only radio button whose background is ImageCheck when checked and ImageNormal otherwise,
 * redrawn by ShowImage whenever the state or either image changes. Setting Check to true clears
 * every other JImageRadioButton in the same parent, while setting it to false affects only this
 * one. A click checks the button before the base Click handling runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 图片单选按钮：选中时显示 ImageCheck，否则显示 ImageNormal；单击选中自己，并取消同一容器中
    /// 其他图片单选按钮的选中。
    /// </summary>
    public class JImageRadioButton : UserControl
    {
        private bool check = false;
        private Image imageCheck = null;
        private Image imageNormal = null;

        public JImageRadioButton()
        {
            // Lets BackColor be transparent so the parent shows around the images, and
            // double-buffers painting.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Check
        {
            get { return this.check; }
            set
            {
                this.check = value;
                // A button with no parent yet clears no siblings, so two buttons checked before
                // being added both stay checked.
                if (value && this.Parent != null)
                {
                    foreach (Control c in this.Parent.Controls)
                    {
                        JImageRadioButton rb = c as JImageRadioButton;
                        if (rb != null && rb != this && rb.check)
                        {
                            // Writes the sibling's field rather than its Check property so the
                            // sibling doesn't scan the parent again.
                            rb.check = false;
                            rb.ShowImage();
                        }
                    }
                }
                this.ShowImage();
            }
        }

        /// <summary>
        /// 选中时的图片
        /// </summary>
        public Image ImageCheck
        {
            get { return this.imageCheck; }
            set
            {
                this.imageCheck = value;
                this.ShowImage();
            }
        }

        /// <summary>
        /// 未选中时的图片
        /// </summary>
        public Image ImageNormal
        {
            get { return this.imageNormal; }
            set
            {
                this.imageNormal = value;
                this.ShowImage();
            }
        }

        private void ShowImage()
        {
            // A null image for the current state leaves no background image.
            this.BackgroundImage = this.check ? this.imageCheck : this.imageNormal;
        }

        /// <summary>
        /// The button is checked before the Click handlers run, so they see it checked.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            this.Check = true;
            base.OnClick(e);
        }
    }
}
