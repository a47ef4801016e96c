/*
 * A province and city picker backed by city data from TianGouHelper. Load wires the province
 * change handler and fills the province list. Choosing or assigning a province refills the city
 * list from that province's sub entries. The Id and Name properties both read the combo box text,
 * so the ids here are the displayed names.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys.Tuan;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public partial class AreaSelect : BaseControls
    {
        /// <summary>
        /// Set only in FillData during Load. BindCitys reads it, so setting PronviceId needs Load
        /// to have run first.
        /// </summary>
        TuanCityData datas;
        /// <summary>
        /// Assigning a value also rebuilds the city list for that name, which resets the city text.
        /// </summary>
        public string PronviceId {
            get { return comboxProvince.Text; }
            set {
                comboxProvince.Text = value;
                BindCitys(value);
            }
        }

        public string PronviceName {
            get { return comboxProvince.Text; }
        }

        public string CityId { 
            get { return comboxCitys.Text; }
            set { comboxCitys.Text = value; }
        }

        public string CityName
        {
            get { return comboxCitys.Text; }
        }

        /// <summary>
        /// 城市下拉框（门店页的城市选择即此框）
        /// </summary>
        public MaterialComboBox CityBox => comboxCitys;

        /// <summary>
        /// 按所选省份填好城市列表后触发
        /// </summary>
        public event Action CitysBound;
        public AreaSelect()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.AreaSelect_Load);
        }

        #region 方法
        private void ComboxProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picked = comboxProvince.Text;
            BindCitys(picked);
        }
        private void FillData()
        {
            datas = TianGouHelper.GetCitysData();
            comboxProvince.Items.Clear();
            datas.cityList.ForEach(p =>
            {
                comboxProvince.Items.Add(p.name);
            });
        }


        /// <summary>
        /// Takes the first province whose name matches exactly. If there is no match, or the
        /// province has no sub entries, the city box is left as it was. Otherwise its text becomes
        /// the prompt and it holds only cities with non-empty names.
        /// </summary>
        private void BindCitys(string province)
        {
            var toDisplayCitys = datas.cityList.Where(v => v.name == province).FirstOrDefault();
            if (null != toDisplayCitys && null != toDisplayCitys.sub)
            {
                comboxCitys.Text = "--请选择城市--";
                comboxCitys.Items.Clear();
                foreach (var c in toDisplayCitys.sub)
                {
                    if (!string.IsNullOrEmpty(c.name))
                    {
                        comboxCitys.Items.Add(c.name);
                    }
                }
                CitysBound?.Invoke();
            }
        }
        #endregion

        /// <summary>
        /// The handler is attached before the province items are added.
        /// </summary>
        private void AreaSelect_Load(object sender, EventArgs e)
        {
            this.comboxProvince.SelectedIndexChanged += new System.EventHandler(this.ComboxProvince_SelectedIndexChanged);
            this.FillData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private MaterialComboBox comboxProvince;
        private MaterialComboBox comboxCitys;
    }
}
