using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.IoC;
using static BRITEZA.XTrend.Common.Config;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    partial class HistoryMinuteLineView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( HistoryMinuteLineView ));
            this.minuteLineCombine = new MinuteLineCombine();
            this.SuspendLayout();
            // 
            // minuteLineCombine
            // 
            this.minuteLineCombine.BackColor = System.Drawing.Color.FromArgb(( (int)( ( (byte)( 236 ) ) ) ), ( (int)( ( (byte)( 233 ) ) ) ), ( (int)( ( (byte)( 216 ) ) ) ));
            this.minuteLineCombine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minuteLineCombine.Location = new System.Drawing.Point(0, 0);
            this.minuteLineCombine.Name = "minuteLineCombine";
            this.minuteLineCombine.Size = new System.Drawing.Size(650, 455);
            this.minuteLineCombine.TabIndex = 0;
            this.minuteLineCombine.TradeDate = "0";
            // 
            // HistoryMinuteLineView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 455);
            this.Controls.Add(this.minuteLineCombine);
            this.Icon = global::BRITEZA.XTrend.Modules.Properties.Resources.SHico;
            this.Name = "HistoryMinuteLineView";
            this.ResumeLayout(false);

        }
        #endregion

        private MinuteLineCombine minuteLineCombine;
    }
}
