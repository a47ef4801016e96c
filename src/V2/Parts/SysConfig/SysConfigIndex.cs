/*
 * Hosts the settings tabs (system info, theme, performance, two cloud services, user centre and
 * recommendations). It keeps a static reference to the instance constructed most recently.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.MyForms.UC;
using TikTokHelper.V2.Parts.RegionalLife.ServiceProvider;
namespace TikTokHelper.V2.Parts.SysConfig
{
    public partial class SysConfigIndex : BaseControls
    {
        /// <summary>
        /// SingleInstance returns null until a constructor has run; each new instance replaces the
        /// previous one.
        /// </summary>
        private static SysConfigIndex _instance;
        public static SysConfigIndex SingleInstance()
        {
            return _instance;
        }

        public SysConfigIndex()
        {
            InitializeComponent();
            _instance = this;
        }




        private void SysConfigIndex_Load(object sender, EventArgs e)
        {

        }
    }
}
