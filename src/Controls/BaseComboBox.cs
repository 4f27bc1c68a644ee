/*
 * Wraps the WinForms ComboBox so callers can fill it from a string dictionary, and so a change of
 * the shown text marks the screen as edited. SetItems copies the dictionary into an ID/VALUE
 * DataTable that the control keeps for its lifetime and binds it. SetItems<T> binds a list of
 * ComboBoxItem objects instead. Both set the value and display members along with the DataSource.
 * The constructor hooks SelectedValueChanged, which compares Text with the text held in m_PreValue
 * and raises the shared SSCommon.g_EditFlag only while SSCommon.g_ControlUpdateValue is set.
 * ComboBoxItem pairs a stored key with its shown text.
 */
namespace SupervisionTool.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using SupervisionTool.Commons;

    /// <summary>共通コンボボックス</summary>
    public class BaseComboBox : ComboBox
    {
        /// <summary>データセットのテーブル保存用</summary>
        private DataTable m_Tables = new DataTable(TABLE_NAME);

        /// <summary>本コントロールの名称</summary>
        private string m_KeyName = "";

        /// <summary>共通エラーチェック処理</summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();

        /// <summary>前回値保持用</summary>
        private string m_PreValue = string.Empty;

        /// <summary>コンストラクタ</summary>
        public BaseComboBox()
        {
            try
            {
                // The table gets exactly two columns, ID then VALUE. SetItems fills them by name,
                // while the draw handler reads the shown text by position 1, so this order must
                // stay.
                this.m_Tables.Columns.Add(m_ID);
                this.m_Tables.Columns.Add(m_Value);

                // Rebinding the DataSource in SetItems can raise this event too. The handler acts
                // only when the shown text differs from m_PreValue.
                this.SelectedValueChanged += new EventHandler(this.BaseComboBox_SelectedValueChanged);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region プロパティ

        /// <summary>項目のラベルが登録されているリソースキー値取得・設定
        /// <para>項目のラベルが登録されているリソースキー値を返します</para>
        /// <para>項目のラベルが登録されているリソースキー値を設定します</para>
        /// </summary>
        /// <example>
        /// 項目に紐づくKeyName値取得方法
        ///     $.set項目ID.KeyName
        /// </example>
        /// <value>項目ラベルリソースキー値</value>
        /// <returns>ラベルリソースキー値</returns>
        /// <remarks>m_KeyName変数</remarks>
        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            set
            {
                this.m_KeyName = value;
            }

            get
            {
                return this.m_KeyName;
            }
        }
        #endregion

        #region メソッド

        #region "プロパティ"

        /// <summary>アイテム設定</summary>
        /// <param name="dics">コンボボックス用Dictionary</param>
        public void SetItems(Dictionary<string, string> dics)
        {
            try
            {
                string[] keys;
                DataRow dr;

                // The keys are copied into an array and the rows follow that order. A null
                // dictionary throws here, and the exception is rethrown to the caller.
                keys = dics.Keys.ToArray<string>();
                // Old rows are removed so that a second call replaces the items instead of
                // appending to them. An empty dictionary leaves an empty list.
                this.m_Tables.Rows.Clear();

                for (int cntKyes = 0; cntKyes < keys.Length; cntKyes++)
                {
                    // Each entry becomes one row. For example, {"1":"On","2":"Off"} gives rows (1,
                    // On) and (2, Off), so SelectedValue "1" shows "On".
                    dr = this.m_Tables.NewRow();
                    dr[m_ID] = keys[cntKyes];
                    dr[m_Value] = dics[keys[cntKyes]];
                    this.m_Tables.Rows.Add(dr);
                }

                // アイテムのバリューメンバーを設定
                this.ValueMember = m_ID;

                // アイテムの表示メンバーを設定
                this.DisplayMember = m_Value;

                // アイテムの一覧の表示内容を設定
                this.DataSource = this.m_Tables;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>アイテム設定 (list of item objects)</summary>
        /// <typeparam name="T">Item class; one item is made per dictionary entry</typeparam>
        /// <param name="dics">コンボボックス用Dictionary (key = value member, value = shown text)</param>
        /// <remarks>A key that is a whole number is kept as an int, so a caller can select the
        /// item through SelectedValue with the stored int value.</remarks>
        public void SetItems<T>(Dictionary<string, string> dics) where T : ComboBoxItem, new()
        {
            try
            {
                // A new list is built on each call, so item objects from an earlier call are not
                // reused.
                List<T> items = new List<T>();
                foreach (KeyValuePair<string, string> pair in dics)
                {
                    int iKey;
                    T item = new T();
                    // A key that parses as an int is stored as an int. "10" becomes 10 and "007"
                    // becomes 7, while "A1" stays the string "A1". One list can therefore hold
                    // keys of mixed types.
                    item.Key = int.TryParse(pair.Key, out iKey) ? (object)iKey : pair.Key;
                    item.Value = pair.Value;
                    items.Add(item);
                }

                // DataSource is cleared first so that switching the members to Key and Value is
                // not checked against the old source, which may be the ID/VALUE table without
                // those members.
                this.DataSource = null;
                this.ValueMember = "Key";
                this.DisplayMember = "Value";
                // Because binding uses the property names Key and Value, SelectedValue returns the
                // item's Key object (an int or a string, as parsed above), and the list shows
                // Value.
                this.DataSource = items;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region "イベント"

        /// <summary>コンボボックス描画</summary>
        /// <param name="sender">イベント発生コントロールクラス情報</param>
        /// <param name="e">コンボボックス描画情報</param>
        private void BaseComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A new font and brush are created for every item drawn, and both are released in
            // finally on every path.
            Font fontDraw = new Font(SSCommon.g_DefaultFont, 9);
            Brush brushDraw = new SolidBrush(e.ForeColor);

            try
            {
                e.DrawBackground();

                // The background colour of the whole control is set from Enabled each time an item
                // is drawn.
                if (this.Enabled)
                {
                    this.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    this.BackColor = SSConst.m_ColorUnEditable;
                }

                var wkCombo = (ComboBox)sender;
                string wkText = string.Empty;

                // Index -1 is the edit area with no item behind it, so the current Text is drawn.
                if (e.Index < 0)
                {
                    wkText = wkCombo.Text;
                }
                else if (wkCombo.Items[e.Index].GetType() == typeof(DataRowView))
                {
                    // Items bound from the SetItems table arrive as DataRowView. Column 1 is
                    // VALUE, the shown text.
                    wkText = SSCommon.TryParseString(((DataRowView)wkCombo.Items[e.Index]).Row[1]);
                }
                else
                {
                    // Any other item shows its ToString, which for ComboBoxItem is its Value.
                    wkText = wkCombo.Items[e.Index].ToString();
                }

                // This is the vertical centring offset. For example, a bounds height of 20 and a
                // text height of 14 give an offset of 3.
                float hase = (e.Bounds.Height - e.Graphics.MeasureString(wkText, fontDraw).Height) / 2;
                e.Graphics.DrawString(wkText, fontDraw, brushDraw, e.Bounds.X, e.Bounds.Y + hase);

                e.DrawFocusRectangle();
            }
            catch (Exception errExp)
            {
                // Drawing errors are reported through SSCommon.MessageError instead of being
                // rethrown out of the paint event.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, errExp);
            }
            finally
            {
                fontDraw.Dispose();
                brushDraw.Dispose();
            }
        }

        /// <summary>値変更イベント</summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント情報</param>
        private void BaseComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The comparison uses the shown text, not the value. m_PreValue starts empty, so
                // the first non-empty selection counts as a change.
                if (this.m_PreValue != this.Text)
                {
                    // g_ControlUpdateValue gates only the flag. m_PreValue is still updated, so a
                    // change made while the flag is off is not reported later.
                    if (SSCommon.g_ControlUpdateValue)
                    {
                        SSCommon.g_EditFlag = true;
                    }

                    this.m_PreValue = this.Text;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #endregion

        #region 定数
        private const string TABLE_NAME = "BaseComboItems";

        private const string m_ID = "ID";

        private const string m_Value = "VALUE";
        #endregion
    }

    /// <summary>One item of a combo box: the value behind it (Key) and the text shown (Value).</summary>
    public class ComboBoxItem
    {
        /// <summary>Value member of the item</summary>
        public object Key { get; set; }

        /// <summary>Text shown for the item</summary>
        public string Value { get; set; }

        /// <summary>The shown text</summary>
        public override string ToString()
        {
            // Returning Value means list display and the owner-draw fallback show the item text
            // rather than the type name.
            return this.Value;
        }
    }
}
