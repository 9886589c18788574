/*
 * Specializes the generic JStyleChart for PriceDetailTipBase, adding only a designer component
 * container that the constructor creates and Dispose releases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.GDI
{
    public class PriceDetailTipControl : JStyleChart<PriceDetailTipBase>
    {
        private IContainer components = null;

        public PriceDetailTipControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container Dispose later frees and makes layout scale with the font.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
