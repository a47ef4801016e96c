// Stand-in server, finance and personal-centre part: account activation (always refused), membership orders
// (/api/account/deposit gives an order id, amount and pay link; /api/account/checkPayOrder always answers unpaid),
// account info (not signed in), articles by category, app settings, recommend code and nice number, the WeChat
// withdrawal-account QR (its PNG, a scan link and the bound state), balance, withdrawals and money flow. The wallet
// starts from a small list of commission entries kept as data; withdrawals are checked against it and recorded.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using QRCoder;

namespace StandInServer
{
    public partial class Server
    {
        private static readonly (int id, int cat, string title, string summary)[] articles =
        {
            (101, 10, "系统升级公告", "新版本已发布，请及时更新"), (102, 10, "服务器维护通知", "本周六凌晨维护两小时"), (103, 10, "新功能上线", "图片转视频已上线"),
            (201, 7, "快速入门", "添加账号并发布第一个作品"), (202, 7, "批量发布教程", "多账号定时发布的设置方法"), (203, 7, "视频去重教程", "深度去重的参数说明"),
        };

        private readonly Dictionary<string, object> appSettings = new Dictionary<string, object> { ["AllowChangeMyRecommendedCode"] = true };
        private readonly Dictionary<string, decimal> orders = new Dictionary<string, decimal>();
        private readonly List<(DateTime time, string title, string payType, decimal amount)> moneyFlow = new List<(DateTime, string, string, decimal)>
        {
            (new DateTime(2026, 11, 2, 10, 0, 0), "推荐会员佣金", "佣金", 30m), (new DateTime(2026, 11, 20, 15, 30, 0), "推荐会员佣金", "佣金", 20.5m),
        };
        private readonly List<(string tradeNo, decimal amount, DateTime time)> withdrawals = new List<(string, decimal, DateTime)>();
        private readonly HashSet<string> wechatTickets = new HashSet<string>();
        private bool wechatBound;
        private string recommendCode = "", niceNumber = "";

        private void AddFinanceRoutes()
        {
            // Activation never succeeds: an empty code gets one failure message and every other
            // code gets the other.
            routes["/api/account/active"] = f => Empty(f["serialNumber"]) ? Fail("请输入激活码") : Fail("激活码无效或已被使用");
            routes["/api/account/deposit"] = Deposit;
            routes["/api/account/checkPayOrder"] = f =>
            {
                // An order that exists is always reported as waiting for payment (state 1);
                // nothing here ever marks an order paid.
                lock (orders) return orders.ContainsKey(f["orderId"] ?? "") ? Ok("", new { state = 1, msg = "等待支付" }) : Fail("订单不存在");
            };
            // Account info always answers not signed in (code 1, no data), whatever the request
            // carries.
            routes["/api/account/info"] = f => new { msg = "请先登录", code = 1, data = (object)null };
            routes["/api/article/catIndex"] = ArticleCatIndex;
            routes["/api/app/settings"] = f => appSettings.TryGetValue(f["key"] ?? "", out var v) ? Ok200("", new { value = v }) : new { code = 404, message = "没有该设置：" + f["key"] };
            routes["/api/user/recommendInfo"] = f => Ok200("", new { recommend_code = recommendCode, nice_number = niceNumber });
            routes["/api/user/niceNumber"] = f =>
            {
                if (!Regex.IsMatch(f["niceNumber"] ?? "", @"^\d{4,11}$")) return new { code = 400, message = "选号只能是4到11位数字" };
                niceNumber = f["niceNumber"];
                return Ok200("更改成功");
            };
            routes["/api/user/recommendCode"] = f =>
            {
                if (!Regex.IsMatch(f["recommendCode"] ?? "", @"^[A-Za-z0-9]{1,20}$")) return new { code = 400, message = "推荐码只能是20位以内的字母和数字" };
                recommendCode = f["recommendCode"];
                return Ok200("更改成功");
            };
            routes["/api/finance/wechatQrCode"] = f =>
            {
                var ticket = NewId();
                lock (wechatTickets) wechatTickets.Add(ticket);
                return Ok200("", new { short_url = $"http://127.0.0.1:{Port}/api/finance/wechatQr.png?ticket={ticket}", expire_second = 120, ticket });
            };
            rawRoutes["/api/finance/wechatQr.png"] = c =>
            {
                var ticket = c.Request.QueryString["ticket"] ?? "";
                bool known;
                lock (wechatTickets) known = wechatTickets.Contains(ticket);
                byte[] png = null;
                if (known)
                    using (var data = new QRCodeGenerator().CreateQrCode($"http://127.0.0.1:{Port}/api/finance/wechatScan?ticket={ticket}", QRCodeGenerator.ECCLevel.Q))
                        png = new PngByteQRCode(data).GetGraphic(4);
                Reply(c, png, "image/png");
            };
            routes["/api/finance/wechatScan"] = f =>
            {
                // Any ticket that was ever issued still binds: tickets never expire despite
                // expire_second 120 and are not used up, and the bound state is one flag shared by
                // every caller.
                lock (wechatTickets) if (!wechatTickets.Contains(f["ticket"] ?? "")) return new { code = 400, message = "二维码已失效" };
                wechatBound = true;
                return Ok200("已绑定微信提现账户");
            };
            routes["/api/finance/wechatScanState"] = f => Ok200("", new { bound = wechatBound });
            routes["/api/finance/amount"] = f => Ok200("", new { balance = Balance() });
            routes["/api/finance/withdrawList"] = f =>
            {
                var size = int.TryParse(f["size"], out var s) && s > 0 ? s : 10;
                var page = int.TryParse(f["page"], out var p) && p > 0 ? p : 1;
                // Every withdrawal is listed as paid by WeChat and pending review (审核中); nothing
                // here ever approves or rejects one.
                lock (moneyFlow)
                    return Ok200("", new
                    {
                        total = withdrawals.Count,
                        records = withdrawals.OrderByDescending(w => w.time).Skip((page - 1) * size).Take(size)
                            .Select(w => new { out_trade_no = w.tradeNo, pay_type_name = "微信", amount = w.amount, comment = "审核中", create_date_time = w.time.ToString("yyyy-MM-dd HH:mm:ss") })
                    });
            };
            routes["/api/finance/flowList"] = f =>
            {
                lock (moneyFlow)
                    return Ok200("", new { records = moneyFlow.OrderByDescending(m => m.time).Select(m => new { create_date_time = m.time.ToString("yyyy-MM-dd HH:mm:ss"), m.title, pay_type_name = m.payType, m.amount }) });
            };
            routes["/api/finance/withdraw"] = Withdraw;
        }

