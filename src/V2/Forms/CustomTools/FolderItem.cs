/*
 * A card-shaped control for one folder, with a picture and a name, that calls a single FolderClick
 * action whichever part of it is clicked. The properties must be set before the control loads,
 * since Load copies the picture and name into the child controls only once. Hovering over the
 * layout panel raises the card's elevation, and leaving restores it.
 */
using MaterialSkin.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Forms.CustomTools
{
    public partial class FolderItem : BaseControls
    {
        /// <summary>
        /// When null, clicks on the card do nothing.
        /// </summary>
        private Action _FolderClick = null;
        public Action FolderClick
        {
            get => _FolderClick;
            set => _FolderClick = value;
        }

        private String _FolderName = String.Empty;
        public string FolderName
        {
            get => _FolderName;
            set => _FolderName = value;
        }

        private String _FolderPath = String.Empty;
        public string FolderPath
        {
            get => _FolderPath;
            set => _FolderPath = value;
        }

        private Bitmap _FolderPicture = null;
        public Bitmap FolderPicture
        {
            get => _FolderPicture;
            set => _FolderPicture = value;
        }

        public FolderItem()
        {
            InitializeComponent();
        }

        private void FolderItem_Load(object sender, EventArgs e)
        {
            // With no picture set, the designer's image stays.
            if (_FolderPicture != null)
                pictureBox1.Image = _FolderPicture;

            // Copied once at load; changing FolderName afterwards does not update the text box.
            this.txtFolderName.Text = _FolderName;
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
            // The picture, the card, the name and the control itself all forward to the same
            // callback, so a click anywhere counts.
            FolderClick?.Invoke();
        }

        private void FolderItem_Click(object sender, EventArgs e)
        {
            FolderClick?.Invoke();
        }

        private void materialCard1_Click(object sender, EventArgs e)
        {
            FolderClick?.Invoke();
        }

        private void txtFolderName_Click(object sender, EventArgs e)
        {
            FolderClick?.Invoke();
        }

        private void tableLayoutPanel1_MouseHover(object sender, EventArgs e)
        {
            // Raised from the resting elevation of 2 to 6 while the pointer is over the panel.
            materialCard1.Elevation = 6;
        }

        private void tableLayoutPanel1_MouseLeave(object sender, EventArgs e)
        {
            materialCard1.Elevation = 2;
        }
    }
}
