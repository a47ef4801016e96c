/*
 * Lists automation tasks and starts, pauses and deletes their jobs on the Quartz default
 * scheduler. Each action looks the task up in a list cached from AutoTaskService, acts on a
 * scheduler job key built from the task id, writes the new status back through AutoTaskService,
 * logs the outcome to log_TaskBox and reloads the list with GvDataBind. The cache is filled only
 * by GvDataBind, which runs from the Load event, so the start, pause, delete and search methods
 * depend on that load having succeeded first. SingleInstance hands out one shared instance docked
 * to fill its parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Quartz;
using Quartz.Impl;
using TikTokHelper.Enitys;
using TikTokHelper.Helper;
using TikTokHelper.V2.Extends;
using TikTokHelper.V2.Forms.TaskForms;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Service;
using TikTokHelper.V2.Service.AutoTask;
using TikTokHelper.V2.Service.TaskConfig;
using TikTokHelper.V2.Service.TaskConfig.Enums;
using static TikTokHelper.Enitys.EnumType;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class TaskIndex : BaseControls
    {
        /// <summary>
        /// Holds the tasks from the last successful GvDataBind. Search filters this list locally,
        /// and the start, pause and delete methods find tasks in it by Id. It stays empty until the
        /// first successful load.
        /// </summary>
        List<AutoTaskResponse> autoTaskRequests = new List<AutoTaskResponse>();
        private static TaskIndex _instance;

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards. The
        /// constructor is public, so code that calls it directly still gets a separate instance.
        /// </summary>
        public static TaskIndex SingleInstance()
        {
            if (_instance == null)
            {
                _instance = new TaskIndex();
                _instance.Dock = DockStyle.Fill;
            }
            return _instance;
        }

        public TaskIndex()
        {
            InitializeComponent();
            // InitScheduler is async void, so the constructor returns before the job is scheduled.
            InitScheduler();
            flowLayoutPanelTaskList.BringToFront();
            log_TaskBox.BringToFront();
        }

        /// <summary>
        /// 初始化Schedule
        /// </summary>
        private async void InitScheduler()
        {
            // ResumeStart and SinglePause fetch this same default scheduler, so the job scheduled
            // here is one of the jobs they later resume or pause.
            IScheduler _Scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            TaskConfigBase _taskServiceBase = CommonExtends.CreateTasker(TaskMode.AutoTask, 0, _Scheduler, log_TaskBox);
            if (!await _Scheduler.CheckExists(_taskServiceBase.JobDetail.Key))
                await _Scheduler.ScheduleJob(_taskServiceBase.JobDetail, _taskServiceBase.Trigger);
        }

        private void XPages1_EventPaging(EventArgs e)
        {
        }

        private void TaskIndex_Load(object sender, EventArgs e)
        {
            GvDataBind();
        }

        /// <summary>
        /// Runs as async void, so callers continue without waiting for the reload. On a failed
        /// response it shows a warning and keeps the previous cache and display. On success it
        /// replaces the cache and passes the whole list to InitTask.
        /// </summary>
        public async void GvDataBind()
        {
            var response = await AutoTaskService.GetList();
            if (!response.IsSuccess)
            {
                MessageHelper.Warning("获取任务数据失败，请重试！");
                return;
            }
            autoTaskRequests = response.Result;
            InitTask(autoTaskRequests);
        }

        private void btnAddTask_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the form closes, so the reload sees any task the form added.
            // The IsHandleCreated check skips the reload when this control has no window handle.
            AccountForm = new AutoTaskAddAndModify();
            AccountForm.ShowDialog();
            if (this.IsHandleCreated)
            {
                GvDataBind();
            }
        }

        private void btnRefrsh_Click(object sender, EventArgs e)
        {
            GvDataBind();
        }

        /// <summary>
        /// Returns true when the task is already Running, without touching the scheduler. Returns
        /// false when CronEx is empty and the status is not Error. For example, an Error task with
        /// an empty CronEx still gets past this check and is resumed. After resuming, the result
        /// follows the service's IsSuccess.
        /// </summary>
        public async Task<bool> ResumeStart(int taskId)
        {
            AutoTaskResponse t = autoTaskRequests.Where(x => x.Id == taskId).FirstOrDefault();
            if (t.Status == WorkerStatus.Running.GetCnName())
            {
                if (log_TaskBox != null && txtSearchKey != null)
                    log_TaskBox.AddLog($"任务{t.Name}已是运行状态！", Logger.LogType.Warn);
                return true;
            }

            if (string.IsNullOrEmpty(t.CronEx) && t.Status != WorkerStatus.Error.GetCnName())
            {
                if (log_TaskBox != null && txtSearchKey != null)
                    log_TaskBox.AddLog($"请先设置任务{t.Name}的执行时间", Logger.LogType.Warn);
                return false;
            }

            IScheduler _Scheduler = await StdSchedulerFactory.GetDefaultScheduler();
            try
            {
                // The task's job is QuartzHelper's (JobName_<id> in JobGroup_<id>): scheduled through
                // AddVideoJobAsync when it has none yet, resumed otherwise.
                if (!await Tasks.ParDouYinWork.StartJob(t)) return false;
                // Every field is copied from the cached record and only Status and UpdateTime
                // change, so the stored schedule and account group stay as they were.
                AutoTaskUpdateRequest input = new AutoTaskUpdateRequest();
                input.TaskId = taskId;
                input.Id = taskId;
                input.Name = t.Name;
                input.TaskMode = t.TaskMode;
                input.PlatformType = t.PlatformType;
                input.Status = WorkerStatus.Running.GetCnName();
                input.AccountGroupId = t.AccountGroupId;
                input.AccountGroupName = t.AccountGroupName;
                input.CronEx = t.CronEx;
                input.CronExText = t.CronExText;
                input.UpdateTime = DateTime.Now;
                input.EndTime = t.EndTime;
                var response = await AutoTaskService.UpdateStatus(input);

                if (response.IsSuccess)
                {
                    if (log_TaskBox != null && txtSearchKey != null)
                        log_TaskBox.AddLog($"任务{t.Name}启动成功"); GvDataBind();
                    return true;
                }
                else
                {
                    if (log_TaskBox != null && txtSearchKey != null)
                        log_TaskBox.AddLog($"任务{t.Name}启动任务失败！", Logger.LogType.Error);
                    return false;
                }
            }
            catch
            {
            }

            // Control reaches this point only when the scheduler or the service threw inside the
            // try block.
            MessageHelper.Error("任务启动失败！");
            return false;
        }

        /// <summary>
        /// Returns false at once for a task that is already Stoped, so DeleteTask does not ask it
        /// for such a task. Otherwise it returns the status update's IsSuccess, and
        /// returns false when an exception is thrown.
        /// </summary>
        public async Task<bool> SinglePause(int taskId)
        {
            AutoTaskResponse t = autoTaskRequests.Where(x => x.Id == taskId).FirstOrDefault();
            if (t.Status == WorkerStatus.Stoped.GetCnName())
            {
                return false;
            }

            try
            {
                IScheduler _Scheduler = await StdSchedulerFactory.GetDefaultScheduler();
                await V2Common.QuartzHelper.PauseJob(taskId);
                // Every single pause also pauses the job keyed "TaskNameMatching" in group "task".
                await _Scheduler.PauseJob(new JobKey("TaskNameMatching", "task"));
                AutoTaskUpdateRequest input = new AutoTaskUpdateRequest();
                input.TaskId = taskId;
                input.Id = taskId;
                input.Name = t.Name;
                input.TaskMode = t.TaskMode;
                input.PlatformType = t.PlatformType;
                input.Status = WorkerStatus.Stoped.GetCnName();
                input.AccountGroupId = t.AccountGroupId;
                input.AccountGroupName = t.AccountGroupName;
                input.CronEx = t.CronEx;
                input.CronExText = t.CronExText;
                input.UpdateTime = DateTime.Now;
                input.EndTime = t.EndTime;
                var response = await AutoTaskService.UpdateStatus(input);
                return response.IsSuccess;
            }
            catch
            {
                MessageHelper.Error("任务暂停失败！");
                return false;
            }
        }

        /// <summary>
        /// Deletion happens only for a task already Stoped or after SinglePause returns true. Both
        /// failure paths log an error, show a message and return without reloading. Success
        /// reloads the list and then shows a confirmation.
        /// </summary>
        public async void DeleteTask(int taskId)
        {
            AutoTaskResponse t = autoTaskRequests.Where(x => x.Id == taskId).FirstOrDefault();
            if (t.Status == WorkerStatus.Stoped.GetCnName() || await SinglePause(taskId))
            {
                var response = await AutoTaskService.Delete(taskId);
                if (response.IsSuccess)
                {
                    log_TaskBox.AddLog($"任务{t.Name}删除任务成功！");
                }
                else
                {
                    log_TaskBox.AddLog($"任务{t.Name}删除任务失败！", Logger.LogType.Error);
                    MessageHelper.Error("删除任务失败！");
                    return;
                }
            }
            else
            {
                log_TaskBox.AddLog($"任务{t.Name}暂停任务失败！", Logger.LogType.Error);
                MessageHelper.Error("暂停失败！");
                return;
            }
            GvDataBind();
            MessageHelper.Info("删除任务成功！");
        }

        private void materialButton4_Click(object sender, EventArgs e)
        {
            // Reuses the form last stored in AccountForm, or creates a new one. It is shown
            // modeless, so no reload follows.
            AutoTaskAddAndModify task_Add = (AutoTaskAddAndModify)AccountForm;
            if (null == task_Add)
            {
                task_Add = new AutoTaskAddAndModify();
            }
            task_Add.Show();
        }

        internal void ShowEditForm(int taskId, int platForm)
        {
            // Opens the add/modify form for an existing task and platform, waits for it to close,
            // then reloads just as adding does.
            AccountForm = new AutoTaskAddAndModify(taskId, platForm);
            AccountForm.ShowDialog();
            if (this.IsHandleCreated)
            {
                GvDataBind();
            }
        }

        private async void materialButton2_Click(object sender, EventArgs e)
        {
            // Picks the tasks that are not Running and either have a CronEx or are in Error, which
            // matches ResumeStart's own checks. The list is copied before the loop, so the reloads
            // inside it do not change which tasks are visited. Each task is awaited in turn.
            List<AutoTaskResponse> tl = autoTaskRequests.Where(s => (s.Status != WorkerStatus.Running.GetCnName()) && (!string.IsNullOrEmpty(s.CronEx) || s.Status == WorkerStatus.Error.GetCnName())).ToList();
            foreach (var task in tl)
            {
                if (await ResumeStart(task.Id))
                {
                    log_TaskBox.AddLog($"任务{task.Name}开始启动成功");
                    GvDataBind();
                }
                else
                {
                    log_TaskBox.AddLog($"任务{task.Name}开始启动失败，请检查任务状态！");
                    GvDataBind();
                }
            }
        }

        private async void materialButton3_Click(object sender, EventArgs e)
        {
            // Every task whose status is not Stoped is paused one after another, and each result
            // is logged.
            List<AutoTaskResponse> tl = autoTaskRequests.Where(s => s.Status != WorkerStatus.Stoped.GetCnName()).ToList();
            foreach (var task in tl)
            {
                if (await SinglePause(task.Id))
                {
                    log_TaskBox.AddLog($"任务{task.Name}暂停任务成功");
                    GvDataBind();
                }
                else
                {
                    log_TaskBox.AddLog($"任务{task.Name}暂停任务失败", Logger.LogType.Error);
                    GvDataBind();
                }
            }
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            // The match is an ordinal, case-sensitive substring test on the cached names. An empty
            // key matches every task, which shows the full list again.
            string key = txtSearchKey.Text;
            List<AutoTaskResponse> list = autoTaskRequests.Where(x => x.Name.Contains(key)).ToList();
            InitTask(list);
        }

        private void btnAddksTask_Click(object sender, EventArgs e)
        {
            new KSTaskSetForm().ShowDialog();
            if (this.IsHandleCreated)
            {
                GvDataBind();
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

        #region XPages Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lays out a card in the top 25% of the control and the task list panel in the lower 75%.
        /// The card holds a ten-column toolbar row above the log box, which spans the two rows
        /// below it. The button Click handlers and the Load handler are wired here, and the
        /// platform combo box is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            materialCard1 = new MaterialCard();
            tableLayoutPanel2 = new TableLayoutPanel();
            txtSearchKey = new MaterialTextBox2();
            btnSearch = new MaterialButton();
            btnAddTask = new MaterialButton();
            materialLabel1 = new MaterialLabel();
            materialLabel2 = new MaterialLabel();
            materialComboBox1 = new MaterialComboBox();
            btnStartAll = new MaterialButton();
            btnStopAll = new MaterialButton();
            materialButton4 = new MaterialButton();
            btnRefrsh = new MaterialButton();
            log_TaskBox = new LogoBox();
            flowLayoutPanelTaskList = new FlowLayoutPanel();
            btnAddksTask = new MaterialButton();
            tableLayoutPanel1.SuspendLayout();
            materialCard1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(materialCard1, 0, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanelTaskList, 0, 1);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 75F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(1516, 838);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // materialCard1
            // 
            materialCard1.BackColor = Color.FromArgb(255, 255, 255);
            materialCard1.Controls.Add(tableLayoutPanel2);
            materialCard1.Depth = 0;
            materialCard1.Dock = DockStyle.Fill;
            materialCard1.Location = new Point(3, 3);
            materialCard1.Margin = new Padding(14);
            materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            materialCard1.Name = "materialCard1";
            materialCard1.Padding = new Padding(14);
            materialCard1.Size = new Size(1510, 185);
            materialCard1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.ColumnCount = 10;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 158F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tableLayoutPanel2.Controls.Add(txtSearchKey, 3, 0);
            tableLayoutPanel2.Controls.Add(btnSearch, 4, 0);
            tableLayoutPanel2.Controls.Add(btnAddTask, 0, 0);
            tableLayoutPanel2.Controls.Add(materialLabel1, 6, 0);
            tableLayoutPanel2.Controls.Add(materialLabel2, 1, 0);
            tableLayoutPanel2.Controls.Add(materialComboBox1, 2, 0);
            tableLayoutPanel2.Controls.Add(btnStartAll, 7, 0);
            tableLayoutPanel2.Controls.Add(btnStopAll, 8, 0);
            tableLayoutPanel2.Controls.Add(materialButton4, 10, 0);
            tableLayoutPanel2.Controls.Add(btnRefrsh, 9, 0);
            tableLayoutPanel2.Controls.Add(log_TaskBox, 0, 1);
            tableLayoutPanel2.Controls.Add(btnAddksTask, 1, 0);
            tableLayoutPanel2.Location = new Point(17, 17);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 114F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            tableLayoutPanel2.Size = new Size(1470, 153);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // txtSearchKey
            // 
            txtSearchKey.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtSearchKey.Depth = 0;
            txtSearchKey.Hint = "请输入关键词";
            txtSearchKey.Location = new Point(325, 9);
            txtSearchKey.Margin = new Padding(0);
            txtSearchKey.MaxLength = 32767;
            txtSearchKey.MouseState = MaterialSkin.MouseState.OUT;
            txtSearchKey.Multiline = false;
            txtSearchKey.Name = "txtSearchKey";
            txtSearchKey.Size = new Size(158, 22);
            txtSearchKey.TabIndex = 7;
            txtSearchKey.Text = "";
            // 
            // btnSearch
            // 
            btnSearch.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSearch.Depth = 0;
            btnSearch.Icon = null;
            btnSearch.Location = new Point(508, 3);
            btnSearch.MouseState = MaterialSkin.MouseState.HOVER;
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(59, 36);
            btnSearch.TabIndex = 2;
            btnSearch.Text = "搜索";
            btnSearch.Type = MaterialButton.MaterialButtonType.Contained;
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += btnSearch_Click;
            // 
            // btnAddTask
            // 
            btnAddTask.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnAddTask.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAddTask.Depth = 0;
            btnAddTask.Icon = null;
            btnAddTask.Location = new Point(3, 3);
            btnAddTask.MouseState = MaterialSkin.MouseState.HOVER;
            btnAddTask.Name = "btnAddTask";
            btnAddTask.Size = new Size(66, 36);
            btnAddTask.TabIndex = 2;
            btnAddTask.Text = "添加任";
            btnAddTask.Type = MaterialButton.MaterialButtonType.Contained;
            btnAddTask.UseVisualStyleBackColor = true;
            btnAddTask.Click += btnAddTask_Click;
            // 
            // materialLabel1
            // 
            materialLabel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            materialLabel1.AutoSize = true;
            materialLabel1.Depth = 0;
            materialLabel1.Font = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            materialLabel1.ForeColor = Color.FromArgb(222, 0, 0, 0);
            materialLabel1.Location = new Point(577, 14);
            materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            materialLabel1.Name = "materialLabel1";
            materialLabel1.Size = new Size(59, 19);
            materialLabel1.TabIndex = 0;
            materialLabel1.Text = "状  态：";
            // 
            // materialLabel2
            // 
            materialLabel2.AutoSize = true;
            materialLabel2.Depth = 0;
            materialLabel2.Font = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            materialLabel2.Location = new Point(126, 14);
            materialLabel2.MouseState = MaterialSkin.MouseState.HOVER;
            materialLabel2.Name = "materialLabel2";
            materialLabel2.Size = new Size(53, 19);
            materialLabel2.TabIndex = 1;
            materialLabel2.Text = "平  台：";
            // 
            // materialComboBox1
            // 
            materialComboBox1.AutoResize = false;
            materialComboBox1.BackColor = Color.FromArgb(255, 255, 255);
            materialComboBox1.Depth = 0;
            materialComboBox1.DrawMode = DrawMode.OwnerDrawVariable;
            materialComboBox1.DropDownHeight = 118;
            materialComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            materialComboBox1.DropDownWidth = 121;
            materialComboBox1.Font = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            materialComboBox1.ForeColor = Color.FromArgb(222, 0, 0, 0);
            materialComboBox1.FormattingEnabled = true;
            materialComboBox1.IntegralHeight = false;
            materialComboBox1.ItemHeight = 29;
            materialComboBox1.Location = new Point(186, 3);
            materialComboBox1.MaxDropDownItems = 4;
            materialComboBox1.MouseState = MaterialSkin.MouseState.OUT;
            materialComboBox1.Name = "materialComboBox1";
            materialComboBox1.Size = new Size(125, 35);
            materialComboBox1.TabIndex = 3;
            materialComboBox1.Visible = false;
            // 
            // btnStartAll
            // 
            btnStartAll.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnStartAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnStartAll.Depth = 0;
            btnStartAll.Icon = null;
            btnStartAll.Location = new Point(698, 3);
            btnStartAll.MouseState = MaterialSkin.MouseState.HOVER;
            btnStartAll.Name = "btnStartAll";
            btnStartAll.Size = new Size(81, 36);
            btnStartAll.TabIndex = 2;
            btnStartAll.Text = "开始任";
            btnStartAll.Type = MaterialButton.MaterialButtonType.Contained;
            btnStartAll.UseVisualStyleBackColor = true;
            btnStartAll.Click += materialButton2_Click;
            // 
            // btnStopAll
            // 
            btnStopAll.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnStopAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnStopAll.Depth = 0;
            btnStopAll.Icon = null;
            btnStopAll.Location = new Point(785, 3);
            btnStopAll.MouseState = MaterialSkin.MouseState.HOVER;
            btnStopAll.Name = "btnStopAll";
            btnStopAll.Size = new Size(75, 36);
            btnStopAll.TabIndex = 2;
            btnStopAll.Text = "停止任";
            btnStopAll.Type = MaterialButton.MaterialButtonType.Contained;
            btnStopAll.UseVisualStyleBackColor = true;
            btnStopAll.Click += materialButton3_Click;
            // 
            // materialButton4
            // 
            materialButton4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            materialButton4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            materialButton4.Depth = 0;
            materialButton4.Icon = null;
            materialButton4.Location = new Point(960, 3);
            materialButton4.MouseState = MaterialSkin.MouseState.HOVER;
            materialButton4.Name = "materialButton4";
            materialButton4.Size = new Size(106, 36);
            materialButton4.TabIndex = 2;
            materialButton4.Text = "添加任务超市";
            materialButton4.Type = MaterialButton.MaterialButtonType.Contained;
            materialButton4.UseVisualStyleBackColor = true;
            materialButton4.Click += materialButton4_Click;
            // 
            // btnRefrsh
            // 
            btnRefrsh.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnRefrsh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnRefrsh.Depth = 0;
            btnRefrsh.Icon = null;
            btnRefrsh.Location = new Point(868, 3);
            btnRefrsh.MouseState = MaterialSkin.MouseState.HOVER;
            btnRefrsh.Name = "btnRefrsh";
            btnRefrsh.Size = new Size(86, 36);
            btnRefrsh.TabIndex = 2;
            btnRefrsh.Text = "刷新任务";
            btnRefrsh.Type = MaterialButton.MaterialButtonType.Contained;
            btnRefrsh.UseVisualStyleBackColor = true;
            btnRefrsh.Click += btnRefrsh_Click;
            // 
            // log_TaskBox
            // 
            log_TaskBox.BackColor = Color.FromArgb(66, 66, 66);
            log_TaskBox.BehindTheFormColor = Color.Black;
            log_TaskBox.BorderColor = Color.Gainsboro;
            log_TaskBox.DownBackColor = Color.Gainsboro;
            log_TaskBox.Font = new Font("Microsoft YaHei UI", 10.8F, FontStyle.Regular, GraphicsUnit.Pixel);
            log_TaskBox.ForeColor = Color.FromArgb(224, 224, 224);
            log_TaskBox.IsDisplayBaseInfo = false;
            log_TaskBox.IsDisplayFunction = false;
            log_TaskBox.IsDisplayTitle = false;
            log_TaskBox.IsLanguageTw = false;
            log_TaskBox.IsOutsideStyle = false;
            log_TaskBox.IsOutsideTheWindow = false;
            log_TaskBox.IsRightStyle = false;
            log_TaskBox.Location = new Point(3, 42);
            log_TaskBox.Name = "log_TaskBox";
            log_TaskBox.OpinionPanel = null;
            tableLayoutPanel2.SetRowSpan(log_TaskBox, 2);
            log_TaskBox.Size = new Size(1464, 108);
            log_TaskBox.TabIndex = 66;
            log_TaskBox.Text = "logoBox1";
            log_TaskBox.TextAlign = ContentAlignment.TopLeft;
            // 
            // flowLayoutPanelTaskList
            // 
            flowLayoutPanelTaskList.AutoScroll = true;
            flowLayoutPanelTaskList.Dock = DockStyle.Fill;
            flowLayoutPanelTaskList.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanelTaskList.Location = new Point(3, 194);
            flowLayoutPanelTaskList.Name = "flowLayoutPanelTaskList";
            flowLayoutPanelTaskList.Size = new Size(1510, 621);
            flowLayoutPanelTaskList.TabIndex = 0;
            // 
            // btnAddksTask
            // 
            btnAddksTask.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnAddksTask.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAddksTask.Depth = 0;
            btnAddksTask.Icon = null;
            btnAddksTask.Location = new Point(87, 3);
            btnAddksTask.MouseState = MaterialSkin.MouseState.HOVER;
            btnAddksTask.Name = "btnAddksTask";
            btnAddksTask.Size = new Size(101, 36);
            btnAddksTask.TabIndex = 2;
            btnAddksTask.Text = "添加快手任务";
            btnAddksTask.Type = MaterialButton.MaterialButtonType.Contained;
            btnAddksTask.UseVisualStyleBackColor = true;
            btnAddksTask.Click += btnAddksTask_Click;
            // 
            // TaskIndex
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoValidate = AutoValidate.Disable;
            Controls.Add(tableLayoutPanel1);
            Location = new Point(0, 0);
            Name = "TaskIndex";
            Size = new Size(1516, 838);
            Load += TaskIndex_Load;
            tableLayoutPanel1.ResumeLayout(false);
            materialCard1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private MaterialCard materialCard1;
        private TableLayoutPanel tableLayoutPanel2;
        private MaterialTextBox2 txtSearchKey;
        private MaterialButton btnSearch;
        private MaterialButton btnAddTask;
        private MaterialLabel materialLabel1;
        private MaterialLabel materialLabel2;
        private MaterialComboBox materialComboBox1;
        private MaterialButton btnStartAll;
        private MaterialButton btnStopAll;
        private MaterialButton materialButton4;
        private MaterialButton btnRefrsh;
        /// <summary>
        /// Receives the outcome line of every start, pause and delete, and is passed to
        /// CreateTasker for the scheduled job.
        /// </summary>
        private LogoBox log_TaskBox;
        private FlowLayoutPanel flowLayoutPanelTaskList;
        private MaterialButton btnAddksTask;
    }
}
