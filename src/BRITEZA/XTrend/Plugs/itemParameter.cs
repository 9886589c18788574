/*
 * One editing row for an indicator item: a name label, a line-type selector, a color button and a
 * parameter editor, whose values the settings form reads and writes through the public members.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace BRITEZA.XTrend.Plugs
{
	/// <summary>
	/// Summary description for itemParameter.
	/// </summary>
	public class itemParameter : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label LParameterName;
		private BRITEZA.XTrend.Plugs.FormulaParmsControl formulaParmsControl;
		private System.Windows.Forms.Button bntColor;
		private System.Windows.Forms.Button jButton1;
		private System.Windows.Forms.Label jLabel1;
		private BRITEZA.XTrend.Plugs.LineTypeControl lineTypeControl1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public itemParameter()
		{
			InitializeComponent();
		}

		public string parameterName
		{
			get 
			{
				return this.LParameterName.Text;
			}
			set
			{
				this.LParameterName.Text = value;
			}
		}
		/// <summary>
		/// The color lives only in the button's background, and that is the value the settings form
		/// saves.
		/// </summary>
		public System.Drawing.Color color
		{
			get
			{
				return this.bntColor.BackColor;
			}
			set
			{
				this.bntColor.BackColor = value;
			}
		}
		/// <summary>
		/// Text form of the line type, converted to and from GuideLineType through the shared map.
		/// </summary>
		public string LineType
		{
			get
			{
				return this.lineTypeControl1.LineType;
			}
			set
			{
				this.lineTypeControl1.LineType = value;
			}
		}

		public int [] GetParms()
		{
			return formulaParmsControl.GetParms();
		}
		/// <summary>
		/// Fills the parameter editor; GetParms reads the edited values back for saving.
		/// </summary>
		public void InitParameters(params int[] parms)
		{
			formulaParmsControl.Init(parms);
		}


		private void bntColor_Click_1(object sender, System.EventArgs e)
		{
          
			using(ColorDialog colorDialog = new ColorDialog())
			{
                //柱形线不能进行颜色选择
				if(this.lineTypeControl1.LineType=="柱形线")
				{
					// For that line type the button is disabled instead of opening the dialog, and
					// nothing in this control enables it again.
					this.bntColor.Enabled=false;
				}
				else
				{
					// Only an OK result changes the color; cancelling keeps the old one.
					if(colorDialog.ShowDialog()==DialogResult.OK)
					{
						this.bntColor.BackColor=colorDialog.Color;
					}
				}

			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.bntColor = new System.Windows.Forms.Button();
			this.lineTypeControl1 = new BRITEZA.XTrend.Plugs.LineTypeControl();
			this.formulaParmsControl = new BRITEZA.XTrend.Plugs.FormulaParmsControl();
			this.LParameterName = new System.Windows.Forms.Label();
			this.jButton1 = new System.Windows.Forms.Button();
			this.jLabel1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bntColor
			// 
			this.bntColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bntColor.Location = new System.Drawing.Point(176, 1);
			this.bntColor.Name = "bntColor";
			this.bntColor.Size = new System.Drawing.Size(34, 20);
			this.bntColor.TabIndex = 3;
			this.bntColor.UseVisualStyleBackColor = true;
			this.bntColor.Click += new System.EventHandler(this.bntColor_Click_1);
			// 
			// lineTypeControl1
			// 
			this.lineTypeControl1.BackColor = System.Drawing.Color.Transparent;
			this.lineTypeControl1.LineType = "曲折线";
			this.lineTypeControl1.Location = new System.Drawing.Point(96, 1);
			this.lineTypeControl1.Name = "lineTypeControl1";
			this.lineTypeControl1.Size = new System.Drawing.Size(75, 20);
			this.lineTypeControl1.TabIndex = 4;
			// 
			// formulaParmsControl
			// 
			this.formulaParmsControl.AutoSize = true;
			this.formulaParmsControl.Location = new System.Drawing.Point(216, 1);
			this.formulaParmsControl.Name = "formulaParmsControl";
			this.formulaParmsControl.Size = new System.Drawing.Size(44, 20);
			this.formulaParmsControl.TabIndex = 1;
			// 
			// LParameterName
			// 
			this.LParameterName.AutoSize = true;
			this.LParameterName.BackColor = System.Drawing.Color.Transparent;
			this.LParameterName.Location = new System.Drawing.Point(0, 4);
			this.LParameterName.Name = "LParameterName";
			this.LParameterName.Size = new System.Drawing.Size(47, 12);
			this.LParameterName.TabIndex = 0;
			this.LParameterName.Text = "jLabel1";
			// 
			// jButton1
			// 
			this.jButton1.BackColor = System.Drawing.Color.Transparent;
			this.jButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.jButton1.Location = new System.Drawing.Point(0, 0);
			this.jButton1.Name = "jButton1";
			this.jButton1.Size = new System.Drawing.Size(75, 20);
			this.jButton1.TabIndex = 0;
			this.jButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// jLabel1
			// 
			this.jLabel1.BackColor = System.Drawing.Color.Transparent;
			this.jLabel1.Location = new System.Drawing.Point(0, 0);
			this.jLabel1.Name = "jLabel1";
			this.jLabel1.Size = new System.Drawing.Size(100, 20);
			this.jLabel1.TabIndex = 0;
			// 
			// itemParameter
			// 
			this.Controls.Add(this.lineTypeControl1);
			this.Controls.Add(this.formulaParmsControl);
			this.Controls.Add(this.LParameterName);
			this.Controls.Add(this.bntColor);
			this.Name = "itemParameter";
			this.Size = new System.Drawing.Size(274, 24);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
