/*
 * A card for one uploaded video that holds its server fields as properties and offers preview and
 * deletion. ShopName and VideoName are write-only and go straight into the card's labels. Deletion
 * posts Vid to the server and disposes the card on success, while preview opens VideoUrl with the
 * title label's text.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TikTokHelper.Helpers;
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public partial class Video_Item : BaseControls
    {
        private System.ComponentModel.IContainer components;
        private MaterialCard materialCard1;
        private MaterialButton btnDeleteVideo;
        private MaterialLabel txtVideoName;
        private MaterialButton btnSucai;
        private MaterialLabel txtShopName;
        private MaterialButton btnPreview;

        public Video_Item()
        {
            InitializeComponent();
            OnDataGridViewRefresh = () =>
            {

            };
        }

        #region 上传视频列表 数据字段
        /// <summary>
        /// This is the server id of the video; the delete request sends it as vid.
        /// </summary>
        public int Vid { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { set => this.txtShopName.Text = value; }
        /// <summary>
        /// 视频标题
        /// </summary>
        public string VideoName { set => this.txtVideoName.Text = value; }
        /// <summary>
        /// 视频原始链接
        /// </summary>
        public string VideoUrl { get; set; }
        public string FileKey { get; set; }
        /// <summary>
        /// 发布状态 1.正在发布 2.推送成功 3.推送失败 
        /// </summary>
        public int PushState { get; set; }
        /// <summary>
        /// 推送链接
        /// </summary>
        public string PushUrl { get; set; }
        /// <summary>
        /// 推送时间
        /// </summary>
        public DateTime? PushTime { get; set; }
        /// <summary>
        /// 播放量
        /// </summary>
        public int PushVisits { get; set; }
        public string ShareId { get; set; }
        public string ShareItemId { get; set; }
        public string ShareVideoId { get; set; }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public bool IsDelete { get; set; }
        /// <summary>
        /// 视频状态 1.正在推送 2.推送成功 3.推送失败 0 等待推送
        /// </summary> 
        public int CheckState { get; set; }
        /// <summary>
        /// 视频审核状态 0.待审核 1.审核通过 2.审核拒绝
        /// </summary>
        public int ServiceCheckState { get; set; }

        #endregion

        #region 内部方法

        /// <summary>
        /// 删除视频
        /// </summary>
        private void btnDeleteVideo_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user confirms with OK; the prompt names the video using
            // the text of its label.
            if (CDialog.ShowOkCancel($"你确定要删除视频《{this.txtVideoName.Text}》吗？") == DialogResult.OK)
            {

                ApiResult res = WebApi.Post("service/video/del", new
                {
                    vid = Vid
                });
                if (res.code == 0)
                {
                    CDialog.ShowInfo("已删除");
                    // Disposing the card on success removes it from its parent control. A non-zero
                    // code leaves the card in place and shows nothing.
                    Dispose();
                }
            }
        }

        /// <summary>
        /// 预览视频
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Passes the title label's text and VideoUrl to WebHelper.AliOssVideoWindow.
            WebHelper.AliOssVideoWindow(this.txtVideoName.Text, VideoUrl);
        }


        #endregion


    }
}
