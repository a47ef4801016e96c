using MetroFramework.Controls;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    partial class Video_OSS
    {
        private void InitializeComponent()
        {
            this.xPages1 = new TikTokHelper.V2.Parts.CommonPart.XPages();
            this.gvList = new System.Windows.Forms.DataGridView();
            this.comboxCitys = new MetroComboBox();
            this.txtSearchkey = new MetroComboBox();
            this.comCheckState = new MetroComboBox();
            this.comPushState = new MetroComboBox();
            this.txtMobile = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSearch = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.btnDelAllSelected = new MaterialSkin.Controls.MaterialButton();
            this.btnPass = new MaterialSkin.Controls.MaterialButton();
            this.chkSelect = new MaterialSkin.Controls.MaterialCheckbox();
            this.btnUpload = new MaterialSkin.Controls.MaterialButton();
            this.txtCount = new MaterialSkin.Controls.MaterialLabel();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFileKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoiId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoiName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPushState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheckState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSearchkey
            // 
            this.txtSearchkey.Location = new System.Drawing.Point(10, 10);
            this.txtSearchkey.Name = "txtSearchkey";
            this.txtSearchkey.Size = new System.Drawing.Size(110, 36);
            // 
            // comCheckState
            // 
            this.comCheckState.Location = new System.Drawing.Point(130, 10);
            this.comCheckState.Name = "comCheckState";
            this.comCheckState.Size = new System.Drawing.Size(110, 36);
            // 
            // comPushState
            // 
            this.comPushState.Location = new System.Drawing.Point(250, 10);
            this.comPushState.Name = "comPushState";
            this.comPushState.Size = new System.Drawing.Size(110, 36);
            // 
            // comboxCitys
            // 
            this.comboxCitys.Location = new System.Drawing.Point(370, 10);
            this.comboxCitys.Name = "comboxCitys";
            this.comboxCitys.Size = new System.Drawing.Size(110, 36);
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(490, 10);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(150, 36);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(650, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(70, 36);
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // materialButton1
            // 
            this.materialButton1.Location = new System.Drawing.Point(730, 10);
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.Size = new System.Drawing.Size(100, 36);
            this.materialButton1.Text = "更新素材";
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // btnDelAllSelected
            // 
            this.btnDelAllSelected.Location = new System.Drawing.Point(840, 10);
            this.btnDelAllSelected.Name = "btnDelAllSelected";
            this.btnDelAllSelected.Size = new System.Drawing.Size(120, 36);
            this.btnDelAllSelected.Text = "删除选中素材";
            this.btnDelAllSelected.Click += new System.EventHandler(this.btnDelAllSelected_Click);
            // 
            // btnPass
            // 
            this.btnPass.Location = new System.Drawing.Point(970, 10);
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(100, 36);
            this.btnPass.Text = "检测通过";
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            this.txtMobile.Hint = "手机号";
            // 
            // chkSelect
            // 
            this.chkSelect.Location = new System.Drawing.Point(10, 52);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(80, 30);
            this.chkSelect.Text = "全选";
            this.chkSelect.Click += new System.EventHandler(this.chkSelect_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(310, 48);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(100, 36);
            this.btnUpload.Text = "上传素材";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(100, 56);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(200, 24);
            // 
            // gvList
            // 
            this.gvList.AllowUserToAddRows = false;
            this.gvList.AutoGenerateColumns = false;
            this.gvList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colFileKey,
            this.colFileName,
            this.colFileSize,
            this.colPoiId,
            this.colPoiName,
            this.colUrl,
            this.colPushState,
            this.colCheckState,
            this.colCreateTime,
            this.colUpdateTime});
            this.gvList.Location = new System.Drawing.Point(10, 88);
            this.gvList.Name = "gvList";
            this.gvList.Size = new System.Drawing.Size(1060, 420);
            this.gvList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvList_CellContentClick);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "Check";
            // 
            // colFileKey
            // 
            this.colFileKey.DataPropertyName = "FileKey";
            this.colFileKey.HeaderText = "文件";
            this.colFileKey.Name = "FileKey";
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = "文件名";
            this.colFileName.Name = "FileName";
            // 
            // colFileSize
            // 
            this.colFileSize.DataPropertyName = "FileSize";
            this.colFileSize.HeaderText = "大小";
            this.colFileSize.Name = "FileSize";
            // 
            // colPoiId
            // 
            this.colPoiId.DataPropertyName = "PoiId";
            this.colPoiId.HeaderText = "门店ID";
            this.colPoiId.Name = "PoiId";
            // 
            // colPoiName
            // 
            this.colPoiName.DataPropertyName = "PoiName";
            this.colPoiName.HeaderText = "门店名称";
            this.colPoiName.Name = "PoiName";
            // 
            // colUrl
            // 
            this.colUrl.DataPropertyName = "Url";
            this.colUrl.HeaderText = "地址";
            this.colUrl.Name = "Url";
            // 
            // colPushState
            // 
            this.colPushState.DataPropertyName = "PushState";
            this.colPushState.HeaderText = "推送状态";
            this.colPushState.Name = "PushState";
            // 
            // colCheckState
            // 
            this.colCheckState.DataPropertyName = "CheckState";
            this.colCheckState.HeaderText = "检测状态";
            this.colCheckState.Name = "CheckState";
            // 
            // colCreateTime
            // 
            this.colCreateTime.DataPropertyName = "CreateTime";
            this.colCreateTime.HeaderText = "上传时间";
            this.colCreateTime.Name = "CreateTime";
            // 
            // colUpdateTime
            // 
            this.colUpdateTime.DataPropertyName = "UpdateTime";
            this.colUpdateTime.HeaderText = "更新时间";
            this.colUpdateTime.Name = "UpdateTime";
            // 
            // xPages1
            // 
            this.xPages1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xPages1.Name = "xPages1";
            // 
            // Video_OSS
            // 
            this.Controls.Add(this.xPages1);
            this.Controls.Add(this.gvList);
            this.Controls.Add(this.comboxCitys);
            this.Controls.Add(this.txtSearchkey);
            this.Controls.Add(this.comCheckState);
            this.Controls.Add(this.comPushState);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.materialButton1);
            this.Controls.Add(this.btnDelAllSelected);
            this.Controls.Add(this.btnPass);
            this.Controls.Add(this.chkSelect);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.txtCount);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "Video_OSS";
            this.Size = new System.Drawing.Size(1080, 560);
            ((System.ComponentModel.ISupportInitialize)(this.gvList)).EndInit();
            this.ResumeLayout(false);
        }

        private TikTokHelper.V2.Parts.CommonPart.XPages xPages1;
        private System.Windows.Forms.DataGridView gvList;
        private MetroComboBox comboxCitys;
        private MetroComboBox txtSearchkey;
        private MetroComboBox comCheckState;
        private MetroComboBox comPushState;
        private MaterialSkin.Controls.MaterialTextBox2 txtMobile;
        private MaterialSkin.Controls.MaterialButton btnSearch;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private MaterialSkin.Controls.MaterialButton btnDelAllSelected;
        private MaterialSkin.Controls.MaterialButton btnPass;
        private MaterialSkin.Controls.MaterialCheckbox chkSelect;
        private MaterialSkin.Controls.MaterialButton btnUpload;
        private MaterialSkin.Controls.MaterialLabel txtCount;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoiId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoiName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPushState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheckState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUpdateTime;
    }
}
