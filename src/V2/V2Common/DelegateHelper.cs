/*
 * Lets background threads change Windows Forms controls without touching them off the UI thread.
 * Each method wraps its change in a delegate and checks InvokeRequired on the owning form. If a
 * thread switch is needed, it marshals the delegate through Form.Invoke, which blocks the caller
 * until the UI thread has run it. Otherwise it runs the delegate at once. The form argument only
 * decides the thread; the control passed in is the one changed, so it should share that form's UI
 * thread.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace TikTokHelper.V2.V2Common
{
    /// <summary>
    /// C#中线程更新UI显示的3种方法
    /// </summary>
    public class DelegateHelper
    {
        #region 跨线程更新ButtonControl状态

        /// <summary>
        /// 跨线程更新ButtonControl状态，禁用或者启用
        /// </summary>
        /// <param name="form">当前窗体</param>
        /// <param name="control">控件</param>
        /// <param name="enable">true启用</param>
        public static void EnableButton(Form _form, Control _control, bool _enable)
        {
            // The delegate takes the flag as an argument so one body serves both the marshalled
            // and the direct call.
            Action<bool> act = (enable) =>
            {
                _control.Enabled = enable;
            };

            // Windows Forms throws InvalidOperationException on cross-thread control access while
            // illegal-call checking is on, so the change is routed through the form whenever the
            // caller is not its UI thread.
            if (_form.InvokeRequired)
                _form.Invoke(act, _enable);
            else
                act(_enable);
        }

        #endregion

        #region 跨线程更新Control的Text

        /// <summary>
        /// 跨线程更新指定Control控件内容
        /// </summary>
        /// <param name="form">当前窗体</param>
        /// <param name="control">Control控件</param>
        /// <param name="text">需要更新的内容</param>
        public static void SetControlText(Form _form, Control _control, string _text)
        {
            Action<string> act = (text) => { _control.Text = text; };

            if (_form.InvokeRequired)
                _form.Invoke(act, _text);
            else
                act(_text);
        }

        #endregion

        #region 跨线程设置ListView中某一行内容

        /// <summary>
        /// 跨线程插入控件数据
        /// </summary>
        /// <param name="form">当前窗体</param>
        /// <param name="listView">ListView控件</param>
        /// <param name="row">要插入的行</param>
        /// <param name="text">需要更新的内容</param>
        public static void SetListViewText(Form _form, ListView _listView, int _row, string[] _text)
        {
            // text[0] becomes the row's main text and each later text[i] goes to SubItems[i]; for
            // ["A","B","C"] the item shows "A", SubItems[1] "B" and SubItems[2] "C".
            Action<string[]> act = (text) =>
            {
                // The row must already exist and have at least text.Length subitems, counting the
                // item itself as SubItems[0], or the indexer throws ArgumentOutOfRangeException;
                // an empty array fails here on text[0].
                _listView.Items[_row].Text = text[0];

                if (text.Length > 1)
                {
                    for (int i = 0; i < text.Length - 1; i++)
                    {
                        _listView.Items[_row].SubItems[i + 1].Text = text[i + 1];
                    }
                }
            };

            if (_form.InvokeRequired)
                _form.Invoke(act, new object[] { _text });
            else
                act(_text);
        }

        #endregion

        #region 跨线程 设置ListBox 指定Item
        /// <summary>
        /// 跨线程插入控件数据
        /// </summary>
        /// <param name="form">所属窗体</param>
        /// <param name="listBox">ListBox控件</param>
        /// <param name="text">需要更新的内容</param>
        public static void SetListBoxText(Form _form, ListBox _listBox, string _text)
        {
            Action<string> act = (text) =>
            {
                _listBox.Invoke(new Action(() =>
                {
                    _listBox.Items.Add(_text);
                    // Selecting the last index after each add keeps the newest entry selected and
                    // scrolled into view, as a running log needs.
                    _listBox.SelectedIndex = _listBox.Items.Count - 1;
                }));
            };
            if (_form.InvokeRequired)
                _form.Invoke(act, _text);
            else
            {
                // On the UI thread the list box is still updated through its own Invoke, which
                // needs the list box's window handle to have been created.
                _listBox.Invoke(new Action(() =>
                {
                    _listBox.Items.Add(_text);
                    _listBox.SelectedIndex = _listBox.Items.Count - 1;
                }));
            }

        }
        #endregion
    }
}
