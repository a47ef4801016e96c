/*
 * Shows the user's balance, withdrawal history and money flow, and submits cash withdrawals. Each
 * loader calls ApiService on a worker task, maps the JSON records into entity lists and binds them
 * to a grid through Invoke. A response without code 200 leaves the grid unchanged. A successful
 * withdrawal clears the amount, reloads history and balance, and asks the PersonalIndex opener to
 * reload its profile, so senderWelcome must be set before a withdrawal succeeds. The bind buttons
 * open account-binding dialogs centred over this form's owner.
 */
using MaterialSkin.Controls;
using MetroFramework;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.Personal;

namespace TikTokHelper.V2.Forms.Finance
{
    public partial class WithdrawFlowForm : BaseModalForm
    {
        /// <summary>
        /// Opener whose profile is reloaded after a successful withdrawal; it is used there without
        /// a null check, so it must be set.
        /// </summary>
        private PersonalIndex _senderWelcome = null;
        public PersonalIndex senderWelcome
        {
            get => this._senderWelcome;
            set => this._senderWelcome = value;
        }

        public WithdrawFlowForm()
        {
            InitializeComponent();
            // Columns come from the designer; turning off auto generation stops the grids from
            // adding one column per entity property.
            gridWithdrawList.AutoGenerateColumns = false;
            gridUserMoneyList.AutoGenerateColumns = false;
            // 打开时读取余额、提现记录和资金流水
            this.Load += (s, e) => { GetUserAmount(); LoadWithdrawFlow(); LoadUserMoneyFlowList(); };
        }

        private void GetUserAmount()
        {
            Task.Run(() =>
            {
                JObject rr = ApiService.GetUserAmountInfo();
                int code = ToolHelper.ToInt32(rr["code"]);
                if (code == 200)
                {
                    double balance = ToolHelper.ToDouble(rr["data"]["balance"]);
                    // Updates the cached balance that btnConfirmWithdraw compares the requested
                    // amount against.
                    UserConfig.UserInfo.Balance = balance;

                    this.Invoke(new Action(() =>
                    {
                        this.labUserBalance.Text = balance.ToString();
                    }));
                }
            });
        }

        private void LoadWithdrawFlow()
        {
            Task.Run(() =>
            {
                // Requests page 1 with 40 records, so older withdrawals are not shown.
                var rr = ApiService.GetWithdrawList(1, 40);
                int code = ToolHelper.ToInt32(rr["code"]);
                if (code == 200)
                {
                    List<FinanceWithdrawFlow> list = new List<FinanceWithdrawFlow>();
                    // Cast to JArray, so the records field must be an array in the response.
                    JArray records = (JArray)rr["data"]["records"];
                    foreach (var item in records)
                    {
                        // Maps the server's snake_case fields onto the entity the grid columns
                        // bind to.
                        list.Add(new FinanceWithdrawFlow
                        {
                            OuterTradeId = item["out_trade_no"].ToString(),
                            WithdrawPayTypeName = item["pay_type_name"].ToString(),
                            Amount = (decimal)ToolHelper.ToDouble(item["amount"]),
                            WithdrawStatusComment = item["comment"].ToString(),
                            CreateDateTime = ToolHelper.ToDateTime(item["create_date_time"])
                        });
                    }
                    this.Invoke(new Action(() =>
                    {
                        this.gridWithdrawList.DataSource = list;
                    }));
                }
            });
        }

        public void LoadUserMoneyFlowList()
        {
            Task.Run(() =>
            {
                // Asks for the flow list without paging arguments, unlike the withdrawal list.
                JObject rr = ApiService.GetUserFlowList();
                int code = ToolHelper.ToInt32(rr["code"]);
                if (code == 200)
                {
                    List<FinanceFlow> list = new List<FinanceFlow>();
                    JArray records = (JArray)rr["data"]["records"];
                    foreach (var item in records)
                    {
                        list.Add(new FinanceFlow
                        {
                            CreateDateTime = ToolHelper.ToDateTime(item["create_date_time"]),
                            Title = item["title"].ToString(),
                            PayTypeName = item["pay_type_name"].ToString(),
                            Amount = (decimal)ToolHelper.ToDouble(item["amount"])
                        });
                    }
                    this.Invoke(new Action(() =>
                    {
                        this.gridUserMoneyList.DataSource = list;
                    }));
                }
            });
        }

        private void btnConfirmWithdraw_Click(object sender, EventArgs e)
        {
            var amount = txtWithdrawAmount.Text.Trim();
            if (string.IsNullOrEmpty(amount))
            {
                SnackBarMessage.Show("请输入提现金额");
                return;
            }

            // Checked against the cached balance. Example: with a balance of 50, an entry of 60
            // stops here, while 50 goes through.
            var famount = ToolHelper.ToDouble(amount);
            if (UserConfig.UserInfo.Balance < famount)
            {
                SnackBarMessage.Show("您的余额不足");
                return;
            }

            Task.Run(() =>
            {
                // Sends the trimmed text the user typed, not the parsed number.
                JObject rr = ApiService.ConfirmCashWithdraw(amount);
                int code = ToolHelper.ToInt32(rr["code"]);
                if (code == 200)
                {
                    this.Invoke(new Action(() => MetroMessageBox.Show(this, rr["message"].ToString(), "短视频助手", MessageBoxButtons.OK)));

                    this.Invoke(new Action(() =>
                    {
                        txtWithdrawAmount.Text = string.Empty;
                    }));
                    // Both loaders start their own tasks and return at once, so the history and
                    // balance refresh at the same time.
                    LoadWithdrawFlow();
                    GetUserAmount();
                    _senderWelcome.LoadUserProfile();
                }
                else
                {
                    SnackBarMessage.Show(rr["message"].ToString());
                }
            });
        }

        private void btnBindWXAccount_Click(object sender, EventArgs e)
        {
            WeChatWithdramAccount wait = new WeChatWithdramAccount();
            var owner = this.Owner;
            wait.StartPosition = FormStartPosition.Manual;
            // Centres the dialog on the owner: an owner 1000 wide at X = 100 and a dialog 400 wide
            // give (1000 - 400) / 2 + 100 = 400. Owner must be set.
            wait.Location = new System.Drawing.Point((owner.Width - wait.Width) / 2 + owner.Location.X, (owner.Height - wait.Height) / 2 + owner.Location.Y);
            // Blocks until the binding dialog closes.
            wait.ShowDialog();
        }

        private void btnBindAlipay_Click(object sender, EventArgs e)
        {
            AliUserAuthForm wait = new AliUserAuthForm();
            var owner = this.Owner;
            wait.StartPosition = FormStartPosition.Manual;
            // Uses the same centring as the WeChat dialog.
            wait.Location = new System.Drawing.Point((owner.Width - wait.Width) / 2 + owner.Location.X, (owner.Height - wait.Height) / 2 + owner.Location.Y);
            wait.ShowDialog();
        }
    }
}
