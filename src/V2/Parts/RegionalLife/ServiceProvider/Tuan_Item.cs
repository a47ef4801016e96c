/*
 * Displays one group-buy item. The picture path and item name are held in plain fields, while
 * source, prices and discount are read from and written straight to the control's text boxes, so
 * those values exist only as text.
 */
using System;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public partial class Tuan_Item : BaseControls
    {
        /// <summary>
        ///图片路径
        /// </summary>
        string _pic;

        /// <summary>
        ///团商品名称
        /// </summary>
        string _tuanName;
        public Tuan_Item()
        {
            InitializeComponent();
            this.IsDesignMode = this.InternalDesignMode(this.GetType());          
        }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string Pic
        {
            get => _pic;
            set => _pic = value;
        }

        public string TuanName 
        {
            get => _tuanName;
            set => _tuanName = value;
        }

        /// <summary>
        /// 来源
        /// </summary>
        public string FromTeam 
        {
            get { return this.txtTeam.Text; }
            set { this.txtTeam.Text = value; }
        }

        /// <summary>
        /// 现价
        /// </summary>
        public double Price
        {
            // Reads the price by parsing the text box with the current culture; empty or
            // non-numeric text throws FormatException.
            get { return double.Parse(this.txtPrice.Text); }
            // Also written with the current culture, so a value set here parses back under that
            // culture: 19.9 becomes "19.9" and reads back as 19.9.
            set { this.txtPrice.Text=value.ToString(); }
        }

        /// <summary>
        /// 原价
        /// </summary>
        public double Origin_Price
        {
            get { return double.Parse(this.txtOrigin_price.Text); }
            set { this.txtOrigin_price.Text = value.ToString(); }
        }

        /// <summary>
        /// 折扣
        /// </summary>
        public string Discount
        {
            get { return this.txtDiscount_info.Text; }
            set { this.txtDiscount_info.Text=value; }
        }

        private void Tuan_Item_Load(object sender, EventArgs e)
        {
          
        }
    }
}
