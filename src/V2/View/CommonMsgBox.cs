/*
 * 通用提示框：一条消息加“确定”按钮；给了回调时再加“取消”按钮，点哪个就执行哪个回调后关闭。
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.View
{
    /// <summary>
    /// Modal message box with an OK button, and a Cancel button when built through the callback
    /// overload.
    /// </summary>
    public class CommonMsgBox : BaseModalForm
    {
        private readonly Action okAction;
        private readonly Action cancelAction;
        private Label lblMsg;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// One-argument form: no callbacks and the Cancel button hidden.
        /// </summary>
        public CommonMsgBox(string msg) : this(msg, null, null, "提示", false)
        {
        }

        /// <summary>
        /// Always shows Cancel, even when both actions are null, in which case either button just
        /// closes the box.
        /// </summary>
        public CommonMsgBox(string msg, Action okAction, Action cancelAction, string title = "提示") : this(msg, okAction, cancelAction, title, true)
        {
        }

        private CommonMsgBox(string msg, Action okAction, Action cancelAction, string title, bool withCancel)
        {
            this.okAction = okAction;
            this.cancelAction = cancelAction;
            // Must come before setting the title and text, because the controls are created there.
            InitializeComponent();
            this.FormTitle = title;
            this.lblMsg.Text = msg;
            this.btnCancel.Visible = withCancel;
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message => lblMsg.Text;

        private void btnOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set before the callback runs, so ShowDialog returns OK after the
            // callback finishes and Close is called.
            this.DialogResult = DialogResult.OK;
            okAction?.Invoke();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Same order as OK: result first, then the callback, then Close.
            this.DialogResult = DialogResult.Cancel;
            cancelAction?.Invoke();
            this.Close();
        }

        /// <summary>
        /// Fixed 400x170 layout. When Cancel is hidden, OK stays at x=200 rather than moving to the
        /// right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Location = new Point(20, 30);
            this.lblMsg.Size = new Size(360, 80);
            // 
            // btnOk
            // 
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(200, 120);
            this.btnOk.Size = new Size(80, 30);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(300, 120);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CommonMsgBox
            // 
            this.Name = "CommonMsgBox";
            this.ClientSize = new Size(400, 170);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ResumeLayout(false);
        }
    }
}
