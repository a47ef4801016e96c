/*
 * 账号行：名称提示、刷新账号资料（平台资料写入本地后重新填充）、账号检测（记下检测到的昵称），
 * 账号配置改动后按本地数据重新填充（账号已删除时移除本行）。
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.TikTokServices;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.DouYin
{
    public partial class AccountSmallListTemplate
    {
        private readonly ToolTip toolTip1 = new ToolTip();

        /// <summary>
        /// 从平台取账号资料写入本地，再刷新本行
        /// </summary>
        private async Task DownloadAccountInfo(int id)
        {
            // SyncAccountState runs on a pool thread so the UI stays responsive. A non-empty
            // returned string is treated as an error note and logged.
            var note = await Task.Run(() => AccountMatrixTaskService.Service.SyncAccountState(id));
            if (!string.IsNullOrEmpty(note)) AppLogHelper.ErrorWithNoWrite(note);
            // The control may be disposed before the sync finishes, so IsDisposed is checked
            // before Invoke. Invoke then runs LoadData on the control's thread.
            if (!IsDisposed) Invoke(new MethodInvoker(() => LoadData(null)));
        }

        /// <summary>
        /// 用账号自己的登录信息取平台资料，记下检测结果（失败时昵称为空）
        /// </summary>
        private void UserAccountCheck(string uid)
        {
            var info = DouYinApi.GetUserInfo(uid);
            // A status_code of 0 counts as success and takes the nickname. Any other code leaves
            // name null, and the null name is stored as the failed check result.
            var name = info.Value<int>("status_code") == 0 ? info.Value<string>("nickname") : null;
            // Every local account with this uid receives the same result, so duplicate entries for
            // one uid stay in step.
            var ids = DouYinModel.SelectAllAccountList().Where(a => a.DouYinUID == uid).Select(a => a.Id);
            DouYinModel.UpdateAccounts(ids, a => a.CheckUpdateResult = new AccountCheckResult { UserName = name });
        }

        /// <summary>
        /// 重新读取本账号（listModel 为当前频道，where 为列表的筛选条件）
        /// </summary>
        public void LoadData(string listModel, string where = "")
        {
            // If the Id is gone, the row removes itself. Otherwise every shown field is copied
            // from local data, with the three counts converted to strings, before FillData redraws
            // the row.
            var a = DouYinModel.SelectAllAccountList().FirstOrDefault(x => x.Id == Id);
            if (a == null)
            {
                Parent?.Controls.Remove(this);
                return;
            }
            DouYinUID = a.DouYinUID;
            DouYinAccount = a.AccountNickName;
            RemarkName = a.RemarkName;
            DisplayName = a.AccountNickName;
            VideoFolder = a.Video_DefaultDir;
            TitleFile = a.TitleFile;
            AccountCategory = a.cate_id;
            AwemeCount = a.DouYin_Aweme_Count.ToString();
            FansCount = a.DouYin_Follower_Count.ToString();
            SupportCount = a.DouYin_Total_Favorited.ToString();
            FillData();
        }
    }
}
