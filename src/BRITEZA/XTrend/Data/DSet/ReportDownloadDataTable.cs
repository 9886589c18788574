/*
 * Typed table listing downloadable reports, keyed by file path. The overridden row factory makes
 * every NewRow a ReportDownloadRow, which is what makes the casts in the indexer, Add and Find
 * valid. Rows expose their columns as typed properties.
 */
using System;
using System.Collections;
using System.Data;

namespace BRITEZA.XTrend.Data.DSet
{
    /// <summary>
    /// 研究报告下载列表：标题、大小（字节数的文字）、文件路径（唯一）、报告号和是否选中。
    /// 可直接 foreach 出 ReportDownloadRow。
    /// </summary>
    [Serializable]
    public class ReportDownloadDataTable : DataTable, IEnumerable
    {
        public ReportDownloadDataTable()
            : base("ReportDownload")
        {
            this.Columns.Add("Title", typeof(string));
            this.Columns.Add("Size", typeof(string));
            // FilePath is the primary key, so adding a second row with the same path throws and
            // Find can look rows up by it.
            DataColumn filePath = this.Columns.Add("FilePath", typeof(string));
            this.Columns.Add("Resid", typeof(string));
            this.Columns.Add("Chk", typeof(bool));
            this.PrimaryKey = new DataColumn[] { filePath };
        }

        public ReportDownloadRow this[int index]
        {
            get { return (ReportDownloadRow)this.Rows[index]; }
        }

        public ReportDownloadRow AddReportDownloadRow(string title, string size, string filePath, string resid, bool chk)
        {
            ReportDownloadRow row = (ReportDownloadRow)this.NewRow();
            // The values must follow the column order set in the constructor: title, size, path,
            // report id, checked.
            row.ItemArray = new object[] { title, size, filePath, resid, chk };
            this.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// 按文件路径找行；没有时为 null
        /// </summary>
        public ReportDownloadRow FindByFilePath(string filePath)
        {
            // Rows.Find searches the primary key, which is FilePath.
            return (ReportDownloadRow)this.Rows.Find(filePath);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates the rows, so foreach yields ReportDownloadRow objects typed as object.
            return this.Rows.GetEnumerator();
        }

        protected override Type GetRowType()
        {
            return typeof(ReportDownloadRow);
        }

        /// <summary>
        /// Together with GetRowType, this makes every row created by this table a
        /// ReportDownloadRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ReportDownloadRow(builder);
        }
    }

    /// <summary>
    /// ReportDownloadDataTable 的一行
    /// </summary>
    public class ReportDownloadRow : DataRow
    {
        protected internal ReportDownloadRow(DataRowBuilder builder)
            : base(builder)
        {
        }

        public string Title
        {
            // Each getter casts the stored value, so a column holding DBNull makes the cast throw.
            get { return (string)this["Title"]; }
            set { this["Title"] = value; }
        }

        public string Size
        {
            get { return (string)this["Size"]; }
            set { this["Size"] = value; }
        }

        public string FilePath
        {
            get { return (string)this["FilePath"]; }
            set { this["FilePath"] = value; }
        }

        public string Resid
        {
            get { return (string)this["Resid"]; }
            set { this["Resid"] = value; }
        }

        public bool Chk
        {
            get { return (bool)this["Chk"]; }
            set { this["Chk"] = value; }
        }
    }
}
