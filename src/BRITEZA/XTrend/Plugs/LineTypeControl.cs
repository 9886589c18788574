/*
 * Combo box of guide line types, filled from a static table that maps display names to types, with
 * the selected name exposed through LineType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Plugs
{
    public partial class LineTypeControl : JUserControl
    {
        /// <summary>
        /// Shared by every instance; filled on the first load and never cleared.
        /// </summary>
        public static Dictionary<string, GuideLineType> LineTypes = new Dictionary<string, GuideLineType>();

        public LineTypeControl()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitTypelist();
        }

        private void InitTypelist()
        {

            // Only the first load fills the table; later loads reuse it, which keeps Add from
            // hitting duplicate keys.
            if(LineTypes.Count == 0)
            {
                LineTypes.Add("曲折线", GuideLineType.Broken);
                LineTypes.Add("柱形线", GuideLineType.Fools);
            }

            guideLineTypeList.Items.Clear();

            Dictionary<string, GuideLineType>.KeyCollection keyCol = LineTypes.Keys;
            foreach (string key in keyCol)   
            {
                guideLineTypeList.Items.Add(key);
            }

            guideLineTypeList.SelectedIndex = 0;

        }

        public string LineType
        {
            get
            {
                if (guideLineTypeList.SelectedItem != null)
                {
                    return guideLineTypeList.SelectedItem.ToString();
                }
                // The same text as the first table entry, returned when nothing is selected.
                return "曲折线";
                
            }
            set
            {
                // Items are filled only in OnLoad, so a value set before load finds no match and
                // is lost, and OnLoad then selects index 0. An unknown name also leaves the
                // selection unchanged.
                for (int i = 0; i < guideLineTypeList.Items.Count; i++)
                {
                    if (guideLineTypeList.Items[i].ToString().Equals(value))
                    {
                        guideLineTypeList.SelectedItem = guideLineTypeList.Items[i].ToString();
                        return;
                    }
                }
            }
        }
    }
}
