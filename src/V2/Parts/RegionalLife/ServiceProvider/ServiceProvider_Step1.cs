/*
 * 服务商入驻第一步：尚无商家身份资料（未上传营业执照）时打开。isLogin 表示是否已登录。
 */
namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public class ServiceProvider_Step1 : BaseForm
    {
        /// <summary>
        /// 是否已登录
        /// </summary>
        public bool isLogin;

        /// <summary>
        /// Sets only the form name and a title telling the user to upload a business licence first.
        /// </summary>
        public ServiceProvider_Step1()
        {
            this.Name = "ServiceProvider_Step1";
            this.Text = "服务商入驻：请先上传营业执照";
        }
    }
}
