/*
 * An account settings panel where the user picks a video folder and a .txt title file, chooses a
 * category and saves all three against the account named in labAccountName. Load fills the
 * category list, the two pick buttons write their results into the text boxes, and the save tile
 * checks that both paths are filled before calling AccountHelper.SaveOrUpdateAccountConfig.
 */
using GreenChannel_Exe.Utils;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.DOUYIN;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.DOUYIN
{
    public class AccountConfig : MetroControlBase
    {
        private IContainer components;
        private MetroLabel labAccountName;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel3;
        private MetroTextBox txtVideoFolder;
        private MetroTextBox txtTitleFolder;
        private MetroButton btnSelectVideoFolder;
        private MetroButton btnSelectTItleFile;
        private MetroTile btnSaveConfig;
        private MetroLabel labDouyinName;
        private MetroLabel metroLabel1;
        private MetroComboBox cbbVideoCategory;

        public AccountConfig()
        {
            InitializeComponent();
        }

        private void AccountConfig_Load(object sender, EventArgs e)
        {
// The first entry is saved as an empty category (see the save handler), so it must stay at index
// 0.
cbbVideoCategory.Items.Add("无");
cbbVideoCategory.Items.Add("美颜");
cbbVideoCategory.Items.Add("搞笑");
cbbVideoCategory.Items.Add("体育");
cbbVideoCategory.Items.Add("影视娱乐");
cbbVideoCategory.Items.Add("游戏");
cbbVideoCategory.Items.Add("其他");
        }

        /// <summary>
        /// 选取视频文件夹事件。
        /// </summary>
        private void btnSelectVideoFolder_Click(object sender, EventArgs e)
        {
// folderPath is used only when the dialog reports success, so cancelling leaves the text box
// unchanged.
var bRet = FileHelper.SelectFolderDialog(out string folderPath);
if (bRet)
{
txtVideoFolder.Text = folderPath;
}
        }

        /// <summary>
        /// 选取标题文件事件
        /// </summary>
        private void btnSelectTItleFile_Click(object sender, EventArgs e)
        {
var bRet = FileHelper.SelectFile("文本文档|*.txt", out string filePath);
if (bRet == true)
{
// A chosen file also swaps the button image to folder_check32 as a visual marker.
btnSelectTItleFile.Image = global::TikTokHelper.Properties.Resources.folder_check32;
txtTitleFolder.Text = filePath;
}
        }

        /// <summary>
        /// 保存账户配置
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
// The account key is the label's trimmed text, so the label must already hold the account name.
var accountName = labAccountName.Text.Trim();

// 检查数据输入是否正确
if (txtVideoFolder.Text.Trim() == "")
{
MyMessageBox.ShowErrorTip("请选择原创视频文件夹!");
return;
}

if (txtTitleFolder.Text.Trim() == "")
{
MyMessageBox.ShowErrorTip("请选择视频标题文件夹!");
return;
}


// No selection and index 0 both yield an empty string; any other choice saves that item's text,
// e.g. index 2 saves the third entry.
var category = cbbVideoCategory.SelectedItem == null ? "" : cbbVideoCategory.SelectedIndex == 0 ? "" : cbbVideoCategory.SelectedItem.ToObj<string>();
// Both paths are trimmed before saving, and this handler does not check that they exist.
AccountHelper.SaveOrUpdateAccountConfig(accountName, txtVideoFolder.Text.Trim(), txtTitleFolder.Text.Trim(), category);
MyMessageBox.ShowSuccessTip("配置已经保存！");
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
            labAccountName = new MetroLabel();
            metroLabel2 = new MetroLabel();
            metroLabel3 = new MetroLabel();
            txtVideoFolder = new MetroTextBox();
            txtTitleFolder = new MetroTextBox();
            btnSelectVideoFolder = new MetroButton();
            btnSelectTItleFile = new MetroButton();
            btnSaveConfig = new MetroTile();
            labDouyinName = new MetroLabel();
            metroLabel1 = new MetroLabel();
            cbbVideoCategory = new MetroComboBox();
            SuspendLayout();

            labAccountName.Name = "labAccountName";
            metroLabel2.Name = "metroLabel2";
            metroLabel3.Name = "metroLabel3";
            txtVideoFolder.Name = "txtVideoFolder";
            txtTitleFolder.Name = "txtTitleFolder";

            btnSelectVideoFolder.Name = "btnSelectVideoFolder";
            btnSelectVideoFolder.Click += btnSelectVideoFolder_Click;

            btnSelectTItleFile.Name = "btnSelectTItleFile";
            btnSelectTItleFile.Click += btnSelectTItleFile_Click;

            btnSaveConfig.Name = "btnSaveConfig";
            btnSaveConfig.Click += btnSaveConfig_Click;

            labDouyinName.Name = "labDouyinName";
            metroLabel1.Name = "metroLabel1";
            cbbVideoCategory.Name = "cbbVideoCategory";

            Controls.Add(labAccountName);
            Controls.Add(metroLabel2);
            Controls.Add(metroLabel3);
            Controls.Add(txtVideoFolder);
            Controls.Add(txtTitleFolder);
            Controls.Add(btnSelectVideoFolder);
            Controls.Add(btnSelectTItleFile);
            Controls.Add(btnSaveConfig);
            Controls.Add(labDouyinName);
            Controls.Add(metroLabel1);
            Controls.Add(cbbVideoCategory);
            Name = "AccountConfig";
            Load += AccountConfig_Load;
            ResumeLayout(false);
        }
    }
}
