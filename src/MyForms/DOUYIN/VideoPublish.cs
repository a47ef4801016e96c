/*
 * Publishes queued products for the Douyin accounts selected in the account grid. The click
 * handler checks three positive whole numbers (account pause, round pause, round count), gathers
 * the selected rows into account objects in Index order and starts PushVideo on a background
 * thread. For each round, PushVideo goes through every account, checks it against the account list
 * returned by LoadDouyinPostvideoUserAccount, takes items from the front of that account's queue
 * file, rewrites the file, and logs each item. Progress is reported as websocket messages. The
 * rest of the form handles the anchor type, topic search and location prompts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using System.IO;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class VideoPublish : MetroFormBase
    {
        private string challenges = string.Empty;
        /// <summary>
        /// Must point to the account grid before publishing starts; the click handler reads the
        /// selected rows from it.
        /// </summary>
        public DataGridView dgvDouyinAccount;
        #region 加载数据
        public VideoPublish()
        {
            InitializeComponent();
        }

        private void btnStartExecutePublish_Click(object sender, EventArgs e)
        {
            int accountInterval = 0, pushInterval = 0, pushCount = 0;
            if (string.IsNullOrEmpty(this.txtAccountInterval.Text.Trim()))
            {
                MessageBoxHelper.ShowMessageBoxError("请输入账号间隔时间");
                return;
            }
            // TryParse with the positive check rejects "0", "-5" and "abc" alike.
            if (!int.TryParse(this.txtAccountInterval.Text.Trim(), out accountInterval) || accountInterval <= 0)
            {
                MessageBoxHelper.ShowMessageBoxError("每轮发布数输入格式非法，必须大于0");
                return;
            }
            if (string.IsNullOrEmpty(this.RoundTime.Text.Trim()))
            {
                MessageBoxHelper.ShowMessageBoxError("请输入每轮发布间隔时间");
                return;
            }
            if (!int.TryParse(this.RoundTime.Text.Trim(), out pushInterval) || pushInterval <= 0)
            {
                MessageBoxHelper.ShowMessageBoxError("每轮发布数输入格式非法，必须大于0");
                return;
            }

            if (string.IsNullOrEmpty(this.PublishRounds.Text.Trim()))
            {
                MessageBoxHelper.ShowMessageBoxError("请输入要发布的轮数");
                return;
            }
            if (!int.TryParse(this.PublishRounds.Text.Trim(), out pushCount) || pushCount <= 0)
            {
                MessageBoxHelper.ShowMessageBoxError("每轮发布数输入格式非法，必须大于0");
                return;
            }



            List<DouYinAccount> accountsTemp = new List<DouYinAccount>();
            // Only selected rows are used. NickName, UserLogPath, SexName and City must be
            // non-null, because ToString is called on them directly.
            foreach (DataGridViewRow row in this.dgvDouyinAccount.Rows)
            {
                if (row.Selected == true)
                {
                    // SexType is 1 only when the trimmed SexName is exactly "Man"; anything else
                    // gives 0.
                    accountsTemp.Add(new DouYinAccount()
                    {
                        Index = row.Cells["index"].Value.ObjectToInt(),
                        ID = row.Cells["AccountID"].Value.ObjectToInt(),
                        NickName = row.Cells["NickName"].Value.ToString().Trim(),
                        UserLogPath = row.Cells["UserLogPath"].Value.ToString(),
                        CreateDate = row.Cells["CreateDate"].Value.ObjectToDate(),
                        Week = row.Cells["Week"].Value.ObjectToInt(),
                        SexName = row.Cells["SexName"].Value.ToString().Trim(),
                        SexType = row.Cells["SexName"].Value.ToString().Trim() == "Man" ? 1 : 0,
                        City = row.Cells["City"].Value.ToString().Trim(),
                        Following = row.Cells["Following"].Value.ObjectToInt(),
                        Follower = row.Cells["Follower"].Value.ObjectToInt(),
                        Total = row.Cells["Total"].Value.ObjectToInt(),
                        PublishCount = row.Cells["PublishCount"].Value.ObjectToInt(),
                    });
                }
            }

            if (accountsTemp.Count == 0)
            {
                MessageBoxHelper.ShowMessageBoxError("请先选中账户");
                return;
            }

            List<DouYinAccountExtend> accountList = new List<DouYinAccountExtend>();

            // Publishing follows the Index cell in ascending order, not the order in which rows
            // were selected.
            var accounts = accountsTemp.OrderBy(o => o.Index);

            foreach (var userItem in accounts)
            {
                accountList.Add(new DouYinAccountExtend()
                {
                    AccountInfo = userItem
                });
            }

            if (accountInterval != -1 || pushInterval != -1)
            {
                // The thread is a background thread, so it does not keep the process alive, and
                // the UI stays responsive during the long sleeps.
                Thread th = new Thread(delegate ()
                {
                    this.PushVideo(accountList, pushCount, pushInterval, accountInterval);
                });
                th.IsBackground = true;
                th.Start();
            }
        }

        private void PushVideo(List<DouYinAccountExtend> accountList, int pushCount, int pushInterval, int accountInterval)
        {
            // Both the queue files and the per-account logs live under this folder next to the
            // executable; it is created if it is missing.
            string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogInfo/AutomaticallyPushLog");

            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }

            Global.webSocket.emitter.sendDouyinMsg($"收到发布操作，当前共有{accountList.Count}个账号，1秒后开始测试发布第1个账号的第1个产品");

            Stopwatch sw = new Stopwatch();
            sw.Start();

            bool is_test_account = false;
            int round = 0;

            while (round < pushCount)
            {
                // round is incremented in the test, so the first round starts at once. For
                // example, pushCount 3 gives rounds 0, 1 and 2 with two waits of pushInterval
                // seconds between them.
                if (round++ > 0)
                {
                    Thread.Sleep(pushInterval * 1000);
                }
                if (is_test_account)
                {
                    // An extra ten-minute pause follows any round in which an account was not
                    // found or failed too often.
                    Thread.Sleep(1000 * 60 * 10);
                }

                is_test_account = false;
                foreach (var account in accountList)
                {
                    if (account == null)
                        continue;
                    //发布指定数量并保存LOG
                    bool reloadSuccess = false;
                    int errorCount = 0;

                    // Retry loop: a pass either succeeds or increments errorCount and runs again.
                    // After four failures the top check gives up on the account. Each retry
                    // re-reads the same queue file and account list.
                    while (reloadSuccess == false)
                    {
                        if (errorCount > 3)
                        {
                            Global.webSocket.emitter.sendDouyinMsg($"没有该账户:该账户({account.AccountInfo.NickName})视为切换章节准备切换上一个账户");
                            is_test_account = true;
                            break;
                        }

                        //发布当前账户LOG文件
                        string privatelogPath1 = Path.Combine(logPath, account.AccountInfo.UserLogPath);

                        Global.webSocket.emitter.sendDouyinMsg($"加载账户:[{account.AccountInfo.NickName}]");

                        // The account list is fetched again on every pass and matched against
                        // LongUid.
                        List<string> info = Global.webSocket.Douyin.LoadDouyinPostvideoUserAccount(account.AccountInfo.LongUid);

                        // Each account's queue file is named after its LongUid, with one product
                        // per line.
                        string productClassPath1 = Path.Combine(logPath, "A_Douyin_User_" + account.AccountInfo.LongUid + ".txt");

                        //如果此账户不在当前此系统发布范围
                        if (info.Contains(account.AccountInfo.LongUid))
                        {
                            //打开页面
                            Global.webSocket.emitter.sendDouyinMsg($"发送开启页面指令");

                            Global.webSocket.emitter.sendDouyinMsg($"准备发送加载抖音内容指令");

                            Global.webSocket.emitter.sendDouyinMsg($"准备加载");

                            Global.webSocket.emitter.sendDouyinMsg($"发送成功");

                            if (!File.Exists(productClassPath1))
                            {
                                Global.webSocket.emitter.sendDouyinMsg($"发布1个权重为：1/10的账户({account.AccountInfo.NickName})为空,视为切换章节");
                                errorCount++;
                                continue;
                            }

                            string errorList = FileHelper.TextRead(productClassPath1);

                            List<string> list = errorList.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                            if (list.Count == 0)
                            {
                                Global.webSocket.emitter.sendDouyinMsg($"发布1个权重为：1/10的账户({account.AccountInfo.NickName})LOG为空,视为切换章节");
                                errorCount++;
                                continue;
                            }

                            // The per-account count reuses pushCount, so with pushCount 2 an
                            // account takes up to two items per round and up to four over both
                            // rounds.
                            for (int i = 1; i <= pushCount; i++)
                            {
                                string productClass = list.FirstOrDefault();

                                if (string.IsNullOrEmpty(productClass))
                                {
                                    // Running out of items partway through only ends this round's
                                    // batch. The pass still reaches reloadSuccess and counts as a
                                    // success.
                                    errorCount++;
                                    break;
                                }

                                //开始时记录当前日志避免重复发布
                                string ProductClassKey = FileHelper.TextRead(productClassPath1);

                                // Remove drops the first matching line. The file is rewritten
                                // before the wait, so the item is used up even if a later step
                                // fails.
                                list.Remove(productClass);

                                //将删除后的结果覆盖原有的
                                FileHelper.TextWrite(string.Join("\n", list), productClassPath1, false);

                                Global.webSocket.emitter.sendDouyinMsg($"发布1个权重为：1/10的账户({account.AccountInfo.NickName})的产品({productClass})");

                                Thread.Sleep(1000 * 5);

                                // Appends a timestamped line ending in <br/> to the account's own
                                // log. If UserLogPath is absolute, Path.Combine returns it
                                // unchanged.
                                FileHelper.TextWrite(DateTime.Now + "----发布产品(" + productClass + ")" + "<br/>", privatelogPath1, true);
                            }
                            Global.webSocket.emitter.sendDouyinMsg($"发布1个权重为：1/10的账户({account.AccountInfo.NickName})发布完毕，准备切换上一个账户");
                        }
                        else
                        {
                            // The queue file of an account that is not found is deleted;
                            // File.Delete does not throw when the file is absent.
                            File.Delete(productClassPath1);
                            errorCount++;
                            Global.webSocket.emitter.sendDouyinMsg($"当前系统无此账号：账户({account.AccountInfo.NickName})视为切换章节准备切换上一个账户");
                            is_test_account = true;
                            break;
                        }

                        reloadSuccess = true;
                    }
                    // The pause follows every account, including the last one of a round and
                    // accounts that gave up; only null entries skip it.
                    Global.webSocket.emitter.sendDouyinMsg($"开始休息:{accountInterval}秒");
                    Thread.Sleep(accountInterval * 1000);
                }
            }
        }

        private void VideoPublish_Load(object sender, EventArgs e)
        {
            this.LoadAccountGrid();
            this.cbbAnchorType.SelectedIndex = 0;
            this.radioNormalPublish.Checked = true;

            // Calling the handler directly applies the visibility even when SelectedIndex was
            // already 0 and no change event fired; the handler uses only sender.
            this.cbbAnchorType_SelectedIndexChanged(this.cbbAnchorType, null);
        }
        #endregion


        private void RadioTimingPublish_CheckedChanged(object sender, EventArgs e)
        {
            // Timing mode hides metroPanel1 and normal mode shows it.
            this.metroPanel1.Visible = false;
        }

        private void radioNormalPublish_CheckedChanged(object sender, EventArgs e)
        {
            this.metroPanel1.Visible = true;
        }



        /// <summary>
        /// 设置位置
        /// </summary>
        /// <param name="keyword"></param>
        private void setPoi(string keyword)
        {
            // The keyword only decides whether the prompt appears; the address opened is fixed.
            if (!string.IsNullOrEmpty(keyword))
            {
                if (MessageBoxHelper.ShowMessageBoxQuestion("是否打开广告链接") == DialogResult.Yes)
                {
                    Api.Helpers.BrowserHelper.OpenBrowser("http://wsp.yc7788.cn/invite/AAJH");
                }
            }
        }

        private void cbbAnchorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comBox = sender as MetroFramework.Controls.MetroComboBox;

            // Index 3 is the only anchor type that shows the shop URL box and the example tip.
            this.txtShopUrl.Visible = comBox.SelectedIndex == 3;

            this.labTagTips.Text = "";

            if (comBox.SelectedIndex == 3)
            {
                this.labTagTips.Text = "下载地址即商品详情地址\n例如:https://item.taobao.com/item.htm?id=615404376578";
            }
        }

        private void txtPoiName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 设置话题
        /// </summary>
        /// <param name="keyword"></param>
        private void setTagList(string keyword)
        {
            if (!string.IsNullOrEmpty(keyword))
            {
                ONLINEMHANDTOOL.LoadDouYinTools.DouYin douYin = new ONLINEMHANDTOOL.LoadDouYinTools.DouYin();

                // The uid passed is always "0", from getDouYinUid.
                var result = douYin.TagsSearch(keyword, "0", this.getDouYinUid());

                if (result.Count == 0)
                {
                    MessageBoxHelper.ShowMessageBoxWarring("没有搜索到相关的话题");
                    return;
                }
                // Results are appended without clearing, so repeated searches add up until
                // btnClearTag_Click. The first item is then selected and copied into tagList.
                foreach (var item in result)
                {
                    this.comTags.Items.Add(item);
                }

                if (this.comTags.Items.Count > 0)
                {
                    this.comTags.SelectedIndex = 0;
                    this.tagList.Text = this.comTags.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// 获取抖音UID
        /// </summary>
        /// <returns></returns>
        private string getDouYinUid()
        {
            return "0";
        }

        private void btnSearchTag_Click(object sender, EventArgs e)
        {
            // Only index 0 needs a keyword and only index 3 needs a shop URL. The topic search
            // still runs for the other types, and setTagList ignores an empty keyword.
            if (this.cbbAnchorType.SelectedIndex == 0 && string.IsNullOrEmpty(this.tagKeword.Text.Trim()))
            {
                MessageBoxHelper.ShowMessageBoxWarring("请输入热词");
                return;
            }

            if (this.cbbAnchorType.SelectedIndex == 3 && string.IsNullOrEmpty(this.txtShopUrl.Text.Trim()))
            {
                MessageBoxHelper.ShowMessageBoxWarring("请输入下载地址");
                return;
            }

            string keyWord = this.tagKeword.Text.Trim();

            setTagList(keyWord.Trim());

            switch (this.cbbAnchorType.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    break;
                // Types 2 and 3 go through the link prompt; 0 and 1 do nothing more.
                case 2:
                    setPoi("http://wsp.yc7788.cn/invite/AAJH");
                    break;
                case 3:
                    setPoi(this.txtShopUrl.Text.Trim());
                    break;
            }
        }

        /// <summary>
        /// 选中话题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comTags_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user pick, so setting SelectedIndex in code
            // does not reach here.
            this.tagList.Text = this.comTags.SelectedItem.ToString();
        }

        private void btnClearTag_Click(object sender, EventArgs e)
        {
            this.comTags.Items.Clear();
            // Resets the topic text to the raw keyword after the suggestions are dropped.
            this.tagList.Text = this.tagKeword.Text;
        }
    }
}
