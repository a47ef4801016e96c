// Stand-in for MaterialSkin (MaterialSkin.2): progress bar colours used by the toolbox tools.
using System.Drawing;

namespace MaterialSkin.Controls
{
    public partial class MaterialProgressBar
    {
        /// <summary>Colour of the unfilled track; kept as the back colour.</summary>
        public Color CoverColor { get => BackColor; set => BackColor = value; }
        /// <summary>Colour of the filled part; kept as the fore colour.</summary>
        public Color ProgressColor { get => ForeColor; set => ForeColor = value; }
    }
}
