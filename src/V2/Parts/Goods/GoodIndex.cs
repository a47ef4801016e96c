/*
 * Browses the product catalogue. Load selects newest-first sorting and requests the categories,
 * turns each one into a Chip tagged with its ID, then loads an unfiltered first page. Clicking a
 * chip, or the sort button with catId 0, reads the sort controls and the optional price range and
 * requests page one again, ten items per page; the pager asks for its page with the same conditions.
 * Replies go to requestFinish on the UI thread.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Parts.Goods
{
    public partial class GoodIndex : BaseControls
    {
        private readonly TKSDK.JobHelper.QueueManager manager;
        private List<CategoryEntity> catList;
        private XPageResponse goodsList;
        private Action pageQuery;

        public bool ShowSelectButton { get; set; }

        /// <summary>
        /// ShowSelectButton 时点选了一个商品
        /// </summary>
        public event Action<Newtonsoft.Json.Linq.JObject> GoodSelected;
        public GoodIndex()
        {
            InitializeComponent();

            this.Load += GoodIndex_Load;
        }

        private void GoodIndex_Load(object sender, EventArgs e)
        {
            sort_New.Checked = true;
            LoadCategoryData();
        }
        private void LoadCategoryData()
        {
            var cost = TKSDK.BaseHttpRequest.Instance.CategoryIndex();
            cost.ContinueWith(t => taskConfig(t.Result), TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void taskConfig(List<CategoryEntity> index)
        {
            // Clearing first keeps repeated loads from stacking duplicate chips.
            this.panel_Cat.Controls.Clear();
            this.catList = index;
            catList.ForEach(cat =>
            {
                var chip = new Chip();
                chip.Text = cat.CatName;
                chip.Tag = cat.CatId;
                chip.Click += cat_Click;
                this.panel_Cat.Controls.Add(chip);
            });
            LoadProdcut();
        }
        private void cat_Click(object sender, EventArgs e)
        {
            int _catId = int.Parse(((Chip)sender).Tag.ToString());
            int sort = 0;
            // Sort code is 0 when sort_New is checked; otherwise it is 2 for the first
            // sales-volume entry and 3 for any other. For example, sort_Rate checked with the
            // combo at index 1 gives 3.
            if (sort_New.Checked)
            {
                sort = 0;
            }
            else
            {
                if (this.combox__Sort_SalesVolume.SelectedIndex == 0)
                {
                    sort = 2;
                }
                else
                {
                    sort = 3;
                }
            }
            int XDC = 0;
            decimal yufuK = 0;
            decimal minYufuK = 0;
            decimal maxYufuK = 0;
            if (combox_Sort_Price.SelectedIndex > 0)
            {
                decimal beginp = 0;
                decimal endP = 0;
                // Text that does not parse leaves the value at 0.
                decimal.TryParse(txtBeginPrice.Text, out beginp);
                decimal.TryParse(txtEndPrice.Text, out endP);
                // Only negative values and a range of 0 to 0 are rejected; begin 10 with an empty
                // end passes as min 10 and max 0.
                if (beginp < 0 || endP < 0 || (beginp == 0 && endP == 0))
                {
                    ToastNotification.Notify("价格筛选：请输入有效范围");
                    return;
                }
                XDC = 9;
                minYufuK = beginp;
                maxYufuK = endP;
            }
            // yufuK is never changed here, so priceDis always goes out as 0.
            this.xPages1.PageIndex = 1;
            LoadProdcut(_catId, sort, XDC, yufuK, minYufuK, maxYufuK);
        }

        private void LoadProdcut(int catId = 0, int sortType = 0, int staticsTotal = 0, decimal priceDis = 0, decimal minPriceDis = 0, decimal maxPriceDis = 0)
        {
            // The grid is emptied before the request, so old products disappear while the new page
            // loads; current is the pager's page, and paging repeats these conditions.
            this.panel_Goods.Controls.Clear();
            pageQuery = () => LoadProdcut(catId, sortType, staticsTotal, priceDis, minPriceDis, maxPriceDis);

            int current = this.xPages1.PageIndex;
            var cost = TKSDK.BaseHttpRequest.Instance.GoodsList(catId, sortType, staticsTotal, priceDis, minPriceDis, maxPriceDis, 10, current);
            cost.ContinueWith(t => requestFinish(t), TaskScheduler.FromCurrentSynchronizationContext());
        }
        private void requestFinish(Task<XPageResponse> t)
        {
            // 显示本页商品，分页条显示总数
            this.goodsList = t.Result;
            this.xPages1.TotalCount = goodsList.TotalCount;
            foreach (var item in goodsList.Data)
            {
                var good = (Newtonsoft.Json.Linq.JObject)item;
                var label = new MaterialLabel { AutoSize = true, Name = "good_" + good["ID"], Text = $"{good["Title"]}  ￥{good["Price"]}", Tag = good };
                if (ShowSelectButton)
                {
                    label.Click += (s, e) => GoodSelected?.Invoke(good);
                }
                else
                {
                    // 点击商品打开商品详情
                    label.Click += (s, e) => new V2.Forms.Goods.GoodsDetail { PID = good["ID"].ToString() }.Show();
                }
                this.panel_Goods.Controls.Add(label);
            }
        }
        private void XPages1_EventPaging(EventArgs e)
        {
            pageQuery?.Invoke();
        }
        private void btnSort_Click(object sender, EventArgs e)
        {
            cat_Click(new Chip() { Tag = 0 }, new EventArgs());
        }
    }
}
