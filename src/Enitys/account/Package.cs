/*
 * 一套主题的保存项：主题名、明暗模式、强调色、三种主色和四种文字色。
 */
namespace TikTokHelper.Enitys.account
{
    public class Package
    {
        public string themes { get; set; }

        public string ThemeMode { get; set; }

        public string AccentColor { get; set; }

        public string DarkPrimary { get; set; }

        public string LightPrimary { get; set; }

        public string Primary { get; set; }

        public string DarkText { get; set; }

        public string LightText { get; set; }

        public string DarkTextTranslucent { get; set; }

        public string LightTextTranslucent { get; set; }
    }
}
