/*
 * Holds one downloadable report's title, file path, size text and resource id as plain strings,
 * set either through the four-argument constructor or through the properties after the empty
 * constructor.
 */
namespace BRITEZA.XTrend.Modules
{
    public class ReportDownloadItem
    {
        /// <summary>
        /// Leaves every field null until its property is set.
        /// </summary>
        public ReportDownloadItem()
        {
        }
        public ReportDownloadItem(string title, string filePath,string fileSize,string resId)
        {
            this.title = title;
            this.filePath = filePath;
            // The third argument, fileSize, is stored in size and read back through Size; no
            // argument is checked.
            this.size = fileSize;
            this.resid = resId;
        }
        private string title;

        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        private string size;

        public string Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        private string filePath;

        public string FilePath
        {
            get { return this.filePath; }
            set { this.filePath = value; }
        }

        private string resid;

        public string Resid
        {
            get { return this.resid; }
            set { this.resid = value; }
        }
    }
}
