/*
 * A modal form where a template author picks the creation software, enters a phone number and
 * authorises submission. After a confirmation dialog the request runs on a worker task.
 * xmpService.ShareCreator is called with the phone number, and its numeric result decides between
 * two paths: open the author upload page at once, or loop through a profile-picture step that uses
 * temporary storage credentials from Node. Dialogs go through the form's Invoke because the work
 * runs off the UI thread. The form closes after any completed request; only an exception keeps it
 * open with the button enabled again.
 */
using System;
using TikTokHelper.V2.Script;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using TikTokHelper.V2.Server.API;
using System.Threading.Tasks;

namespace TikTokHelper.V2.Parts.Tools
{
    /// <summary>
    /// The two radio buttons only gate submission; neither choice is sent with the request.
    /// </summary>
    public class VideoTemplateSubmit : BaseModalForm
    {
        public VideoTemplateSubmit()
        {
            InitializeComponent();
        }

        private void materialRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void materialRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The checks and the request run inside the callback given to Message.Info, after the
        /// notice text has been shown.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            string message = "模板作者提交上来的模板文件，请务必自己电脑制作成功该模板，并剪辑正常输出视频后再申请提交该模板。" + ""
                + "如有制作失败情况，请反馈作者或社群询问。愿万事顺利，祝好运！（本提示框跳转模板作者申请提交）";

