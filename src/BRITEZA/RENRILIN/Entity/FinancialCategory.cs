/*
 * Holds a read-only snapshot of one byte followed by fourteen single-precision values, laid out
 * sequentially with Pack = 1 so the unmanaged image is exactly 57 bytes (1 + 14 × 4) with no
 * padding between fields. Nothing in the struct assigns its fields, so an instance carries either
 * all zeros from default construction or whatever was written into its memory from outside, such
 * as by marshaling a byte buffer onto it.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace BRITEZA.RENRILIN.Entity
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct FinancialCategory
    {
        /// <summary>
        /// Marshaled as a one-byte integer; because packing is 1, the first float that follows
        /// starts at byte offset 1 rather than 4.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        private byte fc;
        /// <summary>
        /// The float fields sit in declaration order at offsets 1, 5, 9 and so on up to 53, so
        /// reordering, removing or inserting a field shifts every later value in any buffer mapped
        /// onto this struct.
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        private float upRangDays;
        [MarshalAs(UnmanagedType.R4)]
        private float downRangDays;
        [MarshalAs(UnmanagedType.R4)]
        private float nowRangDays;
        [MarshalAs(UnmanagedType.R4)]
        private float week_CHNG_PCT;
        [MarshalAs(UnmanagedType.R4)]
        private float week_EXCHR;
        [MarshalAs(UnmanagedType.R4)]
        private float week_TVOLUME;
        [MarshalAs(UnmanagedType.R4)]
        private float month_CHNG_PCT;
        [MarshalAs(UnmanagedType.R4)]
        private float month_EXCHR;
        [MarshalAs(UnmanagedType.R4)]
        private float month_TVOLUME;
        [MarshalAs(UnmanagedType.R4)]
        private float year_CHNG_PCT;
        [MarshalAs(UnmanagedType.R4)]
        private float year_EXCHR;
        [MarshalAs(UnmanagedType.R4)]
        private float year_TVOLUME;
        [MarshalAs(UnmanagedType.R4)]
        private float vola_RATIO_YEAR;
        [MarshalAs(UnmanagedType.R4)]
        private float yield_AVG_YEAR;

        /// <summary>
        /// The properties hand back the stored fields unchanged; none of them converts, scales or
        /// checks a value.
        /// </summary>
        public byte FC
        {
            get { return fc; }
        }

        public float UpRangDays
        {
            get { return upRangDays; }
        }

        public float DownRangDays
        {
            get { return downRangDays; }
        }

        public float NowRangDays
        {
            get { return nowRangDays; }
        }

        public float Week_CHNG_PCT
        {
            get { return week_CHNG_PCT; }
        }

        public float Week_EXCHR
        {
            get { return week_EXCHR; }
        }

        public float Week_TVOLUME
        {
            get { return week_TVOLUME; }
        }

        public float Month_CHNG_PCT
        {
            get { return month_CHNG_PCT; }
        }

        public float Month_EXCHR
        {
            get { return month_EXCHR; }
        }

        public float Month_TVOLUME
        {
            get { return month_TVOLUME; }
        }

        public float Year_CHNG_PCT
        {
            get { return year_CHNG_PCT; }
        }

        public float Year_EXCHR
        {
            get { return year_EXCHR; }
        }

        public float Year_TVOLUME
        {
            get { return year_TVOLUME; }
        }

        public float VOLA_RATIO_YEAR
        {
            get { return vola_RATIO_YEAR; }
        }

        public float YIELD_AVG_YEAR
        {
            get { return yield_AVG_YEAR; }
        }
    }
}
