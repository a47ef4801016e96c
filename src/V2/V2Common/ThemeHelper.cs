/*
 * Applies MaterialSkin themes and colour schemes. InitDefaultTheme reads the saved dark flag and
 * scheme index from Global, configures the shared MaterialSkinManager instance and hands it back.
 * UpdateColor switches between light and dark and picks one of the named schemes from
 * ThemeDataList by index. Because the manager is a single shared instance, every change reaches
 * all the forms it manages.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.V2Common
{
    public class ThemeHelper
    {
        /// <summary>
        /// 为当前窗体主题赋值
        /// </summary>
        /// <param name="win"></param>
        public static MaterialSkinManager InitDefaultTheme(MaterialForm win)
        {
            var manage = MaterialSkinManager.Instance;
            // With this on, the manager paints its back colour onto every child control, not only
            // MaterialSkin ones.
            manage.EnforceBackcolorOnAllComponents = true;
            manage.Theme = Global.IsDark ? MaterialSkinManager.Themes.DARK : MaterialSkinManager.Themes.LIGHT;

            // UpdateColor sets the theme again and then the colour scheme, so after this call both
            // match Global.
            UpdateColor(Global.IsDark, Global.ColorSchemeIndex);

            return manage;
        }

        internal static void UpdateColor(bool dark, int colorSchemeIndex)
        {
            MaterialSkinManager manager = MaterialSkinManager.Instance;
            manager.Theme = dark ? MaterialSkinManager.Themes.DARK : MaterialSkinManager.Themes.LIGHT;

            UpdateColor(dark, manager.ColorScheme);

            // colorSchemeIndex must lie between 0 and 18, the positions in ThemeDataList, or the
            // indexer throws ArgumentOutOfRangeException. The list is rebuilt for each of the four
            // reads, and the text shade is always WHITE. For dark true and index 1, the scheme
            // comes from the "Amber" entry, built from Amber500, Amber700, Amber200 and
            // DeepOrange200.
            manager.ColorScheme = new ColorScheme(ThemeHelper.ThemeDataList(dark)[colorSchemeIndex].Primary, ThemeHelper.ThemeDataList(dark)[colorSchemeIndex].Dark, ThemeHelper.ThemeDataList(dark)[colorSchemeIndex].Light, ThemeHelper.ThemeDataList(dark)[colorSchemeIndex].Accent, TextShade.WHITE);
        }

        internal static void UpdateColor(bool dark, ColorScheme colorScheme)
        {
        }





        /// <summary>
        /// Returns a new list on every call, in a fixed order that stored scheme indexes depend on:
        /// 0 is "默认", 1 "Amber", and so on through 18, "Yellow". Each entry pairs a name with four
        /// swatches, each chosen by isDark; many rows use the same swatch either way.
        /// </summary>
        internal static List<ThemeData> ThemeDataList(bool isDark)
        {
            // Inserting or reordering rows shifts the meaning of every saved index past the
            // change.
            return new List<ThemeData>
            {
                new ThemeData("默认", isDark?Primary.Indigo500:Primary.Indigo500, isDark?Primary.Indigo700:Primary.Indigo700, isDark?Primary.Indigo100:Primary.Indigo100, isDark?Primary.Red200:Primary.Red200),
                new ThemeData("Amber", isDark?Primary.Amber500:Primary.Amber600, isDark?Primary.Amber700:Primary.Amber700, isDark?Primary.Amber200:Primary.Amber200, isDark?Primary.DeepOrange200:Primary.DeepOrange700),
                new ThemeData("Blue", isDark?Primary.Blue500:Primary.Blue500, isDark?Primary.Blue700:Primary.Blue700, isDark?Primary.Blue200:Primary.Blue200, isDark?Primary.Red200:Primary.Red700),
                new ThemeData("Blue Grey", isDark?Primary.BlueGrey500:Primary.BlueGrey800, isDark?Primary.BlueGrey700:Primary.BlueGrey900, isDark?Primary.BlueGrey200:Primary.BlueGrey500, isDark?Primary.Red100:Primary.Red200),
                new ThemeData("Brown", isDark?Primary.Brown500:Primary.Brown500, isDark?Primary.Brown300:Primary.Brown900, isDark?Primary.Brown200:Primary.Brown200, isDark?Primary.Brown200:Primary.CyanA400),
                new ThemeData("Cyan", isDark?Primary.Cyan500:Primary.Cyan600, isDark?Primary.Cyan700:Primary.Cyan700, isDark?Primary.Cyan200:Primary.Cyan200, isDark?Primary.DeepOrange100:Primary.DeepOrange100),
                new ThemeData("Deep Orange", isDark?Primary.DeepOrange500:Primary.DeepOrange900, isDark?Primary.DeepOrange400:Primary.DeepOrange700, isDark?Primary.DeepOrange200:Primary.DeepOrange300, isDark?Primary.Green200:Primary.Green200),
                new ThemeData("Deep Purple", isDark?Primary.DeepPurple500:Primary.DeepPurple500, isDark?Primary.DeepPurple700:Primary.DeepPurple800, isDark?Primary.DeepPurple200:Primary.DeepPurple100, isDark?Primary.Red200:Primary.Red200),
                new ThemeData("Green", isDark?Primary.Green500:Primary.Green500, isDark?Primary.Green700:Primary.Green700, isDark?Primary.Green200:Primary.Green200, isDark?Primary.Red200:Primary.Red200),
                new ThemeData("Grey", isDark?Primary.Grey500:Primary.Grey600, isDark?Primary.Grey300:Primary.Grey800, isDark?Primary.Grey200:Primary.Grey100, isDark?Primary.LightBlueA200:Primary.LightGreen800),
                new ThemeData("Light Blue", isDark?Primary.LightBlue500:Primary.LightBlue500, isDark?Primary.LightBlue700:Primary.LightBlue700, isDark?Primary.LightBlue200:Primary.LightBlue200, isDark?Primary.DeepOrange200:Primary.DeepOrange100),
                new ThemeData("Light Green", isDark?Primary.LightGreen500:Primary.LightGreen700, isDark?Primary.LightGreen600:Primary.LightGreen900, isDark?Primary.LightGreen200:Primary.LightGreen500, isDark?Primary.Red200:Primary.CyanA200),
                new ThemeData("Lime", isDark?Primary.Lime500:Primary.Lime700, isDark?Primary.Lime600:Primary.Lime900, isDark?Primary.Lime200:Primary.Lime500, isDark?Primary.BlueGrey800:Primary.Red200),
                new ThemeData("Orange", isDark?Primary.Orange500:Primary.Orange700, isDark?Primary.Orange700:Primary.Orange900, isDark?Primary.Orange200:Primary.Orange200, isDark?Primary.Red200:Primary.Red100),
                new ThemeData("Pink", isDark?Primary.Pink500:Primary.Pink500, isDark?Primary.Pink700:Primary.Pink700, isDark?Primary.Pink200:Primary.Pink200, isDark?Primary.Red200:Primary.Red200),
                new ThemeData("Purple", isDark?Primary.Purple500:Primary.Purple500, isDark?Primary.Purple700:Primary.Purple700, isDark?Primary.Purple200:Primary.Purple200, isDark?Primary.Red200:Primary.Red200),
                new ThemeData("Red", isDark?Primary.Red500:Primary.Red700, isDark?Primary.Red700:Primary.Red900, isDark?Primary.Red200:Primary.Red300, isDark?Primary.Blue200:Primary.Blue300),
                new ThemeData("Teal", isDark?Primary.Teal500:Primary.Teal500, isDark?Primary.Teal700:Primary.Teal700, isDark?Primary.Teal200:Primary.Teal200, isDark?Primary.Red200:Primary.DeepOrange100),
                new ThemeData("Yellow", isDark?Primary.Yellow500:Primary.Yellow700, isDark?Primary.Yellow700:Primary.Yellow900, isDark?Primary.Yellow200:Primary.Yellow500, isDark?Primary.LightBlue800:Primary.Black),
            };
        }
    }
}
