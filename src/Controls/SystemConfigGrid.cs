/*
 * Extends C1FlexGrid into an editable settings table. Its columns come from a header caption XML
 * file, and its layout and input rules come from the shared MainDataList dictionaries HeaderStyles
 * and InputStyle, keyed by column name. The constructor sizes the grid, colours the five header
 * rows and column 0, and wires the handlers. CreateHeaderCaption then names the columns and cuts
 * their count, and SetColsTextAlign and SwitchColVisible depend on those names. Typed characters
 * are filtered per column through ErrChkCommon, and Delete, cut, copy and paste are handled here
 * instead of by AutoClipboard. Each change paints the cell with m_ColorEdit and sets the row's
 * EDIT_ROW column and the global g_EditFlag; Delete and paste skip any cell coloured
 * m_ColorUnEditable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data;
using System.Reflection;
using C1.Win.C1FlexGrid;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Controls
{
    /// <summary>
    /// 親機常設設定値一覧で入力制限をつけるグリッドクラス
    /// </summary>
    public class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// Set by KeyDownEdit for Backspace so that its KeyPressEdit skips the per-column character
        /// check once and the deletion is not rejected as an invalid character. Delete sends no
        /// key press, so it sets nothing.
        /// </summary>
        private bool m_InputKey = false;
        /// <summary>
        /// One checker serves both key handlers, KeyPress and KeyPressEdit; CellRangePaste creates
        /// its own instance for each paste.
        /// </summary>
        private SupervisionTool.Commons.ErrChkCommon m_ErrChk = new SupervisionTool.Commons.ErrChkCommon();

        /// <summary>
        /// コンストラク
        /// </summary>
        public SystemConfigGrid()
        {
            try
            {
                // カラム・行の設定
                Rows.Fixed = 5;
                // The five fixed rows hold the header captions written by CreateHeaderCaption from
                // ROW1 to ROW5. The 505 columns are only a starting size, which
                // CreateHeaderCaption cuts to the number of columns it reads.
                Rows.Count = 500;
                Cols.Count = 505;
                Cols.Fixed = 0;

                // Cellにフォーカスが当たったら選択色にする
                Styles.Focus.BackColor = SSConst.m_GridSelect;

                // 背景色セット
                Cols[0].StyleNew.BackColor = SSConst.m_ColorUnEditable;
                Rows[2].TextAlign = TextAlignEnum.LeftCenter;
                for (int i = 0; i <= Rows.Fixed - 1; i++)
                {
                    // Header rows and column 0 get the uneditable colour. KeyDown and
                    // CellRangePaste test this colour to skip cells, so it also serves as the
                    // read-only marker for those routines.
                    Rows[i].StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }

                // ヘッダーの結合
                AllowMerging = AllowMergingEnum.Custom;

                // コンテキストメニューを使えるようにする
                InitializeContextMenu();

                //-------------------------
                // イベントの初期化
                //-------------------------
                // 編集エディタ表示状態時のキー押下
                this.ValidateEdit += new ValidateEditEventHandler(SystemConfigGrid_ValidateEdit);
                // Key handling is split: KeyDown and KeyPress act while no cell editor is open,
                // and KeyDownEdit and KeyPressEdit act while one is shown.
                this.KeyDown += new KeyEventHandler(SystemConfigGrid_KeyDown);
                this.KeyPressEdit += new KeyPressEditEventHandler(SystemConfigGrid_KeyPressEdit);
                this.KeyPress += new KeyPressEventHandler(SystemConfigGrid_KeyPress);
                this.KeyDownEdit += new KeyEditEventHandler(SystemConfigGrid_KeyDownEdit);
                // 列サイズ変更時に発生するイベント
                this.AfterResizeColumn += new RowColEventHandler(SystemConfigGrid_AfterResizeColumn);
                // セルのエディタを設定（非共有エディタの場合）
                this.SetupEditor += new RowColEventHandler(SystemConfigGrid_SetupEditor);
                // オーナードロー
                OwnerDrawCell += new OwnerDrawCellEventHandler(SystemConfigGrid_OwnerDrawCell);

                //DrawModeをOwnerDrawにする
                DrawMode = DrawModeEnum.OwnerDraw;

                // ドラッグ＆ドロップ出来ないようにする
                AllowDragging = AllowDraggingEnum.None;

                // 選択モードを既定にする
                SelectionMode = SelectionModeEnum.Default;

                // ヘッダのデザイン
                ShowThemedHeaders = ShowThemedHeadersEnum.Columns;

                // 空き領域の背景色を設定する
                Styles.EmptyArea.BackColor = SSConst.m_GridBackColor;

                // コピーペーストを有効にする
                AutoClipboard = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 文字位置をストレージファイルに設定されているとおりに設定します。
        /// </summary>
        public void SetColsTextAlign()
        {
            try
            {
                // This works from column names, so it only has effect once CreateHeaderCaption has
                // named the columns. Columns with no InputStyle entry fall to the two branches
                // below.
                for (int i = 0; i < Cols.Count; i++)
                {
                    string strKey = Cols[i].Name;
                    if (SupervisionTool.ConfigFiles.MainDataList.InputStyle.ContainsKey(strKey))
                    {
                        InputStyleList inputStyle = SupervisionTool.ConfigFiles.MainDataList.InputStyle[strKey];

                        // 入力許可文字タイプ
                        switch (inputStyle.DataType)
                        {
                            // Numeric only right-aligns the column. Decimal, UInt and Int also
                            // give the column a typed DataType (Single, UInt32 or Int32), so
                            // entered values are held as that type rather than as text.
                            case "Numeric":
                                Cols[strKey].TextAlign = TextAlignEnum.RightCenter;
                                break;
                            case "Decimal":
                                Cols[strKey].TextAlign = TextAlignEnum.RightCenter;
                                Cols[strKey].DataType = System.Type.GetType("System.Single");
                                break;
                            case "UInt":
                                Cols[strKey].TextAlign = TextAlignEnum.RightCenter;
                                Cols[strKey].DataType = System.Type.GetType("System.UInt32");
                                break;
                            case "Int":
                                Cols[strKey].TextAlign = TextAlignEnum.RightCenter;
                                Cols[strKey].DataType = System.Type.GetType("System.Int32");
                                break;
                            // Any other DataType string is left aligned, and the column DataType
                            // is left as it was.
                            default:
                                Cols[strKey].TextAlign = TextAlignEnum.LeftCenter;
                                break;
                        }
                    }
                    else if (strKey.Equals("CONS_NUMBER"))
                    {
                        // CONS_NUMBER has no input style but is painted with the uneditable
                        // colour, so Delete, cut and paste skip its cells.
                        Cols[strKey].TextAlign = TextAlignEnum.LeftCenter;
                        Cols[strKey].StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else
                    {
                        Cols[i].TextAlign = TextAlignEnum.LeftCenter;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コンテキストメニューを作る
        /// </summary>
        private void InitializeContextMenu()
        {
            try
            {
                ContextMenuStrip cms = new ContextMenuStrip();
                // Item order matters: the click handlers below reach the items by index, 0 for
                // copy and 1 for paste.
                cms.Items.Add(SupervisionTool.Commons.SSConstLanguage.LanguageData.ContextCopy, SupervisionTool.Commons.SSCommon.g_ImgCopy);
                cms.Items.Add(SupervisionTool.Commons.SSConstLanguage.LanguageData.ContextPaste, SupervisionTool.Commons.SSCommon.g_ImgPaste);

                //コピーメニューが選択されたら、指定されたセルをクリップボードにコピーする
                cms.Items[0].Click += delegate(object sender, EventArgs e) { CellRangeCopy(); };
                //貼り付けメニューが選択されたら、クリップボードの内容を貼り付ける
                cms.Items[1].Click += delegate(object sender, EventArgs e) { CellRangePaste(); };

                ContextMenuStrip = cms;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region イベント
        /// <summary>
        /// 列幅リサイズ時に
        /// HeaderStyleの値を修正する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            try
            {
                string strKey = Cols[e.Col].Name;

                // Only columns listed in HeaderStyles keep their new width. The width is written
                // back into the shared HeaderStyles entry, so later readers of that entry see the
                // resized value.
                if (SupervisionTool.ConfigFiles.MainDataList.HeaderStyles.ContainsKey(strKey))
                {
                    SupervisionTool.ConfigFiles.MainDataList.HeaderStyles[strKey].Width = Cols[strKey].Width;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        ///  セル描画時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // Header rows are drawn unchanged. In data rows, BI_ADMIN_PASS text is replaced
                // only for drawing, with one asterisk per character; for example, a 6-character
                // value shows as ******. The cell data keeps the real text.
                if (e.Row >= this.Rows.Fixed)
                {
                    string strKey = Cols[e.Col].Name;

                    //管理者パスワードの時は表示を隠す
                    if (strKey == "BI_ADMIN_PASS")
                    {
                        e.Text = new string('*',e.Text.Length);
                    }

                }
            }
            catch (Exception ex)
            {
                SupervisionTool.Commons.SSCommon.MessageError(ex, this.Name);
            }
        }

        /// <summary>
        /// エディタのスタイルを決定する合図（編集したセルのみ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                string strKey = Cols[Col].Name;
                // The editor is shared between cells, so the limit of the previous column is
                // taken off first (TextBox's default maximum).
                if (Editor is TextBox)
                {
                    (Editor as TextBox).MaxLength = 32767;
                }
                // A column with no InputStyle entry keeps the 32767 default. A column whose entry
                // has MaxLength 8 stops accepting typed input at 8 characters.
                if (SupervisionTool.ConfigFiles.MainDataList.InputStyle.ContainsKey(strKey))
                {
                    InputStyleList inputStyle = SupervisionTool.ConfigFiles.MainDataList.InputStyle[strKey];
                    // A MaxLength of -1 or lower means no limit, so the default set above stays.
                    if (inputStyle.MaxLength > -1)
                    {
                        // 入力可能文字最大サイズ
                        (Editor as TextBox).MaxLength = inputStyle.MaxLength;
                    }
                }

                string strName = Cols[e.Col].Name;
                TextBox txt = Editor as TextBox;

                // The editor text box is reused across cells, so the mask is set both ways: '*'
                // for BI_ADMIN_PASS, and '\0' for every other column, which turns masking off
                // again.
                if (txt != null)
                {
                    //管理者パスワードの時は表示を隠す
                    if (strName == "BI_ADMIN_PASS")
                    {
                        txt.PasswordChar = '*';
                    }
                    else
                    {
                        txt.PasswordChar = '\0';
                    }
                }
            }
            catch (Exception ex)
            {
                SupervisionTool.Commons.SSCommon.MessageError(ex, this.Name);
            }
        }
        /// <summary>
        /// 値入力後のイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // ValidateEdit fires before the edited value is stored, so CellEditable still sees the
            // old cell data and compares it with the editor text. Cells in BI_CHECK are never
            // marked as edited this way.
            try
            {
                // カラムインデックスの取得
                int intCol = e.Col;
                // 行インデックスの取得
                int intRow = e.Row;

                //使用チェックは対象外
                if (!Cols[intCol].Name.Equals("BI_CHECK"))
                {
                    // 編集された場合
                    CellEditable(intRow, intCol, Editor.Text);
                }

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// キー入力（編集用mask）
        /// エディタ内で発生するKeyDownイベントに対処する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                // バックスペースキー
                if (e.KeyCode == Keys.Back)
                {
                    m_InputKey = true;
                }
                else if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert))
                {
                    // The edit ends before the range paste, so the editor's text does not overwrite
                    // the pasted cell; Handled keeps the editor from pasting the whole text as well.
                    e.Handled = true;
                    FinishEditing(false);
                    CellRangePaste();
                }
            }
            catch (Exception ex)
            {
                SupervisionTool.Commons.SSCommon.MessageError(ex, this.Name);
            }
        }

        /// <summary>
        /// キー入力（編集用mask）
        /// KeyPressの場合は、効果がなかったため
        /// 入力制限チェックを行っています。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            try
            {
                // This is a one-shot skip. It is cleared on the next key press, so only the
                // key press of Backspace itself bypasses the check.
                if (m_InputKey)
                {
                    m_InputKey = false;
                    return;
                }

                // カラムヘッダ名
                string strName = Cols[Col].Name;

                // Only columns with an InputStyle entry are filtered. IsPreesKeyFormat decides by
                // column name whether the typed character is allowed, and setting Handled drops a
                // rejected character before it reaches the editor.
                if (SupervisionTool.ConfigFiles.MainDataList.InputStyle.ContainsKey(strName))
                {
                    if (!m_ErrChk.IsPreesKeyFormat(strName, e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SupervisionTool.Commons.SSCommon.MessageError(ex, this.Name);
            }
        }

        /// <summary>
        /// エディタ非表示の時に
        /// 入力規制チェックを行う
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                #region 入力規制チェック
                // カラムヘッダ名
                string strName = Cols[Col].Name;

                // This applies the same check as KeyPressEdit to characters pressed while no
                // editor is open. There is no Backspace skip here, because m_InputKey is only used
                // inside the editor.
                if (SupervisionTool.ConfigFiles.MainDataList.InputStyle.ContainsKey(strName))
                {
                    if (!m_ErrChk.IsPreesKeyFormat(strName, e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                SupervisionTool.Commons.SSCommon.MessageError(ex, this.Name);
            }
        }

        /// <summary>
        /// キー入力
        /// エディタが非表示でのshiftやctrlに対処する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void SystemConfigGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // DELキー
                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.Control | Keys.X))
                {
                    // Handled stops the grid's AutoClipboard from clearing the uneditable cells too;
                    // a cut copies the selection first, and the loop below clears the editable cells.
                    e.Handled = true;
                    // Shift+Delete also reaches this branch, since its KeyCode is Delete, and it
                    // copies like Ctrl+X. A plain Delete clears without copying.
                    if (e.KeyData == (Keys.Control | Keys.X) || e.KeyData == (Keys.Shift | Keys.Delete))
                    {
                        CellRangeCopy();
                    }

                    // Row/Col is the cursor cell and RowSel/ColSel the opposite corner, which lies
                    // above or left of it when the selection was made that way. The swaps below
                    // order the corners; for example, cursor row 10 with RowSel 7 clears rows 7 to
                    // 10.
                    int intStartRow = Row;
                    int intStartCol = Col;
                    int intEndRow = RowSel;
                    int intEndCol = ColSel;
                    int intTemp = 0;
                    
                    if (intEndRow < intStartRow)
                    {
                        intTemp = intStartRow;
                        intStartRow = intEndRow;
                        intEndRow = intTemp;
                    }
                    if (intEndCol < intStartCol)
                    {
                        intTemp = intStartCol;
                        intStartCol = intEndCol;
                        intEndCol = intTemp;
                    }
                    
                    for (int intRow = intStartRow; intRow <= intEndRow; intRow++)
                    {
                        for (int intCol = intStartCol; intCol <= intEndCol; intCol++)
                        {
                            //編集不可のセルの場合は入力させない
                            if (GetCellRange(intRow, intCol).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                            {
                                // CellEditable must run before SetData because it compares the old
                                // value with the empty string. A non-empty cell is painted as
                                // edited and its row is marked, while an already empty cell is
                                // only set to null and left unmarked.
                                CellEditable(intRow, intCol, "");
                                SetData(intRow, intCol, null);
                            }
                        }
                    }

                }
                // ペースト
                else if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert))
                {
                    // The grid's built-in paste is suppressed, and CellRangePaste fills the cells
                    // instead, skipping hidden and uneditable ones and mapping display text back
                    // to stored values.
                    e.Handled = true;
                    
                    CellRangePaste();
                }
                // コピー
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // The built-in copy is replaced by CellRangeCopy, which leaves hidden rows and
                    // columns out of the copied text.
                    e.Handled = true;

                    CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SupervisionTool.Commons.SSCommon.MessageError(ex, this.Name);
            }
        }
        
        #endregion
        /// <summary>
        /// 入力された場合
        /// 編集用の色にし、編集済みFlagをONにする
        /// </summary>
        /// <param name="intRow">Row</param>
        /// <param name="intCol">Col</param>
        /// <param name="strNew">編集した値</param>
        private void CellEditable(int intRow, int intCol, string strNew)
        {
            try
            {
                // 編集された場合
                if (SSCommon.TryParseString(GetData(intRow, intCol)).Equals(strNew) == false)
                {
                    GetCellRange(intRow, intCol).StyleNew.BackColor = SSConst.m_ColorEdit;

                    //Edit_RowのCellのデータを更新
                    SetData(intRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// シートによって必要な
        /// とそうではない列を指定し
        /// 表示非表示を切り替える処理
        /// </summary>
        public void SwitchColVisible()
        {
            bool flg = false;
            try
            {
                // Column 0 is never touched. Columns without a name are hidden, and named columns
                // not listed in HeaderStyles keep their current visibility.
                for (int i = 1; i < this.Cols.Count; i++)
                {
                    if (string.IsNullOrEmpty(Cols[i].Name))
                    {
                        Cols[i].Visible = false;
                        continue;
                    }
                    // HeaderStyleの必須項目なら
                    // 強制的にVisibleを修正する
                    if (SupervisionTool.ConfigFiles.MainDataList.HeaderStyles.ContainsKey(Cols[i].Name))
                    {
                        // 必須項目
                        flg = SupervisionTool.ConfigFiles.MainDataList.HeaderStyles[Cols[i].Name].Indispensable;

                        // Indispensable takes priority over Visible: an entry with Indispensable
                        // true and Visible false is still shown. Otherwise the column follows its
                        // Visible value.
                        if (flg)
                        {
                            // 表示非表示を変更する
                            Cols[i].Visible = flg;

                            continue;
                        }

                        // Visibleがfalseなら表示しない
                        flg = SupervisionTool.ConfigFiles.MainDataList.HeaderStyles[Cols[i].Name].Visible;

                        if (!flg)
                        {
                            // 表示非表示を変更する
                            Cols[i].Visible = flg;

                            continue;
                        }

                        // 表示非表示を変更する
                        Cols[Cols[i].Name].Visible = SupervisionTool.ConfigFiles.MainDataList.HeaderStyles[Cols[i].Name].Visible;
                    }
                }

                // フォーカスを切り替える
                this.Select(this.Row, this.Cols[this.Cols[1].Name].Index, true);
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so the caller receives it as well.
                SupervisionTool.Commons.SSCommon.WriteLog("Exception::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        /// <summary>
        /// ヘッダーキャプションファイルを読み込み、Gridにキャプションを作成する
        /// </summary>
        /// <returns>作成した項目数</returns>
        public int CreateHeaderCaption()
        {
            int intColumn = 0;
            try
            {
                string xmlFilePath = SSCommon.LocalPath(SSCommon.g_ApplicationPath + "\\Config" + SSCommon.g_FileHeaderCaptionList);

                // A missing file is logged and returns 0 before anything is cleared, so existing
                // captions, SelectMenu and the grid columns stay as they were.
                if (!System.IO.File.Exists(xmlFilePath))
                {
                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" + xmlFilePath + "] Nothing");
                    return intColumn;
                }

                string strKeyName = string.Empty;
                // Headerの結合
                AllowMergingFixed = AllowMergingEnum.Free;

                // Both shared collections are emptied only after the file is known to exist.
                // HeaderCaptions is refilled below with one entry per column; SelectMenu is not
                // refilled here.
                MainDataList.SelectMenu.Clear();
                MainDataList.HeaderCaptions.Clear();

                ListHeaderData headerCaption = new ListHeaderData();

                List<string> ListHeader = new List<string>();

                using (FileStream fs = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader xtr = new XmlTextReader(fs))
                    {
                        // With no resolver, the reader fetches no external resources referenced by
                        // the file.
                        xtr.XmlResolver = null;

                        // XMLファイルを読み込む
                        while (xtr.Read())
                        {
                            xtr.MoveToContent();

                            // Each element other than Style that carries attributes becomes one
                            // column, in document order. Elements without attributes, and any
                            // element named Style, add no column.
                            if (xtr.LocalName != ("Style") && xtr.NodeType == XmlNodeType.Element)
                            {
                                //属性が存在する場合
                                if (xtr.HasAttributes == true)
                                {
                                    for (int j = 0; j < xtr.AttributeCount; j++)
                                    {
                                        xtr.MoveToAttribute(j);
                                        // ROW values go into ListHeader in the order their
                                        // attributes appear in the element, not by their number,
                                        // and are then written into header rows 0 upward.
                                        switch (xtr.Name)
                                        {
                                            case "KEYNAME":
                                                // strKeyName is not reset between elements, so an
                                                // element without KEYNAME reuses the previous
                                                // element's key.
                                                strKeyName = xtr.Value;
                                                break;
                                            case "ROW1":
                                            case "ROW2":
                                            case "ROW3":
                                            case "ROW4":
                                            case "ROW5":
                                                ListHeader.Add(xtr.Value);
                                                break;
                                            case "MAX":
                                                SSCommon.TryParseInt32(xtr.Value);
                                                break;
                                            default:
                                                // Any attribute name not listed above is logged and
                                                // otherwise ignored.
                                                SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::xtr.Name=[" + xtr.Name + "] Nothing");
                                                break;
                                        }

                                    }

                                    for (int i = 0; i < ListHeader.Count; i++)
                                    {
                                        this[i, intColumn] = ListHeader[i];
                                    }

                                    Cols[intColumn].Name = strKeyName;

                                    headerCaption = new ListHeaderData();
                                    headerCaption.KeyName = strKeyName;
                                    // Code1 to Code5 read ListHeader[0] to [4], so each element
                                    // needs at least five ROW attributes. With fewer, the index
                                    // throws, and the exception is logged and rethrown by the
                                    // outer handler.
                                    headerCaption.Code1 = ListHeader[0];
                                    headerCaption.Code2 = ListHeader[1];
                                    headerCaption.Code3 = ListHeader[2];
                                    headerCaption.Code4 = ListHeader[3];
                                    headerCaption.Code5 = ListHeader[4];
                                    MainDataList.HeaderCaptions.Add(strKeyName, headerCaption);
                                    // intColumn both counts the columns read so far and gives the
                                    // index of the next one. ListHeader is cleared so the next
                                    // element starts with no captions.
                                    intColumn++;
                                    ListHeader.Clear();
                                }
                            }
                        }

                        // The grid is cut to exactly the columns read; for example, 40 elements
                        // give 40 columns and drop the rest of the constructor's 505. Merging is
                        // then enabled on every column and header row, so equal neighbouring
                        // captions join into one cell.
                        Cols.Count = intColumn;
                        for (int i = 0; i < Cols.Count; i++)
                        {
                            Cols[i].AllowMerging = true;

                        }
                        for (int i = 0; i < Rows.Fixed; i++)
                        {
                            Rows[i].AllowMerging = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            // The result equals the new column count, or 0 when the file is missing.
            return intColumn;
        }
        /// <summary>
        /// copy
        /// </summary>
        private void CellRangeCopy()
        {
            try
            {
                CellRange cr = Selection;

                // 結果
                string strResult = "";

                for (int i = cr.r1; i <= cr.r2; i++)
                {
                    // Hidden rows are left out entirely. Every shown row, even one whose columns
                    // are all hidden, ends with a line feed; for example, two shown rows of two
                    // shown cells give a\tb\nc\td\n.
                    if (Rows[i].Visible)
                    {
                        for (int j = cr.c1; j <= cr.c2; j++)
                        {
                            if (Cols[j].Visible)
                            {
                                // データを追加
                                strResult += SSCommon.TryParseString(GetCellRange(i, j).DataDisplay);

                                // タブ区切り (only before a later shown column, so a hidden last
                                // column leaves no tab at the end of the line)
                                if (Enumerable.Range(j + 1, cr.c2 - j).Any(k => Cols[k].Visible))
                                {
                                    strResult += "\t";
                                }
                            }
                        }
                        strResult += "\n";
                    }
                }

                // クリップボードに格納する。
                Clipboard.SetDataObject(strResult);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// paste
        /// </summary>
        private void CellRangePaste()
        {
            try
            {
                // 現在位置行
                int intStartRow = this.Row;
                // 現在位置列
                int intStartCol = this.Col;
                // 選択終了行
                int intEndRow = this.RowSel;
                // 選択終了列
                int intEndCol = this.ColSel;

                // 現在のクリップボードのデータを取得
                IDataObject objClip = Clipboard.GetDataObject();

                ErrChkCommon errChk = new ErrChkCommon();

                // データが存在するかチェック
                if (!objClip.GetDataPresent(DataFormats.Text))
                {
                    // With no text on the clipboard, the paste changes nothing, including the
                    // selection.
                    return;
                }

                // 行ごとに分割
                string[] arrRows = (SSCommon.RemoveEndLineFeed((string)objClip.GetData(DataFormats.UnicodeText))).Split('\n');
                // 列ごとに分割
                string[] arrCols = arrRows[0].Split('\t');
                // 終行に貼り付け文字列配列の行数を加算
                intEndRow = intStartRow + arrRows.Length - 1;
                // 終列に貼り付け文字列配列の列数を加算
                intEndCol = intStartCol + arrCols.Length - 1;
                // 終行が行数を超えたなら
                if (intEndRow >= this.Rows.Count) intEndRow = this.Rows.Count - 1;
                // 終列が列数を超えたなら
                if (intEndCol >= this.Cols.Count) intEndCol = this.Cols.Count - 1;

                // 行
                int intRow;
                // The paste area is sized by the clipboard, not by the selection. It starts at the
                // cursor cell, takes its height from the line count and its width from the first
                // line's value count, and is cut to the grid's last row and column. For example, 2
                // lines of 3 values pasted at row 5, column 1 target rows 5 to 6 and columns 1 to
                // 3.
                int intCol;
                // intEC keeps that first end column. Each row starts from it again, because hidden
                // columns widen intEndCol while a row is being filled.
                int intEC = intEndCol;

                // i walks grid rows and intRow walks clipboard lines. The two only drift apart
                // when a hidden row is met.
                int i = intStartRow;
                for (intRow = 0; intRow < arrRows.Length; intRow++)
                {
                    // 行が最大数を超えた場合は、処理を中断する
                    if (this.Rows.Count - 1 < i)
                    {
                        // Lines that would go past the last grid row are dropped, and the final
                        // selection ends at that row.
                        intEndRow = this.Rows.Count - 1;
                        break;
                    }
                    else
                    {
                        try
                        {
                            intEndCol = intEC;
                            // 行が表示の場合
                            if (this.Rows[i].Visible)
                            {
                                // 貼り付け値の配列位置
                                intCol = 0;

                                // 指定テキストをTAB文字で分割
                                arrCols = arrRows[intRow].Split('\t');

                                // intCol indexes the current line's values and j the grid columns;
                                // only a shown column uses up a value. For example, a\tb\tc pasted
                                // at column 3, with column 4 hidden and column 5 uneditable, puts
                                // a in 3, drops b at 5 and puts c in 6.
                                for (int j = intStartCol; j <= intEndCol; j++)
                                {
                                    // A line with fewer values than the first ends here.
                                    if (intCol >= arrCols.Length) break;

                                    // 改行コードを削除
                                    arrCols[intCol] = arrCols[intCol].Replace("\r", string.Empty);

                                    // 列が最大数を超えた場合は、処理を中断する
                                    if (this.Cols.Count - 1 < j)
                                    {
                                        // Once hidden columns push j past the last column, the end
                                        // column is pulled back one so the final selection stays
                                        // inside the grid.
                                        intEndCol -= 1;
                                        break;
                                    }
                                    else
                                    {
                                        CellRange cellRange = GetCellRange(i, j);
                                        CellStyle cellStyle = GetCellRange(i, j).StyleDisplay;
                                        // A cell counts as read-only when its column style or its
                                        // own display style has the uneditable colour. The value
                                        // meant for it is used up and never written.
                                        if (this.Cols[j].Visible == false) // 非表示の場合
                                        {
                                            // A hidden column takes no value: intCol stays where
                                            // it is, and the loop end moves one column right so
                                            // the line still fills its full width of shown
                                            // columns.
                                            intEndCol += 1;
                                        }
                                        else if (this.Cols[j].StyleDisplay.BackColor == SSConst.m_ColorUnEditable) // 編集不可
                                        {
                                            intCol++;
                                        }
                                        else if (cellStyle.BackColor == SSConst.m_ColorUnEditable) // 編集不可
                                        {
                                            intCol++;
                                        }
                                        else
                                        {
                                            //値がMapされているか？
                                            #region
                                            if (this.Cols[j].DataMap != null && this.Cols[j].DataMap.Count > 0)
                                            {
                                                // The text is matched against the column DataMap's
                                                // display values, and the matching key is stored. If
                                                // nothing matches, the cell keeps its old data but
                                                // is still painted as edited below.
                                                IEnumerator Enumerator = this.Cols[j].DataMap.Keys.GetEnumerator();
                                                for (; Enumerator.MoveNext(); )
                                                {
                                                    if ((string)this.Cols[j].DataMap[Enumerator.Current] == arrCols[intCol])
                                                    {
                                                        this[i, j] = Enumerator.Current;
                                                        break;
                                                    }
                                                }
                                            }
                                            #endregion
                                            //値がListかどうか？
                                            #region
                                            else if (this.Cols[j].Editor != null && this.Cols[j].Editor.GetType().Equals(typeof(System.Windows.Forms.ComboBox)))
                                            {
                                                // A column with a ComboBox editor takes the item
                                                // whose text equals the value. The loop has no
                                                // break, so when several items share that text, the
                                                // last one is stored.
                                                System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)this.GetCellRange(i, j).StyleDisplay.Editor;
                                                for (int k = 0; k < combo.Items.Count; k++)
                                                {
                                                    if (SSCommon.TryParseString(combo.Items[k]).Equals(arrCols[intCol]))
                                                    {
                                                        this[i, j] = combo.Items[k];
                                                    }
                                                }
                                            }
                                            #endregion
                                            //今現在の値の場合
                                            #region
                                            else if (cellStyle.Editor != null && cellStyle.Editor.GetType().Equals(typeof(System.Windows.Forms.ComboBox)))
                                            {
                                                // This works as the branch above, but for a ComboBox
                                                // set on the cell's own style.
                                                System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)cellStyle.Editor;
                                                for (int k = 0; k < combo.Items.Count; k++)
                                                {
                                                    if (SSCommon.TryParseString(combo.Items[k]).Equals(arrCols[intCol]))
                                                    {
                                                        this[i, j] = combo.Items[k];
                                                    }
                                                }
                                            }
                                            else if (cellStyle.DataMap != null && cellStyle.DataMap.Count > 0)
                                            {
                                                // For a DataMap on the cell style with no combo
                                                // editor, the key whose mapped text equals the value
                                                // is stored, in the same way for string and other
                                                // data types. With a combo, the matching item is
                                                // stored instead.
                                                System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)cellStyle.Editor;
                                                if (combo == null)
                                                {
                                                    if (cellStyle.DataType == typeof(string))
                                                    {
                                                        IEnumerator Enumerator = cellStyle.DataMap.Keys.GetEnumerator();
                                                        for (; Enumerator.MoveNext(); )
                                                        {
                                                            if (SSCommon.TryParseString(cellStyle.DataMap[Enumerator.Current]) == arrCols[intCol])
                                                            {
                                                                this.SetData(i, j, Enumerator.Current);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        IEnumerator Enumerator = cellStyle.DataMap.Keys.GetEnumerator();
                                                        for (; Enumerator.MoveNext(); )
                                                        {
                                                            if (SSCommon.TryParseString(cellStyle.DataMap[Enumerator.Current]) == arrCols[intCol])
                                                            {
                                                                this.SetData(i, j, Enumerator.Current);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    for (int k = 0; k < combo.Items.Count; k++)
                                                    {
                                                        if (SSCommon.TryParseString(combo.Items[k]).Equals(arrCols[intCol]))
                                                        {
                                                            this.SetData(i, j, combo.Items[k]);
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion
                                            //入力データのフォーマットチェック
                                            #region
                                            else
                                            {
                                                // Plain text is checked with IsStringFormat only for
                                                // columns listed in InputStyle. A rejected value is
                                                // used up with no write and no colour change; other
                                                // columns accept any text.
                                                if (SupervisionTool.ConfigFiles.MainDataList.InputStyle.ContainsKey(Cols[j].Name))
                                                {
                                                    // フォーマットが不正な値は貼り付けない
                                                    if (!errChk.IsStringFormat(Cols[j].Name, arrCols[intCol]))
                                                    {
                                                        intCol++;
                                                        continue;
                                                    }
                                                }
                                                this[i, j] = arrCols[intCol];
                                            }
                                            #endregion

                                            // Every cell reached here is painted as edited whether
                                            // or not its value changed, because paste does not go
                                            // through CellEditable.
                                            cellRange.StyleNew.BackColor = SSConst.m_ColorEdit;
                                            intCol++;
                                        }
                                    }
                                }
                                //編集済みフラグ
                                this.SetData(i, "EDIT_ROW", true);
                                // Every shown row reached in the paste is marked in EDIT_ROW and
                                // sets g_EditFlag, even when all of its cells were skipped.
                                SSCommon.g_EditFlag = true;
                            }
                            else
                            {
                                // A hidden row takes no line: the same line goes to the next row,
                                // and the end of the pasted area moves down by one.
                                intRow--;
                                intEndRow++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here is logged, then logged again by the outer handler,
                            // before it reaches the caller.
                            SSCommon.WriteLog("Exception::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                            throw;
                        }
                    }

                    i++;
                }

                // The pasted area is selected from the cursor cell to the last row reached, and to
                // the end column of the last row that was filled.
                Select(intStartRow, intStartCol, intEndRow, intEndCol, true);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
    }
}
