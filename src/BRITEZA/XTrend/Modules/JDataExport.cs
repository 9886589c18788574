using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BRITEZA.XTrend.Modules
{
	/// <summary>
	/// 数据保存
	/// </summary>
    public partial class JDataExport : Controls.JUserControl
	{
		/// <summary>
		/// Export's handlers; null until one is added.
		/// </summary>
		EventHandler exportHandler=null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public JDataExport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 单击导出时的委托
		/// </summary>
		public event System.EventHandler Export
		{
			// Synchronized locks this instance so concurrent adds and removes can't drop a
			// handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				exportHandler+=value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				exportHandler-=value;
			}
		}

		/// <summary>
		/// 文件名
		/// </summary>
		public string FileName
		{
			get
			{
				return this.saveFileBox.Text;
			}

			set
			{
				this.saveFileBox.Text=value;
			}
		}

		/// <summary>
		/// 文件类型
		/// </summary>
		public ExportFileType ExportFileType
		{
			get
			{
				if(this.rbImage.Checked==true)
					return ExportFileType.Image;
				else
					return ExportFileType.Image;
			}
		}
		/// <summary>
		/// 取消
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			 ParentForm.Close();
		}

		/// <summary>
		/// 导出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExport_Click(object sender, EventArgs e)
		{
			// No subscribers means the click does nothing; handlers get the button as sender.
			if(exportHandler!= null)
				exportHandler(sender ,e);
		}
		/// <summary>
		/// 设置文件类型
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void saveFileBox_FileDialog(object sender, EventArgs e)
		{
			// While image is selected the dialog filter becomes bitmap files, replacing the
			// designer's text filter.
			if(this.rbImage.Checked==true)
				this.saveFileBox.Filter="bmp files (*.bmp)|*.bmp";
		}

		private void rb_CheckedChanged(object sender, EventArgs e)
		{
			// Any change of type clears the chosen file name.
			this.saveFileBox.Text=string.Empty;
		}
	}

	/// <summary>
	/// 导出文件类型
	/// </summary>
	public enum ExportFileType
	{
		/// <summary>
		/// 图片文件
		/// </summary>
		Image,
		/// <summary>
		/// txt文件
		/// </summary>
		Txt
	}
}
