/*
 * Renewal dialog for a yearly plan at 205. The agreement checkbox shows or hides the pay button.
 * Paying requests an order whose id, amount and QR image come back from the server, then a
 * BackgroundWorker polls that order every 10 seconds. Polling continues while checkOrder is true;
 * a confirmed payment refreshes the account and closes the form, and closing the form clears the
 * flag so the loop ends.
 */
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TikTokHelper.Dependency;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Forms.Finance
{
    public partial class OldUserRenew : BaseModalForm
    {
        /// <summary>
        /// Runs CheckOrderWork_DoWork off the UI thread; the IsBusy check in btnPay_Click stops a
        /// second click from starting a second polling loop.
        /// </summary>
        BackgroundWorker checkOrderWork;

        /// <summary>
        /// Set from the order response; the loop reads orderId on every pass, so a newer order
        /// replaces the one being checked.
        /// </summary>
        string orderId;
        int roleId;
        decimal money;
        List<AccountRole> roleList;
        /// <summary>
        /// Shared with the worker: set true once an order exists, and cleared on payment or form
        /// close, which ends the loop at its next check.
        /// </summary>
        bool checkOrder;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialButton btnPay;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MaterialSkin.Controls.MaterialLabel txt_Desc;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialCheckbox chkAgreeBuy;
        private MaterialSkin.Controls.MaterialMultiLineTextBox2 txtRenewNotice;

        public OldUserRenew()
        {
            InitializeComponent();
        }

        private void BuyNowForm_Load(object sender, EventArgs e)
        {
            getServerPrice();
            SetPayConfi();
            this.roleList = AccountHelper.GetData<List<AccountRole>>();
            // A null result stays null; otherwise only roles with flag 1 remain.
            if (roleList != null) this.roleList = this.roleList.Where(s => s.flag == 1).ToList();//只要激活了的

            this.chkAgreeBuy.CheckedChanged += (k, m) =>
            {
                if (this.chkAgreeBuy.Checked == true)
                {
                    this.btnPay.Visible = true;
                }
                else
                {
                    this.btnPay.Visible = false;
                }
            };
        }

        private void getServerPrice()
        {

        }

        private void SetPayConfi()
        {
            this.txt_Desc.Text = $"费用：205元";
        }

        RoleId payType = RoleId.Year;
        /// <summary>
        /// Requests the yearly order synchronously on the UI thread; the button is hidden during
        /// the call and shown again on every outcome. Code -1 is treated as an expired login, and
        /// any other failure shows the server message.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            this.txt_Desc.Text = "包年正在计算中，请稍候...";
            btnPay.Visible = false;

            //我要查实际需要支付的费用
            var result = AccountHelper.DepositAccount(205, (int)this.payType, 0);

            switch (result.Code)
            {
                case ApiResult.Success:
                    {
                        this.orderId = result.OriginalResult.orderId;
                        this.money = (decimal)result.OriginalResult.money;
                        this.roleId = (int)this.payType;
                        btnPay.Visible = true;
                        this.txt_Desc.Text = "费用：" + result.OriginalResult.money + "元";

                        NotificationPanel.ToastForm.Display("请支付宝扫码支付");
                        this.pictureBox1.Image = result.OriginalResult.src2;
                        this.checkOrder = true;

                        if (this.checkOrderWork.IsBusy == false)
                        {
                            this.checkOrderWork.RunWorkerAsync();
                        }

                        break;
                    }
                case -1:
                    {
                        btnPay.Visible = true;
                        this.txt_Desc.Text = "登录超时，请退出后重试!";
                        NotificationPanel.ToastForm.Display("登录超时，请退出后重试!");
                        break;
                    }
                default:
                    {
                        btnPay.Visible = true;
                        this.txt_Desc.Text = "申请失败-" + result.Msg;
                        NotificationPanel.ToastForm.Display(result.Msg);
                        break;
                    }
            }
        }

        /// <summary>
        /// Polls at once and then every 10 seconds while checkOrder is true. The flag is read only
        /// at the top of each pass, so a close 3 seconds after a poll ends the loop about 7 seconds
        /// later.
        /// </summary>
        private void CheckOrderWork_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (checkOrder)
                {
                    this.CheckOrderStatus();
                }
                else
                {
                    break;
                }

                Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Acts only when the call succeeds, state is 0 and the message is the paid text; anything
        /// else leaves polling running. On payment it refreshes the account, clears the flag and
        /// calls Close on the UI thread through Invoke.
        /// </summary>
        private void CheckOrderStatus()
        {
            var result = AccountHelper.CheckPayOrder(this.orderId);

            switch (result.Code)
            {
                case ApiResult.Success:
                    {
                        if ((int)result.OriginalResult.state == 0)
                        {
                            if (result.OriginalResult.msg == "支付成功")
                            {
                                AccountHelper.UpdateAccoutByApi();
                                NotificationPanel.ToastForm.Display("账户充值成功");
                                this.checkOrder = false;
                                this.Invoke(new Action(() => this.Close()));
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Clearing the flag lets the worker loop exit at its next check.
        /// </summary>
        private void BuyNowForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.checkOrder = false;
        }

        private void materialLabel2_Click(object sender, EventArgs e)
        {
            new BuyAgreement().ShowForm();
        }

        private enum RoleId
        {
            Year = 2,
        }
    }
}
