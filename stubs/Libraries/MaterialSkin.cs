// Stand-in for the MaterialSkin (MaterialSkin.2) control library, which NuGet does not serve here.
// Only the members the program calls; each control derives from the nearest Windows Forms control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum Themes { LIGHT, DARK }
    public enum Primary { }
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
    }

    public partial class MaterialSkinManager
    {
        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();
        public Themes Theme { get; set; } = Themes.LIGHT;
        public bool EnforceBackcolorOnAllComponents { get; set; }
        public void AddFormToManage(Form form) { }
    }
}

namespace MaterialSkin.Controls
{
    public enum FormStyles { ActionBar_None, ActionBar_40, ActionBar_48, StatusAndActionBar_None }
    public enum MaterialButtonDensity { Default, Dense }

    public partial class MaterialForm : Form
    {
        public FormStyles FormStyle { get; set; }
        public bool Sizable { get; set; } = true;
        public TabControl DrawerTabControl { get; set; }
    }

    public partial class MaterialLabel : Label
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }
    public partial class MaterialButton : Button
    {
        public enum MaterialButtonType { Text, Outlined, Contained }
        public Image Icon { get; set; }
        public MouseState MouseState { get; set; }
        public MaterialButtonType Type { get; set; } = MaterialButtonType.Contained;
        public MaterialButtonDensity Density { get; set; }
        public bool HighEmphasis { get; set; } = true;
        public bool UseAccentColor { get; set; }
        public bool NoAccentTextColor { get; set; }
        public bool DrawShadows { get; set; }
        public int Depth { get; set; }
    }
    public partial class MaterialTextBox2 : TextBox
    {
        public string Hint { get; set; }
        public bool LeadingIcon { get; set; }
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }
    public partial class MaterialComboBox : ComboBox
    {
        public bool AutoResize { get; set; }
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }
    public partial class MaterialMaskedTextBox : MaskedTextBox
    {
        public string Hint { get; set; }
    }
    public partial class MaterialCheckbox : CheckBox { }
    public partial class MaterialTabControl : TabControl { }
    public partial class MaterialTabSelector : Control
    {
        public TabControl BaseTabControl { get; set; }
    }
    public partial class MaterialCard : Panel
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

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
