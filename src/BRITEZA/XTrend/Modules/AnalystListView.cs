/*
 * Loads analyst names from the remote organization-researcher service and shows them in an
 * auto-completing combo box, then lets callers read or set the chosen name or index. Initialize
 * starts the load: workAction fetches the names, completeAction binds them, and exceptionAction
 * reports errors. All three go to Common.Utility.ExecuteAsync together with the combo box. The two
 * actions share the captured nameList local.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.XTrend.Data;
using static BRITEZA.XTrend.Common.Custom;
using BRITEZA.XTrend.Common;
using BRITEZA.XTrend.Services;
using BRITEZA.XTrend.GDI;
namespace BRITEZA.XTrend.Modules
{
   public class AnalystListView : JobView
    {
        private System.Windows.Forms.ComboBox jComboBox_analyst;
        private System.ComponentModel.IContainer components = null;

        public AnalystListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        public void Initialize()
        {
            // Starts empty and is replaced by the server list in workAction. This shared local is
            // how the result reaches completeAction.
            IList<string> nameList = new List<string>() ; 

            Common.Action workAction = delegate
            {
                nameList = this.RemotingService.GetOrganizationResearcher().GetAllAnalystNameList();
            };

            Common.Action completeAction = delegate
            {
                // An empty result leaves the combo box unbound and without the 全部 entry.
                if (nameList.Count > 0)
                {
                    // "全部" goes at index 0, so server names start at index 1. The insert changes
                    // the returned list itself.
                    nameList.Insert(0, "全部");
                    jComboBox_analyst.DataSource = nameList;
                    // Binding selects the first item, so the selection is reset to show nothing
                    // chosen.
                    jComboBox_analyst.SelectedIndex = -1;
                }
            };

            // Failures are reported only by showing the exception message.
            System.Action<Exception> exceptionAction = (ex) => { MessageBox.Show(ex.Message); };

            Common.Utility.ExecuteAsync(workAction, completeAction, exceptionAction
                                        , jComboBox_analyst);
        }

        public string SelectedName
        {
            get
            {
                // Returns the editable text, so a typed name that is not in the list comes back as
                // typed, and picking 全部 returns that literal text.
                return jComboBox_analyst.Text;
            }
            set
            {
                jComboBox_analyst.Text = value;
            }
        }

        /// <summary>
        /// Only the upper bound is checked; indexes at or above Count are ignored. -1 also clears
        /// the text, so no leftover typed text remains.
        /// </summary>
        public void SetIndex(int index)
        {
            // For example, with Count 3, index 3 is skipped while index 2 selects the third item.
            if (index < jComboBox_analyst.Items.Count)
            {
                if (index == -1)
                {
                    jComboBox_analyst.Text = string.Empty;
                }
                jComboBox_analyst.SelectedIndex = index;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jComboBox_analyst = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // jComboBox_analyst
            // 
            this.jComboBox_analyst.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.jComboBox_analyst.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.jComboBox_analyst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jComboBox_analyst.FormattingEnabled = true;
            this.jComboBox_analyst.Location = new System.Drawing.Point(0, 0);
            this.jComboBox_analyst.Name = "jComboBox_analyst";
            this.jComboBox_analyst.Size = new System.Drawing.Size(253, 20);
            this.jComboBox_analyst.TabIndex = 0;
            // 
            // AnalystListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jComboBox_analyst);
            this.Name = "AnalystListView";
            this.Size = new System.Drawing.Size(253, 20);
            this.ResumeLayout(false);
        }
    }
}
