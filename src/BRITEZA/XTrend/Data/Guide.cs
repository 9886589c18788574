/*
 * Base class for all indicators. Subclasses add their lines to Items in the constructor and
 * override whichever GetValues overload fits their data; the rest return empty sets. An indicator
 * is identified by its full type name: Create rebuilds it from that name, and GetTypes finds
 * indicator classes by their target attribute. A subtype index, changed through SubTypeIndex or
 * the Next methods, calls ApplySubType only when the index is in range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRITEZA.RENRILIN.Data;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 指标所在的窗口或列表（见 GuideTargetAttribute）；没有标注的指标属于 Normal。
    /// </summary>
    public enum GuideTargetType
    {
        Normal,
        Price,
        Volumn,
        Select,
        TVGuide,
        QuickWin,
        Both,
        FundGuide,
        Time,
        /// <summary>
        /// These aliases share values with earlier members, so they compare equal to them; a Volume
        /// attribute matches a request for Volumn.
        /// </summary>
        Volume = Volumn,
        NormalGuide = Normal,
        // 主菜单的资金指标系列（NavigationManage）即资金指标
        Serial = FundGuide
    }

    /// <summary>
    /// 指标线开始画的位置：FirstParm 从第一个参数的周期起，SecondParm 从第二个参数的周期起，
    /// Sum 从两参数之和起，SumAll 从全部参数之和起，Zero 从第一根起，Other 由指标自定（DMI）。
    /// K线图按另一组名称处理同一些值（NumBack 等为别名）；分时图的各值单列。
    /// </summary>
    public enum GuideBeginIndex
    {
        Zero,
        FirstParm,
        SecondParm,
        Sum,
        SumAll,
        Other,
        First,
        Calcu,
        SecondCalcu,
        Delay,
        SecondDelay,
        IdenticalMater,
        /// <summary>
        /// Aliases share values, so Canceld equals Zero and NumBack equals FirstParm.
        /// </summary>
        Canceld = Zero,
        NumBack = FirstParm,
        NumSide = SecondParm,
        NumBackSide = Sum,
        NumBackCount = SumAll,
        ADIShortText = Other
    }

    /// <summary>
    /// 技术指标：Items 为各条指标线，GetValues 按线名返回与K线（或分时）逐根对应的值。
    /// 指标的类型全名即其 Name，Create 据此创建。
    /// </summary>
    public class Guide : Parms
    {
        private List<GuideItem> items = new List<GuideItem>();
        private string description = string.Empty;
        private string remark = string.Empty;
        private string showTag = string.Empty;
        private bool isQuickWinGuide = false;
        private bool isMinuteGuide = false;
        private bool guideVisible = true;
        private bool isVisible = true;

        /// <summary>
        /// The live list is returned, so subclasses and helpers change the lines in place.
        /// </summary>
        public List<GuideItem> Items
        {
            get { return items; }
        }

        public string Name
        {
            // The full type name is the value Create expects, so Create(guide.Name) rebuilds the
            // same indicator type.
            get { return GetType().FullName; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 菜单上显示的简称
        /// </summary>
        public string ShowTag
        {
            get { return showTag; }
            set { showTag = value; }
        }

        /// <summary>
        /// 取值来自快赢数据（QuickWinGuideData）
        /// </summary>
        public bool IsQuickWinGuide
        {
            get { return isQuickWinGuide; }
            set { isQuickWinGuide = value; }
        }

        /// <summary>
        /// 分时图指标
        /// </summary>
        public bool IsMinuteGuide
        {
            get { return isMinuteGuide; }
            set { isMinuteGuide = value; }
        }

        /// <summary>
        /// 是否列入指标选择（为 false 的指标只在特定界面使用）
        /// </summary>
        public bool GuideVisible
        {
            get { return guideVisible; }
            set { guideVisible = value; }
        }

        /// <summary>
        /// 参数设置界面是否显示参数输入
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// 按线名找指标线，没有时为 null
        /// </summary>
        public GuideItem GetItem(string name)
        {
            // Returns the first line whose FormulaData.Name matches; names are compared exactly.
            return items.Find(delegate(GuideItem item) { return item.FormulaData.Name == name; });
        }

        /// <summary>
        /// 给未设颜色的指标线依次分配 Const.Colors 中的颜色
        /// </summary>
        public void ColorCollection()
        {
            // The color follows the line's position, not the count of uncolored lines. For
            // example, with 8 colors, an uncolored third line gets Colors[2] and a tenth gets
            // Colors[1].
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Color.IsEmpty)
                {
                    items[i].Color = Const.Colors[i % Const.Colors.Length];
                }
            }
        }

        /// <summary>
        /// 同一类型、参数相同且各指标线相同
        /// </summary>
        public override bool Equals(object obj)
        {
            Guide g = obj as Guide;
            // Requires the exact same runtime type, so a subclass never equals its base. It also
            // requires base.Equals and a list comparison of the lines.
            return g != null && g.GetType() == GetType() && base.Equals(g) && Common.ComparerList<GuideItem>(g.items, items);
        }

        public override int GetHashCode()
        {
            // Hashes only the type; equal guides always share a type, so they always share a hash.
            return GetType().GetHashCode();
        }

        /// <summary>
        /// 图上显示的指标名：类名，如 MA、MACD
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Each default overload returns a new empty set, which GuideData stores as no lines.
        /// </summary>
        public virtual IDictionary<string, float[]> GetValues(KLineData klineData, FloatShareItem publicFloatShare)
        {
            return new Dictionary<string, float[]>();
        }

        public virtual IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, KLineData klineData)
        {
            return new Dictionary<string, float[]>();
        }

        public virtual IDictionary<string, float[]> GetValues(QuickWinGuideData guideData, MinuteData minuteData)
        {
            return new Dictionary<string, float[]>();
        }

        public virtual IDictionary<string, float[]> GetValues(DataTable dt, KLineData klineData)
        {
            return new Dictionary<string, float[]>();
        }

        /// <summary>
        /// Can hold a value outside 0..SubTypeCount-1; such a value is stored but never applied.
        /// </summary>
        private int subTypeIndex = 0;

        /// <summary>
        /// 子类型个数（如指数资金可看的几个指数）；没有子类型的指标为 0
        /// </summary>
        protected virtual int SubTypeCount
        {
            get { return 0; }
        }

        /// <summary>
        /// 换到第 index 个子类型
        /// </summary>
        protected virtual void ApplySubType(int index)
        {
        }

        public bool IsHaveSubType
        {
            get { return SubTypeCount > 0; }
        }

        /// <summary>
        /// 当前子类型的序号（从 0 起）
        /// </summary>
        public int SubTypeIndex
        {
            get { return subTypeIndex; }
            set
            {
                subTypeIndex = value;
                // For example, with 3 subtypes, setting 5 stores 5 without calling ApplySubType;
                // an indicator with no subtypes applies nothing.
                if (value >= 0 && value < SubTypeCount)
                {
                    ApplySubType(value);
                }
            }
        }

        /// <summary>
        /// 往后（next &gt; 0）或往前（next &lt; 0）还有没有子类型
        /// </summary>
        public bool CanNextSubType(int next)
        {
            int index = subTypeIndex + next;
            // Example: at index 2 of 3, next = 1 gives 3, which is out of range, so the result is
            // false.
            return index >= 0 && index < SubTypeCount;
        }

        public void NextSubType(int next)
        {
            // There is no bounds check here; an out-of-range result is stored but not applied, so
            // callers check CanNextSubType first.
            SubTypeIndex = subTypeIndex + next;
        }

        /// <summary>
        /// 从前面翻到本指标时取第一个子类型，从后面翻到时取最后一个
        /// </summary>
        public void SetDefaultSubType(int next)
        {
            // With no subtypes this stores -1 and applies nothing.
            SubTypeIndex = next > 0 ? 0 : SubTypeCount - 1;
        }

        /// <summary>
        /// 按类型全名创建指标；类型不存在或不是指标时为 null
        /// </summary>
        public static Guide Create(string typeName)
        {
            // Searches only the assembly that defines Guide.
            Type t = typeof(Guide).Assembly.GetType(typeName);
            // IsAssignableFrom also accepts Guide itself, so its own full name creates a plain
            // Guide.
            if (t == null || !typeof(Guide).IsAssignableFrom(t)) return null;
            // Activator needs a public parameterless constructor and throws when there is none.
            return (Guide)Activator.CreateInstance(t);
        }

        /// <summary>
        /// 标注为该窗口（没有标注的算 Normal）的全部指标类型，按类型名排序
        /// </summary>
        public static IList<Type> GetTypes(GuideTargetType targetType)
        {
            Type[] all;
            try
            {
                all = typeof(Guide).Assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException e)
            {
                // When some types fail to load, the exception still lists the loaded ones and
                // holds null for the others, hence the null check below.
                all = e.Types;
            }
            List<Type> types = new List<Type>();
            foreach (Type t in all)
            {
                // IsSubclassOf leaves out Guide itself.
                if (t == null || t.IsAbstract || !t.IsSubclassOf(typeof(Guide))) continue;
                // Inherited attributes count, so a subclass without its own attribute uses the one
                // on its base class; only the first attribute found is used.
                object[] attrs = t.GetCustomAttributes(typeof(GuideTargetAttribute), true);
                GuideTargetType ssType = attrs.Length > 0 ? ((GuideTargetAttribute)attrs[0]).SSType : GuideTargetType.Normal;
                if (ssType == targetType) types.Add(t);
            }
            // Sorting is ordinal on the short type name, so uppercase letters sort before
            // lowercase ones.
            types.Sort(delegate(Type a, Type b) { return string.CompareOrdinal(a.Name, b.Name); });
            return types;
        }
    }
}
