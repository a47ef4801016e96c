/*
 * Shows the accounts of one category in a grid, lets the user mark rows and pick a count per
 * account, and on confirmation queues each marked account for publishing that many times. The
 * category combo box drives reloading through CategoryChange, which rebuilds every row, and the
 * load handler first fills the grid with category 0. Confirmation first checks two settings read
 * from ini files, and either warning dialog can end the handler before anything is queued, leaving
 * the window open.
 */
using CefSharp.WinForms;
using MaterialSkin.Controls;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Extentions;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.Dialogue;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.Accounts
{
    public class SelectAccounts : BaseModalForm
    {
        public bool isVerifyConfig = false;//校验确认没选中账号
        public int typeId = 0;//记录任务类型
        /// <summary>
        /// Accounts of the current category, refilled by LoadAccountListData; confirmSel_Click
        /// looks up the accounts to queue here by Id.
        /// </summary>
        private List<DouYinAccount> AccountList;
        public delegate void TransfDelegate(string value);

        public event TransfDelegate TransfEvent;

        private ChromiumWebBrowser webBrowser;
        public delegate void OnAccountSelectChange(List<DouYinAccountExtend> selectAcc);

        public event OnAccountSelectChange AccountChageEvent;

        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialButton btnSelAll;
        private MaterialSkin.Controls.MaterialButton confirmSel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dv1;
        private AccountCategoryCombox cbbCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn accguid;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_douyinUid;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_douyinAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_douyinName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_loginStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_videoFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_titleFile;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsSelected;

        public SelectAccounts()
        {
            this.InitializeComponent();
            // Reloads the grid whenever the category selector raises its change event.
            this.cbbCategory.ChangeEvent += new AccountCategoryCombox.AccountCategoryChange(this.CategoryChange);
        }

        private void SelectAccounts_Load(object sender, EventArgs e)
        {
            this.dv1.AllowUserToAddRows = false;
            this.dv1.AllowUserToDeleteRows = false;
            // Category 0 is loaded at startup, the same value the selector's SelectedId starts
            // with.
            this.LoadAccountListData(0);
        }

        private void CategoryChange()
        {
            this.LoadAccountListData(this.cbbCategory.SelectedId);
        }

        private void Dv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell click flips the row's selection flag; the cast expects the cell to hold a
            // bool. A click on a column header (row -1) has no row to flip.
            if (e.RowIndex < 0)
            {
                return;
            }
            bool myIsSelected = (bool)this.dv1.Rows[e.RowIndex].Cells["List_IsSelected"].Value;
            if (myIsSelected)
            {
                this.dv1.Rows[e.RowIndex].Cells["List_IsSelected"].Value = false;
            }
            else
            {
                this.dv1.Rows[e.RowIndex].Cells["List_IsSelected"].Value = true;
            }
        }

        public void LoadAccountListData(int cid)
        {
            this.AccountList = Accounts.GetAccountListByCategoryId(cid);
            // Rows are cleared before refilling, so switching categories replaces the list rather
            // than appending to it.
            this.dv1.Rows.Clear();
            for (int i = 0, j = this.AccountList.Count; i < j; i++)
            {
                int douyinLoginStatus = this.AccountList[i].douyinLoginStatus;
                // 1禁用 2手机号无效 3二步校验 4未登录
                int num = douyinLoginStatus;
                // Accounts whose status is 1 to 4 get no row, so they can never be marked or
                // queued.
                if (num != 1 && num != 2 && num != 3 && num != 4)
                {
                    double scriptNum = TimeProcessUtil.V_ScriptNumber(this.AccountList[i]);
                    // The count cell offers the computed number plus "0"; for example, a result of
                    // 3 gives the choices "3" and "0", and choosing "0" queues nothing at
                    // confirmation.
                    DataGridViewComboBoxCell comboxCell_batch = new DataGridViewComboBoxCell()
                    {
                        Items = { scriptNum.ToString() }
                    };
                    comboxCell_batch.Items.Add("0");

                    // The new row's default cells are removed so the cells below are added in
                    // column order: id, count combo, uid, account name, nickname, status text,
                    // video folder and title label.
                    int row = this.dv1.Rows.Add();
                    this.dv1.Rows[row].Cells.Clear();
                    this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell {Value = this.AccountList[i].Id});
                    this.dv1.Rows[row].Cells.Add(comboxCell_batch);
                    this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell {Value = this.AccountList[i].douyinUid});
                    this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell
                    {Value = this.AccountList[i].douyinAccountName});
                    this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell {Value = this.AccountList[i].douyinName});
                    this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell
                        {Value = this.AccountList[i].GetLoginStatusName()});
                    this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell
                        {Value = this.AccountList[i].VideosFolderPath});
                    //Title File
                    if (!this.AccountList[i].ApplicationInitialized)
                    {
                        // The last cell shows one of two fixed labels, depending on the account's
                        // ApplicationInitialized flag.
                        this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell {Value = "未兼容"});
                    }
                    else
                    {
                        this.dv1.Rows[row].Cells.Add(new DataGridViewTextBoxCell {Value = "已兼容"});
                    }
                    this.dv1.Rows[row].Cells.Add(new DataGridViewCheckBoxCell {Value = false});
                }
            }
        }

        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dv1.Rows.Count; i++)
            {
                // Marks every row; nothing is queued until the confirm button runs.
                this.dv1.Rows[i].Cells["List_IsSelected"].Value = true;
            }
        }

        private void confirmSel_Click(object sender, EventArgs e)
        {
            string proxyInfo = IniWrapper.Read(Files.PROXY_CONFIG, "proxy", "proxy_info");
            // An empty proxy setting brings up a warning; answering OK leaves the handler early,
            // and any other answer continues.
            if (proxyInfo.Equals(""))
            {
                DialogFormOption option = this.dv1.GetDialogFormOption("未选择代理IP提交的账号，肯能因为登录环境异常而不能发布视频。", "是否添加代理IP?");
                var doDialogAsDialogResult = DialogForm.doDialog(option);
                if (doDialogAsDialogResult == DialogResult.OK)
                {
                    return;
                }
            }
            string autotitleInfo = IniWrapper.Read(Files.SOFT_CONFIG, "FFmpeg", "autotitle");
            // An autotitle value of "0" in the FFmpeg section also prompts, and OK again ends the
            // handler without closing.
            if (autotitleInfo.Equals("0"))
            {
                DialogFormOption option1 = this.dv1.GetDialogFormOption("为了不影响视频发布量，建议选择自动标题文件，让抖音平台认定您的视频是原创的。", $"您还未选择自动标题文件，是否继续？");
                var doDialogAsDialogResult1 = DialogForm.doDialog(option1);
                if (doDialogAsDialogResult1 == DialogResult.OK)
                {
                    return;
                }
            }

            for (int i = 0; i < this.dv1.Rows.Count; i++)
            {
                if ((bool)this.dv1.Rows[i].Cells[ "List_IsSelected" ].Value == true)
                {
                    // A missing count cell is replaced by an empty combo cell before its value is
                    // read.
                    if (this.dv1.Rows[i].Cells[ "LeftMedia" ] == null)
                    {
                        this.dv1.Rows[i].Cells[ "LeftMedia" ] = new DataGridViewComboBoxCell();
                    }

                    string batchcount = Convert.ToString(this.dv1.Rows[i].Cells[ "LeftMedia" ].Value);
                    // The chosen count sets how many times the account is queued: with "2"
                    // selected, PrePublishExecutor.AddAccount receives the account twice. A count
                    // left unchosen queues it no time, as "0" does.
                    int.TryParse(batchcount, out int count);
                    for (int j = 0; j < count; j++)
                    {
                        int id = (int)this.dv1.Rows[i].Cells[ "List_Id" ].Value;
                        // The row's List_Id is matched against AccountList, and every account with
                        // that Id is added on each pass.
                        foreach (DouYinAccount item in this.AccountList)
                        {
                            if (item.Id == id)
                            {
                                PrePublishExecutor.AddAccount(item);
                            }
                        }
                    }
                }
            }

            // The window closes only after all marked rows are processed; the early returns above
            // skip this.
            this.Close();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSelAll = new MaterialSkin.Controls.MaterialButton();
            this.confirmSel = new MaterialSkin.Controls.MaterialButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dv1 = new System.Windows.Forms.DataGridView();
            this.cbbCategory = new AccountCategoryCombox();
            this.col_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accguid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_douyinUid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_douyinAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_douyinName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_loginStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_videoFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_titleFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IsSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelAll
            // 
            this.btnSelAll.AutoSize = false;
            this.btnSelAll.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelAll.Depth = 0;
            this.btnSelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelAll.HighEmphasis = true;
            this.btnSelAll.Icon = null;
            this.btnSelAll.Location = new System.Drawing.Point(0, 0);
            this.btnSelAll.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnSelAll.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSelAll.Size = new System.Drawing.Size(65, 32);
            this.btnSelAll.TabIndex = 2;
            this.btnSelAll.Text = "全选";
            this.btnSelAll.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // confirmSel
            // 
            this.confirmSel.AutoSize = false;
            this.confirmSel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.confirmSel.Depth = 0;
            this.confirmSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.confirmSel.HighEmphasis = true;
            this.confirmSel.Icon = null;
            this.confirmSel.Location = new System.Drawing.Point(0, 0);
            this.confirmSel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.confirmSel.MouseState = MaterialSkin.MouseState.HOVER;
            this.confirmSel.Name = "confirmSel";
            this.confirmSel.NoAccentTextColor = System.Drawing.Color.Empty;
            this.confirmSel.Size = new System.Drawing.Size(65, 32);
            this.confirmSel.TabIndex = 2;
            this.confirmSel.Text = "确认";
            this.confirmSel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.confirmSel.Click += new System.EventHandler(this.confirmSel_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(10, 387);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 72);
            this.panel1.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleName = "";
            this.tableLayoutPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btnSelAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.confirmSel, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 313);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 74);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // dv1
            // 
            this.dv1.AccessibleName = "";
            this.dv1.AllowUserToAddRows = false;
            this.dv1.AllowUserToDeleteRows = false;
            this.dv1.AllowUserToResizeColumns = false;
            this.dv1.AllowUserToResizeRows = false;
            this.dv1.BackgroundColor = System.Drawing.Color.White;
            this.dv1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dv1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Id,
            this.accguid,
            this.col_douyinUid,
            this.col_douyinAccount,
            this.col_douyinName,
            this.col_loginStatus,
            this.col_videoFolder,
            this.col_titleFile,
            this.col_IsSelected});
            this.dv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dv1.Location = new System.Drawing.Point(0, 37);
            this.dv1.Name = "dv1";
            this.dv1.RowHeadersVisible = false;
            this.dv1.RowTemplate.Height = 23;
            this.dv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dv1.Size = new System.Drawing.Size(509, 272);
            this.dv1.TabIndex = 0;
            this.dv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dv1_CellClick);
            // 
            // cbbCategory
            // 
            this.cbbCategory.AccessibleName = "";
            this.cbbCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbbCategory.Location = new System.Drawing.Point(0, 0);
            this.cbbCategory.Margin = new System.Windows.Forms.Padding(0);
            this.cbbCategory.Name = "cbbCategory";
            this.cbbCategory.SelectedId = 0;
            this.cbbCategory.Size = new System.Drawing.Size(509, 37);
            this.cbbCategory.TabIndex = 6;
            // 
            // col_Id
            // 
            this.col_Id.HeaderText = "列表编号";
            this.col_Id.Name = "List_Id";
            this.col_Id.ReadOnly = true;
            this.col_Id.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_Id.Width = 70;
            // 
            // accguid
            // 
            this.accguid.HeaderText = "任务指引";
            this.accguid.Name = "LeftMedia";
            this.accguid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.accguid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.accguid.Width = 120;
            // 
            // col_douyinUid
            // 
            this.col_douyinUid.HeaderText = "抖音UID";
            this.col_douyinUid.Name = "col_douyinUid";
            this.col_douyinUid.ReadOnly = true;
            this.col_douyinUid.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_douyinUid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_douyinUid.Width = 120;
            // 
            // col_douyinAccount
            // 
            this.col_douyinAccount.HeaderText = "抖音号";
            this.col_douyinAccount.Name = "col_douyinAccount";
            this.col_douyinAccount.ReadOnly = true;
            this.col_douyinAccount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_douyinAccount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_douyinAccount.Width = 120;
            // 
            // col_douyinName
            // 
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ActiveBorder;
            this.col_douyinName.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_douyinName.HeaderText = "抖音昵称";
            this.col_douyinName.Name = "col_douyinName";
            this.col_douyinName.ReadOnly = true;
            this.col_douyinName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_douyinName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_douyinName.Width = 120;
            // 
            // col_loginStatus
            // 
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ActiveBorder;
            this.col_loginStatus.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_loginStatus.HeaderText = "账号状态";
            this.col_loginStatus.Name = "col_loginStatus";
            this.col_loginStatus.ReadOnly = true;
            this.col_loginStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_loginStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_loginStatus.Width = 80;
            // 
            // col_videoFolder
            // 
            this.col_videoFolder.HeaderText = "视频目录";
            this.col_videoFolder.Name = "col_videoFolder";
            this.col_videoFolder.ReadOnly = true;
            this.col_videoFolder.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_videoFolder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_videoFolder.Width = 220;
            // 
            // col_titleFile
            // 
            this.col_titleFile.HeaderText = "标题目录";
            this.col_titleFile.Name = "col_titleFile";
            this.col_titleFile.ReadOnly = true;
            this.col_titleFile.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_titleFile.Width = 220;
            // 
            // col_IsSelected
            // 
            this.col_IsSelected.HeaderText = "选择";
            this.col_IsSelected.Name = "List_IsSelected";
            this.col_IsSelected.Width = 50;
            // 
            // SelectAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 469);
            this.Controls.Add(this.dv1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbbCategory);
            this.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.Name = "SelectAccounts";
            this.Padding = new System.Windows.Forms.Padding(10, 40, 10, 10);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SelectAccounts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dv1)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on explicit disposal and when it exists, then
            // lets the base form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
