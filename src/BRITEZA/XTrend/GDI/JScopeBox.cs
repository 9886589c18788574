/*
 * An empty user control: the constructor only creates a component container and sets font-based
 * scaling, and Dispose releases that container before calling the base class. The control adds no
 * child controls, properties or events of its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.XTrend.GDI
{
    ///<summary>
    /// 选股范围用户控件类，用以显示选股范围
    ///</summary>
    public class JScopeBox : UserControl
    {
        #region 私有字段
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region 构造函数
        /// <summary>
        /// JScopeBox构造函数
        /// </summary>
        public JScopeBox()
        {
            InitializeComponent();
        }
        #endregion
        #region 资源清理
        /// <summary>
        ///使用完毕后，清除所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                // The container is created in InitializeComponent, so this check only matters if
                // construction stopped before that call.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion
        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
