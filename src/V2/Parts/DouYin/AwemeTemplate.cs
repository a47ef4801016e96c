/*
 * Renders one published video as a row card showing its cover, title, play, like and comment
 * counts, status and upload time, and offers delete and make-private actions. The owner fills the
 * write-only properties after construction, and the cover is downloaded when the control loads.
 * Delete and withdraw share one button: its text, "删除" or "撤回", decides which branch runs on the
 * next click. Both actions record the outcome locally through DbAccessService.SetAwemeState. Both
 * also report to the user through V2.Forms.Index.Instance.ShowMessage.
 */
using MaterialSkin.Controls;
using System;
using System.Net.Http;
using System.Security.Policy;
using System.Web.UI;
using System.Windows.Forms;
using TikTokHelper.TikTokServices;
using TikTokHelper.Utils;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Parts.DouYin
{
    /// <summary>
    /// One card per video; Aweme_Id must be set before either action button is clicked, because
    /// both send it to the remote API and to the local state store.
    /// </summary>
    public class AwemeTemplate : BaseControls
    {
        /// <summary>
        /// 视频封面图
        /// </summary>
        public string ImgUrl { get; set; }
        public string DouyinUid { get; set; } = "";
        public string Aweme_Id { get; set; }
        /// <summary>
        /// Desc and the three count properties are write-only and pass the value to their control
        /// unchanged, so the caller supplies any label text such as a prefix.
        /// </summary>
        public string Desc
        {
            set { txtTitle.Text = value; }
        }
        public string Play_count
        {
            set { btnPlay_count.Text = value; }
        }
        public string Comment_count { 
            set { btnComment_count.Text = value; }
        }
        public string Digg_count 
        { 
            set { btnDigg_count.Text = value; }
        }
        
        /// <summary>
        /// Maps the raw status code to a label: "0" gives the normal text, "2" the reviewed text,
        /// and any other value, null included, the marked-deleted text. Only "0" and "2" show the
        /// delete button, reset to "删除".
        /// </summary>
        public string Status
        {
            set 
            { 
                btnStatus.Text = value == "0" ? "视频状态：正常" : ( value == "2" ? "审核过'推荐'" : "标记删除");
                if(value == "0" || value == "2")
                {
                    btnDeleteAweme.Visible = true;
                    btnDeleteAweme.Text = "删除";
                }
                else
                {
                    btnDeleteAweme.Visible = false;
                }
            }
        }

        public string Private_Status
        {
            get;set;
        }

        public string Share_Url
        {
            get;set;
        }
        /// <summary>
        /// Takes a Unix timestamp and shows it in the format produced by
        /// Utilities.GetTimeStampToConventional.
        /// </summary>
        public long LastUploadTime
        {
            set { btnLastUploadTime.Text = Utilities.GetTimeStampToConventional(value); }
        }
        public AwemeTemplate()
        {
            InitializeComponent();
        }

        private void AwemeTemplate_Load(object sender, EventArgs e)
        {
            FillData();
        }

        /// <summary>
        /// PictureBox.Load downloads synchronously, so the UI thread waits for the cover. An empty
        /// ImgUrl leaves the picture blank.
        /// </summary>
        private void FillData()
        {
            if (!string.IsNullOrEmpty(ImgUrl))
            {
                try
                {
                    pic_AccHeader.Load(ImgUrl);
                }
                catch (Exception)
                {
                    // A cover that cannot be downloaded leaves the picture blank.
                }
            }
        }
        /// <summary>
        /// Adds the seconds to the Unix epoch in UTC. For example, 86400 gives exactly one day
        /// after the epoch. The second parameter is not read.
        /// </summary>
        private static DateTime GetTime(long TimeStamp, bool AccurateToMilliseconds = false)
        {
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            dateTime = dateTime.AddSeconds(TimeStamp);
            return dateTime;
        }

        /// <summary>
        /// 删除视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteAweme_Click(object sender, EventArgs e)
        {
            // Withdraw branch: it only resets the local state to 0 and restores the labels, and
            // makes no remote call.
            if (this.btnDeleteAweme.Text == "撤回")
            {
                DbAccessService.SetAwemeState(this.Aweme_Id, 0);
                V2.Forms.Index.Instance.ShowMessage("视频已成功撤回");
                this.btnStatus.Text = "视频状态：正常";
                this.btnDeleteAweme.Text = "删除";
            }
            else if (MessageBox.Show("此操作将删除该视频\n请确认是否删除", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Compares the status label, not the private button, against that text.
                if (this.btnStatus.Text != "更改为private")
                {
                    long deleted_Status = 0;
                    // RemovingAweme reports its result through deleted_Status. The local record is
                    // set to state 1 only when that value is 5 or 6; any other value is reported
                    // and leaves the card as it was.
                    var api = DouYinApi.RemovingAweme(this.Aweme_Id, out deleted_Status);

                    if (deleted_Status == 5 || deleted_Status == 6)
                    {
                        DbAccessService.SetAwemeState(this.Aweme_Id, 1);
                        V2.Forms.Index.Instance.ShowMessage("视频已成功删除");
                    }
                    else
                    {
                        V2.Forms.Index.Instance.ShowMessage("视频删除失败");
                        return;
                    }
                }
                // These labels switch to deleted and withdraw, so the next click takes the
                // withdraw branch.
                this.btnStatus.Text = "已被删除";
                this.btnDeleteAweme.Text = "撤回";
            }
            
        }

        private void btnPrivateAweme_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("此操作会将视频更改为private状态\n请确认是否更改？","",MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Form-encoded body in which %5B and %5D are the URL-encoded brackets, so one id
                // is sent as a one-element list.
                string Data = $"aweme_ids=%5B{this.Aweme_Id}%5D&is_private=true&is_wnf_multiple=true&fetch_count=20";
                string res = DouYinApi.ChangeAwemePrivacy(AccountManager.CurrentLoginAccount,Data);
                // Reads status_code from the JSON reply through dynamic. A reply without that
                // field yields null, which fails the == 0 test and shows as the error code.
                var code = ((dynamic)Newtonsoft.Json.JsonConvert.DeserializeObject(res)).status_code;
                if (code == 0)
                {
                    V2.Forms.Index.Instance.ShowMessage("操作成功，若需查看私密视频请至 我的—>发布列表—>私密作品");
                    this.btnStatus.Text = "状态：私密";
                    DbAccessService.SetAwemeState(Aweme_Id, 0, LoginPhoneNumber: AccountManager.CurrentLoginAccount);
                }
                else
                {
                    V2.Forms.Index.Instance.ShowMessage($"操作失败，错误码：{code}");
                }
            }
        }

        /// <summary>
        /// Forces the whole control back to 74 pixels, the card's designed height, whenever
        /// panel1's visibility changes while the control is visible.
        /// </summary>
        private void panel1_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Height = 74;
            }
        }

        private void btnPlay_count_Click(object sender, EventArgs e)
        {

        }

       

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) { 
                components.Dispose();
                
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.btnPrivateAweme = new MaterialSkin.Controls.MaterialButton();
            this.btnDeleteAweme = new MaterialSkin.Controls.MaterialButton();
            this.btnLastUploadTime = new MaterialSkin.Controls.MaterialButton();
            this.btnStatus = new MaterialSkin.Controls.MaterialButton();
            this.btnComment_count = new MaterialSkin.Controls.MaterialButton();
            this.btnDigg_count = new MaterialSkin.Controls.MaterialButton();
            this.btnPlay_count = new MaterialSkin.Controls.MaterialButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTitle = new MaterialSkin.Controls.MaterialLabel();
            this.pic_AccHeader = new System.Windows.Forms.PictureBox();
            this.materialCard1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AccHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.AnimateHide = true;
            this.materialCard1.AnimateShow = true;
            this.materialCard1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.materialCard1.Depth = 0;
            this.materialCard1.Controls.Add(this.btnPrivateAweme);
            this.materialCard1.Controls.Add(this.btnDeleteAweme);
            this.materialCard1.Controls.Add(this.btnLastUploadTime);
            this.materialCard1.Controls.Add(this.btnStatus);
            this.materialCard1.Controls.Add(this.btnComment_count);
            this.materialCard1.Controls.Add(this.btnDigg_count);
            this.materialCard1.Controls.Add(this.btnPlay_count);
            this.materialCard1.Controls.Add(this.panel1);
            this.materialCard1.Dock = DockStyle.Top;
            this.materialCard1.Location = new System.Drawing.Point(3, 3);
            this.materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Size = new System.Drawing.Size(818, 74);
            this.materialCard1.TabIndex = 0;
            // 
            // btnPrivateAweme
            // 
            this.btnPrivateAweme.AutoSize = false;
            this.btnPrivateAweme.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnPrivateAweme.Depth = 0;
            this.btnPrivateAweme.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnPrivateAweme.Location = new System.Drawing.Point(654, 36);
            this.btnPrivateAweme.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPrivateAweme.Name = "btnPrivateAweme";
            this.btnPrivateAweme.Size = new System.Drawing.Size(157, 30);
            this.btnPrivateAweme.TabIndex = 18;
            this.btnPrivateAweme.Text = "更改为private";
            this.btnPrivateAweme.UseVisualStyleBackColor = true;
            this.btnPrivateAweme.Click += new System.EventHandler(this.btnPrivateAweme_Click);
            // 
            // btnDeleteAweme
            // 
            this.btnDeleteAweme.AutoSize = false;
            this.btnDeleteAweme.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnDeleteAweme.Depth = 0;
            this.btnDeleteAweme.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDeleteAweme.Location = new System.Drawing.Point(754, 6);
            this.btnDeleteAweme.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDeleteAweme.Name = "btnDeleteAweme";
            this.btnDeleteAweme.Size = new System.Drawing.Size(57, 30);
            this.btnDeleteAweme.TabIndex = 16;
            this.btnDeleteAweme.Text = "删除";
            this.btnDeleteAweme.UseVisualStyleBackColor = true;
            this.btnDeleteAweme.Click += new System.EventHandler(this.btnDeleteAweme_Click);
            // 
            // btnLastUploadTime
            // 
            this.btnLastUploadTime.AutoSize = false;
            this.btnLastUploadTime.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnLastUploadTime.Depth = 0;
            this.btnLastUploadTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLastUploadTime.Location = new System.Drawing.Point(373, 36);
            this.btnLastUploadTime.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnLastUploadTime.Name = "btnLastUploadTime";
            this.btnLastUploadTime.Size = new System.Drawing.Size(239, 30);
            this.btnLastUploadTime.TabIndex = 15;
            this.btnLastUploadTime.Text = "2020年11月27日";
            this.btnLastUploadTime.UseVisualStyleBackColor = true;
            // 
            // btnStatus
            // 
            this.btnStatus.AutoSize = false;
            this.btnStatus.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnStatus.Depth = 0;
            this.btnStatus.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStatus.Location = new System.Drawing.Point(273, 5);
            this.btnStatus.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(239, 30);
            this.btnStatus.TabIndex = 14;
            this.btnStatus.Text = "视频可见状态：对所有人可见";
            this.btnStatus.UseVisualStyleBackColor = true;
            // 
            // btnComment_count
            // 
            this.btnComment_count.AutoSize = false;
            this.btnComment_count.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnComment_count.Depth = 0;
            this.btnComment_count.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnComment_count.Location = new System.Drawing.Point(151, 37);
            this.btnComment_count.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnComment_count.Name = "btnComment_count";
            this.btnComment_count.Size = new System.Drawing.Size(111, 30);
            this.btnComment_count.TabIndex = 13;
            this.btnComment_count.Text = "评论： 3";
            this.btnComment_count.UseVisualStyleBackColor = true;
            // 
            // btnDigg_count
            // 
            this.btnDigg_count.AutoSize = false;
            this.btnDigg_count.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnDigg_count.Depth = 0;
            this.btnDigg_count.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDigg_count.Location = new System.Drawing.Point(33, 37);
            this.btnDigg_count.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDigg_count.Name = "btnDigg_count";
            this.btnDigg_count.Size = new System.Drawing.Size(111, 30);
            this.btnDigg_count.TabIndex = 12;
            this.btnDigg_count.Text = "点赞： 3";
            this.btnDigg_count.UseVisualStyleBackColor = true;
            // 
            // btnPlay_count
            // 
            this.btnPlay_count.AutoSize = false;
            this.btnPlay_count.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense;
            this.btnPlay_count.Depth = 0;
            this.btnPlay_count.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPlay_count.Location = new System.Drawing.Point(33, 5);
            this.btnPlay_count.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPlay_count.Name = "btnPlay_count";
            this.btnPlay_count.Size = new System.Drawing.Size(238, 30);
            this.btnPlay_count.TabIndex = 11;
            this.btnPlay_count.Text = "播放：10";
            this.btnPlay_count.UseVisualStyleBackColor = true;
            this.btnPlay_count.Click += new System.EventHandler(this.btnPlay_count_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtTitle);
            this.panel1.Controls.Add(this.pic_AccHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 74);
            this.panel1.TabIndex = 3;
            this.panel1.VisibleChanged += new System.EventHandler(this.panel1_VisibleChanged);
            // 
            // txtTitle
            // 
            this.txtTitle.Depth = 0;
            this.txtTitle.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitle.Location = new System.Drawing.Point(112, 15);
            this.txtTitle.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(579, 48);
            this.txtTitle.Text = "标题";
            // 
            // pic_AccHeader
            // 
            this.pic_AccHeader.Location = new System.Drawing.Point(6, 10);
            this.pic_AccHeader.Name = "pic_AccHeader";
            this.pic_AccHeader.Size = new System.Drawing.Size(100, 53);
            this.pic_AccHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_AccHeader.TabIndex = 10;
            this.pic_AccHeader.TabStop = false;
            // 
            // AwemeTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.materialCard1);
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Size = new System.Drawing.Size(824, 80);
            this.Load += new System.EventHandler(this.AwemeTemplate_Load);
            this.materialCard1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_AccHeader)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private MaterialCard materialCard1;
        private Panel panel1;
        private MaterialLabel txtTitle;
        private PictureBox pic_AccHeader;
        private MaterialButton btnPlay_count;
        private MaterialButton btnDigg_count;
        private MaterialButton btnComment_count;
        private MaterialButton btnStatus;
        private MaterialButton btnLastUploadTime;
        private MaterialButton btnDeleteAweme;
        private MaterialButton btnPrivateAweme;
    }
}
