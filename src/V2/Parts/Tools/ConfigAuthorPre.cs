/*
 * 模板作者资料：选择头像并设置评论、粉丝、收藏权限，确定后把头像和设置写入用户目录 header 文件夹，
 * 再交给 isUpload 回调上传。临时凭证的有效期显示在窗口上。
 */
using System;
using System.IO;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Parts.Tools
{
    /// <summary>
    /// A modal form that builds all its controls in code and wires the two buttons in the
    /// constructor.
    /// </summary>
    public class ConfigAuthorPre : BaseModalForm
    {
        /// <summary>
        /// Called with "true" after the header files are written; a null callback is skipped.
        /// </summary>
        private readonly Action<string> isUpload;
        private readonly Label labExpiration = new Label { Name = "labExpiration", Location = new System.Drawing.Point(10, 70), Size = new System.Drawing.Size(300, 20) };
        private readonly MaterialTextBox2 txtHeader = new MaterialTextBox2 { Name = "txtHeader", Hint = "头像图片", Location = new System.Drawing.Point(10, 95), Size = new System.Drawing.Size(220, 32) };
        private readonly MaterialButton btnSelect = new MaterialButton { Name = "btnSelect", Text = "选择头像", Location = new System.Drawing.Point(240, 95), Size = new System.Drawing.Size(80, 32) };
        private readonly MaterialCheckbox chkComment = new MaterialCheckbox { Name = "chkComment", Text = "允许评论", Location = new System.Drawing.Point(10, 135), Size = new System.Drawing.Size(100, 30) };
        private readonly MaterialCheckbox chkFans = new MaterialCheckbox { Name = "chkFans", Text = "允许关注", Location = new System.Drawing.Point(110, 135), Size = new System.Drawing.Size(100, 30) };
        private readonly MaterialCheckbox chkFav = new MaterialCheckbox { Name = "chkFav", Text = "允许收藏", Location = new System.Drawing.Point(210, 135), Size = new System.Drawing.Size(100, 30) };
        private readonly MaterialButton btnOk = new MaterialButton { Name = "btnOk", Text = "确定上传", Location = new System.Drawing.Point(10, 175), Size = new System.Drawing.Size(150, 32) };

        /// <summary>
        /// These mirror the checkboxes directly, so a caller can preset them before showing the
        /// form and read them afterward.
        /// </summary>
        public bool IsComment { get => chkComment.Checked; set => chkComment.Checked = value; }
        public bool IsFans { get => chkFans.Checked; set => chkFans.Checked = value; }
        public bool IsFav { get => chkFav.Checked; set => chkFav.Checked = value; }

        public ConfigAuthorPre(string accessKeyId, string accessKeySecret, string securityToken, string expiration, Action<string> isUpload)
        {
            this.isUpload = isUpload;
            Name = "ConfigAuthorPre";
            FormTitle = "模板作者资料";
            ClientSize = new System.Drawing.Size(340, 220);
            // The expiration string is shown exactly as given, with no parsing.
            labExpiration.Text = $"上传凭证有效期至：{expiration}";
            Controls.AddRange(new Control[] { labExpiration, txtHeader, btnSelect, chkComment, chkFans, chkFav, btnOk });
            btnSelect.Click += btnSelect_Click;
            btnOk.Click += btnOk_Click;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "图片|*.png;*.jpg;*.jpeg" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtHeader.Text = dialog.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without an existing image file, an error is shown and the form stays open.
            if (!File.Exists(txtHeader.Text))
            {
                Message.Error("请先选择头像图片");
                return;
            }
            var headPath = Path.Combine(Configs.UserRootPath, "header");
            Directory.CreateDirectory(headPath);
            // Copied under the fixed name header plus the original extension, overwriting any file
            // of that name; for example, a.jpg becomes header\header.jpg.
            File.Copy(txtHeader.Text, Path.Combine(headPath, "header" + Path.GetExtension(txtHeader.Text)), true);
            // author.json holds the three current checkbox values under the names IsComment,
            // IsFans and IsFav, serialized by ToJson.
            File.WriteAllText(Path.Combine(headPath, "author.json"), new { IsComment, IsFans, IsFav }.ToJson());
            // The callback runs before DialogResult is set, so it executes while the form is still
            // open.
            isUpload?.Invoke("true");
            DialogResult = DialogResult.OK;
        }
    }
}
