/*
 * 账号与账号分类的本地数据操作（JsonDb 的账号文件与分类文件）。查询条件沿用 SQL 的 where 片段，
 * 由 DataTable.Select 在本地记录上求值（支持 =、LIKE、AND/OR 等）。
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.V2;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.BllLogic
{
    /// <summary>
    /// 账号分类
    /// </summary>
    public class AccountDouYinCategoryBLL
    {
        /// <summary>
        /// 新增分类，返回新编号
        /// </summary>
        public int AddModel(AccountDouYinCategory model)
        {
            // Category and account edits load a list from JsonDb, change it in memory, and save
            // the whole list back. When nothing matched they return false and write nothing.
            // Account configuration updates go through DouYinModel.UpdateAccounts, selected either
            // by Douyin UID or by numeric id, and succeed when it reports at least one changed
            // account. GetCountList copies the categories into a DataTable so that the caller's
            // where text is evaluated by DataTable.Select, then sorts and pages the rows.
            var list = JsonDb.CategoryDb;
            // The next id is the current maximum plus one, or 1 for an empty list. With ids 1, 2
            // and 5 the new id is 6, and after 6 is deleted the next add gets 6 again.
            model.ID = list.Count == 0 ? 1 : list.Max(c => c.ID) + 1;
            list.Add(model);
            JsonDb.SaveCategories(list);
            return model.ID;
        }

        public bool UpdateModel(AccountDouYinCategory model)
        {
            var list = JsonDb.CategoryDb;
            var item = list.FirstOrDefault(c => c.ID == model.ID);
            if (item == null) return false;
            // Only the name and sort order are copied, so the stored ID never changes here.
            item.CName = model.CName;
            item.Sort = model.Sort;
            JsonDb.SaveCategories(list);
            return true;
        }

        public bool DeleteModel(int id)
        {
            var list = JsonDb.CategoryDb;
            // RemoveAll drops every category with this id, including duplicates.
            if (list.RemoveAll(c => c.ID == id) == 0) return false;
            JsonDb.SaveCategories(list);
            return true;
        }

        /// <summary>
        /// 按条件取一页分类（按排序号、编号）
        /// </summary>
        public System.Data.DataSet GetCountList(int size, int page, string where)
        {
            var table = new DataTable("AccountDouYinCategory");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("CName", typeof(string));
            table.Columns.Add("Sort", typeof(int));
            JsonDb.CategoryDb.ForEach(c => table.Rows.Add(c.ID, c.CName, c.Sort));
            // Clone copies only the schema, so result starts empty with the same columns.
            var result = table.Clone();
            // A page below 1 counts as page 1. Page 3 with size 10 skips 20 rows and takes the
            // next 10. An empty or null filter selects every row.
            foreach (var row in table.Select(where, "Sort ASC, ID ASC").Skip((Math.Max(page, 1) - 1) * size).Take(size))
                result.ImportRow(row);
            var ds = new System.Data.DataSet();
            ds.Tables.Add(result);
            return ds;
        }
    }

    /// <summary>
    /// 账号（按抖音号）
    /// </summary>
    public class TiktokAccountBLL
    {
        public bool UpdateConfig(string videoFolder, string titleFile, string remark, string uid, int id)
        {
            if (string.IsNullOrEmpty(uid)) return false;
            // Every account sharing this UID is updated, and id is ignored. An empty UID returns
            // false before any lookup.
            return DouYinModel.UpdateAccounts(DouYinModel.SelectAllAccountList().Where(a => a.DouYinUID == uid).Select(a => a.Id),
                a => { a.Video_DefaultDir = videoFolder; a.TitleFile = titleFile; a.RemarkName = remark; }) > 0;
        }

        public bool DeleteData(string uid)
        {
            var list = JsonDb.AccountsDb;
            // Removes every account with this UID. An empty UID returns false without saving.
            if (string.IsNullOrEmpty(uid) || list.RemoveAll(a => a.DouYinUID == uid) == 0) return false;
            JsonDb.SaveAccounts(list);
            return true;
        }
    }

    /// <summary>
    /// 账号（按编号）
    /// </summary>
    public class KSAccountBLL
    {
        public bool UpdateConfig(string videoFolder, string titleFile, string remark, string uid, int id)
        {
            // Selects by id only, so uid is ignored here.
            return DouYinModel.UpdateAccounts(new[] { id },
                a => { a.Video_DefaultDir = videoFolder; a.TitleFile = titleFile; a.RemarkName = remark; }) > 0;
        }
    }

    /// <summary>
    /// 账号配置与分类
    /// </summary>
    public class AccountDouYinBLL
    {
        public bool UpdateConfig(int id, string videoFolder, string titleFile, string remark, string uid, int category)
        {
            // The same update as the others, plus the category assignment.
            return DouYinModel.UpdateAccounts(new[] { id },
                a => { a.Video_DefaultDir = videoFolder; a.TitleFile = titleFile; a.RemarkName = remark; a.cate_id = category; }) > 0;
        }

        public bool DeleteData(int id)
        {
            var list = JsonDb.AccountsDb;
            // Removes every account with this id and saves only when at least one was removed.
            if (list.RemoveAll(a => a.Id == id) == 0) return false;
            JsonDb.SaveAccounts(list);
            return true;
        }
    }
}
