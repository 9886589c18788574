/*
 * Maps a URLType value to a URL fragment with no host part. Four values give query-string suffixes
 * that start with "&". The rest give relative paths to feed or summary pages chosen by classid,
 * and some of those add a category. Values the switch does not list give an empty string.
 */
namespace BRITEZA.XTrend.Modules
{
    public class URLFunction
    {
        /// <summary>
        /// Static and stateless. The caller must join the result to its own base address, since no
        /// fragment includes a host.
        /// </summary>
        public static string GetUrlStr(URLType ut)
        { 
            // There is no default case, so any value not matched, including an integer cast
            // outside the enum, returns this empty string instead of throwing.
            string urlStr = string.Empty;
            switch (ut)
            {
                // The first two cases filter by stype and the next two by market. Each starts with
                // "&", so it is meant to follow a query string that already exists.
                case URLType.A股:
                    urlStr = "&stype=101";
                    break;
                case URLType.B股:
                    urlStr = "&stype=102";
                    break;
                case URLType.沪市:
                    urlStr = "&market=2";
                    break;
                case URLType.深市:
                    urlStr = "&market=1";
                    break;
                // From here each case selects a page on rss.jsp by its classid number.
                case URLType.分析评论:
                    urlStr = "pub/rss/rss.jsp?classid=45";
                    break;
                case URLType.股市日历_发行上市:
                    urlStr = "pub/rss/rss.jsp?classid=33";
                    break;
                case URLType.股市日历_股东大会:
                    urlStr = "pub/rss/rss.jsp?classid=31";
                    break;
                case URLType.股市日历_特别提示:
                    urlStr = "pub/rss/rss.jsp?classid=30";
                    break;
                case URLType.股市日历_最新公告:
                    urlStr = "pub/rss/rss.jsp?classid=28";
                    break;
                case URLType.新股中心_等待上市新股一览:
                    urlStr = "pub/rss/rss.jsp?classid=43";
                    break;
                case URLType.新股中心_新股日发行上市一览:
                    urlStr = "pub/rss/rss.jsp?classid=37";
                    break;
                // These seven cases share one classid and differ only in the category value, which
                // is the Chinese text inserted into the string as it stands.
                case URLType.新股中心_新股信息速览_新股定位:
                    urlStr = "pub/rss/rss.jsp?classid=44&category=新股定位";
                    break;
                case URLType.新股中心_新股信息速览_新股技巧:
                    urlStr = "pub/rss/rss.jsp?classid=44&category=新股技巧";
                    break;
                case URLType.新股中心_新股信息速览_新股快讯:
                    urlStr = "pub/rss/rss.jsp?classid=44&category=新股快讯";
                    break;
                case URLType.新股中心_新股信息速览_新股提示:
                    urlStr = "pub/rss/rss.jsp?classid=44&category=新股提示";
                    break;
                case URLType.新股中心_新股信息速览_新股统计:
                    urlStr = "pub/rss/rss.jsp?classid=44&category=新股统计";
                    break;
                case URLType.新股中心_新股信息速览_新股形象:
                    urlStr = "pub/rss/rss.jsp?classid=44&category=新股形象";
                    break;
                case URLType.新股中心_新股信息速览_新股专题:
                    urlStr = "pub/rss/rss.jsp?classid=44&category=新股专题";
                    break;
                // From here the cases use pubtimerss.jsp instead of rss.jsp, again keyed by
                // classid.
                case URLType.新股中心_新股资料速览:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=42";
                    break;
                case URLType.研报浏览_晨会纪要:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=75";
                    break;
                case URLType.研报浏览_港股研究:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=82";
                    break;
                case URLType.研报浏览_公司研究:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=76";
                    break;
                case URLType.研报浏览_股指期货:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=84";
                    break;
                case URLType.研报浏览_宏观研究:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=79";
                    break;
                case URLType.研报浏览_基金研究:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=80";
                    break;
                case URLType.研报浏览_权证研究:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=83";
                    break;
                case URLType.研报浏览_投资策略:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=78";
                    break;
                case URLType.研报浏览_行业研究:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=77";
                    break;
                case URLType.研报浏览_债券研究:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=81";
                    break;
                case URLType.研报浏览_最新研报:
                    urlStr = "pub/rss/pubtimerss.jsp?classid=74";
                    break;
                // The trailing "?" lets the caller append its parameters directly, without adding
                // a separator.
                case URLType.查看研报摘要:
                    urlStr = "pub/getRes.jsp?";
                    break;
            }
            return urlStr;
        }
    }
}
