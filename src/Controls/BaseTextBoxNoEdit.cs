/*
 * A TextBox with the same key filtering, leading-zero trimming on focus loss, copy and cut
 * shortcuts and checked paste as BaseTextBox, driven by the input style that KeyName selects in
 * MainDataList.InputStyle. It wires no Validating or TextChanged handler and keeps no previous
 * value, so it never sets SSCommon.g_EditFlag. MaxLength is applied by the KeyName setter, so
 * assigning the key after construction also updates the limit. Its constructors log failures
 * through SSCommon.MessageError without rethrowing, while InitializeEvent and
 * InitializeContextMenu log and then rethrow.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Controls
{
    /// <summary>
    /// クリップボードコピー、ペーストに対応する
    /// </summary>
    public class BaseTextBoxNoEdit : TextBox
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

        #endregion

        /// <summary>
        /// 項目キー名
        /// </summary>
        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            get { return this.m_KeyName; }

            // Every assignment resets MaxLength. A key whose style has MaxLength 20 gives 20. An
            // empty or null key, a key missing from MainDataList.InputStyle, or a style MaxLength
            // of -1 or lower gives 32767, the TextBox default.
            set
            {
                this.m_KeyName = value;
                // 入力項目を最大文字数セット
                if (false == String.IsNullOrEmpty(this.m_KeyName))
                {
                    if (MainDataList.InputStyle.ContainsKey(m_KeyName) && -1 < MainDataList.InputStyle[m_KeyName].MaxLength)
                    {
                        this.MaxLength = MainDataList.InputStyle[m_KeyName].MaxLength;
                    }
                    else
                    {
                        this.MaxLength = 32767;
                    }
                }
                else
                {
                    this.MaxLength = 32767;
                }
            }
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
        /// KeyName is set first so its setter applies MaxLength before events and the context menu
        /// are wired. An exception is logged and swallowed, so the control is still created.
        /// </summary>
        public BaseTextBoxNoEdit(string tstrKeyName)
        {
            try
            {
                // 初期値
                this.KeyName = tstrKeyName;

                // イベント初期化
                InitializeEvent();

                // コンテキストメニュー
                InitializeContextMenu();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseTextBoxNoEdit()
        {
            // KeyName stays empty here, so the setter has not run and MaxLength keeps the TextBox
            // default until a key is assigned.
            try
            {
                // イベント初期化
                InitializeEvent();

                // コンテキストメニュー
                InitializeContextMenu();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// イベント初期化
        /// </summary>
        private void InitializeEvent()
        {
            try
            {
                // Only key and focus events are wired; this class has no Validating or TextChanged
                // tracking.
                this.KeyPress += new KeyPressEventHandler(TextBoxBase_KeyPress);
                this.KeyDown += new KeyEventHandler(TextBoxBase_KeyDown);
                this.LostFocus += new EventHandler(BaseTextBox_LostFocus);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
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
                // The Click wiring below uses item indexes, so copy must stay at index 0 and paste
                // at index 1.
                ContextMenuStrip cms = new ContextMenuStrip();
                cms.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                cms.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);
                cms.Items[0].Click += new EventHandler((s, e) => { this.SelectedCopy(); });
                cms.Items[1].Click += new EventHandler((s, e) => { this.SelectedPaste(); });
                this.ContextMenuStrip = cms;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // The error is rethrown after logging, and the constructors then catch and log it
                // themselves.
                throw;
            }
        }

        #endregion

        /// <summary>
        /// キー押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // When the key has no input style, every character is accepted.
                if (false == MainDataList.InputStyle.ContainsKey(m_KeyName))
                {
                    return;
                }

                // Backspace is never filtered, so existing text can always be deleted.
                if (e.KeyChar != (char)Keys.Back)
                {
                    // IsPreesKeyFormat rejects characters that the key's format does not allow,
                    // and the key press is then marked handled.
                    if (false == m_ErrChk.IsPreesKeyFormat(m_KeyName, e.KeyChar))
                    {
                        e.Handled = true;
                        return;
                    }
                    // IPv4の場合はFU SMTPサーバ名はポート指定は禁止とする
                    else if ("FU_SMTP_SERVER_NAME" == m_KeyName && "IPv4" == MainDataList.SystemData.Transmission && ':' == e.KeyChar)
                    {
                        // Blocks ':' only for FU_SMTP_SERVER_NAME while
                        // MainDataList.SystemData.Transmission is "IPv4".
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
                // KeyData must match exactly, so only Ctrl+C and Ctrl+X with no other modifier are
                // handled here.
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    SelectedCopy();
                }
                else if (e.KeyData == (Keys.X | Keys.Control))
                {
                    // In a read-only box, Ctrl+X falls through to the default handling without
                    // removing anything.
                    if (true == this.ReadOnly)
                    {
                        return;
                    }

                    e.Handled = true;
                    this.SelectedCopy();
                    // The selection is copied to the clipboard before it is removed from Text.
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
                    // Runs only for UInt styles whose text has at least two characters and begins
                    // with '0'. A lone "0" is left as it is, while "0042" is re-parsed with
                    // TryParseInt32 and written back with TryParseString.
                    if (2 <= text.Length && '0' == text[0])
                    {
                        // The shared flag is saved, cleared for the write and then restored, so
                        // anything reading g_ControlUpdateValue during the write sees false. The
                        // earlier value, not true, is put back.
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
                // An empty selection copies nothing and leaves the clipboard as it was.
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
                // A read-only box skips paste whether it comes from the shortcut or the context
                // menu.
                if (true == this.ReadOnly)
                {
                    return;
                }

                IDataObject idObject;
                idObject = Clipboard.GetDataObject();
                string buf = string.Empty;   //Text形式で入ってくるので、このようにしてもStringに入る。
                // Paste goes ahead only when the clipboard offers Text; the value is then read as
                // UnicodeText.
                if (false == idObject.GetDataPresent(DataFormats.Text))
                {
                    return;
                }

                buf = (string)idObject.GetData(DataFormats.UnicodeText);

                // 改行を取り除く
                buf = SSCommon.RemoveEndLineFeed(buf);

                // The candidate text replaces the selection with the clipboard string: "192.168"
                // with selection start 4, length 3 and clipboard "10" gives "192.10".
                int tmpStart = this.SelectionStart;
                string tmpStr = this.Text;

                tmpStr = tmpStr.Remove(tmpStart, this.SelectionLength);    //選択文字削除
                tmpStr = tmpStr.Insert(tmpStart, buf);     //クリップボード文字挿入

                // 入力格納MAX文字数超えたら切り捨て
                string strKeyName = this.KeyName;
                // Known keys are truncated to MaxLength and checked by IsStringFormat; unknown
                // keys are checked against InputMask only if one is set.
                if (MainDataList.InputStyle.ContainsKey(strKeyName))
                {
                    // ペースト後文字列が最大文字数をオーバー？
                    if (-1 < MainDataList.InputStyle[strKeyName].MaxLength && MainDataList.InputStyle[strKeyName].MaxLength < tmpStr.Length)
                    {
                        // For example, MaxLength 4 cuts "192.10" to "192."; truncation happens
                        // before the format check.
                        tmpStr = tmpStr.Remove(MainDataList.InputStyle[strKeyName].MaxLength);     //文字超え分削除
                    }

                    // キーのフォーマットチェック
                    if (false == this.m_ErrChk.IsStringFormat(strKeyName, tmpStr))
                    {
                        // A rejected paste keeps the old text and selects all of it.
                        this.SelectAll();
                        return;
                    }
                }
                else
                {
                    // 入力チェック
                    if ((false == String.IsNullOrEmpty(this.m_InputMask)) && (false == System.Text.RegularExpressions.Regex.IsMatch(tmpStr, this.m_InputMask)))
                    {
                        // Regex.IsMatch accepts a match anywhere in the text unless the mask is
                        // anchored.
                        this.SelectAll();
                        return;
                    }
                }

                this.Text = tmpStr;
                // The caret is placed at the start of the inserted string.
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
            // Ctrl+V with any extra modifier, and Shift+Insert, call SelectedPaste and return
            // true, so the TextBox's built-in paste does not insert the text a second time. All
            // other keys reach the base handler.
            if (//CTL + Vキー、Shift+ INSERT
                    ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V)
                    || ((keyData & Keys.Shift) == Keys.Shift && (keyData & Keys.KeyCode) == Keys.Insert))
            {
                this.SelectedPaste();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
