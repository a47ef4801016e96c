/*
 * Activates the account with a serial number. The trimmed text-box value goes to
 * AccountHelper.ActiveAsync, and the result code decides the outcome: success shows a toast and
 * closes the dialog, while any other code shows the server's message and leaves the dialog open
 * for another try.
 */
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.Helpers;
using TikTokHelper.Models;

namespace TikTokHelper.V2.Forms.Finance
{
    public partial class Activation : BaseModalForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialButton btnActive;
        private MaterialSkin.Controls.MaterialTextBox2 txtSerialNumber;

        public Activation()
        {
            InitializeComponent();
        }


        /// <summary>
        /// async void keeps the UI responsive during the call; execution resumes on the UI thread,
        /// where Close may be called.
        /// </summary>
        private async void btnActive_Click(object sender, EventArgs e)
        {
            ApiResult result = await AccountHelper.ActiveAsync(txtSerialNumber.Text.Trim());

            switch (result.Code)
            {
                case ApiResult.Success://激活
                    {
                        NotificationPanel.ToastForm.Display("激活成功");
                        this.Close();
                        break;
                    }
                default:
                    {
                        NotificationPanel.ToastForm.Display(result.Msg);
                        break;
                    }
            }
        }
    }
}
