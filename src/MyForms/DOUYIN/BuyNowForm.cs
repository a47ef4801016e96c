/*
 * Sells membership plans paid through a QR code. Clicking one of three tiles picks a plan, a
 * display price and a description. The pay button checks the agreement box and the plan choice,
 * replaces the price with the server's amount for that role, creates an order and draws its
 * payment string as a QR code. CheckOrderWork_DoWork then polls the order status while checkOrder
 * is true. A paid order stores the new role on the cached user, sets MemberRefresh and closes the
 * form, and closing the form also stops the loop.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.MyForms.DOUYIN.DouyinApi;
using TikTokHelper.Utils;
using Win32Services.Utils;
using TikTokHelper.Helpers;
using TikTokHelper.Models;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class BuyNowForm : MetroFormBase
    {
        private BackgroundWorker checkOrderWork;
        /// <summary>
        /// Id of the order created by btnPay_Click; CheckOrderStatus sends it to CheckPayment.
        /// </summary>
        private string orderId;
        /// <summary>
        /// Plan choices. Each tile click stores one of these in payType and its numeric value in
        /// roleId, which is the role id sent with the order.
        /// </summary>
        private enum RoleId
        {
            /// <summary>
            /// 半年会员
            /// </summary>
            Month = 21,
            /// <summary>
            /// 年度会员
            /// </summary>
            Year = 2,
            /// <summary>
            /// 续费年度会员
            /// </summary>
            HrefYear = 22
        }
        /// <summary>
        /// 发起订单的角色ID
        /// </summary>
        int roleId;
        /// <summary>
        /// Tile clicks set a display price, but btnPay_Click overwrites it with the matching role's
        /// roleAmount before the order is created.
        /// </summary>
        decimal money;

        /// <summary>
        /// Roles offered to the current user, minus those whose id is 1, 2 or 3. An empty result
        /// means there is nothing left to buy.
        /// </summary>
        List<Enitys.AccountRole> roleList = null;
        /// <summary>
        /// Starts at the enum default 0, which matches no member, so before any tile is clicked
        /// SetPayConfi shows an empty description.
        /// </summary>
        RoleId payType;

        /// <summary>
        /// 控制查询订单信息
        /// </summary>
        bool checkOrder;

        public BuyNowForm()
        {
            InitializeComponent();
        }
        private void BuyNowForm_Load(object sender, EventArgs e)
        {
            // Role ids are converted to strings and compared against the split list; for example,
            // id 3 becomes "3" and is filtered out.
            roleList = BLLFactory.Instance.AccountRole.GetAccountRoles(Cache.Instance.userInfo.RoleId).Where(s => !"1,2,3".Split(',').Contains(s.roleId.Value.ObjToStr())).ToList();
            if (roleList.IsNull())
            {
                // Only a toast is shown here and loading continues; btnPay_Click repeats this
                // check before creating an order.
                ToastNotice.ShowToastOnTopOf(this.Parent, "你已经是最高级会员了~无需充值~");
            }

            getServerPrice();

            SetPayConfi();
        }

        /// <summary>
        /// 获取服务器价钱
        /// </summary>
        private void getServerPrice()
        {
        }

        private void SetPayConfi()
        {
            string content = "";
            // HrefYear and any unset value leave the description empty.
            switch (payType)
            {
                case RoleId.Month:
                    content = @"开通VIP会员可以尊享功能如下：
1、解锁批量发布抖音短视频、公众号文章；
2、AI全自动发布（设置每个账户的发布时间及视频数量，系统帮你产生符合你设定规则的每日发布计划表）；
3、AI字幕识别，增加播放量神器必备；
4、AI配音模块，录制30秒音频，即可批量给视频进行音频合成；
5、派单/接单模块，海量派单资源渠道，精准广告发布；
6、AI智能去重功能，自动给视频进行镜像等处理；
7、相关地区服务，便捷获取同城热门文案，提供海量的行业热门文案库；
8、会员可以发送一次工单，享受1对1专属客服指导教学服务；
9、半年内会员工具一旦更新，会员均享受最新功能包。
*开通会员即默认同意授权获取推广类信息、营销广告及其它任何广告。

特别强调：开通并使用了会员功能的用户，需要在“我的页面->实名认证”进行认证，并上传营业执照或自媒体证明或其它证件照片。以确保自己及相关人切身的合法权益。";
                    break;
                case RoleId.Year:
                    content = @"开通VIP会员可以尊享功能如下：
1、解锁防封技术，随意查看数据，支持账号库3000条以上高权重稳定账号；
2、支持一键登录功能，省去每次登录扫描步骤；
3、支持所有可以自动检测账号的稳定性；
4、支持装`B模式：快速一次性搬运所有作品，自动去重以及模糊处理，一键采集几百上千账号，分享到多个账号；
5、支持账号数据回显查询，如，视频，取消查询等行为；
6、匹配专用IP、浏览器分身、独立使用环境以及用户日志；
7、支持矩阵功能，上传账号自动分配任务以及工作日计划；
8、支持快速搬运，快速二次编辑，一键移动至回收站，并在后端自动登录确认；
9、支持锁定账号、自动操作登录等各项任务；
10、一年内会员工具一旦更新，会员均享受最新功能包。
*开通会员即默认同意授权获取推广类信息、营销广告及其它任何广告。

特别强调：开通并使用了会员功能的用户，需要在“我的页面->实名认证”进行认证，并上传营业执照或自媒体证明或其它证件照片。以确保自己及相关人切身的合法权益。";
                    break;
                case RoleId.HrefYear:
                    content = "";
                    break;
                default:
                    break;
            }

            this.txt_Desc.Text = content;
        }

        private void metroTile1_Click(object sender, EventArgs e)
        {
            // Only direct children of the form are visited. Every MetroTile among them gets black
            // text and a new style manager, then the clicked tile is set to white. Giving the
            // tiles a style manager is also what btnPay_Click checks to see that a plan was
            // picked.
            foreach (var item in Controls)
            {
                MetroTile tile = item as MetroTile;
                if (tile.Null()) { continue; }
                tile.StyleManager = new MetroFramework.Components.MetroStyleManager();
                tile.ForeColor = Color.Black;
            }
            metroTile1.ForeColor = Color.White;
            btnPay.Text = $"支付 {metroTile1.Text}";
            money = 30;
            payType = RoleId.Month;
            // For an int-based enum, GetHashCode returns the underlying value, so roleId becomes
            // 21 here.
            roleId = RoleId.Month.GetHashCode();

            SetPayConfi();
        }

        private void metroTile2_Click(object sender, EventArgs e)
        {
            foreach (var item in Controls)
            {
                MetroTile tile = item as MetroTile;
                if (tile.Null()) { continue; }
                tile.StyleManager = new MetroFramework.Components.MetroStyleManager();
                tile.ForeColor = Color.Black;
            }
            metroTile2.ForeColor = Color.White;
            btnPay.Text = $"支付 {metroTile2.Text}";
            money = 98;
            payType = RoleId.Year;
            roleId = RoleId.Year.GetHashCode();

            SetPayConfi();
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // The checks run in this order: agreement box, plan chosen, roles available, positive
            // price. The first failure shows a message and stops.
            if (!this.chkAgreeBuy.Checked)
            {
                this.metroLabel2.Focus();
                MsgHelper.ShowInfo("请先勾选同意《星河工具抖音助推平台会员服务协议》");
                return;
            }

            // The tile click handlers give the tiles a style manager, so all three still lacking
            // one means no plan was picked.
            if (metroTile1.StyleManager.IsNull() && metroTile2.StyleManager.IsNull() && metroTile3.StyleManager.IsNull())
            {
                ToastNotice.ShowToastOnTopOf(metroPanel1, "请选择要开通的会员", 1500);
                return;
            }
            if (roleList.IsNull()) { ToastNotice.ShowToastOnTopOf(this.Parent, "你已经是最高级会员了～无需充值～"); return; }
            if (money <= 0) { ToastNotice.ShowToastOnTopOf(pictureBox1, "请选择要开通的会员"); return; }
            // The last role whose id equals roleId supplies the amount; with no match the price
            // becomes 0.
            var lastRole = roleList.LastOrDefault(s => s.roleId == roleId);
            money = lastRole?.roleAmount ?? 0;
            // The decimal is cast to int, which drops fractions; for example, 29.9 becomes 29.
            var result = BLLFactory.Instance.Pay.DepositOrder((int)money, false, roleId);
            // stateCode 1 is success. Code 2 invalidates the cached user and closes the form, and
            // any other code shows the server message.
            if (result.stateCode != 1)
            {
                if (result.stateCode == 2) { Cache.Instance.userInfo.Invalidate(); Close(); return; }
                ToastNotice.ShowToastOnTopOf(this.Parent, result.message);
                return;
            }
            if (result.img.IsNull()) { ToastNotice.ShowToastOnTopOf(this.Parent, "支付二维码生成失败～"); return; }
            // The returned img string is drawn as a QR code for scanning, and the order id is kept
            // for polling.
            this.pictureBox1.Image = QrHelper.CreateQrCode(result.img, 8);
            this.orderId = result.id;
            //轮询获取订单信息 直到订单支付完成
            StartCheckOrder();
        }
        private void CheckOrderWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // Calls CheckOrderStatus back to back, with no delay between requests, until
            // checkOrder is cleared by a paid order or by closing the form.
            while (checkOrder)
            {
                CheckOrderStatus();
            }
        }

        private void CheckOrderStatus()
        {
            //获取订单状态信息
            var result = BLLFactory.Instance.Pay.CheckPayment(this.orderId);
            // stateCode 1 means paid. Clearing checkOrder first ends the polling loop once this
            // call returns.
            if (result.stateCode == 1)
            {
                checkOrder = false;
                // Any plan other than Month maps to Year's role id, so HrefYear also looks up
                // Year's role.
                int roleId = payType == RoleId.Month ? RoleId.Month.GetHashCode() : RoleId.Year.GetHashCode();
                var list = BLLFactory.Instance.AccountRole.GetAccountRolesCache(roleId.ToString());
                var role = list.LastOrDefault(s => s.roleId == roleId);
                // The cached user takes the role's id and name, which are null when no cached role
                // matches, and takes RoleTime from result.result.
                Cache.Instance.userInfo.RoleId = role?.roleId;
                Cache.Instance.userInfo.RoleName = role?.roleName;
                Cache.Instance.userInfo.RoleTime = result.result;
                string context = "充值成功~文章内会员特使用福利介绍，开启会员神力之路+++~";
                context += "   |   " + @"1、解锁批量发布抖音短视频、公众号文章；
2、AI全自动发布（设置每个账户的发布时间及视频数量，系统帮你产生符合你设定规则的每日发布计划表）；
3、AI字幕识别，增加播放量神器必备；
4、AI配音模块，录制30秒音频，即可批量给视频进行音频合成；
5、派单/接单模块，海量派单资源渠道，精准广告发布；
6、AI智能去重功能，自动给视频进行镜像等处理；
7、相关地区服务，便捷获取同城热门文案，提供海量的行业热门文案库；
8、会员可以发送一次工单，享受1对1专属客服指导教学服务；
9、半年内会员工具一旦更新，会员均享受最新功能包。
*开通会员即默认同意授权获取推广类信息、营销广告及其它任何广告。
特别强调：开通并使用了会员功能的用户，需要在“我的页面->实名认证”进行认证，并上传营业执照或自媒体证明或其它证件照片。以确保自己及相关人切身的合法权益。";
                MsgHelper.AskOkInfo(context, isCopy: true);
                // Sets the MemberRefresh flag on the shared cache to 1 before the form closes.
                Cache.Instance.MemberRefresh = 1;
                Close();
            }
        }

        private void BuyNowForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the flag stops the polling loop after its current request.
            checkOrder = false;
        }

        private void chkAgreeBuy_CheckedChanged(object sender, EventArgs e)
        {
            // The pay button is enabled only while the agreement box is checked.
            this.btnPay.Enabled = this.chkAgreeBuy.Checked;
        }

        private void metroLabel2_Click(object sender, EventArgs e)
        {
            AgreementHelper.ShowAgreement();
            AgreementHelper.MembershipAgreement();
        }

        private void metroTile3_Click(object sender, EventArgs e)
        {
            foreach (var item in Controls)
            {
                MetroTile tile = item as MetroTile;
                if (tile.Null()) { continue; }
                tile.StyleManager = new MetroFramework.Components.MetroStyleManager();
                tile.ForeColor = Color.Black;
            }
            metroTile3.ForeColor = Color.White;
            btnPay.Text = $"支付 {metroTile3.Text}";
            money = 398;
            payType = RoleId.HrefYear;
            roleId = RoleId.HrefYear.GetHashCode();

            SetPayConfi();
        }
    }
}
