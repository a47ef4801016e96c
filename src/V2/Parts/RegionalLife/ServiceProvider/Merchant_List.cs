/*
 * 服务商门店列表：表格绑定 LocalServiceAPI.TuanDatas，每行的“素材”“删除”按钮把门店交给 OpenMaterial / DeleteItem。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.LocalServicesCrawler;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public class Merchant_List : UserControl
    {
        /// <summary>
        /// 已选的推广门店
        /// </summary>
        public List<ServicePoi> WeChatPOI = new List<ServicePoi>();

        /// <summary>
        /// 删除门店（门店 id）
        /// </summary>
        public Action<string> DeleteItem;

        /// <summary>
        /// 打开门店素材（门店 id、门店名称）
        /// </summary>
        public Action<string, string> OpenMaterial;

        private readonly DataGridView gvMerchant;

        public Merchant_List()
        {
            // Column generation is off, so only the six columns below appear. Because the grid is
            // read-only and has no new-row line, each row index points at an existing item.
            gvMerchant = new DataGridView
            {
                Name = "gvMerchant",
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            gvMerchant.Columns.Add(new DataGridViewTextBoxColumn { Name = "poi_id", DataPropertyName = "poi_id", HeaderText = "门店ID" });
            gvMerchant.Columns.Add(new DataGridViewTextBoxColumn { Name = "poi_name", DataPropertyName = "poi_name", HeaderText = "门店名称", Width = 200 });
            gvMerchant.Columns.Add(new DataGridViewTextBoxColumn { Name = "address", DataPropertyName = "address", HeaderText = "地址", Width = 200 });
            gvMerchant.Columns.Add(new DataGridViewTextBoxColumn { Name = "city", DataPropertyName = "city", HeaderText = "城市" });
            // UseColumnTextForButtonValue shows the fixed column text on every row instead of a
            // bound value.
            gvMerchant.Columns.Add(new DataGridViewButtonColumn { Name = "btnMaterial", HeaderText = "素材", Text = "素材", UseColumnTextForButtonValue = true });
            gvMerchant.Columns.Add(new DataGridViewButtonColumn { Name = "btnDelete", HeaderText = "删除", Text = "删除", UseColumnTextForButtonValue = true });
            // The grid binds straight to the shared list, and the click handler reads that same
            // list by row index.
            gvMerchant.DataSource = LocalServiceAPI.TuanDatas;
            gvMerchant.CellContentClick += gvMerchant_CellContentClick;
            this.Controls.Add(gvMerchant);
        }

        private void gvMerchant_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come in with row -1 and are ignored, and the upper bound guards
            // against a row past the list's end. The row index is used directly as the list index,
            // which only holds while the grid shows the list unsorted, in its own order.
            if (e.RowIndex < 0 || e.RowIndex >= LocalServiceAPI.TuanDatas.Count) return;
            var poi = LocalServiceAPI.TuanDatas[e.RowIndex];
            var column = gvMerchant.Columns[e.ColumnIndex].Name;
            // The column is matched by name, so clicks on text columns do nothing, and an unset
            // callback is skipped.
            if (column == "btnDelete") DeleteItem?.Invoke(poi.poi_id);
            else if (column == "btnMaterial") OpenMaterial?.Invoke(poi.poi_id, poi.poi_name);
        }
    }

    /// <summary>
    /// 开店步骤（商家推广二维码）
    /// </summary>
    public class _ShopSteps : UserControl
    {
        /// <summary>
        /// 是否已关注
        /// </summary>
        public bool hasFollow;

        /// <summary>
        /// This only stores the follow state in hasFollow; nothing else is updated.
        /// </summary>
        public void GetShopStep(bool follow)
        {
            this.hasFollow = follow;
        }
    }
}
