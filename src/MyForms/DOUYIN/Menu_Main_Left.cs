namespace TikTokHelper.MyForms.DOUYIN
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public class Menu_Main_Left : MetroControlBase
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroTile metroTile_Music;
        private MetroFramework.Controls.MetroTile metroTile_DouYin;
        private MetroFramework.Controls.MetroTile metroTile_Clip;
        private MetroFramework.Controls.MetroTile menu_Home;

        public Menu_Main_Left()
        {
            InitializeComponent();
        }

        private void Menu_Main_Left_Load(object sender, EventArgs e)
        {
            this.menu_Home.Style = MetroFramework.MetroColorStyle.Pink;
        }

        /// <summary>
        /// 菜单本身
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menu_Index_Click(object sender, EventArgs e)
        {
            ((Form_Main)this.ParentForm).ChildFormAddToForm("home", "DOUYIN.Home", ((MetroFramework.Controls.MetroTile)sender).Text);

            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }

        private void metroTile2_Click(object sender, EventArgs e)
        {
            ((Form_Main)this.ParentForm).ChildFormAddToForm("MyAccount", "DOUYIN.MyAccount", ((MetroFramework.Controls.MetroTile)sender).Text);

            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }

        private void metroTile3_Click(object sender, EventArgs e)
        {
            ((Form_Main)this.ParentForm).ChildFormAddToForm("DYVideoClipMenu", "DOUYIN.DYVideoClipMenu", ((MetroFramework.Controls.MetroTile)sender).Text);

            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }

        private void metroTile1_Click(object sender, EventArgs e)
        {
            ((Form_Main)this.ParentForm).ChildFormAddToForm("MusicExtract", "DOUYIN.MusicExtract", ((MetroFramework.Controls.MetroTile)sender).Text);

            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }

        private void metroTile4_Click(object sender, EventArgs e)
        {
            ((Form_Main)this.ParentForm).ChildFormAddToForm("SettingView", "DOUYIN.SettingView", ((MetroFramework.Controls.MetroTile)sender).Text);

            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }
        #region 按顺序添加

        /// <summary>
        /// 按顺序添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroTile_Title_Click(object sender, EventArgs e)
        {
            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }

        /// <summary>
        /// metroTile8
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMenuClick(object sender, EventArgs e)
        {
            var fname = ((MetroFramework.Controls.MetroTile)sender).Tag.ToString();
            var fnameKey = ((MetroFramework.Controls.MetroTile)sender).Name;

            ((Form_Main)this.ParentForm).ChildFormAddToForm(fnameKey, fname, ((MetroFramework.Controls.MetroTile)sender).Text);

            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }
        #endregion

        /// <summary>
        /// 所有菜单恢复默认颜色
        /// </summary>
        private void Menu_Reset_Colors()
        {
            foreach (var tile in this.Controls.OfType<MetroFramework.Controls.MetroTile>())
            {
                tile.Style = MetroFramework.MetroColorStyle.Default;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menu_Home = new MetroFramework.Controls.MetroTile();
            this.metroTile_DouYin = new MetroFramework.Controls.MetroTile();
            this.metroTile_Clip = new MetroFramework.Controls.MetroTile();
            this.metroTile_Music = new MetroFramework.Controls.MetroTile();
            this.metroTile_Title = new MetroFramework.Controls.MetroTile();
            this.SuspendLayout();
            // 
            // menu_Home
            // 
            this.menu_Home.ActiveControl = null;
            this.menu_Home.Name = "menu_Home";
            this.menu_Home.TabIndex = 0;
            this.menu_Home.Click += new System.EventHandler(this.menu_Index_Click);
            // 
            // metroTile_DouYin
            // 
            this.metroTile_DouYin.ActiveControl = null;
            this.metroTile_DouYin.Name = "metroTile_DouYin";
            this.metroTile_DouYin.TabIndex = 1;
            this.metroTile_DouYin.Click += new System.EventHandler(this.metroTile2_Click);
            // 
            // metroTile_Clip
            // 
            this.metroTile_Clip.ActiveControl = null;
            this.metroTile_Clip.Name = "metroTile_Clip";
            this.metroTile_Clip.TabIndex = 2;
            this.metroTile_Clip.Click += new System.EventHandler(this.metroTile3_Click);
            // 
            // metroTile_Music
            // 
            this.metroTile_Music.ActiveControl = null;
            this.metroTile_Music.Name = "metroTile_Music";
            this.metroTile_Music.TabIndex = 3;
            this.metroTile_Music.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // metroTile_Title
            // 
            this.metroTile_Title.ActiveControl = null;
            this.metroTile_Title.Name = "metroTile_Title";
            this.metroTile_Title.TabIndex = 4;
            this.metroTile_Title.Click += new System.EventHandler(this.metroTile_Title_Click);
            // 
            // Menu_Main_Left
            // 
            this.Controls.Add(this.metroTile_Title);
            this.Controls.Add(this.metroTile_Music);
            this.Controls.Add(this.metroTile_Clip);
            this.Controls.Add(this.metroTile_DouYin);
            this.Controls.Add(this.menu_Home);
            this.Name = "Menu_Main_Left";
            this.Load += new System.EventHandler(this.Menu_Main_Left_Load);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTile metroTile_Title;
    }
}
