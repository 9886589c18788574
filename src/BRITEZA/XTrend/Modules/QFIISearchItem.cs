using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 按日期区间查询的搜索条（开始时间、截止时间、查询按钮）：专家排序的搜索条，不带帐户类型。
    /// 日期按 yyyyMMdd 整数给出；区间是否有效由使用它的界面检查。
    /// </summary>
    public class QFIISearchItem : ExpertSearchItem
    {
        public QFIISearchItem()
        {
            // The name must match a direct child control of the base class. Otherwise the string
            // indexer returns null and this line throws NullReferenceException.
            this.Controls["jGroupBox"].Visible = false;
            this.Height = 32;
            // 缺省查询最近一个月
            SetRange(DateTime.Today.AddMonths(-1), DateTime.Today);
        }

        /// <summary>
        /// 把区间放到搜索条上（界面自己选了缺省区间时）
        /// </summary>
        public void SetRange(DateTime begin, DateTime end)
        {
            ((DateTimePicker)this.Controls["dateBegin"]).Value = begin;
            ((DateTimePicker)this.Controls["dateEnd"]).Value = end;
        }
    }

    /// <summary>
    /// 精锐席位与最新股东监测的标题搜索条：与 QFII 揭秘相同的日期区间查询条
    /// </summary>
    public class Holders_L_Title : QFIISearchItem
    {
    }
}
