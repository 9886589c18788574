/*
 * Reads and writes the update settings (enabled flag, server URL and list of files) as XML using
 * XmlSerializer. LoadConfig builds a new instance from a file if it exists, and SaveConfig writes
 * the current instance back to a file. Both create a serializer for UpdateConfig, so a saved file
 * can be loaded again.
 */
using System;

namespace BRITEZA.RENRILIN.Client.Common
{
    /// <summary>
    /// 自动更新文件列表和配置的类.
    /// </summary>
    public class UpdateConfig
    {
        /// <summary>
        /// These defaults (enabled, empty URL, empty list) apply when the object is constructed
        /// directly, and they remain for any element the XML omits during deserialization.
        /// </summary>
        private bool enabled = true;
        private string serverURL = "";
        private UpdateFileList updateFileList = new UpdateFileList();

        /// <summary>
        /// 从 指定文件 中加载配置
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static UpdateConfig LoadConfig(String file)
        {
            System.Xml.Serialization.XmlSerializer formatter = new System.Xml.Serialization.XmlSerializer(typeof(UpdateConfig));

            // A missing file returns null rather than a default instance, so callers must check
            // the result before using it.
            if (System.IO.File.Exists(file))
            {
                System.IO.StreamReader s = new System.IO.StreamReader(file);
                UpdateConfig retObject = (UpdateConfig)formatter.Deserialize(s);
                s.Close();

                return retObject;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 是否启用自动升级
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// 服务器更新地址
        /// </summary>
        public string ServerURL
        {
            get { return serverURL; }
            set { serverURL = value; }
        }

        /// <summary>
        /// 更新文件列表
        /// </summary>
        public UpdateFileList UpdateFileList
        {
            get { return updateFileList; }
            set { updateFileList = value; }
        }

        /// <summary>
        /// 保存配置到指定文件 
        /// </summary>
        /// <param name="file"></param>
        public void SaveConfig(String file)
        {
            System.Xml.Serialization.XmlSerializer formatter = new System.Xml.Serialization.XmlSerializer(typeof(UpdateConfig));
            // StreamWriter creates the file or overwrites an existing one, so saving replaces the
            // previous configuration completely.
            System.IO.StreamWriter s = new System.IO.StreamWriter(file);
            formatter.Serialize(s, this);
            s.Close();
        }
    }
}
