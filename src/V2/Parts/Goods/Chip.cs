/*
 * 标签按钮：类目筛选用的小按钮，Tag 存放类目ID。
 */
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Parts.Goods
{
    public class Chip : MaterialButton
    {
        public Chip()
        {
            this.AutoSize = true;
            this.Type = MaterialButtonType.Outlined;
        }
    }
}
