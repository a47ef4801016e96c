/*
 * Lists one account's videos and queues them for re-publishing. getAwemeSetData fetches a page of
 * videos for douyinUid, merges in the publish state saved in UserConfig and adds an AwemeItem card
 * per video. It then calls LoadTemplateList, which wires each card's Selected handler and writes
 * the summary label. Selecting a card rebuilds dataList from the other unselected cards.
 * btnExeAweme opens the task manager, and when that form raises OnCloaseEvent it sends dataList to
 * the server, saves it locally and adds a video task. max_cursor carries paging state between
 * calls.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.PublishManagement;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class AccountAweme : BaseModalForm
    {
        public AccountAweme()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Account id that the opener sets before the form is shown; every API call and local
        /// lookup uses it.
        /// </summary>
        public String douyinUid;
        /// <summary>
        /// Cursor from the last response; it is null before the first load, and btnMore parses it
        /// to choose the next page.
        /// </summary>
        private string max_cursor;
        /// <summary>
        /// Videos queued for execution; card selection and LoadDataList rebuild it, and btnExeAweme
        /// reads and sends it.
        /// </summary>
        private List<DouYinAweme> dataList = new List<DouYinAweme>();

        private void getAwemeSetData(string status = "1", string cursor = "0")
        {
            Task.Run(async () =>
            {
                // The body runs on a pool thread; controls are changed on the UI thread.
                this.flowLayoutPanel1.Invoke(new Action(() =>
                {
                    materialLabel1.Text = "";
                    RadioDel.Enabled = true;
                    RadioVisibility.Enabled = true;
                }));

                // Compares the stored cursor from the previous response, not the cursor parameter;
                // before the first load max_cursor is null, so nothing is cleared.
                if (status == "1" && max_cursor == "0")
                {
                    dataList.Clear();
                }

                this.flowLayoutPanel1.Invoke(new Action(() =>
                {
                    // Every call removes the current cards, so loading more replaces the page
                    // rather than adding to it.
                    this.flowLayoutPanel1.Controls.Clear();
                }));

                // Both branches overwrite this with the response's code.
                int code = 200;

                List<DouYinAweme> list = null;
                JObject rr;
                // Status "2" uses the user-video endpoint, whose list is under aweme_list; other
                // statuses use the set endpoint, whose list is under list.
                if (status == "2")
                {
                    rr = ApiService.GetDouyinUserAweme(douyinUid, cursor);

                    code = ToolHelper.ToInt32(rr["code"]);
                    if (code == 200)
                    {
                        max_cursor = rr["data"]["max_cursor"].ToString();
                        list = JsonConvert.DeserializeObject<List<DouYinAweme>>(rr["data"]["aweme_list"].ToString());
                    }
                }
                else
                {
                    rr = ApiService.GetMyDouYinAwemeSet(douyinUid, status, cursor);
                    code = ToolHelper.ToInt32(rr["code"]);
                    if (code == 200)
                    {
                        max_cursor = rr["data"]["max_cursor"].ToString();
                        list = JsonConvert.DeserializeObject<List<DouYinAweme>>(rr["data"]["list"].ToString());
                    }
                }

                // Local record of earlier publish runs for this account; null if none was saved.
                AweemePublishInfo awemePublishInfo = UserConfig.UserInfo.GetAwemeSendItemByUid(douyinUid);

                if (code == 200)
                {
                    if (list?.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            item.douyinUid = douyinUid;

                            // Each video starts idle at 100% and unselected; for status "1" the
                            // saved record's status and ids replace these defaults.
                            item.publishStatus = PublishStatusEnum.idle;
                            item.publishPercentage = 100;
                            item.Selected = false;

                            if (status == "1")
                            {
                                if (awemePublishInfo != null)
                                {
                                    // Saved items are matched to fetched videos by aweme_id.
                                    var localAwene = awemePublishInfo.GetAwemeSendItemByAid(item.aweme_id);
                                    if (localAwene != null)
                                    {
                                        item.publishStatus = localAwene.publishStatus;
                                        item.publish_id = localAwene.publish_id;
                                        item.net_id = localAwene.net_id;
                                    }
                                }
                            }

                            this.flowLayoutPanel1.Invoke(new Action(() =>
                            {
                                this.flowLayoutPanel1.Controls.Add(new AwemeItem(item));
                            }));
                        }
                    }
                    else
                    {
                        // An empty page disables both radio buttons.
                        this.flowLayoutPanel1.Invoke(new Action(() =>
                        {
                            RadioDel.Enabled = false;
                            RadioVisibility.Enabled = false;
                        }));
                    }

                    this.flowLayoutPanel1.Invoke(new Action(() =>
                    {
                        // Runs on the UI thread after all cards exist, because LoadTemplateList
                        // walks the panel's cards.
                        LoadTemplateList();
                    }));

                    if (status == "1")
                    {
                        int exeCount = 0;
                        int playCount = 0;
                        if (awemePublishInfo != null)
                        {
                            // Sums play counts over every saved item whatever its status, while
                            // exeCount is the number of saved items.
                            foreach (var item in awemePublishInfo.FormAwemeList)
                            {
                                playCount += item.statistics.play_count;
                            }
                            this.flowLayoutPanel1.Invoke(new Action(() =>
                            {
                                exeCount = awemePublishInfo.FormAwemeList.Count;

                                if (exeCount > 0)
                                {
                                    materialLabel1.Invoke(new Action(() =>
                                    {
                                        materialLabel1.Text = $"备注：您已执行过{exeCount}个作品 总播放量{playCount}，在此期间点赞量高的优先推送。";
                                    }));
                                    btnExeAweme.Enabled = true;
                                }
                                else
                                {
                                    materialLabel1.Invoke(new Action(() =>
                                    {
                                        materialLabel1.Text = "备注：您还未执行过任何相关操作";
                                    }));
                                    btnExeAweme.Enabled = false;
                                }
                            }));
                        }
                        else
                        {
                            this.flowLayoutPanel1.Invoke(new Action(() =>
                            {
                                materialLabel1.Invoke(new Action(() =>
                                {
                                    materialLabel1.Text = "备注：您还未执行过任何相关操作";
                                }));
                                btnExeAweme.Invoke(new Action(() =>
                                {
                                    btnExeAweme.Enabled = false;
                                }));
                            }));
                        }
                    }
                }
                else
                {
                    SnackBarMessage.Show(ToolHelper.ToStr(rr["message"], "请求失败"));
                }
                // Re-enabled in every outcome, matching the disable in btnMore_Click.
                btnMore.Invoke(new Action(() =>
                {
                    btnMore.Enabled = true;
                }));
            });
        }

        /// <summary>
        /// Each card gets a new handler on every call, but getAwemeSetData recreates the cards
        /// first, so each card has exactly one.
        /// </summary>
        private void LoadTemplateList()
        {
            int todoexeCount = 0;
            int todoplayCount = 0;
            AweemePublishInfo awemePublishInfo = UserConfig.UserInfo.GetAwemeSendItemByUid(douyinUid);
            for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
            {
                AwemeItem awemeItem = (AwemeItem)this.flowLayoutPanel1.Controls[i];

                var aweme = awemeItem.aweme;
                awemeItem.douyinUid = douyinUid;
                awemeItem.Selected += (awemeId) =>
                {
                    // Marks only the clicked video as selected; every card not yet published
                    // successfully is reset to idle at 0%.
                    for (int j = 0; j < this.flowLayoutPanel1.Controls.Count; j++)
                    {
                        AwemeItem eachVPoem = (AwemeItem)this.flowLayoutPanel1.Controls[j];
                        if (eachVPoem.aweme.aweme_id == awemeId)
                        {
                            eachVPoem.dataItem.Selected = true;

                            if (eachVPoem.dataItem.publishStatus != PublishStatusEnum.suc)
                            {
                                eachVPoem.dataItem.publishStatus = PublishStatusEnum.idle;
                                eachVPoem.dataItem.publishPercentage = 0;
                            }
                        }
                        else
                        {
                            eachVPoem.dataItem.Selected = false;
                            if (eachVPoem.dataItem.publishStatus != PublishStatusEnum.suc)
                            {
                                eachVPoem.dataItem.publishStatus = PublishStatusEnum.idle;
                                eachVPoem.dataItem.publishPercentage = 0;
                            }
                        }
                    }

                    int exeCount = 0;
                    int playCount = 0;

                    var currentPublishInfo = UserConfig.UserInfo.GetAwemeSendItemByUid(this.douyinUid);
                    // Counts only successfully published saved items. Example: two saved successes
                    // with 100 and 50 plays plus a chosen video with 30 give exeCount 2, playCount
                    // 180, and the label shows 3 after execution.
                    if (currentPublishInfo != null)
                    {
                        foreach (var item in currentPublishInfo.FormAwemeList)
                        {
                            if (item.publishStatus == PublishStatusEnum.suc)
                            {
                                playCount += item.statistics.play_count;
                                exeCount++;
                            }
                        }
                    }

                    playCount += aweme.statistics.play_count;

                    materialLabel1.Text = $"备注：您已执行过{exeCount}个作品（当前选定执行后 加上它 值 为{exeCount + 1}） ，总播放量{playCount}，在此期间点赞量高的优先推送。";

                    txtPlayCount.Text = aweme.statistics.play_count + "";
                    // dataList is rebuilt from scratch from every other unselected card, in panel
                    // order.
                    dataList.Clear();

                    this.flowLayoutPanel1.Invoke(new Action(() =>
                    {
                        for (int j = 0; j < this.flowLayoutPanel1.Controls.Count; j++)
                        {
                            AwemeItem eachVPoem = (AwemeItem)this.flowLayoutPanel1.Controls[j];
                            if (eachVPoem.aweme.aweme_id != awemeId && !eachVPoem.dataItem.Selected)
                            {
                                dataList.Add(new DouYinAweme
                                {
                                    aweme_id = eachVPoem.aweme.aweme_id,
                                    desc = eachVPoem.aweme.desc,
                                    video = eachVPoem.aweme.video,
                                    dataItem = eachVPoem.dataItem,
                                    douyinUid = this.douyinUid,
                                    num = dataList.Count + 1
                                });
                            }

                            // Every card, including skipped ones, gets the list size plus one. For
                            // cards A (selected), B and C, the cards get 1, 2 and 3, while B and C
                            // enter dataList as 1 and 2.
                            eachVPoem.dataItem.num = dataList.Count + 1;
                        }
                    }));
                    // 选定作品后其余作品即可执行
                    btnExeAweme.Enabled = dataList.Count > 0;
                    SnackBarMessage.Show($"当前可执行播放量为{playCount}的{dataList.Count}个作品");
                };

                // A selected card that has not yet succeeded is shown as pre_publish at 50%.
                if (awemeItem.dataItem.Selected == true)
                {
                    if (awemeItem.dataItem.publishStatus != PublishStatusEnum.suc)
                    {
                        awemeItem.dataItem.publishStatus = PublishStatusEnum.pre_publish;
                        awemeItem.dataItem.publishPercentage = 50;
                    }
                }

                // Without a saved record there is nothing to count for this card.
                if (awemePublishInfo == null) continue;

                if (awemePublishInfo.FormAwemeList.Contains(awemeItem.dataItem) && todoplayCount == 0)
                {
                    todoplayCount = awemeItem.dataItem.statistics.play_count;
                }
                if (awemePublishInfo.FormAwemeList.Contains(awemeItem.dataItem))
                {
                    todoexeCount++;
                }
            }

            // Overwrites any label text set earlier in getAwemeSetData.
            materialLabel1.Invoke(new Action(() =>
            {
                materialLabel1.Text = $"备注：您已执行过{todoexeCount}个作品 总播放量{todoplayCount}，在此期间点赞量高的优先推送。";
            }));
        }

        /// <summary>
        /// 加载当前账号可用的数据
        /// </summary>
        private void LoadDataList()
        {
            int playCount = 0;
            for (int j = 0; j < this.flowLayoutPanel1.Controls.Count; j++)
            {
                AwemeItem eachVPoem = (AwemeItem)this.flowLayoutPanel1.Controls[j];

                if (eachVPoem.dataItem.Selected == false)
                {
                    // Adds only unselected cards whose video's douyinUid differs from this form's
                    // douyinUid.
                    if (douyinUid != eachVPoem.aweme.douyinUid)
                    {
                        dataList.Add(new DouYinAweme
                        {
                            aweme_id = eachVPoem.aweme.aweme_id,
                            desc = eachVPoem.aweme.desc,
                            video = eachVPoem.aweme.video,
                            dataItem = eachVPoem.dataItem,
                            douyinUid = douyinUid,
                            num = dataList.Count + 1
                        });
                    }
                }
            }

            // Each List.Sort reorders the whole list and is not stable, so the last sort decides
            // the order: ascending play_count, with no guaranteed order among ties.
            dataList.Sort((x, y) => y.statistics.digg_count.CompareTo(x.statistics.digg_count));

            dataList.Sort((x, y) => x.publish_time.CompareTo(y.publish_time));

            dataList.Sort((x, y) => x.statistics.play_count.CompareTo(y.statistics.play_count));

            if (dataList.Count > 0)
            {
                for (int j = 0; j < this.flowLayoutPanel1.Controls.Count; j++)
                {
                    AwemeItem eachVPoem = (AwemeItem)this.flowLayoutPanel1.Controls[j];
                    if (eachVPoem.dataItem.Selected == true)
                    {
                        playCount = eachVPoem.aweme.statistics.play_count;

                        // For each selected card, looks for queued videos with the same play
                        // count.
                        var newList = dataList.FindAll(e => e.statistics.play_count == playCount);
                        if (newList.Count > 0)
                        {
                            if (newList.Count == 1)
                            {
                                // A single match becomes the selection, and every other selected
                                // card is then cleared.
                                newList[0].dataItem.Selected = true;

                                for (int k = 0; k < this.flowLayoutPanel1.Controls.Count; k++)
                                {
                                    AwemeItem eachVPoem1 = (AwemeItem)this.flowLayoutPanel1.Controls[k];
                                    if (eachVPoem1.dataItem.Selected == true && eachVPoem1.aweme.aweme_id != newList[0].aweme_id)
                                    {
                                        eachVPoem1.dataItem.Selected = false;
                                    }
                                }
                            }
                            else
                            {
                                // With several matches, the last sort puts the earliest
                                // publish_time first, and that video is selected.
                                newList.Sort((x, y) => y.statistics.digg_count.CompareTo(x.statistics.digg_count));

                                newList.Sort((x, y) => x.publish_time.CompareTo(y.publish_time));

                                newList[0].dataItem.Selected = true;

                                for (int k = 0; k < this.flowLayoutPanel1.Controls.Count; k++)
                                {
                                    AwemeItem eachVPoem1 = (AwemeItem)this.flowLayoutPanel1.Controls[k];
                                    if (eachVPoem1.dataItem.Selected == true && eachVPoem1.aweme.aweme_id != newList[0].aweme_id)
                                    {
                                        eachVPoem1.dataItem.Selected = false;
                                    }
                                }
                            }
                        }
                    }

                    // Cards are renumbered 1, 2, 3… by their position in the panel.
                    eachVPoem.dataItem.num = j + 1;
                }
            }

            int exeCount = 0;
            playCount = 0;

            // Recounts every saved item whatever its status, unlike the selection handler, which
            // counts only successes.
            AweemePublishInfo awemePublishInfo = UserConfig.UserInfo.GetAwemeSendItemByUid(douyinUid);
            if (awemePublishInfo != null)
            {
                foreach (var item in awemePublishInfo.FormAwemeList)
                {
                    playCount += item.statistics.play_count;
                    exeCount++;
                }
                InvokeIfOpen(this.flowLayoutPanel1, new Action(() =>
                {
                    if (exeCount > 0)
                    {
                        materialLabel1.Invoke(new Action(() =>
                        {
                            materialLabel1.Text = $"备注：您已执行过{exeCount}个作品 总播放量{playCount}，在此期间点赞量高的优先推送。";
                        }));
                        btnExeAweme.Enabled = true;
                    }
                    else
                    {
                        materialLabel1.Invoke(new Action(() =>
                        {
                            materialLabel1.Text = "备注：您还未执行过任何相关操作";
                        }));
                        btnExeAweme.Enabled = false;
                    }
                }));
            }
            else
            {
                InvokeIfOpen(this.flowLayoutPanel1, new Action(() =>
                {
                    materialLabel1.Invoke(new Action(() =>
                    {
                        materialLabel1.Text = "备注：您还未执行过任何相关操作";
                    }));
                    btnExeAweme.Invoke(new Action(() =>
                    {
                        btnExeAweme.Enabled = false;
                    }));
                }));
            }
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            btnMore.Enabled = false;

            // A positive cursor loads the next page; otherwise the list starts again. The checked
            // RadioDel means status "1", otherwise "2".
            if (long.TryParse(max_cursor, out long cursorValue) && cursorValue > 0)
            {
                this.getAwemeSetData(RadioDel.Checked ? "1" : "2", max_cursor);
                return;
            }
            this.getAwemeSetData(RadioDel.Checked ? "1" : "2");
        }

        private void btnDelSeeSelf_Click(object sender, EventArgs e)
        {
            getAwemeSetData("1");
            this.RadioDel.Checked = true;
            this.RadioVisibility.Checked = false;
        }

        private void btnExeAweme_Click_1(object sender, EventArgs e)
        {
            if (dataList == null || dataList.Count == 0)
            {
                SnackBarMessage.Show("已经是最新动态了");
                return;
            }

            var awemePublishInfo = UserConfig.UserInfo.GetAwemeSendItemByUid(douyinUid);
            // Refuses when the queue is smaller than the saved pending plus failed items. Example:
            // 3 pending and 2 failed with 4 queued stops here.
            if (awemePublishInfo != null && dataList.Count < (awemePublishInfo.TodoAwemeList.Count + awemePublishInfo.FailedAwemeList.Count))
            {
                SnackBarMessage.Show("当前保存的作品过少,无法执行");
                return;
            }

            if (MessageBoxEx.ShowQuestion("短视频助手", $"将执行所有未删除的视频{dataList.Count}个，视频是每小时执行一个，直到将视频执行完成,播放量也将增加"))
            {
                // A null owner skips opening the task manager.
                var form = (Index)this.Owner;

                var taskManagerNewForm = SingleTonFormFactory.GetInstance<TaskManagerNewForm>();
                if (form != null)
                {
                    form.OpenChildForm(taskManagerNewForm);
                }
                // This form closes now; the server request runs later, when the task manager
                // raises OnCloaseEvent.
                this.Close();

                this.materialDarkSkinManager.Dispose();

                // The handler keeps the awemePublishInfo and dataList from this click.
                taskManagerNewForm.OnCloaseEvent += delegate ()
                {
                    InvokeIfOpen(btnExeAweme, new Action(() =>
                    {
                        btnExeAweme.Enabled = false;
                        btnExeAweme.Text = "正在连接服务器";
                    }));

                    Task.Run(() =>
                    {
                        // Stops when the saved list already holds at least as many videos as the
                        // queue.
                        if (awemePublishInfo != null && awemePublishInfo.FormAwemeList.Count >= dataList.Count)
                        {
                            InvokeIfOpen(btnExeAweme, new Action(() =>
                            {
                                btnExeAweme.Enabled = true;
                                btnExeAweme.Text = "立即执行（先按播放量升序 后按点赞量降序）";
                            }));
                            SnackBarMessage.Show("选择的总数小于排队队列的总数");
                            return;
                        }

                        JArray jArray = new JArray();
                        foreach (var item in dataList)
                        {
                            // Sends the first URL of the first bit rate, so each queued video
                            // needs at least one of each.
                            jArray.Add(new JObject
                            {
                                ["aweme_id"] = item.aweme_id,
                                ["video"] = item.video.bit_rate[0].play_addr.url_list[0],
                                ["desc"] = item.desc
                            });
                        }

                        JObject rr = ApiService.ExecAwemeSet(douyinUid, jArray);
                        int code = ToolHelper.ToInt32(rr["code"]);
                        if (code == 200)
                        {
                            // Saved locally only after the server accepts the set.
                            UserConfig.UserInfo.SetDouyinAwemePublish(douyinUid, dataList);

                            InvokeIfOpen(btnExeAweme, new Action(() =>
                            {
                                btnExeAweme.Enabled = false;
                                btnExeAweme.Text = "已开始执行中请等待";
                            }));

                            // The task reads from the account's folder under DownloadPath, named
                            // by douyinUid.
                            TaskScene scene = new TaskVideoScene(new DirectoryInformation(UserConfig.UserInfo.DownloadPath + "/" + douyinUid), false);
                            if (taskManagerNewForm != null)
                            {
                                taskManagerNewForm.AddTask(douyinUid, scene);
                            }
                            // The message's callback re-runs LoadDataList to refresh the queue and
                            // the label.
                            SnackBarMessage.Show("开始执行作品", delegate ()
                            {
                                LoadDataList();
                            });
                        }
                        else
                        {
                            InvokeIfOpen(btnExeAweme, new Action(() =>
                            {
                                btnExeAweme.Enabled = true;
                                btnExeAweme.Text = "立即执行（先按播放量升序 后按点赞量降序）";
                            }));
                            SnackBarMessage.Show(rr["message"].ToString());
                        }
                    });
                };
            }
        }

        private void AccountAweme_Load(object sender, EventArgs e)
        {
        }

        private void AccountAweme_Shown(object sender, EventArgs e)
        {
            // Loads from Shown rather than Load so the form is visible while the first page of
            // status "1" videos is fetched.
            getAwemeSetData("1");
        }
    }
}
