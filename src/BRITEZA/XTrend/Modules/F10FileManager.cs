/*
 * Reads a binary F10 index held in AllBytes. The index is a 16-byte IndexHead at offset 0,
 * followed by fixed-size IndexRecord entries; each one is turned into a struct by copying its
 * bytes into unmanaged memory and marshaling them. The class also resolves file names under the
 * F10 data folder, rejecting names that resolve outside it, and reads a slice of a zlib-compressed
 * content file as text. The caller must fill AllBytes before using the Read methods.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using System.IO;

namespace BRITEZA.XTrend.Modules
{
    class F10FileManager
    {
        private string filePath;
        private byte[] allBytes;
        public byte[] AllBytes
        {
            get { return allBytes; }
            set { allBytes = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set
            {
                // Null or empty values are ignored, so the previous path is kept.
                if (!string.IsNullOrEmpty(value))
                {
                    filePath = value;
                }
            }
        }

        /// <summary>
        /// 从文件中读取标题区
        /// </summary>
        public F10FileStruct.IndexHead ReadF10FileTitle()
        {
            int size = Marshal.SizeOf(typeof(F10FileStruct.IndexHead));
            byte[] readContext = new byte[size];
            // An empty buffer yields a default header with null arrays and IdxNum 0. A non-empty
            // buffer shorter than the 16 header bytes makes Array.Copy throw.
            if (AllBytes.Length == 0)
            {
                return new F10FileStruct.IndexHead();
            }
            Array.Copy(AllBytes, 0, readContext, 0, size);
            return (F10FileStruct.IndexHead)BytesToStuct(readContext, typeof(F10FileStruct.IndexHead));
        }

        /// <summary>
        /// 从文件中读取下一个记录结构
        /// </summary>
        public F10FileStruct.IndexRecord ReadSingleF10FileRecord(int num)
        {

            int size = Marshal.SizeOf(typeof(F10FileStruct.IndexRecord));
            byte[] readContext = new byte[size];
            // Records follow the 16-byte header and are 256 bytes each, so record 0 starts at 16
            // and record 2 at 16 + 256 × 2 = 528.
            Array.Copy(AllBytes, 16 + size * num, readContext, 0, size);
            return (F10FileStruct.IndexRecord)BytesToStuct(readContext, typeof(F10FileStruct.IndexRecord));
        }

        /// <summary>
        /// 获取F10目录中的文件路径
        /// </summary>
        public string GetF10FilePath(string id)
        {
            string physicalPath = string.Empty;

            string directoryPath;
            if (Custom.Data.SED.CurrentStaticInfo.IsIndex)
                directoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(@"Data\F10\Index\"));
            else
                directoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(@"Data\F10\"));
            physicalPath = Path.Combine(directoryPath, id);

            // Both paths are resolved to full form, and the folder gets a trailing separator. A
            // name such as ..\x.f10 that resolves outside the folder is rejected, and so is a
            // sibling folder whose name only begins with the same text.
            string fullDirectory = Path.GetFullPath(directoryPath);
            if (!fullDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullDirectory += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(physicalPath);
            if (!fullPath.StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("F10文件路径不在F10目录中", "id");
            }

            return physicalPath;

        }

        /// <summary>
        /// 将char数组转化为String
        /// </summary>
        public string ChangeArrayToString(char[] array)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                // Every NUL character is dropped wherever it occurs, not only at the end; for
                // example {'A', '\0', 'B'} gives "AB".
                if (array[i].ToString() != "\0")
                {
                    sb.Append(array[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 从文件中读取内容
        /// </summary>
        public string ReadFileContent(string path, int beginIndex, int count)
        {
            // The path argument is a file name checked by GetF10FilePath. beginIndex and count
            // refer to the decompressed bytes, which are decoded with Encoding.Default.
            byte[] txtBytes = File.ReadAllBytes(GetF10FilePath(path));
            //解压缩
            txtBytes = ZLibCommon.OutputZlib(txtBytes);
            return Encoding.Default.GetString(txtBytes, beginIndex, count);
        }

        /// <summary>
        /// 从字节流中将数据转化为结构
        /// </summary>
        /// <param name="bytes">字节流</param>
        /// <param name="type">Type类型</param>
        /// <returns></returns>
        private static object BytesToStuct(byte[] bytes, Type type)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(type);
            //byte数组长度小于结构体的大小
            if (size > bytes.Length)
            {
                //返回空
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间
            Marshal.Copy(bytes, 0, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }
    }
}
