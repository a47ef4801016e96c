namespace TikTokHelper.V2.Forms.Finance
{
    partial class WithdrawFlowForm
    {
        private System.Windows.Forms.Panel panel_Top;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel labUserBalance;
        private MaterialSkin.Controls.MaterialTextBox2 txtWithdrawAmount;
        private MaterialSkin.Controls.MaterialButton btnConfirmWithdraw;
        private MaterialSkin.Controls.MaterialButton btnBindWXAccount;
        private MaterialSkin.Controls.MaterialButton btnBindAlipay;
        private System.Windows.Forms.TabControl tabLists;
        private System.Windows.Forms.TabPage tabWithdraw;
        private System.Windows.Forms.TabPage tabMoneyFlow;
        private System.Windows.Forms.DataGridView gridWithdrawList;
        private System.Windows.Forms.DataGridView gridUserMoneyList;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_OuterTradeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_WithdrawPayTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_WithdrawStatusComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_CreateDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FlowTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_PayTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_FlowAmount;

        private void InitializeComponent()
        {
            this.panel_Top = new System.Windows.Forms.Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.labUserBalance = new MaterialSkin.Controls.MaterialLabel();
            this.txtWithdrawAmount = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnConfirmWithdraw = new MaterialSkin.Controls.MaterialButton();
            this.btnBindWXAccount = new MaterialSkin.Controls.MaterialButton();
            this.btnBindAlipay = new MaterialSkin.Controls.MaterialButton();
            this.tabLists = new System.Windows.Forms.TabControl();
            this.tabWithdraw = new System.Windows.Forms.TabPage();
            this.tabMoneyFlow = new System.Windows.Forms.TabPage();
            this.gridWithdrawList = new System.Windows.Forms.DataGridView();
            this.gridUserMoneyList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridWithdrawList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserMoneyList)).BeginInit();
            this.panel_Top.SuspendLayout();
            this.tabLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.materialLabel1);
            this.panel_Top.Controls.Add(this.labUserBalance);
            this.panel_Top.Controls.Add(this.txtWithdrawAmount);
            this.panel_Top.Controls.Add(this.btnConfirmWithdraw);
            this.panel_Top.Controls.Add(this.btnBindWXAccount);
            this.panel_Top.Controls.Add(this.btnBindAlipay);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(760, 100);
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(10, 10);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(80, 24);
            this.materialLabel1.Text = "账户余额：";
            // 
            // labUserBalance
            // 
            this.labUserBalance.Location = new System.Drawing.Point(90, 10);
            this.labUserBalance.Name = "labUserBalance";
            this.labUserBalance.Size = new System.Drawing.Size(150, 24);
            this.labUserBalance.Text = "0";
            // 
            // txtWithdrawAmount
            // 
            this.txtWithdrawAmount.Location = new System.Drawing.Point(10, 50);
            this.txtWithdrawAmount.Name = "txtWithdrawAmount";
            this.txtWithdrawAmount.Size = new System.Drawing.Size(150, 30);
            this.txtWithdrawAmount.TabIndex = 0;
            // 
            // btnConfirmWithdraw
            // 
            this.btnConfirmWithdraw.Location = new System.Drawing.Point(170, 46);
            this.btnConfirmWithdraw.Name = "btnConfirmWithdraw";
            this.btnConfirmWithdraw.Size = new System.Drawing.Size(100, 36);
            this.btnConfirmWithdraw.TabIndex = 1;
            this.btnConfirmWithdraw.Text = "确认提现";
            this.btnConfirmWithdraw.Click += new System.EventHandler(this.btnConfirmWithdraw_Click);
            // 
            // btnBindWXAccount
            // 
            this.btnBindWXAccount.Location = new System.Drawing.Point(420, 46);
            this.btnBindWXAccount.Name = "btnBindWXAccount";
            this.btnBindWXAccount.Size = new System.Drawing.Size(150, 36);
            this.btnBindWXAccount.TabIndex = 2;
            this.btnBindWXAccount.Text = "绑定微信提现账户";
            this.btnBindWXAccount.Click += new System.EventHandler(this.btnBindWXAccount_Click);
            // 
            // btnBindAlipay
            // 
            this.btnBindAlipay.Location = new System.Drawing.Point(590, 46);
            this.btnBindAlipay.Name = "btnBindAlipay";
            this.btnBindAlipay.Size = new System.Drawing.Size(150, 36);
            this.btnBindAlipay.TabIndex = 3;
            this.btnBindAlipay.Text = "绑定支付宝";
            this.btnBindAlipay.Click += new System.EventHandler(this.btnBindAlipay_Click);
            // 
            // tabLists
            // 
            this.tabLists.Controls.Add(this.tabWithdraw);
            this.tabLists.Controls.Add(this.tabMoneyFlow);
            this.tabLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLists.Name = "tabLists";
            // 
            // tabWithdraw
            // 
            this.tabWithdraw.Controls.Add(this.gridWithdrawList);
            this.tabWithdraw.Name = "tabWithdraw";
            this.tabWithdraw.Text = "提现记录";
            // 
            // tabMoneyFlow
            // 
            this.tabMoneyFlow.Controls.Add(this.gridUserMoneyList);
            this.tabMoneyFlow.Name = "tabMoneyFlow";
            this.tabMoneyFlow.Text = "资金流水";
            // 
            // gridWithdrawList
            // 
            this.gridWithdrawList.AllowUserToAddRows = false;
            this.gridWithdrawList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWithdrawList.Name = "gridWithdrawList";
            this.gridWithdrawList.ReadOnly = true;
            this.col_OuterTradeId = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_OuterTradeId", DataPropertyName = "OuterTradeId", HeaderText = "单号", Width = 160 };
            this.gridWithdrawList.Columns.Add(this.col_OuterTradeId);
            this.col_WithdrawPayTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_WithdrawPayTypeName", DataPropertyName = "WithdrawPayTypeName", HeaderText = "提现方式", Width = 90 };
            this.gridWithdrawList.Columns.Add(this.col_WithdrawPayTypeName);
            this.col_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_Amount", DataPropertyName = "Amount", HeaderText = "金额", Width = 80 };
            this.gridWithdrawList.Columns.Add(this.col_Amount);
            this.col_WithdrawStatusComment = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_WithdrawStatusComment", DataPropertyName = "WithdrawStatusComment", HeaderText = "状态", Width = 100 };
            this.gridWithdrawList.Columns.Add(this.col_WithdrawStatusComment);
            this.col_CreateDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_CreateDateTime", DataPropertyName = "CreateDateTime", HeaderText = "时间", Width = 140 };
            this.gridWithdrawList.Columns.Add(this.col_CreateDateTime);
            // 
            // gridUserMoneyList
            // 
            this.gridUserMoneyList.AllowUserToAddRows = false;
            this.gridUserMoneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUserMoneyList.Name = "gridUserMoneyList";
            this.gridUserMoneyList.ReadOnly = true;
            this.col_FlowTime = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_FlowTime", DataPropertyName = "CreateDateTime", HeaderText = "时间", Width = 140 };
            this.gridUserMoneyList.Columns.Add(this.col_FlowTime);
            this.col_Title = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_Title", DataPropertyName = "Title", HeaderText = "摘要", Width = 160 };
            this.gridUserMoneyList.Columns.Add(this.col_Title);
            this.col_PayTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_PayTypeName", DataPropertyName = "PayTypeName", HeaderText = "类型", Width = 90 };
            this.gridUserMoneyList.Columns.Add(this.col_PayTypeName);
            this.col_FlowAmount = new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_FlowAmount", DataPropertyName = "Amount", HeaderText = "金额", Width = 80 };
            this.gridUserMoneyList.Columns.Add(this.col_FlowAmount);
            // 
            // WithdrawFlowForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.tabLists);
            this.Controls.Add(this.panel_Top);
            this.Name = "WithdrawFlowForm";
            this.Text = "提现";
            ((System.ComponentModel.ISupportInitialize)(this.gridWithdrawList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserMoneyList)).EndInit();
            this.panel_Top.ResumeLayout(false);
            this.tabLists.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
