/*
 * CycleSelect_Day 的界面：24 个小时勾选框（名称为小时数 0-23）和分钟输入框。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class CycleSelect_Day
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.txtMinture = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel_Hours = new TableLayoutPanel();
            this.H_01 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox1 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox2 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox3 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox4 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox5 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox6 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox7 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox8 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox9 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox10 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox11 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox12 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox13 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox14 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox15 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox16 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox17 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox18 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox19 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox20 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox21 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox22 = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialCheckbox23 = new MaterialSkin.Controls.MaterialCheckbox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel_Hours.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_Hours, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.materialLabel5);
            this.panel1.Controls.Add(this.txtMinture);
            this.panel1.Controls.Add(this.materialLabel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Dock = DockStyle.Left;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "每天第几分钟：";
            this.txtMinture.Dock = DockStyle.Left;
            this.txtMinture.Name = "txtMinture";
            this.txtMinture.Size = new System.Drawing.Size(80, 30);
            this.txtMinture.Text = "0";
            this.txtMinture.TextChanged += new System.EventHandler(this.txtMinture_TextChanged);
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Dock = DockStyle.Left;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "分（0-59）";
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "每天执行的小时：";
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "上午";
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "下午";
            // 
            // tableLayoutPanel_Hours
            // 
            this.tableLayoutPanel_Hours.ColumnCount = 13;
            this.tableLayoutPanel_Hours.RowCount = 2;
            this.tableLayoutPanel_Hours.Dock = DockStyle.Fill;
            this.tableLayoutPanel_Hours.Name = "tableLayoutPanel_Hours";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialLabel3, 0, 0);
            this.tableLayoutPanel_Hours.Controls.Add(this.materialLabel4, 0, 1);
            this.H_01.AutoSize = true;
            this.H_01.Name = "0";
            this.H_01.Text = "00";
            this.tableLayoutPanel_Hours.Controls.Add(this.H_01, 1, 0);
            this.materialCheckbox1.AutoSize = true;
            this.materialCheckbox1.Name = "1";
            this.materialCheckbox1.Text = "01";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox1, 2, 0);
            this.materialCheckbox2.AutoSize = true;
            this.materialCheckbox2.Name = "2";
            this.materialCheckbox2.Text = "02";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox2, 3, 0);
            this.materialCheckbox3.AutoSize = true;
            this.materialCheckbox3.Name = "3";
            this.materialCheckbox3.Text = "03";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox3, 4, 0);
            this.materialCheckbox4.AutoSize = true;
            this.materialCheckbox4.Name = "4";
            this.materialCheckbox4.Text = "04";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox4, 5, 0);
            this.materialCheckbox5.AutoSize = true;
            this.materialCheckbox5.Name = "5";
            this.materialCheckbox5.Text = "05";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox5, 6, 0);
            this.materialCheckbox6.AutoSize = true;
            this.materialCheckbox6.Name = "6";
            this.materialCheckbox6.Text = "06";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox6, 7, 0);
            this.materialCheckbox7.AutoSize = true;
            this.materialCheckbox7.Name = "7";
            this.materialCheckbox7.Text = "07";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox7, 8, 0);
            this.materialCheckbox8.AutoSize = true;
            this.materialCheckbox8.Name = "8";
            this.materialCheckbox8.Text = "08";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox8, 9, 0);
            this.materialCheckbox9.AutoSize = true;
            this.materialCheckbox9.Name = "9";
            this.materialCheckbox9.Text = "09";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox9, 10, 0);
            this.materialCheckbox10.AutoSize = true;
            this.materialCheckbox10.Name = "10";
            this.materialCheckbox10.Text = "10";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox10, 11, 0);
            this.materialCheckbox11.AutoSize = true;
            this.materialCheckbox11.Name = "11";
            this.materialCheckbox11.Text = "11";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox11, 12, 0);
            this.materialCheckbox12.AutoSize = true;
            this.materialCheckbox12.Name = "12";
            this.materialCheckbox12.Text = "12";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox12, 1, 1);
            this.materialCheckbox13.AutoSize = true;
            this.materialCheckbox13.Name = "13";
            this.materialCheckbox13.Text = "13";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox13, 2, 1);
            this.materialCheckbox14.AutoSize = true;
            this.materialCheckbox14.Name = "14";
            this.materialCheckbox14.Text = "14";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox14, 3, 1);
            this.materialCheckbox15.AutoSize = true;
            this.materialCheckbox15.Name = "15";
            this.materialCheckbox15.Text = "15";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox15, 4, 1);
            this.materialCheckbox16.AutoSize = true;
            this.materialCheckbox16.Name = "16";
            this.materialCheckbox16.Text = "16";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox16, 5, 1);
            this.materialCheckbox17.AutoSize = true;
            this.materialCheckbox17.Name = "17";
            this.materialCheckbox17.Text = "17";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox17, 6, 1);
            this.materialCheckbox18.AutoSize = true;
            this.materialCheckbox18.Name = "18";
            this.materialCheckbox18.Text = "18";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox18, 7, 1);
            this.materialCheckbox19.AutoSize = true;
            this.materialCheckbox19.Name = "19";
            this.materialCheckbox19.Text = "19";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox19, 8, 1);
            this.materialCheckbox20.AutoSize = true;
            this.materialCheckbox20.Name = "20";
            this.materialCheckbox20.Text = "20";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox20, 9, 1);
            this.materialCheckbox21.AutoSize = true;
            this.materialCheckbox21.Name = "21";
            this.materialCheckbox21.Text = "21";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox21, 10, 1);
            this.materialCheckbox22.AutoSize = true;
            this.materialCheckbox22.Name = "22";
            this.materialCheckbox22.Text = "22";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox22, 11, 1);
            this.materialCheckbox23.AutoSize = true;
            this.materialCheckbox23.Name = "23";
            this.materialCheckbox23.Text = "23";
            this.tableLayoutPanel_Hours.Controls.Add(this.materialCheckbox23, 12, 1);
            // 
            // CycleSelect_Day
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CycleSelect_Day";
            this.Size = new System.Drawing.Size(720, 130);
            this.tableLayoutPanel_Hours.ResumeLayout(false);
            this.tableLayoutPanel_Hours.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
