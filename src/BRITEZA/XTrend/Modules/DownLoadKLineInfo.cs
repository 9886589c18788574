/*
 * Carries the settings for one K-line download batch: the date range to request, the securities to
 * fetch and a status message to show when the batch starts. KLineProgress copies SDS into its own
 * queue and turns each date into a yyyymmdd integer.
 */
using System;
using System.Collections.Generic;
using BRITEZA.XTrend.Data;
namespace BRITEZA.XTrend.Modules
{
    public class DownLoadKLineInfo
    {
        /// <summary>
        /// 历史数据开始日期
        /// </summary>
        private DateTime  beginDate;

        public DateTime BeginDate
        {
            get { return beginDate; }
            set { beginDate = value; }
        }
        /// <summary>
        /// 历史数据的结束日期
        /// </summary>
        private DateTime endDate;

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
        private List<SecurityData> sds;

        public List<SecurityData> SDS
        {
            get { return sds; }
            set { sds = value; }
        }
        private string message;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
