/*
 * Shows two paged RSS feeds, each rendered through an XSLT template in its own browser control.
 * The upper browser lists news for the industry code chosen on the title toolbar. The lower
 * browser shows either a related industry category picked from a category toolbar, or company news
 * for the same industry code. The fields induCode, induCodeRel, relType and the two zero-based
 * page indexes are shared by every handler: a toolbar or pager event updates them first, then
 * Init, InitPaging/InitInduPaging and the JumpTo methods rebuild URLs from them and navigate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using BRITEZA.XTrend.GDI;
using BRITEZA.XTrend.Services;

namespace BRITEZA.XTrend.Modules
{
    [BRITEZA.RENRILIN.MVC.SmartParts.SmartPart]
    [CombineInfo("重点行业动态")] 
    public partial class DynamicIndustryCombine : JobView
    {
        /// <summary>
        /// Set through the CreateNew property below; the constructor's handlers only read it when a
        /// link is clicked, not while the view is being built.
        /// </summary>
        private ViewController viewController;
        /// <summary>
        /// url and xsl drive the upper feed, and url also drives the related-category feed; comurl
        /// drives the company feed; comxsl is the template for every lower-browser feed. industry
        /// holds a one-time request to preselect a title item.
        /// </summary>
        private string url, comurl, xsl, comxsl, industry;
        /// <summary>
        /// Page indexes are zero-based and turned into a one-based startIndex, e.g. pageCurrent 2
        /// with pageSize 20 gives startIndex=41.
        /// </summary>
        private int pageSize = 20;
        private int pageCount = 0;
        private int pageCurrent = 0;
        /// <summary>
        /// Same paging scheme as above, for the lower browser.
        /// </summary>
        private int pageSizeIndu = 20;
        private int pageCountIndu = 0;
        private int pageCurrentIndu = 0;
        /// <summary>
        /// Starts at the code that OnClickTitle assigns for title index 0, so the first load
        /// matches the first title button.
        /// </summary>
        private string induCode = "CF05";
        /// <summary>
        /// Code of the selected related category; while empty in relation mode, the lower browser
        /// is not navigated and its pager is left at zero pages.
        /// </summary>
        private string induCodeRel = string.Empty;
        /// <summary>
        /// 0 means company news from comurl; any other value is passed to GetIndustryCategory. The
        /// default 1 is what the first relation button sets.
        /// </summary>
        private int relType = 1;

        public DynamicIndustryCombine()
        {
            InitializeComponent();

            // Links that would open a new window are shown in a dialog through the view controller
            // instead, and the browser's own new window is cancelled.
            this.jxmlBrowserItem.BeforeNewWindow += delegate(object sender, WebBrowserExtendedNavigatingEventArgs e)
            {
                viewController.WebShowDialog(e.Url, "重点行业动态");
                e.Cancel = true;
            };

            this.jxmlBrowserCategory.BeforeNewWindow += delegate(object sender, WebBrowserExtendedNavigatingEventArgs e)
            {
                viewController.WebShowDialog(e.Url, "重点行业动态");
                e.Cancel = true;
            };

            // The pager reports a one-based page, stored here as a zero-based index before the
            // upper URL is rebuilt.
            this.gridViewPagination1.OnButtonClick += delegate(object sender, PageEventArgs e)
            {
                this.pageCount = e.PageCount;
                this.pageCurrent = e.PageCurrent - 1;

                this.JumpTo();
            };

            // One pager serves both lower modes, so relType decides which feed the new page index
            // is applied to.
            this.gridViewPagination2.OnButtonClick += delegate(object sender, PageEventArgs e)
            {
                this.pageCountIndu = e.PageCount;
                this.pageCurrentIndu = e.PageCurrent - 1;

                if (relType == 0)
                {
                    this.JumpToCompany();
                }
                else
                {
                    this.JumpToIndustry();
                }
            };

            // Item order must match the case order in OnClickTitle, since the click index alone
            // selects the industry code; OnEntryView finds items by their text.
            jButtonToolbarTitle.Items = new string[]{"地产","金融","钢铁","电力","石化","汽车","家电",
                "纺织","通信","医药","食品","传媒"};
            jButtonToolbarTitle.Init();
            jButtonToolbarTitle.ItemClick += OnClickTitle;

            jButtonToolbarIndustry.Items = new string[]{"上游行业","下游行业","行业内公司新闻"};
            jButtonToolbarIndustry.Init();
            // Switching relation resets lower paging and clears the lower browser, then Init
            // rebuilds the category toolbar and reloads the lower feed for the new relType.
            jButtonToolbarIndustry.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                this.pageCountIndu = 0;
                this.pageCurrentIndu = 0;
                this.jxmlBrowserCategory.Clear();

                switch (e.Index)
                {
                    case 0:
                        relType = 1;
                        break;
                    case 1:
                        relType = 2;
                        break;
                    default:
                        relType = 0;
                        break;
                }

                Init();
            };

            jButtonToolbarCategory.ItemClick += delegate(object sender, ItemEventArgs e)
            {
                
                // Cleared first so that, when Init created no tags, relation mode skips navigation
                // and InitInduPaging leaves the pager at zero pages.
                induCodeRel=string.Empty;
                this.pageCountIndu = 0;
                this.pageCurrentIndu = 0;
                if (this.jButtonToolbarCategory.Tags != null && this.jButtonToolbarCategory.Tags.Length > 0)
                {
                    induCodeRel = this.jButtonToolbarCategory.Tags[e.Index].ToString(); 
                }

                if (relType == 0)
                {
                    this.JumpToCompany();
                }
                else
                {
                    if (!string.IsNullOrEmpty(induCodeRel))
                    {
                        this.JumpToIndustry();
                    }
                }
                // The page count is re-requested after every category click, since each category
                // has its own item count.
                InitInduPaging();
            };
        }

        [CreateNew]
        public ViewController ViewController
        {
            set { this.viewController = value; }
        }

        [TargetParameter("URL")]
        public string URL
        {
            get { return url; }
            // A null value is stored as an empty string; the same rule holds for the four setters
            // below.
            set { url = value == null ? String.Empty : value; }
        }

        [TargetParameter("ComURL")]
        public string ComURL
        {
            get { return comurl; }
            set { comurl = value == null ? String.Empty : value; }
        }

        [TargetParameter("XSLT")]
        public string XSLT
        {
            get { return xsl; }
            set { xsl = value == null ? String.Empty : value; }
        }

        [TargetParameter("ComXSLT")]
        public string ComXSLT
        {
            get { return comxsl; }
            set { comxsl = value == null ? String.Empty : value; }
        }

        [TargetParameter("Industry")]
        public string Industry
        {
            get { return industry; }
            set { industry = value == null ? String.Empty : value; }
        }

        [BRITEZA.RENRILIN.MVC.EventBroker.EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Reacts only when Affect reports that the target applies to this view.
            if (e.Data.Affect(this))
            {
                // When an industry was passed in, the matching title item is selected;
                // Array.IndexOf returns -1 if the text is not an item. The field is then cleared,
                // so a later entry without the parameter takes the reload branch.
                if (!string.IsNullOrEmpty(industry))
                {
                    int index = Array.IndexOf<string>(this.jButtonToolbarTitle.Items, industry);
                    jButtonToolbarTitle.SetCurrent(index);
                    industry = null;
                }
                else
                {

                    // Plain entry reloads both lists from their first page using the current
                    // induCode.
                    pageCurrent = 0;
                    pageCurrentIndu = 0;
                    InitPaging();
                    JumpTo();
                    Init();
                }
            }
        }



        private void Init()
        {

            // In company mode the table stays empty, so no category buttons are built and the
            // company feed is requested by induCode directly.
            DataTable dt = new DataTable();
            if (relType != 0)
            {
                dt = RemotingService.GetNewsReading().GetIndustryCategory(induCode, relType);  
            }
            int iCount = dt.Rows.Count;
            induCodeRel = string.Empty;
            this.jButtonToolbarCategory.Clear();
            if (iCount > 0)
            {
                string[] items = new string[iCount];
                object[] tags = new string[iCount];
                for (int i = 0; i < iCount; i++)
                {
                    // Column 2 supplies the button text and column 1 the category code kept as
                    // that button's tag.
                    items[i] = dt.Rows[i][2].ToString();
                    tags[i] = dt.Rows[i][1];
                }
                this.jButtonToolbarCategory.Items = items;
                this.jButtonToolbarCategory.Tags = tags;
                this.jButtonToolbarCategory.Init();
                if (tags.Length > 0 && tags.Length == iCount)
                {
                    // The first category is selected by default so the lower browser has something
                    // to show right away.
                    induCodeRel = tags[0].ToString();
                }
            }
            else
            {
                // With no categories, stale results from the previous industry are removed.
                jxmlBrowserCategory.Clear();
            }

            if (relType == 0)
            {
                this.JumpToCompany();
            }
            else
            {
                if (!string.IsNullOrEmpty(induCodeRel))
                {
                    this.JumpToIndustry();
                }
            }
            InitInduPaging();
        }

        #region 一：行业动态
        //跳转到分页URL
        private void JumpTo()
        {
            string url = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
            if (!string.IsNullOrEmpty(induCode))
            {
                url = string.Format("{0}&{1}={2}", url, "category", induCode);
            }
            //size=20&startIndex=0
            url = string.Format("{0}&{1}&{2}", url, "size=" + pageSize, "startIndex=" + (pageSize * pageCurrent + 1));

            this.jxmlBrowserItem.Navigate(url, TemplateConfig.GetXSLTUrl(xsl));
        }

        //跳转到分页URL
        private void JumpToIndustry()
        {
            string url = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
            if (!string.IsNullOrEmpty(induCodeRel))
            {
                url = string.Format("{0}&{1}={2}", url, "category", induCodeRel);
            }
            //size=20&startIndex=0
            url = string.Format("{0}&{1}&{2}", url, "size=" + pageSizeIndu, "startIndex=" + (pageSizeIndu * pageCurrentIndu + 1));

            this.jxmlBrowserCategory.Navigate(url, TemplateConfig.GetXSLTUrl(comxsl));
        }

        //跳转到分页URL
        private void JumpToCompany()
        {
            string url = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.comurl.TrimStart('/'));
            // Company news is always filtered by the title industry code, never by induCodeRel.
            url = string.Format("{0}&{1}={2}", url, "category", induCode);
            //size=20&startIndex=0
            url = string.Format("{0}&{1}&{2}", url, "size=" + pageSizeIndu, "startIndex=" + (pageSizeIndu * pageCurrentIndu + 1));

            this.jxmlBrowserCategory.Navigate(url, TemplateConfig.GetXSLTUrl(comxsl));
        }

        //初始化分页
        private void InitPaging()
        {
            try
            {
                string mURL = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
                if (!string.IsNullOrEmpty(induCode))
                {
                    mURL = string.Format("{0}&{1}={2}", mURL, "category", induCode);
                }

                int max = 0;
                // The first delegate fetches the page count, and the second copies the captured
                // max into the pager's NMax; PageSize and Paging() are called straight after
                // ExecuteAsync is started.
                Utility.ExecuteAsync(delegate()
                {
                    max = Utility.GetRssPageCount(mURL);
                },
                delegate()
                {
                    this.gridViewPagination1.NMax = max;
                }, this.gridViewPagination1);
                gridViewPagination1.PageSize = pageSize;
                gridViewPagination1.Paging();
            }
            catch (Exception ex)
            {
                // Any exception raised here is shown in a message box instead of being passed to
                // the caller.
                MessageBox.Show(ex.Message);
            }
        }

        //初始化分页
        private void InitInduPaging()
        {
            try
            {
                string mURL = string.Empty;
                int max = 0;
                // Reset to zero first, so the relation branch that sends no request leaves the
                // pager empty instead of keeping the last count.
                this.gridViewPagination2.NMax = 0;
                if (relType == 0)
                {
                    mURL = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.comurl.TrimStart('/'));
                    mURL = string.Format("{0}&{1}={2}", mURL, "category", induCode);
                    Utility.ExecuteAsync(delegate()
                    {
                        max = Utility.GetRssPageCount(mURL);
                    },
                    delegate()
                    {
                        this.gridViewPagination2.NMax = max;
                    }, this.gridViewPagination2);
                }
                else
                {
                    if (!string.IsNullOrEmpty(induCodeRel))
                    {
                        mURL = string.Format("http://{0}/{1}", Resx.GetObject<string>("RSS").TrimEnd('/'), this.url.TrimStart('/'));
                        mURL = string.Format("{0}&{1}={2}", mURL, "category", induCodeRel);
                        Utility.ExecuteAsync(delegate()
                        {
                            max = Utility.GetRssPageCount(mURL);
                        },
                        delegate()
                        {
                            this.gridViewPagination2.NMax = max;
                        }, this.gridViewPagination2);
                    }
                }

                gridViewPagination2.PageSize = pageSizeIndu;
                gridViewPagination2.Paging();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void OnClickTitle(object sender, ItemEventArgs e)
        {
            this.jxmlBrowserItem.Clear();

            // Both lists depend on induCode, so both page indexes go back to the first page.
            pageCount = 0;
            pageCountIndu = 0;
            pageCurrent = 0;
            pageCurrentIndu = 0;
            
            // Each case matches the title item at the same position; an index outside 0–11 leaves
            // induCode unchanged.
            switch (e.Index)
            {
                 case 0:
                    induCode = "CF05";
                    break;
                case 1:
                    induCode = "CF25";
                    break;
                case 2:
                    induCode = "CF08";
                    break;
                case 3:
                    induCode = "CF02";
                    break;
                case 4:
                    induCode = "CF21";
                    break;
                case 5:
                    induCode = "CF19";
                    break;
                case 6:
                    induCode = "CF14";
                    break;
                case 7:
                    induCode = "CF06";
                    break;
                case 8:
                    induCode = "CF23";
                    break;
                case 9:
                    induCode = "CF24";
                    break;
                case 10:
                    induCode = "CF22";
                    break;
                case 11:
                    induCode = "CF01";
                    break;
            }
            // Init rebuilds the categories and the lower feed for the new code; the upper pager
            // count and upper navigation follow.
            Init();
            InitPaging();
            JumpTo();
        }

        #endregion
    }
}
