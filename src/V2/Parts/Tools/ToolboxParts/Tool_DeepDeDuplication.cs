/*
 * Builds the de-duplication option panel: input and output folders, de-duplication and clarity
 * checkboxes, a speed choice, border width and colour, trimming of the start and end in seconds, a
 * progress bar, and start and stop buttons. On load, the input folder's change callback is hooked
 * first and then the remembered folders are applied.
 */
using Ak.Common.Helper;
using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.Helpers;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_DeepDeDuplication : BaseControls
    {
        //批处理队列
        private QueueManager taskManager;

        //用作停止工作标记
        private bool isStop = false;

        //变速
        private double videSpped = 1;

        //存储源视频地址
        private Dictionary<string, long> files = new Dictionary<string, long>();

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialCheckbox chk_Copyright;
        private MaterialSkin.Controls.MaterialCheckbox chk_Retina;
        private MaterialSkin.Controls.MaterialCheckbox chk_CangQiong;
        private MaterialSkin.Controls.MaterialCheckbox chk_TiaoSe;
        private MaterialSkin.Controls.MaterialCheckbox chk_ShenDu;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialRadioButton rad_SlowDown;
        private MaterialSkin.Controls.MaterialRadioButton rad_Accelerate;
        private MaterialSkin.Controls.MaterialButton btnStart;
        private System.Windows.Forms.Panel panel_Btns;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private FolderSelect folderSelect_Input;
        private FolderSelect folderSelect_Output;
        private MaterialSkin.Controls.MaterialRadioButton rad_Normal;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialProgressBar progressBar1;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private System.Windows.Forms.Panel panel2;
        private MaterialSkin.Controls.MaterialCheckbox chk_HuaZhi;
        private MaterialSkin.Controls.MaterialCheckbox chk_RenXiang;
        private MaterialSkin.Controls.MaterialButton btnStop;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialRadioButton radSpeedAdd;
        private MaterialSkin.Controls.MaterialLabel materialLabel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialCheckbox cheBox;
        private MaterialSkin.Controls.MaterialLabel materialLabel8;
        private MaterialSkin.Controls.MaterialTextBox2 txtBoxWidth;
        private MaterialSkin.Controls.MaterialLabel materialLabel9;
        private MaterialSkin.Controls.MaterialComboBox colorBox;
        private MaterialSkin.Controls.MaterialLabel materialLabel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel11;
        private MaterialSkin.Controls.MaterialCheckbox chk_EnabledCut;
        private MaterialSkin.Controls.MaterialTextBox2 txtBegin;
        private MaterialSkin.Controls.MaterialLabel materialLabel12;
        private MaterialSkin.Controls.MaterialLabel materialLabel13;
        private MaterialSkin.Controls.MaterialTextBox2 txtEnd;
        private MaterialSkin.Controls.MaterialLabel materialLabel14;

        public Tool_DeepDeDuplication()
        {
            InitializeComponent();
        }


        //工具加载
        private void Tool_DeepDeDuplication_Load(object sender, EventArgs e)
        {
            // The callback is attached before the remembered folders are applied, so any change
            // notification raised by SetPath already reaches it.
            this.folderSelect_Input._SelectPathChange = delegate
            {
                this.InputPathChange();
                this.Comm.SetFirstEmpty(this.folderSelect_Output.SelectePath, this.folderSelect_Input.SelectePath);
            };

            this.folderSelect_Input.SetPath(this.Comm.user_in_video_folder);
            this.folderSelect_Output.SetPath(this.Comm.user_out_video_folder);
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
        /// Ten rows with fixed heights for the logo, folder and option rows, a 40 px progress row,
        /// and the buttons in the remaining space. The border and trim rows are nested six-column
        /// tables with auto-sized labels and fixed text-box widths (80 px, or 150 px for the colour
        /// box). Checkboxes and speed radios sit in plain panels at fixed x offsets, with
        /// rad_Normal checked by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Input = new FolderSelect();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.folderSelect_Output = new FolderSelect();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chk_Copyright = new MaterialSkin.Controls.MaterialCheckbox();
            this.chk_TiaoSe = new MaterialSkin.Controls.MaterialCheckbox();
            this.chk_ShenDu = new MaterialSkin.Controls.MaterialCheckbox();
            this.chk_HuaZhi = new MaterialSkin.Controls.MaterialCheckbox();
            this.chk_RenXiang = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chk_Retina = new MaterialSkin.Controls.MaterialCheckbox();
            this.chk_CangQiong = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rad_Normal = new MaterialSkin.Controls.MaterialRadioButton();
            this.rad_SlowDown = new MaterialSkin.Controls.MaterialRadioButton();
            this.rad_Accelerate = new MaterialSkin.Controls.MaterialRadioButton();
            this.radSpeedAdd = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cheBox = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.txtBoxWidth = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
            this.colorBox = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel10 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel11 = new MaterialSkin.Controls.MaterialLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chk_EnabledCut = new MaterialSkin.Controls.MaterialCheckbox();
            this.materialLabel12 = new MaterialSkin.Controls.MaterialLabel();
            this.txtBegin = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel13 = new MaterialSkin.Controls.MaterialLabel();
            this.txtEnd = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel14 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.progressBar1 = new MaterialSkin.Controls.MaterialProgressBar();
            this.panel_Btns = new System.Windows.Forms.Panel();
            this.btnStart = new MaterialSkin.Controls.MaterialButton();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_Btns.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.logoBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_Input, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.folderSelect_Output, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel11, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel6, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel_Btns, 0, 9);
            this.tableLayoutPanel1.SetColumnSpan(this.logoBox1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.panel_Btns, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

            this.logoBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoBox1.Name = "logoBox1";

            this.materialLabel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "输入目录";

            this.folderSelect_Input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_Input.Name = "folderSelect_Input";

            this.materialLabel5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "输出目录";

            this.folderSelect_Output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSelect_Output.Name = "folderSelect_Output";

            this.materialLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "去重方式";

            this.panel2.Controls.Add(this.chk_Copyright);
            this.panel2.Controls.Add(this.chk_TiaoSe);
            this.panel2.Controls.Add(this.chk_ShenDu);
            this.panel2.Controls.Add(this.chk_HuaZhi);
            this.panel2.Controls.Add(this.chk_RenXiang);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";

            this.chk_Copyright.AutoSize = true;
            this.chk_Copyright.Location = new System.Drawing.Point(0, 0);
            this.chk_Copyright.Name = "chk_Copyright";
            this.chk_Copyright.Text = "版权去重";

            this.chk_TiaoSe.AutoSize = true;
            this.chk_TiaoSe.Location = new System.Drawing.Point(120, 0);
            this.chk_TiaoSe.Name = "chk_TiaoSe";
            this.chk_TiaoSe.Text = "智能调色";

            this.chk_ShenDu.AutoSize = true;
            this.chk_ShenDu.Location = new System.Drawing.Point(240, 0);
            this.chk_ShenDu.Name = "chk_ShenDu";
            this.chk_ShenDu.Text = "深度去重";

            this.chk_HuaZhi.AutoSize = true;
            this.chk_HuaZhi.Location = new System.Drawing.Point(360, 0);
            this.chk_HuaZhi.Name = "chk_HuaZhi";
            this.chk_HuaZhi.Text = "画质增强";

            this.chk_RenXiang.AutoSize = true;
            this.chk_RenXiang.Location = new System.Drawing.Point(480, 0);
            this.chk_RenXiang.Name = "chk_RenXiang";
            this.chk_RenXiang.Text = "人像清晰";

            this.materialLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "清晰度";

            this.panel3.Controls.Add(this.chk_Retina);
            this.panel3.Controls.Add(this.chk_CangQiong);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";

            this.chk_Retina.AutoSize = true;
            this.chk_Retina.Location = new System.Drawing.Point(0, 0);
            this.chk_Retina.Name = "chk_Retina";
            this.chk_Retina.Text = "视网膜高清";

            this.chk_CangQiong.AutoSize = true;
            this.chk_CangQiong.Location = new System.Drawing.Point(140, 0);
            this.chk_CangQiong.Name = "chk_CangQiong";
            this.chk_CangQiong.Text = "苍穹高清";

            this.materialLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "变速";

            this.panel1.Controls.Add(this.rad_Normal);
            this.panel1.Controls.Add(this.rad_SlowDown);
            this.panel1.Controls.Add(this.rad_Accelerate);
            this.panel1.Controls.Add(this.radSpeedAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";

            this.rad_Normal.AutoSize = true;
            this.rad_Normal.Checked = true;
            this.rad_Normal.Location = new System.Drawing.Point(0, 0);
            this.rad_Normal.Name = "rad_Normal";
            this.rad_Normal.Text = "正常";

            this.rad_SlowDown.AutoSize = true;
            this.rad_SlowDown.Location = new System.Drawing.Point(100, 0);
            this.rad_SlowDown.Name = "rad_SlowDown";
            this.rad_SlowDown.Text = "减速";

            this.rad_Accelerate.AutoSize = true;
            this.rad_Accelerate.Location = new System.Drawing.Point(200, 0);
            this.rad_Accelerate.Name = "rad_Accelerate";
            this.rad_Accelerate.Text = "加速";

            this.radSpeedAdd.AutoSize = true;
            this.radSpeedAdd.Location = new System.Drawing.Point(300, 0);
            this.radSpeedAdd.Name = "radSpeedAdd";
            this.radSpeedAdd.Text = "随机变速";

            this.materialLabel7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel7.AutoSize = true;
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Text = "边框";

            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.cheBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel8, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtBoxWidth, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel9, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.colorBox, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel10, 5, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

            this.cheBox.AutoSize = true;
            this.cheBox.Name = "cheBox";
            this.cheBox.Text = "添加边框";

            this.materialLabel8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel8.AutoSize = true;
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Text = "宽度";

            this.txtBoxWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBoxWidth.Name = "txtBoxWidth";

            this.materialLabel9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel9.AutoSize = true;
            this.materialLabel9.Name = "materialLabel9";
            this.materialLabel9.Text = "颜色";

            this.colorBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorBox.Name = "colorBox";

            this.materialLabel10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel10.AutoSize = true;
            this.materialLabel10.Name = "materialLabel10";
            this.materialLabel10.Text = "像素";

            this.materialLabel11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel11.AutoSize = true;
            this.materialLabel11.Name = "materialLabel11";
            this.materialLabel11.Text = "掐头去尾";

            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Controls.Add(this.chk_EnabledCut, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.materialLabel12, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtBegin, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.materialLabel13, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtEnd, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.materialLabel14, 5, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

            this.chk_EnabledCut.AutoSize = true;
            this.chk_EnabledCut.Name = "chk_EnabledCut";
            this.chk_EnabledCut.Text = "启用";
            this.chk_EnabledCut.CheckedChanged += new System.EventHandler(this.chk_EnabledCut_CheckedChanged);

            this.materialLabel12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel12.AutoSize = true;
            this.materialLabel12.Name = "materialLabel12";
            this.materialLabel12.Text = "开头";

            this.txtBegin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBegin.Name = "txtBegin";

            this.materialLabel13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel13.AutoSize = true;
            this.materialLabel13.Name = "materialLabel13";
            this.materialLabel13.Text = "秒  结尾";

            this.txtEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEnd.Name = "txtEnd";

            this.materialLabel14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel14.AutoSize = true;
            this.materialLabel14.Name = "materialLabel14";
            this.materialLabel14.Text = "秒";

            this.materialLabel6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel6.AutoSize = true;
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "处理进度";

            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";

            this.panel_Btns.Controls.Add(this.btnStart);
            this.panel_Btns.Controls.Add(this.btnStop);
            this.panel_Btns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Btns.Name = "panel_Btns";

            this.btnStart.AutoSize = true;
            this.btnStart.Location = new System.Drawing.Point(10, 10);
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "开始处理";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);

            this.btnStop.AutoSize = true;
            this.btnStop.Location = new System.Drawing.Point(130, 10);
            this.btnStop.Name = "btnStop";
            this.btnStop.Text = "停止处理";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);

            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Tool_DeepDeDuplication";
            this.Size = new System.Drawing.Size(800, 650);
            this.Load += new System.EventHandler(this.Tool_DeepDeDuplication_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel_Btns.ResumeLayout(false);
            this.panel_Btns.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
