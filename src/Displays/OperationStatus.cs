/*
 * Shows the watch status screen as an MDI child. It has a state line and a list of abnormal
 * terminals for the line watch and for the trouble watch, above a row of buttons. RefreshDisplay
 * writes each state line through SetState from the SupervisionFlg counters. It then refills both
 * lists with only the unsuccessful entries: CreateRow builds each row, and the trouble list gets
 * one extra column per part from GetPartText. The buttons pass every action to the MDI parent
 * through MainForm, so they need the form to be shown under a Parent window.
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
    /// Watch status display (Parent.DisplayName.OPERATIONSTATUS), an MDI child of the main window:
    /// the state of the line watch and the trouble watch in StatusCommon's texts and colours, and
    /// the abnormal terminals of each. The main window redraws it on the watch display events.
    /// </summary>
    public class OperationStatus : ChildDisplay
    {
        #region FIELD
        /// <summary>
        /// The two state labels are rewritten on every refresh by SetState, and the two list views
        /// are cleared and refilled each time; the other controls keep what the constructor set.
        /// </summary>
        private TableLayoutPanel tlpMain;
        private Label lblMainTitle;
        private Label lblLineWatch;
        private Label lblLineState;
        private Label lblLineAbnormalTerList;
        private ListView lvLineAbnormal;
        private Label lblTroubleWatch;
        private Label lblTroubleState;
        private Label lblTroubleTerList;
        private ListView lvTroubleAbnormal;
        private FlowLayoutPanel flpButton;
        private Button btnManualLineWatch;
        private Button btnManualLineWatchFinish;
        private Button btnManualTroubleWatch;
        private Button btnManualTroubleWatchFinish;
        private Button btnWatchAllFinish;
        private Button btnEngineering;
        private Button btnBackgroundWorker;
        private Button btnSystemClose;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationStatus()
        {
            // An exception during construction is reported through SSCommon.MessageError instead
            // of being thrown, so the form can still be created with only part of its controls or
            // texts set up.
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent because it sets fonts, texts and columns on
                // controls that method creates.
                InitializeFontAndLabelText();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Builds an eight-row table. The two lists share the height left after the fixed rows, 40%
        /// and 60%. With the 640-pixel client height, 8 pixels of padding on each side leave 624.
        /// The fixed rows take 36+26+22+26+22+76 = 208, so 416 is left: about 166 pixels for the
        /// line list and 250 for the trouble list.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.lblMainTitle = new Label();
            this.lblLineWatch = new Label();
            this.lblLineState = new Label();
            this.lblLineAbnormalTerList = new Label();
            this.lvLineAbnormal = new ListView();
            this.lblTroubleWatch = new Label();
            this.lblTroubleState = new Label();
            this.lblTroubleTerList = new Label();
            this.lvTroubleAbnormal = new ListView();
            this.flpButton = new FlowLayoutPanel();
            this.btnManualLineWatch = new Button();
            this.btnManualLineWatchFinish = new Button();
            this.btnManualTroubleWatch = new Button();
            this.btnManualTroubleWatchFinish = new Button();
            this.btnWatchAllFinish = new Button();
            this.btnEngineering = new Button();
            this.btnBackgroundWorker = new Button();
            this.btnSystemClose = new Button();
            this.tlpMain.SuspendLayout();
            this.flpButton.SuspendLayout();
            this.SuspendLayout();
            //
            // tlpMain
            //
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.RowCount = 8;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 76F));
            this.tlpMain.Controls.Add(this.lblMainTitle, 0, 0);
            this.tlpMain.SetColumnSpan(this.lblMainTitle, 2);
            this.tlpMain.Controls.Add(this.lblLineWatch, 0, 1);
            this.tlpMain.Controls.Add(this.lblLineState, 1, 1);
            this.tlpMain.Controls.Add(this.lblLineAbnormalTerList, 0, 2);
            this.tlpMain.SetColumnSpan(this.lblLineAbnormalTerList, 2);
            this.tlpMain.Controls.Add(this.lvLineAbnormal, 0, 3);
            this.tlpMain.SetColumnSpan(this.lvLineAbnormal, 2);
            this.tlpMain.Controls.Add(this.lblTroubleWatch, 0, 4);
            this.tlpMain.Controls.Add(this.lblTroubleState, 1, 4);
            this.tlpMain.Controls.Add(this.lblTroubleTerList, 0, 5);
            this.tlpMain.SetColumnSpan(this.lblTroubleTerList, 2);
            this.tlpMain.Controls.Add(this.lvTroubleAbnormal, 0, 6);
            this.tlpMain.SetColumnSpan(this.lvTroubleAbnormal, 2);
            this.tlpMain.Controls.Add(this.flpButton, 0, 7);
            this.tlpMain.SetColumnSpan(this.flpButton, 2);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new Padding(8);
            this.tlpMain.TabIndex = 0;
            //
            // labels
            //
            foreach (Label lbl in new Label[] { this.lblMainTitle, this.lblLineWatch, this.lblLineState, this.lblLineAbnormalTerList,
                                                this.lblTroubleWatch, this.lblTroubleState, this.lblTroubleTerList })
            {
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleLeft;
            }
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblLineWatch.Name = "lblLineWatch";
            this.lblLineState.Name = "lblLineState";
            this.lblLineAbnormalTerList.Name = "lblLineAbnormalTerList";
            this.lblTroubleWatch.Name = "lblTroubleWatch";
            this.lblTroubleState.Name = "lblTroubleState";
            this.lblTroubleTerList.Name = "lblTroubleTerList";
            //
            // lvLineAbnormal / lvTroubleAbnormal
            //
            foreach (ListView lv in new ListView[] { this.lvLineAbnormal, this.lvTroubleAbnormal })
            {
                lv.Dock = DockStyle.Fill;
                lv.FullRowSelect = true;
                lv.GridLines = true;
                lv.HideSelection = false;
                lv.View = View.Details;
            }
            this.lvLineAbnormal.Name = "lvLineAbnormal";
            this.lvTroubleAbnormal.Name = "lvTroubleAbnormal";
            //
            // flpButton
            //
            this.flpButton.Controls.AddRange(new Control[] {
                this.btnManualLineWatch, this.btnManualLineWatchFinish, this.btnManualTroubleWatch, this.btnManualTroubleWatchFinish,
                this.btnWatchAllFinish, this.btnEngineering, this.btnBackgroundWorker, this.btnSystemClose });
            this.flpButton.Dock = DockStyle.Fill;
            this.flpButton.Name = "flpButton";
            foreach (Button btn in new Button[] { this.btnManualLineWatch, this.btnManualLineWatchFinish, this.btnManualTroubleWatch, this.btnManualTroubleWatchFinish,
                                                  this.btnWatchAllFinish, this.btnEngineering, this.btnBackgroundWorker, this.btnSystemClose })
            {
                btn.AutoSize = true;
                btn.MinimumSize = new Size(100, 28);
                btn.BackColor = Color.WhiteSmoke;
                btn.UseVisualStyleBackColor = false;
            }
            this.btnManualLineWatch.Name = "btnManualLineWatch";
            this.btnManualLineWatch.Click += new EventHandler(this.btnManualLineWatch_Click);
            this.btnManualLineWatchFinish.Name = "btnManualLineWatchFinish";
            this.btnManualLineWatchFinish.Click += new EventHandler(this.btnManualLineWatchFinish_Click);
            this.btnManualTroubleWatch.Name = "btnManualTroubleWatch";
            this.btnManualTroubleWatch.Click += new EventHandler(this.btnManualTroubleWatch_Click);
            this.btnManualTroubleWatchFinish.Name = "btnManualTroubleWatchFinish";
            this.btnManualTroubleWatchFinish.Click += new EventHandler(this.btnManualTroubleWatchFinish_Click);
            this.btnWatchAllFinish.Name = "btnWatchAllFinish";
            this.btnWatchAllFinish.Click += new EventHandler(this.btnWatchAllFinish_Click);
            this.btnEngineering.Name = "btnEngineering";
            this.btnEngineering.Click += new EventHandler(this.btnEngineering_Click);
            this.btnBackgroundWorker.Name = "btnBackgroundWorker";
            this.btnBackgroundWorker.Click += new EventHandler(this.btnBackgroundWorker_Click);
            this.btnSystemClose.Name = "btnSystemClose";
            this.btnSystemClose.Click += new EventHandler(this.btnSystemClose_Click);
            //
            // OperationStatus
            //
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.tlpMain);
            this.Name = "OperationStatus";
            this.flpButton.ResumeLayout(false);
            this.flpButton.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ビジュアルコントロールのフォント取得、およびラベル表示する文言を設定する。
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // The form font is set first; the title is enlarged to 14.25pt, and the watch names
            // and state lines are bold at the same 9pt.
            this.Font = new Font(SSCommon.g_DefaultFont, 9f);
            this.lblMainTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
            this.lblLineWatch.Font = new Font(SSCommon.g_DefaultFont, 9f, FontStyle.Bold);
            this.lblTroubleWatch.Font = new Font(SSCommon.g_DefaultFont, 9f, FontStyle.Bold);
            this.lblLineState.Font = new Font(SSCommon.g_DefaultFont, 9f, FontStyle.Bold);
            this.lblTroubleState.Font = new Font(SSCommon.g_DefaultFont, 9f, FontStyle.Bold);

            // The same display title is used for the heading label and the window caption.
            this.lblMainTitle.Text = SSConstLanguage.LanguageData.MonitorLblDisplayTitle;
            this.Text = SSConstLanguage.LanguageData.MonitorLblDisplayTitle;
            this.lblLineWatch.Text = MessageCommon.MsgLineWatch;
            this.lblTroubleWatch.Text = MessageCommon.MsgTroubleWatch;
            this.lblLineAbnormalTerList.Text = SSConstLanguage.LanguageData.MonitorLblLineAbnormalTerList;
            this.lblTroubleTerList.Text = SSConstLanguage.LanguageData.MonitorLblTroubleTerList;
            this.btnManualLineWatch.Text = SSConstLanguage.LanguageData.MonitorBtnManualLineWatch;
            this.btnManualLineWatchFinish.Text = SSConstLanguage.LanguageData.MonitorBtnManualLineWatchFinish;
            this.btnManualTroubleWatch.Text = SSConstLanguage.LanguageData.MonitorBtnManualTroubleWatch;
            this.btnManualTroubleWatchFinish.Text = SSConstLanguage.LanguageData.MonitorBtnManualTroubleWatchFinsh;
            this.btnWatchAllFinish.Text = SSConstLanguage.LanguageData.MonitorBtnWatchAllFinish;
            this.btnEngineering.Text = SSConstLanguage.LanguageData.MonitorBtnEngineering;
            this.btnBackgroundWorker.Text = SSConstLanguage.LanguageData.MonitorBtnBackgroundWorker;
            this.btnSystemClose.Text = SSConstLanguage.LanguageData.MonitorBtnSystemClose;

            // Five common columns go to both lists. They are 150 wide in the line list but 110 in
            // the trouble list, which also carries the part columns.
            string[] aryCommon = {
                SSConstLanguage.LanguageData.GridCaptionTermNo, SSConstLanguage.LanguageData.GridCaptionTermName,
                SSConstLanguage.LanguageData.GridCaptionLocation, SSConstLanguage.LanguageData.GridCaptionIpAddress,
                SSConstLanguage.LanguageData.GridCaptionResult };
            foreach (string strCaption in aryCommon)
            {
                this.lvLineAbnormal.Columns.Add(strCaption, 150);
                this.lvTroubleAbnormal.Columns.Add(strCaption, 110);
            }
            // The fourteen part columns exist only in the trouble list. Their order must match the
            // order of part values added in RefreshDisplay, because list view subitems are matched
            // to columns by position.
            string[] aryPart = {
                SSConstLanguage.LanguageData.GridCaptionSpeakerMic, SSConstLanguage.LanguageData.GridCaptionProgram,
                SSConstLanguage.LanguageData.GridCaptionCall1, SSConstLanguage.LanguageData.GridCaptionCall2, SSConstLanguage.LanguageData.GridCaptionCall3,
                SSConstLanguage.LanguageData.GridCaptionRestoration1, SSConstLanguage.LanguageData.GridCaptionRestoration2, SSConstLanguage.LanguageData.GridCaptionRestoration3,
                SSConstLanguage.LanguageData.GridCaptionOptionIn1, SSConstLanguage.LanguageData.GridCaptionOptionIn2, SSConstLanguage.LanguageData.GridCaptionOptionIn3,
                SSConstLanguage.LanguageData.GridCaptionOptionIn4, SSConstLanguage.LanguageData.GridCaptionOptionIn5, SSConstLanguage.LanguageData.GridCaptionOptionIn6 };
            foreach (string strCaption in aryPart)
            {
                this.lvTroubleAbnormal.Columns.Add(strCaption, 80);
            }
        }

        #region 表示更新
        /// <summary>
        /// Redraws the state lines and the abnormal terminal lists.
        /// </summary>
        public void RefreshDisplay(bool bLineWatched, List<AbnormalDataList> lstLine, bool bTroubleWatched, List<AbnormalDataList> lstTrouble)
        {
            // Any exception is only written to the log, so a failure can leave one or both lists
            // not refilled.
            try
            {
                // The counts and thread state come from the static SupervisionFlg fields, not from
                // the lists passed in; the lists only feed the two grids.
                SetState(this.lblLineState, bLineWatched, SupervisionFlg.LineThreadStatus, SupervisionFlg.LineThreadType,
                         SupervisionFlg.LineWatchAllCount, SupervisionFlg.LineWatchFinishCount, SupervisionFlg.LineAbnormalTermCount);
                SetState(this.lblTroubleState, bTroubleWatched, SupervisionFlg.TroubleThreadStatus, SupervisionFlg.TroubleThreadType,
                         SupervisionFlg.TroubleWatchAllCount, SupervisionFlg.TroubleWatchFinishCount, SupervisionFlg.TroubleAbnormalTermCount);

                // BeginUpdate and EndUpdate stop the list redrawing item by item while it is
                // cleared and refilled.
                this.lvLineAbnormal.BeginUpdate();
                this.lvLineAbnormal.Items.Clear();
                foreach (AbnormalDataList aData in lstLine)
                {
                    // Entries marked Success are skipped, so the lists hold only terminals that
                    // failed.
                    if (aData.Success) continue;
                    this.lvLineAbnormal.Items.Add(CreateRow(aData));
                }
                this.lvLineAbnormal.EndUpdate();

                this.lvTroubleAbnormal.BeginUpdate();
                this.lvTroubleAbnormal.Items.Clear();
                foreach (AbnormalDataList aData in lstTrouble)
                {
                    if (aData.Success) continue;
                    // The row starts with the five common cells; the fourteen part cells follow,
                    // giving nineteen cells for nineteen columns.
                    ListViewItem item = CreateRow(aData);
                    foreach (string strPart in new string[] {
                        aData.SpeakerMicTrouble, aData.ProgramTrouble,
                        aData.CallButton1Trouble, aData.CallButton2Trouble, aData.CallButton3Trouble,
                        aData.RestorationButton1Trouble, aData.RestorationButton2Trouble, aData.RestorationButton3Trouble,
                        aData.OptionIn1Trouble, aData.OptionIn2Trouble, aData.OptionIn3Trouble,
                        aData.OptionIn4Trouble, aData.OptionIn5Trouble, aData.OptionIn6Trouble })
                    {
                        // A code other than "1", "2" or "3" gives an empty cell, which keeps the
                        // later cells in their columns.
                        item.SubItems.Add(GetPartText(strPart));
                    }
                    this.lvTroubleAbnormal.Items.Add(item);
                }
                this.lvTroubleAbnormal.EndUpdate();
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::OperationStatus::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// Mode, counts and, while running, the progress. Black while running or before any watch,
        /// blue when it ended with no abnormal terminal, red when abnormal terminals were found.
        /// </summary>
        private static void SetState(Label lbl, bool bWatched, SupervisionFlg.THREAD_STATUS status, bool bAutomatic, int iAll, int iFinish, int iAbnormal)
        {
            // Before any watch the counts are ignored, and only the no-data text is shown in the
            // default colour.
            if (!bWatched)
            {
                lbl.Text = StatusCommon.OverWatchNodata;
                lbl.ForeColor = StatusCommon.ColorDefault;
                return;
            }
            // The OK count is finished minus abnormal, floored at zero. With 10 terminals, 7
            // finished and 2 abnormal, this gives OK 5 and NG 2. With 3 abnormal reported and only
            // 2 finished it shows OK 0.
            string strText = (bAutomatic ? StatusCommon.OverWatchAutomatic : StatusCommon.OverWatchManual)
                           + "    " + StatusCommon.OverWatchAll + " " + iAll
                           + "    " + StatusCommon.OverWatchOK + " " + Math.Max(0, iFinish - iAbnormal)
                           + "    " + StatusCommon.OverWatchNG + " " + iAbnormal;
            // While the watch thread runs, progress is appended as finished over all, for example
            // "7 / 10", and the colour stays default until the run ends.
            if (Displays.Parent.IsWatchRunning(status))
            {
                lbl.Text = strText + "    " + MessageCommon.MsgOverWatchProgress + " " + iFinish + " / " + iAll;
                lbl.ForeColor = StatusCommon.ColorDefault;
            }
            else
            {
                lbl.Text = strText;
                // After a run the line turns the failure colour if any terminal was abnormal,
                // otherwise the finish colour.
                lbl.ForeColor = (0 < iAbnormal) ? StatusCommon.ColorFailure : StatusCommon.ColorFin;
            }
        }

        private static ListViewItem CreateRow(AbnormalDataList aData)
        {
            string strName = string.Empty;
            string strLocation = string.Empty;
            TerminalDataList terminalData;
            // Name and location come from the terminal table, keyed by terminal number; a null
            // number skips the lookup instead of passing null as a dictionary key.
            if (aData.TerminalNumber != null && MainDataList.TerminalList.TryGetValue(aData.TerminalNumber, out terminalData))
            {
                // When a key is missing, TryGetValue sets the out value to null, which the
                // following null checks turn back into empty cells.
                terminalData.TerminalData.TryGetValue("BI_DEVICE_NAME", out strName);
                terminalData.TerminalData.TryGetValue("BI_LOCATION", out strLocation);
            }
            ListViewItem item = new ListViewItem(aData.TerminalNumber ?? string.Empty);
            item.SubItems.Add(strName ?? string.Empty);
            item.SubItems.Add(strLocation ?? string.Empty);
            item.SubItems.Add(aData.IPAddress ?? string.Empty);
            // "c": no answer; "a"/"b": the terminal answered with a fault
            item.SubItems.Add("c" == aData.ResultType ? StatusCommon.OverWatchCommunicationFailure : StatusCommon.OverWatchAbnormal);
            // Every row is drawn in the failure colour, since only unsuccessful entries reach this
            // method.
            item.ForeColor = StatusCommon.ColorFailure;
            return item;
        }

        /// <summary>
        /// Part state: 1 normal, 2 abnormal, 3 not fitted.
        /// </summary>
        private static string GetPartText(string strPart)
        {
            // A null or unknown code falls to the default and gives an empty string.
            switch (strPart)
            {
                case "1": return StatusCommon.OverWatchOK;
                case "2": return StatusCommon.OverWatchAbnormal;
                case "3": return StatusCommon.OverWatchUnDetection;
                default: return string.Empty;
            }
        }
        #endregion

        #region ボタン
        private Parent MainForm
        {
            // MdiParent is cast on every use, so the handlers below only work while the form is an
            // MDI child of a Parent window.
            get { return (Parent)MdiParent; }
        }

        private void btnManualLineWatch_Click(object sender, EventArgs e)
        {
            // The argument selects the watch: true for the line watch, false for the trouble
            // watch, as in the finish buttons.
            MainForm.ManualWatch(true);
        }

        private void btnManualLineWatchFinish_Click(object sender, EventArgs e)
        {
            MainForm.StopWatch(true);
        }

        private void btnManualTroubleWatch_Click(object sender, EventArgs e)
        {
            MainForm.ManualWatch(false);
        }

        private void btnManualTroubleWatchFinish_Click(object sender, EventArgs e)
        {
            MainForm.StopWatch(false);
        }

        private void btnWatchAllFinish_Click(object sender, EventArgs e)
        {
            // Stops the line watch first, then the trouble watch, using the same calls as the two
            // single finish buttons.
            MainForm.StopWatch(true);
            MainForm.StopWatch(false);
        }

        private void btnEngineering_Click(object sender, EventArgs e)
        {
            // Child displays are opened by passing the DisplayName value as an int.
            MainForm.CheckChildDisplay((int)Displays.Parent.DisplayName.ENGINEERING);
        }

        private void btnBackgroundWorker_Click(object sender, EventArgs e)
        {
            MainForm.CheckChildDisplay((int)Displays.Parent.DisplayName.MAIN);
        }

        private void btnSystemClose_Click(object sender, EventArgs e)
        {
            // Closes the main window itself, not just this screen, and the MDI children close with
            // it.
            MainForm.Close();
        }
        #endregion
    }
}
