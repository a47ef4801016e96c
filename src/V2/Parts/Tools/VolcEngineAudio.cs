/*
 * Lets the user choose a cloud text-to-speech voice and set volume, speed and pitch, and exposes
 * these choices as read-only properties. Two radio buttons switch between the emotion voice list
 * and the normal voice list. Their handlers set ttsEmotion and rebind the combo box to the
 * matching enum, so VoliceType knows which enum to cast the selected value to. On every visibility
 * change the panel first requires three stored credentials. It then loads the saved mode, numbers
 * and voice from application settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class VolcEngineAudio : BaseControls
    {
        /// <summary>
        /// Set only by the two radio handlers. It decides which enum VoliceType and the rebinding
        /// use, and it starts as false, which selects the normal list.
        /// </summary>
        private bool ttsEmotion; // tts 是否为情感模型

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialRadioButton radioTtsNormal;
        private MaterialSkin.Controls.MaterialRadioButton radioTtsEmotion;
        private MaterialSkin.Controls.MaterialTextBox2 txtPitch;
        private MaterialSkin.Controls.MaterialLabel materialLabel7;
        private MaterialSkin.Controls.MaterialTextBox2 txtSpeed;
        private MaterialSkin.Controls.MaterialLabel materialLabel6;
        private MaterialSkin.Controls.MaterialTextBox2 txtVolume;
        private MaterialSkin.Controls.MaterialLabel materialLabel10;
        private MaterialSkin.Controls.MaterialLabel materialLabel9;
        private MaterialSkin.Controls.MaterialLabel materialLabel8;
        private MaterialSkin.Controls.MaterialLabel materialLabel5;
        private MaterialSkin.Controls.MaterialLabel materialLabel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialComboBox cbbVoiceType;

        public bool Emotion
        {
            get { return this.ttsEmotion; }
        }

        /// <summary>
        /// Casts SelectedValue to the enum that matches ttsEmotion and returns the member name, not
        /// the description shown in the list. The cast only holds if the combo box was bound for
        /// the same mode.
        /// </summary>
        public string VoliceType
        {
            get
            {
                if (this.ttsEmotion)
                {
                    return ((TikTokHelper.Enums.VolcEngineVoiceType)this.cbbVoiceType.SelectedValue).ToString();
                }
                else
                {
                    return ((TikTokHelper.Enums.VolcEngineNormalVoiceType)this.cbbVoiceType.SelectedValue).ToString();
                }
            }
        }

        /// <summary>
        /// Volume, Speed and Pitch parse their text box on every read, using the current culture.
        /// Empty or non-numeric text throws FormatException at the caller.
        /// </summary>
        public double Volume
        {
            get { return double.Parse(this.txtVolume.Text); }
        }

        public double Speed
        {
            get { return double.Parse(this.txtSpeed.Text); }
        }

        public double Pitch
        {
            get { return double.Parse(this.txtPitch.Text); }
        }


        public VolcEngineAudio()
        {
            InitializeComponent();
            // Settings are reloaded on every visibility change, which includes hiding as well as
            // showing.
            this.VisibleChanged += new EventHandler(this.VolcEngineAudio_VisibleChanged);
        }

        /// <summary>
        /// Fills the combo box with one anonymous item per enum member. Key is the enum value that
        /// SelectedValue returns, and Value is the description text the user sees, so the visible
        /// list always follows tts_emotion.
        /// </summary>
        public void BindEnumToComboBox(ComboBox comboBox, bool tts_emotion)
        {
            if (tts_emotion)
            {
                var speeds = (Enums.VolcEngineVoiceType[])Enum.GetValues(typeof(Enums.VolcEngineVoiceType));
                comboBox.DataSource = Array.ConvertAll(speeds, d => new { Key = d, Value = GetEnumDescription(d) });
                comboBox.DisplayMember = "Value";
                comboBox.ValueMember = "Key";
            }
            else
            {
                var values = (Enums.VolcEngineNormalVoiceType[])Enum.GetValues(typeof(Enums.VolcEngineNormalVoiceType));
                comboBox.DataSource = Array.ConvertAll(values, d => new { Key = d, Value = GetEnumDescription(d) });
                comboBox.DisplayMember = "Value";
                comboBox.ValueMember = "Key";
            }

        }

        /// <summary>
        /// Returns the text of the first DescriptionAttribute on the enum field, or the member name
        /// when the field has none.
        /// </summary>
        private static string GetEnumDescription(Enum value)
        {
            string description = value.ToString();
            System.Reflection.FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0) description = attributes[0].Description;

            return description;
        }

        /// <summary>
        /// 初始化绑定控件
        /// </summary>
        private void VolcEngineAudio_VisibleChanged(object sender, EventArgs e)
        {
            // All three settings must be non-empty, otherwise the handler throws before any
            // control is touched.
            if (string.IsNullOrEmpty(Properties.Settings.Default.VolcEngineKeyId) || string.IsNullOrEmpty(Properties.Settings.Default.VolcEngineKeySecret) || string.IsNullOrEmpty(Properties.Settings.Default.VolcEngineAppid))
            {
                throw new Exception("火山引擎配置不正确，请重新检查，如果还有问题请联系客服~");
            }


            // 设置情感语音还是普通语音
            this.radioTtsEmotion.Checked = Properties.Settings.Default.VolcEngineTts == "emotion";
            // Checking a radio fires its CheckedChanged handler when the value changes, which sets
            // ttsEmotion and rebinds the list. If the stored mode is neither "emotion" nor
            // "normal", both radios end up unchecked and ttsEmotion keeps its previous value.
            this.radioTtsNormal.Checked = Properties.Settings.Default.VolcEngineTts == "normal";

            // Speed, pitch and volume are stored as strings and copied as they are; they are only
            // parsed when the properties are read.
            this.txtSpeed.Text = Properties.Settings.Default.VolcEngineSpeed;

            this.txtPitch.Text = Properties.Settings.Default.VolcEngineInglection;

            this.txtVolume.Text = Properties.Settings.Default.VolcEngineVolume;
            // Binds the list to ttsEmotion as it stands after the radio buttons were set above, before
            // the saved voice is selected so that rebinding does not reset it.
            this.BindEnumToComboBox(this.cbbVoiceType, this.ttsEmotion);
            if (Properties.Settings.Default.VolcEngineTts == "emotion")
            {
                // Enum.Parse throws ArgumentException when the stored voice name is not a member
                // of the chosen enum.
                this.cbbVoiceType.SelectedValue = (TikTokHelper.Enums.VolcEngineVoiceType)Enum.Parse(typeof(TikTokHelper.Enums.VolcEngineVoiceType), Properties.Settings.Default.VolcEngineVoiceType);
            }
            else
            {
                this.cbbVoiceType.SelectedValue = (TikTokHelper.Enums.VolcEngineNormalVoiceType)Enum.Parse(typeof(TikTokHelper.Enums.VolcEngineNormalVoiceType), Properties.Settings.Default.VolcEngineVoiceType);
            }

        }

        /// <summary>
        /// Both radio handlers act only for the button that becomes checked, so the partner's
        /// unchecked event changes nothing.
        /// </summary>
        private void radioTtsEmotion_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioTtsEmotion.Checked)
            {
                this.ttsEmotion = true;
                this.BindEnumToComboBox(this.cbbVoiceType, true);
            }
        }

        private void radioTtsNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioTtsNormal.Checked)
            {
                this.ttsEmotion = false;
                this.BindEnumToComboBox(this.cbbVoiceType, false);
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base class
        /// release the control.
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
