/*
 * A user control that builds its designer layout, installs an empty grid-refresh callback and
 * attaches a Load handler with an empty body; it holds no data or logic of its own.
 */
using System;
using System.Windows.Forms;
using TikTokHelper.Helpers;
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Parts.RegionalLife
{
    /// <summary>
    /// 团购在线答疑
    /// </summary>
    public partial class GroupBuying : BaseControls
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 团购在线答疑
        /// </summary>
        public GroupBuying()
        {
            InitializeComponent();

            OnDataGridViewRefresh = () =>
            {

            };
        }

        private void GroupBuying_Load(object sender, EventArgs e)
        {

        }
    }
}
