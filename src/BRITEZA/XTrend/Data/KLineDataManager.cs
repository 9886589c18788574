/*
 * Stores and loads per-security K-line data as .db files under a Data folder in the application's
 * base directory, and reads gzip-compressed reference files from the same folder. Paths take the
 * form Data\{exchange}\DayKLine\{id}.db or Data\{exchange}\MinuteKLine\{id}.db, chosen by the type
 * byte: KC_DAY_CLOSE selects the day folder and 2 selects the minute folder. A day save first
 * reads any existing file through ReadKLineData, refills that object with the new items and
 * rewrites the file, while a minute save appends to an existing file. The gzip readers take the
 * uncompressed length from the file's last four bytes, rewind, decompress from the start and fill
 * the buffer through ReadFully.
 */
using System;
using System.IO;
using System.IO.Compression;

using BRITEZA.XTrend.Common;

using System.Collections.Generic;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// K线数据管理
    /// </summary>
    public class KLineDataManager
    {
        /// <summary>
        /// 保存K线数据
        /// </summary>
        /// <param name="kd">K线数据</param>
        /// <param name="klineType">K线类型</param>
        /// <returns>成功标记</returns>
        public static bool SaveKLineData(KLineData kd, byte klineType)
        {
            // Stays true for any type byte other than the two handled cases, including ones for
            // which nothing is written.
            bool isSucceed = true;

            try
            {
                string path = string.Empty;

                switch (klineType)
                {
                    case KLineRequestType.KC_DAY_CLOSE:
                        #region
                        // For exchange "SH" and id "600000" this yields
                        // Data\SH\DayKLine\600000.db, which is then made absolute against the base
                        // directory; the separators are hard-coded backslashes.
                        path = string.Format("{0}\\{1}\\{2}\\{3}{4}", "Data", kd.SecurityExchange, "DayKLine", kd.SecurityID, ".db");
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);

                        // Reading first decides between the two branches below, since
                        // ReadKLineData returns null when no file exists at this path.
                        KLineData ekd = ReadKLineData(new SecurityData(kd.SecurityExchange, kd.SecurityID), KLineRequestType.KC_DAY_CLOSE);

                        if (null != ekd)
                        {
                            // If a file exists but kd has no item list, nothing is written and the
                            // existing file is left as it is.
                            if (null != kd.Items)
                            {
                                // The loaded object is cleared and refilled with kd's items, so
                                // the bytes written come from ekd, not from kd itself.
                                ekd.Clear();
                                ekd.AddRange(kd.Items);

                                byte[] data = ekd.ToBlob();

                                // ClearDB is called before File.Create in every write branch that
                                // creates a file.
                                LocalDA.ClearDB(path);
                                using (FileStream fs = File.Create(path))
                                {
                                    fs.Write(data, 0, data.Length);
                                }
                            }
                        }
                        //如果不存在就直接保存
                        else
                        {
                            // No existing file, so kd is serialized and written as it is.
                            LocalDA.ClearDB(path);
                            using (FileStream fs = File.Create(path))
                            {
                                byte[] data = kd.ToBlob();
                                fs.Write(data, 0, data.Length);
                            }
                        }
                        #endregion
                        break;
                    case 2:
                        #region
                        path = string.Format("{0}\\{1}\\{2}\\{3}{4}", "Data", kd.SecurityExchange, "MinuteKLine", kd.SecurityID, ".db");
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);

                        // An existing minute file is not rewritten: kd's blob is appended after
                        // its current contents, so repeated saves leave one blob after another in
                        // the file.
                        if (File.Exists(path))
                        {
                            using (FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write))
                            {
                                byte[] data = kd.ToBlob();
                                fs.Write(data, 0, data.Length);
                            }
                        }
                        else
                        {
                            // With no file yet, this branch creates it exactly as the day branch
                            // does.
                            LocalDA.ClearDB(path);
                            using (FileStream fs = File.Create(path))
                            {
                                byte[] data = kd.ToBlob();
                                fs.Write(data, 0, data.Length);
                            }
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
                
            }
            catch (Exception ex)
            {
                // Setting the flag has no effect on the caller because the exception is rethrown,
                // so this method returns only true or throws.
                isSucceed = false;
                throw ex;
            }

            return isSucceed;
        }

        /// <summary>
        /// 保存K线数据
        /// </summary>
        /// <param name="sds">证券数据</param>
        /// <returns>成功标记</returns>
        public static bool SaveKLineData(IList<SecurityData> sds)
        {
            bool isSucceed = true;


            return isSucceed;
        }

        /// <summary>
        /// 保存单个K线数据
        /// </summary>
        /// <param name="kd">K线数据</param>
        /// <param name="klineType">K线类型</param>
        /// <returns>成功标记</returns>
        public static bool SaveSingleKLineData(KLineData kd, byte klineType)
        {
            // Unlike SaveKLineData, both branches here overwrite the file with kd's blob, without
            // reading the existing file or appending to it.
            bool isSucceed = true;

            try
            {
                string path = string.Empty;

                switch (klineType)
                {
                    case KLineRequestType.KC_DAY_CLOSE:
                        #region
                        path = string.Format("{0}\\{1}\\{2}\\{3}{4}", "Data", kd.SecurityExchange, "DayKLine", kd.SecurityID, ".db");
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);

                        LocalDA.ClearDB(path);
                        using (FileStream fs = File.Create(path))
                        {
                            byte[] data = kd.ToBlob();
                            fs.Write(data, 0, data.Length);
                        }
                        #endregion
                        break;
                    case 2:
                        #region
                        // The minute file is recreated too, so whatever was stored in it before is
                        // replaced by this single blob.
                        path = string.Format("{0}\\{1}\\{2}\\{3}{4}", "Data", kd.SecurityExchange, "MinuteKLine", kd.SecurityID, ".db");
                        path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);

                        LocalDA.ClearDB(path);
                        using (FileStream fs = File.Create(path))
                        {
                            byte[] data = kd.ToBlob();
                            fs.Write(data, 0, data.Length);
                        }
                        #endregion
                        break;
                    default:
                        break;
                }                
            }
            catch (Exception ex)
            {
                isSucceed = false;
                throw ex;
            }

            return isSucceed;
        }

        /// <summary>
        /// 读取K线数据
        /// </summary>
        /// <param name="sd">证券数据</param>
        /// <param name="klineType">K线类型</param>
        /// <returns>证券K线集合</returns>
        public static KLineData ReadKLineData(SecurityData sd, byte klineType)
        {
            string path = string.Empty;

            // For any other type byte the path stays empty and Path.Combine returns the base
            // directory itself; File.Exists returns false for a directory, so the method returns
            // null.
            switch (klineType)
            {
                case KLineRequestType.KC_DAY_CLOSE:
                    path = string.Format("{0}\\{1}\\{2}\\{3}{4}", "Data", sd.SecurityExchange, "DayKLine", sd.SecurityID, ".db");
                    break;
                case 2:
                    path = string.Format("{0}\\{1}\\{2}\\{3}{4}", "Data", sd.SecurityExchange, "MinuteKLine", sd.SecurityID, ".db");
                    break;
                default:
                    break;
            }

            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);

            // A missing file yields null rather than an empty object, and callers test for that
            // null.
            if (File.Exists(path))
            {
                byte[] data = File.ReadAllBytes(path);
                KLineData kd = new KLineData();
                // The whole file is read into memory and passed to Load in a single call.
                kd.Load(data);

                return kd;
            }

            return null;
        }

        /// <summary>
        /// 读取K线数据
        /// </summary>
        /// <param name="sds">证券数据集合</param>
        /// <returns>K线数据集合</returns>
        public static IList<KLineData> ReadKLineData(IList<SecurityData> sds)
        {
            IList<KLineData> kds = new List<KLineData>();

            KLineData kd = null;

            // Only day data is read; securities without a file are skipped, so the result can be
            // shorter than sds and its positions need not line up with the input.
            foreach (var sd in sds)
            {
                kd = ReadKLineData(sd, KLineRequestType.KC_DAY_CLOSE);
                if (null != kd)
                {
                    kds.Add(kd);
                }
            }

            return kds;
        }

        /// <summary>
        /// 读取板块股票对应数据
        /// </summary>
        /// <param name="zlib">解压JZOB</param>
        /// <returns>对应关系对象</returns>
        public static byte[] ReadPlateGroup(ZLibOutputDelegate zlib)
        {
            byte[] data = null;
            try
            {
                // Returns null when PlateGroup.db does not exist; otherwise returns the raw
                // decompressed bytes without parsing them.
                string path = string.Format("{0}\\{1}", "Data", "PlateGroup.db");

                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                if (File.Exists(path))
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open))
                    {
                        data = new byte[4];
                        // A gzip stream ends with the uncompressed size modulo 2^32, stored
                        // little-endian, which is read here to size the output buffer.
                        fs.Seek(fs.Length - 4, SeekOrigin.Begin);
                        fs.Read(data, 0, data.Length);

                        // The rewind is required because reading the trailer left the position at
                        // the end of the file, and decompression must begin at the gzip header.
                        fs.Seek(0, SeekOrigin.Begin);
                        int outLen = BitConverter.ToInt32(data, 0);
                        // The true argument keeps fs open when the GZipStream is disposed; the
                        // outer using block closes it.
                        using (GZipStream gss = new GZipStream(fs, CompressionMode.Decompress, true))
                        {
                            data = new byte[outLen];
                            ReadFully(gss, data);
                        }
                    }               
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return data;
        }

        /// <summary>
        /// 读取板块股票对应数据
        /// </summary>
        /// <param name="zlib">解压JZOB</param>
        /// <returns>对应关系对象</returns>
        public static StockGroupMapping ReadStockGroupMapping(ZLibOutputDelegate zlib)
        {
            // A missing file yields an empty mapping object rather than null; exceptions are not
            // caught here.
            StockGroupMapping sgm = new StockGroupMapping();
            string path = string.Format("{0}\\{1}", "Data", "PlateGroupItem.db");

            #region 读取对应关系

            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (File.Exists(path))
            {
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    byte[] outBytes = new byte[4];
                    fs.Seek(fs.Length - 4, SeekOrigin.Begin);
                    fs.Read(outBytes, 0, outBytes.Length);

                    fs.Seek(0, SeekOrigin.Begin);
                    int outLen = BitConverter.ToInt32(outBytes, 0);
                    using (GZipStream gss = new GZipStream(fs, CompressionMode.Decompress, true))
                    {
                        outBytes = new byte[outLen];
                        // The buffer is filled to the length from the trailer before parsing
                        // begins at offset 0.
                        ReadFully(gss, outBytes);

                        int index = 0;
                        // The index starts at 0 and is passed by reference so that Load can move
                        // it forward as it reads.
                        sgm.Load(outBytes, ref index);
                    }
                }
            }
            #endregion

            return sgm;            
        }

        /// <summary>
        /// 读取FloatShare.db
        /// </summary>
        /// <returns>返回FloatShare</returns>
        public static FloatShare ReadFloatShare()
        {
            // Any exception, including a missing or damaged file, is swallowed by the empty catch,
            // so callers always get a FloatShare instance, possibly only partly loaded.
            FloatShare floatShare = new FloatShare();

            try
            {
                string path = string.Format("{0}\\{1}", "Data", "FloatShare.db");

                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                if (File.Exists(path))
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open))
                    {
                        byte[] outBytes = new byte[4];
                        fs.Seek(fs.Length - 4, SeekOrigin.Begin);
                        fs.Read(outBytes, 0, outBytes.Length);

                        fs.Seek(0, SeekOrigin.Begin);
                        int outLen = BitConverter.ToInt32(outBytes, 0);
                        using (GZipStream gss = new GZipStream(fs, CompressionMode.Decompress, true))
                        {
                            outBytes = new byte[outLen];
                            ReadFully(gss, outBytes);

                            int index = 0;
                            // This parses the decompressed bytes in the same way as
                            // ReadStockGroupMapping.
                            floatShare.Load(outBytes, ref index);
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }            

            return floatShare;
        }

        /// <summary>
        /// Loops because Stream.Read, and a decompressing stream in particular, may return fewer
        /// bytes than requested; for a 10-byte buffer, reads of 6 and then 4 fill it.
        /// </summary>
        private static void ReadFully(Stream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                // A return of zero means the stream has ended, so the loop stops and any unfilled
                // tail of the buffer keeps its zero values.
                if (read <= 0)
                {
                    break;
                }
                offset += read;
            }
        }
    }
}
