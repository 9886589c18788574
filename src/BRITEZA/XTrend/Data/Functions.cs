/*
 * Static helpers that turn packed integer dates (yyyymmdd) and times (HHmmss or HHmm) into display
 * strings, build the packed date back from a DateTime, and format numbers and percentages. Every
 * date and time conversion zero-pads the integer to a fixed width and slices two- or four-digit
 * fields from its right end. Out-of-range values therefore come out formatted but are not checked.
 * ConvertTimeToInt separately maps an HHmm clock value onto a continuous minute count.
 */
using System;

namespace BRITEZA.XTrend.Data
{
    public class Functions
    {
        /// <summary>
        /// Scales by 100 before formatting with n decimals, so 0.1234 with n = 2 gives "12.34%".
        /// </summary>
        public static string ConvertToPercent(double d, int n)
        {
            return string.Format("{0}%", Convert(d * 100, n));
        }

        public static string Convert(int dateTime, DateTimeType dType)
        {
            // Date uses a year/month/day format with Chinese unit characters, and Day uses a
            // dash-separated one. Any other type yields an empty string.
            switch (dType)
            {
                case DateTimeType.Date:
                    string format = "{0}年{1}月{2}日";
                    return ConvertDate(dateTime, format);
                case DateTimeType.Time:
                    return ConvertTime(dateTime);
                case DateTimeType.ShortTime:
                    return ConvertShortTime(dateTime);
                case DateTimeType.Day:
                    return Convert(dateTime, "-");
                default:
                    return string.Empty;
            }
        }

        public static string Convert(int date, string segmentSymbol)
        {
            string format = "{0}" + segmentSymbol + "{1}" + segmentSymbol + "{2}";
            return ConvertDate(date, format);
        }

        private static string ConvertDate(int date, string format)
        {
            // Pads to eight digits and slices from the right, so 1020304 becomes "01020304" and
            // gives yyyy "0102", mm "03" and dd "04". Any digits beyond eight are left out of all
            // three fields.
            string str = string.Format("{0:D8}", date);
            string dd = str.Substring(str.Length - 2, 2);
            string mm = str.Substring(str.Length - 4, 2);
            string yyyy = str.Substring(str.Length - 8, 4);

            return string.Format(format, yyyy, mm, dd);
        }

        public static string ConvertTime(int time)
        {
            // Uses the same right-aligned slicing for HHmmss: 93005 pads to "093005" and gives
            // "09:30:05".
            string str = string.Format("{0:D6}", time);
            string ss = str.Substring(str.Length - 2, 2);
            string mm = str.Substring(str.Length - 4, 2);
            string hh = str.Substring(str.Length - 6, 2);
            return string.Format("{0}:{1}:{2}", hh, mm, ss);
        }

        public static string ConvertTimeWithoutSenconds(int time)
        {
            // This takes hours and minutes from an HHmmss value, so 93000 gives "09:30".
            string str = string.Format("{0:D6}", time);
            string mm = str.Substring(str.Length - 4, 2);
            string hh = str.Substring(str.Length - 6, 2);
            return string.Format("{0}:{1}", hh, mm);
        }

        /// <summary>
        /// Type 1 returns only hours, 2 returns hours and minutes, and any other value returns the
        /// full hh:mm:ss.
        /// </summary>
        public static string ConvertTime(int time, byte type)
        {
            string str = string.Format("{0:D6}", time);
            string ss = str.Substring(str.Length - 2, 2);
            string mm = str.Substring(str.Length - 4, 2);
            string hh = str.Substring(str.Length - 6, 2);
            switch(type)
            {
                case 1:
                    return string.Format("{0}", hh);
                case 2:
                    return string.Format("{0}:{1}", hh, mm);
                default:
                    return string.Format("{0}:{1}:{2}", hh, mm, ss);
            }
        }



        /// <summary>
        /// Builds the yyyymmdd integer that ConvertDate reads back. Month and day are zero-padded
        /// so each keeps exactly two digits.
        /// </summary>
        public static int ConvertDateToInt(DateTime date)
        {
            string year = date.Year.ToString("D4");
            string month = date.Month.ToString("D2");
            string day = date.Day.ToString("D2");

            return int.Parse(year + month + day);
        }

        public static string ConvertShortTime(int time)
        {
            // A value of more than four digits is read as HHmmss and anything shorter as HHmm, so
            // 93000 and 930 both give "09:30".
            if (time.ToString().Length > 4)
            {
                string str = string.Format("{0:D6}", time);
                string mm = str.Substring(str.Length - 4, 2);
                string hh = str.Substring(str.Length - 6, 2);
                return string.Format("{0}:{1}", hh, mm);
            }
            else
            {
                string str = string.Format("{0:D4}", time);
                string mm = str.Substring(str.Length - 2, 2);
                string hh = str.Substring(str.Length - 4, 2);
                return string.Format("{0}:{1}", hh, mm);
            }
        }

        public static string Convert(double d, int n)
        {
            // n is spliced into a fixed-point format string, so 3.14159 with n = 2 gives "3.14".
            return string.Format("{0:F" + n + "}", d);
        }

        /// <summary>
        /// 将（处理点分钟数据的时间戳）转化为（相对交易开始时间的分钟数）
        /// </summary>
        /// <param name="timestamp">处理点的时间</param>
        /// <returns>相对交易开始时间时间点时间</returns>
        public static int ConvertTimeToInt(int timestamp)
        {
            // timestamp is an HHmm value. Anything before 915, or from 1460 on, returns 250.
            if (timestamp >= 915)
            {
                if (timestamp < 925)
                {
                    // 915 to 924 map to 0 through 9. From 925 the next branch applies, so 925 maps
                    // to 5.
                    return timestamp - 915;
                }
                else if (timestamp < 960)
                {
                    // Each subtraction closes the jump HHmm makes at the top of an hour: 959 maps
                    // to 39 and 1000 to 40, and 1059 maps to 99 and 1100 to 100.
                    return timestamp - 920;
                }
                else if (timestamp < 1060)
                {
                    return timestamp - 960;
                }
                else if (timestamp < 1131)
                {
                    return timestamp - 1000;
                }
                else if (timestamp < 1260)
                {
                    // Everything from 1131 up to 1259 is held at 130, the value 1130 already maps
                    // to.
                    return 130;
                }
                else if (timestamp < 1360)
                {
                    // Counting resumes from 130: 1300 maps to 130 and 1359 to 189, and after the
                    // next hour jump 1400 maps to 190.
                    return timestamp - 1170;
                }
                else if (timestamp < 1460)
                {
                    return timestamp - 1210;
                }
                else
                    return 250;
            }
            else
                return 250;
        }
    }
}
