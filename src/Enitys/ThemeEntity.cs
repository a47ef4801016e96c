/*
 * ThemeEntity records each MaterialSkin setting: the light or dark mode, three primary shades, the
 * accent and the text shade. ThemeData pairs those settings with the ColorScheme object itself.
 */
using MaterialSkin;
using static MaterialSkin.MaterialSkinManager;

namespace TikTokHelper.Enitys
{
    class ThemeEntity
    {
        public Themes Theme { get; set; }
        public Primary PrimaryX { get; set; }
        public Primary DarkPrimaryX { get; set; }
        public Primary LightPrimaryX { get; set; }
        public Accent AccentX { get; set; }
        public TextShade TextColorX { get; set; }
    }
    class ThemeData
    {
        public ThemeEntity ThemeEntity { get; set; }
        public ColorScheme ColorScheme { get; set; }

        /// <summary>
        /// 一组命名配色：主色、深主色、浅主色、强调色均取自调色板
        /// </summary>
        public ThemeData(string name, MaterialSkin.Primary primary, MaterialSkin.Primary dark, MaterialSkin.Primary light, MaterialSkin.Primary accent)
        {
            Name = name;
            Primary = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb((int)primary));
            Dark = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb((int)dark));
            Light = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb((int)light));
            Accent = System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb((int)accent));
        }
        public string Name { get; }
        public System.Drawing.Color Primary { get; }
        public System.Drawing.Color Dark { get; }
        public System.Drawing.Color Light { get; }
        public System.Drawing.Color Accent { get; }

    }
}
