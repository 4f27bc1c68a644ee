/*
 * Configures a C1FlexGrid for the terminal supervision list and builds its header from shared
 * settings in MainDataList. The constructor sizes, colours and freezes the grid and hooks four
 * events. CreateHeader picks the TRMONI_ columns from MainDataList.HeaderStyles, writes the group
 * and column captions into the fixed rows, records each column in MainDataList.HeaderCaptions and
 * in m_MidList, and returns the column count. SetColsTextAlign looks columns up by name in
 * MainDataList.InputStyle, so it acts on whatever names the columns hold when it is called. Column
 * resizes are written back to HeaderStyles, and the editor and draw handlers limit input length
 * and mask BI_ADMIN_PASS.
 */
namespace SupervisionTool.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using SupervisionTool.Commons;
    using SupervisionTool.ConfigFiles;

    /// <summary>共通グリッド</summary>
    public class BaseGrid : C1FlexGrid
    {
        /// <summary>
        /// Groups column names by the header's Code2 value. It is filled in CreateHeader and never
        /// cleared in this class, so the entries build up across calls.
        /// </summary>
        private Dictionary<string, List<string>> m_MidList = new Dictionary<string, List<string>>();

        /// <summary>コンストラクタ</summary>
        public BaseGrid()
        {
            try
            {
                // The five fixed rows hold the header. CreateHeader writes one row per caption
                // entry, which is two for each known column.
                this.Rows.Fixed = 5;

                // The grid starts at 500 rows by 505 columns. CreateHeader later cuts the column
                // count down to the configured columns.
                this.Rows.Count = 500;
                this.Cols.Count = 505;

                this.Cols.Fixed = 0;

                // フォーカス時背景色
                this.Styles.Focus.BackColor = SSConst.m_GridSelect;

                // DB連番部についてグレー(delete対象)で初期化する
                this.Cols[COL_CONS_NUM].StyleNew.BackColor = SupervisionTool.Commons.SSConst.m_ColorUnEditable;

                // タイトル部をグレーで初期化する
                for (int i = 0; i <= (this.Rows.Fixed - 1); i++)
                {
                    // Every fixed row, 0 through 4, gets the uneditable background colour.
                    this.Rows[i].StyleNew.BackColor = SupervisionTool.Commons.SSConst.m_ColorUnEditable;
                }

                this.Cols.Frozen = 5;

                for (int i = 1; i < 5; i++)
                {
                    // Columns 1 to 4 each get their own style copying column 0's background, which
                    // is the uneditable colour set through StyleNew above.
                    this.Cols[i].Style = this.Styles.Add(this.Cols[i].Name);
                    this.Cols[i].Style.BackColor = this.Cols[0].Style.BackColor;
                }

                this.AutoClipboard = true;
                // Merging of scrollable cells is left to custom rules. CreateHeader separately
                // sets AllowMergingFixed to Free for the header rows.
                this.AllowMerging = AllowMergingEnum.Custom;
                this.AllowDragging = AllowDraggingEnum.None;
                this.Styles.EmptyArea.BackColor = SupervisionTool.Commons.SSConst.m_GridBackColor;

                this.ScrollOptions = ScrollFlags.AlwaysVisible;
                // Only the vertical scroll bar is shown, and it always stays visible.
                this.ScrollBars = ScrollBars.Vertical;

                this.Rows.DefaultSize = 20;

                // These four handlers cover Alt+Enter in the editor, width persistence, editor
                // limits and password masking.
                this.KeyDownEdit += new KeyEditEventHandler(this.BaseGrid_KeyDownEdit);

                this.AfterResizeColumn += new RowColEventHandler(this.BaseGrid_AfterResizeColumn);

                this.SetupEditor += new RowColEventHandler(this.BaseGrid_SetupEditor);

                this.OwnerDrawCell += new OwnerDrawCellEventHandler(this.BaseGrid_OwnerDrawCell);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region プロパティ

        #endregion

        #region メソッド

        #region 単体処理

        /// <summary>各列の文字配置を設定する</summary>
        public void SetColsTextAlign()
        {
            try
            {
                string wkColName = string.Empty;

                // For each column, the alignment is decided in this order: an InputStyle entry for
                // its name, the CONS_NUMBER name, a DataMap, then the column's DataType. Anything
                // left over is left-aligned.
                for (int col = 0; col < this.Cols.Count; col++)
                {
                    wkColName = this.Cols[col].Name;

                    if (MainDataList.InputStyle.ContainsKey(wkColName))
                    {
                        // Only Decimal, UInt and Int also change the column DataType, to Single,
                        // UInt32 and Int32. Numeric is right-aligned but keeps its type, and
                        // unknown types are left-aligned.
                        switch (MainDataList.InputStyle[wkColName].DataType)
                        {
                            case "Numeric":
                                this.Cols[wkColName].TextAlign = TextAlignEnum.RightCenter;
                                break;
                            case "Decimal":
                                this.Cols[wkColName].TextAlign = TextAlignEnum.RightCenter;
                                this.Cols[wkColName].DataType = Type.GetType("System.Single");
                                break;
                            case "UInt":
                                this.Cols[wkColName].TextAlign = TextAlignEnum.RightCenter;
                                this.Cols[wkColName].DataType = Type.GetType("System.UInt32");
                                break;
                            case "Int":
                                this.Cols[wkColName].TextAlign = TextAlignEnum.RightCenter;
                                this.Cols[wkColName].DataType = Type.GetType("System.Int32");
                                break;
                            default:
                                this.Cols[wkColName].TextAlign = TextAlignEnum.LeftCenter;
                                break;
                        }

                        continue;
                    }

                    if (wkColName.Equals("CONS_NUMBER"))
                    {
                        this.Cols[wkColName].TextAlign = TextAlignEnum.LeftCenter;
                        continue;
                    }

                    Type colDataType = this.Cols[col].DataType;

                    // A DataMap column shows mapped text, so it is left-aligned whatever its data
                    // type.
                    if (this.Cols[col].DataMap != null)
                    {
                        // Combobox
                        this.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                        continue;
                    }
                    else if (colDataType == typeof(string))
                    {
                        this.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                        continue;
                    }
                    else if (colDataType == typeof(int))
                    {
                        // Numericの場合
                        this.Cols[col].TextAlign = TextAlignEnum.RightCenter;
                        continue;
                    }

                    // Columns of any other type, including those with no DataType, end up
                    // left-aligned.
                    this.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region ヘッダー作成

        /// <summary>交換機グリッドのヘッダ作成処理</summary>
        /// <param name="raryHeaderName">作成するヘッダ名配列</param>
        /// <returns>作成したヘッダー列数</returns>
        public int CreateHeader(ref List<string> raryHeaderName)
        {
            int cols = 0;

            try
            {
                // Free merging of fixed cells joins adjacent equal captions. The group caption
                // repeated over, for example, the six terminal-info columns therefore shows as one
                // cell.
                this.AllowMergingFixed = AllowMergingEnum.Free;

                // ヘッダ情報の初期化
                MainDataList.SelectMenu.Clear();
                // Both shared collections are emptied before the rebuild, so a second call starts
                // from the current styles only.
                MainDataList.HeaderCaptions.Clear();

                // ヘッダ値情報
                ListHeaderData hdData = new ListHeaderData();

                List<string> rstrKey = new List<string>();
                string colName = string.Empty;

                // The columns are the terminal list entries ("TRMONI_") of the language's header
                // styles, in file order, with their stored width and visibility.
                int styleCol = 0;
                // Styles are taken in the order HeaderStyles enumerates them. Only keys starting
                // with TRMONI_ are used, and at most the current Cols.Count of them.
                foreach (ListHeaderStyle style in MainDataList.HeaderStyles.Values)
                {
                    if (style.KeyName.StartsWith("TRMONI_") && styleCol < this.Cols.Count)
                    {
                        this.Cols[styleCol].Name = style.KeyName;
                        this.Cols[styleCol].Width = style.Width;
                        this.Cols[styleCol].Visible = style.Visible;
                        styleCol++;
                    }
                }

                // Columns past the last matched style are removed. With no TRMONI_ styles the grid
                // has zero columns, the loop below does nothing and the method returns 0.
                this.Cols.Count = styleCol;

                for (int i = 0; i < this.Cols.Count; i++)
                {
                    colName = this.Cols[i].Name;

                    // Each known name adds its group caption, then its own caption. For example,
                    // TRMONI_IP adds the terminal-info group text and then the IP address text. An
                    // unknown name adds nothing and is only logged.
                    switch (colName)
                    {
                        // ヘッダ情報
                        case "TRMONI_NODE_NO":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTermNo);
                            break;
                        case "TRMONI_DEVICE_NAME":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTermName);
                            break;
                        case "TRMONI_LOCATION":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionLocation);
                            break;
                        case "TRMONI_DEVICE_TYPE":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTermType);
                            break;
                        case "TRMONI_IP":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionIpAddress);
                            break;
                        case "TRMONI_STATUS":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionStatus);
                            break;
                        // trouble info
                        case "TRMONI_PROGRAM":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionProgram);
                            break;
                        case "TRMONI_SPMIC":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionSpeakerMic);
                            break;
                        case "TRMONI_CALL1":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionCall1);
                            break;
                        case "TRMONI_CALL2":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionCall2);
                            break;
                        case "TRMONI_CALL3":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionCall3);
                            break;
                        case "TRMONI_REST1":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionRestoration1);
                            break;
                        case "TRMONI_REST2":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionRestoration2);
                            break;
                        case "TRMONI_REST3":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionRestoration3);
                            break;
                        case "TRMONI_IN1":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionOptionIn1);
                            break;
                        case "TRMONI_IN2":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionOptionIn2);
                            break;
                        case "TRMONI_IN3":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionOptionIn3);
                            break;
                        case "TRMONI_IN4":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionOptionIn4);
                            break;
                        case "TRMONI_IN5":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionOptionIn5);
                            break;
                        case "TRMONI_IN6":
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(SSConstLanguage.LanguageData.GridCaptionOptionIn6);
                            break;
                        default:
                            // The log names the column index i, so an unknown name can be traced
                            // back to its position in HeaderStyles.
                            SSCommon.WriteLog("Error::BaseGrid::" + MethodBase.GetCurrentMethod().Name + "::j=[" + i + "] Nothing");
                            break;
                    }

                    // ヘッダー情報登録
                    for (int headerNameCnt = 0; headerNameCnt < raryHeaderName.Count; headerNameCnt++)
                    {
                        // Captions go into fixed rows by their position in raryHeaderName, so the
                        // group caption lands in row 0 and the column caption in row 1 of column
                        // cols.
                        this[headerNameCnt, cols] = raryHeaderName[headerNameCnt];
                    }

                    // Header情報保持
                    hdData = new ListHeaderData();
                    hdData.KeyName = colName;
                    // For an unknown column raryHeaderName is empty here, so Code1 stays empty.
                    hdData.Code1 = raryHeaderName.Count > 0 ? SSCommon.TryParseString(raryHeaderName[0]) : string.Empty;
                    // HeaderCaptions is keyed by the column name, and its Code1 holds the group
                    // caption of that column.
                    MainDataList.HeaderCaptions.Add(colName, hdData);

                    // Grouping by Code2 appends the column name to an existing list or starts a
                    // new list for a new key.
                    if (this.m_MidList.ContainsKey(hdData.Code2))
                    {
                        this.m_MidList[hdData.Code2].Add(colName);
                    }
                    else
                    {
                        List<string> wkMid = new List<string>();
                        wkMid.Add(colName);
                        this.m_MidList.Add(hdData.Code2, wkMid);
                    }

                    // キー値情報保持
                    rstrKey.Add(colName);

                    // ヘッダー列数
                    cols++;

                    // ヘッダー情報リストクリア
                    raryHeaderName.Clear();
                }

                // cols is incremented once per loop pass, so it equals the number of columns
                // processed, and the grid is sized to that.
                this.Cols.Count = cols;

                for (int i = 0; i < this.Cols.Count; i++)
                {
                    this.Cols[i].AllowMerging = true;   // コンテンツグリッドのヘッダーが複数行となっても見やすいので対応
                }

                for (int j = 0; j < this.Rows.Fixed; j++)
                {
                    this.Rows[j].AllowMerging = true;  // コンテンツグリッドのヘッダーが複数行となっても見やすいので対応
                }
            }
            catch (Exception)
            {
                throw;
            }

            // The returned count is also the grid's final Cols.Count.
            return cols;
        }
        #endregion

        #region イベント

        /// <summary>編集中のキー押下イベント</summary>
        /// <param name="sender">イベント元の情報</param>
        /// <param name="e">イベントの情報</param>
        private void BaseGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                // The modifier check needs exactly Alt, so Ctrl+Alt+Enter or Shift+Alt+Enter are
                // not caught here.
                if (Control.ModifierKeys == Keys.Alt)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Marking Alt+Enter handled stops the grid from processing that key
                        // further while a cell is being edited.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>グリッドリサイズイベント</summary>
        /// <param name="sender">イベント元の情報</param>
        /// <param name="e">イベントの情報</param>
        private void BaseGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            try
            {
                // The new width is copied into HeaderStyles under the column name, so CreateHeader
                // uses it next time. Columns without a style entry are ignored.
                string wkColName = this.Cols[e.Col].Name;

                if (MainDataList.HeaderStyles.ContainsKey(wkColName))
                {
                    MainDataList.HeaderStyles[wkColName].Width = this.Cols[wkColName].Width;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>セル描画変更イベント</summary>
        /// <param name="sender">発生イベント説明文字列</param>
        /// <param name="e">対象グリッド情報</param>
        private void BaseGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // ヘッダー部の処理はここ以前で抜けています
                if (e.Row >= this.Rows.Fixed)
                {
                    // Only data rows are masked. Fixed header rows keep their captions.
                    string colName = this.Cols[e.Col].Name;

                    switch (colName)
                    {
                        case "BI_ADMIN_PASS":
                            // Only the displayed text is replaced, with the same number of
                            // asterisks. The cell data itself is left unchanged, so "abc1" shows
                            // as "****".
                            e.Text = new string('*', e.Text.Length);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Drawing errors are reported with the grid name instead of being rethrown.
                SSCommon.MessageError(ex, this.Name);
            }
        }

        /// <summary>セル編集要求時のイベント</summary>
        /// <param name="sender">イベント発生コントロールクラス情報</param>
        /// <param name="e">イベント情報</param>
        private void BaseGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // The length limit uses the current column this.Col, while the password choice
                // below uses e.Col.
                string colName = this.Cols[this.Col].Name;

                // The editor is shared between cells, so the limit of the previous column is
                // taken off first (TextBox's default maximum).
                if (this.Editor is TextBox)
                {
                    (this.Editor as TextBox).MaxLength = 32767;
                }

                // An InputStyle MaxLength of -1 or below leaves the reset limit in place. A
                // MaxLength of 8 allows eight characters.
                if (MainDataList.InputStyle.ContainsKey(colName))
                {
                    var cDef = MainDataList.InputStyle[colName];

                    if (cDef.MaxLength > -1)
                    {
                        var c = this.Editor as TextBox;

                        c.MaxLength = cDef.MaxLength;
                    }
                }

                string name = this.Cols[e.Col].Name;
                var txt = this.Editor as TextBox;
                // Editors that are not a TextBox keep their own settings.
                if (txt != null)
                {
                    if (name == "BI_ADMIN_PASS")
                    {
                        // Because the editor is reused, PasswordChar is cleared for every other
                        // column. Without that, the mask would stay on after a BI_ADMIN_PASS cell
                        // is edited.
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
                // Editor setup errors are reported rather than rethrown, so editing can still
                // proceed.
                SSCommon.MessageError(ex, this.Name);
            }
        }
        #endregion
        #endregion

        #region 定数

        /// <summary>DB連番列</summary>
        private const int COL_CONS_NUM = 0;
        #endregion
    }
}
