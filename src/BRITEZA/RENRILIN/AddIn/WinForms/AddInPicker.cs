using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Lets the user tick parts among the [AddInPart] types of the libraries in the AddIns folder.
    /// </summary>
    public class AddInPicker : Form
    {
        private readonly CheckedListBox partList = new CheckedListBox();
        private readonly List<AddInObjectInfo<AddInPartAttribute>> infoList;

        public AddInPicker()
        {
            Text = "添加部件";
            ClientSize = new System.Drawing.Size(360, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;

            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(190, 265, 75, 25);

            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(275, 265, 75, 25);

            partList.SetBounds(10, 10, 340, 245);
            partList.CheckOnClick = true;

            Controls.AddRange(new Control[] { partList, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;

            // Libraries copied into the folder since the last look are picked up.
            Utilities.IO.LoadAddInObjects();
            infoList = new List<AddInObjectInfo<AddInPartAttribute>>(Utilities.IO.GetLoadedAddInObjectInfoList<AddInPartAttribute>());

            foreach (AddInObjectInfo<AddInPartAttribute> info in infoList)
            {
                partList.Items.Add(string.Format("{0} ({1})", info.Type.FullName, info.FileName));
            }
        }

        /// <summary>
        /// Shows the dialog; the ticked parts, or null when it is cancelled.
        /// </summary>
        public IList<AddInObjectInfo<AddInPartAttribute>> GetAddPartInfoList()
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            List<AddInObjectInfo<AddInPartAttribute>> picked = new List<AddInObjectInfo<AddInPartAttribute>>();

            foreach (int index in partList.CheckedIndices)
            {
                picked.Add(infoList[index]);
            }

            return picked;
        }
    }
}
