// Stand-in for the MetroFramework (MetroModernUI) control library, which NuGet does not serve here.
// Only the members the program calls; each control derives from the nearest Windows Forms control.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }
    public enum MetroThemeStyle { Default, Light, Dark }

    /// <summary>Process-wide default style and theme.</summary>
    public partial class MetroStyleManager
    {
        public static MetroStyleManager Default { get; } = new MetroStyleManager();
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public static partial class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message) => MessageBox.Show(owner, message);
        public static DialogResult Show(IWin32Window owner, string message, string title) => MessageBox.Show(owner, message, title);
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons) => MessageBox.Show(owner, message, title, buttons);
    }
}

namespace MetroFramework.Forms
{
    public partial class MetroForm : Form
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }
}

namespace MetroFramework.Controls
{
    public partial class MetroPanel : Panel { }
    public partial class MetroTabControl : TabControl { }
    public partial class MetroTabPage : TabPage { }
    public partial class MetroLabel : Label { }
    public partial class MetroButton : Button { }
    public partial class MetroLink : LinkLabel { }
    public partial class MetroCheckBox : CheckBox { }
    public partial class MetroTextBox : TextBox { }
    public partial class MetroTile : Button
    {
        public Control ActiveControl { get; set; }
        public MetroColorStyle Style { get; set; }
    }
}
