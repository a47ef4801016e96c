// Stand-in for the MaterialSkin (MaterialSkin.2) control library, which NuGet does not serve here.
// Only the members the program calls; each control derives from the nearest Windows Forms control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum Primary
    {
        Black = 0x000000,
        Red100 = 0xFFCDD2, Red200 = 0xEF9A9A, Red300 = 0xE57373, Red500 = 0xF44336, Red700 = 0xD32F2F, Red900 = 0xB71C1C,
        Pink200 = 0xF48FB1, Pink500 = 0xE91E63, Pink700 = 0xC2185B,
        Purple200 = 0xCE93D8, Purple500 = 0x9C27B0, Purple700 = 0x7B1FA2,
        DeepPurple100 = 0xD1C4E9, DeepPurple200 = 0xB39DDB, DeepPurple500 = 0x673AB7, DeepPurple700 = 0x512DA8, DeepPurple800 = 0x4527A0,
        Indigo100 = 0xC5CAE9, Indigo500 = 0x3F51B5, Indigo700 = 0x303F9F,
        Blue200 = 0x90CAF9, Blue300 = 0x64B5F6, Blue500 = 0x2196F3, Blue700 = 0x1976D2,
        LightBlue200 = 0x81D4FA, LightBlue500 = 0x03A9F4, LightBlue700 = 0x0288D1, LightBlue800 = 0x0277BD, LightBlueA200 = 0x40C4FF,
        Cyan200 = 0x80DEEA, Cyan500 = 0x00BCD4, Cyan600 = 0x00ACC1, Cyan700 = 0x0097A7, CyanA200 = 0x18FFFF, CyanA400 = 0x00E5FF,
        Teal200 = 0x80CBC4, Teal500 = 0x009688, Teal700 = 0x00796B,
        Green200 = 0xA5D6A7, Green500 = 0x4CAF50, Green700 = 0x388E3C,
        LightGreen200 = 0xC5E1A5, LightGreen500 = 0x8BC34A, LightGreen600 = 0x7CB342, LightGreen700 = 0x689F38, LightGreen800 = 0x558B2F, LightGreen900 = 0x33691E,
        Lime200 = 0xE6EE9C, Lime500 = 0xCDDC39, Lime600 = 0xC0CA33, Lime700 = 0xAFB42B, Lime900 = 0x827717,
        Yellow200 = 0xFFF59D, Yellow500 = 0xFFEB3B, Yellow700 = 0xFBC02D, Yellow900 = 0xF57F17,
        Amber200 = 0xFFE082, Amber500 = 0xFFC107, Amber600 = 0xFFB300, Amber700 = 0xFFA000,
        Orange200 = 0xFFCC80, Orange500 = 0xFF9800, Orange700 = 0xF57C00, Orange900 = 0xE65100,
        DeepOrange100 = 0xFFCCBC, DeepOrange200 = 0xFFAB91, DeepOrange300 = 0xFF8A65, DeepOrange400 = 0xFF7043, DeepOrange500 = 0xFF5722, DeepOrange700 = 0xE64A19, DeepOrange900 = 0xBF360C,
        Brown200 = 0xBCAAA4, Brown300 = 0xA1887F, Brown500 = 0x795548, Brown900 = 0x3E2723,
        Grey100 = 0xF5F5F5, Grey200 = 0xEEEEEE, Grey300 = 0xE0E0E0, Grey500 = 0x9E9E9E, Grey600 = 0x757575, Grey800 = 0x424242,
        BlueGrey200 = 0xB0BEC5, BlueGrey500 = 0x607D8B, BlueGrey700 = 0x455A64, BlueGrey800 = 0x37474F, BlueGrey900 = 0x263238,
    }
    /// <summary>
    /// Accent has no members in this stub, unlike the library's palette of accent colours, so an
    /// Accent value can only come from a cast, and the ColorScheme constructor reads its number as
    /// an RGB colour.
    /// </summary>
    public enum Accent { }
    public enum TextShade { WHITE = 0xFFFFFF, BLACK = 0x212121 }
    public enum MouseState { HOVER, DOWN, OUT }

    /// <summary>One line of a MaterialListBox; the list shows Id (when set) before Text.</summary>
    public partial class MaterialListBoxItem
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public override string ToString() => string.IsNullOrEmpty(Id) ? Text : Id + "  " + Text;
    }

    public partial class ColorScheme
    {
        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
            : this(Color.FromArgb((int)primary), Color.FromArgb((int)darkPrimary), Color.FromArgb((int)lightPrimary), Color.FromArgb((int)accent), textShade) { }

        public ColorScheme(Color primary, Color darkPrimary, Color lightPrimary, Color accent, TextShade textShade)
        {
            PrimaryColor = Color.FromArgb(255, primary);
            DarkPrimaryColor = Color.FromArgb(255, darkPrimary);
            LightPrimaryColor = Color.FromArgb(255, lightPrimary);
            AccentColor = Color.FromArgb(255, accent);
            TextColor = Color.FromArgb(255, Color.FromArgb((int)textShade));
        }

        public Color PrimaryColor { get; }
        public Color DarkPrimaryColor { get; }
        public Color LightPrimaryColor { get; }
        public Color AccentColor { get; }
        public Color TextColor { get; }

        /// <summary>The palette entry of the dark / light primary colour (its name, or the number when it is not in the palette).</summary>
        public Primary DarkPrimary => (Primary)(DarkPrimaryColor.ToArgb() & 0xFFFFFF);
        public Primary LightPrimary => (Primary)(LightPrimaryColor.ToArgb() & 0xFFFFFF);
    }

    public partial class MaterialSkinManager
    {
        public enum Themes { LIGHT, DARK }
        public enum fontType { H1, H2, H3, H4, H5, H6, Subtitle1, Subtitle2, Body1, Body2, Button, Caption, Overline }
        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();
        /// <summary>
        /// Theme only keeps its value here. The library's manager repaints the forms added to it in
        /// the light or dark theme when this changes, and nothing is repainted in this stub. The
        /// same holds for ColorScheme and EnforceBackcolorOnAllComponents.
        /// </summary>
        public Themes Theme { get; set; } = Themes.LIGHT;
        /// <summary>Indigo 500/700/100 with a Pink A200 accent and white text, as the library starts.</summary>
        public ColorScheme ColorScheme { get; set; } = new ColorScheme(Color.FromArgb(0x3F51B5), Color.FromArgb(0x303F9F), Color.FromArgb(0xC5CAE9), Color.FromArgb(0xFF4081), TextShade.WHITE);
        public bool EnforceBackcolorOnAllComponents { get; set; }
    }
}

