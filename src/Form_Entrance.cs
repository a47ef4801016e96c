/*
 * 程序入口窗口：Application.Run 保持的窗口。初始化浏览器内核，监听第二个进程发来的
 * "ShowThisWindow" 并把当前可见窗口提到前面，提供两个登录入口（V2 卡密登录、V1 账号登录）。
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper
{
    /// <summary>
    /// Entry window: it runs the browser engine setup, listens for actions sent by a second
    /// process, and opens a login form for each button click.
    /// </summary>
    public class Form_Entrance : Form
    {
        /// <summary>
        /// Set in Load from ListenActionFromOtherWay. It stays null if that call throws
        /// SocketException, which is why the close handler uses ?.Stop().
        /// </summary>
        private TcpListener actionListener;
        private Button btnLoginV2;
        private Button btnLoginV1;

        public Form_Entrance()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnLoginV2 = new Button();
            this.btnLoginV1 = new Button();
            this.SuspendLayout();
            // 
            // btnLoginV2
            // 
            this.btnLoginV2.Location = new System.Drawing.Point(40, 30);
            this.btnLoginV2.Name = "btnLoginV2";
            this.btnLoginV2.Size = new System.Drawing.Size(240, 40);
            this.btnLoginV2.Text = "卡密登录";
            this.btnLoginV2.Click += new EventHandler(this.btnLoginV2_Click);
            // 
            // btnLoginV1
            // 
            this.btnLoginV1.Location = new System.Drawing.Point(40, 85);
            this.btnLoginV1.Name = "btnLoginV1";
            this.btnLoginV1.Size = new System.Drawing.Size(240, 40);
            this.btnLoginV1.Text = "账号登录";
            this.btnLoginV1.Click += new EventHandler(this.btnLoginV1_Click);
            // 
            // Form_Entrance
            // 
            this.ClientSize = new System.Drawing.Size(320, 160);
            this.Controls.Add(this.btnLoginV2);
            this.Controls.Add(this.btnLoginV1);
            this.Name = "Form_Entrance";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
            this.Load += new EventHandler(this.Form_Entrance_Load);
            this.FormClosed += new FormClosedEventHandler(this.Form_Entrance_FormClosed);
            this.ResumeLayout(false);
        }

        private void Form_Entrance_Load(object sender, EventArgs e)
        {
            // Cef.Initialize runs when this form loads, before either login button's handler can
            // be clicked.
            CefSharp.Cef.Initialize(new CefSharp.CefSettings());
            try
            {
                // BeginInvoke queues the action onto this form's UI thread without blocking
                // whichever thread calls the callback.
                actionListener = CommonFuncs.ListenActionFromOtherWay(action => this.BeginInvoke(new Action(() => OnOtherWayAction(action))));
            }
            catch (SocketException ex)
            {
                // A failed listen is only logged. The form keeps working, with actionListener left
                // null.
                AppLogHelper.ErrorWithNoWrite("监听本机通知失败：" + ex.Message);
            }
        }

        private void Form_Entrance_FormClosed(object sender, FormClosedEventArgs e)
        {
            actionListener?.Stop();
        }

        /// <summary>
        /// 执行其他进程发来的动作
        /// </summary>
        public void OnOtherWayAction(string action)
        {
            // Any action text other than this exact string is ignored.
            if (action != "ShowThisWindow")
            {
                return;
            }
            // 优先显示登录或主窗口，没有时显示入口窗口
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != this) ?? this;
            // Show, leaving the minimized state, Activate and BringToFront are done together so
            // that a hidden, minimized or background window ends up on top.
            form.Show();
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Activate();
            form.BringToFront();
        }

        private void btnLoginV2_Click(object sender, EventArgs e)
        {
            // Each click creates a new login form. Earlier ones are not reused, so repeated clicks
            // open several.
            new TikTokHelper.V2.Forms.User_Login().Show();
        }

        private void btnLoginV1_Click(object sender, EventArgs e)
        {
            new TikTokHelper.MyForms.DOUYIN.Login().Show();
        }
    }
}
