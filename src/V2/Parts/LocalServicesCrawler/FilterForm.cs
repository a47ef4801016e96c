/*
 * 删除门店确认：显示门店，确认后把它记为 LocalServiceAPI.CurrentPoi_TuanItemRequestOption.DelPoi 并返回 OK。
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Parts.LocalServicesCrawler
{
    public class FilterForm : Form
    {
        private readonly ServicePoi poi;

        public FilterForm(string title, string tip, string poiId)
        {
            poi = LocalServiceAPI.TuanDatas.FirstOrDefault(p => p.poi_id == poiId);
            this.Text = string.IsNullOrEmpty(title) ? "删除门店" : title;
            this.Size = new System.Drawing.Size(420, 180);
            this.StartPosition = FormStartPosition.CenterParent;
            var label = new MaterialLabel { Name = "labPoi", Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(370, 40),
                Text = string.IsNullOrEmpty(tip) ? "确定删除门店：" + (poi?.poi_name ?? poiId) + "？" : tip };
            var btnOk = new MaterialButton { Name = "btnOk", Text = "确定", Location = new System.Drawing.Point(200, 80), Size = new System.Drawing.Size(80, 32) };
            var btnCancel = new MaterialButton { Name = "btnCancel", Text = "取消", Location = new System.Drawing.Point(300, 80), Size = new System.Drawing.Size(80, 32), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            this.Controls.AddRange(new Control[] { label, btnOk, btnCancel });
            this.CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            LocalServiceAPI.CurrentPoi_TuanItemRequestOption.DelPoi = poi;
            this.DialogResult = DialogResult.OK;
        }
    }
}
