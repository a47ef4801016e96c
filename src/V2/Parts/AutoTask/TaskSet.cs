/*
 * Edits one posting task kept in Db.SettingAuto: its schedule, its accounts, the video list in
 * videoLinks1, the caption and topic settings in videoTopic1, and the mention lists held as JSON
 * text in txtMentions and txtMentionsUid. LoadTaskInfo fills these from a stored row, sets
 * etaskType and builds the schedule radios. On Load, SetDouYinUid pushes the chosen account and
 * the mention list into videoTopic1 and rewrites both mention boxes. btnSave_Click validates the
 * form against videoLinks1 and videoTopic1, builds a PushValue from videoTopic1, maps account
 * names to Db.Account ids and passes everything to Events.AutoTask.CreateTask. The schedule choice
 * is held in taskCycleType, set by the radio handlers and turned into a string by GetQuartz.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quartz;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enums;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.Tasks;
using TikTokHelper.V2.V2Common;
using static TikTokHelper.V2.Parts.AutoTask.VideoTopic;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class TaskSet : BaseControls
    {

        /// <summary>
        /// Set to false by the RadioContentType1 handler and to true by the RadioContentType2
        /// handler.
        /// </summary>
        bool customPush = false;
        /// <summary>
        /// Written only by ChangeCycleControls and read by GetQuartz; stays TODAY until a schedule
        /// radio is checked.
        /// </summary>
        TaskCycleType taskCycleType = TaskCycleType.TODAY;
        /// <summary>
        /// Returned by GetQuartz for Cascade; it is replaced only when ChangeCycleControls receives
        /// a non-null cron string.
        /// </summary>
        string taskTimeCron = "";
        /// <summary>
        /// Task type of the loaded row; empty for a new task. It controls panel visibility and
        /// which validation branch btnSave_Click takes.
        /// </summary>
        string etaskType = "";
        /// <summary>
        /// Id of the row being edited; 0 means a new task and turns on the duplicate-name check.
        /// </summary>
        public int autoTaskId { get; set; }

        List<Enitys.DouYinAccountExtend> AccountList = new List<Enitys.DouYinAccountExtend>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialTextBox2 txtTaskName;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private System.Windows.Forms.FlowLayoutPanel panel_CycleConfig;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialRadioButton RadioContentType1;
        private MaterialSkin.Controls.MaterialRadioButton RadioContentType2;
        private MaterialSkin.Controls.MaterialButton btnSave;
        private System.Windows.Forms.Panel panel4;
        private MaterialSkin.Controls.MaterialRadioButton radTaskType;
        private System.Windows.Forms.Panel panel_Custom;
        private MaterialSkin.Controls.MaterialTextBox2 txtCustomVideoPath;
        private MaterialSkin.Controls.MaterialButton btnSelectVideoPath;
        private MaterialSkin.Controls.MaterialButton btnSelectTextPath;
        private MaterialSkin.Controls.MaterialTextBox2 txtTextPath;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel cyclePanel;
        private MaterialSkin.Controls.MaterialLabel materialLabel7;
        private MaterialSkin.Controls.MaterialLabel materialLabel8;
        private VideoTopic videoTopic1;
        private VideoLinks videoLinks1;
        private TikTokHelper.V2.Parts.Accounts.AccountSelectPanel accountSelectPanel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds the mention list as JSON text; btnSave_Click requires it to equal
        /// videoTopic1.Mentions exactly.
        /// </summary>
        private MaterialSkin.Controls.MaterialTextBox2 txtMentions;
        /// <summary>
        /// Holds the mention list as JSON text; btnSave_Click requires it to equal
        /// videoTopic1.MentionsUid exactly.
        /// </summary>
        private MaterialSkin.Controls.MaterialTextBox2 txtMentionsUid;

        internal void LoadTaskInfo(int taskId)
        {
            // An unknown id returns null, and then the form is left untouched.
            var getData = Db.SettingAuto.FirstOrDefault(c => c.Id == taskId);
            if (getData != null)
            {
                etaskType = getData.TaskType;
                // Caption, topic and mention settings are loaded only for non-permanent tasks,
                // which matches CreateCycleType hiding videoTopic1 for permanent ones.
                if (etaskType != "permanent")
                {
                    videoTopic1.PushInitValue(new PushValue
                    {
                        onlyTalkTitle = getData.onlyTalkTitle,
                        talkTitle = getData.talkTitle,
                        Title = getData.Title,
                        TitleText = getData.TitleText,
                        TalkTag = getData.TalkTag,
                        ChooseRand = getData.ChooseRand,
                        ChooseType = getData.ChooseTitleType,
                        TargetRelype = getData.TargetType
                    });
                    txtMentions.Text = getData.Mentions;
                    txtMentionsUid.Text = getData.MentionsUid;
                }
                txtCustomVideoPath.Text = getData.CustomVideoPath;
                // The stored video list is JSON; an empty array leaves videoLinks1 as it was.
                var medialists = JsonConvert.DeserializeObject<List<Enitys.MediaListExtend>>(getData.PermVideoData);
                if (medialists.Count > 0)
                {
                    videoLinks1.SetMediaList(medialists);
                }

                radTaskType.Checked = true;
                txtTaskName.Text = getData.TaskName;

                // CreateCycleType reads the etaskType field set above to choose its panels, so
                // that assignment must come before this call.
                CreateCycleType(getData.TaskType);

                // TaskAccount must be JSON array text; JArray.Parse throws on anything else.
                var accounts = JArray.Parse(getData.TaskAccount);
                accountSelectPanel1.SetCheckText(accounts);


            }
        }


        public TaskSet()
        {
            InitializeComponent();
            this.Load += TaskSet_Load;
            // Gives videoTopic1 a reference back to this form.
            videoTopic1.TaskForm = this;
        }

        private void TaskSet_Load(object sender, EventArgs e)
        {
            // Runs after the handle exists, which the Invoke calls inside SetDouYinUid need.
            SetDouYinUid();
        }

        /// <summary>
        /// Finds the Db.Account row whose Id, as text, equals videoLinks1.selDouyinAccountUid; with
        /// no row, or a row with a null uid, nothing changes.
        /// </summary>
        private void SetDouYinUid()
        {
            var getAccount = Db.Account.FirstOrDefault(c => c.Id.ToString() == videoLinks1.selDouyinAccountUid);
            if (getAccount != null && getAccount.uid != null)
            {
                videoTopic1.Invoke(new Action(() =>
                {
                    videoTopic1.SetDouyinUid(getAccount.uid, getAccount.username);
                }));


                // Needs both mention boxes non-empty. txtMentions is parsed as a JSON array whose
                // items carry "uid" and "userName"; an item without one of these keys throws at
                // ToString.
                if (!string.IsNullOrEmpty(txtMentions.Text) && !string.IsNullOrEmpty(txtMentionsUid.Text))
                {
                    var getMentions = JArray.Parse(txtMentions.Text);
                    var userTypes = new List<MyDynamic>();
                    foreach (var itemJD in getMentions)
                    {
                        var selObjc = JObject.Parse(itemJD.ToString());
                        userTypes.Add(new MyDynamic
                        {
                            Uid = selObjc["uid"].ToString(),
                            Name = selObjc["userName"].ToString()
                        });
                    }

                    // The list goes to videoTopic1 first, then both boxes are overwritten with the
                    // same serialized list. Afterwards txtMentions and txtMentionsUid hold
                    // identical text, which btnSave_Click compares with videoTopic1's values.
                    videoTopic1.SetMentions(userTypes);
                    txtMentionsUid.Invoke(new Action(() =>
                    {

                        txtMentionsUid.Text = JsonConvert.SerializeObject(userTypes);
                    }));
                    txtMentions.Invoke(new Action(() =>
                    {

                        txtMentions.Text = JsonConvert.SerializeObject(userTypes);
                    }));

                }

            }
        }

        /// <summary>
        /// Same layout rules as the schedule panel, and videoTopic1 is additionally hidden for
        /// permanent tasks. Handlers are attached before the initial check so that checking a radio
        /// already sets taskCycleType.
        /// </summary>
        private void CreateCycleType(string taskType)
        {
            panel3.Visible = etaskType == "permanent";
            panel_CycleConfig.Visible = etaskType != "permanent";
            videoTopic1.Visible = etaskType != "permanent";
            if (taskType == "permanent")
            {
                RadioContentType1.Checked = true;
            }
            else if (taskType == "custom")
            {
                RadioContentType2.Checked = true;
            }
            // Clearing first stops repeated calls from adding a second set of radios.
            cyclePanel.Controls.Clear();

            List<RadioButton> radioButtons = new List<RadioButton>()
            {
                new RadioButton(){Text="今天",Tag="today" },
                new RadioButton(){Text="明天",Tag="tomorrow" },
                new RadioButton(){Text="后天",Tag="next" },
                new RadioButton(){Text="激活日",Tag="eve" },
                new RadioButton(){Text="自定义",Tag="cascade" },

            };


            // 设置每个RadioButton的AutoSize属性为true
            radioButtons.ForEach(radioButton => radioButton.AutoSize = true);
            radioButtons.ForEach(radioButton =>
            {
                radioButton.CheckedChanged += radCycle_CheckedChanged;
            });
            List<Control> controls = new List<Control>();
            foreach (RadioButton radioButton in radioButtons)
            {
                controls.Add(radioButton);
            }
            cyclePanel.Controls.AddRange(controls.ToArray());

            // An empty or unknown type falls back to the first radio; any value containing
            // "cascade" selects the fifth.
            if (string.IsNullOrEmpty(taskType))
            {
                radioButtons[0].Checked = true;
            }
            else
            {
                if (taskType == "today")
                {
                    radioButtons[0].Checked = true;
                }
                else if (taskType == "tomorrow")
                {
                    radioButtons[1].Checked = true;
                }
                else if (taskType == "next")
                {
                    radioButtons[2].Checked = true;
                }
                else if (taskType == "eve")
                {
                    radioButtons[3].Checked = true;
                }
                else if (taskType.Contains("cascade"))
                {
                    radioButtons[4].Checked = true;
                }
                else
                {
                    radioButtons[0].Checked = true;
                }
            }
        }
        /// <summary>
        /// Fires for both the unchecked and the newly checked radio; only the checked one updates
        /// the cycle.
        /// </summary>
        private void radCycle_CheckedChanged(object sender, EventArgs e)
        {
            var ctr = (RadioButton)sender;
            if (ctr.Checked)
            {
                ChangeCycleControls(ctr.Text);
            }
        }
        /// <summary>
        /// Matches on the radio's caption, not its Tag; a caption with no branch here leaves
        /// taskCycleType as it was.
        /// </summary>
        private void ChangeCycleControls(string ctrName, string cronTime = null)
        {
            if (ctrName == "今天")
            {
                taskCycleType = TaskCycleType.TODAY;
            }
            else if (ctrName == "明天")
            {
                taskCycleType = TaskCycleType.TOMORROW;
            }
            else if (ctrName == "后天")
            {
                taskCycleType = TaskCycleType.NEXT;
            }
            else if (ctrName == "激活日")
            {
                taskCycleType = TaskCycleType.EVE;
            }
            else if (ctrName == "自定义")
            {
                taskCycleType = TaskCycleType.Cascade;
                if (cronTime != null)
                {
                    taskTimeCron = cronTime;
                }
            }
        }
        private void materialRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            MaterialRadioButton materialRadioButton = (MaterialRadioButton)sender;
            if (materialRadioButton.Checked)
            {
                customPush = false;
            }
        }

        private void materialRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            MaterialRadioButton materialRadioButton = (MaterialRadioButton)sender;
            if (materialRadioButton.Checked)
            {
                customPush = true;
            }
        }

        public string GetPushAccounts()
        {
            string re = "";

            return re;
        }
        private void SetPushAccounts(string acc)
        {
        }

        /// <summary>
        /// Example: the EVE cycle yields "ACTIVE", which btnSave_Click skips in cron validation;
        /// Cascade yields taskTimeCron, which must pass QuartzHelper.IsValidCronExpression.
        /// </summary>
        private string GetQuartz()
        {
            var re = "";
            switch (taskCycleType)
            {
                case TaskCycleType.TODAY:
                    re = "0 0 0 * * ?";
                    break;
                case TaskCycleType.TOMORROW:
                    re = CycleSelect_Day.DateCron(DateTime.Today.AddDays(1));
                    break;
                case TaskCycleType.NEXT:
                    re = CycleSelect_Day.DateCron(DateTime.Today.AddDays(2));
                    break;
                case TaskCycleType.EVE:
                    re = "ACTIVE";
                    break;
                case TaskCycleType.Cascade:
                    re = taskTimeCron;
                    break;
                default:
                    re = "0 0 0 * * ?";
                    break;
            }

            return re;
        }

        /// <summary>
        /// Each failed check shows a message and returns before CreateTask. The order is: accounts,
        /// name, task-type checks, schedule, duplicate name, video files, folder, account lookup.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the picker's selected-name list is checked here.
            if (accountSelectPanel1.seledAcccounts.Count == 0)
            {
                ToolsHelper.MyAppHepler.MessageError("请选择账户");
                return;
            }
            if (string.IsNullOrEmpty(txtTaskName.Text))
            {
                ToolsHelper.MyAppHepler.MessageError("请输入任务名称");
                return;
            }

            var cycleType = etaskType == "permanent" ? "permanent" : "task";



            // A non-permanent task needs at least one item in videoLinks1, mention boxes equal to
            // videoTopic1's current values, and IsCheckChanges returning true. The mention
            // comparisons are exact string matches, so any textual difference fails.
            if (etaskType != "permanent")
            {


                if (videoLinks1.GetMediaList().Count == 0)
                {
                    ToolsHelper.MyAppHepler.MessageError("请先添加视频");
                    return;
                }
                if (txtMentionsUid.Text != videoTopic1.MentionsUid)
                {
                    ToolsHelper.MyAppHepler.MessageError("目标账户改变了,请点击保存");
                    return;
                }
                if (txtMentions.Text != videoTopic1.Mentions)
                {
                    ToolsHelper.MyAppHepler.MessageError("目标账户改变了,请点击保存");
                    return;
                }
                if (!videoTopic1.IsCheckChanges())
                {
                    ToolsHelper.MyAppHepler.MessageError("请检查视频文案设置");
                    return;

                }
            }
            else
            {
                // A loaded permanent task is saved as "permanent" or "custom" depending on which
                // content radio is checked.
                cycleType = RadioContentType1.Checked ? "permanent" : "custom";
            }




            var cycleMethod = GetQuartz();
            // "ACTIVE" bypasses the cron validator; every other schedule string must pass it.
            if (cycleMethod != "ACTIVE")
            {
                if (QuartzHelper.IsValidCronExpression(cycleMethod) == false)
                {
                    ToolsHelper.MyAppHepler.MessageError("规则不正确" + cycleMethod);
                    return;
                }
            }
            // Only new tasks are checked for a name already present in Db.SettingAuto.
            if (autoTaskId == 0)
            {
                if (Db.SettingAuto.Count(c => c.TaskName == txtTaskName.Text) > 0)
                {
                    ToolsHelper.MyAppHepler.MessageError("任务名称已存在");
                    return;
                }
            }
            if (etaskType != "permanent")
            {
                // Every "VIDEO" item must point to an existing file, and the first missing one
                // stops the save and names its path. Items with genType "CROP" or "CROPZOOM" set
                // iscro, which then requires videoTopic1.IsCheck() to pass. Example: a list with
                // one CROP video whose file exists still fails when IsCheck returns false.
                var iscro = false;
                var videoLinks = videoLinks1.GetMediaList();
                foreach (var item in videoLinks)
                {
                    if (item.type == "VIDEO")
                    {
                        try
                        {
                            if (!System.IO.File.Exists(item.file_path))
                            {
                                ToolsHelper.MyAppHepler.MessageError("路径" + item.file_path + ",不存在，请查证好后再进行提交");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            ToolsHelper.MyAppHepler.MessageError("路径" + item.file_path + ",不存在，请查证好后再进行提交");
                            return;
                        }

                    }
                    if (item.genType == "CROP" || item.genType == "CROPZOOM")
                    {
                        iscro = true;
                    }


                }
                if (iscro && !videoTopic1.IsCheck())
                {
                    ToolsHelper.MyAppHepler.MessageError("你选中的视频列表包含视频裁剪功能，请点击视频话题管理的视频分享设置");
                    return;
                }
            }
            else
            {
                // Permanent tasks get the same file check without the crop rule; one catch covers
                // the whole loop and shows a generic message.
                try
                {
                    var videoLinks = videoLinks1.GetMediaList();
                    foreach (var item in videoLinks)
                    {
                        if (item.type == "VIDEO")
                        {
                            if (!System.IO.File.Exists(item.file_path))
                            {
                                ToolsHelper.MyAppHepler.MessageError("路径" + item.file_path + ",不存在，请查证好后再进行提交");
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ToolsHelper.MyAppHepler.MessageError("設置的文件路徑沒有找到，請檢查好路徑再進行提交");
                    return;
                }

            }
            // Runs only for a loaded "custom" row with RadioContentType2 checked; it requires a
            // non-empty path to an existing directory.
            if (etaskType == "custom")
            {
                if (RadioContentType2.Checked)
                {
                    if (string.IsNullOrEmpty(txtCustomVideoPath.Text))
                    {
                        ToolsHelper.MyAppHepler.MessageError("請輸入視頻檔位置");
                        return;
                    }
                    else
                    {
                        if (!Directory.Exists(txtCustomVideoPath.Text))
                        {
                            ToolsHelper.MyAppHepler.MessageError("設置的視頻文件目錄不存在，請檢查好路徑再進行提交");
                            return;
                        }

                    }

                }
            }
            // Starts from videoTopic1's selections; Title, TitleText, the target type and
            // SubtitleId are filled in below.
            var pushValue = new PushValue
            {
                ChooseRand = videoTopic1.ChooseRand,
                ChooseType = videoTopic1.ChooseTitleType,
                customName = videoTopic1.customName,
                onlyTalkTitle = videoTopic1.onlyTalkTitle,
                talkTitle = videoTopic1.talkTitle,
                TalkTag = videoTopic1.TopicTag,
            };

            // With a linkTitle, the title and target type come from videoTopic1, and the title is
            // looked up by Name in the subtitle table for "subtitle" or in the title table for
            // "title". Both lookups store the found Id in SubtitleId, and a miss leaves it at its
            // default. Example: target "title", linkTitle "A", and a V2_TiktokTitle row named "A"
            // with Id 7 give SubtitleId 7. Without a linkTitle, a fixed title and the target type
            // "original" are used.
            if (!string.IsNullOrEmpty(videoTopic1.linkTitle))
            {
                pushValue.Title = videoTopic1.linkTitle;
                pushValue.TitleText = videoTopic1.linkTitle;
                pushValue.TargetRelype = videoTopic1.TargetRelype;
                pushValue.TargetType = videoTopic1.TargetRelype;

                if (pushValue.TargetRelype == "subtitle")
                {
                    var getData = Db.V2_TiktokSubtitle.FirstOrDefault(c => c.Name == pushValue.Title);
                    if (getData != null)
                    {
                        pushValue.SubtitleId = getData.Id;
                    }
                }
                if (pushValue.TargetRelype == "title")
                {
                    var getData = Db.V2_TiktokTitle.FirstOrDefault(c => c.Name == pushValue.Title);
                    if (getData != null)
                    {
                        pushValue.SubtitleId = getData.Id;
                    }
                }

            }
            else
            {
                pushValue.Title = "原創|合輯";
                pushValue.TitleText = "原創|合輯";
                pushValue.TargetRelype = "original";
                pushValue.TargetType = "original";
            }


            // Picker names are looked up by username; names with no row are skipped, and the error
            // below fires only when none resolve.
            List<int> accounts = new List<int>();
            foreach (var item in accountSelectPanel1.seledAcccounts)
            {
                var getAccount = Db.Account.FirstOrDefault(c => c.username == item);
                if (getAccount != null)
                {
                    accounts.Add(getAccount.Id);
                }
            }
            if (accounts.Count == 0)
            {
                ToolsHelper.MyAppHepler.MessageError("请选择抖音账户");
                return;
            }

            // CreateTask also receives txtMentions.Text, the serialized mention list. On success
            // the control disposes itself.
            if (Events.AutoTask.CreateTask(txtTaskName.Text, cycleType, accounts, pushValue, cycleMethod, this.autoTaskId, txtMentions.Text))
            {
                Events.AutoTask.SaveVideos(this.autoTaskId, txtTaskName.Text, txtCustomVideoPath.Text, videoLinks1.GetMediaList());

                ToolsHelper.MyAppHepler.MessageSuccess("操作成功");
                this.Dispose();
            }
            else
            {
                ToolsHelper.MyAppHepler.MessageError("操作失败");
            }
        }

        private void btnSelectVideoPath_Click(object sender, EventArgs e)
        {
            var file = new FolderBrowserDialog();
            if (file.ShowDialog() == DialogResult.OK)
            {
                txtCustomVideoPath.Text = file.SelectedPath;
            }
        }

        private void btnSelectTextPath_Click(object sender, EventArgs e)
        {
            var file = new FolderBrowserDialog();
            if (file.ShowDialog() == DialogResult.OK)
            {
                txtTextPath.Text = file.SelectedPath;
            }
        }

        /// <summary>
        /// Forces a garbage collection every time the control is hidden.
        /// </summary>
        private void TaskSet_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                GC.Collect();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.txtTaskName = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radTaskType = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RadioContentType1 = new MaterialSkin.Controls.MaterialRadioButton();
            this.RadioContentType2 = new MaterialSkin.Controls.MaterialRadioButton();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.panel_CycleConfig = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cyclePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.panel_Custom = new System.Windows.Forms.Panel();
            this.txtCustomVideoPath = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSelectVideoPath = new MaterialSkin.Controls.MaterialButton();
            this.txtTextPath = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSelectTextPath = new MaterialSkin.Controls.MaterialButton();
            this.materialLabel6 = new MaterialSkin.Controls.MaterialLabel();
            this.accountSelectPanel1 = new TikTokHelper.V2.Parts.Accounts.AccountSelectPanel();
            this.materialLabel7 = new MaterialSkin.Controls.MaterialLabel();
            this.videoLinks1 = new VideoLinks();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.videoTopic1 = new VideoTopic();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtMentions = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtMentionsUid = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSave = new MaterialSkin.Controls.MaterialButton();
            this.cycleSelect_Day1 = new CycleSelect_Day();
            this.panel1.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_CycleConfig.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_Custom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.materialCard1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.tableLayoutPanel1);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Name = "materialCard1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTaskName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel_CycleConfig, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel_Custom, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.accountSelectPanel1, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.videoLinks1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.videoTopic1, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labels
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "任务名称";
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "任务类型";
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "视频内容";
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "执行周期";
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "自定义视频";
            this.materialLabel6.AutoSize = true;
            this.materialLabel6.Name = "materialLabel6";
            this.materialLabel6.Text = "选择账号";
            this.materialLabel7.AutoSize = true;
            this.materialLabel7.Name = "materialLabel7";
            this.materialLabel7.Text = "视频链接";
            this.materialLabel8.AutoSize = true;
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Text = "视频话题";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTaskName.Name = "txtTaskName";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radTaskType);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.radTaskType.AutoSize = true;
            this.radTaskType.Dock = System.Windows.Forms.DockStyle.Left;
            this.radTaskType.Name = "radTaskType";
            this.radTaskType.Text = "定时任务";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.RadioContentType2);
            this.panel3.Controls.Add(this.RadioContentType1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.RadioContentType1.AutoSize = true;
            this.RadioContentType1.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioContentType1.Name = "RadioContentType1";
            this.RadioContentType1.Text = "常驻任务视频";
            this.RadioContentType1.CheckedChanged += new System.EventHandler(this.materialRadioButton1_CheckedChanged);
            this.RadioContentType2.AutoSize = true;
            this.RadioContentType2.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadioContentType2.Name = "RadioContentType2";
            this.RadioContentType2.Text = "自定义视频目录";
            this.RadioContentType2.CheckedChanged += new System.EventHandler(this.materialRadioButton2_CheckedChanged);
            // 
            // panel_CycleConfig
            // 
            this.panel_CycleConfig.AutoSize = true;
            this.panel_CycleConfig.Controls.Add(this.tableLayoutPanel2);
            this.panel_CycleConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_CycleConfig.Name = "panel_CycleConfig";
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.Controls.Add(this.cyclePanel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cycleSelect_Day1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.cyclePanel.AutoSize = true;
            this.cyclePanel.Name = "cyclePanel";
            // 
            // panel_Custom
            // 
            this.panel_Custom.Controls.Add(this.btnSelectTextPath);
            this.panel_Custom.Controls.Add(this.txtTextPath);
            this.panel_Custom.Controls.Add(this.btnSelectVideoPath);
            this.panel_Custom.Controls.Add(this.txtCustomVideoPath);
            this.panel_Custom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Custom.Name = "panel_Custom";
            this.txtCustomVideoPath.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtCustomVideoPath.Name = "txtCustomVideoPath";
            this.btnSelectVideoPath.AutoSize = true;
            this.btnSelectVideoPath.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSelectVideoPath.Name = "btnSelectVideoPath";
            this.btnSelectVideoPath.Text = "选择视频目录";
            this.btnSelectVideoPath.Click += new System.EventHandler(this.btnSelectVideoPath_Click);
            this.txtTextPath.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTextPath.Name = "txtTextPath";
            this.btnSelectTextPath.AutoSize = true;
            this.btnSelectTextPath.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSelectTextPath.Name = "btnSelectTextPath";
            this.btnSelectTextPath.Text = "选择文案目录";
            this.btnSelectTextPath.Click += new System.EventHandler(this.btnSelectTextPath_Click);
            // 
            // accountSelectPanel1
            // 
            this.accountSelectPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountSelectPanel1.Name = "accountSelectPanel1";
            // 
            // videoLinks1
            // 
            this.videoLinks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoLinks1.Name = "videoLinks1";
            // 
            // videoTopic1
            // 
            this.videoTopic1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoTopic1.Name = "videoTopic1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtMentionsUid);
            this.panel2.Controls.Add(this.txtMentions);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.txtMentions.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtMentions.Name = "txtMentions";
            this.txtMentionsUid.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtMentionsUid.Name = "txtMentionsUid";
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TaskSet
            // 
            this.Controls.Add(this.panel1);
            this.Name = "TaskSet";
            this.Size = new System.Drawing.Size(900, 1100);
            this.cycleSelect_Day1.Name = "cycleSelect_Day1";
            this.VisibleChanged += new System.EventHandler(this.TaskSet_VisibleChanged);
            this.panel2.ResumeLayout(false);
            this.panel_Custom.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel_CycleConfig.ResumeLayout(false);
            this.panel_CycleConfig.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.materialCard1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
