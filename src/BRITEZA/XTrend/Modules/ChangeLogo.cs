/*
 * A small box with two stacked rows that show an up value and a down value, each followed by an
 * arrow. Clicking a row raises the matching public event. Init rebuilds both labels on every call,
 * so the table holds just the two labels from the latest call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class ChangeLogo : UserControl
    {
        public event EventHandler UpChangedStocks;
        public event EventHandler DownChangedStocks;

        public ChangeLogo()
        {
            InitializeComponent();
        }

        public void Init(string up,string down)
        {
            // Clearing first keeps repeated Init calls from adding labels beyond the two rows set
            // up in the designer.
            this.tableLPChangeStocks.Controls.Clear();
            
            Label upLabel = new Label();
            upLabel.ForeColor = Color.Black;
            upLabel.TextAlign = ContentAlignment.MiddleCenter;
            upLabel.Dock = DockStyle.Fill;
            // For example, an up value of "12" is shown as "12▲"; the down label below does the
            // same with "▼".
            upLabel.Text = string.Format("{0}{1}", up, "▲");
            upLabel.Click += delegate(object sender, EventArgs args) 
            {
                if (this.UpChangedStocks != null)
                {
                    // Subscribers receive the clicked label as sender, not this control.
                    this.UpChangedStocks(sender, args);
                }
            };

            Label downLabel = new Label();
            downLabel.ForeColor = Color.Black;
            downLabel.TextAlign = ContentAlignment.MiddleCenter;
            downLabel.Dock = DockStyle.Fill;
            downLabel.Text = string.Format("{0}{1}", down, "▼");
            downLabel.Click += delegate(object sender, EventArgs args)
            {
                if (this.DownChangedStocks != null)
                {
                    this.DownChangedStocks(sender, args);
                }
            };
          
            this.tableLPChangeStocks.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            // Neither label is given a cell position, so with one column and RowCount = 2 the up
            // label fills the top row and the down label the bottom one.
            this.tableLPChangeStocks.Controls.Add(upLabel);
            this.tableLPChangeStocks.Controls.Add(downLabel);
        }
    }
}
