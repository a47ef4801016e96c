/*
 * Edits one posting task kept in Db.SettingKsAuto and saves it through
 * Events.ksAutoTask.CreateTask. When editing, the caller sets autoTaskId and calls LoadTaskInfo.
 * That method fills the fields, sets etaskType and builds the schedule radios through
 * CreateCycleType, and checking a radio records taskCycleType via radCycle_CheckedChanged. On
 * save, btnSave_Click validates the form, turns taskCycleType into a schedule string with
 * GetQuartz, maps the selected account names to Db.KSAccount ids and passes everything to
 * CreateTask, disposing the control on success. If LoadTaskInfo is never called, cyclePanel stays
 * empty and taskCycleType keeps its TODAY default.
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

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class KSTaskSet : BaseControls
    {
        /// <summary>
        /// Set to false by the RadioContentType1 handler and to true by the RadioContentType2
        /// handler; whichever radio was checked last decides the value.
        /// </summary>
        bool customPush = false;
        /// <summary>
        /// Written only by ChangeCycleControls and read by GetQuartz; stays TODAY until a schedule
        /// radio is checked.
        /// </summary>
        TaskCycleType taskCycleType = TaskCycleType.TODAY;
        /// <summary>
        /// Returned by GetQuartz for the Cascade cycle; ChangeCycleControls replaces it only when
        /// it is given a non-null cron string.
        /// </summary>
        string taskTimeCron = "";
        /// <summary>
        /// Task type of the loaded row, such as "permanent" or "custom"; empty for a new task. It
        /// decides which panels CreateCycleType shows and which checks btnSave_Click runs.
        /// </summary>
        string etaskType = "";
        /// <summary>
        /// Id of the row being edited; 0 means a new task, which turns on the duplicate-name check,
        /// and the value is passed to CreateTask unchanged.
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
        private TikTokHelper.V2.Parts.Accounts.AccountSelectPanel accountSelectPanel1;
        private KSVideoLinks ksVideoLinks1;
        private KSVideoPoi ksVideoPoi1;

        internal void LoadTaskInfo(int taskId)
        {
            // FirstOrDefault yields null for an unknown id, and then nothing on the form changes.
            var getData = Db.SettingKsAuto.FirstOrDefault(c => c.Id == taskId);
            if (getData != null)
            {
                // Must be assigned before CreateCycleType below, because that method reads this
                // field, not its argument, to choose the visible panels.
                etaskType = getData.TaskType;

                txtCustomVideoPath.Text = getData.IsCustomVideoPath;


                if (!string.IsNullOrEmpty(getData.Goods))
                {
                    // Deserialized only to read the product title. KSVideoLinks ignores
                    // assignments to GoodsName and derives the name from the raw JSON given to
                    // GoodsInfo, so GoodsInfo is what actually carries the product.
                    var goodData = JsonConvert.DeserializeObject<GoodsInfoModel>(getData.Goods);
                    ksVideoLinks1.GoodsName = goodData.GoodsInfo.title;
                    ksVideoLinks1.GoodsInfo = getData.Goods;
                    // The edited product JSON is optional; when it is absent, both edit fields
                    // stay null and KSVideoLinks shows only the original product name.
                    ksVideoLinks1.EditGoodsInfo = getData.EeditGoods == null ? null : JsonConvert.DeserializeObject<JObject>(getData.EeditGoods);
                    ksVideoLinks1.EditGoodsName = ksVideoLinks1.EditGoodsInfo == null ? null : ksVideoLinks1.EditGoodsInfo["title"].ToString();
                }

                if (!string.IsNullOrEmpty(getData.physical))
                {
                    // The stored location JSON becomes the selection before SetValue(true)
                    // switches the location option on; an empty stored value switches it off.
                    var poiinfo = JsonConvert.DeserializeObject<KsVideoPoiModel>(getData.physical);
                    ksVideoPoi1.selPoiData = poiinfo;
                    ksVideoPoi1.SetValue(true);
                }
                else
                {
                    ksVideoPoi1.SetValue(false);
                }


                radTaskType.Checked = true;
                txtTaskName.Text = getData.TaskName;

                // Rebuilds the schedule radios and checks the one matching the stored type, which
                // in turn sets taskCycleType.
                CreateCycleType(getData.TaskType);

                // The stored account list becomes a JArray that the account picker uses to re-tick
                // its entries.
                var accounts = JArray.Parse(getData.TaskAccount);
                accountSelectPanel1.SetCheckText(accounts);


            }
        }


        public KSTaskSet()
        {
            // InitializeComponent must run first so that ksVideoLinks1 exists before its callback
            // is assigned.
            InitializeComponent();
            this.Load += KSTaskSet_Load;
            ksVideoLinks1.onSelectAccount = new Action(() =>
            {
                SetDouYinUid();
            });
        }

        private void KSTaskSet_Load(object sender, EventArgs e)
        {
            SetDouYinUid();
        }

        private void SetDouYinUid()
        {
        }

        /// <summary>
        /// Shows panel3 (content choice) for permanent tasks and panel_CycleConfig (schedule) for
        /// all others, then recreates the five schedule radios. The CheckedChanged handler is
        /// attached before any radio is checked, so the initial check below already updates
        /// taskCycleType; reversing that order would leave taskCycleType at its old value. Because
        /// the radios share cyclePanel, WinForms keeps only one of them checked.
        /// </summary>
        private void CreateCycleType(string taskType)
        {
            panel3.Visible = etaskType == "permanent";
            panel_CycleConfig.Visible = etaskType != "permanent";
            if (taskType == "permanent")
            {
                RadioContentType1.Checked = true;
            }
            else if (taskType == "custom")
            {
                RadioContentType2.Checked = true;
            }
            // Clearing first stops repeated calls from stacking a second set of radios.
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

            // An empty or unknown type falls back to the first radio, and any value containing
            // "cascade" selects the fifth. Example: "today" checks radioButtons[0], whose handler
            // calls ChangeCycleControls with its caption and sets TODAY.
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
        /// CheckedChanged fires both for the radio losing the check and for the one gaining it;
        /// only the newly checked one is passed on.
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
        /// Matches on the radio's Text caption, not its Tag, so changing a caption in
        /// CreateCycleType without changing it here leaves taskCycleType unchanged. A caption that
        /// matches no branch also leaves it unchanged.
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
        /// Maps taskCycleType to the stored schedule string: daily midnight for TODAY, midnight of
        /// that date for TOMORROW and NEXT, the marker "ACTIVE" for EVE, and taskTimeCron for
        /// Cascade. btnSave_Click passes the result to QuartzHelper.IsValidCronExpression.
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
        /// Each failed check shows a message and returns before anything is saved. The checks run
        /// in this order: accounts, name, schedule, duplicate name, folder, account lookup.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both the picker's selected-name list and its checked-accounts string must be
            // non-empty.
            if (accountSelectPanel1.seledAcccounts.Count == 0 || string.IsNullOrEmpty(accountSelectPanel1.getCheckedAccounts()))
            {
                ToolsHelper.MyAppHepler.MessageError("请选择账户");
                return;
            }
            if (string.IsNullOrEmpty(txtTaskName.Text))
            {
                ToolsHelper.MyAppHepler.MessageError("请输入任务名称");
                return;
            }

            // Other tasks are saved with cycle type "task". A loaded permanent or custom task
            // becomes "permanent" or "custom", depending on which content radio is checked.
            var cycleType = etaskType == "permanent" ? "permanent" : "task";
            if (etaskType == "permanent" || etaskType == "custom")
            {
                cycleType = RadioContentType1.Checked ? "permanent" : "custom";
            }

            var cycleMethod = GetQuartz();
            // "ACTIVE" is not a cron expression, so it skips the validator; every other value,
            // including an empty taskTimeCron, must pass it.
            if (cycleMethod != "ACTIVE")
            {
                if (QuartzHelper.IsValidCronExpression(cycleMethod) == false)
                {
                    ToolsHelper.MyAppHepler.MessageError("规则不正确" + cycleMethod);
                    return;
                }
            }
            // Only new tasks are checked for a duplicate name, so an edited task can keep its own
            // name.
            if (autoTaskId == 0)
            {
                if (Db.SettingKsAuto.Count(c => c.TaskName == txtTaskName.Text) > 0)
                {
                    ToolsHelper.MyAppHepler.MessageError("任务名称已存在");
                    return;
                }
            }

            // Runs only when the task is saved as "custom" and RadioContentType2 is checked;
            // it then requires a non-empty path to an existing directory.
            if (cycleType == "custom")
            {
                if (RadioContentType2.Checked)
                {
                    if (string.IsNullOrEmpty(txtCustomVideoPath.Text))
                    {
                        ToolsHelper.MyAppHepler.MessageError("请输入视频文件路径");
                        return;
                    }
                    else
                    {
                        if (!Directory.Exists(txtCustomVideoPath.Text))
                        {
                            ToolsHelper.MyAppHepler.MessageError("设置的视频文件目录不存在，请检查好路径再进行提交");
                            return;
                        }

                    }

                }
            }


            // Picker entries are names. Each one is looked up in Db.KSAccount by Name, and names
            // with no row are dropped silently, so the error below fires only when none of them
            // resolve.
            List<int> accounts = new List<int>();
            foreach (var item in accountSelectPanel1.seledAcccounts)
            {
                var getAccount = Db.KSAccount.FirstOrDefault(c => c.Name == item);
                if (getAccount != null)
                {
                    accounts.Add(getAccount.Id);
                }
            }
            if (accounts.Count == 0)
            {
                ToolsHelper.MyAppHepler.MessageError("请选择快手账户");
                return;
            }



            // On success the control disposes itself, which also removes it from its parent's
            // Controls.
            if (Events.ksAutoTask.CreateTask(txtTaskName.Text, cycleType, accounts, cycleMethod, this.autoTaskId))
            {
                Events.ksAutoTask.SaveVideos(this.autoTaskId, txtTaskName.Text, txtCustomVideoPath.Text);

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
        private void KSTaskSet_VisibleChanged(object sender, EventArgs e)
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
            this.ksVideoLinks1 = new KSVideoLinks();
            this.materialLabel8 = new MaterialSkin.Controls.MaterialLabel();
            this.ksVideoPoi1 = new KSVideoPoi();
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
            this.tableLayoutPanel1.Controls.Add(this.ksVideoLinks1, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.materialLabel8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.ksVideoPoi1, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 8);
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
            this.materialLabel7.Text = "商品";
            this.materialLabel8.AutoSize = true;
            this.materialLabel8.Name = "materialLabel8";
            this.materialLabel8.Text = "位置";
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
            // ksVideoLinks1
            // 
            this.ksVideoLinks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ksVideoLinks1.Name = "ksVideoLinks1";
            // 
            // ksVideoPoi1
            // 
            this.ksVideoPoi1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ksVideoPoi1.Name = "ksVideoPoi1";
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // KSTaskSet
            // 
            this.Controls.Add(this.panel1);
            this.Name = "KSTaskSet";
            this.Size = new System.Drawing.Size(900, 900);
            this.cycleSelect_Day1.Name = "cycleSelect_Day1";
            this.VisibleChanged += new System.EventHandler(this.KSTaskSet_VisibleChanged);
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
