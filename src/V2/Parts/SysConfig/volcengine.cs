/*
 * Edits the single volcengine product entry of the local account. Load copies the first stored
 * product's AppID and AccessToken into the text boxes. Saving replaces the account's product list
 * with one entry built from the boxes and posts it to the back end. Only after an "OK" reply does
 * it save the account through GData and write the list as JSON under ./ServiceProvider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using TikTokHelper.Enitys.account;
using TikTokHelper.Tools.DataHelper;
using TikTokHelper.V2.Parts.RegionalLife.ServiceProvider;

namespace TikTokHelper.V2.Parts.SysConfig
{
    public partial class volcengine : BaseControls
    {
        public volcengine()
        {
            InitializeComponent();

        }

        // 保存配置
        private void btnSavevolcengine_Click(object sender, EventArgs e)
        {
            var dto = GData.GetAccountDto();
            if (dto == null)
            {
                VideoService.ReWriteLogFile("读取本地账户信息失败" );
                return;
            }


            var url = GData._setting.Api + "/capi/Account/UpdateProductApi";

            var newProducts = new List<VolcengineProduct>();

            // The whole list is replaced with this one entry; TrackIDS starts empty, and Source
            // and Key are fixed strings.
            newProducts.Add(new VolcengineProduct() { AppID =this.txtAppId.Text,AccessToken=this.txtAccessToken.Text ,TrackIDS=new List<string>(),Source="Bytedance",Key="视频中文介绍生成",  });

            dto.VolcengineProducts = newProducts;

           var reloadProduct =  dto.VolcengineProducts;
            // Any reply other than exactly "OK" counts as failure; the dto has already been
            // changed in memory, but it is not saved and no file is written.
            var result = HttpRequestHelper.PostHttpResponse(url, reloadProduct);
            if (result != "OK")
            {
                VideoService.ReWriteLogFile("更新本地服务配置失败" + result);

                MessageBox.Show("保存更新本地服务配置失败:" + result);
                return;

            }
            GData.SaveGlobalDto(dto);

            var json = string.Empty;
            json = JsonHelper.SerializeObject(reloadProduct);

            // The relative path resolves against the process working directory, and WriteAllText
            // throws if the ServiceProvider folder does not exist.
            File.WriteAllText("./ServiceProvider/volcengine.Json", json);
            MessageBox.Show("保存成功");
        }

        private void volcengine_Load(object sender, EventArgs e)
        {

            var dto = GData.GetAccountDto();

            if (dto == null)
            {
                VideoService.ReWriteLogFile("账户信息为空");
                return;
            }




            // The ?. and FirstOrDefault cover both a null list and an empty list; the fallback
            // product gives the boxes its default values.
            var v = dto.VolcengineProducts?.FirstOrDefault();

            if (v == null)
            {


                v = new VolcengineProduct();
            }
            this.txtAccessToken.Text = v.AccessToken;
            this.txtAppId.Text = v.AppID;


        }
    }
}
