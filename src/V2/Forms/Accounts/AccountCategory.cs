/*
 * Manages account categories in a modal form by loading all categories into the cached
 * CategoryList, showing each one as an AccountCategoryListTemplate item, and using a single name
 * and sort input pair for both adding and editing. Clicking an item's edit button fills the inputs
 * and stores that item's ID in editId, so the next button click updates that category instead of
 * adding one. Each save reloads the list and invokes OnDataChange so the opener can reload its own
 * data. Duplicate names are checked against CategoryList, so LoadListData must have run first,
 * which the Load handler does.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.BllLogic;
using TikTokHelper.Enitys;
using TikTokHelper.Utilitys;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.Parts.DouYin;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class AccountCategory : BaseModalForm
    {
        /// <summary>
        /// 添加成功后通知发送端修改数据
        /// </summary>
        public Action OnDataChange { get; set; }

        /// <summary>
        /// 抖音号模板集合
        /// </summary>
        List<AccountDouYinCategory> CategoryList = null;

        /// <summary>
        /// Zero means the form is in add mode, and a positive value is the ID of the category being
        /// edited. It is set by Items_EditEvent and reset to zero after a successful update.
        /// </summary>
        int editId = 0;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private MaterialButton btnAdd;
        private MaterialTextBox2 txtName;
        private MaterialLabel materialLabel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private MaterialTextBox2 txtSort;

        public AccountCategory()
        {
            InitializeComponent();
            // This runs after InitializeComponent so that it overrides the designer's setting and
            // turns off automatic scaling of the layout.
            this.AutoScaleMode = AutoScaleMode.None;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The name check is an exact, case-sensitive match against the list from the last
            // load. For example, if "A" exists with ID 3, editing ID 3 while keeping "A" passes,
            // but editing ID 5 and renaming it to "A" triggers the warning.
            var clist = CategoryList.Where(i => i.CName == txtName.Text).ToList();
            if (clist.Count > 0)
            {
                // In add mode, a name that already exists makes the method return without any
                // message.
                if (editId == 0) return;
                if (editId > 0)
                {
                    if (clist.Where(i => i.ID == editId).Count() == 0)
                    {
                        Prompt.Warning("班级名称已存在！");
                        return;
                    }
                }
            }

            if (editId > 0)
            {
                bool edit = new AccountDouYinCategoryBLL().UpdateModel(new AccountDouYinCategory
                {
                    ID = editId,
                    CName = txtName.Text,
                    Sort = Utils.ObjToInt(txtSort.Text)
                });
                if (edit)
                {
                    Prompt.Success("修改成功");
                    editId = 0;
                    // This puts the button back to add mode. After a failed update, editId stays
                    // set, so the next click retries the update.
                    btnAdd.Text = "添 加";
                }
                else
                {
                    Prompt.Warning("修改失败");
                }
            }
            else
            {
                bool add = new AccountDouYinCategoryBLL().AddModel(new AccountDouYinCategory
                {
                    CName = txtName.Text,
                    Sort = Utils.ObjToInt(txtSort.Text)
                }) > 0;
                if (add)
                {
                    Prompt.Success("添加成功");
                }
                else
                {
                    Prompt.Warning("添加失败");
                }
            }
            // The list is reloaded and OnDataChange is invoked after every attempt, whether it
            // succeeded or failed.
            LoadListData();
            //添加成功后让发送端进行数据重载
            if (OnDataChange != null) OnDataChange.Invoke();
        }

        private void AccountCategory_Load(object sender, EventArgs e)
        {
            LoadListData();
        }

        /// <summary>
        /// 载入班级列表数据
        /// </summary>
        public void LoadListData()
        {
            // The " 1=1" condition is always true, so no category is filtered out.
            System.Data.DataSet ds = new AccountDouYinCategoryBLL().GetCountList(500, 1, " 1=1");
            if (ds.IsOk())
            {
                this.CategoryList = ds.Tables[0].DataTableToList<AccountDouYinCategory>();
                BindListData(this.CategoryList);
            }
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        private void BindListData(List<AccountDouYinCategory> CategoryList)
        {
            this.flowLayoutPanel1.Controls.Clear();   //清理当前控件
            if (CategoryList != null)
            {
                foreach (var rj in CategoryList)
                {
                    //绑定控件
                    AccountCategoryListTemplate item = new AccountCategoryListTemplate();
                    item.Panel1.BackColor = Color.White;
                    item.btnDeleted.Text = "删除";
                    item.AccountCategory = rj;
                    item.lbName.Text = rj.CName;
                    item.lbSort.Text = $"排序：{rj.Sort}";
                    item.EditEvent += Items_EditEvent;
                    // Each lambda captures the item and row of its own iteration, so each delete
                    // button acts on its own category ID.
                    item.DeleteEvent += () => DeleteItem(item, rj.ID);
                    this.flowLayoutPanel1.Controls.Add(item);
                }
            }
        }

        private void Items_EditEvent(int id, int sort, string cname)
        {
            txtName.Text = cname;
            txtSort.Text = sort.ToString();
            editId = id;
            btnAdd.Text = "修 改";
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
