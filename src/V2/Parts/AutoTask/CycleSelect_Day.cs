/*
 * A daily schedule picker made of a grid of hour checkboxes and a minute box. Hours is exchanged
 * as a comma-separated string of hour numbers, each taken from a checkbox's Name. Minutes is the
 * text of the minute box, capped at 60 as it is typed. TaskDateTime is a plain property with no
 * behaviour here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.DataMehtodHelper;
using TikTokHelper.V2.Kits;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class CycleSelect_Day : BaseControls
    {
        public string TaskDateTime { get; set; }

        /// <summary>
        /// Both directions scan the checkboxes every time; nothing is cached.
        /// </summary>
        public string Hours
        {
            get { return GetCheckHours(); }
            set { SetCheckHours(value); }
        }
        public string Minutes
        {
            get { return txtMinture.Text; }
            set { txtMinture.Text = value; }
        }

        public CycleSelect_Day()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.CycleSelect_Day_Load);
        }


        #region Methods
        /// <summary>
        /// Every MaterialCheckbox directly inside tableLayoutPanel_Hours must have a Name that
        /// parses as an integer, or Convert.ToInt32 throws. Checked boxes are read in Controls
        /// order, not sorted, and leading zeros are lost in the parse. Boxes named 8 and 15 give
        /// "8,15" or "15,8" depending on that order; no checked boxes give an empty string.
        /// </summary>
        private string GetCheckHours()
        {
            var lists = tableLayoutPanel_Hours.Controls.OfType<MaterialSkin.Controls.MaterialCheckbox>();
            var ints = new List<int>();
            ints.AddRange(lists.Where(v => v.Checked == true).Select(v => Convert.ToInt32(v.Name)));
            return string.Join(",", ints);
        }
        /// <summary>
        /// Null is treated as empty, which splits into one empty entry and so unchecks every box.
        /// Each box's parsed number, as text, is compared exactly with the entries. For example,
        /// "3,15" checks the boxes numbered 3 and 15 and unchecks the rest, while "03" or " 3"
        /// matches nothing.
        /// </summary>
        private void SetCheckHours(string v)
        {
            var hourList = (v ?? "").Split(',');
            var lists = tableLayoutPanel_Hours.Controls.OfType<MaterialSkin.Controls.MaterialCheckbox>();
            var ints = lists.Select(x => Convert.ToInt32(x.Name));
            foreach (var c in ints)
            {
                if (hourList.Contains(c.ToString()))
                {
                    var ctrl = tableLayoutPanel_Hours.Controls.OfType<MaterialSkin.Controls.MaterialCheckbox>().Where(n => n.Name == c.ToString()).FirstOrDefault();
                    ctrl.Checked = true;
                }
                else
                {
                    var ctrl = tableLayoutPanel_Hours.Controls.OfType<MaterialSkin.Controls.MaterialCheckbox>().Where(n => n.Name == c.ToString()).FirstOrDefault();
                    ctrl.Checked = false;

                }
            }
        }
        #endregion

        #region Form Events
        private void CycleSelect_Day_Load(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Any value above 60 becomes 60, and the text is rewritten as the string form of the
        /// parsed number. So 75 becomes 60, and 60 itself is allowed. Setting Text inside the
        /// handler can raise it again, and that second pass finds the value already in range.
        /// </summary>
        private void txtMinture_TextChanged(object sender, EventArgs e)
        {
            var v = txtMinture.Text.GetIntValue() > 60 ? 60 : txtMinture.Text.GetIntValue();
            txtMinture.Text = v.ToString();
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
        private MaterialSkin.Controls.MaterialTextBox2 txtMinture;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private TableLayoutPanel tableLayoutPanel_Hours;
        private MaterialSkin.Controls.MaterialCheckbox H_01;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox23;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox22;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox21;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox20;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox19;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox18;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox17;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox16;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox15;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox14;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox13;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox12;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox11;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox10;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox9;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox8;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox7;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox6;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox5;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox4;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox3;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox2;
        private MaterialSkin.Controls.MaterialCheckbox materialCheckbox1;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
    }
}
