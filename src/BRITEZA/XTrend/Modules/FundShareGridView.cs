/*
 * Shows a read-only grid over a DataView, with a category bar in a fixed 20-pixel row beneath it.
 * The category bar's change event is raised again from this control, and the properties hand grid
 * settings and the category show type through to the two children.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.Modules {
    public partial class FundShareGridView : UserControl {
        public event EventHandler<CategoryItemArgs> OnCategoryItemChanged;
        public FundShareGridView() {
            InitializeComponent();
            jTableLayoutPanel.BackColor = SystemColors.Control;
            jCategory.BackColor = SystemColors.Control;
            // Re-raises the category bar's event with this control as sender, passing the same
            // arguments on unchanged.
            jCategory.OnCategoryItemChanged += (sender, e) => {
                if (null != OnCategoryItemChanged) {
                    OnCategoryItemChanged(this, e);
                }
            };
        }
        #region 可设置属性----
        public int JCategoryShowType {
            get { return (jCategory.CategoryShowType); }
            set {
                jCategory.CategoryShowType = value;
                // After the show type changes, both selection setters are given 0.
                jCategory.SetCurrentItem(0);
                jCategory.SetCurrentCategoryItem(0);
            }
        }

        public DataView DV {
            // Returns null until a view is assigned. The cast cannot fail, because the grid is
            // private and its data source is only set through this setter.
            get { return ((DataView)jDataGridView.DataSource); }
            set { jDataGridView.DataSource = value; }
        }

        public DataGridViewColumnCollection Columns {
            get { return (jDataGridView.Columns); }
        }

        public DataGridViewAutoSizeColumnsMode ColumnMode {
            get { return (jDataGridView.AutoSizeColumnsMode); }
            set { jDataGridView.AutoSizeColumnsMode = value; }
        }
        #endregion
    }

}
