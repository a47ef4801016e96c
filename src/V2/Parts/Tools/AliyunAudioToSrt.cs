/*
 * A subtitle style panel that also has a switch for adding subtitles automatically. It builds the
 * same style string from font, size, text colour, border colour, border flag and position. Font
 * names are filled in once by the constructor. On each visibility change, if auto subtitles are
 * on, it checks the three stored credentials and keeps opening ConfigAliyun until they are filled
 * or the dialog is cancelled. It then restores the switch, font, size and border settings. Font
 * name, size and border colour are saved to settings as soon as they change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class AliyunAudioToSrt : BaseControls
    {
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialLabel materialLabel16;
        private MaterialSkin.Controls.MaterialCheckbox chkAutoSrt;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label1;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialComboBox cbbFonts;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private MaterialSkin.Controls.MaterialComboBox cbbFontSize;
        private MaterialSkin.Controls.MaterialButton btnBorderColor;
        private System.Windows.Forms.Label label2;
        private MaterialSkin.Controls.MaterialCheckbox chkDisplayBorder;
        private MaterialSkin.Controls.MaterialRadioButton radTop;
        private MaterialSkin.Controls.MaterialRadioButton radMiddle;
        private MaterialSkin.Controls.MaterialRadioButton radUnder;
        private MaterialSkin.Controls.MaterialRadioButton radBottom;

        /// <summary>
        /// Reads and writes the checkbox directly. Switching it from false to true fires
        /// chkAutoSrt_CheckedChanged, which runs the credential check.
        /// </summary>
        public bool AutoAddSrt
        {
            get => this.chkAutoSrt.Checked;
            set => this.chkAutoSrt.Checked = value;
        }

        /// <summary>
        /// Uses the same position codes as the other subtitle panel: Top "2", Middle "5", Under
        /// "1", and "3" for Bottom or no selection. The setter sends any unknown code, null
        /// included, to Bottom.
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
            // The text colour is held in label1's BackColor. ForceStyle cuts the HTML string at
            // fixed offsets, so the string must have at least seven characters: the colour is
            // taken by its ARGB value, so a known colour gives "#000000", not its name "Black".
            get => ColorTranslator.ToHtml(Color.FromArgb(this.label1.BackColor.ToArgb()));
            set => this.label1.BackColor = ColorTranslator.FromHtml(value);
        }

        private string FontName
        {
            // Null falls back to "Arial" here and to "20" for the size, but empty text is returned
            // as it is.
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
            get => ColorTranslator.ToHtml(Color.FromArgb(this.btnBorderColor.BackColor.ToArgb()));
            set => this.btnBorderColor.BackColor = ColorTranslator.FromHtml(value);
        }

        public string ForceStyle
        {
            get
            {
                // Turns "#RRGGBB" into "&HBBGGRR". For example, a border of "#102030" gives
                // "&H302010".
                var Primarycolour = $"&H{this.SrtColor.Substring(5,2)}{this.SrtColor.Substring(3, 2)}{this.SrtColor.Substring(1, 2)}";
                var BorderColor = $"&H{this.BorderColor.Substring(5,2)}{this.BorderColor.Substring(3, 2)}{this.BorderColor.Substring(1, 2)}";

                var borderStyle = this.DisplayBorder ? "3" : "1";
                // With SrtColor "#FF8000", border "#102030", font "Arial", size "24", border on
                // and Top position, the result starts
                // "FontName=Arial,Fontsize=24,PrimaryColour=&H0080FF,Outline=1,BorderStyle=3,Alignment=2,Outlinecolour=&H302010"
                // and ends with the three fixed margins of 20.
                var res = $"FontName={this.FontName},Fontsize={this.FontSize},PrimaryColour={Primarycolour},Outline=1,BorderStyle={borderStyle},Alignment={this.SrtPos},Outlinecolour={BorderColor},MarginV=20,MarginL=20,MarginR=20";

                return res;
            }
        }

        public AliyunAudioToSrt()
        {
            InitializeComponent();

            // Filling the names here means the list exists before VisibleChanged assigns the saved
            // font.
            this.cbbFonts.Items.AddRange(FontFamily.Families.Select(f => f.Name).ToArray());

            this.VisibleChanged += new EventHandler(this.AliyunAudioToSrt_VisibleChanged);
        }

        /// <summary>
        /// Picks the subtitle text colour. Cancel keeps the current colour, and the choice is not
        /// stored in settings.
        /// </summary>
        private void materialButton1_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog()
                == DialogResult.OK)
            {
                this.label1.BackColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// Only a change to checked runs the credential check; unchecking never prompts.
        /// </summary>
        private void chkAutoSrt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutoSrt.Checked)
            {
                this.checkAliyunConfig();
            }
        }

        /// <summary>
        /// Recursive: after each OK the check runs again, so the dialog reopens until all three
        /// settings are non-empty. Cancel or any other result ends the loop and leaves the switch
        /// on even if values are still missing. Each dialog is disposed once the nested check
        /// returns.
        /// </summary>
        private void checkAliyunConfig()
        {
            if (this.chkAutoSrt.Checked && (string.IsNullOrEmpty(Properties.Settings.Default.AliyunKeyId) || string.IsNullOrEmpty(Properties.Settings.Default.AliyunKeySecret) || string.IsNullOrEmpty(Properties.Settings.Default.AliyunAppKey)))
            {
                using (ConfigAliyun cfgAliyun = new ConfigAliyun())
                {
                    if (cfgAliyun.ShowDialog() == DialogResult.OK)
                    {
                        this.checkAliyunConfig();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the check against the switch as it currently stands, then loads the stored switch
        /// state. If loading turns the switch on, the checked handler runs the check a second time.
        /// </summary>
        private void AliyunAudioToSrt_VisibleChanged(object sender, EventArgs e)
        {
            this.checkAliyunConfig();

            this.chkAutoSrt.Checked = Properties.Settings.Default.AliyunAutoSrt;

            this.FontName = Properties.Settings.Default.AliyunFontName;
            this.FontSize = Properties.Settings.Default.AliyunSrtFontSize;

            this.DisplayBorder = Properties.Settings.Default.AliyunDisplayBorder;
            this.BorderColor = Properties.Settings.Default.AliyunBorderColor;
        }

        /// <summary>
        /// Writes and saves the font name only for non-empty text, so an empty box never overwrites
        /// the stored font.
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
                Properties.Settings.Default.AliyunFontName = this.FontName;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Stores and saves the size unless the label already reads "大小：" followed by that size,
        /// compared without regard to case.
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
                Properties.Settings.Default.AliyunSrtFontSize = this.FontSize;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Opens the dialog on the current border colour. Only an OK result recolours the button
        /// and saves the HTML string to settings.
        /// </summary>
        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = ColorTranslator.FromHtml(this.BorderColor);

            if (this.colorDialog1.ShowDialog()
                == DialogResult.OK)
            {
                this.btnBorderColor.BackColor = this.colorDialog1.Color;

                Properties.Settings.Default.AliyunBorderColor = this.BorderColor;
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

            if (chk.Checked != Properties.Settings.Default.AliyunDisplayBorder)
            {
                Properties.Settings.Default.AliyunDisplayBorder = this.DisplayBorder;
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
