/*
 * Hosts a web browser that shows analyst research pages and keeps a locally saved list of
 * favourite analyst IDs. An entry-view event sets the page URL and navigates to it. The Navigating
 * handler then reads the query parameters of each link the page follows, and uses them to add or
 * remove favourites, jump to another view, or open a sized popup dialog. The favourites live in
 * memory in fxsList and are mirrored to fxsList.xml in the application's base directory. The file
 * is loaded once at construction and rewritten in full after each change.
 */
using System;
using System.Windows.Forms;
using BRITEZA.RENRILIN.IoC;
using BRITEZA.RENRILIN.MVC.SmartParts;
using BRITEZA.RENRILIN.MVC.EventBroker;
using BRITEZA.XTrend.Common;
using BRITEZA.RENRILIN.MVC.Configuration;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using BRITEZA.XTrend.Data;

namespace BRITEZA.XTrend.Modules
{
    #region 分析师研究

    /// <summary>
    /// 分析师研究
    /// </summary>
    [SmartPart]
    [CombineInfo("分析师研究")]
    public class AnalystResearch
        : UserControl
    {
        /// <summary>
        /// Favourite analyst IDs in insertion order. AddFXS keeps them free of duplicates, and
        /// GetFXSListString joins them into the favourites URL.
        /// </summary>
        private List<string> fxsList;
        private string fxsFileName;
        private ViewController viewController;
        private string url;
        private string xsl;
        private WebBrowser webBrowser1;
        /// <summary>
        /// Set once the document click handler is attached, so later page loads do not attach it
        /// again.
        /// </summary>
        private bool ExistClickEvent = false;
        private System.ComponentModel.IContainer components = null;

        public AnalystResearch()
        {
            InitializeComponent();

            fxsList = new List<string>();

            // Must run after the list is created; it fills the list from the saved file if one
            // exists.
            InitFXSInfos();

            webBrowser1.Navigating += (sender, e) =>
            {
                // Any navigation whose URL lacks the marker substring moves focus back to this
                // control.
                if (!e.Url.ToString().Contains("_jrjjrjjrj"))
                    this.Focus();

                string strTitle = string.Empty;
                string strSize = string.Empty;
                string strURL = e.Url.ToString();

                // Only URLs with a '?' after the first character are parsed. Parameters are
                // handled left to right, so any value a later parameter depends on must come
                // earlier.
                int pos = strURL.IndexOf('?');
                if (pos > 0)
                {
                    string parameters = strURL.Substring(pos + 1, strURL.Length - pos - 1);
                    string[] paraList = parameters.Split('&');
                    string fxsId = null;
                    for (int i = 0; i < paraList.Length; i++)
                    {
                        // Keeps everything after the six characters of "fxsId=", so "fxsId=42"
                        // gives "42". fxsId must appear before type=add or type=del, because the
                        // loop stops at either.
                        if (paraList[i].Contains("fxsId="))
                            fxsId = paraList[i].Substring(6, paraList[i].Length - 6);

                        // Adding cancels the navigation so the current page stays; it cancels even
                        // when no fxsId was given.
                        if (paraList[i] == "type=add")
                        {
                            if (fxsId != null)
                            {
                                AddFXS(fxsId);
                            }

                            e.Cancel = true;
                            break;
                        }
                        else if (paraList[i] == "type=del")
                        {
                            if (fxsId != null)
                            {
                                // Removes the ID with its trailing comma from the current URL, so
                                // for ID 12 "altids=12,34," becomes "altids=34,". This matches the
                                // format GetFXSListString produces.
                                url = url.Replace(string.Format("{0},", fxsId), "");
                                DelFXS(fxsId);
                            }

                            // Navigates to the updated url, whether or not an ID was given.
                            JumpTo();

                            break;
                        }
                        else if (paraList[i].StartsWith("goto=", StringComparison.Ordinal))
                        {
                            // The text after "goto=" selects what to open. The target receives the
                            // full URL with this parameter removed, and "NULL" as its XSLT.
                            string code = paraList[i].Substring(5, paraList[i].Length - 5);
                            Target target = new Target(typeof(AnalystResearch).FullName);
                            target.Type = TargetType.Change;
                            target.AddParameter("URL", strURL.Replace(paraList[i], string.Empty));
                            target.AddParameter("XSLT", "NULL");
                            linkController.JumpTo("AnalystSche", code, target);
                        }
                        else if (paraList[i].StartsWith("SIZE=", StringComparison.Ordinal))
                        {
                            strSize = paraList[i].Substring(5, paraList[i].Length - 5);
                        }
                        else if (paraList[i].StartsWith("TITLE=", StringComparison.Ordinal))
                        {
                            strTitle = paraList[i].Substring(6, paraList[i].Length - 6);
                        }
                        else if (paraList[i] == "pop=true")
                        {
                            // Cancels in-place navigation and opens the full URL in a dialog. SIZE
                            // is "width*height", so "SIZE=640*480" gives 640 by 480. A missing "*"
                            // or an unparsable part keeps 800 or 600. SIZE and TITLE count only if
                            // they come before pop=true.
                            e.Cancel = true;

                            int width = 800;
                            int height = 600;
                            if (strSize.IndexOf("*") >= 0)
                            {
                                int parsedWidth;
                                if (int.TryParse(strSize.Substring(0, strSize.IndexOf("*")), out parsedWidth))
                                    width = parsedWidth;
                                int parsedHeight;
                                if (int.TryParse(strSize.Substring(strSize.IndexOf("*") + 1, strSize.Length - strSize.IndexOf("*") - 1), out parsedHeight))
                                    height = parsedHeight;
                            }

                            WebShowDialog(strURL, strTitle, false, width, height);
                        }
                    }
                }
            };

            webBrowser1.DocumentCompleted += (sender, e) =>
            {
                if (!ExistClickEvent)
                {
                    // The handler is attached to the document present at the first completed load
                    // only.
                    webBrowser1.Document.Click += (sender0, eee) =>
                    {
                        // Focus returns to this control unless the clicked element has an Id
                        // containing the marker substring.
                        if (webBrowser1.Document.GetElementFromPoint(eee.ClientMousePosition).Id == null
                            || !webBrowser1.Document.GetElementFromPoint(eee.ClientMousePosition).Id.Contains("_jrjjrjjrj"))
                        {
                            this.Focus();
                        }
                    };

                    ExistClickEvent = true;
                }

                if (!e.Url.ToString().Contains("_jrjjrjjrj"))
                    this.Focus();
            };
        }

        #region 分析师库
        private void InitFXSInfos()
        {
            // The list file sits in the application's base directory; without the file the list
            // stays empty.
            fxsFileName = AppDomain.CurrentDomain.BaseDirectory + "fxsList.xml";

            if (File.Exists(fxsFileName))
            {
                fxsList.Clear();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fxsFileName);
                XmlNode rootNode = xmlDoc.DocumentElement;
                for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                {
                    // Each child of the root element contributes its text as one ID, whatever its
                    // element name.
                    fxsList.Add(rootNode.ChildNodes[i].InnerText);
                }
            }
        }

