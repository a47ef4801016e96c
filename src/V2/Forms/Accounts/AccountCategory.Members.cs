/*
 * 删除一个分类：删掉本地记录与它的列表项，再通知打开者重载。
 */
using TikTokHelper.BllLogic;
using TikTokHelper.V2.Parts.DouYin;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class AccountCategory
    {
        private void DeleteItem(AccountCategoryListTemplate item, int id)
        {
            // When DeleteModel reports failure, the list and the edit state are left untouched.
            if (!new AccountDouYinCategoryBLL().DeleteModel(id)) return;
            // If the deleted category was being edited, the form leaves edit mode and the button
            // goes back to adding.
            if (editId == id)
            {
                editId = 0;
                btnAdd.Text = "添 加";
            }
            this.flowLayoutPanel1.Controls.Remove(item);
            // Removing a control does not dispose it, so the item is disposed explicitly before
            // the list is reloaded and the listeners are told.
            item.Dispose();
            LoadListData();
            OnDataChange?.Invoke();
        }
    }
}
