/*
 * Three immutable sets of numbers, each filled once by its constructor and read through get-only
 * properties; no value is checked or converted on the way in.
 */
namespace BRITEZA.XTrend.Services
{
    public class MarketActiveShareResponseTag
    {
        private int activity;
        private int offset;
        private int count;

        public MarketActiveShareResponseTag(int activity, int offset, int count)
        {
            this.activity = activity;
            this.offset = offset;
            this.count = count;
        }

        public int Activity { get { return activity; } }
        public int Offset { get { return offset; } }
        public int Count { get { return count; } }
    }

    public class LargeOrderResponseTag
    {
        /// <summary>
        /// A float holds whole numbers exactly only up to 16,777,216, so a value of 16,777,217
        /// passed in reads back as 16,777,216.
        /// </summary>
        private float tradedNumbers;
        private int offset;
        private int count;

        public LargeOrderResponseTag(float tradedNumbers, int offset, int count)
        {
            this.tradedNumbers = tradedNumbers;
            this.offset = offset;
            this.count = count;
        }

        public float TradedNumbers { get { return tradedNumbers; } }
        public int Offset { get { return offset; } }
        public int Count { get { return count; } }
    }

    public class KLineDataResponseTag
    {
        /// <summary>
        /// These are bytes, so a caller must narrow any type or mode to 0 through 255 before
        /// passing it in.
        /// </summary>
        private byte klineType;
        private byte mode;

        private int other;
        private int count;

        public KLineDataResponseTag(byte klineType, byte mode, int other, int count)
        {
            this.klineType = klineType;
            this.mode = mode;

            this.other = other;
            this.count = count;
        }

        public byte KLineType { get { return klineType; } }
        public byte Mode { get { return mode; } }

        public int Count { get { return count; } }
    }
}
