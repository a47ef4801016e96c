/*
 * Shows one task as a card in the task list: a Db.SettingAuto row with Db.Account accounts, or for
 * PlatformType 1 a Db.SettingKsAuto row with Db.KSAccount accounts. The owner sets Id, PlatformType,
 * ParentObjec and the write-only display properties, which write straight into labels. The buttons
 * start or stop the task, delete it together with its dependent rows, or switch the owner's tabs
 * to the task's run information or template editor. Running state lives in the row's
 * AccQuartzStatus text: start and stop write it back, and Load reads it to decide whether the
 * start button shows. Starting validates account data folders, videos and titles, then hands the
 * task to ParDouYinWork, using RunAuto for non-permanent tasks and RunChiu per account for
 * permanent ones.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using TikTokHelper.Enums;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Parts.Tasks;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public class TaskTemplate : BaseControls
    {
        /// <summary>
        /// The owning list; refresh, EndTask and RemoveForm calls happen only when it is set.
        /// </summary>
        public TaskIndex ParentObjec { get; set; }
        AccQuartzStatus _acStatus;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel labTaskName;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private MaterialSkin.Controls.MaterialButton btnLastUpload;
        private MaterialSkin.Controls.MaterialButton btnStartTask;
        private MaterialSkin.Controls.MaterialButton btnDel;
        private MaterialSkin.Controls.MaterialButton btnStopTask;
        private MaterialSkin.Controls.MaterialLabel labTaskType;
        private MaterialSkin.Controls.MaterialLabel txtStatus;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialLabel txtTaskAccs;
        private MaterialSkin.Controls.MaterialLabel txtNextRunTime;
        private MaterialSkin.Controls.MaterialLabel txtIndex;

        /// <summary>
        /// Setting the status also updates the start button and the status label, which shows the
        /// enum member's name.
        /// </summary>
        public AccQuartzStatus AccStatus
        {
            get => _acStatus; set
            {
                _acStatus = value;
                SetAccStatus(value);
            }
        }

        void SetAccStatus(AccQuartzStatus value)
        {
            // The start button appears only for the 未运行 member.
            btnStartTask.Visible = value == AccQuartzStatus.未运行;
            txtStatus.Text = value.ToString();
        }

        public int Id { get; set; }
        public int PlatformType { get; set; }
        public int IndexNum
        {
            set => txtIndex.Text = value.ToString();
        }
        public string TaskName { set => labTaskName.Text = value; }
        public string TaskCycleType { set => labTaskType.Text = value; }
        /// <summary>
        /// Each assignment appends to txtTaskAccs without clearing it first.
        /// </summary>
        public JArray AccountList
        {
            set => SetAccountList(value);
        }
        public string LastUpload { set => txtNextRunTime.Text = value; }
        public TaskTemplate()
        {
            InitializeComponent();
            this.Load += TaskTemplate_Load;
        }

        /// <summary>
        /// Adds one "username|uid" line for each name found in Db.Account and skips names with no
        /// row. Example: ["a","b"] with only "a" stored adds the single line for "a".
        /// </summary>
        private void SetAccountList(JArray _accountList)
        {
            foreach (var item in _accountList)
            {
                var getAccount = Db.Accounts(PlatformType).FirstOrDefault(c => c.username == item.ToString());
                if (getAccount != null)
                {
                    txtTaskAccs.Text += getAccount.username + "|" + getAccount.uid + "\r\n";
                }
            }
        }

        /// <summary>
        /// btnLastUpload shows only when the owner's PageIndexTask is true; PlatformType 0 picks
        /// the first caption and any other value picks the second.
        /// </summary>
        private void TaskTemplate_Load(object sender, EventArgs e)
        {
            if (ParentObjec != null)
            {
                btnLastUpload.Visible = ParentObjec.PageIndexTask;
                if (PlatformType == 0)
                {
                    btnLastUpload.Text = "上传信息";
                }
                else
                {
                    btnLastUpload.Text = "运行信息";
                }


            }
            // The start button is hidden while the stored status text is "运行中", the value
            // btnStartTask_Click writes after a successful start.
            var getData = Db.TaskRow(PlatformType, Id);
            if (getData != null)
            {
                btnStartTask.Visible = getData.AccQuartzStatus != "运行中";
            }
        }

        /// <summary>
        /// The same button handles both start and stop: a caption containing "启动" takes the start
        /// path, and anything else takes the stop path. Every start check ends with a message and a
        /// return before the progress indicator appears.
        /// </summary>
        private async void btnStartTask_Click(object sender, EventArgs e)
        {
            if (btnStartTask.Text.Contains("启动"))
            {

                var getSetting = Db.TaskRow(PlatformType, Id);
                if (getSetting != null)
                {
                    // For "task" rows, TaskAccount is a JSON list of usernames. Each name found in
                    // Db.Account needs an existing per-account BrowserPath folder, and the task
                    // needs at least one entry in SettingAutoVideoType.
                    if (getSetting.TaskType == "task")
                    {
                        var getAccount = getSetting.TaskAccount;


                        var json = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(getAccount);

                        foreach (var item in json)
                        {
                            var getAccountInfo = Db.Accounts(PlatformType).FirstOrDefault(c => c.username == item.ToString());
                            if (getAccountInfo != null)
                            {
                                var accountPath = DatabaseHelper.ReadConfig("BrowserPath", getAccountInfo.username);

                                if (!Directory.Exists(accountPath))
                                {
                                    ToolsHelper.MyAppHepler.MessageError("账号" + getAccountInfo.username + ",账户数据文件不存在,请重新添加账户或进入账户管理,修改这个账户的数据路径");
                                    return;
                                }


                                // vlist and checkVideos depend only on the task, so they are
                                // recomputed for each account but give the same result every time.
                                var vlist = Db.SettingAutoVideoType.Where(c => c.TaskId == getSetting.Id).Select(c => c.Vid).ToList();
                                if (vlist.Count == 0)
                                {
                                    ToolsHelper.MyAppHepler.MessageError("账号" + getAccountInfo.username + ",任务中没有设置视频。");
                                    return;
                                }
                                else
                                {
                                    // VIDEO entries of the task's video types that use CROP or
                                    // CROPZOOM need their video type's ShareValues to be set and
                                    // to parse as JSON; a null ShareValues stops the start.
                                    var checkVideos = Db.SettingAutoVideoList.Where(c => vlist.Contains(c.VideoType) && c.Type == "VIDEO").ToList();
                                    foreach (var video in checkVideos)
                                    {

                                        if (video.GenType == "CROP" || video.GenType == "CROPZOOM")
                                        {

                                            var my = Db.SettingAutoVideoType.FirstOrDefault(c => c.Vid == video.VideoType);
                                            if (my.ShareValues == null)
                                            {
                                                ToolsHelper.MyAppHepler.MessageError("账号" + getAccountInfo.username + ",任务中有设置视频裁剪,请先点击视频话题管理,点击所有视频的视频分享设置，检查是否设置好裁剪内容。");
                                                return;
                                            }
                                            var checkShareValue = Newtonsoft.Json.JsonConvert.DeserializeObject(my.ShareValues) as JArray;
                                            if (checkShareValue == null)
                                            {
                                                ToolsHelper.MyAppHepler.MessageError("账号" + getAccountInfo.username + ",任务中有设置视频裁剪,请先点击视频话题管理,点击所有视频的视频分享设置，检查是否设置好裁剪内容。");
                                                return;
                                            }
                                        }

                                    }
                                }



                            }
                        }

                    }
                    else
                    {
                        // Other task types only need each known account's data folder to exist.
                        var getAccount = getSetting.TaskAccount;

                        var json = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(getAccount);

                        foreach (var item in json)
                        {
                            var getAccountInfo = Db.Accounts(PlatformType).FirstOrDefault(c => c.username == item.ToString());
                            if (getAccountInfo != null)
                            {
                                var accountPath = DatabaseHelper.ReadConfig("BrowserPath", getAccountInfo.username);
                                if (!Directory.Exists(accountPath))
                                {
                                    ToolsHelper.MyAppHepler.MessageError("账号" + getAccountInfo.username + ",账户数据文件不存在,请重新添加账户或进入账户管理,修改这个账户的数据路径");
                                    return;
                                }
                            }
                        }


                    }

                    // Non-permanent Douyin tasks must already have a Title saved; Kuaishou tasks have none.
                    if (getSetting.TaskType != "permanent" && getSetting is SettingAutoEntity autoSetting)
                    {
                        if (string.IsNullOrEmpty(autoSetting.Title))
                        {
                            ToolsHelper.MyAppHepler.MessageError("请先点击任务类型中的【视频话题设置】，对视频话题进行设置");
                            return;
                        }
                    }

                    // Reading without a username gives the global data-folder setting; an empty
                    // value stops the start.
                    var getBro = DatabaseHelper.ReadConfig("BrowserPath");

                    if (string.IsNullOrEmpty(getBro))
                    {
                        ToolsHelper.MyAppHepler.MessageBoxShow("请进入账号管理,设置用户数据存储路径", 1);

                        return;
                    }

                    // From here on the progress indicator is shown, and the failure paths close it
                    // with ExitJindu.
                    ToolsHelper.MyAppHepler.AddJindu("启动任务", this.Handle);
                    if (getSetting.TaskType != "permanent")
                    {
                        // The status becomes "运行中" when RunAuto reports true, and the button is
                        // hidden only if the save changed a row. If Initlize returns false,
                        // the start fails the same way as a false RunAuto result.
                        var parDouYinWork = new ParDouYinWork();
                        if (parDouYinWork.Initlize())
                        {
                            var checkBegin = await parDouYinWork.RunAuto(getSetting.Id);
                            if (checkBegin)
                            {
                                getSetting.AccQuartzStatus = "运行中";
                                if(Db.SaveChanges() > 0)
                                {
                                    btnStartTask.Visible = false;
                                }
                                ToolsHelper.MyAppHepler.MessageSuccess("启动好了");
                            }
                            else
                            {
                                ToolsHelper.MyAppHepler.ExitJindu();
                                ToolsHelper.MyAppHepler.MessageError("启动失败");
                            }
                        }
                        else
                        {
                            ToolsHelper.MyAppHepler.ExitJindu();
                            ToolsHelper.MyAppHepler.MessageError("启动失败");
                        }
                    }
                    else
                    {
                        // Each account gets its own ParDouYinWork and RunChiu call, but checkBegin
                        // keeps only the latest result, so only the last account decides success.
                        // Example: results "true","false" fail and "false","true" succeed; an
                        // empty list leaves "" and fails.
                        var getAccount = getSetting.TaskAccount;
                        var json = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(getAccount);
                        var checkBegin = "";
                        foreach (var item in json)
                        {
                            var parDouYinWork = new ParDouYinWork();
                            if (parDouYinWork.Initlize())
                            {
                                checkBegin = parDouYinWork.RunChiu(getSetting.TaskName, item.ToString());
                            }
                        }
                        if (checkBegin != "true")
                        {
                            ToolsHelper.MyAppHepler.ExitJindu();
                            ToolsHelper.MyAppHepler.MessageError("启动失败");
                        }
                        else
                        {
                            getSetting.AccQuartzStatus = "运行中";
                            if (Db.SaveChanges() > 0)
                            {
                                btnStartTask.Visible = false;
                            }
                            ToolsHelper.MyAppHepler.MessageSuccess("启动成功");
                            if (ParentObjec != null)
                            {
                                ParentObjec.getIndexTack();
                            }
                        }
                    }
                }
            }
            else
            {
                // Stop path: hides the button, writes "未运行", then calls EndTask off the UI thread
                // with a StoredTaskQueue that carries only the task Id.
                btnStartTask.Visible = false;
                var getSetting = Db.TaskRow(PlatformType, Id);
                if (getSetting != null)
                {
                    getSetting.AccQuartzStatus = "未运行";
                    Db.SaveChanges();

                    if (ParentObjec != null)
                    {
                        await Task.Run(() =>
                        {

                            // The flag is false when TaskAccount starts with "[" and true
                            // otherwise; for example ["a"] gives false.
                            ParentObjec.EndTask(new TaskEvents.Model.StoredTaskQueue
                            {

                                Id = getSetting.Id
                            }, getSetting.TaskAccount.StartsWith("[") ? false : true);
                        });

                    }
                    ToolsHelper.MyAppHepler.MessageSuccess("已关闭");


                    if (ParentObjec != null)
                    {
                        ParentObjec.getIndexTack();
                    }

                }
            }
        }

        /// <summary>
        /// Same stop sequence as the stop path in btnStartTask_Click, except that it shows the
        /// start button again and refreshes the owner even when the row is missing.
        /// </summary>
        private async void btnStopTask_Click(object sender, EventArgs e)
        {
            btnStartTask.Visible = true;
            var getSetting = Db.TaskRow(PlatformType, Id);
            if (getSetting != null)
            {
                getSetting.AccQuartzStatus = "未运行";
                Db.SaveChanges();

                if (ParentObjec != null)
                {
                    await Task.Run(() =>
                    {

                        ParentObjec.EndTask(new TaskEvents.Model.StoredTaskQueue
                        {

                            Id = getSetting.Id
                        }, getSetting.TaskAccount.StartsWith("[") ? false : true);
                    });

                }
                ToolsHelper.MyAppHepler.MessageSuccess("已关闭");
            }
            if (ParentObjec != null)
            {
                ParentObjec.getIndexTack();
            }
        }

        /// <summary>
        /// After confirmation, dependent rows are removed first (logs, accounts, topics, video
        /// list, video types), each with its own SaveChanges, and the task row last; the owner then
        /// removes this card. The account, topic and video-list tables key the task by its Id as
        /// text, while the logs and video types use the number.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            var getData = Db.TaskRow(PlatformType, Id);
            if (getData != null)
            {
                if (MessageBox.Show("确认删除任务" + getData.TaskName, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    var getLog = Db.AutoLog.Where(c => c.TaskId == getData.Id).ToList();
                    if (getLog.Count > 0)
                    {
                        Db.AutoLog.RemoveRange(getLog);
                        Db.SaveChanges();
                    }

                    var allAuto = Db.SettingAutoAccount.Where(c => c.Task == getData.Id.ToString()).ToList();
                    Db.SettingAutoAccount.RemoveRange(allAuto);
                    Db.SaveChanges();

                    var allTopic = Db.SettingAutoTopic.Where(c => c.TaskId == getData.Id.ToString()).ToList();
                    Db.SettingAutoTopic.RemoveRange(allTopic);
                    Db.SaveChanges();

                    var allV = Db.SettingAutoVideoList.Where(c => c.TaskId == getData.Id.ToString()).ToList();
                    Db.SettingAutoVideoList.RemoveRange(allV);
                    Db.SaveChanges();

                    var allVt = Db.SettingAutoVideoType.Where(c => c.TaskId == getData.Id).ToList();
                    Db.SettingAutoVideoType.RemoveRange(allVt);
                    Db.SaveChanges();


                    Db.RemoveTask(getData);
                    Db.SaveChanges();

                    if (ParentObjec != null)
                    {
                        ParentObjec.RemoveForm(this);
                    }
                }
            }
        }

        /// <summary>
        /// With PageIndexTask set, switches the owner's parent to tab index 6 and passes this Id to
        /// the Work control that is the first child of panel_LogWork. Otherwise it sets the Id on
        /// the TemplateSet in panel_CreateTask and switches to tab index 4. Both as-casts give null
        /// when those first children have other types.
        /// </summary>
        private void btnLastUpload_Click(object sender, EventArgs e)
        {
            if (ParentObjec.PageIndexTask)
            {

                if (ParentObjec.parentObject != null)
                {
                    ParentObjec.parentObject.SetTabIndex(6);

                    var LogWork = ParentObjec.parentObject.parentObject.panel_LogWork.Controls[0] as TikTokHelper.V2.Parts.Users.Work;

                    LogWork.setTaskId(this.Id);
                }
            }
            else
            {
                var getCreate = ParentObjec._taskSet.parentObject.parentObject.parentObject.panel_CreateTask.Controls[0] as TemplateSet;
                getCreate.Id = this.Id;

                ParentObjec._taskSet.parentObject.SetTabIndex(4);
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
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtIndex = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.labTaskName = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.labTaskType = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.txtTaskAccs = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel4 = new MaterialSkin.Controls.MaterialLabel();
            this.txtStatus = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel5 = new MaterialSkin.Controls.MaterialLabel();
            this.txtNextRunTime = new MaterialSkin.Controls.MaterialLabel();
            this.btnStartTask = new MaterialSkin.Controls.MaterialButton();
            this.btnLastUpload = new MaterialSkin.Controls.MaterialButton();
            this.btnDel = new MaterialSkin.Controls.MaterialButton();
            this.btnStopTask = new MaterialSkin.Controls.MaterialButton();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.txtIndex, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labTaskName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labTaskType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtTaskAccs, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtStatus, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtNextRunTime, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnStartTask, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnLastUpload, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnDel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnStopTask, 0, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labels
            // 
            this.txtIndex.AutoSize = true;
            this.txtIndex.Name = "txtIndex";
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "任务名称";
            this.labTaskName.AutoSize = true;
            this.labTaskName.Name = "labTaskName";
            this.materialLabel2.AutoSize = true;
            this.materialLabel2.Name = "materialLabel2";
            this.materialLabel2.Text = "任务类型";
            this.labTaskType.AutoSize = true;
            this.labTaskType.Name = "labTaskType";
            this.materialLabel3.AutoSize = true;
            this.materialLabel3.Name = "materialLabel3";
            this.materialLabel3.Text = "任务账号";
            this.txtTaskAccs.AutoSize = true;
            this.txtTaskAccs.Name = "txtTaskAccs";
            this.materialLabel4.AutoSize = true;
            this.materialLabel4.Name = "materialLabel4";
            this.materialLabel4.Text = "任务状态";
            this.txtStatus.AutoSize = true;
            this.txtStatus.Name = "txtStatus";
            this.materialLabel5.AutoSize = true;
            this.materialLabel5.Name = "materialLabel5";
            this.materialLabel5.Text = "最近上传";
            this.txtNextRunTime.AutoSize = true;
            this.txtNextRunTime.Name = "txtNextRunTime";
            // 
            // btnStartTask
            // 
            this.btnStartTask.AutoSize = true;
            this.btnStartTask.Name = "btnStartTask";
            this.btnStartTask.Text = "启动任务";
            this.btnStartTask.Click += new System.EventHandler(this.btnStartTask_Click);
            // 
            // btnLastUpload
            // 
            this.btnLastUpload.AutoSize = true;
            this.btnLastUpload.Name = "btnLastUpload";
            this.btnLastUpload.Click += new System.EventHandler(this.btnLastUpload_Click);
            // 
            // btnDel
            // 
            this.btnDel.AutoSize = true;
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "删除任务";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // TaskTemplate
            // 
            this.Controls.Add(this.materialCard1);
            this.Name = "TaskTemplate";
            this.Size = new System.Drawing.Size(340, 380);
            this.btnStopTask.AutoSize = true;
            this.btnStopTask.Name = "btnStopTask";
            this.btnStopTask.Text = "停止任务";
            this.btnStopTask.Click += new System.EventHandler(this.btnStopTask_Click);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.materialCard1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
