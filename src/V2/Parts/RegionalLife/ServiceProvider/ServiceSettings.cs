/*
 * Edits the service provider's profile and cloud-storage keys. On Load it fetches the stored
 * profile in the background, fills the text boxes from the returned JSON and locks the key boxes.
 * The key boxes unlock only while the update checkbox is ticked, and saving requires the key
 * fields only in that state. Saving posts every field together with the checkbox state, then
 * reloads the profile so the form shows the stored values. The test button builds an OSS client
 * from the boxes' current text, gets or reuses a cached STS result and uploads a sample text file
 * to check the keys.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.AliOSS;
using TikTokHelper.Helpers;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public partial class ServiceSettings : BaseControls
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private MaterialLabel materialLabel1;
        private MaterialLabel materialLabel2;
        private MaterialLabel materialLabel4;
        private MaterialLabel materialLabel5;
        private MaterialLabel materialLabel6;
        private MaterialLabel materialLabel7;
        private MaterialButton btnSave;
        private MaterialMultiLineTextBox2 txtServiceProviderTitle;
        private MaterialLabel txtCityName;
        private MaterialMultiLineTextBox2 txtTrueName;
        private MaterialMultiLineTextBox2 txtMobile;
        private MaterialLabel materialLabel8;
        private MaterialLabel materialLabel9;
        private MaterialLabel materialLabel10;
        private MaterialCheckbox chkUpdateKey;
        private MaterialMultiLineTextBox2 txtAliOSS_AccessKeyId;
        private MaterialMultiLineTextBox2 txtAliOSS_EndPoint;
        private MaterialMultiLineTextBox2 txtAliOSS_RoleArn;
        private MaterialMultiLineTextBox2 txtAliOSS_BucketName;
        private MaterialMultiLineTextBox2 txtAliOSS_AccessKeySecret;
        private Panel panel1;
        private MaterialButton btnTest;
        private Panel panel2;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;

        public ServiceSettings()
        {
            InitializeComponent();
            OnDataGridViewRefresh = () =>
            {

            };
        }

        /// <summary>
        /// 实体类
        /// </summary>
        ApiResult info;

        /// <summary>
        /// 显示页面
        /// </summary>
        private void ServiceSettings_VisibleChanged(object sender, EventArgs e)
        {
           
        }

        private void ServiceSettings_Load(object sender, EventArgs e)
        {
            // This runs each time the control loads. LoadServiceInfo is async void, so Load
            // returns before the boxes are filled.
            LoadServiceInfo();
        }

        /// <summary>
        /// 加载服务商商家信息
        /// </summary>
        public async void LoadServiceInfo()
        {
            // The background task returns 2 only when the profile came back with code 0 and
            // non-null data, storing it in info first; every other path returns 0, so the filling
            // step below runs only after a successful fetch and reads the info just written.
            int num = await Task.Run(() =>
            {
                ApiResult res = WebApi.Get("service/getInfo");
                if (res.code == 0 && res.data != null)
                {
                    info = res;
                    return 2;
                }
                else if (res.code == 500 && res.msg == "查询不到您的商家身份资料，请先上传营业执照")
                {
                    // A 500 with exactly this message opens the first registration step and
                    // disposes this control, since there is no profile to edit.
                    this.Invoke((Action)(() =>
                    {
                        new ServiceProvider_Step1() { isLogin = false }.Show();

                        this.Dispose();
                    }));
                }
                else
                {
                    // For any other error the user chooses: OK switches to the personal info page
                    // and disposes this control, while Cancel keeps it and calls loadingData(2).
                    this.Invoke((Action)(() =>
                    {
                        if (CDialog.ShowOkCancel(res.msg, "错误") == DialogResult.OK)
                        {
                            ParentHelper.ShowControl("个人信息管理");
                            Dispose();
                        }
                        else
                        {
                            loadingData(2);
                        }
                    }));
                }
                return 0;
            });
            if (num > 0)
            {
                JObject jsonData = (JObject)info.data;
                txtTrueName.Text = jsonData["ServiceTrueName"].ObjToStr();
                txtMobile.Text = jsonData["ServiceMobile"].ObjToStr();
                txtServiceProviderTitle.Text = jsonData["ServiceProviderTitle"].ObjToStr();
                txtAliOSS_AccessKeyId.Text = jsonData["AliOSS_AccessKeyId"].ObjToStr();
                txtAliOSS_RoleArn.Text = jsonData["AliOSS_RoleArn"].ObjToStr();
                txtAliOSS_EndPoint.Text = jsonData["AliOSS_EndPoint"].ObjToStr();
                txtAliOSS_BucketName.Text = jsonData["AliOSS_BucketName"].ObjToStr();
                txtAliOSS_AccessKeySecret.Text = jsonData["AliOSS_AccessKeySecret"].ObjToStr();
                // Key boxes are disabled after every successful load; ticking the checkbox
                // re-enables them through chkUpdateKey_CheckedChanged.
                enableKey(false);

                loadingData(1);
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            string trueName = this.txtTrueName.Text;
            string mobile = this.txtMobile.Text;
            bool IsUpKey = chkUpdateKey.Checked;

            string ServiceProviderTitle = this.txtServiceProviderTitle.Text;

            // Profile fields are checked in a fixed order and only the first empty one is
            // reported; whitespace-only text passes because only null or empty is tested.
            if (string.IsNullOrEmpty(ServiceProviderTitle))
            {
                se("请输入服务商品牌名称");
                return;
            }
            else if (string.IsNullOrEmpty(trueName))
            {
                se("请输入服务商真实妙称");
                return;
            }
            else if (string.IsNullOrEmpty(mobile))
            {
                se("请输入联系手机号");
                return;
            }

            string AliOSS_AccessKeyId = this.txtAliOSS_AccessKeyId.Text;
            string AliOSS_EndPoint = this.txtAliOSS_EndPoint.Text;
            string AliOSS_RoleArn = this.txtAliOSS_RoleArn.Text;
            string AliOSS_BucketName = this.txtAliOSS_BucketName.Text;
            string AliOSS_AccessKeySecret = this.txtAliOSS_AccessKeySecret.Text;


            //更新秘钥配置是否勾选
            bool check = IsUpKey == true;
            // Key fields are required only when the update box is ticked, and they are checked in
            // this order. Example: ticked with both RoleArn and BucketName empty reports only the
            // RoleArn message. When unticked, no key field is checked, but whatever the boxes hold
            // is still posted.
            if (check && AliOSS_AccessKeyId == "")
            {
                se("请输入阿里OSS AccessKeyId");
                return;
            }
            else if (check && AliOSS_RoleArn == "")
            {
                se("请输入阿里OSS RoleArn");
                return;
            }
            else if (check && AliOSS_EndPoint == "")
            {
                se("请输入阿里OSS EndPoint");
                return;
            }
            else if (check && AliOSS_BucketName == "")
            {
                se("请输入阿里OSS BucketName");
                return;
            }
            else if (check && AliOSS_AccessKeySecret == "")
            {
                se("请输入阿里OSS AccessKeySecret");
                return;
            }

            // The button stays disabled while the post runs, so a second click cannot send a
            // duplicate update.
            btnSave.Enabled = false;

            ApiResult saveRes = await Task.Run(() =>
            {
                // The checkbox state is posted as IsUpKey next to the key values, whether or not
                // it is ticked.
                ApiResult res = WebApi.Post("service/update", new
                {
                    ServiceMobile = mobile,
                    ServiceTrueName = trueName,
                    ServiceProviderTitle = ServiceProviderTitle,
                    IsUpKey = IsUpKey,
                    AliOSS_AccessKeyId = AliOSS_AccessKeyId,
                    AliOSS_RoleArn = AliOSS_RoleArn,
                    AliOSS_EndPoint = AliOSS_EndPoint,
                    AliOSS_BucketName = AliOSS_BucketName,
                    AliOSS_AccessKeySecret = AliOSS_AccessKeySecret,
                });
                // Success gives feedback here; a non-zero code is reported after the task.
                if (res.code == 0)
                {
                    se("服务商信息更新成功!  点击确认返回账户管理", true);
                }
                return res;
            });
            if (saveRes.code != 0)
            {
                CDialog.ShowWarn(saveRes.msg);
                btnSave.Enabled = true;
                return;
            }
            // Reloading shows the stored values after the save. Because LoadServiceInfo is async
            // void, the button is re-enabled as soon as the reload starts, not when it finishes.
            LoadServiceInfo();
            btnSave.Enabled = true;

        }

        private void chkUpdateKey_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the enabled state of all five key boxes in step with the checkbox.
            enableKey(chkUpdateKey.Checked);
        }
        private void enableKey(bool isEnable)
        {
            this.txtAliOSS_AccessKeyId.Enabled = isEnable;
            this.txtAliOSS_RoleArn.Enabled = isEnable;
            this.txtAliOSS_EndPoint.Enabled = isEnable;
            this.txtAliOSS_BucketName.Enabled = isEnable;
            this.txtAliOSS_AccessKeySecret.Enabled = isEnable;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The values come from the boxes' current text, so edits can be tested before they are
            // saved.
            var aliOSS_AccessKeyId = this.txtAliOSS_AccessKeyId.Text;
            var aliOSS_RoleArn = this.txtAliOSS_RoleArn.Text;
            var aliOSS_EndPoint = this.txtAliOSS_EndPoint.Text;
            var aliOSS_BucketName = this.txtAliOSS_BucketName.Text;
            var aliOSS_AccessKeySecret = this.txtAliOSS_AccessKeySecret.Text;
            AliyunOss aliyun = new AliyunOss(aliOSS_AccessKeyId, aliOSS_RoleArn, aliOSS_EndPoint, aliOSS_BucketName, aliOSS_AccessKeySecret);
            TikTokHelper.AliOSS.CreateObject createObject = null;
            // The STS result is cached under a key built from the current key values, and a cached
            // one is reused without calling GetStsToken. A fresh successful one is stored with the
            // lifetime argument 3400.
            string cacheKey = $"AliOSS_CreateObject_{aliOSS_AccessKeyId}_{aliOSS_RoleArn}_{aliOSS_EndPoint}_{aliOSS_BucketName}_{aliOSS_AccessKeySecret}";
            createObject = TikTokHelper.Helpers.CacheHelper.Get<TikTokHelper.AliOSS.CreateObject>(cacheKey);
            if (createObject == null)
            {
                createObject = aliyun.GetStsToken();
                if (createObject.code == 200)
                    TikTokHelper.Helpers.CacheHelper.Set(cacheKey, createObject, 3400);
            }
            // Any code other than 200 stops the test and shows the result's data as the warning
            // text.
            if (createObject.code != 200)
            {
                CDialog.ShowWarn($" =>{createObject.data}");
                return;
            }
            // This uploads test.txt, resolved against the current directory, to the object
            // appTest/test.txt. The boolean result alone decides which message appears.
            bool result = aliyun.UploadFile("appTest/test.txt", @"test.txt", aliyun.cts);

            if (result)
                se("OSS 秘钥测试 成功! 返回账号管理", true);
            else
                CDialog.ShowWarn("OSS 秘钥测试 失败!");
        }
    }
}
