/*
 * Shows a modal dialog that lists every possible linkage as "publisher.event → subscriber.method",
 * ticks the ones already in use and writes the user's choice back into the caller's list. The
 * caller's active list is changed in place, not returned, so AddInPanel then builds whatever list
 * it gets back.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEZA.RENRILIN.AddIn.WinForms
{
    /// <summary>
    /// Lets the user tick which of the possible linkages between the parts of a document are
    /// built.
    /// </summary>
    public class LinkageSetting2 : Form
    {
        private readonly CheckedListBox linkageBox = new CheckedListBox();

        public LinkageSetting2()
        {
            Text = "部件联动设置";
            ClientSize = new System.Drawing.Size(420, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;

            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(250, 265, 75, 25);

            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(335, 265, 75, 25);

            linkageBox.SetBounds(10, 10, 400, 245);
            linkageBox.CheckOnClick = true;

            Controls.AddRange(new Control[] { linkageBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Lists linkageList with the entries of activeLinkageList ticked; on OK, activeLinkageList
        /// holds the ticked ones and the result is true.
        /// </summary>
        public bool SetLinkage(IList<Linkage<AddInContent>> activeLinkageList, IList<Linkage<AddInContent>> linkageList)
        {
            // The list is emptied first, so the dialog can be reused without keeping items from an
            // earlier call.
            linkageBox.Items.Clear();

            // Items are added in linkageList order, so item i stands for linkageList[i]; the
            // read-back below depends on this.
            foreach (Linkage<AddInContent> linkage in linkageList)
            {
                linkageBox.Items.Add(string.Format("{0}.{1} → {2}.{3}",
                    linkage.ActiveObject.Object.Text, linkage.ActiveObject.Key,
                    linkage.PassiveObject.Object.Text, linkage.PassiveObject.Key), activeLinkageList.Contains(linkage));
            }

            // On cancel, activeLinkageList is left exactly as it was passed in.
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // The ticked items replace the whole list. Unticking everything leaves it empty, which
            // still returns true.
            activeLinkageList.Clear();

            foreach (int index in linkageBox.CheckedIndices)
            {
                activeLinkageList.Add(linkageList[index]);
            }

            return true;
        }
    }
}
