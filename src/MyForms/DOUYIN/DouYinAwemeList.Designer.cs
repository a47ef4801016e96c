using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    partial class DouYinAwemeList
    {
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroRadioButton RadioVisibility;
        private MetroFramework.Controls.MetroRadioButton RadioDel;
        private MetroFramework.Controls.MetroButton btnExeAweme;
        private MetroFramework.Controls.MetroButton btnMore;
        private MetroFramework.Controls.MetroButton btnDelSeeSelf;
        private MetroFramework.Controls.MetroGrid gvDouYinAwemeList;
        private DataGridViewTextBoxColumn col_cover;
        private DataGridViewTextBoxColumn col_url;
        private DataGridViewTextBoxColumn col_comment;
        private DataGridViewTextBoxColumn col_desc;
        private DataGridViewTextBoxColumn col_digg;
        private DataGridViewTextBoxColumn col_PlayCount;
        private DataGridViewTextBoxColumn col_top;
        private DataGridViewTextBoxColumn col_isDelete;
        private DataGridViewTextBoxColumn col_isPrivate;
        private DataGridViewTextBoxColumn col_id;
        private ContextMenuStrip AccountRightMenu;
        private ToolStripMenuItem is_private;
        private ToolStripMenuItem is_del;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.RadioVisibility = new MetroFramework.Controls.MetroRadioButton();
            this.RadioDel = new MetroFramework.Controls.MetroRadioButton();
            this.btnExeAweme = new MetroFramework.Controls.MetroButton();
            this.btnMore = new MetroFramework.Controls.MetroButton();
            this.btnDelSeeSelf = new MetroFramework.Controls.MetroButton();
            this.gvDouYinAwemeList = new MetroFramework.Controls.MetroGrid();
            this.col_cover = new DataGridViewTextBoxColumn();
            this.col_url = new DataGridViewTextBoxColumn();
            this.col_comment = new DataGridViewTextBoxColumn();
            this.col_desc = new DataGridViewTextBoxColumn();
            this.col_digg = new DataGridViewTextBoxColumn();
            this.col_PlayCount = new DataGridViewTextBoxColumn();
            this.col_top = new DataGridViewTextBoxColumn();
            this.col_isDelete = new DataGridViewTextBoxColumn();
            this.col_isPrivate = new DataGridViewTextBoxColumn();
            this.col_id = new DataGridViewTextBoxColumn();
            this.AccountRightMenu = new ContextMenuStrip(this.components);
            this.is_private = new ToolStripMenuItem();
            this.is_del = new ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Location = new System.Drawing.Point(20, 60);
            this.metroPanel1.Size = new System.Drawing.Size(860, 40);
            this.Controls.Add(this.metroPanel1);
            // 
            // RadioVisibility
            // 
            this.RadioVisibility.Name = "RadioVisibility";
            this.RadioVisibility.Text = "设为公开";
            this.RadioVisibility.Location = new System.Drawing.Point(10, 10);
            this.RadioVisibility.Size = new System.Drawing.Size(100, 23);
            this.metroPanel1.Controls.Add(this.RadioVisibility);
            // 
            // RadioDel
            // 
            this.RadioDel.Name = "RadioDel";
            this.RadioDel.Text = "删除作品";
            this.RadioDel.Location = new System.Drawing.Point(120, 10);
            this.RadioDel.Size = new System.Drawing.Size(100, 23);
            this.metroPanel1.Controls.Add(this.RadioDel);
            // 
            // btnExeAweme
            // 
            this.btnExeAweme.Name = "btnExeAweme";
            this.btnExeAweme.Text = "执行";
            this.btnExeAweme.Location = new System.Drawing.Point(230, 8);
            this.btnExeAweme.Size = new System.Drawing.Size(80, 27);
            this.btnExeAweme.Click += new System.EventHandler(this.btnExeAweme_Click);
            this.metroPanel1.Controls.Add(this.btnExeAweme);
            // 
            // btnMore
            // 
            this.btnMore.Name = "btnMore";
            this.btnMore.Text = "加载更多";
            this.btnMore.Location = new System.Drawing.Point(320, 8);
            this.btnMore.Size = new System.Drawing.Size(80, 27);
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            this.metroPanel1.Controls.Add(this.btnMore);
            // 
            // btnDelSeeSelf
            // 
            this.btnDelSeeSelf.Name = "btnDelSeeSelf";
            this.btnDelSeeSelf.Text = "仅自己可见";
            this.btnDelSeeSelf.Location = new System.Drawing.Point(410, 8);
            this.btnDelSeeSelf.Size = new System.Drawing.Size(100, 27);
            this.btnDelSeeSelf.Click += new System.EventHandler(this.btnDelSeeSelf_Click);
            this.metroPanel1.Controls.Add(this.btnDelSeeSelf);
            // 
            // gvDouYinAwemeList
            // 
            this.gvDouYinAwemeList.Name = "gvDouYinAwemeList";
            this.gvDouYinAwemeList.Location = new System.Drawing.Point(20, 105);
            this.gvDouYinAwemeList.Size = new System.Drawing.Size(860, 440);
            this.gvDouYinAwemeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvDouYinAwemeList.ContextMenuStrip = this.AccountRightMenu;
            this.gvDouYinAwemeList.Columns.AddRange(new DataGridViewColumn[] { this.col_cover, this.col_url, this.col_comment, this.col_desc, this.col_digg, this.col_PlayCount, this.col_top, this.col_isDelete, this.col_isPrivate, this.col_id });
            this.gvDouYinAwemeList.CellContentClick += new DataGridViewCellEventHandler(this.gvDouYinAwemeList_CellContentClick);
            this.gvDouYinAwemeList.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvDouYinAwemeList_CellMouseClick);
            this.Controls.Add(this.gvDouYinAwemeList);
            // 
            // col_cover
            // 
            this.col_cover.Name = "col_cover";
            this.col_cover.HeaderText = "封面";
            // 
            // col_url
            // 
            this.col_url.Name = "col_url";
            this.col_url.HeaderText = "播放地址";
            // 
            // col_comment
            // 
            this.col_comment.Name = "col_comment";
            this.col_comment.HeaderText = "评论";
            // 
            // col_desc
            // 
            this.col_desc.Name = "col_desc";
            this.col_desc.HeaderText = "文案";
            // 
            // col_digg
            // 
            this.col_digg.Name = "col_digg";
            this.col_digg.HeaderText = "点赞";
            // 
            // col_PlayCount
            // 
            this.col_PlayCount.Name = "col_PlayCount";
            this.col_PlayCount.HeaderText = "播放量";
            // 
            // col_top
            // 
            this.col_top.Name = "col_top";
            this.col_top.HeaderText = "置顶";
            // 
            // col_isDelete
            // 
            this.col_isDelete.Name = "col_isDelete";
            this.col_isDelete.HeaderText = "已删除";
            // 
            // col_isPrivate
            // 
            this.col_isPrivate.Name = "col_isPrivate";
            this.col_isPrivate.HeaderText = "仅自己可见";
            // 
            // col_id
            // 
            this.col_id.Name = "col_id";
            this.col_id.HeaderText = "作品号";
            // 
            // AccountRightMenu
            // 
            this.AccountRightMenu.Name = "AccountRightMenu";
            this.AccountRightMenu.Items.AddRange(new ToolStripItem[] { this.is_private, this.is_del });
            // 
            // is_private
            // 
            this.is_private.Name = "is_private";
            this.is_private.Text = "仅自己可见";
            this.is_private.Click += new System.EventHandler(this.is_private_Click);
            // 
            // is_del
            // 
            this.is_del.Name = "is_del";
            this.is_del.Text = "删除";
            this.is_del.Click += new System.EventHandler(this.is_del_Click);
            // 
            // DouYinAwemeList
            // 
            this.Name = "DouYinAwemeList";
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Text = "作品管理";
            this.Shown += new System.EventHandler(this.DouYinAwemeList_Shown);
            this.ResumeLayout(false);
        }
    }
}
