/*
 * A withdrawal screen that fetches the account's withdrawal history and balance through List calls
 * keyed by the account's TSN, fills the grid and the balance label, and lets the user submit an
 * amount. Each load first refreshes GlobalValue.CurrentLoginAccount from AccountHelper by phone
 * number. Control updates go through senderWelcome.Safe, so senderWelcome must be set before the
 * form loads. A successful submission updates the total on the Welcome screen and reloads both the
 * history and the balance.
 */
using GreenChannel_Exe.Utils;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.DOUYIN;
using TikTokHelper.DY.Win;
using TikTokHelper.Enitys;
using TikTokHelper.MyForms.DOUYIN;
using static TikTokHelper.DOUYIN.KwaiDefine;
using TikTokHelper.Utils;
using TikTokHelper.Utils.API;

namespace TikTokHelper.MyForms.UC
{
    public class WithdrawFlowForm : MetroFormBase
    {
        private IContainer components;
        private MetroPanel panel_Top;
        private MetroPanel panel_left;
        private MetroPanel panel_Right;
        private MetroGrid gridWithdrawList;
        private MetroButton btnConfirmWithdraw;
        private MetroLabel metroLabel1;
        private MetroTextBox txtWithdrawAmount;
        private MetroLabel labUserBalance;
        private MetroTile btnBindWXAccount;
        private DataGridViewTextBoxColumn OuterTradeId;
        private DataGridViewTextBoxColumn WithdrawPayTypeName;
        private DataGridViewTextBoxColumn Col_Amount;
        private DataGridViewTextBoxColumn WithdrawStatusComment;
        private DataGridViewTextBoxColumn Col_Time;

        /// <summary>
        /// Host screen whose Safe method carries every UI update here and whose total-money label
        /// is rewritten after a withdrawal; loading throws NullReferenceException while it is null.
        /// </summary>
        public Welcome senderWelcome { get; set; }

        public WithdrawFlowForm()
        {
            InitializeComponent();
        }

        private void WithdrawFlowForm_Load(object sender, EventArgs e)
        {
            LoadWithdrawFlow();
        }

        private void LoadWithdrawFlow()
        {
// Assigned in the first callback and read by the task below; on a failed status the callback
// returns early, leaving this list empty and the submit button disabled.
var list = new List<FinanceWithdrawFlow>();
senderWelcome.Safe(delegate
{
btnConfirmWithdraw.Enabled = false;
gridWithdrawList.Cursor = Cursors.Default;
gridWithdrawList.Rows.Clear();
// The account is reloaded before the query, so the TSN reflects the latest stored record.
GlobalValue.CurrentLoginAccount = AccountHelper.GetAccountBean(Program.CurrentLoginAccount.PhoneNumber);
var TSN = GlobalValue.CurrentLoginAccount.TSN;
var result = List.GetWithdrawFlow(TSN);
// A status of 1 means success; any other value shows the returned message.
if (result["status"].ToObj<int>() != 1)
{
    MyMessageBox.ShowWarningTip(result["message"].ToObj<string>());
    return;
}

list = result["data"].ToObj<List<FinanceWithdrawFlow>>();
btnConfirmWithdraw.Enabled = true;
gridWithdrawList.Cursor = Cursors.Hand;
});

Task.Factory.StartNew(delegate
{
// A missing or empty list leaves the grid as it was cleared above.
if (list == null || list.Count <= 0)
{
    return;
}

senderWelcome.Safe(delegate
{
    gridWithdrawList.Rows.Clear();
    foreach (var item in list)
    {
        // Each flow fills the cells: trade id, an empty pay type, amount, a fixed status literal
        // and creation time.
        gridWithdrawList.Rows.Add(item.outer_trade_id, null, item.amount, "<失败或审核中>", item.create_time);
    }
});
});

            // The balance is fetched regardless of whether the history load succeeded.
            GetUserAmount();
        }

        /// <summary>
        /// 获取用户余额
        /// </summary>
        private void GetUserAmount()
        {
// Runs on a task thread; both outcomes write the label through Safe.
Task.Factory.StartNew(delegate
{
GlobalValue.CurrentLoginAccount = AccountHelper.GetAccountBean(Program.CurrentLoginAccount.PhoneNumber);
var TSN = GlobalValue.CurrentLoginAccount.TSN;

var result = List.GetWithdrawWXHBAmount(TSN);
if (result["status"].ToObj<int>() != 1)
{
senderWelcome.Safe(delegate
{
// A failed query shows a placeholder text instead of keeping the old balance.
labUserBalance.Text = "余额<###>";
});
return;
}

var withdrawAmountNow = result["data"].ToObj<decimal>();

senderWelcome.Safe(delegate
{
labUserBalance.Text = $"余额<{withdrawAmountNow}元>";
});
});
        }

