/*
 * Declares the binary layout of the F10 index file read by F10FileManager. Pack = 1 removes
 * padding, and under the default ANSI character set each char array element marshals as one byte.
 * That makes IndexHead 8 + 1 + 1 + 2 + 4 = 16 bytes and IndexRecord 256 bytes. Within a record,
 * Date is at byte 3, Title at 11, FilePath at 75, Offset and Length at 155 and 159, Code at 163
 * and Chksum at 255.
 */
using System;
using System.Runtime.InteropServices;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 文件信息结构
    /// </summary>
    public class F10FileStruct
    {

        /// <summary>
        /// 标题区结构
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IndexHead
        {
            /// <summary>
            /// The first eight bytes of the file. Trailing NUL bytes show up as '\0' chars, which
            /// ChangeArrayToString removes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] Mark;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] MainVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] SubVersion;
            /// <summary>
            /// 记录条数
            /// </summary>
            public Int16 IdxNum;
            /// <summary>
            /// Four bytes after IdxNum that bring the header to the 16 bytes that
            /// ReadSingleF10FileRecord skips.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] Reserved;

        }

        /// <summary>
        /// 记录结构
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IndexRecord
        {
            /// <summary>
            /// 文件类型（对应F10目录下的04）
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Type;
            /// <summary>
            /// 文件组（对应F10目录下的公司概况等11种类型）
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Group;
            /// <summary>
            /// 交易市场
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Market;
            /// <summary>
            /// 文件日期
            /// </summary>
            public Int32 Date;
            /// <summary>
            /// 文件时间
            /// </summary>
            public Int32 Time;
            /// <summary>
            /// 文件标题
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public char[] Title;
            /// <summary>
            /// 文件物理地址
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public char[] FilePath;
            /// <summary>
            /// 文件数据偏移
            /// </summary>
            public Int32 Offset;
            /// <summary>
            /// 文件数据长度
            /// </summary>
            public Int32 Length;
            /// <summary>
            /// 文件股票代码（对应F10目录下的脚本文件）
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public char[] Code;
            /// <summary>
            /// 保留
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
            public char[] Reserved;
            /// <summary>
            /// 检验
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Chksum;
        }
    }
}
