/*
 * A toggle tile for multi-account publishing. It shows one account's name and stores its on/off
 * state in the button's accent color. On load, that state is copied from the matching entry in the
 * shared MultipleAccountPublishing.AccountList. A click on the tile first checks that the account
 * still exists and that the shared list has fewer than ten entries, then asks for settings through
 * a MultipleAccountPublish dialog. Once the tile is active, it shows a publishing form that it
 * creates once and keeps.
 */
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Enitys.Rep;
using TikTokHelper.V2.DataMehtodHelper;
using TikTokHelper.V2.Forms;
using TikTokHelper.V2.Forms.Accounts;

namespace TikTokHelper.V2.Parts.DouYin
{
    public partial class MultipleAccounts_Item : BaseControls
    {

        /// <summary>
        /// Set once in the constructor. It is matched against AccountId in the shared list but
        /// against Id in the DouYinModel lookup.
        /// </summary>
        readonly string AccountId_Str;

        readonly string AccountName_Str;

        public MultipleAccountPublishing AccountForm { get; private set; }

        public string AccountName
        {
            get { return AccountName_Str; } 
        }

        public string AccountId
        {
            get { return AccountId_Str; }
        }

        /// <summary>
        /// There is no backing field: the selection state is the button's UseAccentColor, which the
        /// designer sets to false at start.
        /// </summary>
        public bool IsActive { 
            get { return materialButton1.UseAccentColor; }
            set { materialButton1.UseAccentColor = value; }
        }
        /// <summary>
        /// The ids are stored before InitializeComponent so that Load can use them. The Click
        /// handler belongs to the tile itself, so clicks that land on the label or the button do
        /// not raise it.
        /// </summary>
        public MultipleAccounts_Item(string accountName, string accountId)
        {
            AccountId_Str = accountId;
            AccountName_Str = accountName;
            InitializeComponent();
            this.Load += new System.EventHandler(this.MultipleAccounts_Item_Load);
            this.Click += new EventHandler(this.MultipleAccounts_Item_Click);
        }

        private void MultipleAccounts_Item_Load(object sender, EventArgs e)
        {
            txt_Name.Text = AccountName_Str;
            var _account = TikTokHelper.V2.Forms.Accounts.MultipleAccountPublishing.AccountList.Find(v => v.AccountId == AccountId_Str);
            if (_account != null) { this.IsActive = _account.IsOn; }
        }


        /// <summary>
        /// Example: with 10 entries in AccountList, an inactive tile only shows the limit message.
        /// Below that count, pressing Cancel in the dialog leaves the tile inactive. A click on an
        /// active tile just deactivates it and opens no form.
        /// </summary>
        private void MultipleAccounts_Item_Click(object sender, EventArgs e)
        {
            var account = DouYinModel.SelectOneAccount(v => v.Id == AccountId_Str);
            if (account == null)
            {
                Common.MessageDialog("该账号不存在");
                return;
            }
            if (!IsActive)
            {
                if (TikTokHelper.V2.Forms.Accounts.MultipleAccountPublishing.AccountList.Count >= 10)
                {
                    Common.MessageDialog("最多添加10个账号");
                    return;
                }
                using (var settings = new MultipleAccountPublish())
                if (settings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    IsActive = true;
                }
            } else { IsActive = false; }
            if (IsActive)
            {
                // One form per tile, reused on every later activation.
                if (AccountForm == null || AccountForm.IsDisposed) { AccountForm = new MultipleAccountPublishing(); }
                AccountForm.Show();
            }
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            StartPush();
        }


        private void StartPush()
        {

        }

        #region 代码生成区域
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base control disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_Name = new MaterialSkin.Controls.MaterialLabel();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.SuspendLayout();
            // 
            // txt_Name
            // 
            this.txt_Name.AutoSize = true;
            this.txt_Name.Depth = 0;
            this.txt_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.txt_Name.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.txt_Name.Location = new System.Drawing.Point(0, 20);
            this.txt_Name.MouseState = MaterialSkin.MouseState.HOVER;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Padding = new System.Windows.Forms.Padding(10, 5, 10, 0);
            this.txt_Name.Size = new System.Drawing.Size(198, 38);
            this.txt_Name.TabIndex = 3;
            this.txt_Name.Text = "Local";
            this.txt_Name.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // materialButton1
            // 
            this.materialButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialButton1.Depth = 0;
            this.materialButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.materialButton1.HighEmphasis = true;
            this.materialButton1.Icon = null;
            this.materialButton1.Location = new System.Drawing.Point(0, 0);
            this.materialButton1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.materialButton1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.NoAccentTextColor = System.Drawing.Color.Empty;
            this.materialButton1.Size = new System.Drawing.Size(198, 36);
            this.materialButton1.TabIndex = 5;
            this.materialButton1.Text = "选择账号发布";
            this.materialButton1.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Text;
            this.materialButton1.UseAccentColor = false;
            this.materialButton1.UseVisualStyleBackColor = true;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // MultipleAccounts_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.materialButton1);
            this.Controls.Add(this.txt_Name);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MultipleAccounts_Item";
            this.Size = new System.Drawing.Size(198, 58);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private MaterialLabel txt_Name;
        private MaterialButton materialButton1;
    }
}
