/*
 * A subtitle style panel that collects font, size, text colour, border colour and border flag,
 * screen position and wrap width, and turns them into a comma-separated style string through
 * ForceStyle. Position is held by four radio buttons that map to the codes "1", "2", "3" and "5".
 * The two colours live as the BackColor of a panel and of a button and are converted to and from
 * HTML colour strings. Font names come from the installed font families when the control loads,
 * and an owner-draw handler draws each name in its own typeface. Font name and border colour
 * changes are written to application settings and saved at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class VolcEngineAudioToSrt : BaseControls
    {
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialLabel materialLabel16;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialComboBox cbbFonts;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialComboBox cbbFontSize;
        private MaterialSkin.Controls.MaterialButton btnBorderColor;
        private System.Windows.Forms.Label labBorderColor;
        private MaterialSkin.Controls.MaterialCheckbox chkDisplayBorder;
        private MaterialSkin.Controls.MaterialRadioButton radTop;
        private MaterialSkin.Controls.MaterialRadioButton radMiddle;
        private MaterialSkin.Controls.MaterialRadioButton radUnder;
        private MaterialSkin.Controls.MaterialRadioButton radBottom;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private System.Windows.Forms.NumericUpDown numericWrap;
        private System.Windows.Forms.Panel LabForceColor;

        /// <summary>
        /// The getter checks Top, Middle and Under in that order and returns "3" when none of them
        /// is checked, so Bottom and no selection give the same code. The setter sends any other
        /// code, null included, to Bottom.
        /// </summary>
        public string SrtPos
        {
            get
            {
                if (this.radTop.Checked)
                {
                    return "2";
                }

                if (this.radMiddle.Checked)
                {
                    return "5";
                }

                if (this.radUnder.Checked)
                {
                    return "1";
                }

                return "3";
            }
            set
            {
                switch (value)
                {
                    case "1":
                        this.radUnder.Checked = true;
                        break;
                    case "2":
                        this.radTop.Checked = true;
                        break;
                    case "5":
                        this.radMiddle.Checked = true;
                        break;
                    default:
                        this.radBottom.Checked = true;
                        break;
                }
            }
        }

        public string SrtColor
        {
            // Returns an HTML string such as "#FF8000" for the panel colour, or a colour name for
            // named colours.
            get => ColorTranslator.ToHtml(this.LabForceColor.BackColor);
            set => this.LabForceColor.BackColor = ColorTranslator.FromHtml(value);
        }

        private string FontName
        {
            // The ?? fallbacks here and for FontSize apply only to null; empty text is returned
            // unchanged.
            get => this.cbbFonts.Text ?? "Arial";
            set => this.cbbFonts.Text = value;
        }

        private string FontSize
        {
            get => this.cbbFontSize.Text ?? "20";
            set => this.cbbFontSize.Text = value;
        }

        private bool DisplayBorder
        {
            get => this.chkDisplayBorder.Checked;
            set => this.chkDisplayBorder.Checked = value;
        }

        private string BorderColor
        {
            get => ColorTranslator.ToHtml(this.btnBorderColor.BackColor);
            set => this.btnBorderColor.BackColor = ColorTranslator.FromHtml(value);
        }

        public string ForceStyle
        {
            get
            {
                // Writes each colour as "&HBBGGRR" from its blue, green and red components.
                // For example, "#FF8000" becomes "&H0080FF".
                var Primarycolour = $"&H{this.LabForceColor.BackColor.B:X2}{this.LabForceColor.BackColor.G:X2}{this.LabForceColor.BackColor.R:X2}";
                var BorderColor = $"&H{this.btnBorderColor.BackColor.B:X2}{this.btnBorderColor.BackColor.G:X2}{this.btnBorderColor.BackColor.R:X2}";

                // A checked border gives BorderStyle 3 and an unchecked one gives 1. Outline and
                // the three margins are fixed values in the string below.
                var borderStyle = this.DisplayBorder ? "3" : "1";
                // Example with Arial, size 20, text "#FFFFFF", border "#000000", border off and
                // Bottom position:
                // "FontName=Arial,Fontsize=20,PrimaryColour=&HFFFFFF,Outline=1,BorderStyle=1,Alignment=3,Outlinecolour=&H000000,MarginV=20,MarginL=20,MarginR=20".
                var res = $"FontName={this.FontName},Fontsize={this.FontSize},PrimaryColour={Primarycolour},Outline=1,BorderStyle={borderStyle},Alignment={this.SrtPos},Outlinecolour={BorderColor},MarginV=20,MarginL=20,MarginR=20";

                return res;
            }
        }

        /// <summary>
        /// Converts the decimal Value through its string form. int.Parse throws if that string has
        /// a fractional part, so this relies on the control holding whole numbers.
        /// </summary>
        public int Warp
        {
            get
            {
                return int.Parse(this.numericWrap.Value.ToString());
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its
                // Minimum..Maximum range.
                this.numericWrap.Value = value;
            }
        }

        public VolcEngineAudioToSrt()
        {
            InitializeComponent();

            this.VisibleChanged += new EventHandler(this.AliyunAudioToSrt_VisibleChanged);
        }

        /// <summary>
        /// Picks the subtitle text colour. Cancelling leaves the colour unchanged, and the choice
        /// is not written to settings.
        /// </summary>
        private void materialButton1_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog()
                == DialogResult.OK)
            {
                this.LabForceColor.BackColor = this.colorDialog1.Color;
            }
        }

        private void AliyunAudioToSrt_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Owner-draw handler. Index -1 means no item and is skipped; every other item is drawn in
        /// black over its bounds, in a 10-point font of the family it names.
        /// </summary>
        private void cbbFonts_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)//绘制字体名称
        {
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();
            using (Font font = new Font(((ComboBox)sender).Items[e.Index].ToString(), 10, FontStyle.Regular))
            {
                e.Graphics.DrawString(this.cbbFonts.Items[e.Index].ToString(), font, Brushes.Black, e.Bounds);
            }
        }

        /// <summary>
        /// Stores the font name and saves only when the combo box text is non-empty, so clearing
        /// the box keeps the previously saved font.
        /// </summary>
        private void cbbFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is null)
            {
                return;
            }

            ComboBox comboBoxTemp = sender as ComboBox;

            if (comboBoxTemp.Text != "")
            {
                Properties.Settings.Default.VolcEngineFontName = this.FontName;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Stores the size and saves whenever the label text differs, ignoring case, from "大小："
        /// followed by the size.
        /// </summary>
        private void cbbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is null)
            {
                return;
            }

            ComboBox comboBoxTemp = sender as ComboBox;

            if (string.Compare(this.materialLabel1.Text, "大小：" + this.FontSize, true) != 0)
            {
                Properties.Settings.Default.VolcEngineFontSize = this.FontSize;
                Properties.Settings.Default.Save();
            }
        }

        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            // Opens the dialog on the current border colour. Only an OK result recolours the
            // button and saves the colour as an HTML string.
            this.colorDialog1.Color = ColorTranslator.FromHtml(this.BorderColor);

            if (this.colorDialog1.ShowDialog()
                == DialogResult.OK)
            {
                this.btnBorderColor.BackColor = this.colorDialog1.Color;

                Properties.Settings.Default.VolcEngineBorderColor = this.BorderColor;
                Properties.Settings.Default.Save();
            }
        }

        private void chkDisplayBorder_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is null)
            {
                return;
            }

            MaterialSkin.Controls.MaterialCheckbox chk = sender as MaterialSkin.Controls.MaterialCheckbox;

            if (chk.Checked != Properties.Settings.Default.VolcEngineDisplayBorder)
            {
                Properties.Settings.Default.VolcEngineDisplayBorder = this.DisplayBorder;
                Properties.Settings.Default.Save();
            }
        }

        private void radTop_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is null)
            {
                return;
            }

            MaterialSkin.Controls.MaterialRadioButton chk = sender as MaterialSkin.Controls.MaterialRadioButton;

            if (chk.Checked)
            {
            }
        }

        private void radMiddle_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is null)
            {
                return;
            }

            MaterialSkin.Controls.MaterialRadioButton chk = sender as MaterialSkin.Controls.MaterialRadioButton;

            if (chk.Checked)
            {
            }
        }

        private void radUnder_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is null)
            {
                return;
            }

            MaterialSkin.Controls.MaterialRadioButton chk = sender as MaterialSkin.Controls.MaterialRadioButton;

            if (chk.Checked)
            {
            }
        }

        private void radBottom_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is null)
            {
                return;
            }

            MaterialSkin.Controls.MaterialRadioButton chk = sender as MaterialSkin.Controls.MaterialRadioButton;

            if (chk.Checked)
            {
            }
        }

        /// <summary>
        /// Adds every installed font family name to cbbFonts each time Load fires; Refresh only
        /// repaints the control.
        /// </summary>
        private void VolcEngineAudioToSrt_Load(object sender, EventArgs e)
        {
            foreach (FontFamily f in System.Drawing.FontFamily.Families)
            {
                this.cbbFonts.Items.Add(f.Name);
            }
            this.cbbFonts.Refresh();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
