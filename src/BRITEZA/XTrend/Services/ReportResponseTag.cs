/*
 * Holds six values set once in the constructor and exposes each through a get-only property, with
 * no setters to change them later.
 */
namespace BRITEZA.XTrend.Services
{
    public class ReportResponseTag
    {
        /// <summary>
        /// Stores each argument as given without any check, so a negative offset, count or value is
        /// kept unchanged.
        /// </summary>
        public ReportResponseTag(byte field, int offset, int count, byte securityExchange, byte category, int value)
        {
            this.field = field;
            this.offset = offset;
            this.count = count;
            this.securityExchange = securityExchange;
            this.category = category;
            this.value = value;
        }

        public byte Field { get { return field; } }
        public int Offset { get { return offset; } }
        public int Count { get { return count; } }
        public byte SecurityExchange { get { return securityExchange; } }
        public byte Category { get { return category; } }
        public int Value { get { return value; } }

        byte field;
        int offset;
        int count;

        byte securityExchange;
        byte category;

        int value;
    }
}
