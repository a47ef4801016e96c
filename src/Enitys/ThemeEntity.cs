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

    }
}
