/*
 * A combo box of guide line types whose display names map to GuideLineType values through the
 * static LineTypes dictionary. The dictionary is filled by the first instance to load, and later
 * instances reuse it. Each load refills the list and selects the first entry. LineType reads or
 * selects an entry by display name, and any change of selection raises selectedLineType.
 */
using System;
using System.Collections.Generic;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    public partial class LineTypeControl : JUserControl
    {
        /// <summary>
        /// Shared by all instances. Keys are the display names, and the Count check keeps the
        /// second Add of a name from throwing.
        /// </summary>
        public static Dictionary<string, GuideLineType> LineTypes = new Dictionary<string, GuideLineType>();

        public event EventHandler selectedLineType;

        public LineTypeControl()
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
            if (LineTypes.Count == 0)
            {
                LineTypes.Add("曲折线", GuideLineType.Line);
                LineTypes.Add("柱形线", GuideLineType.Column);
                LineTypes.Add("成交量线", GuideLineType.Volume);
                LineTypes.Add("中柱线", GuideLineType.MidColumn);
                LineTypes.Add("蜡烛线", GuideLineType.Candle);
                LineTypes.Add("美国线", GuideLineType.American);
                LineTypes.Add("K趋势线", GuideLineType.KTrend);
                LineTypes.Add("波段顶线", GuideLineType.BandTop);
                LineTypes.Add("超跌反弹", GuideLineType.OversoldRebound);
                LineTypes.Add("牛股出击", GuideLineType.BullAttack);
                LineTypes.Add("操盘一号", GuideLineType.TradeOne);
                LineTypes.Add("操盘二号", GuideLineType.TradeTwo);
                LineTypes.Add("机构K线", GuideLineType.InstitutionK);
            }
            guideLineTypeList.Items.Clear();
            foreach (string lineTypeName in LineTypes.Keys)
            {
                guideLineTypeList.Items.Add(lineTypeName);
            }
            // After Clear the index is -1, so setting it to 0 raises SelectedIndexChanged, and
            // selectedLineType fires during load if a handler is already attached.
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
                // With nothing selected, the getter falls back to the first built-in name instead
                // of returning null.
                return "曲折线";
            }
            set
            {
                // A name that is not in the list leaves the selection unchanged. Matching uses
                // exact string equality, so case and spacing must agree.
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

        private void guideLineTypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedLineType != null)
            {
                selectedLineType(this, new EventArgs());
            }
        }
    }
}
