/*
 * 账号卡片：头像、昵称、抖音号、分类，详情区显示粉丝/获赞/作品/关注/任务数与检测结果。
 * 勾选框 btnSelected 供账号页批量操作；点击分类跳到账号页对应的分类标签。
 */
using MaterialSkin.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.Accounts
{
    public class AccountPart : MaterialCard
    {
        /// <summary>
        /// Set only through AccountInfo, so the card is redrawn every time the account changes.
        /// </summary>
        private DouYinAccount accountInfo;
        /// <summary>
        /// Public so the account page can read and set the tick for batch actions.
        /// </summary>
        public MaterialCheckbox btnSelected;
        private PictureBox picAvatar;
        private MaterialLabel labName;
        private MaterialLabel labAccountId;
        private LinkLabel linkCategory;
        private MaterialLabel labInfo;

        /// <summary>
        /// 账号页的标签页，点击分类时切换到 materialCate{分类编号}
        /// </summary>
        public MaterialTabControl TabPages { get; set; }

        /// <summary>
        /// 是否已检测过
        /// </summary>
        public bool IsCheckUpdate { get; private set; }

        /// <summary>
        /// Setting null leaves the old text on the card, because FillData returns early.
        /// </summary>
        public DouYinAccount AccountInfo
        {
            get => accountInfo;
            set
            {
                accountInfo = value;
                FillData();
            }
        }

        public AccountPart()
        {
            // Full height with details; HidenInfo switches between 150 and 76.
            this.Size = new Size(240, 150);
            this.BackColor = Color.White;
            this.picAvatar = new PictureBox { Name = "picAvatar", Location = new Point(8, 8), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Gainsboro };
            this.labName = new MaterialLabel { Name = "labName", Location = new Point(62, 8), Size = new Size(140, 20), AutoEllipsis = true };
            this.labAccountId = new MaterialLabel { Name = "labAccountId", Location = new Point(62, 30), Size = new Size(140, 20), AutoEllipsis = true };
            this.btnSelected = new MaterialCheckbox { Name = "btnSelected", Location = new Point(206, 6), Size = new Size(24, 24) };
            this.linkCategory = new LinkLabel { Name = "linkCategory", Location = new Point(62, 52), Size = new Size(160, 18) };
            this.labInfo = new MaterialLabel { Name = "labInfo", Location = new Point(8, 74), Size = new Size(224, 70) };
            this.linkCategory.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkCategory_LinkClicked);
            this.Controls.AddRange(new Control[] { picAvatar, labName, labAccountId, btnSelected, linkCategory, labInfo });
        }

        private void FillData()
        {
            var a = accountInfo;
            // With no account nothing is cleared; the previous text stays.
            if (a == null) return;
            // Example: name "Alice" with remark "main" shows "Alice(main)"; an empty remark shows
            // just "Alice".
            labName.Text = string.IsNullOrEmpty(a.RemarkName) ? a.AccountName : $"{a.AccountName}({a.RemarkName})";
            labAccountId.Text = $"抖音号:{a.AccountId}";
            // Shows only the category number, not its name; 0 or below shows "未分类".
            linkCategory.Text = a.cate_id > 0 ? $"分类{a.cate_id}" : "未分类";
            // A null CheckUpdateResult adds nothing, since the ?. gives null and null interpolates
            // as empty text.
            labInfo.Text = $"粉丝:{a.FansCount}  获赞:{a.DiggCount}\r\n作品:{a.AwemeCount}  关注:{a.FollowingCount}\r\n任务:{a.TaskCount}  {(a.IsGiveUp ? "已弃用" : "")} {a.CheckUpdateResult?.DisplayString}";
            // An empty avatar keeps whatever image was loaded before.
            if (!string.IsNullOrEmpty(a.Avatar)) picAvatar.ImageLocation = a.Avatar;
        }

        /// <summary>
        /// 显示或隐藏详情区
        /// </summary>
        public void HidenInfo(bool show)
        {
            labInfo.Visible = show;
            // 76 keeps the top rows visible: the category link ends at 52 + 18 = 70, plus a small
            // margin.
            this.Height = show ? 150 : 76;
        }

        /// <summary>
        /// 检测账号：账号仍在本地账号数据里即为检测完成，结果存回数据文件并显示在卡片上
        /// </summary>
        public void CheckUpdate()
        {
            // Marked as checked before the update, whatever its outcome.
            IsCheckUpdate = true;
            var result = new AccountCheckResult();
            // UserName is only set inside the callback, so if it never runs for this Id, or the
            // nickname is empty, the result reads "检测失败".
            DouYinModel.UpdateAccounts(new[] { accountInfo.Id }, a =>
            {
                result.UserName = a.AccountNickName;
                a.CheckUpdateResult = result;
            });
            result.DisplayString = string.IsNullOrEmpty(result.UserName) ? "检测失败" : "检测完成";
            // The card's own account object also gets the result, so FillData can show it.
            accountInfo.CheckUpdateResult = result;
            FillData();
        }

        private void linkCategory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No tab control, or no tab named for the category (e.g. cate_id 0), leaves the
            // selection as it is.
            var tab = TabPages?.TabPages.Find($"materialCate{accountInfo.cate_id}", false).FirstOrDefault();
            if (tab != null) TabPages.SelectedTab = tab;
        }
    }
}
