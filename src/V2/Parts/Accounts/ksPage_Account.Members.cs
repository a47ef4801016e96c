/*
 * 快手账号页的批量选择：勾选的账号（CurrentBatchObj），批量按钮上的个数，批量模式下卡片一直显示勾选框。
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Parts.Accounts
{
    public partial class ksPage_Account
    {
        /// <summary>
        /// 勾选的账号（只有编号与名称）
        /// </summary>
        public List<DouYinAccount> CurrentBatchObj { get; } = new List<DouYinAccount>();

        /// <summary>
        /// 批量模式
        /// </summary>
        private bool pushMode;

        /// <summary>
        /// 批量按钮显示勾选个数
        /// </summary>
        private void UpdateMiniButton()
        {
            // With three accounts selected the button reads 批量发布(3), and with none it shows plain
            // 批量发布.
            btnKSPush.Text = CurrentBatchObj.Count > 0 ? $"批量发布({CurrentBatchObj.Count})" : "批量发布";
        }

        /// <summary>
        /// 账号文件改动后重新统计分类
        /// </summary>
        private void ReloadFiles()
        {
            accountCategoryCombox1.LoadData();
        }

        /// <summary>
        /// mode 1 进入/退出批量模式（显示全部勾选框）
        /// </summary>
        private void InitPushMode(int mode, int index)
        {
            // Mode 1 toggles batch mode, and any other mode always turns it off.
            pushMode = mode == 1 && !pushMode;
            // Only AccountPushItem cards are updated, and the other child controls are skipped.
            // The button text is then refreshed from the current selection.
            flow_AccountPanel.Controls.OfType<AccountPushItem>().ToList().ForEach(c => c.SetPushMode(pushMode));
            UpdateMiniButton();
        }
    }
}
