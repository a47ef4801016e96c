// Stand-in for the MaterialSkin control library (see MaterialSkin.cs): the progress bar colours the toolbox pages set.
using System.Drawing;

namespace MaterialSkin.Controls
{
    public partial class MaterialProgressBar
    {
        /// <summary>Colour of the unfilled part (the bar's BackColor).</summary>
        public Color CoverColor { get => BackColor; set => BackColor = value; }

        /// <summary>Colour of the filled part (the bar's ForeColor).</summary>
        public Color ProgressColor { get => ForeColor; set => ForeColor = value; }
    }
}
