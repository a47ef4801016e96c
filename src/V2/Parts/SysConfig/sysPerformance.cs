/*
 * Performance tab: shows CPU text, the size of the task\temp folder and the saved run mode, and
 * writes the user's choices to the system config file. Every visibility change recomputes the
 * folder size and resets the combo box from the SelectMode key. Clearing asks for confirmation,
 * deletes the files directly in the folder, then recalculates.
 */
using MaterialSkin.Controls;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Tools;

namespace TikTokHelper.V2.Parts.SysConfig
{
    public partial class sysPerformance : BaseControls
    {
        public sysPerformance()
        {
            InitializeComponent();
        }
        private void sysPerformance_Load(object sender, EventArgs e)
        {
            txtCpu.Text = SystemInsideService.GetCpu();
            chkSpeedSoftware.Checked = Inifile.INIGetStringValue(GData.SysConfigPath, "Speed", "open", "0") == "1";
        }

        private void SysPerformance_VisibleChanged(object sender, EventArgs e)
        {
            this.CalSize();
        }

        private void CalSize()
        {

            var path = ManageFileHelper.curPath + "\\task\\temp";
            // Creating the folder first lets the size read and the delete button work when it does
            // not exist yet; only top-level files are counted.
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            DirectoryInfo info = new DirectoryInfo(path);
            long totalSzie = info.GetFiles().Sum(file => file.Length);



            // Bytes are shown as megabytes with two decimals; e.g. 5,242,880 bytes gives 5242880 /
            // 1024 / 1024 = 5, shown as "5.00M".
            txtTempSize.Text = string.Format("{0:0.00}", totalSzie / 1024.0 / 1024) + "M";
            txtTempPath.Text = path;

            // SelectMode must parse as an integer that indexes one of the combo's two items, 0 for
            // default and 1 for performance; other values throw here.
            var playMode = Convert.ToInt32(Inifile.INIGetStringValue(GData.SysConfigPath, "ComBoBox", "SelectMode", "0"));
            combox1.SelectedIndex = playMode;
        }

        private void btnDelTemp_Click(object sender, EventArgs e)
        {
            var path = ManageFileHelper.curPath + "\\task\\temp";

            if (MessageBox.Show("临时文件夹大小[" + txtTempSize.Text + "]\r\n路径：" + path + "\r\n是否确认清空?", "提醒", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Only files directly in temp are deleted; subfolders and their contents stay and
                // are not part of the size shown.
                string[] fileArray = Directory.GetFiles(path);

                foreach (var s in fileArray)
                {
                    try
                    {
                        File.Delete(s);
                    }
                    catch (IOException)
                    {
                        // A file still open by a running task is kept; the rest are cleared.
                    }
                }

                this.CalSize();
            }



        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            var selectedIndex = combox1.SelectedIndex;
            if (selectedIndex < 0)
            {
                MessageBox.Show("请选择匹配模式");
                return;
            }

            // CalSize reads this index back on the next visibility change; the message says the
            // mode takes effect on the next start.
            Inifile.INIWriteValue(GData.SysConfigPath, "ComBoBox", "SelectMode", selectedIndex.ToString());

            MessageBox.Show("保存设置，下次启动时将按此配置运行");
        }

        private void chkSpeedSoftware_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSpeedSoftware.Checked)
            {
                // The Speed/open key holds "1" while the box is checked and "0" otherwise.
                Inifile.INIWriteValue(GData.SysConfigPath, "Speed", "open", "1");

            }
            else
            {
                Inifile.INIWriteValue(GData.SysConfigPath, "Speed", "open", "0");

            }

        }
    }
}
