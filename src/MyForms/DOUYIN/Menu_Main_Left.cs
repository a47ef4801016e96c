/*
 * Left-hand menu of tiles that switch the view shown in Form_Main. Each click asks the parent
 * Form_Main to add a child view by key, type path and tile text. It then resets every tile to the
 * default style and marks the clicked tile pink. Five tiles have handlers with a fixed key and
 * path. The tiles wired to OnMenuClick use their Name as the key and their Tag as the path.
 */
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

        /// <summary>
        /// Only colours the home tile on load; the home view itself is not opened here.
        /// </summary>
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

            // The reset must come before the pink style, or the clicked tile would lose its
            // highlight as well.
            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }

        /// <summary>
        /// Each handler casts ParentForm to Form_Main, so hosting this control anywhere else makes
        /// the cast fail with an exception.
        /// </summary>
        private void metroTile2_Click(object sender, EventArgs e)
        {
            ((Form_Main)this.ParentForm).ChildFormAddToForm("MyAccount", "DOUYIN.AccountSetting", ((MetroFramework.Controls.MetroTile)sender).Text);

            this.Menu_Reset_Colors();

            ((MetroFramework.Controls.MetroTile)sender).Style = MetroFramework.MetroColorStyle.Pink;
        }

        private void metroTile3_Click(object sender, EventArgs e)
        {
            ((Form_Main)this.ParentForm).ChildFormAddToForm("DYVideoClipMenu", "ClipForm.ClipControl", ((MetroFramework.Controls.MetroTile)sender).Text);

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
            ((Form_Main)this.ParentForm).ChildFormAddToForm("SettingView", "V2.Parts.SysConfig.SysConfigIndex", ((MetroFramework.Controls.MetroTile)sender).Text);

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
            ((Form_Main)this.ParentForm).ChildFormAddToForm("TitleHelper", "DOUYIN.TtitleHelpeForm", ((MetroFramework.Controls.MetroTile)sender).Text);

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
            // Tag.ToString throws when Tag is null, so every tile wired to this handler needs a
            // Tag; the six wired in InitializeComponent all have one.
            var fname = ((MetroFramework.Controls.MetroTile)sender).Tag.ToString();
            // The tile's Name is the key, so metroTile_SuCai opens "DOUYIN.SuCaiWebsite" under the
            // key "metroTile_SuCai".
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
            // OfType sees only direct children. All twelve tiles are added straight to this
            // control, so each of them is reset.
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

        /// <summary>
        /// Tiles are stacked 60 px apart from y 10, so the last one ends at y 720. AutoScroll lets
        /// the menu scroll when it is shorter than that.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menu_Home = new MetroFramework.Controls.MetroTile();
            this.metroTile_DouYin = new MetroFramework.Controls.MetroTile();
            this.metroTile_Clip = new MetroFramework.Controls.MetroTile();
            this.metroTile_Music = new MetroFramework.Controls.MetroTile();
            this.metroTile_Title = new MetroFramework.Controls.MetroTile();
            this.metroTile_Publish = new MetroFramework.Controls.MetroTile();
            this.metroTile_Setting = new MetroFramework.Controls.MetroTile();
            this.metroTile_SuCai = new MetroFramework.Controls.MetroTile();
            this.metroTile_Anchor = new MetroFramework.Controls.MetroTile();
            this.metroTile_Recommend = new MetroFramework.Controls.MetroTile();
            this.metroTile_AccountSelect = new MetroFramework.Controls.MetroTile();
            this.metroTile_Welcome = new MetroFramework.Controls.MetroTile();
            this.SuspendLayout();
            // 
            // menu_Home
            // 
            this.menu_Home.ActiveControl = null;
            this.menu_Home.Name = "menu_Home";
            this.menu_Home.Text = "首页";
            this.menu_Home.Location = new System.Drawing.Point(10, 10);
            this.menu_Home.Size = new System.Drawing.Size(160, 50);
            this.menu_Home.TabIndex = 0;
            this.menu_Home.Click += new System.EventHandler(this.menu_Index_Click);
            // 
            // metroTile_DouYin
            // 
            this.metroTile_DouYin.ActiveControl = null;
            this.metroTile_DouYin.Name = "metroTile_DouYin";
            this.metroTile_DouYin.Text = "抖音账号";
            this.metroTile_DouYin.Location = new System.Drawing.Point(10, 70);
            this.metroTile_DouYin.Size = new System.Drawing.Size(160, 50);
            this.metroTile_DouYin.TabIndex = 1;
            this.metroTile_DouYin.Click += new System.EventHandler(this.metroTile2_Click);
            // 
            // metroTile_Clip
            // 
            this.metroTile_Clip.ActiveControl = null;
            this.metroTile_Clip.Name = "metroTile_Clip";
            this.metroTile_Clip.Text = "视频剪辑";
            this.metroTile_Clip.Location = new System.Drawing.Point(10, 130);
            this.metroTile_Clip.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Clip.TabIndex = 2;
            this.metroTile_Clip.Click += new System.EventHandler(this.metroTile3_Click);
            // 
            // metroTile_Music
            // 
            this.metroTile_Music.ActiveControl = null;
            this.metroTile_Music.Name = "metroTile_Music";
            this.metroTile_Music.Text = "音乐提取";
            this.metroTile_Music.Location = new System.Drawing.Point(10, 190);
            this.metroTile_Music.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Music.TabIndex = 3;
            this.metroTile_Music.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // metroTile_Title
            // 
            this.metroTile_Title.ActiveControl = null;
            this.metroTile_Title.Name = "metroTile_Title";
            this.metroTile_Title.Text = "标题助手";
            this.metroTile_Title.Location = new System.Drawing.Point(10, 250);
            this.metroTile_Title.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Title.TabIndex = 4;
            this.metroTile_Title.Click += new System.EventHandler(this.metroTile_Title_Click);
            // 
            // metroTile_Setting
            // 
            this.metroTile_Setting.ActiveControl = null;
            this.metroTile_Setting.Name = "metroTile_Setting";
            this.metroTile_Setting.Text = "设置";
            this.metroTile_Setting.Location = new System.Drawing.Point(10, 310);
            this.metroTile_Setting.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Setting.TabIndex = 5;
            this.metroTile_Setting.Click += new System.EventHandler(this.metroTile4_Click);
            // 
            // metroTile_SuCai
            // 
            this.metroTile_SuCai.ActiveControl = null;
            this.metroTile_SuCai.Name = "metroTile_SuCai";
            this.metroTile_SuCai.Text = "素材网站";
            this.metroTile_SuCai.Tag = "DOUYIN.SuCaiWebsite";
            this.metroTile_SuCai.Location = new System.Drawing.Point(10, 370);
            this.metroTile_SuCai.Size = new System.Drawing.Size(160, 50);
            this.metroTile_SuCai.TabIndex = 6;
            this.metroTile_SuCai.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // metroTile_Anchor
            // 
            this.metroTile_Anchor.ActiveControl = null;
            this.metroTile_Anchor.Name = "metroTile_Anchor";
            this.metroTile_Anchor.Text = "主播推荐";
            this.metroTile_Anchor.Tag = "DOUYIN.AnchorRecommend";
            this.metroTile_Anchor.Location = new System.Drawing.Point(10, 430);
            this.metroTile_Anchor.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Anchor.TabIndex = 7;
            this.metroTile_Anchor.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // metroTile_Recommend
            // 
            this.metroTile_Recommend.ActiveControl = null;
            this.metroTile_Recommend.Name = "metroTile_Recommend";
            this.metroTile_Recommend.Text = "我的推荐";
            this.metroTile_Recommend.Tag = "DOUYIN.XControls.MyRecommend";
            this.metroTile_Recommend.Location = new System.Drawing.Point(10, 490);
            this.metroTile_Recommend.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Recommend.TabIndex = 8;
            this.metroTile_Recommend.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // metroTile_AccountSelect
            // 
            this.metroTile_AccountSelect.ActiveControl = null;
            this.metroTile_AccountSelect.Name = "metroTile_AccountSelect";
            this.metroTile_AccountSelect.Text = "账号视频";
            this.metroTile_AccountSelect.Tag = "DOUYIN.DouYinAccountSelect";
            this.metroTile_AccountSelect.Location = new System.Drawing.Point(10, 550);
            this.metroTile_AccountSelect.Size = new System.Drawing.Size(160, 50);
            this.metroTile_AccountSelect.TabIndex = 9;
            this.metroTile_AccountSelect.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // metroTile_Publish
            // 
            this.metroTile_Publish.ActiveControl = null;
            this.metroTile_Publish.Name = "metroTile_Publish";
            this.metroTile_Publish.Text = "视频发布";
            this.metroTile_Publish.Tag = "DOUYIN.VideoPublish";
            this.metroTile_Publish.Location = new System.Drawing.Point(10, 610);
            this.metroTile_Publish.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Publish.TabIndex = 10;
            this.metroTile_Publish.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // metroTile_Welcome
            // 
            this.metroTile_Welcome.ActiveControl = null;
            this.metroTile_Welcome.Name = "metroTile_Welcome";
            this.metroTile_Welcome.Text = "欢迎";
            this.metroTile_Welcome.Tag = "DOUYIN.Welcome";
            this.metroTile_Welcome.Location = new System.Drawing.Point(10, 670);
            this.metroTile_Welcome.Size = new System.Drawing.Size(160, 50);
            this.metroTile_Welcome.TabIndex = 12;
            this.metroTile_Welcome.Click += new System.EventHandler(this.OnMenuClick);
            // 
            // Menu_Main_Left
            // 
            this.Controls.Add(this.metroTile_Welcome);
            this.Controls.Add(this.metroTile_Setting);
            this.Controls.Add(this.metroTile_SuCai);
            this.Controls.Add(this.metroTile_Anchor);
            this.Controls.Add(this.metroTile_Recommend);
            this.Controls.Add(this.metroTile_AccountSelect);
            this.Controls.Add(this.metroTile_Publish);
            this.Controls.Add(this.metroTile_Title);
            this.Controls.Add(this.metroTile_Music);
            this.Controls.Add(this.metroTile_Clip);
            this.Controls.Add(this.metroTile_DouYin);
            this.Controls.Add(this.menu_Home);
            this.Name = "Menu_Main_Left";
            this.AutoScroll = true;
            this.Load += new System.EventHandler(this.Menu_Main_Left_Load);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTile metroTile_Title;
        private MetroFramework.Controls.MetroTile metroTile_Publish;
        private MetroFramework.Controls.MetroTile metroTile_Setting;
        private MetroFramework.Controls.MetroTile metroTile_SuCai;
        private MetroFramework.Controls.MetroTile metroTile_Anchor;
        private MetroFramework.Controls.MetroTile metroTile_Recommend;
        private MetroFramework.Controls.MetroTile metroTile_AccountSelect;
        private MetroFramework.Controls.MetroTile metroTile_Welcome;
    }
}
