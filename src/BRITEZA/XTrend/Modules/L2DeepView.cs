/*
 * A Windows Forms user control that lays itself out at 200 by 150 pixels with font-based scaling
 * and holds a TechAnalysisController given through a write-only property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    public class L2DeepView : UserControl
    {
        private TechAnalysisController techAnalysisController = null;
        [CreateNew]
        public TechAnalysisController TechAnalysisController { set { techAnalysisController = value; } }

        private IContainer components = null;

        public L2DeepView()
        {
            InitializeComponent();

        }

        public void Init()
        {

        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true, meaning a call from Dispose()
            // rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // L2DeepView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "L2DeepView";
            this.Size = new System.Drawing.Size(200, 150);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
