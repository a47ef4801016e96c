namespace TikTokHelper.V2.Parts.CommonPart
{
    partial class AreaSelect
    {
        private void InitializeComponent()
        {
            this.comboxProvince = new MaterialSkin.Controls.MaterialComboBox();
            this.comboxCitys = new MaterialSkin.Controls.MaterialComboBox();
            this.SuspendLayout();
            // 
            // comboxProvince
            // 
            this.comboxProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxProvince.Location = new System.Drawing.Point(0, 0);
            this.comboxProvince.Name = "comboxProvince";
            this.comboxProvince.Size = new System.Drawing.Size(150, 28);
            // 
            // comboxCitys
            // 
            this.comboxCitys.Location = new System.Drawing.Point(160, 0);
            this.comboxCitys.Name = "comboxCitys";
            this.comboxCitys.Size = new System.Drawing.Size(150, 28);
            // 
            // AreaSelect
            // 
            this.Controls.Add(this.comboxProvince);
            this.Controls.Add(this.comboxCitys);
            this.Name = "AreaSelect";
            this.Size = new System.Drawing.Size(320, 32);
            this.ResumeLayout(false);
        }
    }
}
