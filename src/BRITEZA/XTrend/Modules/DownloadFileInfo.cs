/*
 * An immutable description of one download, set once in the constructor. FileName derives the
 * displayed name from the local path.
 */
using System.IO;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 要下载的一个文件：地址、存放的本地路径，和它在总进度里的份量（预计大小）
    /// </summary>
    public class DownloadFileInfo
    {
        private readonly string downloadURL;
        private readonly string physicalPath;
        private readonly int size;

        public DownloadFileInfo(string downloadURL, string physicalPath, int size)
        {
            this.downloadURL = downloadURL;
            this.physicalPath = physicalPath;
            this.size = size;
        }

        public string DownloadURL
        {
            get { return downloadURL; }
        }

        public string PhysicalPath
        {
            get { return physicalPath; }
        }

        public int Size
        {
            get { return size; }
        }

        /// <summary>
        /// 进度条上显示的文件名
        /// </summary>
        public string FileName
        {
            // Path.GetFileName returns the part after the last directory separator. For example, a
            // path ending in "data\\a.zip" gives "a.zip".
            get { return Path.GetFileName(physicalPath); }
        }
    }
}
