namespace BRITEZA.XTrend.Modules {
    partial class SeatCombine {
        private System.Windows.Forms.Panel panelButtons;
        private JButtonToolbar jButtonToolbar;
        private System.Windows.Forms.Panel panelMain;
        private EliteSeat eliteSeat;
        private StarSeat starSeat;
        private SeatAnalysis seatAnalysis;
        private SeatSearch seatSearch;
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.jButtonToolbar = new JButtonToolbar();
            this.panelMain = new System.Windows.Forms.Panel();
            this.seatAnalysis = new BRITEZA.XTrend.Modules.SeatAnalysis();
            this.seatSearch = new BRITEZA.XTrend.Modules.SeatSearch();
            this.starSeat = new BRITEZA.XTrend.Modules.StarSeat();
            this.eliteSeat = new BRITEZA.XTrend.Modules.EliteSeat();
            this.panelButtons.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.panelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtons.Controls.Add(this.jButtonToolbar);
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(800, 35);
            this.panelButtons.TabIndex = 0;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.jButtonToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(0, 0);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(798, 33);
            this.jButtonToolbar.TabIndex = 0;
            this.jButtonToolbar.Tags = null;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.seatAnalysis);
            this.panelMain.Controls.Add(this.seatSearch);
            this.panelMain.Controls.Add(this.starSeat);
            this.panelMain.Controls.Add(this.eliteSeat);
            this.panelMain.Location = new System.Drawing.Point(0, 37);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(800, 490);
            this.panelMain.TabIndex = 1;
            // 
            // seatAnalysis
            // 
            this.seatAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seatAnalysis.Location = new System.Drawing.Point(0, 0);
            this.seatAnalysis.Name = "seatAnalysis";
            this.seatAnalysis.RemotingService = null;
            this.seatAnalysis.Size = new System.Drawing.Size(798, 488);
            this.seatAnalysis.TabIndex = 3;
            // 
            // seatSearch
            // 
            this.seatSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seatSearch.Location = new System.Drawing.Point(0, 0);
            this.seatSearch.Name = "seatSearch";
            this.seatSearch.RemotingService = null;
            this.seatSearch.Size = new System.Drawing.Size(798, 488);
            this.seatSearch.TabIndex = 2;
            // 
            // starSeat
            // 
            this.starSeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.starSeat.Location = new System.Drawing.Point(0, 0);
            this.starSeat.Name = "starSeat";
            this.starSeat.RemotingService = null;
            this.starSeat.Size = new System.Drawing.Size(798, 488);
            this.starSeat.TabIndex = 1;
            // 
            // eliteSeat
            // 
            this.eliteSeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eliteSeat.Location = new System.Drawing.Point(0, 0);
            this.eliteSeat.Name = "eliteSeat";
            this.eliteSeat.RemotingService = null;
            this.eliteSeat.Size = new System.Drawing.Size(798, 488);
            this.eliteSeat.TabIndex = 0;
            // 
            // SeatCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelButtons);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SeatCombine";
            this.Size = new System.Drawing.Size(800, 530);
            this.panelButtons.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
