// Stand-in for MaterialSkin (MaterialSkin.2): the button's fill colour, shown as its background.
using System.Drawing;

namespace MaterialSkin.Controls
{
    public partial class MaterialButton
    {
        public Color FillColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }
}
