/*
 * 批量设置选中账号的分类、备注名和弃用状态，保存到本地账号数据。
 * 分类选“全部分类”、备注名留空、弃用为半选时，对应字段不改。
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
    public class BatchCreateAccountForm : BaseModalForm
    {
        /// <summary>
        /// The accounts chosen on the page; the title shows how many.
        /// </summary>
        private readonly DouYinAccount[] accounts;
        private AccountCategoryCombox cbbCategory;
        private MaterialTextBox2 txtRemark;
        private MaterialCheckbox chkGiveUp;
        private MaterialButton btnSave;

        public BatchCreateAccountForm(DouYinAccount[] accounts)
        {
            this.accounts = accounts;
            this.FormTitle = $"批量设置（{accounts.Length}个账号）";
            this.ClientSize = new Size(340, 210);
            this.cbbCategory = new AccountCategoryCombox { Name = "cbbCategory", Location = new Point(20, 20), Size = new Size(300, 30) };
            this.cbbCategory.lableText.Text = "分类";
            this.txtRemark = new MaterialTextBox2 { Name = "txtRemark", Hint = "备注名", Location = new Point(20, 65), Size = new Size(300, 30) };
            // Three states: Indeterminate (the default) leaves the flag alone, Checked sets it and
            // Unchecked clears it.
            this.chkGiveUp = new MaterialCheckbox { Name = "chkGiveUp", Text = "弃用", ThreeState = true, CheckState = CheckState.Indeterminate, Location = new Point(20, 110), Size = new Size(300, 24) };
            this.btnSave = new MaterialButton { Name = "btnSave", Text = "保存", Location = new Point(20, 155), Size = new Size(100, 36) };
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.AddRange(new Control[] { cbbCategory, txtRemark, chkGiveUp, btnSave });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // All inputs are read once before the update, so every account gets the same values.
            var cateId = cbbCategory.CategoryId;
            var remark = txtRemark.Text.Trim();
            var giveUp = chkGiveUp.CheckState;
            var count = DouYinModel.UpdateAccounts(accounts.Select(a => a.Id), a =>
            {
                // 0 means "all categories", so the category is kept.
                if (cateId > 0) a.cate_id = cateId;
                // Trimmed first, so a blank or spaces-only remark leaves the old remark; this form
                // cannot clear a remark.
                if (remark.Length > 0) a.RemarkName = remark;
                if (giveUp != CheckState.Indeterminate) a.IsGiveUp = giveUp == CheckState.Checked;
            });
            // The count comes from UpdateAccounts, so it can be lower than the number chosen.
            MessageBox.Show($"已保存{count}个账号");
            // OK tells the caller that it should reload the list.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
