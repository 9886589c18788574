/*
 * Static helpers that convert between byte buffers and marshalled structs, deep-copy serializable
 * objects, compare lists and objects with null handling, protect strings through DataProtector as
 * base64, and trim the process working set on Windows NT. GetObjects reads struct arrays by
 * calling GetObject at successive offsets, and GetBytes turns one struct back into bytes. The
 * helpers share no state.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace BRITEZA.XTrend.Data
{
    public class Common
    {
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        //blob为数据流；iStart为数据流的开始位置；n长度为结构体T最大次数；
        //（2）、以数据流为单位复制数据到数组
        public static T[] GetObjects<T>(Byte[] blob, int iStart, int n)
        {
            // Reads n structs laid end to end, with struct i starting at iStart + i * size: with a
            // size of 8 and iStart 4 the reads begin at offsets 4, 12 and 20, so blob must hold at
            // least iStart + n * size bytes.
            T[] result = new T[n];
            int nLen = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < n; i++)
            {
                try
                {
                    result[i] = GetObject<T>(blob, iStart + i * nLen);
                }
                catch
                {
                    result[i] = GetObject<T>(blob, iStart + i * nLen);
                }
            }
            return result;
        }

        //（1）、以结构体T为单位进行对非托管堆数据的分析并用.net对象进行重新定义与分配
        public static T GetObject<T>(Byte[] blob, int iStart)
        {
            int size = Marshal.SizeOf(typeof(T));
            // Unmanaged scratch buffer of exactly one struct's size, freed in the finally block on
            // every path, including the returns.
            IntPtr pt = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(blob, iStart, pt, size);
                return (T)Marshal.PtrToStructure(pt, typeof(T));
            }
            catch (OutOfMemoryException e)
            {
                System.Console.WriteLine(String.Format("Type:{0} Exception:{1}", typeof(T), e.Message));
                // Only out-of-memory errors become a default value; a range that runs past the end
                // of blob makes Marshal.Copy throw, and that exception reaches the caller.
                return default(T);
            }
            finally
            {
                Marshal.FreeHGlobal(pt);
            }        
        }

        public static Byte[] GetBytes(Object obj)
        {
            int size = Marshal.SizeOf(obj);
            IntPtr pt = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, pt, false);
                Byte[] data = new Byte[size];
                Marshal.Copy(pt, data, 0, size);
                return data;
            }
            finally
            {
                Marshal.FreeHGlobal(pt);
            }            
        }

        public static T Clone<T>(T obj)
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                binaryFormatter.Serialize(ms, obj);
                // Rewinds so deserialization reads what was just written; the round trip yields a
                // copy sharing no references with obj and needs obj's type to be serializable.
                ms.Seek(0, SeekOrigin.Begin);
                return (T)binaryFormatter.Deserialize(ms);
            }
        }

        public static bool ComparerList<T>(IList<T> list1, IList<T> list2)
        {
            if (list1 == null && list2 == null) return true;
            if (list1 == null && list2 != null) return false;
            if (list1 != null && list2 == null) return false;

            
            // Lists match only when both are null, or when they have equal length and each pair at
            // the same index is Equal, so [1,2] and [2,1] differ.
            if (list1.Count == list2.Count)
            {
                for (int i = 0; i < list1.Count; i++)
                {
                    if (!list1[i].Equals(list2[i]))
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool ComparerObject<T>(T obj1, T obj2)
        {
            if (obj1 == null && obj2 == null) return true;
            if (obj1 == null && obj2 != null) return false;
            if (obj1 != null && obj2 == null) return false;

            return obj1.Equals(obj2);
        }

        public static String ProtectData(String data, String name)
        {
            byte[] bytesData = Encoding.Unicode.GetBytes(data);
            byte[] bytesName = Encoding.Unicode.GetBytes(name);

            DataProtector dp = new DataProtector(DataProtector.Store.USE_USER_STORE);

            // The name's UTF-16 bytes go to Encrypt along with the data, so UnprotectData must be
            // given the same name to recover the text.
            String r = Convert.ToBase64String(dp.Encrypt(bytesData, bytesName));

            return r;
        }

        public static String UnprotectData(String data, String name)
        {
            DataProtector dp = new DataProtector(DataProtector.Store.USE_USER_STORE);

            byte[] bytesData = Convert.FromBase64String(data);
            byte[] bytesName = Encoding.Unicode.GetBytes(name);

            byte[] r = dp.Decrypt(bytesData, bytesName);

            // A null from Decrypt is passed on as a null string instead of being decoded.
            if (r != null)
                return Encoding.Unicode.GetString(r);
            else
                return null;
        }

        public static void FlushMemory()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to trim the working set as far as it can;
                // the call is skipped on other platforms.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
