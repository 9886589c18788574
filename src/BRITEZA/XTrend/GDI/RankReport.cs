/*
 * Draws one ranking list for an exchange: a centered title row, then one line per ranked security
 * with code, name, last price and a ranking value formatted by RankingType. The ranking and each
 * security's static info are looked up in Custom.Data using the securityExchange and rankingType
 * fields set through the two properties, so drawing uses whatever those fields hold at that
 * moment. Rows advance by Custom.Style.RowHeight, and drawing stops once the list has filled the
 * bounds.
 */
using System;
using System.Drawing;

using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// 证券排行榜
    /// </summary>
    public class RankReport : JBoundsDiagram
    {
        public byte SecurityExchange
        {
            get
            {
                return securityExchange;
            }
            set
            {
                securityExchange = value;
            }
        }

        public RankingType RankingType
        {
            get
            {
                return this.rankingType;
            }
            set
            {
                this.rankingType = value;
            }
        }
        #region Draw
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            SingleRanking SR = Custom.Data[securityExchange].MarketRanking[rankingType];
            //标题行
            float y = bounds.Top + Custom.Style.RowHeight / 2 + Custom.Style.TextSpace;
            int rowCount = 1;
            // Rows that fit below the title: height minus one and a half rows and TextSpace,
            // divided by RowHeight and rounded to the nearest integer by Convert.ToInt32. For
            // example, height 200, RowHeight 20 and TextSpace 5 give (200 - 30 - 5) / 20 = 8.25,
            // so 8 rows.
            int NumOfRows = Convert.ToInt32((bounds.Height - 1.5f * Custom.Style.RowHeight - Custom.Style.TextSpace) / Custom.Style.RowHeight);

            DrawString(SR.RankingTypeLabel, bounds.Left + bounds.Width / 2, y, StringAlignment.Center,
                            Custom.Style.OtherColor, Custom.Style.DefaultFont, g);

            foreach (SingleRankingItem oV in SR.Items)
            {
                y = y + Custom.Style.RowHeight;
                SecurityStaticInfo SI = Custom.Data[securityExchange].StaticInfoList[oV.SecurityID];
                //小数位数
                if (SI.InstrumentType == InstrumentType.Fund)
                {
                    // Decimals lives on the shared Custom.Style and is reset for every row, so
                    // after OnDraw returns it holds the value for the last row drawn. Funds get 3
                    // places and everything else gets 2.
                    Custom.Style.Decimals = 3;    //基金价格
                }
                else
                {
                    Custom.Style.Decimals = 2;
                }
                //证券代码
                DrawString(SI.SecurityID, bounds.X + Custom.Style.TextSpace, y, StringAlignment.Near,
                                Custom.Style.VolumnColor, Custom.Style.DefaultFont, g);
                
                //证券名称
                DrawString(SI.Symbol, bounds.X + bounds.Width / 4, y, StringAlignment.Near,
                                Custom.Style.VolumnColor, Custom.Style.DefaultFont, g);

                //成交价格
                DrawString(CommonFunction.ConvertToString(oV.LastPx, Custom.Style.Decimals), bounds.Right - bounds.Width / 4, y,
                    oV.LastPx, SI.PrevClosePx, g);
                // Volume is printed as it is, and turnover is scaled into units of 万 or 亿. The
                // four ratio and money cases go through ConvertToPercent unchanged, while any
                // other type is divided by 100 first.
                switch (RankingType)
                {
                    case RankingType.Vol:
                        DrawString(CommonFunction.ConvertToString(oV.Value, Custom.Style.Decimals), bounds.Right - Custom.Style.TextSpace, y,
                            oV.LastPx, SI.PrevClosePx, g);
                        break;
                    case RankingType.Turnover:
                        // Below 10,000,000 the value is shown in 万 (divided by 10,000), so
                        // 5,000,000 gives 500. From there up it is shown in 亿 (divided by
                        // 100,000,000), so 50,000,000 gives 0.5. Both are then formatted with
                        // Decimals places.
                        if (oV.Value < 10000000)
                        {
                            DrawString(CommonFunction.ConvertToString(oV.Value / 10000, Custom.Style.Decimals) + "万", bounds.Right - Custom.Style.TextSpace,
                                y, oV.LastPx, SI.PrevClosePx, g);
                        }
                        else
                        {
                            DrawString(CommonFunction.ConvertToString(oV.Value / 100000000, Custom.Style.Decimals) + "亿", bounds.Right - Custom.Style.TextSpace,
                                y, oV.LastPx, SI.PrevClosePx, g);
                        }
                        break;
                    case RankingType.ChgRatio:
                        DrawString(CommonFunction.ConvertToPercent(oV.Value, Custom.Style.Decimals),
                            bounds.Right - Custom.Style.TextSpace, y, oV.LastPx, SI.PrevClosePx, g);
                        break;
                    case RankingType.PriceToEarningsRatio:
                        DrawString(CommonFunction.ConvertToPercent(oV.Value, Custom.Style.Decimals),
                            bounds.Right - Custom.Style.TextSpace, y, oV.LastPx, SI.PrevClosePx, g);
                        break;
                    case RankingType.NetMoney:
                        DrawString(CommonFunction.ConvertToPercent(oV.Value, Custom.Style.Decimals),
                            bounds.Right - Custom.Style.TextSpace, y, oV.LastPx, SI.PrevClosePx, g);
                        break;
                    case RankingType.TotalBuyMoney:
                        DrawString(CommonFunction.ConvertToPercent(oV.Value, Custom.Style.Decimals),
                            bounds.Right - Custom.Style.TextSpace, y, oV.LastPx, SI.PrevClosePx, g);
                        break;
                    default:
                        DrawString(CommonFunction.ConvertToPercent(oV.Value / 100, Custom.Style.Decimals),
                            bounds.Right - Custom.Style.TextSpace, y, oV.LastPx, SI.PrevClosePx, g);
                        break;
                }   
                rowCount += 1;
                // rowCount starts at 1 for the title and is counted up after each item is drawn,
                // so at most NumOfRows items appear. With 8 rows, drawing returns right after the
                // eighth item. If NumOfRows is 0 or less, the first item is still drawn.
                if (rowCount > NumOfRows)
                {
                    //超出边框，不继续打印
                    return;
                }
            }
        }
        #endregion

        #region PrivateMember
        private RankingType rankingType;
        private byte securityExchange;
        #endregion
    }
}
