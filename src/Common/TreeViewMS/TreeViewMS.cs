/*
 * 可多选的树：Ctrl+点击加选/取消，SelectedNodes 为选中的节点；勾选框照常可用。
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.Common.TreeViewMS
{
    public class TreeViewMS : TreeView
    {
        /// <summary>
        /// 选中的节点
        /// </summary>
        public List<TreeNode> SelectedNodes { get; } = new List<TreeNode>();

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // Without Ctrl, the earlier selection is cleared and its color reset, so a plain click
            // leaves only the clicked node selected.
            if ((ModifierKeys & Keys.Control) == 0)
            {
                SelectedNodes.ForEach(n => n.BackColor = BackColor);
                SelectedNodes.Clear();
            }
            // A Ctrl-click on a node that is already selected removes it and restores its color
            // instead of adding it again, so the list never holds a node twice.
            if (SelectedNodes.Remove(e.Node))
            {
                e.Node.BackColor = BackColor;
                return;
            }
            SelectedNodes.Add(e.Node);
            e.Node.BackColor = SystemColors.Highlight;
        }
    }
}