        private void SaveFXSFile()
        {
            fxsFileName = AppDomain.CurrentDomain.BaseDirectory + "fxsList.xml";

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            XmlNode myrootNode;

            // An existing file keeps its root element but loses all children and attributes;
            // otherwise a new FXS root is made. Either way the whole list is then written as ID
            // elements, replacing the file.
            if (File.Exists(fxsFileName))
            {
                xmlDoc.Load(fxsFileName);
                myrootNode = xmlDoc.DocumentElement;
                myrootNode.RemoveAll();
            }
            else
            {
                myrootNode = xmlDoc.CreateElement("FXS");

                xmlDoc.AppendChild(myrootNode);
            }

            for (int i = 0; i < fxsList.Count; i++)
            {
                XmlNode fxsIDNode = xmlDoc.CreateElement("ID");
                fxsIDNode.InnerText = fxsList[i];

                myrootNode.AppendChild(fxsIDNode);
            }

            xmlDoc.Save(fxsFileName);
        }

        /// <summary>
        /// Puts a comma after each ID, so 12 and 34 give "12,34,"; an empty list gives an empty
        /// string.
        /// </summary>
        private string GetFXSListString()
        {
            string ret = string.Empty;
            for (int i = 0; i < fxsList.Count; i++)
                ret += string.Format("{0},", fxsList[i]);

            return ret;
        }

