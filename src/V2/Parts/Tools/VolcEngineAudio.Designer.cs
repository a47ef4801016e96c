namespace TikTokHelper.V2.Parts.Tools
{
    partial class VolcEngineAudio
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioTtsEmotion = new MaterialSkin.Controls.MaterialRadioButton();
            this.radioTtsNormal = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.cbbVoiceType = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel10 = new MaterialSkin.Controls.MaterialLabel();
            this.txtVolume = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.txtSpeed = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel9 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.txtPitch = new MaterialSkin.Controls.MaterialTextBox2();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.RowCount = 5;
            for (int i = 0; i < 5; i++)
            {
                this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            }
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbbVoiceType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel10, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtVolume, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel8, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtSpeed, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel9, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel7, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtPitch, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 200);
            // 
            // materialLabel4
            // 
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "语音：";
            this.materialLabel4.Size = new System.Drawing.Size(74, 34);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioTtsEmotion);
            this.panel3.Controls.Add(this.radioTtsNormal);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(254, 34);
            // 
            // radioTtsEmotion
            // 
            this.radioTtsEmotion.Location = new System.Drawing.Point(0, 0);
            this.radioTtsEmotion.Name = "radioTtsEmotion";
            this.radioTtsEmotion.Size = new System.Drawing.Size(120, 34);
            this.radioTtsEmotion.Text = "情感语音";
            this.radioTtsEmotion.CheckedChanged += new System.EventHandler(this.radioTtsEmotion_CheckedChanged);
            // 
            // radioTtsNormal
            // 
            this.radioTtsNormal.Location = new System.Drawing.Point(125, 0);
            this.radioTtsNormal.Name = "radioTtsNormal";
            this.radioTtsNormal.Size = new System.Drawing.Size(120, 34);
            this.radioTtsNormal.Text = "普通语音";
            this.radioTtsNormal.CheckedChanged += new System.EventHandler(this.radioTtsNormal_CheckedChanged);
            // 
            // materialLabel5
            // 
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "音色：";
            this.materialLabel5.Size = new System.Drawing.Size(74, 34);
            // 
            // cbbVoiceType
            // 
            this.cbbVoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbVoiceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbbVoiceType.Name = "cbbVoiceType";
            this.cbbVoiceType.Size = new System.Drawing.Size(254, 34);
            // 
            // materialLabel10
            // 
            this.materialLabel10.Name = "materialLabel10";
            this.materialLabel10.Text = "音量：";
            this.materialLabel10.Size = new System.Drawing.Size(74, 34);
            // 
            // txtVolume
            // 
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(254, 34);
            // 
            // materialLabel8
            // 
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Text = "Volume";
            this.materialLabel8.Size = new System.Drawing.Size(114, 34);
            // 
            // materialLabel6
            // 
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "语速：";
            this.materialLabel6.Size = new System.Drawing.Size(74, 34);
            // 
            // txtSpeed
            // 
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(254, 34);
            // 
            // materialLabel9
            // 
            this.materialLabel9.Name = "materialLabel9";
            this.materialLabel9.Text = "Speed";
            this.materialLabel9.Size = new System.Drawing.Size(114, 34);
            // 
            // materialLabel7
            // 
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Text = "音调：";
            this.materialLabel7.Size = new System.Drawing.Size(74, 34);
            // 
            // txtPitch
            // 
            this.txtPitch.Name = "txtPitch";
            this.txtPitch.Size = new System.Drawing.Size(254, 34);
            // 
            // VolcEngineAudio
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VolcEngineAudio";
            this.Size = new System.Drawing.Size(460, 200);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
