/*
 * 多账号发布的确认框：确定后该账号加入发布，取消则不加入。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.Accounts
{
    /// <summary>
    /// Plain OK/Cancel dialog; the caller reads the DialogResult set by the button pressed.
    /// </summary>
    public class MultipleAccountPublish : BaseModalForm
    {
        private readonly Button btnOk;
        private readonly Button btnCancel;

        public MultipleAccountPublish()
        {
            // Setting DialogResult on each button closes the modal dialog with that value, so no
            // click handler is needed.
            this.btnOk = new Button { Name = "btnOk", Text = "确定", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(60, 80), Size = new System.Drawing.Size(90, 32) };
            this.btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(170, 80), Size = new System.Drawing.Size(90, 32) };
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            // Enter then acts as OK and Esc as Cancel.
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.Name = "MultipleAccountPublish";
            this.Text = "多账号发布";
            this.ClientSize = new System.Drawing.Size(320, 140);
        }
    }
}
