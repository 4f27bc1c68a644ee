/*
 * Lists every terminal of MainDataList.TerminalList in a checked list box and, on Execution,
 * rewrites the manual watch list chosen by the constructor flag so that it holds exactly the
 * checked terminals. The constructor fills m_lstTerminalNumber and the list box items in the same
 * order, and btnExecution_Click turns checked indices back into terminal numbers through it. The
 * bulk buttons check or uncheck every item, and Cancel or Esc closes the dialog with
 * DialogResult.Cancel without touching either manual list. Exceptions are reported through
 * SSCommon.MessageError instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Forms;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// Choice of the terminals for a watch by hand. On Execution the checked terminals are put in
    /// MainDataList.ManualLineTerminalList (line watch) or ManualTroubleTerminalList (trouble watch).
    /// </summary>
    public class SelectTerminal : DialogDisplay
    {
        #region FIELD
        /// <summary>
        /// Selects the manual list that is read and rewritten (true: ManualLineTerminalList, false:
        /// ManualTroubleTerminalList) and the title text.
        /// </summary>
        private bool m_bLine;
        /// <summary>
        /// Terminal numbers in list box order, so entry i is the key of clbTerminal item i.
        /// </summary>
        private List<string> m_lstTerminalNumber = new List<string>();
        private Label lblMainTitle;
        private Label lblTerSelect;
        private CheckedListBox clbTerminal;
        private Button btnBulkSelect;
        private Button btnBulkRelease;
        private Button btnExecution;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bLine">true:line watch, false:trouble watch</param>
        public SelectTerminal(bool bLine)
        {
            try
            {
                // Set before InitializeFontAndLabelText, which picks the title by this flag.
                m_bLine = bLine;
                InitializeComponent();
                InitializeFontAndLabelText();

                // 端末一覧（前回選んだ端末はチェック済み）
                SortedDictionary<string, TerminalDataList> dicManual = bLine ? MainDataList.ManualLineTerminalList : MainDataList.ManualTroubleTerminalList;
                // Items appear in the enumeration order of TerminalList; each key goes into
                // m_lstTerminalNumber at the same position as its item.
                foreach (KeyValuePair<string, TerminalDataList> pair in MainDataList.TerminalList)
                {
                    m_lstTerminalNumber.Add(pair.Key);
                    // An item starts checked when its terminal is already in the manual list. A
                    // manual entry whose key is not in TerminalList gets no item, so the next
                    // Execution drops it.
                    this.clbTerminal.Items.Add(GetTerminalText(pair.Key, pair.Value), dicManual.ContainsKey(pair.Key));
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Builds "number  name  location" joined by two spaces. A missing key leaves its part
        /// null, which concatenates as empty: number "001" with name "PC-A" and no location gives
        /// "001  PC-A  ".
        /// </summary>
        private static string GetTerminalText(string strTerminalNumber, TerminalDataList terminalData)
        {
            string strName;
            string strLocation;
            terminalData.TerminalData.TryGetValue("BI_DEVICE_NAME", out strName);
            terminalData.TerminalData.TryGetValue("BI_LOCATION", out strLocation);
            return strTerminalNumber + "  " + strName + "  " + strLocation;
        }

        /// <summary>
        /// btnCancel needs no Click handler: its DialogResult closes the modal dialog, and as
        /// CancelButton it also answers Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMainTitle = new Label();
            this.lblTerSelect = new Label();
            this.clbTerminal = new CheckedListBox();
            this.btnBulkSelect = new Button();
            this.btnBulkRelease = new Button();
            this.btnExecution = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lblMainTitle
            //
            this.lblMainTitle.Location = new Point(12, 9);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new Size(456, 26);
            this.lblMainTitle.TabIndex = 0;
            //
            // lblTerSelect
            //
            this.lblTerSelect.Location = new Point(12, 40);
            this.lblTerSelect.Name = "lblTerSelect";
            this.lblTerSelect.Size = new Size(456, 20);
            this.lblTerSelect.TabIndex = 1;
            //
            // clbTerminal
            //
            this.clbTerminal.CheckOnClick = true;
            this.clbTerminal.Location = new Point(12, 64);
            this.clbTerminal.Name = "clbTerminal";
            this.clbTerminal.Size = new Size(456, 240);
            this.clbTerminal.TabIndex = 2;
            //
            // btnBulkSelect
            //
            this.btnBulkSelect.Location = new Point(12, 314);
            this.btnBulkSelect.Name = "btnBulkSelect";
            this.btnBulkSelect.Size = new Size(110, 28);
            this.btnBulkSelect.TabIndex = 3;
            this.btnBulkSelect.Click += new EventHandler(this.btnBulkSelect_Click);
            //
            // btnBulkRelease
            //
            this.btnBulkRelease.Location = new Point(128, 314);
            this.btnBulkRelease.Name = "btnBulkRelease";
            this.btnBulkRelease.Size = new Size(110, 28);
            this.btnBulkRelease.TabIndex = 4;
            this.btnBulkRelease.Click += new EventHandler(this.btnBulkRelease_Click);
            //
            // btnExecution
            //
            this.btnExecution.Location = new Point(242, 356);
            this.btnExecution.Name = "btnExecution";
            this.btnExecution.Size = new Size(110, 28);
            this.btnExecution.TabIndex = 5;
            this.btnExecution.Click += new EventHandler(this.btnExecution_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(358, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(110, 28);
            this.btnCancel.TabIndex = 6;
            //
            // SelectTerminal
            //
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 396);
            this.Controls.Add(this.lblMainTitle);
            this.Controls.Add(this.lblTerSelect);
            this.Controls.Add(this.clbTerminal);
            this.Controls.Add(this.btnBulkSelect);
            this.Controls.Add(this.btnBulkRelease);
            this.Controls.Add(this.btnExecution);
            this.Controls.Add(this.btnCancel);
            this.Name = "SelectTerminal";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ビジュアルコントロールのフォント取得、およびラベル表示する文言を設定する。
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            this.Font = new Font(SSCommon.g_DefaultFont, 9f);
            this.lblMainTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
            this.lblMainTitle.Text = m_bLine ? SSConstLanguage.LanguageData.SelTermLblDisplayTitleLineWatch : SSConstLanguage.LanguageData.SelTermLblDisplayTitleTroubleWatch;
            // The window caption repeats the title, so both follow the line or trouble choice.
            this.Text = this.lblMainTitle.Text;
            this.lblTerSelect.Text = SSConstLanguage.LanguageData.SelTermLblTerSelect;
            this.btnBulkSelect.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect;
            this.btnBulkRelease.Text = SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease;
            this.btnExecution.Text = SSConstLanguage.LanguageData.SelTermBtnExecution;
            this.btnCancel.Text = SSConstLanguage.LanguageData.DlgCommonBtnCancel;
        }

        private void btnBulkSelect_Click(object sender, EventArgs e)
        {
            SetAllChecked(true);
        }

        private void btnBulkRelease_Click(object sender, EventArgs e)
        {
            SetAllChecked(false);
        }

        /// <summary>
        /// Used by both bulk buttons; with CheckOnClick the user can still change single items
        /// afterwards.
        /// </summary>
        private void SetAllChecked(bool bChecked)
        {
            for (int i = 0; i < this.clbTerminal.Items.Count; i++)
            {
                this.clbTerminal.SetItemChecked(i, bChecked);
            }
        }

        /// <summary>
        /// With no terminal checked a warning is shown and the dialog stays open.
        /// </summary>
        private void btnExecution_Click(object sender, EventArgs e)
        {
            try
            {
                if (0 == this.clbTerminal.CheckedIndices.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarningSelectTerNotSelect);
                    return;
                }
                SortedDictionary<string, TerminalDataList> dicManual = m_bLine ? MainDataList.ManualLineTerminalList : MainDataList.ManualTroubleTerminalList;
                // The list is cleared and refilled rather than merged, so unchecked terminals
                // leave it and previously chosen ones stay only if still checked.
                dicManual.Clear();
                foreach (int iIndex in this.clbTerminal.CheckedIndices)
                {
                    string strTerminalNumber = m_lstTerminalNumber[iIndex];
                    // The entry is read from TerminalList at click time. Keys come from that
                    // dictionary's own keys, so Add meets no duplicate.
                    dicManual.Add(strTerminalNumber, MainDataList.TerminalList[strTerminalNumber]);
                }
                // Setting DialogResult to OK lets the caller of ShowDialog tell Execution from
                // Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
