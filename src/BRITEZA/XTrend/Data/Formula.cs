/*
 * Computes technical-indicator series as float arrays that line up bar for bar with a KLineData
 * series or a plain value array. The series include smoothed averages, window helpers, classic
 * oscillators and signal series that put codes such as -1, 2 or 85 on chosen bars. All methods are
 * static and share no state, so compound indicators are built by chaining calls: MACD_DIF feeds
 * MACD_DEA, and both feed MACD_MACD. Most results keep the input length and leave warm-up entries
 * at 0, while several helpers return an empty array for a non-positive period or empty input.
 * Methods that take a FloatShareItem look up the float quantity by each bar's TradeDate to turn
 * traded quantity into a turnover ratio.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// Holds only static methods and no fields, so calls can be made in any order; each result is a
    /// newly allocated array, except where a method hands back its own empty input.
    /// </summary>
    public class Formula
    {
        //以下为获取各个技术指标结果的公式

        /// <summary>
        /// 计算指数平滑平均线
        /// </summary>
        /// <param name="m">周期</param>
        /// <param name="px">数值</param>
        /// <returns></returns>
        #region EXPMA
        public static float[] EXPMA(int m, float[] px)
        {

            // An empty input is returned as the same array instance, not a fresh one.
            if (px.Length == 0) return px;
            float[] expma = new float[px.Length];
            //计算EMA
            expma[0] = px[0];
            for (int i = 1; i < px.Length; i++)
            {

                // Exponential smoothing with weight 2/(m+1) on the new value, seeded with px[0];
                // the left side is already float, so the division is floating point. For m = 3 and
                // px = [10, 14], expma[1] = (14 - 10) * 2 / 4 + 10 = 12.
                expma[i] = (px[i] - expma[i - 1]) * 2 / (m + 1) + expma[i - 1];

            }

            return expma;
        }
        // 补一个返回前n-1个值为0的EXMA
        // 只为算的连续数值要与大盘一致
        public static float[] EXPMA(int m, int n, float[] px)
        {
            float[] expma = new float[px.Length];
            // The full EXPMA is computed before the warm-up is blanked, so values from index n-1
            // on still carry smoothing from the inputs of the zeroed bars.
            expma = EXPMA(m, px);
            // When n exceeds the length nothing is blanked, and n <= 1 also blanks nothing; for n
            // = 5 indices 0 to 3 become 0.
            if (expma.Length == 0 || n > expma.Length) return expma;
            for (int i = 0; i < n - 1; i++)
                expma[i] = 0.0f;

            return expma;
        }
        #endregion

        /// <summary>
        /// MACD指标差值计算(DIF)
        /// </summary>
        /// <param name="parameter">参数</param>
        /// <param name="datas">计算数据</param>
        /// <returns></returns>
        #region MACD_DIF
        public static float[] MACD_DIF(int m1, int m2, float[] px)
        {
            if (px.Length == 0) return px;
            float[] macd = new float[px.Length];
            // EMA returns an empty array for a period <= 0, so both m1 and m2 must be positive for
            // the loop below to index ema1 and ema2.
            float[] ema1 = EMA(m1, px);
            float[] ema2 = EMA(m2, px);
            for (int i = 0; i < px.Length; i++)
            {
                // DIF is the fast EMA minus the slow EMA; ema1 12.5 and ema2 12.0 give 0.5.
                macd[i] = ema1[i] - ema2[i];
            }
            return macd;
        }
        #endregion

        /// <summary>
        /// MACD指标均值(DEA)
        /// </summary>
        /// <param name="parameter">参数</param>
        /// <param name="datas">计算数据</param>
        /// <returns></returns>
        #region DEA
        public static float[] MACD_DEA(int m, float[] dif)
        {
            // DEA is the EMA of the DIF series from MACD_DIF, so it lags DIF.
            return EMA(m, dif);
        }
        #endregion

        /// <summary>
        /// MACD指标（MACD）
        /// </summary>
        /// <param name="dif">macd线（DIF）</param>
        /// <param name="dea">信号线（DEA）</param>
        /// <returns></returns>
        #region MACD
        public static float[] MACD_MACD(float[] dif, float[] dea)
        {
            // The length follows dif, so dea must be at least as long.
            float[] macd = new float[dif.Length];
            for (int i = 0; i < macd.Length; i++)
            {
                // The histogram doubles the DIF-DEA gap: DIF 0.5 and DEA 0.3 give 0.4.
                macd[i] = 2 * (dif[i] - dea[i]);
            }
            return macd;
        }
        #endregion

        /// <summary>
        /// DMI指标计算
        /// </summary>
        /// <param name="batchnum">批量</param>
        /// <param name="jkDats">计算数据</param>
        /// <returns></returns>
        #region DMI
        /// <summary>
        /// DMI(+DI,-DI,ADX,ADXR)
        /// </summary>
        /// <param name="m1">±DI平滑系数</param>
        /// <param name="m2">ADX平滑系数</param>
        /// <param name="jkDats">计算数据</param>
        /// <param name="di">DI(DI,-DI,ADX,ADXR)</param>
        /// <param name="di_">DI(+DI,DI,ADX,ADXR)</param>
        /// <param name="adx">DI(+DI,-DI,ADX,ADXR)</param>
        /// <param name="adxr">DI(+DI,-DI,ADX,ADXR)</param>
        public static void DMI(int m1, int m2, KLineData jkDats, out float[] di, out float[] di_, out float[] adx, out float[] adxr)
        {
            // All four outputs start as zero arrays; adx and adxr are replaced later by the new
            // arrays EXPMA returns.
            di = new float[jkDats.Count];
            di_ = new float[di.Length];
            adx = new float[di.Length];
            adxr = new float[di.Length];
            // tr first holds the true range and is then reused as scratch for +DM and -DM; index 0
            // stays 0 because bar 0 has no previous bar.
            float[] tr = new float[jkDats.Count];
            for (int i = 1; i < jkDats.Count; i++)
            {
                // True range is the largest of high-low, |high - previous close| and |previous
                // close - low|; H 12, L 10 and previous close 9 give max(2, 3, 1) = 3.
                tr[i] = Math.Max(Math.Max(jkDats[i].HighPx - jkDats[i].LowPx, Math.Abs(jkDats[i].HighPx - jkDats[i - 1].LastPx)), Math.Abs(jkDats[i - 1].LastPx - jkDats[i].LowPx));

            }
            // ATR must be taken here, before tr is overwritten; EXPMA writes into its own new
            // array, so later changes to tr leave atr alone.
            float[] atr = EXPMA(m1, tr);
            float[] hd = new float[jkDats.Count];
            float[] ld = new float[jkDats.Count];
            for (int i = 1; i < jkDats.Count; i++)
            {
                // hd is the rise in the high and ld the fall in the low against the previous bar.
                hd[i] = jkDats[i].HighPx - jkDats[i - 1].HighPx;
                ld[i] = jkDats[i - 1].LowPx - jkDats[i].LowPx;

            }
            for (int i = 1; i < jkDats.Count; i++)
            {
                // +DM keeps hd only when it is positive and strictly larger than ld, so equal
                // moves count for neither side.
                if (hd[i] > 0 && hd[i] > ld[i])
                {
                    tr[i] = hd[i];
                }
                else
                {
                    tr[i] = 0;
                }

            }
            float[] hdma = EXPMA(m1, tr);
            for (int i = 1; i < jkDats.Count; i++)
            {
                // -DM mirrors the rule above with ld, so at most one of +DM and -DM is non-zero on
                // any bar.
                if (ld[i] > 0 && ld[i] > hd[i])
                {
                    tr[i] = ld[i];
                }
                else
                {
                    tr[i] = 0;
                }

            }
            float[] ldma = EXPMA(m1, tr);
            for (int i = 1; i < jkDats.Count; i++)
            {

                // Bars with zero ATR keep DI values of 0 instead of dividing. This includes index
                // 0, where the EXPMA seed is tr[0] = 0.
                if (atr[i] != 0)
                {
                    // The values are scaled to percent: a smoothed +DM of 0.6 over an ATR of 2
                    // gives +DI 30.
                    di[i] = hdma[i] * 100 / atr[i];
                    di_[i] = ldma[i] * 100 / atr[i];

                }


            }
            float[] dx = new float[jkDats.Count];
            for (int i = 1; i < jkDats.Count; i++)
            {

                if ((di[i] + di_[i]) != 0)
                {
                    // DX is the DI spread as a percent of their sum: +DI 30 and -DI 10 give 20 /
                    // 40 * 100 = 50. A zero sum leaves 0.
                    dx[i] = Math.Abs(di[i] - di_[i]) / (di[i] + di_[i]) * 100;
                }


            }
            // ADX smooths DX with period m2. ADXR applies the same EXPMA again to ADX rather than
            // averaging ADX with an older value.
            adx = EXPMA(m2, dx);
            adxr = EXPMA(m2, adx);

        }
        #endregion

        /// <summary>
        /// DMA指标差值（DIF）
        /// </summary>
        /// <param name="m1">快线系数</param>
        /// <param name="m2">慢线系数</param>
        /// <param name="dats">计算数据</param>
        /// <returns></returns>
        #region DMA_DIF
        public static float[] DMA_DIF(int m1, int m2, float[] dats)
        {
            // Both MAs leave their first period-1 entries at 0. Where only the shorter average is
            // filled, the result equals ma1, or -ma2 when m1 is the longer period.
            float[] ma1 = MA(m1, dats);
            float[] ma2 = MA(m2, dats);
            for (int i = 0; i < ma1.Length; i++)
            {
                // The difference is written into ma2 in place, and ma2 is the array returned.
                ma2[i] = ma1[i] - ma2[i];

            }
            return ma2;
        }
        #endregion

        /// <summary>
        /// DMA指标均值（AMA）
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="dma">计算数据</param>
        /// <returns></returns>
        #region DMA_AMA
        public static float[] DMA_AMA(int m, float[] dma)
        {
            // AMA is a plain m-bar MA of the DIF series, zero for its first m-1 entries.
            return MA(m, dma);
        }
        #endregion

        /// <summary>
        /// TRIX指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="px">计算数据</param>
        /// <returns></returns>
        #region TRIX
        public static float[] TRIX(int m, float[] px)
        {
            // Triple exponential smoothing with one period; each pass seeds from the previous
            // pass's first value, so all three seeds equal px[0].
            float[] ema = EXPMA(m, EXPMA(m, EXPMA(m, px)));
            float[] trix = new float[ema.Length];
            for (int i = 1; i < ema.Length; i++)
            {
                // TRIX is the percent change of the triple-smoothed value from the previous bar:
                // 10.0 to 10.1 gives 1. trix[0] stays 0.
                trix[i] = (ema[i] / ema[i - 1] - 1) * 100;

            }
            return trix;
        }
        #endregion

        /// <summary>
        /// MATRIX指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="trix">计算数据</param>
        /// <returns></returns>
        #region MATRIX
        public static float[] MATRIX(int m, float[] trix)
        {
            // A simple m-bar average of the TRIX series, zero for the first m-1 entries.
            return MA(m, trix);
        }
        #endregion

        /// <summary>
        /// BRAR指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="jkDats">计算数据</param>
        /// <param name="br">计算数据BR指标</param>
        /// <param name="ar">计算数据AR指标</param>
        #region BRAR
        public static void BRAR(int m, KLineData jkDats, out float[] br, out float[] ar)
        {
            br = new float[jkDats.Count];
            ar = new float[br.Length];
            float[] hd = new float[br.Length];
            float[] ld = new float[br.Length];
            float[] hcy = new float[br.Length];
            float[] ylc = new float[br.Length];
            for (int i = 0; i < br.Length; i++)
            {
                // Bar 0 has no previous close, so its hd and ld stay 0, while hcy and ylc need
                // only the bar's own open.
                if (i > 0)
                {
                    // hd is how far the high rose above the previous close and ld how far the low
                    // fell below it, each floored at 0.
                    hd[i] = jkDats[i].HighPx - jkDats[i - 1].LastPx;
                    if (hd[i] < 0)
                    {
                        hd[i] = 0;
                    }
                    ld[i] = jkDats[i - 1].LastPx - jkDats[i].LowPx;
                    if (ld[i] < 0)
                    {
                        ld[i] = 0;
                    }
                }
                // hcy and ylc are the distances from open to high and from open to low, the inputs
                // of AR.
                hcy[i] = jkDats[i].HighPx - jkDats[i].OpenPx;
                ylc[i] = jkDats[i].OpenPx - jkDats[i].LowPx;
            }
            // Total gives m-bar sums, with shorter running sums for the first m-1 bars, so BR has
            // values from bar 0 on.
            float[] shd = Total(m, hd);
            float[] sld = Total(m, ld);
            for (int i = 0; i < br.Length; i++)
            {
                // BR = sum(hd) / sum(ld) * 100; sums of 6 and 4 give 150. A zero denominator
                // yields 0.
                br[i] = sld[i] == 0 ? 0 : shd[i] / sld[i] * 100;
            }
            float[] shcy = Total(m, hcy);
            float[] sylc = Total(m, ylc);
            for (int i = 0; i < br.Length; i++)
            {
                // AR = sum(high - open) / sum(open - low) * 100 over the same window, and is also
                // 0 on a zero denominator.
                ar[i] = sylc[i] == 0 ? 0 : shcy[i] / sylc[i] * 100;
            }

        }
        #endregion

        /// <summary>
        /// VR指标指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="jkDats">计算数据</param>
        /// <returns></returns>
        #region VR
        public static float[] VR(int m, KLineData jkDats)
        {
            float[] vr = new float[jkDats.Count];
            float[] avs = new float[vr.Length];
            float[] bvs = new float[vr.Length];
            float[] cvs = new float[vr.Length];
            // Each bar's traded quantity goes into exactly one bucket, chosen by comparing its
            // close with the previous close; bar 0 goes into none.
            for (int i = 1; i < vr.Length; i++)
            {
                avs[i] = jkDats[i].LastPx > jkDats[i - 1].LastPx ? jkDats[i].TradeQty : 0;
                bvs[i] = jkDats[i].LastPx < jkDats[i - 1].LastPx ? jkDats[i].TradeQty : 0;
                cvs[i] = jkDats[i].LastPx == jkDats[i - 1].LastPx ? jkDats[i].TradeQty : 0;


            }
            // The window sums come from Total, so the early bars use running sums of fewer than m
            // bars.
            float[] avs1 = Total(m, avs);
            float[] bvs1 = Total(m, bvs);
            float[] cvs1 = Total(m, cvs);
            for (int i = 0; i < vr.Length; i++)
            {
                // VR = (2*up + flat) / (2*down + flat) * 100, with flat volume counted on both
                // sides; up 300, down 100 and flat 0 give 300. The additions bind tighter than ==,
                // so the zero test is on the whole denominator.
                vr[i] = bvs1[i] * 2 + cvs1[i] == 0 ? 0 : (avs1[i] * 2 + cvs1[i]) / (bvs1[i] * 2 + cvs1[i]) * 100;
            }

            return vr;
        }
        #endregion

        /// <summary>
        /// MAVR指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="vr">计算数据</param>
        /// <returns></returns>
        #region MAVR
        public static float[] MAVR(int m, float[] vr)
        {
            // A simple m-bar average of the VR series.
            return MA(m, vr);
        }
        #endregion

        /// <summary>
        /// OBV指标
        /// </summary>
        /// <param name="jkDats">计算数据</param>
        /// <returns></returns>
        #region OBV
        public static float[] OBV(KLineData jkDats)
        {

            float[] obv = new float[jkDats.Count];

            for (int i = 0; i < obv.Length; i++)
            {
                if (i == 0)
                {
                    // The line is seeded with the first bar's volume rather than 0, so every later
                    // value carries that offset.
                    obv[i] = jkDats[i].TradeQty;
                }
                else
                {
                    // Volume is subtracted only when the close falls; an unchanged close adds it
                    // like a rise. A previous OBV of 1000, a falling close and volume 200 give
                    // 800.
                    obv[i] = (jkDats[i].LastPx - jkDats[i - 1].LastPx < 0) ? obv[i - 1] - jkDats[i].TradeQty : obv[i - 1] + jkDats[i].TradeQty;
                }

            }
            return obv;
        }

        /// <summary>
        /// MAOBV指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="obv">计算数据</param>
        /// <returns></returns>
        public static float[] MAOBV(int m, float[] obv)
        {
            // A simple m-bar average of the OBV series.
            return MA(m, obv);
        }
        #endregion

        /// <summary>
        /// ASI指标
        /// </summary>
        /// <param name="m">大盘系数K</param>
        /// <param name="jkDats">计算数据</param>
        /// <returns></returns>
        #region ASI
        public static float[] ASI(int m, KLineData jkDats)
        {
            // The index is accumulated from asi[0] = 0.
            float[] asi = new float[jkDats.Count];
            float a, b, c, ad, f, r, m2, n, sh, su, x;

            for (int i = 1; i < asi.Length; i++)
            {
                // a, b and c measure the high and low against the previous close and the previous
                // low; ad is the size of the previous bar's body.
                a = Math.Abs(jkDats[i].HighPx - jkDats[i - 1].LastPx);
                b = Math.Abs(jkDats[i].LowPx - jkDats[i - 1].LastPx);
                c = Math.Abs(jkDats[i].HighPx - jkDats[i - 1].LowPx);
                ad = Math.Abs(jkDats[i - 1].LastPx - jkDats[i - 1].OpenPx);
                x = Math.Max(Math.Max(a, b), c);
                f = 0;
                // The formula for f depends on which of a, b and c is largest. The tests run in
                // the order a, b, c, so a tie between a and b takes the a branch.
                if (x == a)
                {
                    f = a + b * 0.500f + ad * 0.250f;
                }
                else if (x == b)
                {
                    f = b + a * 0.500f + ad * 0.250f;
                }
                else if (x == c)
                {
                    // When c is largest, only c plus a quarter of ad is used, with no share of a
                    // or b.
                    f = c + ad * 0.250f;
                }
                r = jkDats[i].LastPx - jkDats[i - 1].LastPx;
                m2 = jkDats[i].LastPx - jkDats[i].OpenPx;
                n = jkDats[i - 1].LastPx - jkDats[i - 1].OpenPx;
                // sh combines today's close change, half of today's body and the previous bar's
                // body; r 1, m2 0.4 and n 0.2 give 1.4.
                sh = r + m2 * 0.5f + n;
                su = Math.Max(a, b);
                // Each bar adds 16 * sh / f, scaled by su = max(a, b), to the running total.
                asi[i] = asi[i - 1] + 16 * sh / f * su;

            }
            return asi;
        }
        #endregion

        /// <summary>
        /// MASI
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="asi">计算数据</param>
        /// <returns></returns>
        #region MASI
        public static float[] MASI(int m, float[] asi)
        {
            // A simple m-bar average of the ASI series.
            return MA(m, asi);
        }
        #endregion

        /// <summary>
        /// EMV指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="jkDats">计算数据</param>
        /// <returns></returns>
        #region EMV
        public static float[] EMV(int m, KLineData jkDats)
        {
            float[] emv = new float[jkDats.Count];
            for (int i = 0; i < emv.Length; i++)
            {
                // emv first holds each bar's high-low range. After the MA below it is the m-bar
                // average range, which the loop uses as a divisor.
                emv[i] = jkDats[i].HighPx - jkDats[i].LowPx;
            }
            emv = MA(m, emv);
            // avol1 starts as the m-bar MA of the GetVolumnItems series. The loop turns it into
            // the ratio of that average to the bar's own traded quantity.
            float[] avol1 = MA(m, jkDats.GetVolumnItems());
            float a = 0;
            // Bar 0 has no previous bar and is set to 0 before the final averaging.
            emv[0] = 0;

            for (int i = 1; i < avol1.Length; i++)
            {
                // A bar with zero traded quantity gets a ratio of 0, which zeroes its EMV term.
                avol1[i] = jkDats[i].TradeQty == 0 ? 0 : avol1[i] / jkDats[i].TradeQty;
                // a is the percent move of H+L against the previous bar's H+L; a sum of 22 after
                // 20 gives 100 * 2 / 22 ≈ 9.09.
                a = 100 * (jkDats[i].HighPx + jkDats[i].LowPx - jkDats[i - 1].HighPx - jkDats[i - 1].LowPx) / (jkDats[i].HighPx + jkDats[i].LowPx);
                // Multiplies the move by the volume ratio and by the bar's range relative to its
                // average range. emv[i] is read as the divisor before it is overwritten, and later
                // steps never read earlier entries.
                emv[i] = a * avol1[i] * (jkDats[i].HighPx - jkDats[i].LowPx) / emv[i];
            }
            // The result is smoothed once more with MA(m), so its first m-1 entries are 0.
            return MA(m, emv);
        }
        #endregion

        /// <summary>
        /// MAEMV指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="emv">计算数据</param>
        /// <returns></returns>
        #region MAEMV
        public static float[] MAEMV(int m, float[] emv)
        {
            // A simple m-bar average of the EMV series returned above.
            return MA(m, emv);
        }
        #endregion

        /// <summary>
        /// WVAD指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="jkDats">计算数据</param>
        /// <returns></returns>
        #region WVAD
        public static float[] WVAD(int m, KLineData jkDats)
        {
            float[] buf = new float[jkDats.Count];
            // closePrice comes from GetLastPxItems; the other columns are copied bar by bar from
            // the same KLineData.
            float[] closePrice = jkDats.GetLastPxItems();
            float[] openPrice = new float[jkDats.Count];
            float[] highPrice = new float[jkDats.Count];
            float[] lowPrice = new float[jkDats.Count];
            float[] volume = new float[jkDats.Count];
            for (int i = 0; i < jkDats.Count; i++)
            {
                openPrice[i] = jkDats[i].OpenPx;
                highPrice[i] = jkDats[i].HighPx;
                lowPrice[i] = jkDats[i].LowPx;
                volume[i] = jkDats[i].TradeQty;
            }
            float[] temp = new float[jkDats.Count];
            for (int i = 0; i < jkDats.Count; i++)
            {
                // Each bar contributes volume * (close - open) / (high - low), and a flat bar with
                // high equal to low contributes 0. Volume 1000, close-open 0.5 and range 2 give
                // 250.
                if ((highPrice[i] - lowPrice[i]) != 0)
                {
                    temp[i] = volume[i] * (closePrice[i] - openPrice[i]) / (highPrice[i] - lowPrice[i]);
                }
                else
                {
                    temp[i] = 0;
                }
            }
            // Total sums m bars, with running sums for the first m-1, and the sum is divided by
            // 10000.
            float[] temp2 = Total(m, temp);
            for (int i = 0; i < jkDats.Count; i++)
            {
                buf[i] = temp2[i] / 10000;
            }
            return buf;
        }
        #endregion

        /// <summary>
        /// MAWVAD指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="wvad">计算数据</param>
        /// <returns></returns>
        #region MAWVAD
        public static float[] MAWVAD(int m, float[] wvad)
        {
            // A simple m-bar average of the WVAD series.
            return MA(m, wvad);
        }
        #endregion

        /// <summary>
        /// RSI指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="px">计算数据</param>
        /// <returns></returns>
        #region RSI
        public static float[] RSI(int m, float[] px)
        {
            if (px.Length == 0) return px;

            float[] rsi = new float[px.Length];
            float[] up = new float[px.Length];
            float[] abs = new float[px.Length];
            // up holds only gains and abs holds absolute moves; index 0 of both stays 0.
            for (int i = 1; i < px.Length; i++)
            {

                up[i] = Math.Max(px[i] - px[i - 1], 0);
                abs[i] = Math.Abs(px[i] - px[i - 1]);

            }
            // SMA(m, 1) weights each new value 1/m. m must exceed 1, because SMA otherwise returns
            // an empty array and the loop below indexes it.
            float[] smaUp = SMA(m, 1, up);
            float[] smaAbs = SMA(m, 1, abs);
            for (int i = 0; i < px.Length; i++)
            {
                // Smoothed gains over smoothed absolute moves, times 100, which keeps RSI within 0
                // to 100. A window with no movement gives 0.
                rsi[i] = smaAbs[i] == 0 ? 0 : smaUp[i] / smaAbs[i] * 100;
            }

            return rsi;
        }
        #endregion

        /// <summary>
        /// WR指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="jkDats">计算数据</param>
        /// <returns></returns>
        #region WR
        public static float[] WR(int m, KLineData jkDats)
        {
            float[] wr = new float[jkDats.Count];
            float[] closePrice = jkDats.GetLastPxItems();
            float[] lowPrice = new float[jkDats.Count];
            float[] highPrice = new float[jkDats.Count];
            for (int i = 0; i < highPrice.Length; i++)
            {
                lowPrice[i] = jkDats[i].LowPx;
                highPrice[i] = jkDats[i].HighPx;
            }
            for (int i = 0; i < jkDats.Count; i++)
            {
                // Williams %R is 100 * (HHV - close) / (HHV - LLV) over the m bars ending at i, or
                // fewer at the start, and 100 means the close is at the window low. HHV 12, LLV 10
                // and close 11.5 give 25. Each HHV and LLV call copies the price array, and this
                // line makes up to five such calls per bar.
                wr[i] = HHV(m, i + 1, highPrice) - LLV(m, i + 1, lowPrice) == 0 ? 0 : 100 * (HHV(m, i + 1, highPrice) - closePrice[i]) / (HHV(m, i + 1, highPrice) - LLV(m, i + 1, lowPrice));
            }
            return wr;
        }
        #endregion

        /// <summary>
        /// KDJ指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="n">平滑系数</param>
        /// <param name="klData">计算数据</param>
        /// <returns></returns>
        #region KDJ
        /// <summary>
        /// KDJ_K
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static float[] KDJ_K(int m, int n, KLineData klData)
        {
            float[] buf = new float[klData.Count];
            float[] closePrice = klData.GetLastPxItems();
            float[] lowPrice = new float[klData.Count];
            float[] highPrice = new float[klData.Count];
            for (int i = 0; i < highPrice.Length; i++)
            {
                lowPrice[i] = klData[i].LowPx;
                highPrice[i] = klData[i].HighPx;
            }
            for (int i = 0; i < klData.Count; i++)
            {
                // A zero range is replaced by 1, so RSV then becomes (close - LLV) * 100 rather
                // than 0, which differs from WR and Trend.
                float temp = (HHV(m, i + 1, highPrice) - LLV(m, i + 1, lowPrice) == 0) ? 1.0f : (HHV(m, i + 1, highPrice) - LLV(m, i + 1, lowPrice));
                buf[i] = (closePrice[i] - LLV(m, i + 1, lowPrice)) / temp * 100;
            }
            // K is the SMA(n, 1) of RSV, seeded with the first RSV value, so n must exceed 1.
            return SMA(n, 1, buf);
        }
        /// <summary>
        /// KDJ_D
        /// </summary>
        /// <param name="k"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static float[] KDJ_D(int m, float[] dats)
        {
            // D smooths K again, weighting each new value 1/m.
            return SMA(m, 1, dats);
        }
        /// <summary>
        /// KDJ_J
        /// </summary>
        /// <param name="k"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static float[] KDJ_J(float[] k, float[] d)
        {
            // Uses the shorter of the two lengths, so mismatched inputs never read past either
            // array.
            int n = (k.Length > d.Length) ? d.Length : k.Length;
            float[] j = new float[n];
            for (int i = 0; i < j.Length; i++)
            {
                // J = 3K - 2D; K 60 and D 50 give 80. J is not clamped and can leave the 0 to 100
                // range.
                j[i] = 3 * k[i] - 2 * d[i];
            }
            return j;
        }
        #endregion

        /// <summary>
        /// CCI指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="klData">计算数据</param>
        /// <returns></returns>
        #region CCI
        public static float[] CCI(int m, KLineData klData)
        {
            float[] buf = new float[klData.Count];
            float[] tPrice = new float[klData.Count];
            for (int i = 0; i < klData.Count; i++)
            {
                // The typical price is the mean of high, low and close.
                tPrice[i] = (klData[i].HighPx + klData[i].LowPx + klData[i].LastPx) / 3;
            }
            float[] ma = MA(m, tPrice);
            // MA and Avedev both leave the first m-1 entries at 0, and an Avedev of 0 makes those
            // CCI values 0.
            float[] avedev = Avedev(m, tPrice);
            for (int i = 0; i < klData.Count; i++)
            {
                // CCI = (tp - MA) / (0.015 * mean deviation): tp 105, MA 100 and deviation 2 give
                // 5 / 0.03 ≈ 166.7.
                buf[i] = avedev[i] == 0 ? 0 : (tPrice[i] - ma[i]) / (0.015f * avedev[i]);
            }
            return buf;
        }
        #endregion

        /// <summary>
        /// ROC指标ROCMA指标ROCEMA指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="klData">计算数据</param>
        /// <param name="roc">ROC指标</param>
        /// <param name="rocMA">ROCMA指标</param>
        /// <param name="rocEMA">ROCEMA指标</param>
        #region ROC
        /// <summary>
        /// ROC
        /// </summary>
        /// <param name="m"></param>
        /// <param name="klData"></param>
        /// <returns></returns>
        public static float[] ROC(int m, KLineData klData)
        {
            float[] roc = new float[klData.Count];
            float[] lastPx = klData.GetLastPxItems();
            for (int i = 0; i < klData.Count; i++)
            {
                // REF(m, i + 1, lastPx) is lastPx[i + 1 - m], or lastPx[0] while i + 1 <= m. For m
                // = 12 and i = 20 the base is lastPx[9].
                roc[i] = 100 * (lastPx[i] - REF(m, i + 1, lastPx)) / REF(m, i + 1, lastPx);
            }
            return roc;
        }
        /// <summary>
        /// ROCMA
        /// </summary>
        /// <param name="m"></param>
        /// <param name="buf"></param>
        /// <returns></returns>
        public static float[] ROCMA(int m, float[] dats)
        {
            // A simple m-bar average of the ROC series.
            return MA(m, dats);
        }
        /// <summary>
        /// ROCEMA
        /// </summary>
        /// <param name="m"></param>
        /// <param name="buf"></param>
        /// <returns></returns>
        public static float[] ROCEMA(int m, float[] dats)
        {

            // Unlike ROCMA, this smooths with EXPMA, so it has no zero warm-up.
            return EXPMA(m, dats);
        }
        #endregion

        /// <summary>
        /// PSY指标PSYMA指标
        /// </summary>
        /// <param name="m">平滑系数</param>
        /// <param name="klData">计算数据</param>
        /// <returns></returns>
        #region PSY
        public static float[] PSY(int m, KLineData klData)
        {
            float[] psy = new float[klData.Count];
            float[] d = new float[klData.Count];
            // Walks from the last bar back to index m. Each step counts how often the close rose
            // over m consecutive pairs, so for m = 12, d[12] counts rises among bars 0 to 12.
            // Entries below index m stay 0.
            for (int i = klData.Count; i > m; --i)
            {
                int up = 0;
                for (int j = 1; j <= m; j++)
                {
                    if (klData[i - j].LastPx > klData[i - j - 1].LastPx)
                    {
                        up++;
                    }
                }
                d[i - 1] = up;
            }
            for (int i = 0; i < klData.Count; i++)
            {
                // The percent of rising comparisons: 7 of 12 gives 58.33. d is float, so the
                // division by m is not integer division.
                psy[i] = d[i] / m * 100;
            }
            return psy;
        }

        /// <summary>
        /// PSYMA
        /// </summary>
        /// <param name="m"></param>
        /// <param name="buf"></param>
        /// <returns></returns>
        public static float[] PSYMA(int m, float[] px)
        {
            // A simple m-bar average of the PSY series.
            return MA(m, px);
        }
        #endregion

        /// <summary>
        /// 计算优化的EXPMA指数平滑平均线
        /// </summary>
        /// <param name="m">周期</param>
        /// <param name="px">数值</param>
        /// <returns></returns>
        #region 优化的EXPMA
        public static float[] EXPMA_OPTIMIZE(int m, float[] px)
        {
            float[] expma = new float[px.Length]; //EXPMA指数平滑平均值
            // The 5-bar MA leaves its first four entries at 0, so the EXPMA seeds at 0 and climbs
            // from there. For m = 3 and ma5[4] = 10, expma[4] = 5.
            float[] ma5 = MA(5, px); //计算MA(dat.GetLastPxItems(), 5);
            expma = EXPMA(m, ma5); //计算EMA(MA5);
            return expma;
        }
        #endregion

        /// <summary>
        /// 优化的MACD_DIF指标差值计算(DIF)
        /// </summary>
        /// <param name="parameter">参数</param>
        /// <param name="datas">计算数据</param>
        /// <returns></returns>
        #region 优化的MACD_DIF
        public static float[] MACD_DIF_OPTIMIZE(int m1, int m2, float[] px)
        {
            if (px.Length == 0) return px;
            float[] macd = new float[px.Length];
            // Both lines share the MA(5) pre-smoothing and zero seed, so early DIF values reflect
            // two EXPMAs rising from 0 at different rates.
            float[] ema1 = EXPMA_OPTIMIZE(m1, px);
            float[] ema2 = EXPMA_OPTIMIZE(m2, px);
            for (int i = 0; i < macd.Length; i++)
            {
                macd[i] = ema1[i] - ema2[i];
            }
            return macd;
        }
        #endregion

        /// <summary>
        /// 优化的MACD指标均值(DEA)
        /// </summary>
        /// <param name="parameter">参数</param>
        /// <param name="datas">计算数据</param>
        /// <returns></returns>
        #region 优化的MACD_DEA
        public static float[] MACD_DEA_OPTIMIZE(int m, float[] dif)
        {
            // Unlike MACD_DEA, this signal line is a simple m-bar MA of DIF, zero for its first
            // m-1 entries.
            return MA(m, dif);
        }
        #endregion

        /// <summary>
        /// 优化的MACD指标（MACD）
        /// </summary>
        /// <param name="dif">macd线（DIF）</param>
        /// <param name="dea">信号线（DEA）</param>
        /// <returns></returns>
        #region 优化的MACD
        public static float[] MACD_MACD_OPTIMIZE(float[] dif, float[] dea)
        {
            float[] macd = new float[dif.Length];
            for (int i = 0; i < macd.Length; i++)
            {
                // Same doubled DIF-DEA gap as MACD_MACD; dea must be at least as long as dif.
                macd[i] = 2 * (dif[i] - dea[i]);
            }
            return macd;
        }
        #endregion

        /// <summary>
        /// 汽车函数(ZYWV)
        /// </summary>
        /// <param name="m">计算周期（默认）</param>
        /// <param name="klData">计算数据</param>
        /// <param name="publicFloatShare">流通股本</param>
        /// <returns></returns>
        #region 汽车
        /// <summary>
        /// car
        /// </summary>
        /// <param name="m"></param>
        /// <param name="klData"></param>
        /// <param name="publicFloatShare"></param>
        /// <returns></returns>
        public static float[] Car(int m, KLineData klData, FloatShareItem publicFloatShare)
        {
            float[] car = new float[klData.Count];
            // Returns the CYS series directly, which is all zeros without float-share data or with
            // m <= 0.
            car = CYS(m, klData, publicFloatShare);
            return car;
        }
        #endregion

        /// <summary>
        /// 快道线上边界
        /// </summary>
        /// <param name="m">计算周期（默认）</param>
        /// <param name="car">汽车线</param>
        /// <returns></returns>
        #region 快道线上边界
        /// <summary>
        /// carFastRange
        /// </summary>
        /// <param name="m"></param>
        /// <param name="car"></param>
        /// <returns></returns>
        public static float[] CarFastRange(int m, float[] car)
        {
            float[] carFastRange = new float[car.Length];
            // The bands are the m-bar MA of car plus or minus a multiple of its population
            // standard deviation over the same bars. With MA 5 and STDP 2, the four band methods
            // give 10 (+2.5), 8.2 (+1.6), 1.8 (-1.6) and 0 (-2.5). All leave the first m-1 entries
            // at 0, as MA and STDP do.
            float[] average = MA(m, car);
            float[] tmpCar = STDP(m, car);
            for (int i = 0; i < carFastRange.Length; ++i)
            {
                carFastRange[i] = average[i] + 2.5f * tmpCar[i];
            }

            return carFastRange;
        }
        #endregion

        /// <summary>
        /// 快道线
        /// </summary>
        /// <param name="m">计算周期（默认）</param>
        /// <param name="car">汽车线</param>
        /// <returns></returns>
        #region 快道线
        /// <summary>
        /// carFastLine
        /// </summary>
        /// <param name="m"></param>
        /// <param name="car"></param>
        /// <returns></returns>
        public static float[] CarFastLine(int m, float[] car)
        {
            float[] carFastLine = new float[car.Length];
            float[] average = MA(m, car);
            float[] tmpCar = STDP(m, car);
            for (int i = 0; i < carFastLine.Length; ++i)
            {
                // Inner upper band at 1.6 deviations, between the MA and CarFastRange.
                carFastLine[i] = average[i] + 1.6f * tmpCar[i];
            }

            return carFastLine;
        }
        #endregion

        /// <summary>
        /// 慢道线下边界
        /// </summary>
        /// <param name="m">计算周期（默认）</param>
        /// <param name="car">汽车线</param>
        /// <returns></returns>
        #region 慢道线下边界
        /// <summary>
        /// carLowRange
        /// </summary>
        /// <param name="m"></param>
        /// <param name="car"></param>
        /// <returns></returns>
        public static float[] CarLowRange(int m, float[] car)
        {
            float[] carLowRange = new float[car.Length];
            float[] average = MA(m, car);
            float[] tmpCar = STDP(m, car);
            for (int i = 0; i < carLowRange.Length; ++i)
            {
                // Mirror of CarFastRange below the average.
                carLowRange[i] = average[i] - 2.5f * tmpCar[i];
            }

            return carLowRange;
        }
        #endregion

        /// <summary>
        /// 慢道线
        /// </summary>
        /// <param name="m">计算周期（默认）</param>
        /// <param name="car">汽车线</param>
        /// <returns></returns>
        #region 慢道线
        /// <summary>
        /// carLowLine
        /// </summary>
        /// <param name="m"></param>
        /// <param name="car"></param>
        /// <returns></returns>
        public static float[] CarLowLine(int m, float[] car)
        {
            float[] carLowLine = new float[car.Length];
            float[] average = MA(m, car);
            float[] tmpCar = STDP(m, car);
            for (int i = 0; i < carLowLine.Length; ++i)
            {
                // Inner lower band at 1.6 deviations, the mirror of CarFastLine.
                carLowLine[i] = average[i] - 1.6f * tmpCar[i];
            }

            return carLowLine;
        }
        #endregion

        /// <summary>
        /// 加速减速函数(ZYWV)
        /// 绿灯和红灯的的边界
        /// </summary>
        /// <param name="red">红灯值</param>
        /// <param name="green">绿灯值</param>
        /// <param name="car">汽车值</param>
        /// <param name="carFastLine">快道线</param>
        /// <param name="carLowLine">慢道线</param>
        /// <returns></returns>
        #region 加速减速
        /// <summary>
        /// ChangeRedGreenLight
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="car"></param>
        /// <param name="carFastLine"></param>
        /// <param name="carLowLine"></param>
        public static void ChangeRedGreenLight(
            ref float[] red, ref float[] green,
            float[] car, float[] carFastLine,
            float[] carLowLine)
        {
            int size = car.Length;
            // The incoming ref arrays are replaced by arrays sized to car, so carFastLine and
            // carLowLine must be at least that long.
            red = new float[size];
            green = new float[size];
            for (int i = 0; i < size; ++i)
            {
                // float.MinValue marks a bar with no signal, so it can be told apart from a real
                // value of 0.
                red[i] = float.MinValue;
                green[i] = float.MinValue;
            }

            // Stops at size - 2 because each step compares bar i with bar i + 1 and writes any
            // mark on i + 1.
            for (int i = 0; i < size - 1; ++i)
            {
                // Red is set when car moves from below the fast line to above it, and the mark
                // sits 1 above car: car 7.5 gives 8.5. The comparisons are strict, so touching the
                // line on either bar does not count.
                if (carFastLine[i] > car[i]
                    && carFastLine[i + 1] < car[i + 1])
                {
                    red[i + 1] = car[i + 1] + 1;
                }

                // Green is set when car moves from above the low line to below it, and the mark
                // sits 1 below car.
                if (carLowLine[i] < car[i]
                    && carLowLine[i + 1] > car[i + 1])
                {
                    green[i + 1] = car[i + 1] - 1;
                }
            }
        }
        #endregion

        /// <summary>
        /// 个股趋势(ZYWV)
        /// </summary>
        /// <param name="m">最高价M1日内最高价</param>
        /// <param name="n">最低价N1日内最低价</param>
        /// <param name="k">平滑系数</param>
        /// <param name="klData">上证分析</param>
        /// <returns></returns>
        #region 个股趋势
        /// <summary>
        /// Trend
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="k"></param>
        /// <param name="klData"></param>
        /// <returns></returns>
        public static float[] Trend(int m, int n, int k, KLineData klData)
        {
            float[] trends = new float[klData.Count];
            float[] rsv = new float[klData.Count];
            float[] closePrice = klData.GetLastPxItems();
            float[] lowPrice = new float[klData.Count];
            float[] highPrice = new float[klData.Count];
            for (int i = 0; i < lowPrice.Length; i++)
            {
                lowPrice[i] = klData[i].LowPx;
                highPrice[i] = klData[i].HighPx;
            }
            float[] highest = new float[klData.Count];
            float[] lowest = new float[klData.Count];
            for (int i = 0; i < rsv.Length; i++)
            {
                lowest[i] = LLV(m, i + 1, lowPrice);
                highest[i] = HHV(m, i + 1, highPrice);
                // RSV is the close's position in the m-bar high-low window, and 0 when the range
                // is flat; low 10, high 14 and close 13 give 75.
                rsv[i] = highest[i] - lowest[i] == 0 ? 0 : (closePrice[i] - LLV(m, i + 1, lowPrice)) / (highest[i] - lowest[i]) * 100;
            }
            // Smooths twice with SMA(n, k), first RSV and then that result; n = 3 and k = 1 weight
            // each new value 1/3. n must exceed k, or SMA returns an empty array.
            float[] buf = SMA(n, k, rsv);
            trends = SMA(n, k, buf);
            return trends;
        }
        #endregion

        /// <summary>
        /// 个股人气(ZYWV)
        /// </summary>
        /// <param name="n">最高价M1日内最高价</param>
        /// <param name="k">平滑系数</param>
        /// <param name="trend">个股趋势</param>
        /// <returns></returns>
        #region 个股人气
        public static float[] Popularity(int n, int k, float[] trend)
        {
            float[] popularity = new float[trend.Length];
            // A further SMA(n, k) pass over the Trend output, so it lags Trend; DTLD and HMY1 look
            // for crossings between the two.
            popularity = SMA(n, k, trend);
            return popularity;
        }
        #endregion

        /// <summary>
        /// 得涨乏力（ZYWV）
        /// </summary>
        /// <param name="klData">上证分析</param>
        /// <param name="trend">个股趋势</param>
        /// <param name="popularity">出货线</param>
        /// <returns></returns>
        #region 出货线
        /// <summary>
        /// DTLD
        /// </summary>
        /// <param name="klData"></param>
        /// <param name="publicFloatShare"></param>
        /// <param name="trend"></param>
        /// <param name="popularity"></param>
        /// <returns></returns>
        public static void DTLD(KLineData klData, FloatShareItem publicFloatShare, float[] trend, float[] popularity, ref float[] sallyout, ref float[] shortsell, ref float[] cylinder)
        {
            // The outputs take the shorter of trend and popularity. klData must have at least that
            // many bars, since the loop reads it at i + 1.
            int iLength = 0;
            if (trend.Length > popularity.Length)
            {
                iLength = popularity.Length;
            }
            else
                iLength = trend.Length;
            // Index 0 of sallyout and cylinder stays 0, because the loop writes only at i + 1.
            sallyout = new float[iLength];
            shortsell = new float[iLength];
            cylinder = new float[iLength];
            float[] per = new float[klData.Count];
            for (int i = 0; i < trend.Length - 1 && i < popularity.Length - 1; ++i)
            {
                // The bottom mark 20 needs trend crossing above popularity with the new trend
                // value under 30.
                if ((trend[i] < popularity[i]
                    && trend[i + 1] > popularity[i + 1]
                    && trend[i + 1] < 30))
                {
                    sallyout[i + 1] = 20;//底部
                }
                else
                {
                    sallyout[i + 1] = 0;//底部
                }
                // shortsell[0] is rewritten to 100 on every pass, so it is 100 whenever the loop
                // runs; with fewer than two entries it stays 0.
                shortsell[0] = 100;//顶部做空
                // 85 marks trend crossing below popularity while popularity is above 75. All other
                // bars hold 100, so this series' baseline is 100, not 0.
                if ((trend[i] > popularity[i]
                    && popularity[i + 1] > trend[i + 1])
                    && popularity[i + 1] > 75)
                {
                    shortsell[i + 1] = 85;//顶部做空
                }
                else
                {
                    shortsell[i + 1] = 100;//顶部做空
                }
                // Turnover is the bar's traded quantity over the float quantity in force on its
                // TradeDate. Missing share data, no item for that date or a non-positive float
                // gives 0.
                if (null != publicFloatShare)
                {
                    FloagShareChangedItem floatShare = publicFloatShare[klData[i + 1].TradeDate];
                    if (floatShare != null && floatShare.FloatQty > 0)
                    {
                        per[i + 1] = klData[i + 1].TradeQty / floatShare.FloatQty;
                    }
                    else
                    {
                        per[i + 1] = 0;
                    }
                }
                else
                {
                    per[i + 1] = 0;
                }
                // The band-long mark -1 needs trend crossing above popularity between 30 and 75
                // with turnover under 8 percent; per is a fraction, hence the * 100. A turnover of
                // 0 from missing share data passes this test.
                if ((trend[i] < popularity[i]
                    && trend[i + 1] > popularity[i + 1]
                    && trend[i + 1] > 30 && trend[i + 1] < 75)
                    && per[i + 1] * 100 < 8)
                {
                    cylinder[i + 1] = -1;//波段做多
                }
                else
                {
                    cylinder[i + 1] = 0;//波段做多
                }
            }
        }
        #endregion

        /// <summary>
        /// 器官线（ZYWV）
        /// </summary>
        /// <param name="n">计算周期（最低价）</param>
        /// <param name="m">计算周期（最高价）</param>
        /// <param name="klData">上证分析</param>
        /// <returns></returns>
        #region 器官线
        /// <summary>
        /// Organ
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="klData"></param>
        /// <param name="y"></param>
        /// <param name="zk"></param>
        /// <returns></returns>
        public static float[] Organ(int m, int n, KLineData klData)
        {
            float[] y = new float[klData.Count];
            float[] zk = new float[klData.Count];
            float[] buf = new float[klData.Count];
            // With one bar, y and zk come from that bar's own range. H 12, L 10 and C 11.5 give y
            // 75 and zk 25, so the result is -2; a flat bar leaves both 0 and the result 0.
            if (klData.Count == 1)
            {
                if ((klData[0].HighPx - klData[0].LowPx) != 0)
                {
                    y[0] = (klData[0].LastPx - klData[0].LowPx) / (klData[0].HighPx - klData[0].LowPx) * 100;
                }
                if ((klData[0].HighPx - klData[0].LowPx) != 0)
                {
                    zk[0] = (klData[0].HighPx - klData[0].LastPx) / (klData[0].HighPx - klData[0].LowPx) * 100;
                }
            }
            else
            {
                float[] lowPrice = new float[klData.Count];
                float[] highPrice = new float[klData.Count];
                float[] t = new float[klData.Count];
                float[] s = new float[klData.Count];
                for (int i = 0; i < klData.Count; i++)
                {
                    lowPrice[i] = klData[i].LowPx;
                    highPrice[i] = klData[i].HighPx;
                }
                // t is the close's position above the m-bar low, and s is its distance below the
                // n-bar high, both on a 0 to 100 scale. Flat ranges leave 0.
                for (int i = 0; i < klData.Count; i++)
                {
                    if ((HHV(m, i + 1, highPrice) - LLV(m, i + 1, lowPrice)) != 0)
                    {
                        t[i] = (klData[i].LastPx - LLV(m, i + 1, lowPrice)) / (HHV(m, i + 1, highPrice) - LLV(m, i + 1, lowPrice)) * 100;
                    }
                    if ((HHV(n, i + 1, highPrice) - LLV(n, i + 1, lowPrice)) != 0)
                    {
                        s[i] = (HHV(n, i + 1, highPrice) - klData[i].LastPx) / (HHV(n, i + 1, highPrice) - LLV(n, i + 1, lowPrice)) * 100;
                    }
                }
                // y smooths t with period m and zk smooths s with a fixed period of 3. EMA returns
                // an empty array for m <= 0, so m must be positive.
                y = EMA(m, t);
                zk = EMA(3, s);
            }
            for (int i = 0; i < klData.Count; i++)
            {
                // Codes per bar: -2 when y is above zk, 2 when below, 0 when equal.
                if (y[i] > zk[i])
                {
                    buf[i] = -2;
                }
                else if (y[i] < zk[i])
                {
                    buf[i] = 2;
                }
                else
                {
                    buf[i] = 0;
                }
            }
            return buf;
        }
        #endregion

        /// <summary>
        /// 牛股出击（ZYWV）
        /// </summary>
        /// <param name="klData">上证分析</param>
        /// <param name="publicFloatShare">上证历史流通股本变动</param>
        /// <returns></returns>
        #region 牛股出击
        /// <summary>
        /// NGCJ
        /// </summary>
        /// <param name="klData"></param>
        /// <param name="publicFloatShare"></param>
        /// <returns></returns>
        public static float[] NGCJ(KLineData klData, FloatShareItem publicFloatShare)
        {
            float[] buf = new float[klData.Count];
            HLD hld = new HLD();
            ORGANKLINE kline = new ORGANKLINE();
            // Reads the K series from ORGANKLINE.GetValues and the car and fast-line series from
            // HLD.GetValues under the keys shown. A missing key throws KeyNotFoundException, and
            // each series needs at least klData.Count entries.
            IDictionary<string, float[]> dict1 = hld.GetValues(klData, publicFloatShare);
            IDictionary<string, float[]> dict2 = kline.GetValues(klData, publicFloatShare);
            float[] k = dict2["K"];
            float[] C1 = dict1["汽车"];
            float[] C2 = dict1["快道线"];
            for (int i = 1; i < klData.Count; i++)
            {
                // Marks -1 where K equals -2 and car crosses from below the fast line to above it
                // between bars i - 1 and i; the exact comparison with -2 relies on K holding
                // whole-number codes.
                if (k[i] == -2
                    && C1[i] > C2[i]
                    && C1[i - 1] < C2[i - 1])
                {
                    buf[i] = -1;
                }
                else
                {
                    buf[i] = 0;
                }
            }
            return buf;
        }
        #endregion

        /// <summary>
        /// 超跌反弹（ZYWV）
        /// </summary>
        /// <param name="N">汽车信号的天数</param>
        /// <param name="klData">上证分析</param>
        /// <param name="publicFloatShare">上证历史流通股本变动</param>
        /// <returns></returns>
        #region 超跌反弹
        /// <summary>
        /// CDFT
        /// </summary>
        /// <param name="m"></param>
        /// <param name="klData"></param>
        /// <param name="publicFloatShare"></param>
        /// <returns></returns>
        public static float[] CDFT(int m, KLineData klData, FloatShareItem publicFloatShare)
        {
            float[] buf = new float[klData.Count];
            // This car is the direct CYS series with period m, separate from the car series read
            // from HLD, and only cond2 uses it.
            float[] car = CYS(m, klData, publicFloatShare);
            HLD hld = new HLD();
            ORGANKLINE kline = new ORGANKLINE();
            IDictionary<string, float[]> dict1 = hld.GetValues(klData, publicFloatShare);
            IDictionary<string, float[]> dict2 = kline.GetValues(klData, publicFloatShare);
            float[] k = dict2["K"];
            float[] c = dict1["汽车"];
            float[] sland = dict1["慢道边界"];
            // If any looked-up series is empty, the result is all zeros.
            if (k.Length == 0 || c.Length == 0 || sland.Length == 0)
            {
                return buf;
            }

            for (int i = 1; i < klData.Count; i++)
            {
                //条件1：器官超卖信号+汽车上穿慢道边缘
                bool cond1 = (k[i] == 2)
                    && (c[i] > sland[i])
                    && (c[i - 1] <= sland[i - 1]);
                //条件2：前一日器官出现超卖信号（器官<-19）
                bool cond2 = (k[i] == 2)
                    && (car[i - 1] < -19)
                    && (car[i] > car[i - 1]);
                // Either condition marks -1. cond1 accepts a previous value equal to the edge
                // (<=), while NGCJ's crossing test is strict.
                if (cond1 || cond2)
                {
                    buf[i] = -1;
                }
                else
                {
                    buf[i] = 0;
                }
            }
            return buf;
        }
        #endregion

        /// <summary>
        /// 暴跌动点（ZYWV）
        /// </summary>
        /// <param name="m">计算周期（筹码的加权均线）</param>
        /// <param name="n">计算周期（趋势强弱）</param>
        /// <param name="k">计算周期（最高收盘价）</param>
        /// <param name="klData">上证分析</param>
        /// <param name="publicFloatShare">上证历史流通股本变动</param>
        /// <returns></returns>
        #region 暴跌动点
        /// <summary>
        /// BDD
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="k"></param>
        /// <param name="klData"></param>
        /// <param name="publicFloatShare"></param>
        /// <returns></returns>
        public static float[] BDD(int m, int n, int k, KLineData klData, FloatShareItem publicFloatShare)
        {
            if (null == publicFloatShare)
            {
                // Without float-share data the result is all zeros.
                return new float[klData.Count];
            }
            float[] trend = new float[klData.Count];
            float[] ADJ = new float[klData.Count];
            float[] lowPrice = new float[klData.Count];
            float[] per = new float[klData.Count];
            for (int i = 0; i < ADJ.Length; i++)
            {
                // ADJ weights the close twice against the high and the low: C 10, H 11 and L 9
                // give 10.
                ADJ[i] = (2 * klData[i].LastPx + klData[i].HighPx + klData[i].LowPx) / 4;
                lowPrice[i] = klData[i].LowPx;
                FloagShareChangedItem floatShare = publicFloatShare[klData[i].TradeDate];
                if (floatShare != null && floatShare.FloatQty > 0)
                {
                    // per is turnover in percent, unlike DTLD's fraction. It differs from the Per
                    // slope array below only in letter case.
                    per[i] = klData[i].TradeQty / floatShare.FloatQty * 100;
                }
                else
                {
                    per[i] = 0;
                }
                
            }
            // Triple EMA of ADJ with period m; EMA returns an empty array for m <= 0, so m must be
            // positive.
            float[] ID1 = EMA(m, ADJ);
            float[] ID2 = EMA(m, ID1);
            float[] ID3 = EMA(m, ID2);
            float[] Per = new float[klData.Count];
            for (int i = 1; i < Per.Length; i++)
            {
                // For j >= 1, Per[j] holds the percent change from ID3[j] to ID3[j + 1], while
                // Per[0] is forced to 0 and the last entry stays 0. ID3[1] = 10 and ID3[2] = 10.2
                // give Per[1] = 2.
                Per[i - 1] = i - 1 == 0 ? 0 : (ID3[i] - ID3[i - 1]) / ID3[i - 1] * 100;
            }
            // u is the n-bar MA of that slope, 0 for the first n-1 entries.
            float[] u = MA(n, Per);
            for (int i = 1; i < klData.Count; i++)
            {
                
                // Marks -1 when u moves from below Per to above it, the close is more than 8
                // percent above the k-bar lowest low, and turnover exceeds 0.9 percent.
                if ((u[i] > Per[i] && u[i - 1] < Per[i - 1] && klData[i].LastPx > 1.08 * LLV(k, i + 1, lowPrice) && per[i] > 0.9))
                    trend[i] = -1;
                else
                    trend[i] = 0;
            }
            return trend;
        }
        #endregion

        /// <summary>
        /// 股票加油站（ZYWV）
        /// </summary>
        /// <param name="py">计算周期（短线活筹）</param>
        /// <param name="pz">计算周期（趋势引导者）</param>
        /// <param name="px">数值</param>
        /// <returns></returns>
        #region 股票加油站
        /// <summary>
        /// CFFSL(闯风法色量)的短线活筹线()
        /// </summary>
        /// <param name="m">周期</param>
        /// <param name="n">周期</param>
        /// <param name="px">数值</param>
        /// <returns></returns>
        public static float[] CFFSL_SWL(int m, int n, float[] px)
        {
            float[] buf = new float[px.Length];
            float[] ema1 = EXPMA(m, px);
            float[] ema2 = EXPMA(n, px);
            for (int i = 0; i < buf.Length; i++)
            {
                // Blends the two EXPMAs 70 to 30: ema1 10 and ema2 12 give 10.6.
                buf[i] = (ema1[i] * 7 + ema2[i] * 3) / 10;
            }
            return buf;
        }

        /// <summary>
        /// CFFSL(闯风法色量)的趋势引导者()
        /// </summary>
        /// <param name="m">周期</param>
        /// <param name="n">周期</param>
        /// <param name="klData">大盘分析</param>
        /// <param name="publicFloatShare">上证历史流通股本变动</param>
        /// <returns></returns>
        public static float[] CFFSL_SWS(int m, KLineData klData, FloatShareItem publicFloatShare)
        {
            // Empty data or missing float-share data gives all zeros.
            if (klData.Count == 0 || null == publicFloatShare)
            {
                return new float[klData.Count];
            }
            float[] lastPrice = new float[klData.Count];
            for (int i = 0; i < lastPrice.Length; i++)
            {
                lastPrice[i] = klData[i].LastPx;
            }
            // pric is the EXPMA of closes and the only series passed to the final average.
            float[] pric = EXPMA(m, klData.GetLastPxItems());
            // vea sums the last 5 entries of the GetVolumnItems series, with running sums for the
            // first four.
            float[] vea = Total(5, klData.GetVolumnItems());
            float[] alpha = new float[vea.Length];
            for (int i = 0; i < vea.Length; i++)
            {
                FloagShareChangedItem floatShare = publicFloatShare[klData[i].TradeDate];
                if (floatShare != null && floatShare.FloatQty > 0)
                {
                    // alpha is that 5-bar sum over three times the float quantity, and 0 when the
                    // date has no positive float.
                    alpha[i] = vea[i] / (3 * floatShare.FloatQty);
                }
                else
                {
                    alpha[i] = 0;
                }
            }
            // One bubble pass carries the largest alpha into the last slot. Only that slot is read
            // afterwards, so the order of the rest does not matter.
            for (int i = 0; i < alpha.Length - 1; i++)
            {
                if (alpha[i] > alpha[i + 1])
                {
                    float temp = alpha[i + 1];
                    alpha[i + 1] = alpha[i];
                    alpha[i] = temp;
                }
            }
            float sWS = 0;
            if (alpha.Length != 0)
                sWS = alpha[alpha.Length - 1] * 100 > 1 ? alpha[alpha.Length - 1] * 100 : 1;
            // A period of 1 returns a copy of pric; larger periods zero the first period-1
            // entries.
            return DMA_AMA(Convert.ToInt32(sWS), pric);
        }
        #endregion

        /// <summary>
        /// 成本概念模型第一版（WYL）
        /// </summary>
        /// <param name="m">计算周期（短周期）</param>
        /// <param name="s">数值（EXPMA(klData.GetDatasByAttribute(KLINEKIND.LASTPX), m)）</param>
        /// <param name="dats">数值（lastPrice + trend）</param>
        /// <returns></returns>
        #region 成本概念模型第一版
        public static void CP1H(int m, KLineData klData, ref float[] s, ref float[] dats)
        {
            // The ref arguments are replaced: s ends up as the EXPMA of closes, and dats holds one
            // code per bar.
            s = new float[klData.Count];
            dats = new float[klData.Count];
            float[] lastPrice = klData.GetLastPxItems();
            float[] openPrice = new float[klData.Count];
            s = EXPMA(m, lastPrice);
            for (int i = 0; i < openPrice.Length; i++)
            {
                openPrice[i] = klData[i].OpenPx;
            }
            for (int i = 0; i < klData.Count; i++)
            {
                // Codes: 4 for close at or above s and at or above open, 3 for at or above s but
                // below open, -3 for below s but above open, and -4 for below s and at or below
                // open. These four cover every ordered case, so 0 appears only when a comparison
                // involves NaN.
                if (lastPrice[i] >= s[i] && lastPrice[i] >= openPrice[i])
                {
                    dats[i] = 4;
                }
                else if (lastPrice[i] >= s[i] && lastPrice[i] < openPrice[i])
                {
                    dats[i] = 3;
                }
                else if (lastPrice[i] < s[i] && lastPrice[i] > openPrice[i])
                {
                    dats[i] = -3;
                }
                else if (lastPrice[i] < s[i] && lastPrice[i] <= openPrice[i])
                {
                    dats[i] = -4;
                }
                else
                {
                    dats[i] = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// 成本概念模型第二版（WYL）
        /// </summary>
        /// <param name="lx">数值（REF(klData.GetDatasByAttribute(KLINEKIND.LASTPX), 20)）</param>
        /// <param name="lt">数值（dats）：短线活筹线</param>
        /// <param name="h1">数值（h1高线）：个股趋势</param>
        /// <param name="h2">数值（h2）=意愿线</param>
        /// <param name="klData">大盘分析</param>
        /// <returns></returns>
        #region 成本概念模型第二版
        public static float[] CP2H(KLineData klData, float[] lx, float[] lt, float[] h1, float[] h2)
        {
            // Any empty input returns an empty array rather than zeros; otherwise lx, lt and h1
            // must be at least klData.Count long.
            if (lx.Length == 0 || lt.Length == 0 || h1.Length == 0 || h2.Length == 0)
            {
                return new float[0];
            }
            float[] buf = new float[klData.Count];
            float[] closePrice = klData.GetLastPxItems();
            float[] openPrice = new float[klData.Count];
            for (int i = 0; i < openPrice.Length; i++)
            {
                openPrice[i] = klData[i].OpenPx;
            }
            for (int i = 0; i < klData.Count; i++)
            {
                //条件1：lx>REF(20) AND h1>REF(3) AND h1>lx
                bool cond1 = lx[i] > REF(20, i + 1, lx)
                    && h1[i] > REF(3, i + 1, h1)
                    && h1[i] > lx[i];
                // REF(20, i + 1, lx) is lx[i - 19] (lx[0] for i < 20), and REF(3, i + 1, h1) is
                // h1[i - 2] (h1[0] for i < 3). The order of tests matters: a close at or above lt
                // without cond1 matches no later branch and gets 0. Only the 6 and -6 branches
                // skip cond1.
                if (cond1 && closePrice[i] >= lt[i] && closePrice[i] >= openPrice[i])
                {
                    ////图中红色柱。红色
                    buf[i] = -5;
                }
                else if (cond1 && closePrice[i] >= lt[i] && closePrice[i] < openPrice[i])
                {
                    //图中橘色柱。蓝色
                    buf[i] = 5;
                }
                else if (closePrice[i] < lt[i] && closePrice[i] > openPrice[i])
                {
                    //浅绿色。兰色
                    buf[i] = 6;
                }
                else if (closePrice[i] < lt[i] && closePrice[i] <= openPrice[i])
                {
                    //浅绿色。兰色
                    buf[i] = -6;
                }
                else
                {
                    buf[i] = 0;

                }
            }
            return buf;
        }
        #endregion

        /// <summary>
        /// 多头起航
        /// </summary>
        /// <param name="m">计算周期</param>
        /// <param name="trend">个股趋势</param>
        /// <param name="popularity">个股人气</param>
        /// <returns></returns>
        #region 多头起航
        /// <summary>
        /// HMY1
        /// </summary>
        /// <param name="m"></param>
        /// <param name="trend"></param>
        /// <param name="popularity"></param>
        /// <returns></returns>
        public static float[] HMY1(int m, float[] trend, float[] popularity)
        {
            if (trend.Length == 0 || popularity.Length == 0)
            {
                return new float[0];
            }
            // The output takes the shorter length, but the tests index trend and popularity by
            // their own lengths, so the two inputs must be equal in length for the positions to
            // line up.
            int iLength = 0;
            if (trend.Length > popularity.Length)
            {
                iLength = popularity.Length;
            }
            else
                iLength = trend.Length;
            float[] buf = new float[iLength];
            bool flag = false;
            // Only one crossing near the end is checked. For length 100 and m = 1, trend at index
            // 97 must be at or below popularity and trend at 98 above it.
            if (trend.Length - 2 >= m)
            {
                flag = trend[trend.Length - 2 - m] <= popularity[popularity.Length - 2 - m]
                   && trend[trend.Length - 1 - m] > popularity[popularity.Length - 1 - m];
            }
            // The mark goes one slot after the crossing bar, at trend.Length - m (index 99 above),
            // and only when trend there is under 60; m must be at least 1 for that index to exist.
            // Every other entry stays 0.
            if (flag && trend[trend.Length - m] < 60)
            {
                buf[trend.Length - m] = -1;
            }
            return buf;
        }
        #endregion



        /// <summary>
        /// 决断线（WYL）
        /// </summary>
        /// <param name="m">计算周期（短期EMA）</param>
        /// <param name="n">计算周期（长期EMA）</param>
        /// <param name="k">计算周期</param>
        /// <param name="px">数值</param>
        /// <param name="klData">大盘分析</param>
        /// <returns></returns>
        #region 决断线
        /// <summary>
        /// JJX
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="k"></param>
        /// <param name="px"></param>
        /// <param name="klData"></param>
        /// <returns></returns>
        public static float[] JJX(int m, int n, int k, float[] px, KLineData klData)
        {
            if (px.Length == 0)
            {
                return new float[0];
            }
            float[] buf = new float[px.Length];
            float[] ema1 = EXPMA(m, px);
            float[] ema2 = EXPMA(n, px);
            // px and klData must cover the same bars, since the final test indexes px by the
            // length of k1, which is klData.Count.
            float[] k1 = new float[klData.Count];
            float[] d1 = new float[klData.Count];
            float[] lastPrice = klData.GetLastPxItems();
            float[] lowPrice = new float[klData.Count];
            float[] highPrice = new float[klData.Count];
            for (int i = 0; i < lowPrice.Length; i++)
            {
                lowPrice[i] = klData[i].LowPx;
                highPrice[i] = klData[i].HighPx;
            }
            float[] highest = new float[klData.Count];
            float[] lowest = new float[klData.Count];
            // RSV here uses a fixed 27-bar window, whatever m, n and k are.
            for (int i = 0; i < d1.Length; i++)
            {
                lowest[i] = LLV(27, i + 1, lowPrice);
                highest[i] = HHV(27, i + 1, highPrice);
                d1[i] = (lastPrice[i] - LLV(27, i + 1, lowPrice)) / (HHV(27, i + 1, highPrice) - LLV(27, i + 1, lowPrice)) * 100;
            }
            // Three chained SMA(3, 1) passes: buf1 and k1 smooth RSV twice, and kBar smooths k1
            // once more as its signal line.
            float[] buf1 = SMA(3, 1, d1);
            k1 = SMA(3, 1, buf1);
            float[] kBar = SMA(3, 1, k1);
            //条件1：更新今天价格>慢线
            bool cond1 = px[k1.Length - 1] > ema1[k1.Length - 1]
                && px[k1.Length - 1] > ema2[k1.Length - 1]
                && px[k1.Length - 1] < 1.3f * ema1[k1.Length - 1]
                && k1[k1.Length - 2] <= kBar[kBar.Length - 2]
                && k1[k1.Length - 1] >= kBar[kBar.Length - 1];
            // Only the last bar is tested: the price must be above both EXPMAs but less than 30
            // percent over ema1, with k1 crossing up through kBar from the previous bar. This
            // needs at least two bars.
            if (cond1)
            {
                buf[buf.Length - 1] = -1; //假设今天更新。考虑最新一根柱体覆盖。
            }
            return buf;

        }
        #endregion

        /// <summary>
        /// 完结线(WYL)
        /// </summary>
        /// <param name="m">计算周期（短周期）</param>
        /// <param name="n">计算周期（长周期）</param>
        /// <param name="k">计算周期</param>
        /// <param name="p">计算周期（步数）</param>
        /// <param name="px">数值</param>
        /// <returns></returns>
        #region 完结线
        /// <summary>
        /// WJX
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="p"></param>
        /// <param name="k"></param>
        /// <param name="px"></param>
        /// <returns></returns>
        public static float[] WJX(int m, int n, int p, int k, float[] px)
        {
            if (px.Length == 0)
            {
                return new float[0];
            }
            float[] buf = new float[px.Length];
            // buf is already all zeros; only its last entry can be set.
            for (int i = 0; i < buf.Length; i++)
            {
                buf[i] = 0;
            }
            float[] ema5 = EXPMA(m, px);
            float[] ema15 = EXPMA(n, px);
            float[] ema55 = EXPMA(p, px);
            float[] ema125 = EXPMA(k, px);
            int j = 0;
            // Runs only with more than 110 bars, over the last 60, where i is one past the bar
            // index. REF(50, i + 1, ema5) is ema5[i - 49], 48 bars before ema5[i - 1], and REF(3,
            // i + 1, ema15) is ema15[i - 2], the bar just before.
            for (int i = px.Length; i > px.Length - 60 && px.Length > 110; i--)
            {
                if (ema5[i - 1] > REF(50, i + 1, ema5)
                    && ema15[i - 1] > REF(3, i + 1, ema15)
                    && ema15[i - 1] > ema5[i - 1])
                {
                    j++;
                }
            }
            int m17 = 0;
            // Counts how many of the last 20 values are above the m-period EXPMA; this runs only
            // with more than 20 bars.
            for (int i = px.Length; i > px.Length - 20 && px.Length > 20; i--)
            {
                if (px[i - 1] > ema5[i - 1])
                {
                    m17++;
                }
            }
            // Marks the last bar -1 when more than 40 of the 60 bars passed the trend test and
            // more than 10 of 20 values are above ema5. The last value must also be under 1.3
            // times ema5, and the last 10 values must span more than 3 percent of their low: low
            // 10 and high 10.5 give 0.05. With 110 bars or fewer, j stays 0 and the result is all
            // zeros.
            if (j > 40
                && m17 > 10
                && px[px.Length - 1] < 1.3 * ema5[px.Length - 1]
                && (HHV(10, px.Length, px) - LLV(10, px.Length, px)) / LLV(10, px.Length, px) > 0.03)
            {
                buf[buf.Length - 1] = -1;
            }
            return buf;

        }
        #endregion

        #region 返回某列的多日相加求和数组
        /// <summary>
        /// 对某列进行多日求和
        /// </summary>
        /// <param name="m">求和周期</param>
        /// <param name="dats">数据值</param>
        /// <returns></returns>
        public static float[] Total(int m, float[] dats)
        {
            // A non-positive period returns an empty array, not zeros.
            if (m <= 0)
            {
                return new float[0];
            }
            float[] ret = new float[dats.Length];
            // Full m-bar sums are written for every index from m - 1 on. When m exceeds the length
            // neither loop runs and the result is all zeros.
            for (int i = dats.Length; i >= m; i--)
            {
                ret[i - 1] = 0;
                for (int j = 1; j <= m; j++)
                {
                    ret[i - 1] += dats[i - j];
                }
            }
            // The first m entries are then overwritten with running sums of all values so far, so
            // m = 3 and [1, 2, 3, 4] give [1, 3, 6, 9].
            for (int i = m; i <= dats.Length && i > 0; i--)
            {
                ret[i - 1] = 0;
                for (int j = 1; j <= i; j++)
                {
                    ret[i - 1] += dats[i - j];
                }
            }
            return ret;
        }
        /// <summary>
        /// 对某列进行多日求和。超过一定值加1
        /// </summary>
        /// <param name="m">求和周期</param>
        /// <param name="dats">数据值</param>
        /// <returns></returns>
        public static float[] Total(float f, int m, float[] dats)
        {
            if (m <= 0)
            {
                return new float[0];
            }
            float[] ret = new float[dats.Length];
            for (int i = dats.Length; i >= m; i--)
            {
                ret[i - 1] = 0;
                for (int j = 1; j <= m; j++)
                {
                    // Same window layout as the summing overload, but it counts entries below -5
                    // instead: m = 3 and [-6, -1, -7] give [1, 1, 2].
                    if (dats[i - j] < -5.0f)
                        ret[i - 1] += 1;
                }
            }
            for (int i = m; i <= dats.Length && i > 0; i--)
            {
                ret[i - 1] = 0;
                for (int j = 1; j <= i; j++)
                {
                    if (dats[i - j] < -5.0f)
                        ret[i - 1] += 1;
                }
            }
            return ret;
        }
        #endregion
        #region 动态平均线计算方法
        /// <summary>
        /// 当前及前(m-1)周期数值的简单平均数
        /// </summary>
        /// <param name="m">计算周期</param>
        /// <param name="dats">计算数值</param>
        /// <returns></returns>
        public static float[] MA(int m, float[] dats)
        {
            if (m <= 0 || dats.Length == 0)
            {
                return new float[0];
            }
            float[] ret = new float[dats.Length];
            // Only index m - 1 and later get an average, and earlier entries stay 0, unlike
            // Total's running sums; m = 3 and [1, 2, 3, 4] give [0, 0, 2, 3]. Each entry is summed
            // from scratch, m additions per bar.
            for (int i = dats.Length; i >= m; i--)
            {
                ret[i - 1] = 0;
                for (int j = 1; j <= m; j++)
                {
                    ret[i - 1] += dats[i - j];
                }
                ret[i - 1] = ret[i - 1] / m;
            }
            return ret;
        }
        #region 修改ma与M3.52一致的算法
        /// <summary>
        /// 当前及前(m-1)周期数值的简单平均数。只为解决与06版一致的现象。
        /// </summary>
        /// <param name="m">计算周期</param>
        /// <param name="dats">计算数值</param>
        /// <returns></returns>
        public static float[] MA_Ex(int m, float[] dats)
        {
            if (m <= 0 || dats.Length == 0)
            {
                return new float[0];
            }
            float[] ret = new float[dats.Length];
            // Seeded with the first value; entries below index m average all values so far, so
            // there are no zero warm-up entries.
            ret[0] = dats[0];

            for (int i = 1; i < dats.Length; i++)
            {
                ret[i] = 0;
                if (i < m)
                {
                    for (int j = 0; j <= i; j++)
                    {
                        ret[i] += dats[j];
                    }
                    ret[i] /= (i + 1);
                }
                else
                {
                    // From index m on, the window is dats[i - m] to dats[i - 1], the m values
                    // before i, excluding dats[i]: m = 2 and [2, 4, 6] give [2, 3, 3].
                    for (int j = i - m; j < i; j++)
                    {
                        ret[i] += dats[j];
                    }
                    ret[i] /= m;
                }
            }

            return ret;
        }
        #endregion
        /// <summary>
        /// 当前及前(m-1)周期数值的指数平滑平均值
        /// </summary>
        /// <param name="m">计算周期</param>
        /// <param name="px">计算数值</param>
        /// <returns></returns>
        public static float[] EMA(int m, float[] px)
        {
            // Unlike EXPMA, which returns its own input when empty and does not test m, this
            // returns a new empty array for m <= 0 or empty input.
            if (m <= 0 || px.Length == 0)
            {
                return new float[0];
            }
            return EXPMA(m, px);
        }
        #endregion

        #region 汽车金融
        /// <summary>
        /// 周期内周期最低收盘价
        /// </summary>
        /// <param name="m">计算周期</param>
        /// <param name="px">计算数值</param>
        /// <param name="publicFloatShare">上证历史流通股本变动</param>
        /// <returns></returns>
        private static float[] CYC(int m, KLineData klData, FloatShareItem publicFloatShare)
        {
            // Without float-share data or with m <= 0, this returns zeros.
            if (m <= 0 || null == publicFloatShare)
            {
                return new float[klData.Count];
            }
            float[] ret = new float[klData.Count];
            float[] n = new float[klData.Count];
            float[] per = new float[klData.Count];
            for (int i = 0; i < ret.Length; i++)
            {
                FloagShareChangedItem floatShare = publicFloatShare[klData[i].TradeDate];
                if (floatShare != null && floatShare.FloatQty > 0)
                {
                    // The turnover fraction of the bar; a missing or non-positive float gives 0,
                    // which drops the bar from both weighted sums.
                    per[i] = klData[i].TradeQty / floatShare.FloatQty;
                }
                else
                {
                    per[i] = 0;
                }
                // n is turnover times the mean of open, high, low and close.
                n[i] = per[i] * (klData[i].OpenPx + klData[i].HighPx + klData[i].LowPx + klData[i].LastPx) / 4;
            }
            // SUMD with step 1 weights the newest bar fully and older ones by (m - age) / m, so
            // the quotient of the two sums is a turnover-weighted average price. With m = 2,
            // turnover 0.1 at price 10 then 0.2 at 12 gives (2.4 + 1 * 0.5) / (0.2 + 0.1 * 0.5) =
            // 2.9 / 0.25 = 11.6.
            float[] part1 = SUMD(n, m, 1);
            float[] part2 = SUMD(per, m, 1);
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = part1[i] / part2[i];
            }
            return ret;
        }
        /// <summary>
        /// 周期内周期最低收盘价
        /// </summary>
        /// <param name="m">计算周期（收盘价）</param>
        /// <param name="m">计算周期（开盘价）</param>
        /// <param name="m">计算周期（最高价）</param>
        /// <param name="m">计算周期（最低价）</param>
        /// <param name="px">计算数值</param>
        /// <param name="publicFloatShare">上证历史流通股本变动</param>
        /// <returns></returns>
        public static float[] CYS(int m, KLineData klData, FloatShareItem publicFloatShare)
        {
            if (m <= 0 || null == publicFloatShare)
            {
                return new float[klData.Count];
            }
            float[] ret = new float[klData.Count];
            float[] cyc = CYC(m, klData, publicFloatShare);
            for (int i = 0; i < ret.Length; i++)
            {
                // Percent distance of the close from the weighted cost, so close 12.76 against
                // 11.6 gives 10. The loop stops at the first zero cost and leaves that entry and
                // all later ones at 0.
                if (cyc[i] == 0) break;
                ret[i] = (klData[i].LastPx - cyc[i]) / cyc[i] * 100;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 返回SMA(X,N,M):X*M/N+Y*(N-M)/N
        /// </summary>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="dats"></param>
        /// <returns></returns>
        public static float[] SMA(int m, int n, float[] dats)
        {
            // Returns an empty array when m <= n or the input is empty.
            if (m - n <= 0 || dats.Length == 0)
            {
                return new float[0];
            }
            float[] ret = new float[dats.Length];
            ret[0] = dats[0];
            for (int i = 1; i < dats.Length; i++)
            {
                // Each step weights the new value n/m and the previous result (m - n)/m, seeded
                // with dats[0]; SMA(3, 1) of [30, 60] gives [30, 40].
                ret[i] = (n * dats[i] + (m - n) * ret[i - 1]) / m;
            }
            return ret;
        }
        /// <summary>
        /// DMA：动态移动平均，求X的动态移动平均，Y=DMA(X,A)，A作平滑系数，必须0<A<1
        /// </summary>
        /// <param name="rate"></param>
        /// <param name="dats"></param>
        /// <returns></returns>
        public static float[] DMA(float rate, float[] dats)
        {
            // Returns an empty array for rate >= 1 or empty input.
            if (rate >= 1 || dats.Length == 0)
            {
                return new float[0];
            }
            float[] ret = new float[dats.Length];
            for (int i = 0; i < dats.Length; i++)
            {
                if (i == 0)
                {
                    ret[i] = dats[i];
                }
                else
                {
                    // The same recurrence as EXPMA but with an explicit weight: rate 0.5 on [10,
                    // 20] gives [10, 15].
                    ret[i] = rate * dats[i] + (1 - rate) * ret[i - 1];
                }
            }
            return ret;
        }

        #region 基础公式

        /// <summary>
        /// REF(X,N):引用N周期前的X值，不足N周期时取第一个值
        /// </summary>
        /// <param name="m"></param>
        /// <param name="index"></param>
        /// <param name="px"></param>
        /// <returns></returns>
        public static float REF(int m, int index, float[] px)
        {
            // index is a count, not a position, and the result is px[index - m]: index 5 and m 2
            // give px[3], so REF(1, i + 1, x) is x[i] itself. When index <= m it falls back to
            // px[0].
            if (index <= m)
            {
                return px[0];
            }
            return px[index - m];
        }
        /// <summary>
        /// Here index is used directly as a position, so REF(1, index, datas) is datas[index - 1]
        /// for index &gt; 1 and datas[0] otherwise. flag &gt; 0 tests value above datas[index] and
        /// below that earlier value; any other flag tests the reverse.
        /// </summary>
        public static bool CROSS(float value, int index, float[] datas, int flag)
        {
            if (flag > 0)
            {
                if ((value > datas[index]) && (value < REF(1, index, datas)))
                    return true;
                else
                    return false;
            }
            else
            {
                if ((value < datas[index]) && (value > REF(1, index, datas)))
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Compares the two series at position index and at REF(1, index, ...), the previous
        /// position for index &gt; 1. flag &gt; 0 asks whether values is now above datas and was
        /// below it; any other flag asks the reverse.
        /// </summary>
        public static bool CROSS(float[] values, int index, float[] datas, int flag)
        {
            if (flag > 0)
            {
                if ((values[index] > datas[index]) && (REF(1, index, values) < REF(1, index, datas)))
                    return true;
                else
                    return false;
            }
            else
            {
                if ((values[index] < datas[index]) && (REF(1, index, values) > REF(1, index, datas)))
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returns the lowest value of the window ending at position index - 1: the first index
        /// values when index &lt;= m, otherwise the last m. An empty px gives 0.
        /// </summary>
        public static float LLV(int m, int index, float[] px)
        {
            if (px.Length == 0)
            {
                return 0.0f;
            }
            // Works on a copy, so the caller's array is not reordered; each call copies the whole
            // array.
            float[] fs = px.Clone() as float[];
            if (index == 1)
            {
                return fs[0];
            }
            if (index <= m)
            {
                // One bubble pass that swaps whenever the left value is smaller carries the
                // minimum into fs[index - 1]; the window [3, 1, 2] ends with 1 in the last slot.
                for (int i = 0; i < index - 1; i++)
                {
                    if (fs[i] < fs[i + 1])
                    {
                        float dd = fs[i + 1];
                        fs[i + 1] = fs[i];
                        fs[i] = dd;
                    }
                }
            }
            else if (index > m)
            {
                // The same pass restricted to the last m values, starting at index - m.
                for (int i = index - m; i < index - 1; i++)
                {
                    if (fs[i] < fs[i + 1])
                    {
                        float dd = fs[i + 1];
                        fs[i + 1] = fs[i];
                        fs[i] = dd;
                    }
                }
            }
            return fs[index - 1];
        }
        /// <summary>
        /// HHV(X,N):求N周期内X最高值，N=0则从第一个有效值开始
        /// </summary>
        /// <param name="px"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static float HHV(int m, int index, float[] px)
        {
            if (px.Length == 0)
            {
                return 0.0f;
            }
            // Mirror of LLV on a copy: the pass swaps when the left value is larger, moving the
            // maximum into fs[index - 1]. With m = 3 and index 5 over [1, 9, 4, 2, 3], it looks at
            // 4, 2 and 3 and returns 4.
            float[] fs = px.Clone() as float[];
            if (index == 1)
            {
                return fs[0];
            }
            if (index <= m)
            {
                for (int i = 0; i < index - 1; i++)
                {
                    if (fs[i] > fs[i + 1])
                    {
                        float dd = fs[i + 1];
                        fs[i + 1] = fs[i];
                        fs[i] = dd;
                    }
                }
            }
            else if (index > m)
            {
                for (int i = index - m; i < index - 1; i++)
                {
                    if (fs[i] > fs[i + 1])
                    {
                        float dd = fs[i + 1];
                        fs[i + 1] = fs[i];
                        fs[i] = dd;
                    }
                }
            }
            return fs[index - 1];
        }
        public static float[] SUMD(float[] px, int m, int s)
        {
            if (px.Length == 0)
            {
                return new float[0];
            }
            float[] f = new float[px.Length];
            // Linearly weighted sum of the values ending at position i - 1: the newest has weight
            // m/m, the next (m - s)/m, and so on. Entries before m - 1 stay 0. With m = 3 and s =
            // 1 over [a, b, c], f[2] = c + 2b/3 + a/3.
            for (int i = px.Length; i >= m; i--)
            {
                f[i - 1] = 0;
                // The loop also stops once m - (j - 1) * s is no longer positive, so a step s > 1
                // uses fewer terms: m = 4 and s = 2 use weights 4/4 and 2/4 only.
                for (int j = 1; j <= m && ((m - (j - 1) * s) > 0); j++)
                {
                    // REF(j, i, px) is px[i - j] here, because i >= m >= j.
                    f[i - 1] += REF(j, i, px) * (m - (j - 1) * s) / m;
                }
            }
            return f;
        }
        /// <summary>
        /// 计算价格on balance volume的标准差
        /// </summary>
        /// <param name="m"></param>
        /// <param name="px"></param>
        /// <returns></returns>
        public static float[] STDP(int m, float[] px)
        {
            if (px.Length == 0)
            {
                return new float[0];
            }
            float[] retBuf = new float[px.Length];
            float[] buf = MA(m, px);
            // Population standard deviation (dividing by m) around the m-bar MA, 0 for the first
            // m-1 entries; [1, 3] with m = 2 gives 1 at index 1. The squares are summed in double
            // before conversion back to float.
            for (int i = px.Length; i >= m; i--)
            {
                retBuf[i - 1] = 0;
                //求这m个数的方差
                double tmp = 0;
                for (int j = 1; j <= m; j++)
                {
                    tmp += Math.Pow(px[i - j] - buf[i - 1], 2);
                }
                tmp = Math.Sqrt(tmp / m);
                retBuf[i - 1] = Convert.ToSingle(tmp);
            }
            return retBuf;
        }
        /// <summary>
        /// 平均绝对偏差
        /// </summary>
        /// <param name="m"></param>
        /// <param name="px"></param>
        /// <returns></returns>
        public static float[] Avedev(int m, float[] px)
        {
            if (px.Length == 0)
            {
                return new float[0];
            }
            float[] retBuf = new float[px.Length];
            float[] buf = MA(m, px);
            // Mean absolute deviation around the m-bar MA, 0 for the first m-1 entries; [1, 3]
            // with m = 2 gives 1 at index 1.
            for (int i = px.Length; i >= m; i--)
            {
                retBuf[i - 1] = 0;
                double tmp = 0;
                for (int j = 1; j <= m; j++)
                {
                    tmp += Math.Abs(px[i - j] - buf[i - 1]);
                }
                retBuf[i - 1] = Convert.ToSingle(tmp / m);
            }
            return retBuf;
        }
        #endregion
        #region 与06版一致的
        /// <summary>
        /// 该函数为06.02版给出的加权平均的函数。但两者算出的结果相同，只是平滑滤波算的会快些。所以暂时使用先
        /// </summary>
        /// <param name="p"></param>
        /// <param name="f"></param>
        /// <param name="l"></param>
        /// <param name="dats"></param>
        /// <param name="pOpen"></param>
        /// <param name="pClose"></param>
        /// <param name="exchange"></param>
        /// <returns></returns>
        public static float[] PMA(int p, int f, int l, float[] dats, float pOpen, float pClose, byte exchange)
        {
            // Runs only when l >= p + f, p > 0 and there is data; otherwise it returns an empty
            // array. buf[f + p - 1] is written directly, so dats must have at least f + p entries.
            if (l >= p + f && dats.Length >= 1 && p > 0)
            {
                int mod = 100;
                float[] buf = new float[dats.Length];
                float[] pPri = new float[dats.Length];
                float[] dif = new float[dats.Length];
                buf[f + p - 1] = 0;
                // A rolling p-bar sum starts at index f and is updated by adding the new value and
                // dropping the one p bars back; from index f + p - 1 on it is then divided by p.
                for (int i = f; i < f + p; i++) buf[f + p - 1] = buf[f + p - 1] + dats[i];
                for (int i = f + p; i < dats.Length; i++) buf[i] = buf[i - 1] + (dats[i] - dats[i - p]);
                for (int i = f + p - 1; i < dats.Length; i++) buf[i] = buf[i] / p;
                // The first three entries are overwritten with averages of the first 1, 2 and 3
                // values, whatever p and f are; p = 2 and f = 0 on [10, 12, 14] end as buf = [10,
                // 11, 12].
                buf[0] = dats[0];
                if (dats.Length > 1) buf[1] = (dats[0] + dats[1]) / 2;
                if (dats.Length > 2) buf[2] = (dats[0] + dats[1] + dats[2]) / 3;
                // op is the open-minus-close offset added to every non-zero dif.
                float op = pOpen - pClose;
                float priD = buf[0];
                // A zero first average falls back to pOpen as the starting price.
                if (priD == 0) priD = pOpen;
                pPri[0] = 0;
                dif[0] = 0;
                float pNowPrice = 0;
                float sumDif = 0;
                int calValidDifCnt = 0;
                for (int i = 0; i < dats.Length; i++)
                {
                    pNowPrice = buf[i];
                    // A zero average is treated as unchanged from the previous price, giving a
                    // change of 0.
                    if (pNowPrice == 0) pNowPrice = priD;
                    // pPri is the change from the previous average times 100; in the example
                    // above, i = 1 and i = 2 each give 100.
                    pPri[i] = (pNowPrice - priD) * mod;
                    priD = pNowPrice;
                    if (pPri[i] == 0)
                        dif[i] = 0;
                    else
                    {
                        sumDif = 0;
                        calValidDifCnt = 0;
                        // dif averages the current change with up to two earlier ones. In the
                        // example, i = 1 gives (100 + 0) / 2 + op = 50 + op and i = 2 gives (100 +
                        // 100 + 0) / 3 + op ≈ 66.7 + op. A zero change gives 0 without op.
                        for (int j = i; j >= 0; j--)
                        {
                            sumDif += pPri[j];
                            calValidDifCnt++;
                            if (calValidDifCnt == 3) break;
                        }
                        dif[i] = sumDif / calValidDifCnt + op;
                    }
                }
                return dif;
            }
            return new float[0];
        }
        #endregion
    }
}
