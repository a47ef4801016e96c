/*
 * 数据页面的公共部分：表格刷新回调与加载状态。
 */
using System;

namespace TikTokHelper.V2
{
    public partial class BaseControls
    {
        /// <summary>
        /// 页面数据需要刷新时调用
        /// </summary>
        public Action OnDataGridViewRefresh { get; set; }

        /// <summary>
        /// 所在窗体（提示框的父窗体）
        /// </summary>
        public System.Windows.Forms.Form MetroParentForm => this.FindForm();

        /// <summary>
        /// 加载状态：1 加载完成，2 结束并关闭页面
        /// </summary>
        public void loadingData(int state)
        {
            if (state == 2) InvokeFunc(Close);
        }

        /// <summary>
        /// 提示：success 为 false 时是警告；为 true 时提示成功并返回账号管理页
        /// </summary>
        public void se(string msg, bool success = false)
        {
            if (!success)
            {
                Helpers.CDialog.ShowWarn(msg);
                return;
            }
            Helpers.CDialog.ShowInfo(msg);
            Helpers.ParentHelper.ShowControl(Runtimes.AppConfig.TabName01);
        }
    }
}
