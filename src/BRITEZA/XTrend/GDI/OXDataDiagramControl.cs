/*
 * Wraps an OXDataDiagram in a chart control and exposes the diagram's settings as control
 * properties. Each property has no backing field and reads and writes straight through to the
 * Diagram instance, so the diagram holds the only copy of these values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.GDI
{
    public class OXDataDiagramControl : JStyleChart<OXDataDiagram>
    {
        private IContainer components = null;

        public OXDataDiagramControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 开始位置
        /// </summary>
        public int StartKLinePos
        {
            get { return this.Diagram.StartKLinePos; }
            set { this.Diagram.StartKLinePos = value; }
        }
  
        /// <summary>
        /// 结束位置
        /// </summary>
        public int EndKLinePos
        {

            get { return this.Diagram.EndKLinePos; }
            set { this.Diagram.EndKLinePos = value; }
        }
        /// <summary>
        /// 有效天数
        /// </summary>
        public int SignNum
        {
            get { return this.Diagram.SignNum; }
            set { this.Diagram.SignNum = value; }
        }
        /// <summary>
        /// 预测天数
        /// </summary>
        public int KNumber
        {
            get { return this.Diagram.KNumber; }
            set { this.Diagram.KNumber = value; }
        }

        /// <summary>
        /// 高低点偏移值
        /// </summary>
        public float OffsetPrice
        {
            get { return this.Diagram.OffsetPrice; }
            set { this.Diagram.OffsetPrice = value; }
        }

        /// <summary>
        /// 高低点提示信息
        /// </summary>
        public string PointMessage
        {
            get
            {
                return this.Diagram.PointMessage;
            }
             set
             {
                 this.Diagram.PointMessage = value;
             }
        }

        /// <summary>
        /// 当前K线信息
        /// </summary>
        public KLineData CurrentKLineData
        {
            get { return this.Diagram.CurrentKLineData; }
            set { this.Diagram.CurrentKLineData = value; }
        }


        /// <summary>
        /// The components container is disposed only on an explicit dispose and when it exists; the
        /// base class is always called afterwards to release the rest of the chart.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scales layout by font from a 6x12 base and sets the control name, with layout suspended
        /// so both settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OXDataDiagramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OXDataDiagramControl";
            this.ResumeLayout(false);

        }
    }
}
