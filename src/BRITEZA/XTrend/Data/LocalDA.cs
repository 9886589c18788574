/*
 * Saves and restores single objects as BinaryFormatter files, with paths resolved against the
 * application base directory. SetObject goes through ClearDB, which creates the target directory
 * and removes any old file before the new one is written. GetObject returns the caller's default
 * when the file is absent, does not hold a serialized stream, or holds an object of a different
 * type.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BRITEZA.XTrend.Data
{
    /// <summary>
    /// 本地缓存文件（Data\&lt;交易所&gt;\StaticInfo.db 等）：一个对象以 BinaryFormatter 存成一个文件。
    /// 相对路径以程序目录为准。
    /// </summary>
    public static class LocalDA
    {
        private static string FullPath(string path)
        {
            // Path.Combine returns a rooted path unchanged, so only relative paths end up under
            // the program directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        /// <summary>
        /// 读出文件中保存的对象；文件不存在或内容不是 T 时返回 defaultValue。
        /// </summary>
        public static T GetObject<T>(string path, T defaultValue)
        {
            string file = FullPath(path);
            if (!File.Exists(file)) return defaultValue;
            try
            {
                using (FileStream fs = File.OpenRead(file))
                {
                    object o = new BinaryFormatter().Deserialize(fs);
                    // A deserialized null also fails the is-test and yields defaultValue.
                    return o is T ? (T)o : defaultValue;
                }
            }
            catch (SerializationException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 把对象存入文件（覆盖原文件）
        /// </summary>
        public static void SetObject<T>(string path, T value)
        {
            ClearDB(path);
            using (FileStream fs = File.Create(FullPath(path)))
            {
                new BinaryFormatter().Serialize(fs, value);
            }
        }

        /// <summary>
        /// 删除缓存文件，并确保其所在目录存在以便重新写入
        /// </summary>
        public static void ClearDB(string path)
        {
            string file = FullPath(path);
            // File.Create in SetObject needs the directory to exist, so it is created here;
            // CreateDirectory does nothing when the directory is already there.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            if (File.Exists(file)) File.Delete(file);
        }
    }
}
