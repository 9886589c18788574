/*
 * A paging bar that derives the page count from NMax and PageSize and clamps the current page. It
 * enables the First and Previous links only after page 1, and Next and Last only before the final
 * page. Setting either property re-pages silently. Clicking a link goes through GoTo, which
 * updates the page and then raises OnButtonClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 分页条：首页、上一页、下一页、末页，页码从 1 开始
    /// </summary>
    public class GridViewPagination : UserControl
    {
        /// <summary>
        /// 翻页时触发，参数为总页数和新的当前页
        /// </summary>
        public event EventHandler<PageEventArgs> OnButtonClick;

        private int nMax = 0;
        private int pageSize = 0;
        private int pageCount = 0;
        private int pageCurrent = 1;

        private LinkLabel lnkFirst;
        private LinkLabel lnkPrev;
        private LinkLabel lnkNext;
        private LinkLabel lnkLast;
        private Label lblInfo;

        public GridViewPagination()
        {
            InitializeComponent();
            // Run once here so the label and links show a consistent empty state before any data
            // is set.
            this.Paging();
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int NMax
        {
            get { return nMax; }
            set
            {
                nMax = value;
                // Changing the total keeps the current page where possible, clamped to the new
                // page count.
                this.UpdatePage(pageCurrent);
            }
        }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = value;
                this.UpdatePage(pageCurrent);
            }
        }

        /// <summary>
        /// 回到第一页并按 NMax、PageSize 重算页数（不触发 OnButtonClick）
        /// </summary>
        public void Paging()
        {
            this.UpdatePage(1);
        }

        private void UpdatePage(int page)
        {
            // The page count is a ceiling division. For example, 45 records at 20 per page give 3
            // pages. A PageSize of 0 or less gives 0 pages.
            pageCount = pageSize > 0 ? (nMax + pageSize - 1) / pageSize : 0;
            // With 0 pages the clamp still yields page 1, but the label shows page 0 and every
            // link is disabled.
            pageCurrent = Math.Max(1, Math.Min(page, pageCount));
            lblInfo.Text = string.Format("第{0}/{1}页 共{2}条", pageCount == 0 ? 0 : pageCurrent, pageCount, nMax);
            lnkFirst.Enabled = lnkPrev.Enabled = pageCurrent > 1;
            lnkNext.Enabled = lnkLast.Enabled = pageCurrent < pageCount;
        }

        private void GoTo(int page)
        {
            // The event carries the page after clamping, not the requested one.
            this.UpdatePage(page);
            if (OnButtonClick != null)
            {
                OnButtonClick(this, new PageEventArgs(pageCount, pageCurrent));
            }
        }

        private void InitializeComponent()
        {
            this.lnkFirst = new LinkLabel();
            this.lnkPrev = new LinkLabel();
            this.lnkNext = new LinkLabel();
            this.lnkLast = new LinkLabel();
            this.lblInfo = new Label();
            FlowLayoutPanel panel = new FlowLayoutPanel();
            this.SuspendLayout();
            panel.Dock = DockStyle.Fill;
            panel.WrapContents = false;
            panel.Padding = new Padding(0, 4, 0, 0);
            this.lblInfo.AutoSize = true;
            this.lnkFirst.AutoSize = this.lnkPrev.AutoSize = this.lnkNext.AutoSize = this.lnkLast.AutoSize = true;
            this.lnkFirst.Text = "首页";
            this.lnkPrev.Text = "上一页";
            this.lnkNext.Text = "下一页";
            this.lnkLast.Text = "末页";
            this.lnkFirst.LinkClicked += delegate { GoTo(1); };
            this.lnkPrev.LinkClicked += delegate { GoTo(pageCurrent - 1); };
            this.lnkNext.LinkClicked += delegate { GoTo(pageCurrent + 1); };
            this.lnkLast.LinkClicked += delegate { GoTo(pageCount); };
            panel.Controls.AddRange(new Control[] { this.lblInfo, this.lnkFirst, this.lnkPrev, this.lnkNext, this.lnkLast });
            this.Controls.Add(panel);
            this.Name = "GridViewPagination";
            this.Size = new Size(344, 27);
            this.ResumeLayout(false);
        }
    }
}
