/*
 * 分页条：首页/上一页/下一页/尾页按钮与页码说明。页码从1开始；点按钮翻页后触发 EventPaging，
 * 代码里设置 PageIndex、TotalCount 只刷新显示，不触发事件。
 */
using MaterialSkin.Controls;
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public class XPages : UserControl
    {
        public delegate void EventPagingHandler(EventArgs e);

        /// <summary>
        /// 翻页事件
        /// </summary>
        public event EventPagingHandler EventPaging;

        /// <summary>
        /// Never below 1, because the PageIndex setter clamps it.
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// Never negative, because the TotalCount setter clamps it at 0.
        /// </summary>
        private int totalCount;
        private readonly MaterialLabel labInfo;

        public XPages()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            // Each button gets a function that computes its target page when clicked, so 上一页 and
            // 下一页 work from the page current at that moment.
            panel.Controls.Add(PageButton("首页", () => 1));
            panel.Controls.Add(PageButton("上一页", () => PageIndex - 1));
            panel.Controls.Add(PageButton("下一页", () => PageIndex + 1));
            panel.Controls.Add(PageButton("尾页", () => PageCount));
            labInfo = new MaterialLabel { Name = "labInfo", AutoSize = true, Margin = new Padding(10, 12, 3, 0) };
            panel.Controls.Add(labInfo);
            this.Controls.Add(panel);
            this.Height = 42;
            ShowInfo();
        }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; } = 20;

        /// <summary>
        /// 当前页码，从1开始
        /// </summary>
        public int PageIndex
        {
            get => pageIndex;
            set
            {
                // Values below 1 become 1; nothing caps the value here, so code can set a page
                // beyond PageCount.
                pageIndex = Math.Max(1, value);
                ShowInfo();
            }
        }

        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount
        {
            get => totalCount;
            set
            {
                totalCount = Math.Max(0, value);
                ShowInfo();
            }
        }

        /// <summary>
        /// 当前页码（同 PageIndex）
        /// </summary>
        public int XIndex { get => PageIndex; set => PageIndex = value; }

        /// <summary>
        /// Read-only alias of PageIndex.
        /// </summary>
        public int XPage => PageIndex;

        /// <summary>
        /// 每页条数（同 PageSize）
        /// </summary>
        public int XPerSize => PageSize;

        /// <summary>
        /// Ceiling division with at least one page: 45 rows at 20 per page give (45+19)/20 = 3, and
        /// 0 rows give 1; PageSize 0 throws DivideByZeroException.
        /// </summary>
        public int PageCount => Math.Max(1, (TotalCount + PageSize - 1) / PageSize);

        /// <summary>
        /// 翻页事件 (当前页, 本页第一条的序号)，与 EventPaging 一起触发
        /// </summary>
        public event Action<int, int> PageChanged;

        /// <summary>
        /// 同一个分页条（快手/视频号账号页按此名调用）
        /// </summary>
        public XPages DataList => this;

        /// <summary>
        /// 设置每页条数与页码、总条数（sizes 为可选的每页条数）
        /// </summary>
        public void InitPage(int[] sizes, int pageSize, int pageCount, int pageIndex, int totalCount)
        {
            // Each setter refreshes the label, and none of them raises EventPaging or PageChanged.
            PageSize = pageSize;
            TotalCount = totalCount;
            PageIndex = pageIndex;
        }

        private MaterialButton PageButton(string text, Func<int> target)
        {
            var button = new MaterialButton { Text = text, AutoSize = true, Type = MaterialButton.MaterialButtonType.Text };
            button.Click += (s, e) =>
            {
                // The target is clamped to 1..PageCount: on page 1 of 3, 上一页 gives 0, which
                // becomes 1; on page 3, 下一页 gives 4, which becomes 3.
                var index = Math.Min(Math.Max(1, target()), PageCount);
                // When the page does not change, clicking does not raise the events, e.g. 首页 on
                // page 1.
                if (index == PageIndex) return;
                PageIndex = index;
                // EventPaging fires before PageChanged, and both fire after PageIndex is updated.
                EventPaging?.Invoke(EventArgs.Empty);
                // The second argument is the zero-based offset of the page's first row: page 3
                // with PageSize 20 gives 40.
                PageChanged?.Invoke(PageIndex, (PageIndex - 1) * PageSize);
            };
            return button;
        }

        private void ShowInfo()
        {
            // The PageIndex and TotalCount setters call this; changing PageSize alone does not
            // refresh the text.
            if (labInfo != null) labInfo.Text = $"第{PageIndex}/{PageCount}页 共{TotalCount}条 每页{PageSize}条";
        }
    }
}
