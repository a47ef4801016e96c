/*
 * 模板的一个场景行：场景名称和说明，FatherControl 指向所在的模板创建窗体。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Video
{
    /// <summary>
    /// A fixed 410x30 row holding one 400-wide box; Submit reads txtSceneDesc from each row
    /// directly.
    /// </summary>
    public class VideoTemplateCreator_Item : UserControl
    {
        public VideoTemplateCreator FatherControl { get; set; }
        public TextBox txtSceneDesc = new TextBox { Name = "txtSceneDesc", Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(400, 23) };

        public VideoTemplateCreator_Item()
        {
            this.Name = "VideoTemplateCreator_Item";
            this.Size = new System.Drawing.Size(410, 30);
            this.Controls.Add(txtSceneDesc);
        }
    }
}
