/*
 * Base window built on MaterialSkin's MaterialForm. Every derived form opens centered on screen,
 * because the constructor sets StartPosition after designer initialization. Any owned components
 * are disposed with the form.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using System.Windows.Forms;

namespace TikTokHelper.V2
{
    public class BaseForm : MaterialForm
    {
        private System.ComponentModel.IContainer components = null;

        public BaseForm()
        {
            InitializeComponent();
            
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 窗体数据需要刷新时调用
        /// </summary>
        public System.Action OnDataGridViewRefresh { get; set; }

        /// <summary>
        /// 加载状态：1 加载完成，2 结束并关闭窗体
        /// </summary>
        public void loadingData(int state)
        {
            if (state == 2 && !this.IsDisposed) this.BeginInvoke(new System.Action(this.Close));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.Name = "BaseForm";
            this.ResumeLayout(false);
        }
    }
}
