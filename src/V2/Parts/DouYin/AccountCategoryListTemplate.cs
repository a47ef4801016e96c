/*
 * 账号分类列表的一项：名称、排序号，修改与删除按钮。
 */
using MaterialSkin.Controls;
using System;
using System.Windows.Forms;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Parts.DouYin
{
    /// <summary>
    /// One row of the category list. The row only displays the category and raises events, so the
    /// parent must set AccountCategory and handle EditEvent and DeleteEvent itself.
    /// </summary>
    public class AccountCategoryListTemplate : UserControl
    {
        public Panel Panel1;
        public MaterialLabel lbName;
        public MaterialLabel lbSort;
        public MaterialButton btnEdit;
        public MaterialButton btnDeleted;

        /// <summary>
        /// 此项对应的分类
        /// </summary>
        public AccountDouYinCategory AccountCategory { get; set; }

        /// <summary>
        /// EditEvent passes the category's ID, Sort and CName in that order. DeleteEvent carries no
        /// arguments, so its handler must already know which row raised it.
        /// </summary>
        public event Action<int, int, string> EditEvent;
        public event Action DeleteEvent;

        public AccountCategoryListTemplate()
        {
            // Child controls sit at fixed pixel positions inside the 400x44 row: name at x 6, sort
            // at 170, edit at 256 and delete at 326.
            Panel1 = new Panel { Name = "Panel1", Dock = DockStyle.Fill };
            lbName = new MaterialLabel { Name = "lbName", Location = new System.Drawing.Point(6, 10), Size = new System.Drawing.Size(160, 24) };
            lbSort = new MaterialLabel { Name = "lbSort", Location = new System.Drawing.Point(170, 10), Size = new System.Drawing.Size(80, 24) };
            btnEdit = new MaterialButton { Name = "btnEdit", Text = "修改", Location = new System.Drawing.Point(256, 4), Size = new System.Drawing.Size(64, 36) };
            btnDeleted = new MaterialButton { Name = "btnDeleted", Text = "删除", Location = new System.Drawing.Point(326, 4), Size = new System.Drawing.Size(64, 36) };
            // AccountCategory is read when the button is clicked, not when the handler is
            // attached, so it only has to be assigned before the first click.
            btnEdit.Click += (s, e) => EditEvent?.Invoke(AccountCategory.ID, AccountCategory.Sort, AccountCategory.CName);
            btnDeleted.Click += (s, e) => DeleteEvent?.Invoke();
            Panel1.Controls.AddRange(new Control[] { lbName, lbSort, btnEdit, btnDeleted });
            Controls.Add(Panel1);
            Size = new System.Drawing.Size(400, 44);
        }
    }
}
