/*
 * Edits one account's video folder, title file, remark and category, or deletes the account.
 * Before showing the form, the opener must set the public members: ID, DouyinUid, the current
 * values, ListModel, patType and the sender control that matches patType. The Load handler copies
 * these values into the inputs. Saving writes through TiktokAccountBLL and KSAccountBLL, and if
 * either one succeeds it also writes through AccountDouYinBLL, including the category. After a
 * successful save or delete, the form refreshes the opener's list through the control that patType
 * selects.
 */
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.BllLogic;
using TikTokHelper.Enitys;
using TikTokHelper.Utilitys;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.DouYin;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class AccountConfig : BaseModalForm
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 视频文件夹
        /// </summary>
        public string VideoFolder { get; set; }

        /// <summary>
        /// 标题配置文件
        /// </summary>
        public string TitleFile { get; set; }

        /// <summary>
        /// 账户呢称
        /// </summary>
        public string AccountNickName { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string RemarkName { get; set; }

        /// <summary>
        /// 班级
        /// </summary>
        public int AccountCategory { get; set; }

        /// <summary>
        /// 抖音ID
        /// </summary>
        public string DouyinUid { get; set; }

        /// <summary>
        /// 当前频道列表
        /// </summary>
        public string ListModel;

        /// <summary>
        /// 模式1
        /// </summary>
        public int patType;

        /// <summary>
        /// 发送端模板控件
        /// </summary>
        public AccountListTemplate SenderControl { get; set; }

        /// <summary>
        /// 发送端模板控件
        /// </summary>
        public KSAccountListTemplate SenderControlks { get; set; }

        /// <summary>
        /// 发送端小图标模板控件
        /// </summary>
        public AccountSmallListTemplate SenderControl1 { get; set; }

        /// <summary>
        /// 发送端小图标模板控件
        /// </summary>
        public KSAccountSmallListTemplate ksSenderControl { get; set; }

        private IContainer components;
        private Panel panel1;
        private MaterialLabel materialLabel1;
        private MaterialLabel materialLabel4;
        private MaterialLabel materialLabel3;
        private MaterialLabel materialLabel2;
        private MaterialLabel labDouyinName;
        private MaterialTextBox2 txtTitleFolder;
        private MaterialTextBox2 txtVideoFolder;
        private MaterialButton btnSelectTItleFile;
        private MaterialButton btnSelectVideoFolder;
        private MaterialButton btnSaveConfig;
        private MaterialLabel labDouyinAccountId;
        private MaterialButton btnDelAccount;
        private AccountCategoryCombox accountCategoryCombox1;
        private MaterialTextBox2 txtRemark;
        private MaterialLabel materialLabel5;
        private Panel panel2;

        public AccountConfig()
        {
            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        private void btnSelectVideoFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog vf = new FolderBrowserDialog();
            vf.Description = "请选择视频文件夹";
            if (vf.ShowDialog() == DialogResult.OK)
            {
                txtVideoFolder.Text = vf.SelectedPath;
            }
        }

        private void btnSelectTItleFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            dig.Title = "请选择标题文件";
            dig.Filter = "文本文件（*.txt）|*.txt";
            if (dig.ShowDialog() == DialogResult.OK)
            {
                txtTitleFolder.Text = dig.FileName;
            }
        }

        private void AccountConfig_Load(object sender, EventArgs e)
        {
            //加载班级下拉列表
            this.accountCategoryCombox1.LoadData();

            //赋值
            labDouyinName.Text = AccountNickName;
            labDouyinAccountId.Text = DouyinUid;
            txtVideoFolder.Text = VideoFolder;
            txtTitleFolder.Text = TitleFile;
            txtRemark.Text = RemarkName;
            // This selection is made after LoadData so that the category entries already exist
            // when the combo box tries to select one.
            accountCategoryCombox1.SelectedValue = AccountCategory.ToString();
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            int id = this.ID;
            string uid = this.DouyinUid;
            string videoFolder = txtVideoFolder.Text;
            string titleFile = txtTitleFolder.Text;
            string remark = txtRemark.Text;

            // If the selected value does not convert to an integer, -1 is passed as the category.
            int accountCategory = Utils.ObjToInt(accountCategoryCombox1.SelectedValue, -1);

            // Both the Tiktok and KS account stores are updated with the same values. Only one of
            // them needs to succeed for the combined update below to run.
            bool result = new TiktokAccountBLL().UpdateConfig(videoFolder, titleFile, remark, uid, id);
            bool result2 = new KSAccountBLL().UpdateConfig(videoFolder, titleFile, remark, uid, id);

            bool retResult = false;
            // If both updates fail, AccountDouYinBLL is never called and the failure warning is
            // shown.
            if (result || result2)
            {
                retResult = new AccountDouYinBLL().UpdateConfig(id, videoFolder, titleFile, remark, uid, accountCategory);
            }
            if (retResult)
            {
                Prompt.Success(text: "修改成功");

                //------------------------------------------刷新内容-----------------------------------------------------//
                string sql = "";
                // The refresh filter is only built when a nickname is set. It matches the nickname
                // against name, UID, number and remark, and single quotes are doubled so a
                // nickname such as O'Neil becomes O''Neil inside the quoted LIKE patterns.
                if (!string.IsNullOrEmpty(AccountNickName))
                {
                    string keyword = AccountNickName.Replace("'", "''");
                    sql += " and (TiktokName LIKE '%" + keyword
                        + "%' OR DoyinUid LIKE '%" + keyword
                        + "%' OR DoyinNum LIKE '%" + keyword
                        + "%' OR remark LIKE '%" + keyword
                        + "%')";
                }

                if (patType == 1)
                {
                    // Only the control that matches patType is used, so the other sender
                    // properties can be left unset.
                    SenderControl.LoadData(ListModel, sql);
                }
                else if (patType == 2)
                {
                    SenderControl1.LoadData(ListModel, sql);
                }
                else if (patType == 3)
                {
                    ksSenderControl.LoadData(ListModel, sql);
                }
                else if (patType == 4)
                {
                    SenderControlks.LoadData(ListModel, sql);
                }

                //------------------------------------------刷新内容-----------------------------------------------------//
            }
            else
            {
                Prompt.Warning(text: "修改失败");
            }
        }

        private void btnDelAccount_Click(object sender, EventArgs e)
        {
            int id = this.ID;
            string uid = this.DouyinUid;
            bool result = false;
            // An account without a UID is deleted by its ID through AccountDouYinBLL. An account
            // with a UID is deleted by that UID through TiktokAccountBLL.
            if (string.IsNullOrEmpty(uid))
            {
                result = new AccountDouYinBLL().DeleteData(id);
            }
            else
            {
                result = new TiktokAccountBLL().DeleteData(uid);
            }

            if (result)
            {
                Prompt.Success(text: "删除成功");
                if (patType == 1)
                {
                    // Unlike after a save, the list is reloaded without the nickname filter.
                    SenderControl.LoadData(ListModel);
                }
                else if (patType == 2)
                {
                    SenderControl1.LoadData(ListModel);
                }
                else if (patType == 3)
                {
                    ksSenderControl.LoadData(ListModel);
                }
                else if (patType == 4)
                {
                    SenderControlks.LoadData(ListModel);
                }

                // The form closes only after a successful delete, because the account it was
                // editing no longer exists. On failure it stays open.
                this.Close();
            }
            else
            {
                Prompt.Warning(text: "删除失败");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