namespace MaterialSkin.Controls
{
    public enum FormStyles { ActionBar_None, ActionBar_40, ActionBar_48, StatusAndActionBar_None }
    public enum MaterialButtonDensity { Default, Dense }

    public partial class MaterialForm : Form
    {
        /// <summary>
        /// FormStyle only keeps its value here, while the library's form changes its header bar
        /// with it. Sizable is only stored too: the library uses it to allow or block resizing, and
        /// this form's border and resizing stay as set elsewhere.
        /// </summary>
        public FormStyles FormStyle { get; set; }
        public string Title { get => Text; set => Text = value; }
        public bool Sizable { get; set; } = true;
    }

    public partial class MaterialLabel : Label { }
    public partial class MaterialButton : Button
    {
        public enum MaterialButtonType { Text, Outlined, Contained, ImageButton }
        public enum MaterialButtonDensity { Default, Dense, High }
        /// <summary>
        /// Type, Density and HighEmphasis are stored but never read, so every MaterialButton paints
        /// as a standard Button. The library draws a contained, outlined or text button from these
        /// settings.
        /// </summary>
        public MaterialButtonType Type { get; set; } = MaterialButtonType.Contained;
        public MaterialButtonDensity Density { get; set; }
        public bool HighEmphasis { get; set; } = true;
        public bool UseAccentColor { get; set; }
        public System.Drawing.Color NoAccentTextColor { get; set; }
        public int Depth { get; set; }
    }
    public partial class MaterialTextBox2 : TextBox
    {
        public string Hint { get; set; }
        public System.Drawing.Image LeadingIcon { get; set; }
        public System.Drawing.Image TrailingIcon { get; set; }
        public bool AnimateReadOnly { get; set; }
        /// <summary>A text box cannot be see-through; a transparent back colour is ignored.</summary>
        public new Color BackColor { get => base.BackColor; set { if (value.A == 255) base.BackColor = value; } }
    }
    /// <summary>A multi-line text box.</summary>
    public partial class MaterialMultiLineTextBox2 : TextBox
    {
        public MaterialMultiLineTextBox2() { Multiline = true; }
    }
    public partial class MaterialComboBox : ComboBox
    {
        public bool AutoResize { get; set; }
        public string Hint { get; set; }
        public bool UseTallSize { get; set; } = true;
        /// <summary>Selected index set once items are added.</summary>
        public int StartIndex { get => SelectedIndex; set { if (value < Items.Count) SelectedIndex = value; } }
    }
    public partial class MaterialMaskedTextBox : MaskedTextBox
    {
        public string Hint { get; set; }
    }
    public partial class MaterialCheckbox : CheckBox { }
    /// <summary>Multi-line text box.</summary>
    public partial class MaterialMultiLineTextBox : TextBox
    {
        public MaterialMultiLineTextBox() { Multiline = true; }
    }
    public partial class MaterialSwitch : CheckBox { }
    public partial class MaterialRadioButton : RadioButton { }
    public partial class MaterialTabControl : TabControl { }
    public partial class MaterialTabSelector : Control
    {
        /// <summary>
        /// BaseTabControl is only stored. The library's selector paints the linked control's tab
        /// headers and switches tabs on click, but this control draws no headers and handles no
        /// clicks.
        /// </summary>
        public TabControl BaseTabControl { get; set; }
    }
    public partial class MaterialCard : Panel { public bool AnimateShadow { get; set; } }

