/*
 * Builds the main window from two panels: the left panel hosts the side menu, and the right panel
 * hosts a tab control whose first page is the index tab.
 */
using System.Windows.Forms;
using MetroFramework.Controls;

namespace TikTokHelper
{
    public class Form_Main : TikTokHelper.MyForms.MetroFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private MetroPanel metroPanel_Right;
        private MetroPanel metroPanel_MainMenu;
        private MetroTabControl metroTabControl_Main;
        private TikTokHelper.MyForms.DOUYIN.Menu_Main_Left menu_Main_Left1;
        private MetroTabPage menu_Index;

        /// <summary>
        /// 登录次数的保存键
        /// </summary>
        public const string AUTO_INC_STRING_NAME = "LoginTimes";

        public Form_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按类型名（如 "DOUYIN.Home"）打开页面为标签页；已打开时切换过去
        /// </summary>
        public void ChildFormAddToForm(string key, string typeName, string title)
        {
            if (!this.metroTabControl_Main.TabPages.ContainsKey(key))
            {
                var type = typeof(Form_Main).Assembly.GetType("TikTokHelper.MyForms." + typeName) ?? typeof(Form_Main).Assembly.GetType("TikTokHelper." + typeName);
                if (type == null)
                {
                    MessageBoxHelper.ErrorAlert($"页面[{title}]不存在");
                    return;
                }
                var page = new MetroTabPage { Name = key, Text = title };
                var control = (Control)System.Activator.CreateInstance(type);
                if (control is Form form)
                {
                    // 窗口作为标签页内容显示
                    form.TopLevel = false;
                    form.FormBorderStyle = FormBorderStyle.None;
                    form.Visible = true;
                }
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                this.metroTabControl_Main.TabPages.Add(page);
            }
            this.metroTabControl_Main.SelectedTab = this.metroTabControl_Main.TabPages[key];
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
        /// Layout is suspended on every container before the controls are nested, so no layout pass
        /// runs while controls are being added.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroPanel_Right = new MetroPanel();
            this.metroTabControl_Main = new MetroTabControl();
            this.menu_Index = new MetroTabPage();
            this.metroPanel_MainMenu = new MetroPanel();
            this.menu_Main_Left1 = new TikTokHelper.MyForms.DOUYIN.Menu_Main_Left();
            this.metroPanel_Right.SuspendLayout();
            this.metroTabControl_Main.SuspendLayout();
            this.metroPanel_MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel_Right
            // 
            this.metroPanel_Right.Controls.Add(this.metroTabControl_Main);
            this.metroPanel_Right.Dock = DockStyle.Fill;
            this.metroPanel_Right.Name = "metroPanel_Right";
            // 
            // metroTabControl_Main
            // 
            this.metroTabControl_Main.Controls.Add(this.menu_Index);
            this.metroTabControl_Main.Dock = DockStyle.Fill;
            this.metroTabControl_Main.Name = "metroTabControl_Main";
            // 
            // menu_Index
            // 
            this.menu_Index.Name = "menu_Index";
            this.menu_Index.Text = "首页";
            // 
            // metroPanel_MainMenu
            // 
            this.metroPanel_MainMenu.Controls.Add(this.menu_Main_Left1);
            this.metroPanel_MainMenu.Dock = DockStyle.Left;
            this.metroPanel_MainMenu.Name = "metroPanel_MainMenu";
            this.metroPanel_MainMenu.Size = new System.Drawing.Size(180, 640);
            // 
            // menu_Main_Left1
            // 
            this.menu_Main_Left1.Dock = DockStyle.Fill;
            this.menu_Main_Left1.Name = "menu_Main_Left1";
            // 
            // Form_Main
            // 
            this.Controls.Add(this.metroPanel_Right);
            this.Controls.Add(this.metroPanel_MainMenu);
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Name = "Form_Main";
            this.Text = Application.ProductName;
            this.metroPanel_Right.ResumeLayout(false);
            this.metroTabControl_Main.ResumeLayout(false);
            this.metroPanel_MainMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
