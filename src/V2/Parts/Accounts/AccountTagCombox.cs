/*
 * 账号标签下拉框：Views 为选项列表，displayMember/valueField 为显示与取值的字段名。
 */
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Parts.Accounts
{
    public class AccountTagCombox : MaterialComboBox
    {
        public AccountTagCombox()
        {
            // The list only allows choosing from its items; no free text can be typed.
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Setting the list binds it as the data source; displayMember and valueField name the
        /// fields shown and returned.
        /// </summary>
        public object Views
        {
            get => this.DataSource;
            set => this.DataSource = value;
        }

        public string displayMember
        {
            get => this.DisplayMember;
            set => this.DisplayMember = value;
        }

        public string valueField
        {
            get => this.ValueMember;
            set => this.ValueMember = value;
        }
    }
}