    public partial class MaterialListView : ListView { }
    public partial class MaterialDivider : Control { }

    /// <summary>A list box of MaterialListBoxItem lines whose selection event hands over the selected item.</summary>
    public partial class MaterialListBox : ListBox
    {
        public delegate void SelectedIndexChangedEventHandler(object sender, MaterialListBoxItem selectedItem);
        public new event SelectedIndexChangedEventHandler SelectedIndexChanged;
        public new List<MaterialListBoxItem> SelectedItems => base.SelectedItems.OfType<MaterialListBoxItem>().ToList();

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, SelectedItem as MaterialListBoxItem);
        }
    }

    public static partial class TabPageCollectionExtensions
    {
        /// <summary>Tab pages with the given Name, as ControlCollection.Find does for controls.</summary>
        public static TabPage[] Find(this TabControl.TabPageCollection pages, string key, bool searchAllChildren)
        {
            var found = pages.Cast<TabPage>().Where(p => p.Name == key);
            if (searchAllChildren)
                found = found.Concat(pages.Cast<TabPage>().SelectMany(p => p.Controls.Find(key, true).OfType<TabPage>()));
            return found.ToArray();
        }
    }

    // Depth and MouseState, which the designer code sets on the controls, only keep their values here.
    public partial class MaterialLabel { public int Depth { get; set; } public MouseState MouseState { get; set; } public MaterialSkinManager.fontType FontType { get; set; } = MaterialSkinManager.fontType.Body1; }
    public partial class MaterialCard { public int Depth { get; set; } public MouseState MouseState { get; set; } public int Elevation { get; set; } public bool AnimateHide { get; set; } public bool AnimateShow { get; set; } public bool AlwaysActive { get; set; } }
    public partial class MaterialCheckbox { public int Depth { get; set; } public MouseState MouseState { get; set; } }
    public partial class MaterialComboBox
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        /// <summary>The library paints its own items; here owner-drawn items are painted as plain text.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
    public partial class MaterialRadioButton
    {
        public int Depth { get; set; } public MouseState MouseState { get; set; } public Point MouseLocation { get; set; } public bool Ripple { get; set; } = true;
        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
        public Color PrimaryColor { get; set; }
    }
    public partial class MaterialSwitch { public int Depth { get; set; } public MouseState MouseState { get; set; } }
    public partial class MaterialTabControl { public int Depth { get; set; } public MouseState MouseState { get; set; } }
    public partial class MaterialTabSelector { public int Depth { get; set; } public MouseState MouseState { get; set; } }
    public partial class MaterialTextBox2 { public int Depth { get; set; } public MouseState MouseState { get; set; } }
    public partial class MaterialButton
    {
        public MouseState MouseState { get; set; }
        /// <summary>Shown as the button's image.</summary>
        public Image Icon { get => Image; set => Image = value; }
        /// <summary>Older API's emphasis flag.</summary>
        public bool Primary { get; set; }
        /// <summary>The fill colour, shown as the background.</summary>
        public Color FillColor { get => BackColor; set => BackColor = value; }

        private bool highlight;

        /// <summary>Toggled state; a highlighted button draws in the accent colour.</summary>
        public bool Highlight
        {
            get => highlight;
            set { highlight = value; UseAccentColor = value; Invalidate(); }
        }
    }

    /// <summary>A plain message box in place of the library's styled one.</summary>
    public static partial class MaterialMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
    }

    /// <summary>A short notice shown at the bottom of the owner form, hidden after the given milliseconds.</summary>
    public partial class MaterialSnackBar : Label
    {
        private readonly int duration;
        public MaterialSnackBar(string text, int duration = 3000)
        {
            Text = text;
            this.duration = duration;
            AutoSize = true;
            BackColor = Color.FromArgb(50, 50, 50);
            ForeColor = Color.White;
        }

        public void Show(Form owner)
        {
            if (owner == null) return;
            owner.Controls.Add(this);
            Dock = DockStyle.Bottom;
            BringToFront();
            var timer = new Timer { Interval = Math.Max(1, duration) };
            timer.Tick += (s, e) => { timer.Dispose(); owner.Controls.Remove(this); Dispose(); };
            timer.Start();
        }
    }
}

namespace MaterialSkin.Controls
{
    public partial class MaterialButton
    {
        /// <summary>Back colour used when UseCustomBackColor is set.</summary>
        public Color ButtonColor { get => BackColor; set => BackColor = value; }
        public bool UseCustomBackColor { get; set; }
    }

    /// <summary>A 0-100 slider.</summary>
    public partial class MaterialSlider : TrackBar
    {
        public MaterialSlider() { Maximum = 100; TickStyle = TickStyle.None; }
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public partial class MaterialProgressBar : ProgressBar
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        /// <summary>Colour of the unfilled part (the bar's BackColor).</summary>
        public Color CoverColor { get => BackColor; set => BackColor = value; }

        /// <summary>Colour of the filled part (the bar's ForeColor).</summary>
        public Color ProgressColor { get => ForeColor; set => ForeColor = value; }

        /// <summary>Maximum of the bar (Maximum).</summary>
        public int BarMaximum { get => Maximum; set => Maximum = Math.Max(value, Minimum); }

        /// <summary>Value of the bar (Value), kept within Minimum..Maximum.</summary>
        public int BarValue { get => Value; set => Value = Math.Min(Math.Max(value, Minimum), Maximum); }
    }
}
