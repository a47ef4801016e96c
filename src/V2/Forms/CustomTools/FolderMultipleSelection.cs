/*
 * Lets the user choose folders in a tree. Load adds a desktop card. Clicking that card, or adding
 * a folder through the picker, puts a root node in the tree and fills two levels of subfolders
 * under it. Child nodes keep their parent's path in Tag and their own name in Text, so
 * Path.Combine(Tag, Text) rebuilds their full path. Expanding a node rebuilds its children one
 * level deeper, so the tree loads lazily. Confirm passes the Tag of each checked root node to
 * OnFolderSelected and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Common.TreeViewMS;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Forms.CustomTools
{
    public partial class FolderMultipleSelection : BaseForm
    {
        /// <summary>
        /// Receives the chosen paths when Confirm succeeds.
        /// </summary>
        Action<List<string>> _OnFolderSelected = null;
        public Action<List<string>> OnFolderSelected
        {
            get => this._OnFolderSelected;
            set => this._OnFolderSelected = value;
        }

        public FolderMultipleSelection()
        {
            InitializeComponent();
        }

        private void TreeViewMS1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Refreshes the expanded node so its children get their own children and show expand
            // markers.
            BindNodeChild(e.Node);
        }

        private void BindNodeChild(TreeNode node)
        {
            // Only a node that already has placeholder children is rebuilt; a node with none stays
            // a leaf.
            if (node.Nodes.Count > 0)
            {
                node.Nodes.Clear();
                // Tag holds the parent path, and combining it with the node's name gives the
                // node's own folder.
                string path = Path.Combine((string)node.Tag + "", node.Text);
                string[] dirs = Directory.GetDirectories(path, "*.*", SearchOption.TopDirectoryOnly);
                if (dirs.Length == 0) return;

                foreach (string s in dirs)
                {
                    DirectoryInfo dir = new DirectoryInfo(s);
                    TreeNode fNode = new TreeNode(dir.Name);
                    fNode.Tag = path;
                    node.Nodes.Add(fNode);
                    // At level 1 each new child gets its children added, while those grandchildren
                    // (level 2) are left unfilled.
                    BindChild(fNode, 1);
                }
            }
        }

        private void FolderMultipleSelection_Load(object sender, EventArgs e)
        {
            var deskTopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            // The card is built off the UI thread and added to the panel through Invoke.
            Task.Run(() => {
                var item = new FolderItem();
                item.FolderName = "桌面";
                item.FolderPath = deskTopPath;
                item.FolderPicture = Resources.MusicLibFolder;
                item.FolderClick = () =>
                {
                    FloderOnClick(deskTopPath);
                };

                this.Invoke(new Action(() =>
                {
                    dirPanel.Controls.Add(CUserInterface.Unit(item));
                }));
            });
        }

        private void FloderOnClick(string folderName)
        {
            if (String.IsNullOrEmpty(folderName)) return;

            // Replaces the whole tree with this one folder.
            this.treeViewMS1.Nodes.Clear();
            var di = new DirectoryInfo(folderName);
            // The full path is both Text and Tag; Path.Combine of two identical rooted paths
            // returns the second, so BindChild resolves to folderName itself.
            TreeNode fNode = new TreeNode(folderName);
            fNode.Tag = folderName;
            this.treeViewMS1.Nodes.Add(fNode);
            BindChild(fNode, 0);
        }

        private void BindChild(TreeNode fNode, int level)
        {
            // Depth limit: a root at level 0 gets children (1) and grandchildren (2), and level-2
            // nodes are added but not filled.
            if (level == 2) return;

            string path = Path.Combine((string)fNode.Tag + "", fNode.Text);
            if (!Directory.Exists(path))
                return;
            // Skips folders that GetCanbeRead rejects, leaving that node without children.
            if (!GetCanbeRead(path))
                return;

            string[] dirs = Directory.GetDirectories(path, "*.*", SearchOption.TopDirectoryOnly);
            if (dirs.Length == 0) return;

            foreach (string s in dirs)
            {
                DirectoryInfo dir = new DirectoryInfo(s);
                TreeNode node = new TreeNode(dir.Name);
                node.Tag = path;
                fNode.Nodes.Add(node);
                BindChild(node, level + 1);
            }
        }

        public List<string> GetRemovableDeviceID()
        {
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            List<string> deviceIdList = new List<string>();
            //遍历驱动器
            foreach (DriveInfo d in allDrives)
            {
                if (d.DriveType == DriveType.Removable)
                {
                    // Drive names such as "E:\" become "E:".
                    deviceIdList.Add(d.Name.Replace("\\", ""));
                }
            }
            return deviceIdList;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            // Only top-level nodes are examined, so checked subfolders are not returned.
            foreach (TreeNode node in this.treeViewMS1.Nodes)
            {
                if (node.Checked)
                    list.Add((String)node.Tag + "");
            }
            if (list.Count == 0)
            {
                SnackBarMessage.Show("你还未选择任何目录");
                return;
            }

            OnFolderSelected?.Invoke(list);
            // Disposed right after the callback, so the callback must not use this form's controls
            // afterwards.
            this.Dispose();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty result, as when the picker returns nothing, adds nothing.
            var folderPath = FolderPathPicker.OpenFolder_MultSelect();
            if (String.IsNullOrEmpty(folderPath))
                return;

            DirectoryInfo di = new DirectoryInfo(folderPath);
            TreeNode fNode = new TreeNode(folderPath);
            fNode.Tag = folderPath;
            // Searches only root nodes, because searchAllChildren is false.
            var findNode = treeViewMS1.Nodes.Find(fNode.Text, false);
            if (findNode != null && findNode.Count() > 0)
                return;

            // Removes a root with the same Tag path, so adding a folder again replaces it rather
            // than duplicating it.
            for (int i = 0; i < this.treeViewMS1.Nodes.Count; i++)
            {
                var inode = treeViewMS1.Nodes[i];
                if (inode.Tag + "" == folderPath)
                {
                    treeViewMS1.Nodes.Remove(inode);
                    break;
                }
            }

            treeViewMS1.Nodes.Add(fNode);
            BindChild(fNode, 0);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.treeViewMS1.Nodes.Count == 0)
                return;
            var node = this.treeViewMS1.SelectedNode;
            // With nothing selected, the first root is removed.
            if (node == null) node = this.treeViewMS1.Nodes[0];
            treeViewMS1.Nodes.Remove(node);
        }
    }
}