        private static object Ok200(string message, object data = null) => new { code = 200, message, data };

        private decimal Balance()
        {
            lock (moneyFlow) return moneyFlow.Sum(m => m.amount);
        }

        private object Deposit(NameValueCollection f)
        {
            if (!decimal.TryParse(f["money"], NumberStyles.Number, CultureInfo.InvariantCulture, out var money) || money <= 0) return Fail("充值金额不正确");
            var orderId = "D" + NewId();
            lock (orders) orders[orderId] = money;
            return Ok("", new { orderId, money, payUrl = $"http://127.0.0.1:{Port}/pay/alipay?orderId={orderId}&roleId={f["roleId"]}&money={money}" });
        }

        private object ArticleCatIndex(NameValueCollection f)
        {
            int.TryParse(f["catId"], out var cat);
            var size = int.TryParse(f["size"], out var s) && s > 0 ? s : 10;
            var page = int.TryParse(f["page"], out var p) && p > 0 ? p : 1;
            var found = articles.Where(a => a.cat == cat).ToList();
            // 文章实体的编号字段名带一个空格："ArticleId "
            var pages = found.Skip((page - 1) * size).Take(size).Select(a => new Dictionary<string, object>
            {
                ["ArticleId "] = a.id.ToString(), ["Title"] = a.title, ["Summary"] = a.summary, ["Pic"] = "", ["Content"] = a.summary, ["CreateDateTime"] = "2026-12-01",
            });
            return Ok("", new { total = found.Count, pages });
        }

        private object Withdraw(NameValueCollection f)
        {
            if (!decimal.TryParse(f["amount"], NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) || amount <= 0) return new { code = 400, message = "提现金额不正确" };
            lock (moneyFlow)
            {
                if (amount > moneyFlow.Sum(m => m.amount)) return new { code = 400, message = "您的余额不足" };
                var now = DateTime.Now;
                withdrawals.Add(("W" + NewId(), amount, now));
                moneyFlow.Add((now, "提现", "微信", -amount));
            }
            return Ok200("提现申请已提交，请等待审核");
        }
    }
}
