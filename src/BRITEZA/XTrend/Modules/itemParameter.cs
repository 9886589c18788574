/*
 * One editable row for a guide item: a name label, a line-type selector, a colour button and
 * parameter spinners. Callers set the values through the properties and InitParameters and read
 * the spinners back with GetParms. Picking the line type "柱形线" in the selector hides the colour
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    public partial class itemParameter : UserControl
    {
        /// <summary>
        /// 定义一个绘图样式变化事件
        /// </summary>
        private EventHandler LineTypeUnableEvent;
        /// <summary>
        /// Raised after each assignment to the LineType property, even when the value is unchanged;
        /// changes made inside the selector do not go through that setter.
        /// </summary>
        public event EventHandler LineTypeUnable
        {
            add
            {
                LineTypeUnableEvent+=value;
            }
            remove
            {
                LineTypeUnableEvent-=value;
            
            }
        }

        public itemParameter()
        {
            InitializeComponent();
        }
        protected override void OnLoad(EventArgs e)
        {
            // The handler is attached only on Load, so selector events before the control loads do
            // not toggle the colour button.
            lineTypeControl1.selectedLineType += new EventHandler(lineTypeControl1_selectedLineType);
            base.OnLoad(e);
        }
        public void lineTypeControl1_selectedLineType(object sender, EventArgs e)
        {
            if (lineTypeControl1.LineType == "柱形线")
            {
                bntColor.Visible = false;
            }
            else
            {
                bntColor.Visible = true;
            }
        }




        public string parameterName
        {
            get { return LParameterName.Text; }
            set { LParameterName.Text = value; }
        }




        public Color color
        {
            get { return bntColor.BackColor; }
            set { bntColor.BackColor = value; }
        }

        public string LineType
        {
            get { return lineTypeControl1.LineType; }
            set 
            { 
                lineTypeControl1.LineType = value;
                // The null check skips raising the event when no handler is subscribed.
                if (LineTypeUnableEvent!=null)
                {
                    LineTypeUnableEvent(this,new System.EventArgs());
                }
            }
        }

        public int[] GetParms()
        {
            return formulaParmsControl.GetParms();
           
        }

        /// <summary>
        /// Replaces all spinners; values outside 0–1000 throw, and 0 or 1000 are clamped to 1 or
        /// 999.
        /// </summary>
        public void InitParameters(params int[] parms)
        {
            formulaParmsControl.Init(parms);
           
        }


        private void bntColor_Click_1(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                // Cancelling the dialog keeps the current colour; the colour property reads it
                // back from the button's BackColor.
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    bntColor.BackColor = cd.Color;
                }

            }
        }

    }
}
