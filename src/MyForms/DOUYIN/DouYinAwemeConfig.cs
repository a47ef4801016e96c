/*
 * 账号的定时发布配置：显示右键所选账号的配置。
 */
using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    /// <summary>
    /// Shows the selected account's schedule configuration as read-only text that the caller fills
    /// in.
    /// </summary>
    public class DouYinAwemeConfig : MetroFormBase
    {
        /// <summary>
        /// Because the box is ReadOnly, its text changes only through rs_ScheduleCfg.
        /// </summary>
        private readonly TextBox txtScheduleCfg = new TextBox { Name = "txtScheduleCfg", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };

        /// <summary>
        /// 打开本窗口的账号页
        /// </summary>
        public AccountSetting AccountSetting { get; set; }

        /// <summary>
        /// A null value is stored as an empty string, so the getter never returns null.
        /// </summary>
        public string rs_ScheduleCfg
        {
            get { return this.txtScheduleCfg.Text; }
            set { this.txtScheduleCfg.Text = value ?? ""; }
        }

        public DouYinAwemeConfig()
        {
            this.Controls.Add(this.txtScheduleCfg);
            this.Name = "DouYinAwemeConfig";
            this.Text = "定时发布配置";
        }
    }
}
