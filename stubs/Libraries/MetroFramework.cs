// Stand-in for the MetroFramework (MetroModernUI) control library, which NuGet does not serve here.
// Only the members the program calls; each control derives from the nearest Windows Forms control.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }
    public enum MetroThemeStyle { Default, Light, Dark }
    public enum MetroTextBoxSize { Small, Medium, Tall }
    public enum MetroTextBoxWeight { Light, Regular, Bold }

    /// <summary>Process-wide default style and theme.</summary>
    public partial class MetroStyleManager
    {
        public static MetroStyleManager Default { get; } = new MetroStyleManager();
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public static partial class MetroMessageBox
    {
        /// <summary>
        /// Each overload passes its arguments straight to MessageBox.Show, so the standard Windows
        /// dialog appears. The library instead draws its own themed box across the owner form.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string message) => MessageBox.Show(owner, message);
        public static DialogResult Show(IWin32Window owner, string message, string title) => MessageBox.Show(owner, message, title);
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons) => MessageBox.Show(owner, message, title, buttons);
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, message, title, buttons, icon);
    }
}

namespace MetroFramework.Components
{
    public partial class MetroStyleManager : System.ComponentModel.Component { }
}

namespace MetroFramework.Forms
{
    public partial class MetroForm : Form
    {
        /// <summary>
        /// Style and Theme only keep their values here. The library's form paints its border and
        /// title in them, which this form does not.
        /// </summary>
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }
}

namespace MetroFramework.Controls
{
    public partial class MetroPanel : Panel
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }
    public partial class MetroTabControl : TabControl { }
    public partial class MetroTabPage : TabPage { }
    public partial class MetroLabel : Label { }
    public partial class MetroButton : Button { }
    public partial class MetroLink : LinkLabel { }
    public partial class MetroCheckBox : CheckBox { }
    public partial class MetroTextBox : TextBox
    {
        public MetroTextBoxSize FontSize { get; set; }
        public MetroTextBoxWeight FontWeight { get; set; }
        public bool UseCustomBackColor { get; set; }
    }
    public partial class MetroTrackBar : TrackBar { }
    public partial class MetroProgressBar : ProgressBar { }
    public partial class MetroRadioButton : RadioButton { }
    public partial class MetroComboBox : ComboBox { }
    public partial class MetroGrid : DataGridView { }
    public partial class MetroTile : Button
    {
        public Control ActiveControl { get; set; }
        public MetroColorStyle Style { get; set; }
        public System.Drawing.ContentAlignment TileImageAlign { get; set; }
    }
}
