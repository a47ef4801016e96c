// Stand-in for the MaterialSkin (MaterialSkin.2 fork) progress bar used by the toolbox tools.
// Only the members the program calls; derives from the nearest Windows Forms control.
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public partial class MaterialProgressBar : ProgressBar { }
}
