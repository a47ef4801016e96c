/*
 * Shows one category of popular templates as a clickable tile: a cover picture plus a button.
 * Setting CatPic loads the cover from a local cache folder when the file is there; otherwise it
 * builds a remote address, shows the image asynchronously and downloads it into the cache for
 * later loads. A click on either the picture or the button goes through GoTemplateList, which
 * hands CatId to the parent list control and raises it above the tiles, so FatherControl and CatId
 * must be set before the user can click.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TikTokHelper.Helpers;
using static TikTokHelper.Helpers.Utilities;
using TikTokHelper.TKSDK;
using Newtonsoft.Json;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using TikTokHelper.V2.Common;
using System.Drawing;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.V2.Parts.Tools;
using System.Runtime.Remoting.Messaging;
using System.Net.Http;
using System.Collections.Concurrent;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoHotTemplate_Item : BaseControls
    {
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialButton txtBtn;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Parent list control; GoTemplateList dereferences it with no null check, so it has to be
        /// assigned when the tile is created.
        /// </summary>
        public VideoHotTemplate_Index FatherControl { get; set; }
        public VideoHotTemplate_Item()
        {
            InitializeComponent();
        }
        public string CatName { get; set; }
        public string CatId { get; set; }

        /// <summary>
        /// Write-only; a value starting with "http" is ignored and leaves the picture empty, and a
        /// null value throws at StartsWith.
        /// </summary>
        public string CatPic
        {
            set
            {
                if (!value.StartsWith("http"))
                {
                    // The cache key is the whole relative path, escaped into one file name, e.g.
                    // "covers/x.jpg" maps to BasePath + "Template/Cover/covers%2Fx.jpg", so covers
                    // with the same name in different folders get separate cached files.
                    string objPath = @$"{Utilities.BasePath}Template/Cover/{Uri.EscapeDataString(value.Replace("\\", "/"))}";
                    if (File.Exists(objPath))
                    {
                        this.pictureBox1.Image = ImageCommon.ReadtoImg(objPath);
                    }
                    else
                    {
                        value = $"http://api.videohelper.example/api/file/getFile?filePath={value}";
                        // Backslashes in the relative path become forward slashes, e.g.
                        // "img\x.jpg" is sent as "img/x.jpg".
                        value = value.Replace("\\", "/");
                        // LoadAsync shows the remote image without waiting; the download after it
                        // fills the cache, so the next time the same path is set the File.Exists
                        // branch is taken.
                        this.pictureBox1.LoadAsync(value);
                        (bool flag, string res) = objPath.DownFile(value);
                        // A failed download is only logged; the tile still shows whatever
                        // LoadAsync managed to load.
                        if (!flag)
                        {
                            LogHelper.WriteError(new Exception($"{value}->下载失败->{objPath}"));
                        }
                    }
                }
            }
        }

        private void VideoHotTemplate_Item_Load(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void VideoHotTemplate_Item_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void txtCatName_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void CatClick()
        {


        }

        private void txtBtn_Click(object sender, EventArgs e)
        {
           GoTemplateList();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            GoTemplateList();
        }

        private void GoTemplateList()
        {
            FatherControl.InitParams(this.CatId);
            FatherControl.BringToFront();
        }
    }
}
