namespace BRITEZA.XTrend.Modules
{
    partial class SpecialPromptCombine
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtB = new System.Windows.Forms.RadioButton();
            this.rbtA = new System.Windows.Forms.RadioButton();
            this.jxmlBrowser = new BRITEZA.XTrend.Controls.JXMLBrowser();
            this.jTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.jPanel1 = new System.Windows.Forms.Panel();
            this.jButtonToolbar = new JButtonToolbar();
            this.jTableLayoutPanel1.SuspendLayout();
            this.jPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtB
            // 
            this.rbtB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtB.AutoSize = true;
            this.rbtB.BackColor = System.Drawing.SystemColors.Control;
            this.rbtB.Location = new System.Drawing.Point(738, 15);
            this.rbtB.Name = "rbtB";
            this.rbtB.Size = new System.Drawing.Size(41, 16);
            this.rbtB.TabIndex = 24;
            this.rbtB.Text = "B股";
            this.rbtB.UseVisualStyleBackColor = false;
            this.rbtB.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rbtA
            // 
            this.rbtA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtA.AutoSize = true;
            this.rbtA.BackColor = System.Drawing.SystemColors.Control;
            this.rbtA.Checked = true;
            this.rbtA.Location = new System.Drawing.Point(681, 15);
            this.rbtA.Name = "rbtA";
            this.rbtA.Size = new System.Drawing.Size(41, 16);
            this.rbtA.TabIndex = 23;
            this.rbtA.TabStop = true;
            this.rbtA.Text = "A股";
            this.rbtA.UseVisualStyleBackColor = false;
            this.rbtA.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // jxmlBrowser
            // 
            this.jxmlBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jxmlBrowser.BackColor = System.Drawing.SystemColors.Control;
            this.jxmlBrowser.Location = new System.Drawing.Point(0, 34);
            this.jxmlBrowser.Name = "jxmlBrowser";
            this.jxmlBrowser.ScrollBarsEnabled = true;
            this.jxmlBrowser.Size = new System.Drawing.Size(800, 467);
            this.jxmlBrowser.TabIndex = 17;
            // 
            // jTableLayoutPanel1
            // 
            this.jTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jTableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jTableLayoutPanel1.ColumnCount = 1;
            this.jTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.jTableLayoutPanel1.Controls.Add(this.jPanel1, 0, 0);
            this.jTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.jTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.jTableLayoutPanel1.Name = "jTableLayoutPanel1";
            this.jTableLayoutPanel1.RowCount = 1;
            this.jTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.jTableLayoutPanel1.Size = new System.Drawing.Size(800, 35);
            this.jTableLayoutPanel1.TabIndex = 27;
            // 
            // jPanel1
            // 
            this.jPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.jPanel1.Controls.Add(this.jButtonToolbar);
            this.jPanel1.Controls.Add(this.rbtA);
            this.jPanel1.Controls.Add(this.rbtB);
            this.jPanel1.Location = new System.Drawing.Point(0, 0);
            this.jPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.jPanel1.Name = "jPanel1";
            this.jPanel1.Size = new System.Drawing.Size(800, 35);
            this.jPanel1.TabIndex = 0;
            // 
            // jButtonToolbar
            // 
            this.jButtonToolbar.ActiveColor = System.Drawing.Color.Red;
            this.jButtonToolbar.BackColor = System.Drawing.SystemColors.Control;
            this.jButtonToolbar.Items = null;
            this.jButtonToolbar.Location = new System.Drawing.Point(3, 15);
            this.jButtonToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.jButtonToolbar.Name = "jButtonToolbar";
            this.jButtonToolbar.Size = new System.Drawing.Size(323, 19);
            this.jButtonToolbar.TabIndex = 25;
            this.jButtonToolbar.Tags = null;
            // 
            // SpecialPromptCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jTableLayoutPanel1);
            this.Controls.Add(this.jxmlBrowser);
            this.Name = "SpecialPromptCombine";
            this.Size = new System.Drawing.Size(800, 500);
            this.jTableLayoutPanel1.ResumeLayout(false);
            this.jPanel1.ResumeLayout(false);
            this.jPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtB;
        private System.Windows.Forms.RadioButton rbtA;
        private BRITEZA.XTrend.Controls.JXMLBrowser jxmlBrowser;
        private JButtonToolbar jButtonToolbar;
        private System.Windows.Forms.TableLayoutPanel jTableLayoutPanel1;
        private System.Windows.Forms.Panel jPanel1;
    }
}
