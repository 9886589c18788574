/*
 * Builds the settings panel for one guide type: one itemParameter row per formula item plus a row
 * of global parameters. ShowUnlockParameter starts from the type's defaults, ShowLockParameter
 * from the values saved in GuideParameters.xml. Either one stores the shown guide in the static G,
 * which GuideDataConfig.SaveToXML later writes out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class GuideSettingControl : UserControl
    {
        
        /// <summary>
        /// Static, so every instance of this control shares one current guide, and the last Show
        /// call on any instance decides what is saved.
        /// </summary>
        private static Guide g = null;
 
        private GuideDataConfig guideConfig = new GuideDataConfig();
        public GuideSettingControl()
        {

            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        
        

        public static Guide G
        {
            get { return GuideSettingControl.g; }
            set { GuideSettingControl.g = value; }
        }
        /// <summary>
        /// Creates the guide by type name from Guide's assembly; if that yields null, the panel is
        /// left unchanged.
        /// </summary>
        public void ShowUnlockParameter(string typeName)
        {
            g = typeof(Guide).Assembly.CreateInstance(typeName) as Guide;

            if (g != null)
            {
                formulaParmsControl1.Init(g.Parameters);
                GuidePanel.Controls.Clear();

                foreach (GuideItem item in g.Items)
                {

                    // Items with an empty formula name get no row.
                    if (item.FormulaData.Name == string.Empty)
                        continue;
                    itemParameter jli = new itemParameter();
                    GuidePanel.Controls.Add(jli);

                    jli.parameterName = item.FormulaData.Name;
                    jli.InitParameters(item.FormulaData.Parameters);
                    jli.color = item.Color;

                 jli.LineType = guideConfig.revertGuideLineType(item.LineType);
                    jli.Dock = DockStyle.Bottom;
                }
                jPanel1.Controls.Add(formulaParmsControl1);
                jPanel1.Dock = DockStyle.Bottom;

                // The global parameter row is added only when the guide has parameters; otherwise
                // it stays out of the panel and the label is cleared.
                if (g.Parameters.Length != 0)
                {
                    labelParameter.Text = "全局参数";
                    GuidePanel.Controls.Add(jPanel1);
                }
                else
                { labelParameter.Text = null; }
            }
        }


        public void ShowLockParameter(string typeName)
        {
            // LoadFromXML returns a defaults-only guide when nothing is saved, so this then shows
            // the same as ShowUnlockParameter.
            g = guideConfig.LoadFromXML(typeName);
            if (g != null)
            {
                formulaParmsControl1.Init(g.Parameters);
                GuidePanel.Controls.Clear();

                foreach (GuideItem item in g.Items)
                {

                    if (item.FormulaData.Name == string.Empty)
                        continue;

                    itemParameter jli = new itemParameter();
                    GuidePanel.Controls.Add(jli);

                    jli.parameterName = item.FormulaData.Name;
                    jli.InitParameters(item.FormulaData.Parameters);
                    jli.color = item.Color;
                    jli.LineType = guideConfig.revertGuideLineType(item.LineType);

                    jli.Dock = DockStyle.Bottom;
                }
                jPanel1.Controls.Add(formulaParmsControl1);
                jPanel1.Dock = DockStyle.Bottom;
                if (g.Parameters.Length != 0)
                {
                    labelParameter.Text = "全局参数";
                    GuidePanel.Controls.Add(jPanel1);
                }
                else
                { labelParameter.Text = null; }
            }
        }

     
    }
}
