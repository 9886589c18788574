/*
 * Converts between strings and fixed-length UTF-16 little-endian byte buffers padded with zero
 * bytes.
 */
using System;
using System.Text;

namespace BRITEZA.RENRILIN.Entity
{
    /// <summary>
    /// Unicode工具
    /// </summary>
    public static class UnicodeUtility
    {
        /// <summary>
        /// 字节转化为UNICODE字符串
        /// </summary>
        /// <param name="buf">UNICODE字节</param>
        /// <returns>UNICODE字符串</returns>
        public static string GetString(byte[] buf)
        {
            if (buf == null)
            {
                return string.Empty;
            }

            // Only trailing NULs are removed, so the padding disappears but a NUL inside the text
            // is kept.
            return System.Text.Encoding.Unicode.GetString(buf).TrimEnd(new char[] { (char)0 });
        }

        /// <summary>
        /// UNICODE字符串转化为字节数组
        /// </summary>
        /// <param name="unicodeString">Unicode字符串</param>
        /// <param name="len">字节长度</param>
        /// <returns>UNICODE字节</returns>
        public static byte[] GetBytes(string unicodeString, int len)
        {
            byte[] buf = new byte[len];
            if (unicodeString != null)
            {
                byte[] uniBuff = System.Text.Encoding.Unicode.GetBytes(unicodeString);
                // The result is always len bytes, zero-filled past the encoded text; a null string
                // yields all zeros, and text encoding to more than len bytes makes Array.Copy
                // throw.
                Array.Copy(uniBuff, buf, uniBuff.Length);
            }
            return buf;
        }
    }
}
