/*
 * Shows a modal, always-on-top permission notice whose message text is chosen from an integer
 * code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Modules
{
    /// <summary>
    /// 风险提示
    /// </summary>
    public partial class AlertsForm: Form
    {
        public AlertsForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 弹出相应风险提示窗体
        /// </summary>
        /// <param name="code">风险提示代码</param>
        public void SetAlertCode(int code) 
        {
            // Codes 0, 1 and 2 each set a fixed message; any other code leaves the text box as it
            // was, which is empty on a fresh form.
            switch (code)
            { 
                // 保留 
                case 0:
                    txtMsg.Text = "非常抱歉，您的权限不足。";
                    break;
                // 热点决策核心股票池
                case 1:
                    txtMsg.Text = "\r\n\r\n非常抱歉，您的权限不能察看“决策指数”成分股详情。\r\n获取“决策指数”成分股详情，欢迎致电：0000-00000000。\r\n                                        \r\n     说明：热点决策核心股票池是由大决策系统根据主力资金动向，\r\n 将资金推动理论与行为金融学相结合，采用更为严谨并具有实战效用\r\n 的数学模型、层层筛虑而成，所以能够敏锐的洞察机构资金进出情况\r\n 和投资动机，做到及时、准确、精而又精，战绩斐然！";
                    break;
                // 个股评级 暂时没有作废
                case 2:
                    txtMsg.Text = "\r\n\r\n\r\n非常抱歉，您的权限不足。\r\n\r\n获取最新的个股评级和完整研报信息，欢迎致电：0000-00000000";
                    break;
            }
            // Puts the caret at the end with nothing selected, so the read-only text is not shown
            // highlighted when the box gets focus.
            txtMsg.Select(txtMsg.Text.Length, 0);
            // Blocks until the dialog closes, either through the button or Esc, because the button
            // is the form's CancelButton.
            ShowDialog();
        }

        #region 事件
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
