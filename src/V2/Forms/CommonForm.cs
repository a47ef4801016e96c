/*
 * Small message form whose two write-only properties set the label text and the URL text box.
 */
using CefSharp;
using CefSharp.WinForms;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.Posts;
using TikTokHelper.V2.Runtimes;
using XFramework.Controls;

namespace TikTokHelper.V2.Forms
{
    public partial class CommonForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialLabel labMsg;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialTextBox2 textUrl;
        /// <summary>
        /// Both setters write straight to controls, so they work only once the constructor has run
        /// InitializeComponent.
        /// </summary>
        public string msg { set => labMsg.Text = value; }
        public string url { set => this.textUrl.Text = value; }
        public CommonForm() => InitializeComponent();

    }

}
