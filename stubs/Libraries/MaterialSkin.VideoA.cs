// Stand-in for MaterialSkin (see MaterialSkin.cs): the button's highlighted (toggled) state.
namespace MaterialSkin.Controls
{
    public partial class MaterialButton
    {
        private bool highlight;

        /// <summary>Toggled state; a highlighted button draws in the accent colour.</summary>
        public bool Highlight
        {
            get => highlight;
            set { highlight = value; UseAccentColor = value; Invalidate(); }
        }
    }
}
