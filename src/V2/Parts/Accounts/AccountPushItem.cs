/*
 * 快手/视频号账号页的账号卡片：昵称、粉丝数、作品数、最近登录时间，勾选框（鼠标移入或批量模式时显示），
 * “设置”打开账号配置，“详情”打开账号的完整卡片（素材计数、作品查询、刷新资料等），“上传”交给页面处理。
 * 列表模式只留昵称一行。
 */
using MaterialSkin.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Forms.Accounts;

namespace TikTokHelper.V2.Parts.Accounts
{
    public class AccountPushItem : UserControl
    {
        private DouYinAccount account;
        private readonly MaterialCheckbox chkSelect;
        private readonly MaterialLabel labName;
        private readonly MaterialLabel labInfo;
        private readonly MaterialButton btnEdit;
        private readonly MaterialButton btnUpload;
        private readonly MaterialButton btnDetail;
        /// <summary>
        /// While true, CloseCheckButton keeps the checkbox visible even when it is unticked.
        /// </summary>
        private bool pushMode;

        /// <summary>
        /// 勾选后触发（CheckStatus 为新状态）
        /// </summary>
        public event Action<AccountPushItem> OnSelectClick;
        /// <summary>
        /// 账号配置保存或删除后触发 (mainUserId, 账号)
        /// </summary>
        public event Action<string, DouYinAccount> OnBtnEdit;
        /// <summary>
        /// Passes the account's mainUserId, or null when no account has been set.
        /// </summary>
        public event Action<string> OnUploadVideo;
        /// <summary>
        /// 鼠标移入(true)/移出(false)
        /// </summary>
        public event Action<bool> OnMouseMove;

        /// <summary>
        /// 所在的面板
        /// </summary>
        public Control ParentObj { get; set; }

        public AccountPushItem()
        {
            // Hidden at first; the page shows it on hover through CheckButtonShow, or it shows
            // when ticked.
            chkSelect = new MaterialCheckbox { Name = "chkSelect", Location = new Point(4, 4), Size = new Size(30, 30), Visible = false };
            labName = new MaterialLabel { Name = "labName", Location = new Point(36, 8), Size = new Size(200, 24) };
            labInfo = new MaterialLabel { Name = "labInfo", Location = new Point(36, 36), Size = new Size(200, 48) };
            btnEdit = new MaterialButton { Name = "btnEdit", Text = "设置", Location = new Point(36, 88), Size = new Size(64, 32) };
            btnUpload = new MaterialButton { Name = "btnUpload", Text = "上传", Location = new Point(110, 88), Size = new Size(64, 32) };
            btnDetail = new MaterialButton { Name = "btnDetail", Text = "详情", Location = new Point(184, 88), Size = new Size(60, 32) };
            btnDetail.Click += btnDetail_Click;
            // Fires on every change, including one made in code through CheckStatus.
            chkSelect.CheckedChanged += (s, e) => OnSelectClick?.Invoke(this);
            btnEdit.Click += btnEdit_Click;
            btnUpload.Click += (s, e) => OnUploadVideo?.Invoke(account?.mainUserId);
            Controls.AddRange(new Control[] { chkSelect, labName, labInfo, btnEdit, btnUpload, btnDetail });
            // Child controls get their own MouseEnter, so hovering over a button still counts as
            // being over the card.
            foreach (Control c in Controls) c.MouseEnter += (s, e) => OnMouseMove?.Invoke(true);
            MouseEnter += (s, e) => OnMouseMove?.Invoke(true);
            // Moving from the card onto a child raises the card's MouseLeave; the cursor check
            // stops that from being reported as leaving.
            MouseLeave += (s, e) => { if (!ClientRectangle.Contains(PointToClient(Cursor.Position))) OnMouseMove?.Invoke(false); };
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(250, 126);
        }

        /// <summary>
        /// Value must not be null; the setter reads its fields straight away.
        /// </summary>
        public DouYinAccount Account
        {
            get => account;
            set
            {
                account = value;
                labName.Text = value.accountName;
                // St "0" shows "正常"; any other value, null included, shows "已弃用".
                labInfo.Text = $"粉丝 {value.Fans}  作品 {value.VideoCount}\r\n{(value.St == "0" ? "正常" : "已弃用")} {value.LastLoginTime}";
            }
        }

        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool CheckStatus
        {
            get => chkSelect.Checked;
            set
            {
                // Ticking also shows the box; unticking does not hide it, which is left to
                // CloseCheckButton.
                chkSelect.Checked = value;
                if (value) chkSelect.Visible = true;
            }
        }

        /// <summary>
        /// Shows the box without ticking it, e.g. while the mouse is over the card.
        /// </summary>
        public void CheckButtonShow() => chkSelect.Visible = true;

        /// <summary>
        /// 隐藏勾选框（批量模式或已勾选时保留）
        /// </summary>
        public void CloseCheckButton() => chkSelect.Visible = pushMode || chkSelect.Checked;

        /// <summary>
        /// 批量模式：一直显示勾选框
        /// </summary>
        public void SetPushMode(bool on)
        {
            // The flag is set first because CloseCheckButton reads it; turning the mode off hides
            // unticked boxes.
            pushMode = on;
            CloseCheckButton();
        }

        /// <summary>
        /// 列表模式只显示昵称一行
        /// </summary>
        public void SetListMode(bool listMode)
        {
            // The chained assignment sets all four to the same visibility; 40 px leaves just the
            // name row (8 + 24 = 32).
            labInfo.Visible = btnEdit.Visible = btnUpload.Visible = btnDetail.Visible = !listMode;
            Height = listMode ? 40 : 126;
        }

        /// <summary>
        /// 账号详情：抖音账号卡片（登录信息取自本地账号）与账号行
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // The modal form and all its controls are disposed when it closes.
            using (var form = new BaseForm { Name = "AccountDetailForm", Text = account.accountName, ClientSize = new Size(940, 190) })
            {
                var card = new DouYin.AccountListTemplate { Id = account.Id, ImgUrl = account.Avatar, RemarkName = account.RemarkName, ckDouYinUID = account.DouYinUID, Dock = DockStyle.Top };
                card.DisplayName = account.AccountNickName;
                var row = new DouYin.KSAccountListTemplate { Id = account.Id, Dock = DockStyle.Top };
                // Both controls dock to the top; the one added last is docked first, so the card
                // sits above the row.
                form.Controls.Add(row);
                form.Controls.Add(card);
                // The row is filled after both are on the form.
                row.LoadData(null);
                form.ShowDialog(FindForm());
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Filled from the current account, so the dialog opens on its saved settings.
            using (var config = new AccountConfig
            {
                ID = account.Id,
                DouyinUid = account.DouYinUID,
                AccountNickName = account.AccountNickName,
                VideoFolder = account.Video_DefaultDir,
                TitleFile = account.TitleFile,
                RemarkName = account.RemarkName,
                AccountCategory = account.cate_id,
            })
            {
                config.ShowDialog(FindForm());
            }
            // Raised after the dialog closes whether it was saved, deleted or cancelled, so
            // handlers should reload the account themselves.
            OnBtnEdit?.Invoke(account.mainUserId, account);
        }
    }
}