            Message.Info(this.FindForm(), "温馨提示", message, "提交作者页面", () =>
            {
                // Only the software choice is checked here; the phone text goes to the server as
                // typed.
                if (!materialRadioButton1.Checked && !materialRadioButton2.Checked)
                {
                    Message.Error("请先选择模板制作软件...");
                    return;
                }

                // The button is disabled to stop repeat submissions while the task runs. It is
                // re-enabled only in the catch, because a completed request closes the form.
                btnSubmit.Enabled = false;
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        var reqShare = xmpService.ShareCreator(new XmpBean() { mobile = txtMobile.Text });
                        if (reqShare.IsSuccess)
                        {
                            if (reqShare.Data == 0)
                            {
                                // The phone number is saved under 通用设置/ShareCreatorMobile in the
                                // user config file before the page opens.
                                Configs.IniWriteValue("通用设置", "ShareCreatorMobile", txtMobile.Text, Configs.UserConfigPath);

                                // Example: site "AB" and sequence 12 give username "ab_12". Both
                                // values are lowercased, and a null NODE_KEY_MAC becomes an empty
                                // string.
                                string username = ($"{Configs.UserInfo.NODE_ID_SITE}_{Configs.UserInfo.N_SEQ}").ToLower();
                                string password = (Configs.UserInfo.NODE_KEY_MAC ?? "").ToLower();

                                // The page address gets un, ps and mobile appended as query
                                // parameters.
                                Message.AlertPage(this, Configs.TOOL_SHARE_TEMPLATE_AUTHOR.SetQueryString(new
                                {
                                    un = username,
                                    ps = password,
                                    mobile = txtMobile.Text
                                }), "ixretra-作者模板上传");
                            }
                            else if (reqShare.Data == 7)
                            {
                                // Local folder for the profile picture. It is uploaded by the
                                // isUpload callback and deleted after a successful retry.
                                var headPath = Path.Combine(Configs.UserRootPath, "header");

                                // Repeats while the response carries 7. Each pass reads fresh
                                // storage credentials, shows ConfigAuthorPre, then asks again with
                                // ext "header". Cancelling the dialog breaks out; otherwise the
                                // loop continues until a response carries a value other than 7.
                                while (reqShare.Data == 7)
                                {
                                    // Built from IsHongkong, site and sequence, so the key is the
                                    // same on every pass for a given user.
                                    var createOssPath = $"share/header/{Configs.UserInfo.IsHongkong}_{Configs.UserInfo.NODE_ID_SITE}_{Configs.UserInfo.N_SEQ}";

                                    var verify = Node.Builtin_Read_OSS_Config(createOssPath);

                                    //是否上传头像
                                    Action<string> isUpload = (isOssStr) =>
                                    {
                                        if (isOssStr == "true")
                                        {
                                            if (Directory.Exists(headPath))
                                            {
                                                var ossVerify = Node.Builtin_Upload_OSS_File(headPath, createOssPath);

                                                if (!ossVerify.pass)
                                                {
                                                    Message.Error($"本地配置文件上传失败，请重试。");
                                                }
                                            }
                                            else
                                            {
                                                Message.Error($"本地配置文件上传失败，请重试。");
                                            }
                                        }
                                    };

                                    // flag is written inside Invoke, which waits for the delegate
                                    // to finish, so the value is ready when it is read below.
                                    bool flag = false;

                                    this.FindForm().Invoke(new Action(() =>
                                    {
                                        ConfigAuthorPre pre = new ConfigAuthorPre(verify.data.AccessKeyId, verify.data.AccessKeySecret, verify.data.SecurityToken, verify.data.Expiration, isUpload)
                                        {
                                            StartPosition = FormStartPosition.CenterParent,
                                            IsComment = false,
                                            IsFans = false,
                                            IsFav = false
                                        };
                                        flag = pre.ShowDialog() == DialogResult.OK;
                                    }));

                                    if (!flag)
                                        break;

                                    // The retry uses ShareCreatorV1 and adds ext "header" to the
                                    // phone number.
                                    reqShare = xmpService.ShareCreatorV1(new XmpBean() { mobile = txtMobile.Text, ext = "header" });
                                    if (reqShare.IsSuccess)
                                    {
                                        if (reqShare.Data == 0)
                                        {
                                            Configs.IniWriteValue("通用设置", "ShareCreatorMobile", txtMobile.Text, Configs.UserConfigPath);

                                            string username = ($"{Configs.UserInfo.NODE_ID_SITE}_{Configs.UserInfo.N_SEQ}").ToLower();
                                            string password = (Configs.UserInfo.NODE_KEY_MAC ?? "").ToLower();

                                            Message.AlertPage(this, Configs.TOOL_SHARE_TEMPLATE_AUTHOR.SetQueryString(new
                                            {
                                                un = username,
                                                ps = password,
                                                mobile = txtMobile.Text
                                            }), "");

                                            // Removing the local header folder after success is
                                            // best-effort; errors are ignored.
                                            try
                                            {
                                                if (Directory.Exists(headPath))
                                                {
                                                    Directory.Delete(headPath, true);
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                    else
                                    {
                                        this.FindForm().Invoke(new Action(() =>
                                        {
                                            Message.Error($"{reqShare.Message}");
                                        }));
                                    }
                                }
                            }
                        }
                        else
                        {
                            Message.Error($"{reqShare.Message}");
                        }
                        // Reached after any completed request, whether it succeeded, failed or
                        // left the loop, so the form always closes then.
                        this.FindForm().Invoke(new Action(() =>
                        {
                            this.FindForm().Close();
                        }));
                    }
                    catch (Exception ex)
                    {
                        this.FindForm().Invoke(new Action(() =>
                        {
                            btnSubmit.Enabled = true;
                        }));
                        // Message text containing 403 or 401 also shows the account-ban notice,
                        // with true passed only for 403. The raw message is shown afterwards in
                        // every case.
                        if (ex.Message.Contains("403") || ex.Message.Contains("401"))
                        {
                            Message.ShowAccountBaned(ex.Message.Contains("403"));
                        }
                        Message.Error($"{ex.Message}");
                    }
                });
            });
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::MaterialSkin.Controls.MaterialButton btnSubmit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private global::MaterialSkin.Controls.MaterialTextBox2 txtMobile;
        private global::MaterialSkin.Controls.MaterialRadioButton materialRadioButton1;
        private global::MaterialSkin.Controls.MaterialRadioButton materialRadioButton2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSubmit = new global::MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtMobile = new global::MaterialSkin.Controls.MaterialTextBox2();
            this.materialRadioButton1 = new global::MaterialSkin.Controls.MaterialRadioButton();
            this.materialRadioButton2 = new global::MaterialSkin.Controls.MaterialRadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnSubmit, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 80);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(254, 200);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSubmit.Location = new System.Drawing.Point(8, 162);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnSubmit.Type = global::MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(238, 30);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "授权提交";
            this.btnSubmit.UseAccentColor = false;
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.txtMobile, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.materialRadioButton1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialRadioButton2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 39);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(244, 151);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // txtMobile
            // 
            this.txtMobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMobile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMobile.Depth = 0;
            this.txtMobile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.txtMobile.Hint = "请留下您的手机号，方便联系您";
            this.txtMobile.Location = new System.Drawing.Point(5, 112);
            this.txtMobile.Margin = new System.Windows.Forms.Padding(4, 10, 4, 4);
            this.txtMobile.MaxLength = 32767;
            this.txtMobile.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.PasswordChar = '\0';
            this.txtMobile.ReadOnly = false;
            this.txtMobile.SelectedText = "";
            this.txtMobile.SelectionLength = 0;
            this.txtMobile.SelectionStart = 0;
            this.txtMobile.ShortcutsEnabled = true;
            this.txtMobile.Size = new System.Drawing.Size(234, 32);
            this.txtMobile.TabIndex = 0;
            this.txtMobile.UseSystemPasswordChar = false;
            // 
            // materialRadioButton1
            // 
            this.materialRadioButton1.AutoSize = true;
            this.materialRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.materialRadioButton1.Depth = 0;
            this.materialRadioButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.materialRadioButton1.Location = new System.Drawing.Point(5, 5);
            this.materialRadioButton1.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.materialRadioButton1.MouseLocation = new System.Drawing.Point(-1, -1);
            this.materialRadioButton1.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.materialRadioButton1.Name = "materialRadioButton1";
            this.materialRadioButton1.Ripple = true;
            this.materialRadioButton1.Size = new System.Drawing.Size(231, 45);
            this.materialRadioButton1.TabIndex = 1;
            this.materialRadioButton1.TabStop = true;
            this.materialRadioButton1.Text = "模板素材创建：PS/AE";
            this.materialRadioButton1.UseVisualStyleBackColor = true;
            this.materialRadioButton1.CheckedChanged += new System.EventHandler(this.materialRadioButton1_CheckedChanged);
            // 
            // materialRadioButton2
            // 
            this.materialRadioButton2.AutoSize = true;
            this.materialRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.materialRadioButton2.Depth = 0;
            this.materialRadioButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.materialRadioButton2.Location = new System.Drawing.Point(5, 55);
            this.materialRadioButton2.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.materialRadioButton2.MouseLocation = new System.Drawing.Point(-1, -1);
            this.materialRadioButton2.MouseState = global::MaterialSkin.MouseState.HOVER;
            this.materialRadioButton2.Name = "materialRadioButton2";
            this.materialRadioButton2.Ripple = true;
            this.materialRadioButton2.Size = new System.Drawing.Size(231, 45);
            this.materialRadioButton2.TabIndex = 2;
            this.materialRadioButton2.TabStop = true;
            this.materialRadioButton2.Text = "模板素材创建：After Effects";
            this.materialRadioButton2.UseVisualStyleBackColor = true;
            this.materialRadioButton2.CheckedChanged += new System.EventHandler(this.materialRadioButton2_CheckedChanged);
            // 
            // VideoTemplateSubmit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 328);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VideoTemplateSubmit";
            this.Padding = new System.Windows.Forms.Padding(3, 80, 3, 48);
            this.Title = "MaterialForm1";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
