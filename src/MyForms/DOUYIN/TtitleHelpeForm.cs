/*
 * Builds a list of title texts from video file names. The user picks a folder, and every file in
 * it and in all its subfolders whose extension is in a '|'-separated filter list is added to a
 * grid by name. A filter step then cleans each name of punctuation, drops names that are too short
 * or repeated, and writes one name per line into a text box. That text can then be saved to a
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class TtitleHelpeForm : MetroControlBase
    {
        private string _dir = string.Empty;
        public TtitleHelpeForm()
        {
            InitializeComponent();
        }

        private void btn_OpenSourcesDir_Click(object sender, System.EventArgs e)
        {
            if (this.folderBrowserDialog_Sources.ShowDialog() == DialogResult.OK)
            {
                // The grid is cleared before the filter is checked, so an empty filter still
                // leaves the grid empty.
                this.grid_SourceDir.Rows.Clear();
                string filters = this.txt_FileExt.Text.Trim();
                string[] arr = filters.Split('|');
                if (string.IsNullOrEmpty(filters) || arr.Length == 0)
                {
                    MessageBoxHelper.ShowMessageBoxWarring("请输入要过滤的格式，并使用“|”隔开多个");
                    return;
                }
                this.GetFiles(this.folderBrowserDialog_Sources.SelectedPath, arr);
            }
        }

        /// <summary>
        /// Lists the files in the folder before recursing into its subfolders depth-first, so rows
        /// keep that visiting order.
        /// </summary>
        private void GetFiles(string scanDirectoryPath, string[] filters)
        {
            string[] files = Directory.GetFiles(scanDirectoryPath);

            foreach (var file in files)
            {
                if (!string.IsNullOrEmpty(file))
                {
                    FileInfo fi = new FileInfo(file);

                    // The match is exact against the lower-cased extension with its dot. For
                    // example, "mp4" or ".MP4" as filter entries never match "clip.mp4"; only
                    // ".mp4" does, and entries are not trimmed.
                    if (filters.Contains(fi.Extension.ToLower()))
                    {
                        int index = this.grid_SourceDir.Rows.Add();
                        // The index column is one-based: row 0 shows 1.
                        this.grid_SourceDir.Rows[index].Cells[this.index.Name].Value = index + 1;
                        this.grid_SourceDir.Rows[index].Cells[this.FileName.Name].Value = Path.GetFileNameWithoutExtension(fi.Name);
                    }
                }
            }

            var directories = Directory.GetDirectories(scanDirectoryPath);
            if (directories != null && directories.Length > 0)
            {
                foreach (var directory in directories)
                {
                    GetFiles(directory, filters);
                }

            }
        }

        /// <summary>
        /// 替换特殊
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string ReplaceText(string input)
        {
            // Punctuation in the set becomes a space; any character above 255 (such as CJK) and
            // ASCII digits and letters are kept; everything else, including spaces, is dropped.
            // For example "a_b@1 c" gives "a b1c", and "你好！" gives "你好 ".
            if (string.IsNullOrEmpty(input))
                return string.Empty;
            string output = string.Empty;

            var chartString = "`~!#$%^&*()_+=-\\|,./;':[]{}/？。，。‘’“”#！（）—【】、；：《》：*";

            for (int i = 0; i < input.Length; i++)
            {
                // This set is checked before the above-255 rule, so the full-width punctuation in
                // it also becomes a space.
                if (chartString.Contains(input[i]))
                {
                    output += " ";
                    continue;
                }
                if (input[i] > 255)
                {
                    output += input[i];
                    continue;
                }
                if (input[i] >= 48 && input[i] <= 57)
                {
                    output += input[i];
                    continue;
                }
                if (input[i] >= 65 && input[i] <= 90)
                {
                    output += input[i];
                    continue;
                }
                if (input[i] >= 97 && input[i] <= 122)
                {
                    output += input[i];
                    continue;
                }
            }
            return output;
        }

        private void txt_MinLen_KeyPress(object sender, KeyPressEventArgs e)
        {
            Tools.FormValidationHelper.IsPositive(sender as TextBox, e);
        }

        private void btnFilterTxt_Click(object sender, EventArgs e)
        {
            if (this.grid_SourceDir.Rows.Count > 0)
            {
                int minLen;
                // If parsing fails, minLen stays 0 and no name is dropped for length.
                int.TryParse(this.txt_MinLen.Text.Trim(), out minLen);

                List<string> returnList = new List<string>();
                //循环所有
                foreach (DataGridViewRow row in this.grid_SourceDir.Rows)
                {
                    var fileName = Convert.ToString(row.Cells[this.FileName.Name].Value);

                    if (string.IsNullOrEmpty(fileName))
                        continue;

                    //清除掉特殊字符
                    fileName = ReplaceText(fileName);

                    // Length is measured after cleaning, so spaces put in by ReplaceText count
                    // toward it.
                    if (fileName.Length < minLen)
                        continue;

                    // Duplicates are compared after cleaning, so "a_b" and "a-b" collide as "a b".
                    // Each repeat shows its own error, and only the first copy is kept.
                    if (returnList.Contains(fileName))
                    {
                        MessageBoxHelper.ShowMessageBoxError($"[{fileName}]重复,请删除后在试");
                        continue;
                    }

                    returnList.Add(fileName);

                }

                this.txtFilterArr.Clear();

                // Names are joined with a bare "\n", one per line.
                string str = string.Join("\n", returnList);
                this.txtFilterArr.Text = str;

            }
            else
            {
                MessageBoxHelper.ShowMessageBoxError("请先点击上方的“打开目录”获取视频文件名");
            }
        }

        private void btn_SaveText_Click(object sender, EventArgs e)
        {
            // Text that is only whitespace does not open the save dialog.
            if (!string.IsNullOrEmpty(this.txtFilterArr.Text.Trim()))
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        FileHelper.TextWrite(this.txtFilterArr.Text, saveFileDialog.FileName, false);

                        MessageBoxHelper.ShowMessageBoxWarring("保存成功...");
                    }
                }
            }
        }
    }
}
