/*
 * A combo box variant that draws its own items. The constructor adds the same ID/VALUE table
 * columns, switches to fixed-height owner draw and hooks the draw handler. The handler picks the
 * text for each item, paints it centred in the item bounds and sets the control's background from
 * Enabled. No method here fills items, so items come from callers through the standard ComboBox
 * members. No handler here touches SSCommon.g_EditFlag.
 */
namespace SupervisionTool.Controls
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Linq;
    using SupervisionTool.Commons;

    /// <summary>共通コンボボックス編集不可用</summary>
    public class BaseComboBoxNoEdit : ComboBox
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
        public BaseComboBoxNoEdit()
        {
            try
            {
                this.m_Tables.Columns.Add(m_ID);
                this.m_Tables.Columns.Add(m_Value);

                // The items are drawn by the draw handler below, which also sets the colour of the
                // Enabled state.
                this.DrawMode = DrawMode.OwnerDrawFixed;
                // DrawItem is raised only in an owner-draw mode, so without the DrawMode line
                // above this handler would never run.
                this.DrawItem += new DrawItemEventHandler(this.BaseComboBox_DrawItem);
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

        #region "イベント"

        /// <summary>コンボボックス描画</summary>
        /// <param name="sender">イベント発生コントロールクラス情報</param>
        /// <param name="e">コンボボックス描画情報</param>
        private void BaseComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The font is built from SSCommon.g_DefaultFont at size 9 for each item. It is
            // disposed in finally together with the brush.
            Font fontDraw = new Font(SSCommon.g_DefaultFont, 9);
            Brush brushDraw = new SolidBrush(e.ForeColor);

            try
            {
                e.DrawBackground();

                // Setting BackColor here ties the colour to Enabled at draw time, so a change of
                // Enabled shows at the next repaint.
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

                // Index -1 means the edit area with no item behind it, so the control's current
                // Text is drawn.
                if (e.Index < 0)
                {
                    wkText = wkCombo.Text;
                }
                else if (wkCombo.Items[e.Index].GetType() == typeof(DataRowView))
                {
                    // A DataRowView item takes its text from column position 1 of its row; other
                    // items use ToString.
                    wkText = SSCommon.TryParseString(((DataRowView)wkCombo.Items[e.Index]).Row[1]);
                }
                else
                {
                    wkText = wkCombo.Items[e.Index].ToString();
                }

                // The text is centred vertically. For example, a height of 24 and a text height of
                // 14 give an offset of 5.
                float hase = (e.Bounds.Height - e.Graphics.MeasureString(wkText, fontDraw).Height) / 2;
                e.Graphics.DrawString(wkText, fontDraw, brushDraw, e.Bounds.X, e.Bounds.Y + hase);

                e.DrawFocusRectangle();
            }
            catch (Exception errExp)
            {
                // Errors are reported instead of rethrown, so a failing draw does not escape the
                // paint event.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, errExp);
            }
            finally
            {
                fontDraw.Dispose();
                brushDraw.Dispose();
            }
        }

        #endregion

        #region 定数
        private const string TABLE_NAME = "BaseComboItems";

        private const string m_ID = "ID";

        private const string m_Value = "VALUE";
        #endregion
    }
}
