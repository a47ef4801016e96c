/*
 * 快手发布任务的位置：是否添加位置，以及选中的位置。
 */
using System.Windows.Forms;
using TikTokHelper.V2.Parts.Tasks;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public class KSVideoPoi : BaseControls
    {
        private CheckBox chkPoi;
        private Label labPoiName;
        private KsVideoPoiModel _selPoiData;

        /// <summary>
        /// 选中的位置
        /// </summary>
        public KsVideoPoiModel selPoiData
        {
            get { return _selPoiData; }
            set
            {
                _selPoiData = value;
                // Setting null clears the label.
                labPoiName.Text = value?.Name ?? string.Empty;
            }
        }

        public KSVideoPoi()
        {
            this.chkPoi = new CheckBox { Name = "chkPoi", Text = "添加位置", AutoSize = true, Dock = DockStyle.Left };
            this.labPoiName = new Label { Name = "labPoiName", AutoSize = true, Dock = DockStyle.Left };
            this.Controls.Add(this.labPoiName);
            // Added after the label, so with both docked left the checkbox takes the leftmost
            // place and the label follows it.
            this.Controls.Add(this.chkPoi);
            this.Name = "KSVideoPoi";
        }

        /// <summary>
        /// 是否添加位置
        /// </summary>
        public void SetValue(bool value)
        {
            // Sets only the checkbox; the selected location is left unchanged.
            chkPoi.Checked = value;
        }
    }
}