        public void AddFXS(string fxsID)
        {
            // An ID already in the list is ignored and causes no file write.
            if (fxsList.IndexOf(fxsID) < 0)
            {
                fxsList.Add(fxsID);
                SaveFXSFile();
            }
        }

        private void DelFXS(string fxsID)
        {
            // Saves the file even when the ID was not in the list.
            fxsList.Remove(fxsID);
            SaveFXSFile();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Injected by the container; WebShowDialog uses its WorkItem to find or create the popup
        /// view.
        /// </summary>
        [CreateNew]
        public ViewController ViewController
        {
            set
            {
                viewController = value;
            }
        }

        private LinkController linkController = null;
        [CreateNew]
        public LinkController LinkController
        {
            get { return linkController; }
            set { linkController = value; }
        }

        [TargetParameter("URL")]
        public string URL
        {
            set
            {
                // Null becomes an empty string, so after a set the getter never returns null.
                url = (value == null) ? string.Empty : value;
            }
            get
            {
                return url;
            }
        }

        [TargetParameter("XSLT")]
        public string XSLT
        {
            set
            {
                xsl = (value == null) ? string.Empty : value;
            }
            get
            {
                return xsl;
            }
        }
        #endregion

        #region EventSubscription
        [EventSubscription("topic://BRITEZA.RENRILIN.Client/EntryView")]
        public void OnEntryView(object sender, JEventArgs<Target> e)
        {
            // Only events whose target applies to this control are handled. URL and XSLT are both
            // read from the target's properties before navigating.
            if (e.Data.Affect(this))
            {
                url = e.Data.GetPropertyValue("URL");
                // Any favourites-page URL is rebuilt from the local list, dropping the query it
                // came with, on the research host of the setting Resx "Research".
                if (url.Contains("/fxs/fxsscj.jsp?altids="))
                    url = string.Format("{0}fxs/fxsscj.jsp?altids={1}", Resx.GetObject<string>("Research"), GetFXSListString());

                xsl = e.Data.GetPropertyValue("XSLT");

                JumpTo();
            }
        }
        #endregion

        private void JumpTo()
        {
            // Loads the shared url field, which is set by the entry event or trimmed by the delete
            // path.
            webBrowser1.Navigate(url);
        }

        #region 弹出对话框
        private void WebShowDialog(string url, string title)
        {
            // Keeps one dialog view per work item under a fixed ID: an existing view is cleared
            // and reused, otherwise a new one is created. This overload sets only the caption
            // before showing the view modally.
            string viewID = "_view_AlytScheWebViewDialog";
            AlytScheWebView view = viewController.WorkItem.Items.Get<AlytScheWebView>(viewID);
            if (view != null)
            {
                view.Clear();
            }
            if (view == null)
            {
                view = viewController.WorkItem.Items.AddNew<AlytScheWebView>(viewID);
            }

            view.Text = title;

            view.ShowDialog();
        }

        public void WebShowDialog(string url, string title, bool encrypt, int w, int h)
        {
            string viewID = "_view_AlytScheWebViewDialog";
            AlytScheWebView view = viewController.WorkItem.Items.Get<AlytScheWebView>(viewID);
            if (view != null)
            {
                view.Clear();
            }
            if (view == null)
            {
                view = viewController.WorkItem.Items.AddNew<AlytScheWebView>(viewID);
            }

            // The view's URL is assigned only when it differs. The view is then sent an entry
            // event carrying the URL and shown modally, which blocks until it closes.
            if (view.URL != url)
                view.URL = url;
            view.Encrypt = encrypt;
            view.PopFormWidth = w;
            view.PopFormHeight = h;
            view.Text = title;

            view.OnEntryWebView(this, new JEventArgs<string>(url));
            
            view.ShowDialog();
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one browser docked to fill the 570 by 574 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(570, 574);
            this.webBrowser1.TabIndex = 0;
            // 
            // AnalystResearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Name = "AnalystResearch";
            this.Size = new Size(570, 574);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion
}