        private void btnConfirmWithdraw_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here; the trimmed text is passed on as typed.
            var amount = txtWithdrawAmount.Text.Trim();
            if (amount == "")
            {
                MyMessageBox.ShowWarningTip("提现金额必须填写!");
                return;
            }

            var TSN = GlobalValue.CurrentLoginAccount.TSN;
            // With Exe.IngoreCode set, a fixed literal TSN is sent instead of the account's.
            if (Exe.IngoreCode)
            {
TSN = "TEST_TSN_PLACEHOLDER";
}

var result = List.WithdrawWXAmountHB(TSN, amount);
if (result["status"].ToObj<int>() != 1)
{
MyMessageBox.ShowWarningTip(result["message"].ToObj<string>());
return;
}

MyMessageBox.ShowSuccessTip("提交提现成功,请等待审核,可到「记录」功能查看提现状态!");

            // Reads data.total_money from the withdrawal response and writes it into the Welcome
            // screen's label.
            senderWelcome.lab_total_money_back.Text = $"账号总金额<{result["data"]["total_money"].ToObj<decimal>()}> 元";

            LoadWithdrawFlow();
        }

        private void btnBindWXAccount_Click(object sender, EventArgs e)
        {
            // FormHelper supplies the instance; ShowDialog blocks until the bind dialog closes,
            // and its result is not examined.
            FormHelper.GetForm<WeChatWithdramAccount>().ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel_Top = new MetroPanel();
            panel_left = new MetroPanel();
            panel_Right = new MetroPanel();
            gridWithdrawList = new MetroGrid();
            OuterTradeId = new DataGridViewTextBoxColumn();
            WithdrawPayTypeName = new DataGridViewTextBoxColumn();
            Col_Amount = new DataGridViewTextBoxColumn();
            WithdrawStatusComment = new DataGridViewTextBoxColumn();
            Col_Time = new DataGridViewTextBoxColumn();
            btnConfirmWithdraw = new MetroButton();
            metroLabel1 = new MetroLabel();
            txtWithdrawAmount = new MetroTextBox();
            labUserBalance = new MetroLabel();
            btnBindWXAccount = new MetroTile();
            ((ISupportInitialize)gridWithdrawList).BeginInit();
            panel_left.SuspendLayout();
            panel_Right.SuspendLayout();
            SuspendLayout();

            panel_Top.Dock = DockStyle.Top;
            panel_Top.Name = "panel_Top";

            panel_left.Controls.Add(metroLabel1);
            panel_left.Controls.Add(txtWithdrawAmount);
            panel_left.Controls.Add(btnConfirmWithdraw);
            panel_left.Controls.Add(labUserBalance);
            panel_left.Controls.Add(btnBindWXAccount);
            panel_left.Dock = DockStyle.Left;
            panel_left.Name = "panel_left";

            panel_Right.Controls.Add(gridWithdrawList);
            panel_Right.Dock = DockStyle.Fill;
            panel_Right.Name = "panel_Right";

            gridWithdrawList.AllowUserToAddRows = false;
            gridWithdrawList.Columns.AddRange(new DataGridViewColumn[]
            {
                OuterTradeId,
                WithdrawPayTypeName,
                Col_Amount,
                WithdrawStatusComment,
                Col_Time
            });
            gridWithdrawList.Dock = DockStyle.Fill;
            gridWithdrawList.Name = "gridWithdrawList";
            gridWithdrawList.ReadOnly = true;

            OuterTradeId.Name = "OuterTradeId";
            WithdrawPayTypeName.Name = "WithdrawPayTypeName";
            Col_Amount.Name = "Col_Amount";
            WithdrawStatusComment.Name = "WithdrawStatusComment";
            Col_Time.Name = "Col_Time";

            btnConfirmWithdraw.Name = "btnConfirmWithdraw";
            btnConfirmWithdraw.Click += btnConfirmWithdraw_Click;

            metroLabel1.Name = "metroLabel1";

            txtWithdrawAmount.Name = "txtWithdrawAmount";

            labUserBalance.Name = "labUserBalance";

            btnBindWXAccount.Name = "btnBindWXAccount";
            btnBindWXAccount.Click += btnBindWXAccount_Click;

            Controls.Add(panel_Right);
            Controls.Add(panel_left);
            Controls.Add(panel_Top);
            Name = "WithdrawFlowForm";
            Load += WithdrawFlowForm_Load;
            ((ISupportInitialize)gridWithdrawList).EndInit();
            panel_left.ResumeLayout(false);
            panel_Right.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
