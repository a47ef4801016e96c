/*
 * A publish-settings dialog. On load it restores saved field values. The start button saves the
 * fields, checks the shared static accountList, then either schedules NewPushVideo as a Quartz
 * cron task or runs it at once. NewPushVideo splits the accounts into groups and drives rounds
 * with a System.Timers.Timer that calls the same action again after each interval. Each run
 * fetches an account's drafts and posts every draft with the form's shop, POI, mention and topic
 * fields. POI and topic searches fill combo boxes from asynchronous server replies, and
 * getDouYinUid reads the anchor_info parameter of the shop URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using MetroFramework;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Quartz;

using TikTokHelper.Api.Account;
using TikTokHelper.Enitys;
using TikTokHelper.Parts.CommonParts;
using TikTokHelper.TKSDK;
using TikTokHelper.V2.Forms.Video;
using TikTokHelper.V2.Utils;

using static TikTokHelper.Api.DouYinAPI;
using static TikTokHelper.Api.DouYinAPI.PostData;
using static TikTokHelper.Api.DouYinAPI.PostData.EnterpriseMatrixPostVideoData;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class VideoPush : BaseModalForm
    {
        public string ProductUrl;
        string challenges = "";
        string poiname = "";
        string poiid = "";

        public VideoPush()
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void SelectGoods()
        {
            using (var goods = new SelectDouYinGoods())
            {
                if (goods.ShowDialog(this) == DialogResult.OK && goods.SelectedGoods != null)
                {
                    this.ProductUrl = TikTokHelper.V2.Parts.Common.FormatHttpPath("goods/detail?id=" + goods.SelectedGoods["ID"]);
                    this.txtShopUrl.Text = this.ProductUrl;
                    this.txtShopName.Text = (string)goods.SelectedGoods["Title"];
                }
            }
        }

        /// <summary>
        /// Settings are saved before the account check, so even a click rejected for having no
        /// accounts keeps the current fields. The button is re-enabled only on that empty-list
        /// branch; otherwise it stays disabled showing its wait text.
        /// </summary>
        private void btnStartExecutePublish_Click(object sender, EventArgs e)
        {
            SyvarioQuickStartupEx.PushSaveConfig(this.txtShopName.Text, this.txtShopUrl.Text,
                this.txtPoiUrl.Text, this.txtPoiName.Text,
                txtAppUrl.Text, txtMentions.Text, txtMentionsUid.Text, this.tagList.Text, this.PublishRounds.Text,
                this.cbbAnchorType.Text,
              this.RoundTime.Text, this.txtAccountInterval.Text);
            ControlsHelper.SetButtonStatus(btnStartExecutePublish, false);
            if (VideoPush.accountList.Count == 0)
            {
                MessageBox.Show("请选择发布账号");
                ControlsHelper.SetButtonStatus(btnStartExecutePublish, true);
                return;
            }

            try
            {
                // The value read from this box becomes the second argument to
                // CollectionUtils.ListSplit in NewPushVideo.
                int accountInterval = this.txtAccountInterval.Text.ToInt();
                // GetInterval's result is treated as minutes: NewPushVideo multiplies it by
                // 60*1000 to get the timer period.
                PushCounterInfo counter = new PushCounterInfo(this.RoundTime.Text);
                int pushCount = this.PublishRounds.Text.ToInt();
                if (RadioTimingPublish.Checked)
                {
                    // 秒 分 时 日 月 周 年
                    // 秒 分 时 日 月 周
                    DateTime moment = timing.Value;
                    // Quartz cron fields are seconds, minutes, hours, day-of-month, month, and
                    // day-of-week, which is left as ?. For example, 14:30:05 on 7 March gives "05
                    // 30 14 07 03 ?". The picker shows only the time, so the date comes from the
                    // picker's own date part.
                    string time = moment.ToString("ss mm HH dd MM ?");
                    //设置执行时间
                    taskContext.RemoveMatrixTask();
                    taskContext.RemoveTimingTask();

                    // The round count, interval and group size are captured now, at click time.
                    // The job then runs on a Quartz worker thread, not the UI thread.
                    taskContext.AddTimingTask(time, new Action<IJobExecutionContext>((o) =>
                    {
                        NewPushVideo(VideoPush.accountList, pushCount, counter.GetInterval(), accountInterval);
                    }));
                }
                else
                {
                    if (accountInterval <= 0)
                    {
                        NewPushVideo(VideoPush.accountList, pushCount, counter.GetInterval(), accountInterval);
                    }
                    else
                    {
                        NewPushVideo(VideoPush.accountList, pushCount, counter.GetInterval(), accountInterval);
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions from parsing or scheduling are only written to the log; the user sees
                // no message.
                LogUtil.LogInfo(err.Message);
            }
        }

        /// <summary>
        /// rounds, timeSpanTimer and accountGroup are shared by the closure across every run of
        /// action. The first run happens synchronously here; later runs come from the timer's
        /// Elapsed event on a thread-pool thread.
        /// </summary>
        private void NewPushVideo(List<DouYinAccountExtend> accountList, int pushCount, int pushInterval, int accountInterval)
        {
            List<List<DouYinAccountExtend>> accountGroup = null;

            if (accountInterval > 0)
            {
                accountGroup = CollectionUtils.ListSplit(accountList, accountInterval);
            }
            else
            {
                accountGroup = CollectionUtils.ListSplit(accountList, accountInterval);
            }

            // When the split yields nothing, a single empty group is used, so each run posts to no
            // accounts.
            if (accountGroup == null || accountGroup.Count == 0)
            {
                accountGroup = new List<List<DouYinAccountExtend>>() { new List<DouYinAccountExtend>() { } };
            }

            var rounds = 0;

            System.Timers.Timer timeSpanTimer = null;

            Action action = null;
            action = new Action(() =>
            {
                // Each run first stops and drops the timer that fired it, so at most one timer
                // exists at a time and a new one is built below.
                if (timeSpanTimer != null)
                {
                    timeSpanTimer.Stop();
                    timeSpanTimer = null;
                }

                rounds = rounds + 1;

                List<DouYinAccountExtend> argAccountList = null;

                // A single group is reused every round. With several groups, round n takes
                // accountGroup[n-1]; for example, round 2 uses the second group, and after the
                // last group the rounds start again from the first.
                if (accountGroup.Count == 1)
                {
                    argAccountList = accountGroup.FirstOrDefault();
                }
                else
                {
                    argAccountList = accountGroup[(rounds - 1) % accountGroup.Count]; //当前账号组
                }

                // A timer is armed only while rounds is below pushCount, so pushCount rounds are
                // posted in all; the first round always runs, so 0 and 1 both give one round.
                if (rounds < pushCount)
                {
                    if (timeSpanTimer == null)
                    {
                        timeSpanTimer = new System.Timers.Timer();
                        // Minutes to milliseconds: an interval of 2 gives 120000 ms.
                        timeSpanTimer.Interval = pushInterval * 60 * 1000;
                        timeSpanTimer.AutoReset = false;
                        timeSpanTimer.Enabled = true;
                        timeSpanTimer.Elapsed += (l, m) =>
                        {
                            lock (accountGroup) action();
                        };
                    }
                    // The timer starts before any posting, so the spacing between rounds counts
                    // from the start of this run, not its end; a run that falls due while this one
                    // still posts waits for it to finish.
                    timeSpanTimer.Start();
                }

                foreach (DouYinAccountExtend el in argAccountList)
                {
                    int hotSpotIndex = new Random().Next(0, 2);
                    // Drafts are fetched with the account's sign, openId and accessToken. A failed
                    // fetch skips that account and gives no message.
                    var cb = new DouYinApi().GetVideoDraft(el.sign, out var account, out var err, el.openId, el.accessToken);
                    if (cb.IsSuccess)
                    {
                        for (var i = 0; i <= cb.Response.List.Count - 1; i++)
                        {
                            Models.MaterialVideoExtendsInfo item = cb.Response.List[i];
                            // The text of materialTextBox21 replaces each draft's RichTextBaiKe
                            // before the post arguments are built.
                            item.RichTextBaiKe = this.materialTextBox21.Text;
                            // Anchor type "POI" maps to "1"; any other text, including empty and
                            // 普通链接, maps to "2".
                            PostVideoData.SyvarioVideoCoverDataPush args = new PostVideoData.SyvarioVideoCoverDataPush(
                                txtMentions.Text, txtMentionsUid.Text, "",
                                this.txtAppUrl.Text, this.txtShopUrl.Text + "", this.txtShopName.Text + "", item.RichTextBaiKe,
                                item.materialName, "0",
                                this.txtPoiName.Text + "", this.txtPoiUrl.Text,
                                this.cbbAnchorType.Text == "POI" ? "1" : "2");
                            var res = new DouYinApi().PostVideo(el.sign, out var err2, args);

                            if (res.IsSuccess)
                            {
                                // After a successful post, the UI thread measures the cover image
                                // and logs its height minus 100. Invoke blocks this loop until
                                // that finishes.
                                this.Invoke(new Action(() =>
                                {

                                    var msg = "";
                                    int avgerHeight = 0;
                                    int avgerWidth = 0;
                                    var isSucc = VideoHelper.GetPictureAvgerHeightAndWidth(item.cover.imgUrl, ref avgerHeight, ref avgerWidth);
                                    avgerHeight = avgerHeight - 100;


                                    LogUtil.LogInfo("设置高低位置:" + avgerHeight + "/" + avgerWidth, "素材检查");
                                }));

                            }
                        }
                    }
                }
            });

            lock (accountGroup) action();
        }

        /// <summary>
        /// Wraps each comma-separated id in quotes: a,b becomes "a","b". An empty or null input is
        /// returned unchanged.
        /// </summary>
        private string mentionsUidArr(string mentionsUid)
        {
            if (!string.IsNullOrEmpty(mentionsUid))
            {
                string MentionsUid = "\"" + mentionsUid + "\"";
                MentionsUid = MentionsUid.Replace(",", "\",\"");
                return MentionsUid;
            }
            else
            {
                return mentionsUid;
            }
        }

        /// <summary>
        /// The account dialog is given the static accountList. After its TransferEvent fires, the
        /// count label reads accountList.Count.
        /// </summary>
        private void selPushAccounts_Click(object sender, EventArgs e)
        {
            AccountList accountCtl = new AccountList();
            accountCtl.AutoFilter = true;
            accountCtl.TransferEvent += frm_TransfEvent;
            accountCtl.Geted_account_list = accountList;
            accountCtl.ShowDialog(this);
        }
        private void frm_TransfEvent(string value)
        {
            this.labAccountNum.Text = "已选 " + accountList.Count + " 个";
        }

        private void RadioTimingPublish_CheckedChanged(object sender, EventArgs e)
        {
            this.timing.Visible = RadioTimingPublish.Checked;
        }

        private void radioNormalPublish_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// PushLoadConfig receives the current texts (the designer defaults) and returns the saved
        /// set, and every field is overwritten from it. Shop URLs containing minigame or
        /// miniprogram get a warning after loading.
        /// </summary>
        private void VideoPush_Load(object sender, EventArgs e)
        {
            var info = SyvarioQuickStartup.PushLoadConfig(this.txtShopName.Text, this.txtShopUrl.Text,
                this.txtPoiUrl.Text, this.txtPoiName.Text,
                txtAppUrl.Text, txtMentions.Text, txtMentionsUid.Text, this.tagList.Text, this.PublishRounds.Text,
                this.cbbAnchorType.Text,
              this.RoundTime.Text, this.txtAccountInterval.Text);

            this.txtShopName.Text = info.ShopName;
            this.txtShopUrl.Text = info.ShopUrl;

            this.txtPoiUrl.Text = info.PoiUrl;
            this.txtPoiName.Text = info.PoiName;

            this.txtAppUrl.Text = info.AppUrl;
            this.txtMentions.Text = info.Mentions;
            this.txtMentionsUid.Text = info.MentionsUid;
            this.tagList.Text = info.Tag;
            this.PublishRounds.Text = info.Rounds;
            this.cbbAnchorType.Text = info.AnchorType;
            this.RoundTime.Text = info.RoundTime;
            this.txtAccountInterval.Text = info.AccountInterval;

            if (this.txtShopUrl.Text.Contains("minigame") || this.txtShopUrl.Text.Contains("miniprogram"))
            {
                MetroMessageBox.Show(this, "警告：推小程序无法进行评论区小黄车挂载！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Called on every change to txtPoiName. It sends the keyword, SKEY and the OpenBrowser
        /// account's nickname and xingtu id. On code 0 the POI names are appended to the existing
        /// items; any other code empties the list.
        /// </summary>
        private void setPoi(string keyword)
        {
            var sel = OpenBrowser;
            var skey = SyvarioQuickStartup.SKEY();
            SyvarioHttpHelper.SyvarioPostAsync("/client/Douyin/getDyPoiList", new List<KeyValuePair<string, string>>(){
                        new KeyValuePair<string, string>("sKey",skey),
                        new KeyValuePair<string, string>("keyword",keyword),
                        new KeyValuePair<string, string>("nickname",sel.nickName),
                        new KeyValuePair<string, string>("xingtu_id",sel.xingTuId)
                }, (res) =>
            {
                LogUtil.LogInfo(res, "cbbPoi");
                JObject json = JObject.Parse(res);
                int code = (int)json["code"];

                if (code == 0)
                {
                    JArray data = json["data"]["entities"] as JArray;
                    IEnumerator<JToken> ts = data.GetEnumerator();

                    while (ts.MoveNext())
                    {
                        var item = ts.Current;

                        cbbPoi.Items.Add(item["poiInfo"]["poiName"]);
                    }
                }
                else
                {
                    this.cbbPoi.Items.Clear();
                }
            });
        }
        /// <summary>
        /// Each suggestion's content field is itself JSON text and is parsed per item. The first
        /// loop adds show_name plus five spaces plus entrance_info.1.value, and the second adds
        /// show_name alone. The selection handler keeps only the text before the first space.
        /// </summary>
        private void setTagList(string keyword)
        {
            var sel = OpenBrowser;
            SyvarioHttpHelper.SyvarioPostAsync("/client/Douyin/getDyChallengeSug", new List<KeyValuePair<string, string>>(){
                        new KeyValuePair<string, string>("keyword",keyword),
                }, (res) =>
            {
                JObject json = JObject.Parse(res);
                int code = (int)json["code"];
                if (code == 0)
                {
                    var sug_list = json["data"]["sug_list"] as JArray;
                    for (var i = 0; i <= sug_list.Count - 1; i++)
                    {
                        var item = JObject.Parse(sug_list[i]["content"] + "");
                        this.comTags.Items.Add(item.Token("cha.show_name") + "     " + item.Token("entrance_info.1.value"));
                    }

                    foreach (var item in json["data"]["sug_list"])
                    {
                        var kk = JObject.Parse(item["content"] + "");
                        this.comTags.Items.Add(kk.Token("cha.show_name"));
                    }
                }
            });
        }
        /// <summary>
        /// Splits the shop URL on '?'. With exactly one '?', the query part is parsed. From
        /// anchor_info it then decides: "undefined" returns BaseCommentUid; scheme_type 4 returns
        /// open_id; scheme_type 2 with an empty shop name and a non-empty shop_name fills the name
        /// and returns open_id; scheme_type 3 fills the title into an empty shop name and returns
        /// BaseCommentUid. All other cases fall through to BaseCommentUid.
        /// </summary>
        private string getDouYinUid()
        {
            var sks = this.txtShopUrl.Text.Split('?');
            if (sks.Length == 2)
            {
                var v = HttpUrlUtils.GetRequest("?" + sks[1]);
                var anchor_info = v["anchor_info"]; //分享语记录创建文件 anchor_info 分享语口令信息
                if (anchor_info != null)
                {
                    if (anchor_info.ToString() == "undefined")
                    {
                        return this.BaseCommentUid.Text;
                    }

                    var jobj = JObject.Parse(anchor_info + "");

                    // If a shop name is already typed, scheme_type 2 matches none of the later
                    // checks, so the method ends by returning BaseCommentUid.
                    if (jobj.Token("scheme_type").ToString() == "2")
                    {
                        if (this.txtShopName.Text == "")
                        {
                            var shopName = (jobj.Token("shop_name") + "");
                            if (!string.IsNullOrEmpty(shopName))
                            {
                                this.txtShopName.Text = jobj.Token("shop_name") + "";

                                return jobj.Token("open_id") + "";
                            }
                        }
                    }

                    if (jobj.Token("scheme_type").ToString() == "4")
                    {
                        return jobj.Token("open_id") + "";
                    }

                    if (jobj.Token("scheme_type").ToString() == "3")
                    {
                        if (this.txtShopName.Text == "")
                        {
                            this.txtShopName.Text = jobj.Token("title") + "";
                        }
                        return this.BaseCommentUid.Text;
                    }
                }
            }
            else
            {
                // With no '?' the whole URL is parsed as a query; with two or more, only the part
                // before the first '?' is parsed. The same scheme_type rules then apply.
                var v = HttpUrlUtils.GetRequest("?" + sks[0]);
                var anchor_info = v["anchor_info"]; //分享语记录创建文件 anchor_info 分享语口令信息
                if (anchor_info != null)
                {
                    if (anchor_info.ToString() == "undefined")
                    {
                        return this.BaseCommentUid.Text;
                    }
                    var jobj = JObject.Parse(anchor_info + "");

                    if (jobj.Token("scheme_type").ToString() == "2")
                    {
                        if (this.txtShopName.Text == "")
                        {
                            var shopName = (jobj.Token("shop_name") + "");
                            if (!string.IsNullOrEmpty(shopName))
                            {
                                this.txtShopName.Text = jobj.Token("shop_name") + "";

                                return jobj.Token("open_id") + "";
                            }
                        }
                    }

                    if (jobj.Token("scheme_type").ToString() == "4")
                    {
                        return jobj.Token("open_id") + "";
                    }

                    if (jobj.Token("scheme_type").ToString() == "3")
                    {
                        if (this.txtShopName.Text == "")
                        {
                            this.txtShopName.Text = jobj.Token("title") + "";
                        }

                        return this.BaseCommentUid.Text;
                    }
                }
            }

            return this.BaseCommentUid.Text; //失败返回开关授权
        }
        private void txtPoiName_TextChanged(object sender, EventArgs e)
        {
            setPoi(this.txtPoiName.Text);
        }
        /// <summary>
        /// Static, so it is shared by every VideoPush instance and the account dialog, and it
        /// outlives the form.
        /// </summary>
        public static List<DouYinAccountExtend> accountList = new List<DouYinAccountExtend>();

        private void btnSearchTag_Click(object sender, EventArgs e)
        {
            if (this.tagKeword.Text != "")
            {
                setTagList(this.tagKeword.Text);
            }
            else
            {
                MessageBox.Show("清輸入關鍵詞，才可以匹配~");
            }
        }

        private void comTags_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Appends # plus the text before the first space. Picking "驾校     12" turns "#测试视频"
            // into "#测试视频#驾校".
            this.tagList.Text = this.tagList.Text + "#" + this.comTags.Text.Split(' ')[0];
        }

        private void btnClearTag_Click(object sender, EventArgs e)
        {
            this.tagList.Text = "";
        }

        private void cbbAnchorType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Leaving the POI anchor type clears the stored POI name and id.
            if (cbbAnchorType.Text != "POI")
            {
                this.poiname = "";
                this.poiid = "";
            }
        }
    }
}
