/*
 * Shows local machine details on the system-info tab. On load, a background task waits 200 ms and
 * asks HttpHelper for the public IP, filling txtWan on the UI thread only when a non-empty value
 * comes back. The collect button has a worker task invoke GetComputerInfo on the UI thread, with
 * the loading label and the loading flag set around the call so repeated clicks are ignored until
 * it finishes. GetComputerInfo reads the host name, IPv4 address, MAC, OS version, board product,
 * processor id and user name. Each read sits in its own try block, so one failure is logged and
 * the rest still run.
 */
using MaterialSkin.Controls;
using System;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Tools;

namespace TikTokHelper.V2.Parts.SysConfig
{
    public partial class ComputerInfo : BaseControls
    {
        /// <summary>
        /// Guards btnGetComputerInfo_Click against re-entry; it is read and written only in that
        /// handler, which resumes on the UI thread after each await.
        /// </summary>
        private bool loading = false;
        public ComputerInfo()
        {
            InitializeComponent();
        }

        private void ComputerInfo_Load(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                await Task.Delay(200);

                GetWanIPAddress();
            });

        }

        private async void btnGetComputerInfo_Click(object sender, EventArgs e)
        {
            if (loading)
                return;
            labLoading.Visible = true;

            loading = true;

            // The two 500 ms delays keep the loading label visible for at least one second even
            // when collection is quick.
            await Task.Delay(500);

            // GetComputerInfo catches and logs its own exceptions, so this await completes
            // normally and the label and flag are always reset. It writes the labels, so it is
            // invoked on the UI thread.
            await Task.Run(() =>
            {
                this.Invoke(new Action(GetComputerInfo));
            });

            await Task.Delay(500);

            labLoading.Visible = false;

            loading = false;
        }

        /// <summary>
        /// 获取系统信息
        /// </summary>
        private void GetComputerInfo()
        {
            try
            {
                //计算机名和IP地址

                try
                {
                    labComputerName.Text = System.Net.Dns.GetHostName().ToString();

                    // Every IPv4 address of the host is written in turn, so the label keeps the
                    // last one; IPv6 addresses are skipped, and with none the label stays "-".
                    foreach (System.Net.IPAddress ip in System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()))
                    {
                        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            labIP.Text = ip.ToString();
                        }
                    }
                }
                catch (Exception er)
                {
                    ManageFileHelper.ReWriteLogFile(er.Message);
                }

                //网卡Mac地址
                try
                {
                    // The query is limited to IP-enabled adapters that have a MAC; with several
                    // adapters the label ends up with the last one returned.
                    System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("SELECT MacAddress FROM Win32_NetworkAdapterConfiguration WHERE MacAddress != null AND IPEnabled = true");
                    ManagementObjectCollection moc2 = query.Get();
                    foreach (ManagementObject mo in moc2)
                    {
                        labMac.Text = mo["MacAddress"].ToString();
                    }
                }
                catch (Exception er)
                {
                    ManageFileHelper.ReWriteLogFile(er.Message);
                }
                try
                {
                    //操作系统信息
                    txtDisplayInfo.Text = Environment.OSVersion.Platform.ToString() + " ";
                    // The text is built as platform, then Major.Minor.Build, then a space and
                    // Revision, e.g. "Win32NT 6.2.9200 0".
                    txtDisplayInfo.Text += Environment.OSVersion.Version.Major.ToString() + ".";
                    txtDisplayInfo.Text += Environment.OSVersion.Version.Minor.ToString() + ".";
                    txtDisplayInfo.Text += Environment.OSVersion.Version.Build.ToString();
                    txtDisplayInfo.Text += " " + Environment.OSVersion.Version.Revision.ToString();
                }
                catch (Exception er)
                {
                    ManageFileHelper.ReWriteLogFile(er.Message);
                }
                //系统主板
                try
                {
                    System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                    ManagementObjectCollection moc2 = query.Get();
                    foreach (ManagementObject mo in moc2)
                    {
                        // With several baseboard objects the last one wins; a null Product makes
                        // ToString throw, which is logged and leaves the label as it was.
                        txtZhuBan.Text = mo["Product"].ToString();
                    }
                }
                catch (Exception er)
                {
                    ManageFileHelper.ReWriteLogFile(er.Message);
                }
                //cpu序列号
                try
                {
                    System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                    ManagementObjectCollection moc2 = query.Get();
                    foreach (ManagementObject mo in moc2)
                    {
                        // As with the board, the last processor returned sets the label, and a
                        // null ProcessorId is logged.
                        labCpu.Text = mo["ProcessorId"].ToString();
                    }
                }
                catch (Exception er)
                {
                    ManageFileHelper.ReWriteLogFile(er.Message);
                }

                //系统用户名
                try
                {
                    labUser.Text = Environment.UserName;
                }
                catch (Exception er)
                {
                    ManageFileHelper.ReWriteLogFile(er.Message);
                }
            }
            catch (Exception er)
            {
                // Only exceptions outside the inner blocks reach this catch, since each inner
                // block logs its own.
                ManageFileHelper.ReWriteLogFile(er.Message);
            }
        }

        //webClient 获取公网
        void GetWanIPAddress()
        {
            // A null or empty result leaves the "-" placeholder in place.
            var wanip = HttpHelper.GetWanIp();
            if (string.IsNullOrEmpty(wanip))
            {
                return;
            }
            this.Invoke(new Action(() => this.txtWan.Text = wanip));


        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
