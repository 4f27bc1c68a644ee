/*
 * A TextBox that filters typed characters, tidies numeric text on focus loss and handles copy, cut
 * and paste itself, using the input style that KeyName selects in MainDataList.InputStyle. Typed
 * characters are judged one at a time by ErrChkCommon, and pasted text is cut to the style's
 * MaxLength and checked as a whole, or checked against InputMask when the key has no style.
 * m_PreValue holds the last accepted text, and the shared SSCommon.g_ControlUpdateValue flag
 * decides how it is used. While the flag is false, TextChanged moves m_PreValue forward. While it
 * is true, Validating sets the shared SSCommon.g_EditFlag when the text differs from it. Ctrl+V
 * and Shift+Insert are caught in ProcessCmdKey, and the two context-menu items call the same copy
 * and paste methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Controls
{
    /// <summary>
    /// クリップボードコピー、ペーストに対応する
    /// </summary>
    public class BaseTextBox : TextBox
    {
        #region 変数

        /// <summary>
        /// 項目キー名
        /// </summary>
        private string m_KeyName = string.Empty;

        /// <summary>
        /// 入力変換正規表現
        /// </summary>
        private string m_InputMask = string.Empty;

        /// <summary>
        /// 入力項目チェッククラス
        /// </summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();

        /// <summary>
        /// TextChanged.LostFocus用
        /// </summary>
        private string m_PreValue = string.Empty;

        #endregion

        /// <summary>
        /// 項目キー名
        /// </summary>
        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            get { return this.m_KeyName; }
            set { this.m_KeyName = value; }
        }

        /// <summary>
        /// 入力変換正規表現
        /// </summary>
        public string InputMask
        {
            get { return this.m_InputMask; }
            set { this.m_InputMask = value; }
        }

        #region コンストラクタ

        /// <summary>
        /// Builds the control for one input-style key: the key is stored before events and the menu
        /// are wired, and the style's MaxLength is read from MainDataList.InputStyle by index,
        /// without the ContainsKey check the handlers use. Any exception is passed on to the caller
        /// unchanged.
        /// </summary>
        public BaseTextBox(string tstrKeyName)
        {
            try
            {
                // 初期値
                this.KeyName = tstrKeyName;
                // Only a MaxLength of 0 or more is applied, and -1 or lower keeps the TextBox's
                // own limit; a style MaxLength of 15 caps typing at 15 characters.
                if (-1 < MainDataList.InputStyle[tstrKeyName].MaxLength)
                {
                    this.MaxLength = MainDataList.InputStyle[tstrKeyName].MaxLength;
                }

                // イベント
                InitializeEvent();

                // コンテキストメニュー
                InitializeContextMenu();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseTextBox()
        {
            // KeyName stays an empty string here and MaxLength is not applied, because the KeyName
            // setter only stores the value.
            try
            {
                // イベント初期化
                InitializeEvent();

                // コンテキストメニュー
                InitializeContextMenu();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// イベント初期化
        /// </summary>
        private void InitializeEvent()
        {
            try
            {
                // Validating and TextChanged share m_PreValue to decide whether the user changed
                // the text, while KeyPress, KeyDown and LostFocus filter characters, copy or cut,
                // and tidy the value.
                this.KeyPress += new KeyPressEventHandler(TextBoxBase_KeyPress);
                this.KeyDown += new KeyEventHandler(TextBoxBase_KeyDown);
                this.Validating += new CancelEventHandler(TextBoxBase_Validating);
                this.TextChanged += new EventHandler(BaseTextBox_TextChanged);
                this.LostFocus += new EventHandler(BaseTextBox_LostFocus);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ContextMenuStrip初期化
        /// </summary>
        public void InitializeContextMenu()
        {
            try
            {
                // Items are addressed by index below, so the copy entry must be added first and
                // the paste entry second.
                ContextMenuStrip cms = new ContextMenuStrip();
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);
                cms.Items[0].Click += new EventHandler((s, e) => { this.SelectedCopy(); });
                cms.Items[1].Click += new EventHandler((s, e) => { this.SelectedPaste(); });
                this.ContextMenuStrip = cms;

            }
            catch (Exception ex)
            {
                // The error is reported through SSCommon.MessageError and then rethrown, so a
                // failure here also aborts the calling constructor.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Validating処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxBase_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // While the shared g_ControlUpdateValue flag is false, a text change is not
                // treated as a user edit; TextChanged keeps m_PreValue in step instead.
                if (false == SSCommon.g_ControlUpdateValue)
                {
                    return;
                }

                // Sets the shared edit flag and moves the baseline forward: with m_PreValue "80"
                // and Text "8080" the flag is set and m_PreValue becomes "8080", so validating
                // again without more typing changes nothing. This method only ever sets the flag
                // and never clears it.
                if (this.m_PreValue != this.Text)
                {
                    SSCommon.g_EditFlag = true;
                    this.m_PreValue = this.Text;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// TextChanged処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text written while the flag is false becomes the new baseline, so the next
                // Validating finds no difference and does not raise g_EditFlag.
                if (false == SSCommon.g_ControlUpdateValue)
                {
                    this.m_PreValue = this.Text;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // When m_KeyName has no input style, every character is accepted.
                if (false == MainDataList.InputStyle.ContainsKey(m_KeyName))
                {
                    return;
                }

                // Backspace always passes, so the user can delete characters that would fail the
                // format check.
                if (e.KeyChar != (char)Keys.Back)
                {
                    // ErrChkCommon.IsPreesKeyFormat judges the single character for this key, and
                    // setting Handled discards it before it reaches the text.
                    if (false == m_ErrChk.IsPreesKeyFormat(m_KeyName, e.KeyChar))
                    {
                        e.Handled = true;
                        return;
                    }
                    // IPv4の場合はFU SMTPサーバ名はポート指定は禁止とする
                    else if ("FU_SMTP_SERVER_NAME" == m_KeyName && "IPv4" == MainDataList.SystemData.Transmission && ':' == e.KeyChar)
                    {
                        // A colon is discarded only for the FU_SMTP_SERVER_NAME key while
                        // MainDataList.SystemData.Transmission equals "IPv4"; with any other key
                        // or transmission it is kept.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キーダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData is compared exactly, so Ctrl+C with Shift or Alt held does not match and
                // goes to the TextBox's default handling.
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    SelectedCopy();
                }
                else if (e.KeyData == (Keys.X | Keys.Control))
                {
                    // On a read-only box, cut is left to the default handling and nothing is
                    // copied or removed here.
                    if (true == this.ReadOnly)
                    {
                        return;
                    }

                    e.Handled = true;
                    this.SelectedCopy();
                    // The selection is copied first, then the selected range is dropped by
                    // rebuilding Text, which raises TextChanged.
                    this.Text = this.Text.Remove(this.SelectionStart, this.SelectionLength);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォーカス喪失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseTextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (false == MainDataList.InputStyle.ContainsKey(this.m_KeyName))
                {
                    return;
                }

                InputStyleList ParamItem = MainDataList.InputStyle[this.m_KeyName];
                // 数値の場合、
                if ("UInt" == ParamItem.DataType)
                {
                    // 先頭に0を削除
                    string text = this.Text;
                    // Applies only to UInt fields of two or more characters that start with '0'. A
                    // lone "0" is kept, while "007" is passed through SSCommon.TryParseInt32 and
                    // TryParseString and written back.
                    if (2 <= text.Length && '0' == text[0])
                    {
                        // The flag is cleared around the write so TextChanged records the
                        // reformatted text as m_PreValue, and a later Validating does not count
                        // the reformat as an edit. The earlier value is restored rather than
                        // forced to true.
                        bool tmp = SSCommon.g_ControlUpdateValue;
                        SSCommon.g_ControlUpdateValue = false;
                        this.Text = SSCommon.TryParseString(SSCommon.TryParseInt32(text));
                        SSCommon.g_ControlUpdateValue = tmp;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// コピー
        /// </summary>
        private void SelectedCopy()
        {
            try
            {
                // With nothing selected, the clipboard keeps its current contents.
                if (String.IsNullOrEmpty(this.SelectedText))
                {
                    return;
                }

                Clipboard.SetDataObject(this.SelectedText);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ペースト
        /// </summary>
        private void SelectedPaste()
        {
            try
            {
                // A read-only box ignores paste from both the shortcut and the context menu.
                if (true == this.ReadOnly)
                {
                    return;
                }

                IDataObject idObject;
                idObject = Clipboard.GetDataObject();
                string buf = string.Empty;   //Text形式で入ってくるので、このようにしてもStringに入る。
                // Only clipboard data that offers the Text format is pasted; the string is then
                // read in the UnicodeText format.
                if (false == idObject.GetDataPresent(DataFormats.Text))
                {
                    return;
                }

                buf = (string)idObject.GetData(DataFormats.UnicodeText);

                // 改行を取り除く
                buf = SSCommon.RemoveEndLineFeed(buf);

                // The candidate text replaces the selection with the clipboard string: Text
                // "abcdef" with selection start 2, length 2 and clipboard "XY" gives "abXYef".
                int tmpStart = this.SelectionStart;
                string tmpStr = this.Text;

                tmpStr = tmpStr.Remove(tmpStart, this.SelectionLength);    //選択文字削除
                tmpStr = tmpStr.Insert(tmpStart, buf);     //クリップボード文字挿入

                // 入力格納MAX文字数超えたら切り捨て
                string strKeyName = this.KeyName;
                // Keys with an input style are truncated and then checked with
                // ErrChkCommon.IsStringFormat. Other boxes fall back to the InputMask regular
                // expression, and an empty mask accepts anything.
                if (MainDataList.InputStyle.ContainsKey(strKeyName))
                {
                    // ペースト後文字列が最大文字数をオーバー？
                    if (-1 < MainDataList.InputStyle[strKeyName].MaxLength && MainDataList.InputStyle[strKeyName].MaxLength < tmpStr.Length)
                    {
                        // Keeps the first MaxLength characters, so MaxLength 5 turns "abXYef" into
                        // "abXYe"; the format check then runs on the shortened text.
                        tmpStr = tmpStr.Remove(MainDataList.InputStyle[strKeyName].MaxLength);     //文字超え分削除
                    }

                    // キーのフォーマットチェック
                    if (false == this.m_ErrChk.IsStringFormat(strKeyName, tmpStr))
                    {
                        // A rejected paste leaves Text unchanged and selects all of it.
                        this.SelectAll();
                        return;
                    }
                }
                else
                {
                    // 入力チェック
                    if ((false == String.IsNullOrEmpty(this.m_InputMask)) && (false == System.Text.RegularExpressions.Regex.IsMatch(tmpStr, this.m_InputMask)))
                    {
                        // Regex.IsMatch succeeds when the mask matches anywhere in the text,
                        // unless the mask itself is anchored.
                        this.SelectAll();
                        return;
                    }
                }

                // The caret returns to where the pasted string starts, not to its end.
                this.Text = tmpStr;
                this.SelectionStart = tmpStart;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ショートカット
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+V, even with Shift or Alt also held, and Shift+Insert are caught here before
            // the TextBox's own paste runs. Returning true marks the key handled, so only
            // SelectedPaste inserts text; all other keys go to the base class.
            if (((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V)
                || ((keyData & Keys.Shift) == Keys.Shift && (keyData & Keys.KeyCode) == Keys.Insert))
            {
                this.SelectedPaste();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
