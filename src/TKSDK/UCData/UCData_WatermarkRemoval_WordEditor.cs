/*
 * 文字水印编辑：列出已添加的文字，可删除选中的文字（直接修改传入的集合）。
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.TKSDK.UCData
{
    public class UCData_WatermarkRemoval_WordEditor : UserControl
    {
        private readonly ListBox listWords = new ListBox { Name = "listWords", Dock = DockStyle.Fill };
        private readonly Button btnDelete = new Button { Name = "btnDelete", Text = "删除", Dock = DockStyle.Bottom };

        public UCData_WatermarkRemoval_WordEditor(Dictionary<string, JObject> textDic)
        {
            this.Controls.Add(listWords);
            this.Controls.Add(btnDelete);
            listWords.Items.AddRange(textDic.Keys.ToArray<object>());
            btnDelete.Click += (s, e) =>
            {
                if (listWords.SelectedItem == null) return;
                textDic.Remove((string)listWords.SelectedItem);
                listWords.Items.Remove(listWords.SelectedItem);
            };
        }
    }
}
