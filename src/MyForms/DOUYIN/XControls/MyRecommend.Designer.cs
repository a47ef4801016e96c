using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN.XControls
{
    partial class MyRecommend
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabs = new MetroFramework.Controls.MetroTabControl();
            this.tab_New = new MetroFramework.Controls.MetroTabPage();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.txtMobile = new MetroFramework.Controls.MetroTextBox();
            this.btnSearchAccount = new MetroFramework.Controls.MetroButton();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.lab_TotalPerformance = new Label();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.lab_DistributorCount = new Label();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.lab_SalesCount = new Label();
            this.recGride = new MetroFramework.Controls.MetroGrid();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Name = "tabs";
            this.tabs.Location = new System.Drawing.Point(0, 0);
            this.tabs.Size = new System.Drawing.Size(800, 500);
            this.tabs.Selected += new TabControlEventHandler(this.tabs_Selected);
            this.Controls.Add(this.tabs);
            // 
            // tab_New
            // 
            this.tab_New.Name = "tab_New";
            this.tab_New.Text = "我的推荐";
            this.tabs.Controls.Add(this.tab_New);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Size = new System.Drawing.Size(780, 40);
            this.metroPanel1.Dock = DockStyle.Top;
            this.tab_New.Controls.Add(this.metroPanel1);
            // 
            // metroLabel4
            // 
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Text = "手机号";
            this.metroLabel4.Location = new System.Drawing.Point(10, 8);
            this.metroLabel4.Size = new System.Drawing.Size(60, 23);
            this.metroPanel1.Controls.Add(this.metroLabel4);
            // 
            // txtMobile
            // 
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Text = "";
            this.txtMobile.Location = new System.Drawing.Point(75, 8);
            this.txtMobile.Size = new System.Drawing.Size(160, 23);
            this.metroPanel1.Controls.Add(this.txtMobile);
            // 
            // btnSearchAccount
            // 
            this.btnSearchAccount.Name = "btnSearchAccount";
            this.btnSearchAccount.Text = "查询";
            this.btnSearchAccount.Location = new System.Drawing.Point(245, 8);
            this.btnSearchAccount.Size = new System.Drawing.Size(80, 23);
            this.metroPanel1.Controls.Add(this.btnSearchAccount);
            // 
            // metroPanel2
            // 
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Location = new System.Drawing.Point(0, 40);
            this.metroPanel2.Size = new System.Drawing.Size(780, 40);
            this.metroPanel2.Dock = DockStyle.Top;
            this.tab_New.Controls.Add(this.metroPanel2);
            // 
            // metroLabel5
            // 
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Text = "总业绩";
            this.metroLabel5.Location = new System.Drawing.Point(10, 8);
            this.metroLabel5.Size = new System.Drawing.Size(60, 23);
            this.metroPanel2.Controls.Add(this.metroLabel5);
            // 
            // lab_TotalPerformance
            // 
            this.lab_TotalPerformance.Name = "lab_TotalPerformance";
            this.lab_TotalPerformance.Text = "0";
            this.lab_TotalPerformance.Location = new System.Drawing.Point(75, 8);
            this.lab_TotalPerformance.Size = new System.Drawing.Size(80, 23);
            this.metroPanel2.Controls.Add(this.lab_TotalPerformance);
            // 
            // metroLabel6
            // 
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Text = "分销人数";
            this.metroLabel6.Location = new System.Drawing.Point(170, 8);
            this.metroLabel6.Size = new System.Drawing.Size(70, 23);
            this.metroPanel2.Controls.Add(this.metroLabel6);
            // 
            // lab_DistributorCount
            // 
            this.lab_DistributorCount.Name = "lab_DistributorCount";
            this.lab_DistributorCount.Text = "0";
            this.lab_DistributorCount.Location = new System.Drawing.Point(245, 8);
            this.lab_DistributorCount.Size = new System.Drawing.Size(80, 23);
            this.metroPanel2.Controls.Add(this.lab_DistributorCount);
            // 
            // metroLabel7
            // 
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Text = "销售数";
            this.metroLabel7.Location = new System.Drawing.Point(340, 8);
            this.metroLabel7.Size = new System.Drawing.Size(60, 23);
            this.metroPanel2.Controls.Add(this.metroLabel7);
            // 
            // lab_SalesCount
            // 
            this.lab_SalesCount.Name = "lab_SalesCount";
            this.lab_SalesCount.Text = "0";
            this.lab_SalesCount.Location = new System.Drawing.Point(405, 8);
            this.lab_SalesCount.Size = new System.Drawing.Size(80, 23);
            this.metroPanel2.Controls.Add(this.lab_SalesCount);
            // 
            // recGride
            // 
            this.recGride.Name = "recGride";
            this.recGride.Location = new System.Drawing.Point(0, 80);
            this.recGride.Size = new System.Drawing.Size(780, 380);
            this.recGride.AllowUserToAddRows = false;
            this.recGride.ReadOnly = true;
            this.recGride.Dock = DockStyle.Fill;
            this.tab_New.Controls.Add(this.recGride);
            this.recGride.BringToFront();
            // 
            // MyRecommend
            // 
            this.Name = "MyRecommend";
            this.Size = new System.Drawing.Size(800, 500);
            this.Load += new System.EventHandler(this.MyRecommend_Load);
            this.ResumeLayout(false);
        }
    }
}
