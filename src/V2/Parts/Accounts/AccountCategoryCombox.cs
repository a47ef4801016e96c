/*
 * 账号分类选择：左边说明文字，右边分类下拉框，最右“分类管理”按钮打开账号分类窗体。分类为固定的 1-14，
 * 0 表示全部分类；名称取自分类数据里同编号的分类（没有时为“分类N”），每项后面带本地账号数据里该分类的账号数。
 */
using MaterialSkin.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.Accounts
{
    public class AccountCategoryCombox : UserControl
    {
        /// <summary>
        /// 分类个数
        /// </summary>
        public const int CategoryCount = 14;

        public MaterialLabel lableText;
        private MaterialComboBox comboCategory;
        public MaterialButton btnManage;

        public delegate void AccountCategoryChange();

        /// <summary>
        /// 选中的分类改变
        /// </summary>
        public event AccountCategoryChange ChangeEvent;

        public AccountCategoryCombox()
        {
            // AutoSize is off so the fixed width of 90 holds and the combo always starts at the
            // same place.
            this.lableText = new MaterialLabel { Name = "lableText", Text = "分类", Dock = DockStyle.Left, AutoSize = false, Width = 90, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            this.comboCategory = new MaterialComboBox { Name = "comboCategory", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            this.btnManage = new MaterialButton { Name = "btnManage", Text = "分类管理", Dock = DockStyle.Right, AutoSize = false, Width = 80 };
            // Every selection change is forwarded, including the one made when LoadData restores
            // the previous selection.
            this.comboCategory.SelectedIndexChanged += (s, e) => ChangeEvent?.Invoke();
            this.btnManage.Click += (s, e) =>
            {
                // OnDataChange is LoadData, so names and counts are rebuilt when the category
                // dialog reports a change; the dialog is modal and disposed on close.
                using (var form = new V2.Forms.Accounts.AccountCategory { OnDataChange = LoadData })
                    form.ShowDialog(FindForm());
            };
            // The Fill control is added first and the docked-side controls after it, so the label
            // and button claim their edges first and the combo gets the space left between them.
            this.Controls.Add(this.comboCategory);
            this.Controls.Add(this.btnManage);
            this.Controls.Add(this.lableText);
            this.Size = new System.Drawing.Size(340, 30);
            // Filling at construction makes index 0 ("all") selected, so CategoryId reads 0
            // straight away.
            LoadData();
        }

        /// <summary>
        /// 本地全部账号
        /// </summary>
        public List<DouYinAccount> cateAccounts => DouYinModel.SelectAllAccountList();

        /// <summary>
        /// 选中的分类编号，0 为全部分类
        /// </summary>
        public int CategoryId
        {
            // Item i is always category i (item 0 is "all"), so the index is the id; no selection
            // (-1) reads as 0.
            get => comboCategory.SelectedIndex < 0 ? 0 : comboCategory.SelectedIndex;
            // Values outside 0..14, e.g. 15 or -3, select "all" instead of throwing.
            set => comboCategory.SelectedIndex = value >= 0 && value <= CategoryCount ? value : 0;
        }

        /// <summary>
        /// 选中的分类编号（同 CategoryId）
        /// </summary>
        public int SelectedId
        {
            get => CategoryId;
            set => CategoryId = value;
        }

        /// <summary>
        /// 选中的分类（AccountCate）
        /// </summary>
        public object SelectedItem => comboCategory.SelectedItem;

        /// <summary>
        /// 选中的分类编号（文本）
        /// </summary>
        public string SelectedValue
        {
            get => CategoryId.ToString();
            // Text that is not a number, e.g. "abc", selects "all".
            set => CategoryId = int.TryParse(value, out var id) ? id : 0;
        }

        /// <summary>
        /// 重新统计各分类的账号数
        /// </summary>
        public void LoadData()
        {
            // Saved before Items.Clear drops the selection, then restored at the end.
            var selected = CategoryId;
            // Counts accounts per cate_id; accounts whose id is outside 1..14 still count in the
            // "all" total. Example: cate_ids 0, 3, 3 give "all" 3, category 3 shows 2, the others
            // 0.
            var counts = cateAccounts.GroupBy(a => a.cate_id).ToDictionary(g => g.Key, g => g.Count());
            // Duplicate category IDs in the category data make ToDictionary throw.
            var names = JsonDb.CategoryDb.ToDictionary(c => c.ID, c => c.CName);
            comboCategory.Items.Clear();
            comboCategory.Items.Add(new AccountCate { cateId = 0, cateName = $"全部分类({counts.Values.Sum()})" });
            for (var i = 1; i <= CategoryCount; i++)
            {
                // A category without stored data is shown as "分类N", e.g. "分类5".
                var name = names.TryGetValue(i, out var cname) ? cname : $"分类{i}";
                comboCategory.Items.Add(new AccountCate { cateId = i, cateName = $"{name}({(counts.TryGetValue(i, out var n) ? n : 0)})" });
            }
            // Because the list always has the same 15 items, the same id is selected again after a
            // reload.
            CategoryId = selected;
        }
    }
}
