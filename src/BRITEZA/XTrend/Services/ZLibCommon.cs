/*
 * Runs byte arrays through a ZOutputStream held entirely in memory. OutputZlib drops a 4-byte
 * prefix, hands the rest to Output, and returns its input untouched if anything throws.
 */
using System;
using System.IO;
using System.Linq;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.ZLib;

namespace BRITEZA.XTrend.Services
{
    public class ZLibCommon{
        /// <summary>  
        /// 解压数据 
        /// </summary>  
        /// <param name="source">源数据</param>  
        /// <returns>解压后的数据</returns>  
        public static byte[] Output(byte[] source)
        {
            using (MemoryStream inStream = new MemoryStream(source))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (Stream zipStream = new ZOutputStream(outStream))
                    {
                        // Input is pushed through in 4096-byte chunks, and the loop ends when Read
                        // returns 0 at the end of source.
                        byte[] buffer = new byte[4096];
                        int iResult;
                    
                        while ((iResult = inStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            zipStream.Write(buffer, 0, iResult);
                        }
                        outStream.Flush();
                        buffer = outStream.ToArray();
                        return buffer;
                    }
                }
            }
        }
        /// <summary>  
        /// 去掉前4个字节后解压数据，失败时返回源数据 
        /// </summary>  
        /// <param name="source">源数据</param>  
        /// <returns>解压后的数据</returns>  
        public static byte[] OutputZlib(byte[] source)
        {
            using (MemoryStream inStream = new MemoryStream(source))
            {
                try
                {
                    int iLength = Convert.ToInt32(inStream.Length);
                    byte[] buffer = new byte[iLength];
                    inStream.Read(buffer, 0, iLength);
                    // With a 10-byte source, buffer1 gets the 6 bytes from offset 4 onward. A
                    // source shorter than 4 bytes gives a negative length, which throws and lands
                    // in the catch.
                    byte[] buffer1 = new byte[buffer.Length - 4];
                    System.Buffer.BlockCopy(buffer, 4, buffer1, 0, buffer1.Length);
                    return  Output(buffer1);
                }
                catch (Exception)
                {
                    // Any failure here or inside Output, including that short-input case, returns
                    // the same source array rather than a copy.
                    return  source ;

                }
            }
        }
    }
}
