/*
 * A control that shows the stock-selection indicators as a two-level tree and reports the user's
 * choices through two events. When the control loads, each column returned by
 * SelectStockManager.GetColumns is placed under a market root or a finance root according to its
 * category. Leaf nodes carry their column attribute in Tag and the roots carry none, and the
 * handlers use this to tell them apart. Selecting a leaf raises the select event with the column
 * name; collapsing a root raises the collapse event with the root's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEZA.XTrend.Controls;
using BRITEZA.XTrend.Data;
using System.Collections;
using BRITEZA.XTrend.Common;

namespace BRITEZA.XTrend.GDI
{
    /// <summary>
    /// Carries one name to subscribers: a column name for a selection, or a root node's display
    /// text for a collapse.
    /// </summary>
    public class SelectIndexEventArgs : EventArgs
    {
        private string selectIndexName;

        public SelectIndexEventArgs(string selectIndexName)
        {
            this.selectIndexName = selectIndexName;
        }

        public string SelectIndexName
        {
            get { return selectIndexName; }
        }
    }
    ///<summary>
    /// 选股指标用户控件类，用以显示选股指标
    ///</summary>
    public class JSelectIndexList : JUserControl
    {
        #region 私有字段
        public event EventHandler<SelectIndexEventArgs> TreeViewSelectIndex_AfterSelect;
        public event EventHandler<SelectIndexEventArgs> TreeViewSelectIndex_AfterCollapse;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TreeView treeView1;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// JSelectIndexList构造函数
        /// </summary>
        public JSelectIndexList()
            : base()
        {
            InitializeComponent();
        }
        #endregion
        #region 公有属性
        /// <summary>
        /// 只读属性，返回选股指标的选中结点
        /// </summary>
        public TreeNode SelectIndexNode
        {
            // Returns the tree's selected node, or null when nothing is selected; both branches
            // give the same result as returning SelectedNode directly.
            get
            {
                if (treeView1.SelectedNode != null)
                {
                    return treeView1.SelectedNode;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Each call to InitTreeView adds two more roots, so the tree must be filled only once,
            // here after the base load handling.
            InitTreeView();
        }

        private void InitTreeView()
        {
            // The columns are fetched on each load; if the list is empty, both roots still appear,
            // with no children.
            IList<JTableColumnAttribute> columns = SelectStockManager.GetColumns();
            // Redrawing is held until all the nodes are added, and EndUpdate at the end releases
            // it.
            treeView1.BeginUpdate();
            TreeNode mNode = new TreeNode();
            TreeNode fNode = new TreeNode();
            mNode.Text = string.Format("{0}", "行情选股");
            fNode.Text = string.Format("{0}", "财务选股");
            treeView1.Nodes.Add(mNode);
            treeView1.Nodes.Add(fNode);
            foreach (JTableColumnAttribute item in columns)
            {
                TreeNode tempNode = new TreeNode();
                tempNode.Tag = item;
                tempNode.Text = string.Format("{0}", item.ColumnName);
                switch (item.CategoryType)
                {
                    case Category.Market:
                        mNode.Nodes.Add(tempNode);
                        break;
                    case Category.Finance:
                        fNode.Nodes.Add(tempNode);
                        break;
                    // Columns of any other category get no node, so they can never be selected in
                    // this tree.
                    default:
                        break;
                }
            }
            treeView1.EndUpdate();
        }

        #region 事件方法
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TreeViewSelectIndex_AfterSelect != null)
            {
                // Roots have no Tag, so selecting a root raises nothing. The cast relies on every
                // tagged node holding a JTableColumnAttribute, which is true for the nodes built
                // in InitTreeView.
                if (e.Node.Tag != null)
                {
                    string name = ((JTableColumnAttribute)e.Node.Tag).ColumnName;
                    TreeViewSelectIndex_AfterSelect(this, new SelectIndexEventArgs(name));
                }
            }
        }

        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (TreeViewSelectIndex_AfterCollapse != null)
            {
                // Only untagged nodes, which are the roots, are reported here, and the event
                // carries the root's display text rather than a column name.
                if (e.Node.Tag == null)
                {
                    string name = e.Node.Text;
                    TreeViewSelectIndex_AfterCollapse(this, new SelectIndexEventArgs(name));
                }
            }
        }
        #endregion

        #region 资源清理
        /// <summary>
        ///使用完毕后，清除所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(200, 240);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.treeView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(192, 215);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "条件";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(186, 209);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCollapse += new TreeViewEventHandler(treeView1_AfterCollapse);
            this.treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            // 
            // JSelectIndexList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "JSelectIndexList";
            this.Size = new System.Drawing.Size(200, 240);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
