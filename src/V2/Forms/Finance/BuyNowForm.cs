/*
 * Membership purchase dialog for a yearly plan at 159. The agreement checkbox reveals the pay
 * button only when the account's AccountInfo flag is not 0. An order request returns an order id,
 * an amount and a QR image. A BackgroundWorker then polls the order every 10 seconds through the
 * shared checkOrder flag until payment succeeds or the form closes. Both tiles and btnPay send the
 * same yearly order, and a link button opens the membership feature page.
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
    public partial class BuyNowForm : BaseModalForm
    {
        /// <summary>
        /// Runs CheckOrderWork_DoWork off the UI thread; the IsBusy checks stop repeated clicks
        /// from starting extra polling loops.
        /// </summary>
        BackgroundWorker checkOrderWork;

        /// <summary>
        /// Set from each order response; the loop reads orderId on every pass, so a newer order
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
        private MaterialSkin.Controls.MaterialButton metroTile2;
        private MaterialSkin.Controls.MaterialButton metroTile3;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialButton btnPay;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MaterialSkin.Controls.MaterialLabel txt_Desc;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialCheckbox chkAgreeBuy;
        private MaterialSkin.Controls.MaterialButton btnAllFunction;

        public BuyNowForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Delegates to metroTile2_Click, so both tiles place the same order.
        /// </summary>
        private void metroTile3_Click(object sender, EventArgs e)
        {
            metroTile2_Click(null, null);
        }

        /// <summary>
        /// Sends the order synchronously on the UI thread; the pay button is hidden during the call
        /// and shown again on every outcome. Code -1 is treated as an expired login, and other
        /// failures show the server message.
        /// </summary>
        private void metroTile2_Click(object sender, EventArgs e)
        {
            this.txt_Desc.Text = "包年正在计算中，请稍候...";
            btnPay.Visible = false;

            //我要查实际需要支付的费用
            var result = AccountHelper.DepositAccount(this.payType == 0 ? 159.0 : 159.0, (int)this.payType, 0);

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
                        // src2 becomes the QR image to scan, and polling starts only if no loop is
                        // already running.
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

        private void BuyNowForm_Load(object sender, EventArgs e)
        {
            getServerPrice();
            SetPayConfi();
            this.roleList = AccountHelper.GetData<List<AccountRole>>();
            // A null result stays null; otherwise only roles with flag 1 remain.
            if (roleList != null) this.roleList = this.roleList.Where(s => s.flag == 1).ToList();//只要激活了的

            // Runs on both checking and unchecking. If the AccountInfo flag is 0, it shows a toast
            // and forces the box off, returning before the pay button is touched; otherwise the
            // button's visibility follows the box.
            this.chkAgreeBuy.CheckedChanged += (k, m) =>
            {
                if (AccountHelper.GetData<Enitys.AccountInfo>().flag == 0)
                {
                    NotificationPanel.ToastForm.Display("当前账户暂时不允许购买，请稍后再试！");
                    this.chkAgreeBuy.Checked = false;
                    return;
                }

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
            // Fixed price text goes into materialLabel1, while txt_Desc later shows the server's
            // amount.
            this.materialLabel1.Text = $"费用：159元";
        }

        RoleId payType = RoleId.Year;
        /// <summary>
        /// Places the same yearly order as the tiles, with the amount passed directly.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            this.txt_Desc.Text = "包年正在计算中，请稍候...";
            btnPay.Visible = false;

            //我要查实际需要支付的费用
            var result = AccountHelper.DepositAccount(159.0,
                (int)this.payType,
                0);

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

        /// <summary>
        /// Opens the feature page in CommonWebForm with a title and a fixed address.
        /// </summary>
        private void btnAllFunction_Click(object sender, EventArgs e)
        {
            new CommonWebForm().ShowForm("会员功能介绍", "http://api.videoassist.example/legal/huiyuangongnengjieshao.html");
        }

        /// <summary>
        /// Role-type codes sent with an order; this form uses only Year, value 2, as payType.
        /// </summary>
        private enum RoleId
        {
            Month = 21,
            Year = 2,
            HrefYear = 22,
            ClipYear = 30,
            PushMonth = 31,
        }
    }
}
