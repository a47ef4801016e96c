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

        public Form_Main()
        {
            InitializeComponent();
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
            this.metroPanel_Right.Name = "metroPanel_Right";
            // 
            // metroTabControl_Main
            // 
            this.metroTabControl_Main.Controls.Add(this.menu_Index);
            this.metroTabControl_Main.Name = "metroTabControl_Main";
            // 
            // menu_Index
            // 
            this.menu_Index.Name = "menu_Index";
            // 
            // metroPanel_MainMenu
            // 
            this.metroPanel_MainMenu.Controls.Add(this.menu_Main_Left1);
            this.metroPanel_MainMenu.Name = "metroPanel_MainMenu";
            // 
            // menu_Main_Left1
            // 
            this.menu_Main_Left1.Name = "menu_Main_Left1";
            // 
            // Form_Main
            // 
            this.Controls.Add(this.metroPanel_Right);
            this.Controls.Add(this.metroPanel_MainMenu);
            this.Name = "Form_Main";
            this.metroPanel_Right.ResumeLayout(false);
            this.metroTabControl_Main.ResumeLayout(false);
            this.metroPanel_MainMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
