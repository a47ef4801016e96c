/*
 * Theme tab: sets dark or light mode, background switches and custom MaterialSkin colour schemes.
 * Mode and switch states are read from videos/Setting_themes.ini on load, and the mode again on
 * every visibility change; the colour boxes are then matched against SkinManager's current scheme.
 * Any colour-list change rebuilds a ColorScheme from the boxes and sets colorSchemeIndex to 1 only
 * if it matches the applied scheme; saving the theme is refused while it is 0. Applying a custom
 * theme goes through SystemInsideService, previews it on rightPanel and replaces the live scheme.
 * The switches write to the system config file and update AppInfo flags that FormHelper also uses.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Enitys.account;
using TikTokHelper.MyForms.UC;
using TikTokHelper.panel;
using TikTokHelper.Tools;
using TikTokHelper.V2.Parts.RegionalLife.ServiceProvider;

namespace TikTokHelper.V2.Parts.SysConfig
{
    public partial class SysTheme : BaseControls
    {
        /// <summary>
        /// True when the stored model value is anything but "0"; it also decides whether
        /// GetPrimaryList offers every colour name.
        /// </summary>
        public bool isDark;
        /// <summary>
        /// Set once SysTheme_Load has read the settings; btnSaveThems_Click copies the accent
        /// colour into the system config only after that.
        /// </summary>
        private bool loadComplate;
        /// <summary>
        /// 1 when the colour boxes match the scheme SkinManager is using; 0 otherwise, or when
        /// rightPanel's themeMode is neither 0 nor 1.
        /// </summary>
        private int colorSchemeIndex;
        public SysTheme()
        {
            InitializeComponent();
            // This runs before Load has selected any list item, so it compares whatever the boxes
            // hold at construction time.
            SetColorSchemeIndex();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;//用双缓冲绘制窗口的所有子控件 
                return cp;
            }
        }

        private void SysTheme_VisibleChanged1(object sender, EventArgs e)
        {

        }

        private void GetPrimaryList()
        {
            listPrimary.Items.Clear();

            // Dark mode lists every name in Utilities.ColorNames; light mode leaves out "Lime" and
            // "Amber". The list is cleared first, so repeated calls never duplicate entries, but
            // the previous selection is lost.
            if (isDark)
            {
                foreach (var item in Utilities.ColorNames)
                {
                    listPrimary.Items.Add(item);
                }
            }
            else
            {
                foreach (var item in Utilities.ColorNames.Except(new string[] { "Lime", "Amber" }))
                {
                    listPrimary.Items.Add(item);
                }
            }
        }

        void SetEnableStatus(bool isEnable)
        {
            materialSwitch1.Enabled = isEnable;
            materialSwitch2.Enabled = isEnable;
            materialSwitch3.Enabled = isEnable;
            materialButton1.Enabled = isEnable;
        }
        private void SysTheme_Load(object sender, EventArgs e)
        {
            base.Show();
            var path = "videos/Setting_themes.ini";
            // Any value other than "0" counts as dark, including the "3" written by the close-all
            // button.
            isDark = Inifile.INIGetStringValue(path, "themes", "model", "0") == "0" ? false : true;
            radThmeDark.Checked = isDark;
            radThemeLit.Checked = !isDark;

            // A stored "0" means the switch is on, and a missing key defaults to "1", off.
            // Assigning Checked raises CheckedChanged when the value changes, so loading also runs
            // the switch handlers, which write the value back and update the AppInfo flags.
            materialSwitch1.Checked = Inifile.INIGetStringValue(path, "themes", "IndexTabBg", "1") == "0";
            materialSwitch2.Checked = Inifile.INIGetStringValue(path, "themes", "OpenAllChildTabBg", "1") == "0";
            materialSwitch3.Checked = Inifile.INIGetStringValue(path, "themes", "AllChildTabBg", "1") == "0";

            // Set before the colour lists are filled, so the selections made below already count
            // as loaded.
            loadComplate = true;
            //加载配置色
            GetPrimaryList();

            // The default dark primary maps straight to index 0. Otherwise the item whose text
            // equals the scheme value's ToString is chosen, and with no match the selection stays
            // unchanged. Every selection raises SelectedIndexChanged and so reruns
            // SetColorSchemeIndex.
            if (SkinManager.Instance.ColorScheme.DarkPrimary.ToString() == "Blue700")
            {
                listDarkPrimary.SelectedIndex = 0;

            }
            else
            {
                foreach (var item in listDarkPrimary.Items)
                {
                    if (item.ToString() == SkinManager.Instance.ColorScheme.DarkPrimary.ToString())
                    {
                        listDarkPrimary.SelectedIndex = (listDarkPrimary.Items.IndexOf(item));
                    }
                }
            }

            // Same rule for the light primary, with its own default mapped to index 0.
            if (SkinManager.Instance.ColorScheme.LightPrimary.ToString() == "Blue500")
            {
                listLightPrimary.SelectedIndex = 0;

            }
            else
            {
                foreach (var item in listLightPrimary.Items)
                {
                    if (item.ToString() == SkinManager.Instance.ColorScheme.LightPrimary.ToString())
                    {
                        listLightPrimary.SelectedIndex = (listLightPrimary.Items.IndexOf(item));
                    }
                }

            }



            // The primary colour has no default shortcut; if no item matches, nothing is selected.
            foreach (var item in listPrimary.Items)
            {
                if (item.ToString() == SkinManager.Instance.ColorScheme.PrimaryColor.ToString())
                {
                    listPrimary.SelectedIndex = (listPrimary.Items.IndexOf(item));
                }
            }



            // The accent comes from SystemInsideService rather than SkinManager, and it is fetched
            // again for each item compared in the loop.
            var sel = SystemInsideService.GetAccentColor().ToString();
            if (sel == "Blue200")
            {
                listAccent.SelectedIndex = 0;
            }
            else
            {
                foreach (var item in listAccent.Items)
                {
                    if (item.ToString() == SystemInsideService.GetAccentColor().ToString())
                    {
                        listAccent.SelectedIndex = (listAccent.Items.IndexOf(item));
                    }
                }
            }



        }

        private void SetControlStatus()
        {
            // 选中深色或浅色时应用并保存；两者都不选（关闭所有背景）时不切换
            if (radThmeDark.Checked || radThemeLit.Checked)
            {
                ChageThems();
            }
        }


        private void radThmeDark_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStatus();
        }

        private void radThemeLit_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStatus();
        }

        void ChageThems()
        {
            var path = "videos/Setting_themes.ini";

            // The DarkOrLight argument and the stored model value run opposite: dark passes 0 and
            // stores "1", light passes 1 and stores "0". FormHelper.model and GData.recommendModel
            // follow the mode.
            if (radThmeDark.Checked)
            {
                base.DarkOrLight(0);//dark

                FormHelper.model = 1;

                Inifile.INIWriteValue(path, "themes", "model", "1");

                GData.recommendModel = true;
                isDark = true;
            }
            else
            {

                base.DarkOrLight(1);//light
                FormHelper.model = 0;

                Inifile.INIWriteValue(path, "themes", "model", "0");

                GData.recommendModel = false;
                isDark = false;
            }

            //加载配置色
            GetPrimaryList();
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {

            // Clearing both radio buttons and storing model "3" marks a third state, which the
            // next load or visibility change reads back as dark.
            radThmeDark.Checked = false;
            radThemeLit.Checked = false;

            var path = "videos/Setting_themes.ini";
            Inifile.INIWriteValue(path, "themes", "model", "3");

            // 外部容器全部关闭背景色
            AppInfo.Instance._closeAllTabbgStatus = true;

            // 忽略个别容器背景色
            AppInfo.Instance._closeTabbgStatus = false;

        }

        private void btnSaveThems_Click(object sender, EventArgs e)
        {
            // Saving requires colorSchemeIndex 1, meaning the boxes match the scheme already
            // applied; btnSaveCostom_Click sets this up by applying and then rechecking.
            if (colorSchemeIndex == 0)
            {
                MessageBox.Show("请应用主题色再保存");
                return;

            }

            if (loadComplate)
            {
                var theme = "";
                // This reads key "themes" from section "themes" through a different Inifile
                // overload; a non-empty value becomes the key under which the current accent
                // colour is written to the system config.
                Inifile.IniReadValue("themes", "themes", out theme);


                if (!string.IsNullOrEmpty(theme))
                {

                    Inifile.INIWriteValue(GData.SysConfigPath, "themes", theme, Utilities.PrimaryColorToString(SkinManager.Instance.ColorScheme.AccentColor));
                }
            }



            // package.themes looks up the current Theme name, e.g. "DARK" or "LIGHT", in the
            // themes section and falls back to the primary colour string. All four text fields get
            // the same TextColor string.
            var package = new Package
            {
                themes = Inifile.INIGetStringValue(GData.SysConfigPath, "themes", SkinManager.Instance.Theme.ToString(), SkinManager.Instance.ColorScheme.PrimaryColor.ToString()),
                ThemeMode = SkinManager.Instance.Theme.ToString(),
                AccentColor = Utilities.PrimaryColorToString(SkinManager.Instance.ColorScheme.AccentColor),
                DarkPrimary = SkinManager.Instance.ColorScheme.DarkPrimary.ToString(),
                LightPrimary = SkinManager.Instance.ColorScheme.LightPrimary.ToString(),
                Primary = SkinManager.Instance.ColorScheme.PrimaryColor.ToString(),
                DarkText = SkinManager.Instance.ColorScheme.TextColor.ToString(),
                LightText = SkinManager.Instance.ColorScheme.TextColor.ToString(),
                DarkTextTranslucent = SkinManager.Instance.ColorScheme.TextColor.ToString(),
                LightTextTranslucent = SkinManager.Instance.ColorScheme.TextColor.ToString()
            };


            var path = "videos/Setting_themes.ini";
            // Every package field is written under themes in videos/Setting_themes.ini,
            // overwriting earlier values; the running skin is not changed here.
            Inifile.INIWriteValue(path, "themes", "themes", package.themes);
            Inifile.INIWriteValue(path, "themes", "ThemeMode", package.ThemeMode);
            Inifile.INIWriteValue(path, "themes", "AccentColor", package.AccentColor);
            Inifile.INIWriteValue(path, "themes", "DarkPrimary", package.DarkPrimary);
            Inifile.INIWriteValue(path, "themes", "LightPrimary", package.LightPrimary);
            Inifile.INIWriteValue(path, "themes", "Primary", package.Primary);
            Inifile.INIWriteValue(path, "themes", "DarkText", package.DarkText);
            Inifile.INIWriteValue(path, "themes", "LightText", package.LightText);
            Inifile.INIWriteValue(path, "themes", "DarkTextTranslucent", package.DarkTextTranslucent);
            Inifile.INIWriteValue(path, "themes", "LightTextTranslucent", package.LightTextTranslucent);

            MessageBox.Show("应用新主题");
        }

        private void materialSwitch1_CheckedChanged(object sender, EventArgs e)
        {
            // On stores "0" and clears _closeTabbgStatus, off stores "1" and sets it; in both
            // cases FormHelper.IsCloseTabBg then copies the flag.
            if (materialSwitch1.Checked)
            {

                Inifile.INIWriteValue(GData.SysConfigPath, "themes", "IndexTabBg", "0");

                AppInfo.Instance._closeTabbgStatus = false;
            }
            else
            {
                Inifile.INIWriteValue(GData.SysConfigPath, "themes", "IndexTabBg", "1");

                AppInfo.Instance._closeTabbgStatus = true;
            }

            FormHelper.IsCloseTabBg = AppInfo.Instance._closeTabbgStatus;
        }

        private void materialSwitch2_CheckedChanged(object sender, EventArgs e)
        {
            if (materialSwitch2.Checked)
            {

                Inifile.INIWriteValue(GData.SysConfigPath, "themes", "OpenAllChildTabBg", "0");

                AppInfo.Instance._closeAllTabbgStatus = false;
            }
            else
            {
                // Turning this off also calls FormHelper.CloseAllParentForm with the active form
                // name; turning it on only stores the value and clears the flag.
                Inifile.INIWriteValue(GData.SysConfigPath, "themes", "OpenAllChildTabBg", "1");

                AppInfo.Instance._closeAllTabbgStatus = true;
                FormHelper.CloseAllParentForm(FormHelper.ActiveFormName);
            }

        }

        private void materialSwitch3_CheckedChanged(object sender, EventArgs e)
        {
            if (materialSwitch3.Checked)
            {

                Inifile.INIWriteValue(GData.SysConfigPath, "themes", "AllChildTabBg", "0");
                AppInfo.Instance._allCloseTabStatus = false;
            }
            else
            {
                // As with switch 2, turning this off also runs CloseAllParentForm for the active
                // form.
                Inifile.INIWriteValue(GData.SysConfigPath, "themes", "AllChildTabBg", "1");
                AppInfo.Instance._allCloseTabStatus = true;
                FormHelper.CloseAllParentForm(FormHelper.ActiveFormName);
            }
            // Switch 1 is enabled only while switch 3 is on.
            materialSwitch1.Enabled = materialSwitch3.Checked;

        }

        private void SysTheme_VisibleChanged(object sender, EventArgs e)
        {
            var path = "videos/Setting_themes.ini";
            // The mode is reread on every visibility change, hide as well as show, so the radio
            // buttons follow the file; e.g. after close-all writes "3", dark is shown.
            isDark = Inifile.INIGetStringValue(path, "themes", "model", "0") == "0" ? false : true;
            radThmeDark.Checked = isDark;
            radThemeLit.Checked = !isDark;
        }

        void SetColorSchemeIndex()
        {

            ColorScheme colorScheme;
            // themeMode 1 forces white text; 0 uses white when listText index is 0 and black
            // otherwise; any other value stops with colorSchemeIndex 0 and no comparison.
            switch (this.rightPanel.themeMode)
            {
                case 1:
                    colorScheme = new ColorScheme(ColorTranslator.FromHtml(listPrimary.Text),
                            ColorTranslator.FromHtml(this.listDarkPrimary.Text),
                            ColorTranslator.FromHtml(this.listLightPrimary.Text),
                            ColorTranslator.FromHtml(this.listAccent.Text),
                            TextShade.WHITE
                        );
                    break;
                case 0:
                    colorScheme = new ColorScheme(
                            ColorTranslator.FromHtml(listPrimary.Text),
                            ColorTranslator.FromHtml(this.listDarkPrimary.Text),
                            ColorTranslator.FromHtml(this.listLightPrimary.Text),
                            ColorTranslator.FromHtml(this.listAccent.Text),
                            this.listText.SelectedIndex == 0 ? TextShade.WHITE : TextShade.BLACK
                        );
                    break;
                default:
                    this.colorSchemeIndex = 0;
                    return;
            }

            // Values are compared by ToString on TextColor, PrimaryColor, DarkPrimary, LightPrimary
            // and AccentColor.
            if (SkinManager.Instance.ColorScheme.TextColor.ToString() == colorScheme.TextColor.ToString() &&
                SkinManager.Instance.ColorScheme.PrimaryColor.ToString() == colorScheme.PrimaryColor.ToString() &&
                SkinManager.Instance.ColorScheme.DarkPrimary.ToString() == colorScheme.DarkPrimary.ToString() &&
                SkinManager.Instance.ColorScheme.LightPrimary.ToString() == colorScheme.LightPrimary.ToString() &&
                SkinManager.Instance.ColorScheme.AccentColor.ToString() == colorScheme.AccentColor.ToString()
                )
            {

                this.colorSchemeIndex = 1;
            }
            else
            {
                this.colorSchemeIndex = 0;
            }
        }

        private void listPrimary_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetColorSchemeIndex();
        }

        private void listDarkPrimary_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetColorSchemeIndex();
        }

        private void listLightPrimary_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetColorSchemeIndex();
        }

        private void listAccent_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetColorSchemeIndex();
        }

        private void listText_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetColorSchemeIndex();
        }

        private void PreviewCustomColor()
        {
            // Preview always sets themeMode to 0 before building the scheme, so the custom branch
            // below is the one taken, replacing the mode btnSaveCostom_Click received. The first
            // text option maps to white text.
            this.rightPanel.themeMode = 0;
            this.rightPanel.pColor = this.listPrimary.Text;
            this.rightPanel.dColor = this.listDarkPrimary.Text;
            this.rightPanel.aColor = this.listAccent.Text;
            if (this.listText.Text == "浅色")
            {
                this.rightPanel.txtColor = Color.White;
            }
            else
            {
                this.rightPanel.txtColor = Color.Black;
            }
            this.rightPanel.Reload();

            // The panel background takes the primary colour and banner2 the light primary, both
            // parsed from the box text as HTML colours.
            this.rightPanel.BackColor = ColorTranslator.FromHtml(this.listPrimary.Text);
            this.rightPanel.banner2.BackColor = ColorTranslator.FromHtml(this.listLightPrimary.Text);

            MaterialSkin.ColorScheme colorScheme;
            switch (this.rightPanel.themeMode)
            {
                case 1:
                    colorScheme = new MaterialSkin.ColorScheme(ColorTranslator.FromHtml(listPrimary.Text),
                            ColorTranslator.FromHtml(this.listDarkPrimary.Text),
                            ColorTranslator.FromHtml(this.listLightPrimary.Text),
                            ColorTranslator.FromHtml(this.listAccent.Text),
                            TextShade.WHITE
                        );
                    break;
                case 0:
                    colorScheme = new MaterialSkin.ColorScheme(
                            ColorTranslator.FromHtml(listPrimary.Text),
                            ColorTranslator.FromHtml(this.listDarkPrimary.Text),
                            ColorTranslator.FromHtml(this.listLightPrimary.Text),
                            ColorTranslator.FromHtml(this.listAccent.Text),
                            this.listText.SelectedIndex == 0 ? TextShade.WHITE : TextShade.BLACK
                        );
                    break;
                default:
                    this.colorSchemeIndex = 0;
                    return;
            }

            // The live scheme is replaced only when its text colour differs from the new one. Text
            // index 0 also switches SkinManager to DARK and index 1 to LIGHT; the scheme is
            // assigned both before and after the Theme change.
            if (SkinManager.Instance.ColorScheme.TextColor.ToString() != colorScheme.TextColor.ToString())
            {
                SkinManager.Instance.ColorScheme = colorScheme;
                SkinManager.Instance.Theme = this.listText.SelectedIndex == 0 ? MaterialSkinManager.Themes.DARK : MaterialSkinManager.Themes.LIGHT;
                SkinManager.Instance.ColorScheme = colorScheme;
            }
        }

        private void btnSaveCostom_Click(object sender, EventArgs e)
        {
            int themeMode;
            // The service gets whether the first text option is selected plus the four colour
            // strings. It returns a message and the themeMode, which goes to rightPanel before the
            // preview. SetColorSchemeIndex then compares against the scheme just applied, so a
            // later theme save is allowed when they match.
            var msg = SystemInsideService.SaveCustomTheme(this.listText.Text == "浅色", this.listPrimary.Text, this.listDarkPrimary.Text, this.listLightPrimary.Text, this.listAccent.Text, out themeMode);
            this.rightPanel.themeMode = themeMode;
            this.PreviewCustomColor();
            this.SetColorSchemeIndex();
            MessageBox.Show(msg);
        }
    }
}
