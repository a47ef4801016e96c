/*
 * Settings panel that shows the account's agreement permissions and takes cloud-storage account
 * fields. The constructor loads data at once: it shows the cached mobile number and requests
 * agreement info with the keys agreement_description and tuan_open_v1. The reply fills two
 * permission grids inside InvokeFunc; the service-provider profile (service/getInfo) fills info and the
 * key boxes. Save and test need info to be loaded and all four account fields to be non-blank: save
 * posts the boxes with the loaded profile to service/update, test asks STS with the boxes' key and
 * the role from aliyun/oss/auth.
 */
using CefSharp;
using CefSharp.WinForms;
using MetroFramework;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.AliOSS;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Parts.LocalServicesCrawler;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public partial class AliyunSettings : BaseControls
    {
        ApiResult info = null;

        /// <summary>
        /// In design mode the constructor returns before the logo pages are initialised or data is
        /// requested. LoadServiceInfo is called directly rather than on Load, so the request starts
        /// as soon as the control is constructed.
        /// </summary>
        public AliyunSettings()
        {
            InitializeComponent();
            this.IsDesignMode = this.InternalDesignMode(this.GetType());
            if (this.IsDesignMode) return;
            this.logoBox1.pages.InitWindows();
            this.VisibleChanged += ServiceSettings_VisibleChanged;

            this.Load += ServiceSettings_Load;
            this.LoadServiceInfo();

        
        }

        private void ServiceSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
            }
        }

        private void ServiceSettings_Load(object sender, EventArgs e)
        {
            // The save button is hidden when the cached tiktok_id equals the fixed id literal and
            // shown for any other value.
            this.btnSave.Visible = ShareCache.Get("tiktok_id") != "1234567890123456789";
        }
        private void LoadServiceInfo()
        {
            // If the cache returns null for tiktok_mobile, ToString throws here before any request
            // is made.
            this.txtMobile.Text = ShareCache.Get("tiktok_mobile").ToString();
            //获取协议信息
            LocalServiceAPI.GetAgreementInfo(GetSuccessHandler<ApiResult>((result, sucess) =>
            {

                // A failed call shows the error and leaves both grids as they were.
                if (sucess == false) { ErrorMessage(result); return; }
               
                var jsonData = JObject.Parse(result.value.ToString());

                //设置书组件
                this.InvokeFunc(() =>
                {
                    // The registered API address picks the JSON keys: tuan_poiTuanItems reads the
                    // Tuan-prefixed permission lists, and local_lifeSearchPoiC reads the plain
                    // ones. Rows are cleared first so a reload replaces rather than appends. With
                    // neither address, the grids keep their rows.
                    if (LocalServiceAPI.IsApiAddressExists("tuan_poiTuanItems"))
                    {
                        this._Agreement1.gvListOA1.Rows.Clear();
                        this._Agreement2.gvListLicense.Rows.Clear();
                        CreateUserAuthority(this._Agreement1.gvListOA1, jsonData["TuanUserOA1Permission"]);
                        CreateUserAuthority(this._Agreement2.gvListLicense, jsonData["TuanUserLicensePermission"]);
                    }
                    else if (LocalServiceAPI.IsApiAddressExists("local_lifeSearchPoiC"))
                    {
                        this._Agreement1.gvListOA1.Rows.Clear();
                        this._Agreement2.gvListLicense.Rows.Clear();
                        CreateUserAuthority(this._Agreement1.gvListOA1, jsonData["UserOA1Permission"]);
                        CreateUserAuthority(this._Agreement2.gvListLicense, jsonData["UserLicensePermission"]);
                    }
                });



            }), "agreement_description,tuan_open_v1");

            //获取服务商信息和秘钥
            Task.Run(() =>
            {
                ApiResult res = WebApi.Get("service/getInfo");
                if (res.code != 0 || res.data == null) return;
                JObject jsonData = (JObject)res.data;
                this.InvokeFunc(() =>
                {
                    this.txtAliOSS_AccessKeyId.Text = jsonData["AliOSS_AccessKeyId"].ObjToStr();
                    this.txtAliOSS_AccessKeySecret.Text = jsonData["AliOSS_AccessKeySecret"].ObjToStr();
                    this.txtAliOSS_EndPoint.Text = jsonData["AliOSS_EndPoint"].ObjToStr();
                    this.txtAli_AppKey.Text = jsonData["Ali_AppKey"].ObjToStr();
                    info = res;
                });
            });
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (info == null)
            {
                ShowError("请重新载入配置");
                return;
            }

            // Text is trimmed before the check, so a field holding only spaces counts as empty.
            if (string.IsNullOrEmpty(this.txtAliOSS_AccessKeyId.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtAliOSS_EndPoint.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtAli_AppKey.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtAliOSS_AccessKeySecret.Text.Trim()))
            {
                ShowError("请输入完整内容");
                return;
            }

            JObject jsonData = (JObject)info.data;
            ApiResult res = WebApi.Post("service/update", new
            {
                ServiceMobile = jsonData["ServiceMobile"].ObjToStr(),
                ServiceTrueName = jsonData["ServiceTrueName"].ObjToStr(),
                ServiceProviderTitle = jsonData["ServiceProviderTitle"].ObjToStr(),
                IsUpKey = true,
                AliOSS_AccessKeyId = this.txtAliOSS_AccessKeyId.Text.Trim(),
                AliOSS_RoleArn = jsonData["AliOSS_RoleArn"].ObjToStr(),
                AliOSS_EndPoint = this.txtAliOSS_EndPoint.Text.Trim(),
                AliOSS_BucketName = jsonData["AliOSS_BucketName"].ObjToStr(),
                AliOSS_AccessKeySecret = this.txtAliOSS_AccessKeySecret.Text.Trim(),
                Ali_AppKey = this.txtAli_AppKey.Text.Trim(),
            });
            if (res.code == 0) ShowInfo(res.msg); else ErrorMessage(res);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (info == null)
            {
                ShowError("请重新载入配置");
                return;
            }

            if (string.IsNullOrEmpty(this.txtAliOSS_AccessKeyId.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtAliOSS_EndPoint.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtAli_AppKey.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtAliOSS_AccessKeySecret.Text.Trim()))
            {
                ShowError("请输入完整内容");
                return;
            }

            ApiResult auth = WebApi.Get("aliyun/oss/auth");
            if (auth.code != 0) { ErrorMessage(auth); return; }
            JObject keys = (JObject)auth.data;
            AliyunOss aliyun = new AliyunOss(this.txtAliOSS_AccessKeyId.Text.Trim(), keys["AliOSS_RoleArn"].ObjToStr(), this.txtAliOSS_EndPoint.Text.Trim(), keys["AliOSS_BucketName"].ObjToStr(), this.txtAliOSS_AccessKeySecret.Text.Trim());
            CreateObject sts = aliyun.GetStsToken();
            if (sts.code == 200) ShowInfo("阿里云秘钥测试 成功!"); else ShowError($"阿里云秘钥测试 失败! =>{sts.data}");
        }
    }
}
