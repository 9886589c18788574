/*
 * Class-level marker that stores a GuideTargetType for a guide class, plus a settable Index that
 * defaults to 0. Only one may be applied per class, and subclasses inherit it.
 */
namespace BRITEZA.XTrend.Data
{
    using System;
    using System.Drawing.Design;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class GuideTargetAttribute : Attribute
    {
        private GuideTargetType ssType;
        private int index = 0;

        public GuideTargetAttribute(GuideTargetType ssType)
        {
            this.ssType = ssType;
        }

        public GuideTargetType SSType
        {
            get { return ssType; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
    }
}
