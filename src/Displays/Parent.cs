/*
 * Runs the main MDI window of the watch tool. It loads the captions, switches between the status
 * display and Environment settings, and starts line and trouble watches either by hand from the
 * menu or on a schedule from AutomaticWatchLoop, which checks the stored settings once a second.
 * StartWatch sets the shared SupervisionFlg status to INIT under a lock and runs the watch on a
 * background thread. A separate thread waits on the watch event handles and posts each signal to
 * the window thread, where handlers mark a watch END, redraw the status display from copies of the
 * result lists and raise one pop-up per message type. Closing the window sets a flag and bumps a
 * generation counter, and these end the waiting and scheduling loops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Dialogs;
using SupervisionTool.Forms;
using SupervisionTool.Transmissions;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// Main window: constructor, layout, menu, fields of the watch code, the automatic watch threads,
    /// the child displays and the pop-ups raised by the watch events.
    /// </summary>
    public partial class Parent : ParentDisplay
    {
        #region enum
        /// <summary>
        /// Child displays of the main window, handed to CheckChildDisplay as int.
        /// </summary>
        public enum DisplayName
        {
            /// <summary>
            /// The values follow declaration order (0, 1, 2) and are compared with the int passed
            /// to CheckChildDisplay. MAIN matches neither branch there, so it closes Environment
            /// settings and hides the status display.
            /// </summary>
            MAIN,               // no child display
            OPERATIONSTATUS,    // watch status display
            ENGINEERING,        // Environment settings
        }
        #endregion

        #region FIELD
        /// <summary>
        /// Alert settings of the running line watch and trouble watch (from GetConfigDataForOverwatch).
        /// </summary>
        public OverwatchThreadData g_sLineOverwatchThreadData = null;
        /// <summary>
        /// OnLineMsgEnd and OnTroubleMsgEnd read bPopupShow from these, and SendWatchEndMail reads
        /// bMailSend. While a field is null, its kind gets no end pop-up and no end mail.
        /// </summary>
        public OverwatchThreadData g_sTroubleOverwatchThreadData = null;

        private Thread m_ThreadLineAutomatic = null;
        private Thread m_ThreadTroubleAutomatic = null;
        /// <summary>
        /// Each holds the last mail thread StartMailThread started for its kind. A new send
        /// replaces the reference.
        /// </summary>
        private Thread m_ThreadMailLine = null;
        private Thread m_ThreadMailTrouble = null;
        /// <summary>
        /// Started by StartEventWait. It loops until m_bClosing is set.
        /// </summary>
        private Thread m_ThreadEventWait = null;

        /// <summary>
        /// Number of abnormal bodies waiting in each mail work file.
        /// </summary>
        private int m_SendLineMailCount = 0;
        /// <summary>
        /// SendWatchEndMail resets the count of its kind to 0 once the work file has been handled
        /// at the end of a watch.
        /// </summary>
        private int m_SendTroubleMailCount = 0;

        /// <summary>
        /// Locks held by the watch workers while they add results.
        /// </summary>
        private readonly Object m_lockAddLineDataObject = new Object();
        /// <summary>
        /// RefreshOperationStatus holds each lock only long enough to copy the values of
        /// LineAbnormalList or TroubleAbnormalList, so the display is drawn from a snapshot while
        /// results keep being added.
        /// </summary>
        private readonly Object m_lockAddTroubleDataObject = new Object();

        /// <summary>
        /// Name of the last abnormal terminal, shown by the abnormal pop-ups.
        /// </summary>
        private string strLineAbnormalNode = string.Empty;
        /// <summary>
        /// OnLineMsgStart and OnTroubleMsgStart pass these as the detail added to the open abnormal
        /// pop-up.
        /// </summary>
        private string strTroubleAbnormalNode = string.Empty;

        /// <summary>
        /// Serialises the running check and the start of a watch (menu and automatic threads).
        /// </summary>
        private readonly Object m_lockWatchStartObject = new Object();
        /// <summary>
        /// Raised whenever the automatic watch settings may have changed; older automatic threads end.
        /// </summary>
        private volatile int m_iAutomaticWatchGeneration = 0;
        /// <summary>
        /// Set only by Parent_FormClosing. It is volatile so the event-wait loop, the automatic
        /// loops and InvokeOnDisplay, which run on other threads, see it without a lock.
        /// </summary>
        private volatile bool m_bClosing = false;
        /// <summary>
        /// Only StartWatch sets these, and only to true. RefreshOperationStatus passes them to
        /// RefreshDisplay together with the result lists.
        /// </summary>
        private bool m_bLineWatched = false;
        private bool m_bTroubleWatched = false;

        /// <summary>
        /// CheckChildDisplay creates these on demand as MDI children of this window and creates
        /// them again after they are disposed.
        /// </summary>
        private OperationStatus m_OperationStatus = null;
        private Engineering m_Engineering = null;
        /// <summary>
        /// Holds at most one open pop-up per MessageType. WatchPopup_FormClosed removes the entry,
        /// so the next ShowPopup for that type opens a fresh window.
        /// </summary>
        private Dictionary<MessageType, WatchPopup> m_dicPopup = new Dictionary<MessageType, WatchPopup>();

        /// <summary>
        /// Disposed by Dispose(bool) on an explicit dispose.
        /// </summary>
        private IContainer components = null;
        private MenuStrip msMainMenu;
        private ToolStripMenuItem tsmiWatch;
        private ToolStripMenuItem tsmiLineWatchStart;
        private ToolStripMenuItem tsmiLineWatchStop;
        private ToolStripSeparator tssWatch1;
        private ToolStripMenuItem tsmiTroubleWatchStart;
        private ToolStripMenuItem tsmiTroubleWatchStop;
        private ToolStripSeparator tssWatch2;
        private ToolStripMenuItem tsmiStatus;
        private ToolStripMenuItem tsmiSetting;
        private ToolStripMenuItem tsmiEnvironment;
        private ToolStripMenuItem tsmiToolSetting;
        private ToolStripMenuItem tsmiExit;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Parent()
        {
            // A failure while building the layout is reported by message and swallowed, so
            // construction still completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true, not from a
            // finalizer. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the main window: an MDI container with the menu bar. Each menu item's Tag is
        /// its KEYNAME in the menu-bar caption file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.msMainMenu = new MenuStrip();
            this.tsmiWatch = new ToolStripMenuItem();
            this.tsmiLineWatchStart = new ToolStripMenuItem();
            this.tsmiLineWatchStop = new ToolStripMenuItem();
            this.tssWatch1 = new ToolStripSeparator();
            this.tsmiTroubleWatchStart = new ToolStripMenuItem();
            this.tsmiTroubleWatchStop = new ToolStripMenuItem();
            this.tssWatch2 = new ToolStripSeparator();
            this.tsmiStatus = new ToolStripMenuItem();
            this.tsmiSetting = new ToolStripMenuItem();
            this.tsmiEnvironment = new ToolStripMenuItem();
            this.tsmiToolSetting = new ToolStripMenuItem();
            this.tsmiExit = new ToolStripMenuItem();
            this.msMainMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // msMainMenu
            //
            this.msMainMenu.Items.AddRange(new ToolStripItem[] {
                this.tsmiWatch,
                this.tsmiSetting,
                this.tsmiExit});
            this.msMainMenu.Location = new Point(0, 0);
            this.msMainMenu.Name = "msMainMenu";
            this.msMainMenu.Size = new Size(1024, 24);
            this.msMainMenu.TabIndex = 0;
            //
            // tsmiWatch
            //
            this.tsmiWatch.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiLineWatchStart,
                this.tsmiLineWatchStop,
                this.tssWatch1,
                this.tsmiTroubleWatchStart,
                this.tsmiTroubleWatchStop,
                this.tssWatch2,
                this.tsmiStatus});
            this.tsmiWatch.Name = "tsmiWatch";
            this.tsmiWatch.Tag = "MENU_WATCH";
            this.tsmiWatch.Text = "MENU_WATCH";
            this.tsmiWatch.DropDownOpening += new EventHandler(this.tsmiWatch_DropDownOpening);
            //
            // tsmiLineWatchStart
            //
            this.tsmiLineWatchStart.Name = "tsmiLineWatchStart";
            this.tsmiLineWatchStart.Tag = "MENU_LINE_WATCH_START";
            this.tsmiLineWatchStart.Text = "MENU_LINE_WATCH_START";
            this.tsmiLineWatchStart.Click += new EventHandler(this.tsmiLineWatchStart_Click);
            //
            // tsmiLineWatchStop
            //
            this.tsmiLineWatchStop.Name = "tsmiLineWatchStop";
            this.tsmiLineWatchStop.Tag = "MENU_LINE_WATCH_STOP";
            this.tsmiLineWatchStop.Text = "MENU_LINE_WATCH_STOP";
            this.tsmiLineWatchStop.Click += new EventHandler(this.tsmiLineWatchStop_Click);
            //
            // tsmiTroubleWatchStart
            //
            this.tsmiTroubleWatchStart.Name = "tsmiTroubleWatchStart";
            this.tsmiTroubleWatchStart.Tag = "MENU_TROUBLE_WATCH_START";
            this.tsmiTroubleWatchStart.Text = "MENU_TROUBLE_WATCH_START";
            this.tsmiTroubleWatchStart.Click += new EventHandler(this.tsmiTroubleWatchStart_Click);
            //
            // tsmiTroubleWatchStop
            //
            this.tsmiTroubleWatchStop.Name = "tsmiTroubleWatchStop";
            this.tsmiTroubleWatchStop.Tag = "MENU_TROUBLE_WATCH_STOP";
            this.tsmiTroubleWatchStop.Text = "MENU_TROUBLE_WATCH_STOP";
            this.tsmiTroubleWatchStop.Click += new EventHandler(this.tsmiTroubleWatchStop_Click);
            //
            // tsmiStatus
            //
            this.tsmiStatus.Name = "tsmiStatus";
            this.tsmiStatus.Tag = "MENU_STATUS";
            this.tsmiStatus.Text = "MENU_STATUS";
            this.tsmiStatus.Click += new EventHandler(this.tsmiStatus_Click);
            //
            // tsmiSetting
            //
            this.tsmiSetting.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiEnvironment,
                this.tsmiToolSetting});
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Tag = "MENU_SETTING";
            this.tsmiSetting.Text = "MENU_SETTING";
            //
            // tsmiEnvironment
            //
            this.tsmiEnvironment.Name = "tsmiEnvironment";
            this.tsmiEnvironment.Tag = "MENU_ENVIRONMENT";
            this.tsmiEnvironment.Text = "MENU_ENVIRONMENT";
            this.tsmiEnvironment.Click += new EventHandler(this.tsmiEnvironment_Click);
            //
            // tsmiToolSetting
            //
            this.tsmiToolSetting.Name = "tsmiToolSetting";
            this.tsmiToolSetting.Tag = "MENU_TOOL_SETTING";
            this.tsmiToolSetting.Text = "MENU_TOOL_SETTING";
            this.tsmiToolSetting.Click += new EventHandler(this.tsmiToolSetting_Click);
            //
            // tsmiExit
            //
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Tag = "MENU_EXIT";
            this.tsmiExit.Text = "MENU_EXIT";
            this.tsmiExit.Click += new EventHandler(this.tsmiExit_Click);
            //
            // Parent
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.msMainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.msMainMenu;
            this.Name = "Parent";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Parent_Load);
            this.FormClosing += new FormClosingEventHandler(this.Parent_FormClosing);
            this.Resize += new EventHandler(this.Parent_Resize);
            this.msMainMenu.ResumeLayout(false);
            this.msMainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 画面イベント
        /// <summary>
        /// Loads the captions (menu bar too), shows the watch status display, starts waiting for
        /// the watch events and starts the automatic watches.
        /// </summary>
        private void Parent_Load(object sender, EventArgs e)
        {
            // The event wait starts before the status display is shown and before AutomaticWatch
            // runs, so a watch armed here already has its events waited on.
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START");

                // 言語切替（メニューバーを含む）
                LanguageCommon.ChangeLanguage(this);
                this.Text = SSConstLanguage.LanguageData.CmnMainCaption;
                this.msMainMenu.Font = new Font(SSCommon.g_DefaultFont, 9f);

                // 前回の画面サイズ・位置
                if (0 < MainDataList.SupervisionData.iMainDispWidth && 0 < MainDataList.SupervisionData.iMainDispHeight)
                {
                    // The saved size is used only when both width and height are positive. For
                    // example, a stored 0 x 700 keeps the size set in InitializeComponent.
                    this.Size = new Size(MainDataList.SupervisionData.iMainDispWidth, MainDataList.SupervisionData.iMainDispHeight);
                }

                // 監視イベント待ち
                StartEventWait();

                // 監視状態画面
                CheckChildDisplay((int)DisplayName.OPERATIONSTATUS);

                // 自動監視
                AutomaticWatch();
            }
            catch (Exception ex)
            {
                // Any failure is reported and swallowed, and the steps after the failing one do
                // not run.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// A running watch is stopped after the user agrees; then every thread of the window ends.
        /// </summary>
        private void Parent_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The question is asked only when the user closes the window. Closes for other
                // reasons, such as Windows shutdown or Application.Exit, skip it and go straight
                // to stopping both watches.
                if (IsWatchRunning(SupervisionFlg.LineThreadStatus) || IsWatchRunning(SupervisionFlg.TroubleThreadStatus))
                {
                    if (e.CloseReason == CloseReason.UserClosing &&
                        DialogResult.Yes != MessageBox.Show(this, MessageCommon.MsgConfOverWatchAllStop, SSConstLanguage.LanguageData.CmnMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Cancelling keeps the window open and leaves both watches running with
                        // their flags unchanged.
                        e.Cancel = true;
                        return;
                    }
                    // CLOSE_REQUEST is neither INIT nor START, so IsWatchRunning becomes false for
                    // both kinds.
                    SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST;
                    SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST;
                }
                // m_bClosing ends the event-wait loop within its 500 ms timeout and stops
                // InvokeOnDisplay from posting. The generation bump ends any automatic loop at its
                // next one-second check.
                m_bClosing = true;
                m_iAutomaticWatchGeneration++;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// While the window is minimized the status display is not seen, so the watches run as background.
        /// </summary>
        private void Parent_Resize(object sender, EventArgs e)
        {
            // Background is true when the window is minimized or the status display is absent,
            // disposed or hidden. For example, restoring the window while Environment settings is
            // open keeps Background true, because the status display is hidden.
            SupervisionFlg.Background = (FormWindowState.Minimized == this.WindowState) ||
                                        (m_OperationStatus == null) || m_OperationStatus.IsDisposed || !m_OperationStatus.Visible;
        }

        private void tsmiWatch_DropDownOpening(object sender, EventArgs e)
        {
            // Recomputed each time the Watch menu opens, so the items follow the live status.
            // Start is enabled only when that kind is neither INIT nor START, and stop only when
            // it is.
            bool bLine = IsWatchRunning(SupervisionFlg.LineThreadStatus);
            bool bTrouble = IsWatchRunning(SupervisionFlg.TroubleThreadStatus);
            this.tsmiLineWatchStart.Enabled = !bLine;
            this.tsmiLineWatchStop.Enabled = bLine;
            this.tsmiTroubleWatchStart.Enabled = !bTrouble;
            this.tsmiTroubleWatchStop.Enabled = bTrouble;
        }

        private void tsmiLineWatchStart_Click(object sender, EventArgs e)
        {
            // true selects the line watch and false the trouble watch, as in ManualWatch and
            // StopWatch.
            ManualWatch(true);
        }

        private void tsmiLineWatchStop_Click(object sender, EventArgs e)
        {
            StopWatch(true);
        }

        private void tsmiTroubleWatchStart_Click(object sender, EventArgs e)
        {
            ManualWatch(false);
        }

        private void tsmiTroubleWatchStop_Click(object sender, EventArgs e)
        {
            StopWatch(false);
        }

        private void tsmiStatus_Click(object sender, EventArgs e)
        {
            CheckChildDisplay((int)DisplayName.OPERATIONSTATUS);
        }

        private void tsmiEnvironment_Click(object sender, EventArgs e)
        {
            CheckChildDisplay((int)DisplayName.ENGINEERING);
        }

        private void tsmiToolSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal over this window, and the using block disposes it when it
                // closes.
                using (SupervisionToolSetting dlgToolSetting = new SupervisionToolSetting())
                {
                    dlgToolSetting.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Close goes through Parent_FormClosing, so a running watch still asks for
            // confirmation.
            this.Close();
        }
        #endregion

        #region メニューバー
        /// <summary>
        /// メニューバーの文言を切り替える
        /// Reads the MENU elements (KEYNAME, TEXT) of the menu-bar caption file into
        /// MainDataList.MainMenuItems and sets each menu item whose Tag is a key.
        /// </summary>
        public void ChangeLanguage_MenuBar()
        {
            try
            {
                // A later element with the same KEYNAME overwrites an earlier one. Elements with
                // no or empty KEYNAME are skipped, and a missing TEXT becomes an empty caption.
                Dictionary<string, string> dicMenu = new Dictionary<string, string>();
                if (!SSCommon.ReadConfigElements(SSCommon.g_FileMenuBar, "MENU", reader =>
                {
                    string strKey = reader.GetAttribute("KEYNAME");
                    if (!string.IsNullOrEmpty(strKey))
                    {
                        dicMenu[strKey] = reader.GetAttribute("TEXT") ?? string.Empty;
                    }
                }))
                {
                    // When ReadConfigElements returns false, MainDataList.MainMenuItems and the
                    // current captions are left as they were.
                    return;
                }
                // The dictionary is published only after the whole read has succeeded.
                MainDataList.MainMenuItems = dicMenu;

                foreach (ToolStripItem item in this.msMainMenu.Items)
                {
                    SetMenuText(item, dicMenu);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private static void SetMenuText(ToolStripItem item, Dictionary<string, string> dicMenu)
        {
            // The Tag, not the Text, is the lookup key, so captions can be switched again and
            // again. Items whose Tag is not in the dictionary, and separators with no Tag, keep
            // their text.
            string strKey = item.Tag as string;
            if (strKey != null && dicMenu.ContainsKey(strKey))
            {
                item.Text = dicMenu[strKey];
            }
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                // Recurses into drop-downs so nested items such as tsmiLineWatchStart get their
                // captions. Separators are not ToolStripMenuItem, so the recursion stops there.
                foreach (ToolStripItem child in menuItem.DropDownItems)
                {
                    SetMenuText(child, dicMenu);
                }
            }
        }
        #endregion

        #region 子画面
        /// <summary>
        /// 子画面を切り替える
        /// MAIN closes the child displays, OPERATIONSTATUS shows the watch status display,
        /// ENGINEERING shows Environment settings. Leaving Environment settings re-arms the
        /// automatic watches with the stored settings.
        /// </summary>
        /// <param name="displayName">(int)DisplayName</param>
        public void CheckChildDisplay(int displayName)
        {
            try
            {
                // ENGINEERING returns early, so opening Environment settings does not re-arm the
                // automatic watches. Only leaving it does.
                if ((int)DisplayName.ENGINEERING == displayName)
                {
                    if (m_Engineering == null || m_Engineering.IsDisposed)
                    {
                        m_Engineering = new Engineering(true, true);
                        m_Engineering.MdiParent = this;
                    }
                    if (m_OperationStatus != null && !m_OperationStatus.IsDisposed)
                    {
                        m_OperationStatus.Hide();
                    }
                    // While Environment settings is in front the status display is hidden, so the
                    // watches count as background.
                    SupervisionFlg.Background = true;
                    m_Engineering.Show();
                    m_Engineering.BringToFront();
                    return;
                }

                // 環境設定画面を閉じる
                if (m_Engineering != null && !m_Engineering.IsDisposed)
                {
                    // Any other request closes an open Environment settings. For example, choosing
                    // Status after Environment closes it, bumps the generation so any running
                    // automatic loop leaves at its next check, and then calls AutomaticWatch.
                    m_Engineering.Close();
                    m_Engineering = null;

                    // 環境設定が変わっていれば自動監視を組み直す
                    m_iAutomaticWatchGeneration++;
                    AutomaticWatch();
                }

                if ((int)DisplayName.OPERATIONSTATUS == displayName)
                {
                    if (m_OperationStatus == null || m_OperationStatus.IsDisposed)
                    {
                        m_OperationStatus = new OperationStatus();
                        m_OperationStatus.MdiParent = this;
                    }
                    m_OperationStatus.Show();
                    m_OperationStatus.BringToFront();
                    // Showing the status display makes Background false unless the window is
                    // minimized.
                    SupervisionFlg.Background = (FormWindowState.Minimized == this.WindowState);
                    RefreshOperationStatus();
                }
                else
                {
                    if (m_OperationStatus != null && !m_OperationStatus.IsDisposed)
                    {
                        m_OperationStatus.Hide();
                    }
                    SupervisionFlg.Background = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Redraws the watch status display from the counters and the result lists.
        /// </summary>
        private void RefreshOperationStatus()
        {
            // Skipped while the display is hidden or gone. CheckChildDisplay calls it again when
            // the display is next shown.
            if (m_OperationStatus == null || m_OperationStatus.IsDisposed || !m_OperationStatus.Visible)
            {
                return;
            }
            List<AbnormalDataList> lstLine;
            List<AbnormalDataList> lstTrouble;
            lock (m_lockAddLineDataObject)
            {
                // The values are copied under the lock so RefreshDisplay works on a list nobody
                // else is changing. The two locks are taken one after the other and never nested.
                lstLine = new List<AbnormalDataList>(MainDataList.LineAbnormalList.Values);
            }
            lock (m_lockAddTroubleDataObject)
            {
                lstTrouble = new List<AbnormalDataList>(MainDataList.TroubleAbnormalList.Values);
            }
            m_OperationStatus.RefreshDisplay(m_bLineWatched, lstLine, m_bTroubleWatched, lstTrouble);
        }
        #endregion

        #region 監視の開始・停止
        /// <summary>
        /// INIT counts as running, so a watch whose thread StartWatch has only just created already
        /// blocks a second start. END and CLOSE_REQUEST do not count as running.
        /// </summary>
        internal static bool IsWatchRunning(SupervisionFlg.THREAD_STATUS status)
        {
            return SupervisionFlg.THREAD_STATUS.INIT == status || SupervisionFlg.THREAD_STATUS.START == status;
        }

        /// <summary>
        /// Watch by hand: the user chooses the terminals, then the watch starts over them.
        /// </summary>
        /// <param name="bLine">true:line watch, false:trouble watch</param>
        public void ManualWatch(bool bLine)
        {
            try
            {
                // Checked before the dialog so the user is not asked to choose terminals for a
                // watch that cannot start.
                if (IsWatchRunning(bLine ? SupervisionFlg.LineThreadStatus : SupervisionFlg.TroubleThreadStatus))
                {
                    SSCommon.MessageWarning(bLine ? MessageCommon.MsgWarOverWatchLineManualNotStart : MessageCommon.MsgWarOverWatchTroubleManualNotStart);
                    return;
                }
                // With no terminals there is nothing to choose, so the dialog is not opened.
                if (0 == MainDataList.TerminalList.Count)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrTermNothing);
                    return;
                }
                using (SelectTerminal dlgSelect = new SelectTerminal(bLine))
                {
                    // Any result other than OK starts nothing. The dialog is disposed either way.
                    if (DialogResult.OK != dlgSelect.ShowDialog(this))
                    {
                        return;
                    }
                }
                // StartWatch checks again under its lock, because an automatic watch of the same
                // kind may have started while the dialog was open. In that case the same warning
                // is shown.
                if (!StartWatch(bLine, false))
                {
                    SSCommon.MessageWarning(bLine ? MessageCommon.MsgWarOverWatchLineManualNotStart : MessageCommon.MsgWarOverWatchTroubleManualNotStart);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Starts a watch on its own thread unless one of the same kind runs.
        /// The watch code reads ...ThreadType true as automatic (all terminals) and false as by hand
        /// (the chosen terminals).
        /// </summary>
        /// <returns>false when a watch of the same kind runs</returns>
        public bool StartWatch(bool bLine, bool bAutomatic)
        {
            // The lock makes the check and the set one step between the menu on the window thread
            // and the automatic loops. Two callers cannot both see a stopped watch and both set
            // INIT.
            lock (m_lockWatchStartObject)
            {
                if (bLine)
                {
                    if (IsWatchRunning(SupervisionFlg.LineThreadStatus)) return false;
                    SupervisionFlg.LineThreadType = bAutomatic;
                    // INIT is set before the thread exists, so from here on IsWatchRunning is true
                    // and the Watch menu offers stop.
                    SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;
                    m_bLineWatched = true;
                }
                else
                {
                    if (IsWatchRunning(SupervisionFlg.TroubleThreadStatus)) return false;
                    SupervisionFlg.TroubleThreadType = bAutomatic;
                    SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;
                    m_bTroubleWatched = true;
                }
            }
            // Logging and the thread start happen outside the lock. The thread is a background
            // thread, so it does not keep the process alive after the window closes.
            SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::Line=[" + bLine + "] Automatic=[" + bAutomatic + "]");
            Thread thWatch = new Thread(bLine ? new ThreadStart(LineWatchThread) : new ThreadStart(TroubleWatchThread));
            thWatch.IsBackground = true;
            thWatch.Start();
            return true;
        }

        private void LineWatchThread()
        {
            CheckLineThread();
            // A watch that failed before it started, or queued no terminal, gets no end event from a worker.
            if (SupervisionFlg.THREAD_STATUS.INIT == SupervisionFlg.LineThreadStatus)
            {
                // A status still at INIT after CheckLineThread returns means the watch never
                // reached START. It is set to END here and the display redrawn, without the end
                // pop-up of OnLineMsgEnd.
                SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.END;
                InvokeOnDisplay(RefreshOperationStatus);
            }
            else if (0 == SupervisionFlg.AddedThreadCountForLineWatch)
            {
                // A started watch with 0 added workers ends here, through OnLineMsgEnd on the
                // window thread.
                InvokeOnDisplay(OnLineMsgEnd);
            }
        }

        private void TroubleWatchThread()
        {
            CheckTroubleThread();
            // Same end handling as LineWatchThread, using the trouble status and the trouble
            // worker count.
            if (SupervisionFlg.THREAD_STATUS.INIT == SupervisionFlg.TroubleThreadStatus)
            {
                SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.END;
                InvokeOnDisplay(RefreshOperationStatus);
            }
            else if (0 == SupervisionFlg.AddedThreadCountForTroubleWatch)
            {
                InvokeOnDisplay(OnTroubleMsgEnd);
            }
        }

        /// <summary>
        /// Asks a running watch to stop; the workers still running leave at once.
        /// </summary>
        public void StopWatch(bool bLine)
        {
            try
            {
                // Does nothing when that kind is neither INIT nor START.
                if (bLine && IsWatchRunning(SupervisionFlg.LineThreadStatus))
                {
                    // CLOSE_REQUEST differs from END, so OnLineMsgEnd does the end work: it sets
                    // status END, stores the end time, raises the end pop-up and redraws. A later
                    // end event finds END and only redraws.
                    SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST;
                    OnLineMsgEnd();
                }
                else if (!bLine && IsWatchRunning(SupervisionFlg.TroubleThreadStatus))
                {
                    SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST;
                    OnTroubleMsgEnd();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 監視結果メール（監視終了時）
        /// At the end of a watch: the abnormal bodies the batching left in the work file go out,
        /// and a watch that found no abnormal terminal sends the normal-result mail.
        /// </summary>
        /// <param name="bLine">true:line watch, false:trouble watch</param>
        private void SendWatchEndMail(bool bLine)
        {
            try
            {
                OverwatchThreadData sThreadData = bLine ? g_sLineOverwatchThreadData : g_sTroubleOverwatchThreadData;
                // No mail goes out when the settings are absent or mail is off.
                if (sThreadData == null || !sThreadData.bMailSend)
                {
                    return;
                }
                // The same mail time as the batched mails of each watch.
                string strDateTime = SSCommon.GetMailDateTimeString(bLine ? DateTime.Now : SupervisionFlg.TroubleWatchStartDateTime);
                SMTPCommon clsSMTPCommon = new SMTPCommon(sThreadData);

                // Abnormal bodies still in the work file go out in one mail with a header, and
                // then the file is deleted. The body is already read into strMsg before the thread
                // starts, so the delete does not affect the send.
                string strMailFilePath = SSCommon.CreateMailWorkFileName(bLine);
                if (File.Exists(strMailFilePath))
                {
                    string strMsg = SSCommon.CreateMailHeaderMsg(bLine, strDateTime, false) + SSCommon.StreamFileRead(strMailFilePath);
                    // The abnormal mail passes false with the abnormal title. The normal mail
                    // below passes true with the normal title.
                    object[] pram = { false, strMsg, bLine ? SSConstLanguage.LanguageData.MailSendTitleLineAbnormal : SSConstLanguage.LanguageData.MailSendTitleTroubleAbnormal };
                    StartMailThread(bLine, clsSMTPCommon, pram);
                    File.Delete(strMailFilePath);
                }
                if (bLine) m_SendLineMailCount = 0; else m_SendTroubleMailCount = 0;

                // The normal-result mail goes out only when the watch found 0 abnormal terminals.
                // For example, with an abnormal count of 2 only the work-file mail can be sent.
                if (0 == (bLine ? SupervisionFlg.LineAbnormalTermCount : SupervisionFlg.TroubleAbnormalTermCount))
                {
                    string strMsg = SSCommon.CreateMailHeaderMsg(bLine, strDateTime, true);
                    object[] pram = { true, strMsg, bLine ? SSConstLanguage.LanguageData.MailSendTitleLineNormal : SSConstLanguage.LanguageData.MailSendTitleTroubleNormal };
                    StartMailThread(bLine, clsSMTPCommon, pram);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and no message box is raised.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        private void StartMailThread(bool bLine, SMTPCommon clsSMTPCommon, object[] pram)
        {
            // ResultMailSendThread receives pram as its object argument. IsBackground is left at
            // its default of false, so a send in progress keeps the process running until it
            // finishes.
            Thread thMail = new Thread(clsSMTPCommon.ResultMailSendThread);
            // Each send replaces the stored thread reference for its kind.
            if (bLine) m_ThreadMailLine = thMail; else m_ThreadMailTrouble = thMail;
            thMail.Start(pram);
        }
        #endregion

        #region 監視設定
        /// <summary>
        /// 監視処理に必要な設定を取得する
        /// </summary>
        /// <param name="bLine">true:line watch, false:trouble watch</param>
        /// <returns>the alert settings; null when mail is on and the server, port or sender is missing</returns>
        public static OverwatchThreadData GetConfigDataForOverwatch(bool bLine)
        {
            // Returns null when no configuration is loaded.
            ConfigurationData configData = MainDataList.ConfigData;
            if (configData == null)
            {
                return null;
            }
            // With mail on, a missing server name, port or sender address makes the whole result
            // null, so the caller gets no pop-up setting either. With mail off, these values may
            // be empty.
            if (configData.MailSend &&
                (string.IsNullOrEmpty(configData.SMTPServerName) ||
                 string.IsNullOrEmpty(configData.SMTPServerPortNo) ||
                 string.IsNullOrEmpty(configData.SMTPManagerEmailAddr)))
            {
                return null;
            }

            // Each string is changed from null to empty, so no string field set here is null.
            OverwatchThreadData sThreadData = new OverwatchThreadData();
            sThreadData.bPopupShow = configData.WatchOverResultPopupType;
            sThreadData.bMailSend = configData.MailSend;
            sThreadData.strSMTPServerName = configData.SMTPServerName ?? string.Empty;
            sThreadData.strSMTPServerPortNo = configData.SMTPServerPortNo ?? string.Empty;
            sThreadData.strSMTPCryptMethod = configData.SMTPCryptMethod ?? string.Empty;
            sThreadData.strSMTPAuthentication = configData.SMTPAuthentication ?? string.Empty;
            sThreadData.strSMTPAuthMode = configData.SMTPAuthMode ?? string.Empty;
            sThreadData.strSMTPAuthID = configData.SMTPAuthID ?? string.Empty;
            sThreadData.strSMTPAuthPassword = configData.SMTPAuthPassword ?? string.Empty;
            sThreadData.strSMTPDstEmailAddr1 = configData.SMTPDstEmailAddr1 ?? string.Empty;
            sThreadData.strSMTPDstEmailAddr2 = configData.SMTPDstEmailAddr2 ?? string.Empty;
            sThreadData.strSMTPDstEmailAddr3 = configData.SMTPDstEmailAddr3 ?? string.Empty;
            sThreadData.strSMTPManagerEmailAddr = configData.SMTPManagerEmailAddr ?? string.Empty;
            // Only the recipient flags and the titles differ by kind. Server, authentication and
            // addresses are shared.
            if (bLine)
            {
                sThreadData.blnSMTPNormal1 = configData.blnSMTPLineNormal1;
                sThreadData.blnSMTPAbnormal1 = configData.blnSMTPLineAbnormal1;
                sThreadData.blnSMTPNormal2 = configData.blnSMTPLineNormal2;
                sThreadData.blnSMTPAbnormal2 = configData.blnSMTPLineAbnormal2;
                sThreadData.blnSMTPNormal3 = configData.blnSMTPLineNormal3;
                sThreadData.blnSMTPAbnormal3 = configData.blnSMTPLineAbnormal3;
                sThreadData.strSMTPTitleNormal = configData.SMTPLineTitleNormal ?? string.Empty;
                sThreadData.strSMTPTitleAbnormal = configData.SMTPLineTitleAbnormal ?? string.Empty;
            }
            else
            {
                sThreadData.blnSMTPNormal1 = configData.blnSMTPTroubleNormal1;
                sThreadData.blnSMTPAbnormal1 = configData.blnSMTPTroubleAbnormal1;
                sThreadData.blnSMTPNormal2 = configData.blnSMTPTroubleNormal2;
                sThreadData.blnSMTPAbnormal2 = configData.blnSMTPTroubleAbnormal2;
                sThreadData.blnSMTPNormal3 = configData.blnSMTPTroubleNormal3;
                sThreadData.blnSMTPAbnormal3 = configData.blnSMTPTroubleAbnormal3;
                sThreadData.strSMTPTitleNormal = configData.SMTPTroubleTitleNormal ?? string.Empty;
                sThreadData.strSMTPTitleAbnormal = configData.SMTPTroubleTitleAbnormal ?? string.Empty;
            }
            return sThreadData;
        }

        /// <summary>
        /// 同時に動かす監視スレッド数
        /// The number of workers run at once: the configured count, but no more than the terminals.
        /// 0 (no terminal, or a count of 0 or less) queues no worker.
        /// </summary>
        public static int AddedWatchThreadCount(int iTermCount, int iWatchThreadCount)
        {
            // Worked examples: 10 terminals and 4 configured gives 4; 3 terminals and 8 configured
            // gives 3; a configured -1 gives 0 through Math.Max.
            return Math.Max(0, Math.Min(iTermCount, iWatchThreadCount));
        }
        #endregion

        #region 自動監視
        /// <summary>
        /// ライン自動監視スレッド
        /// </summary>
        public void LineAutomaticTread()
        {
            // Blocks until the window closes or the generation changes, so it is meant to run on
            // its own thread.
            AutomaticWatchLoop(true);
        }

        /// <summary>
        /// 故障自動監視スレッド
        /// </summary>
        public void TroubleAutomaticThread()
        {
            AutomaticWatchLoop(false);
        }

        /// <summary>
        /// Starts the watch as automatic each time the stored time comes, until the window closes
        /// or the settings are re-armed. A time that comes while the watch runs is skipped.
        /// </summary>
        private void AutomaticWatchLoop(bool bLine)
        {
            // The generation is read once. A later bump by Parent_FormClosing or CheckChildDisplay
            // ends this loop at its next check.
            int iGeneration = m_iAutomaticWatchGeneration;
            // dtLast starts at the current time, so the first run is the first scheduled time
            // after the loop begins, not a time already passed.
            DateTime dtLast = DateTime.Now;
            try
            {
                while (!m_bClosing && iGeneration == m_iAutomaticWatchGeneration)
                {
                    // The settings are read again on every pass, once a second, so changed times
                    // take effect without restarting the loop.
                    ConfigurationData c = MainDataList.ConfigData;
                    DateTime dtNext = bLine
                        ? GetAutomaticWatchTime(c.LineWatchType, c.LineFixedTimeDay, c.LineFixedTimeHh, c.LineFixedTimeMm, GetCycleMinute(ComboBoxItems.WatchCycleTime, c.LineCycleTimeMm), dtLast)
                        : GetAutomaticWatchTime(c.TroubleWatchType, c.TroubleFixedTimeDay, c.TroubleFixedTimeHh, c.TroubleFixedTimeMm, GetCycleMinute(ComboBoxItems.WatchCycleTime2, c.TroubleCycleTimeMm), dtLast);
                    DateTime dtNow = DateTime.Now;
                    // dtLast moves to the check time whether or not the start succeeds, so a time
                    // that comes during a running watch is skipped, not retried. For example, a
                    // 30-minute cycle that fires at 10:00 next fires at 10:30.
                    if (dtNext <= dtNow)
                    {
                        dtLast = dtNow;
                        bool bStarted = StartWatch(bLine, true);
                        SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::Line=[" + bLine + "] Started=[" + bStarted + "]");
                    }
                    // Checking once a second means a start can come up to about a second after its
                    // time, and cycle times drift by that delay.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                // An exception ends this loop after logging. That kind is then not started
                // automatically until a new loop is entered.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// 次の自動監視時刻
        /// Fixed time (1): the first day/hour/minute after dtLast, the day being 0 for every day or
        /// the day of the month. Cycle (2): dtLast plus the cycle. Otherwise, or with no valid
        /// cycle, DateTime.MaxValue (never).
        /// </summary>
        public static DateTime GetAutomaticWatchTime(int iWatchType, int iDay, int iHour, int iMinute, int iCycleMinute, DateTime dtLast)
        {
            if ((int)SSCommon.WatchType.FixedTimeWach == iWatchType)
            {
                // Searches day by day from dtLast's date for up to 62 days, a span that always
                // contains every day number from 1 to 31. For example, day 31 after Jan 31 is
                // found on Mar 31, 59 days later. A day above 31 matches nothing and gives
                // MaxValue.
                for (DateTime dtDate = dtLast.Date; dtDate <= dtLast.Date.AddDays(62); dtDate = dtDate.AddDays(1))
                {
                    DateTime dtTime = dtDate.AddHours(iHour).AddMinutes(iMinute);
                    // Example with day 0 and 09:30: if dtLast is 10:00 on the 5th, 09:30 on the
                    // 5th is not after dtLast, so 09:30 on the 6th is returned.
                    if (dtLast < dtTime && (0 == iDay || dtDate.Day == iDay))
                    {
                        return dtTime;
                    }
                }
            }
            else if ((int)SSCommon.WatchType.CycleWatch == iWatchType && 0 < iCycleMinute)
            {
                // Example: a dtLast of 10:00 with a cycle of 15 returns 10:15. A cycle of 0, from
                // an unusable list item, falls through to MaxValue.
                return dtLast.AddMinutes(iCycleMinute);
            }
            // DateTime.Now never reaches MaxValue, so the loop starts no watch for other watch
            // types.
            return DateTime.MaxValue;
        }

        /// <summary>
        /// The stored cycle is an index into the cycle list; the item's number is in minutes.
        /// </summary>
        private static int GetCycleMinute(List<string> lstCycle, int iIndex)
        {
            // No list, or an index outside the list, gives 0, which GetAutomaticWatchTime treats
            // as no cycle.
            if (lstCycle == null || iIndex < 0 || lstCycle.Count <= iIndex)
            {
                return 0;
            }
            // Takes the first run of digits in the item. For example, "15 min" gives 15, and an
            // item with no digits gives 0.
            Match m = Regex.Match(lstCycle[iIndex] ?? string.Empty, "[0-9]+");
            return m.Success ? SSCommon.TryParseInt32(m.Value) : 0;
        }
        #endregion

        #region 監視イベント
        /// <summary>
        /// Waits on the watch events on a background thread and hands each one to the window.
        /// </summary>
        private void StartEventWait()
        {
            // The nine handles and the nine actions are paired by position: the handle at index i
            // runs the action at the same index.
            IntPtr[] aryHandle = {
                SSCommon.g_hLineMsgDispIniEvent, SSCommon.g_hLineMsgDispStaEvent, SSCommon.g_hLineMsgStartEvent, SSCommon.g_hLineMsgEndEvent,
                SSCommon.g_hTroubleMsgDispIniEvent, SSCommon.g_hTroubleMsgDispStaEvent, SSCommon.g_hTroubleMsgStartEvent, SSCommon.g_hTroubleMsgEndEvent,
                SSCommon.g_hExceptionMsgEvent };
            MethodInvoker[] aryAction = {
                RefreshOperationStatus, RefreshOperationStatus, OnLineMsgStart, OnLineMsgEnd,
                RefreshOperationStatus, RefreshOperationStatus, OnTroubleMsgStart, OnTroubleMsgEnd,
                OnExceptionMsg };

            List<WaitHandle> lstWait = new List<WaitHandle>();
            List<MethodInvoker> lstAction = new List<MethodInvoker>();
            for (int i = 0; i < aryHandle.Length; i++)
            {
                // A zero handle is logged and dropped together with its action, which keeps the
                // two lists aligned. For example, if index 2 is zero, the line start event is not
                // waited on and the later entries shift down one place.
                if (IntPtr.Zero == aryHandle[i])
                {
                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::EventHandle Zero Index=[" + i + "]");
                    continue;
                }
                lstWait.Add(SSCommon.OpenEventHandle(aryHandle[i]));
                lstAction.Add(aryAction[i]);
            }
            if (0 == lstWait.Count)
            {
                // When no handle can be used, no thread is started.
                return;
            }
            WaitHandle[] aryWait = lstWait.ToArray();
            MethodInvoker[] aryInvoke = lstAction.ToArray();
            m_ThreadEventWait = new Thread(delegate ()
            {
                while (!m_bClosing)
                {
                    // WaitAny returns the lowest index among the signalled handles, so when
                    // several fire together the earliest entry is handled on this pass. The 500 ms
                    // timeout lets the loop notice m_bClosing.
                    int iIndex = WaitHandle.WaitAny(aryWait, 500);
                    if (WaitHandle.WaitTimeout != iIndex)
                    {
                        // The action is posted, not run here, so this thread goes back to waiting
                        // at once.
                        InvokeOnDisplay(aryInvoke[iIndex]);
                    }
                }
            });
            m_ThreadEventWait.IsBackground = true;
            m_ThreadEventWait.Start();
        }

        /// <summary>
        /// Runs an action on the window's thread without waiting for it.
        /// </summary>
        private void InvokeOnDisplay(MethodInvoker action)
        {
            try
            {
                // Nothing is posted once closing has started or before the window handle exists,
                // since BeginInvoke needs a handle. An action dropped this way is not retried.
                if (!m_bClosing && this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(action);
                }
            }
            catch (Exception ex)
            {
                // A failed post, for example when the handle is destroyed between the check and
                // BeginInvoke, is only logged.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        private void OnLineMsgStart()
        {
            RefreshOperationStatus();
            // Runs on the window thread. It adds strLineAbnormalNode to the open line abnormal
            // pop-up, or opens that pop-up.
            ShowPopup(MessageType.LineWatchAbnormal, MessageCommon.MsgErrOverWatchDetectLine, strLineAbnormalNode);
        }

        private void OnTroubleMsgStart()
        {
            RefreshOperationStatus();
            ShowPopup(MessageType.TroubleWatchAbnormal, MessageCommon.MsgErrOverWatchDetectTrouble, strTroubleAbnormalNode);
        }

        /// <summary>
        /// The line watch has ended (all terminals done, or a stop): status END, display, end pop-up.
        /// </summary>
        private void OnLineMsgEnd()
        {
            // The END check makes the end work run once per watch. For example, after StopWatch
            // has run it, the workers' later end event only redraws.
            if (SupervisionFlg.THREAD_STATUS.END != SupervisionFlg.LineThreadStatus)
            {
                SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.END;
                SupervisionFlg.LineWatchEndDateTime = DateTime.Now;
                if (g_sLineOverwatchThreadData != null && g_sLineOverwatchThreadData.bPopupShow)
                {
                    // The automatic or manual wording follows LineThreadType, and the normal or
                    // abnormal wording follows whether LineAbnormalTermCount is 0.
                    ShowPopup(MessageType.LineWatchEnd,
                        (SupervisionFlg.LineThreadType ? MessageCommon.MsgOverWatchLineAutomaticFinish : MessageCommon.MsgOverWatchLineManualFinish),
                        (0 == SupervisionFlg.LineAbnormalTermCount ? MessageCommon.MsgOverWatchNormal : MessageCommon.MsgOverWatchAbnormal));
                }
            }
            RefreshOperationStatus();
        }

        private void OnTroubleMsgEnd()
        {
            // Same once-only end handling as OnLineMsgEnd, for the trouble watch.
            if (SupervisionFlg.THREAD_STATUS.END != SupervisionFlg.TroubleThreadStatus)
            {
                SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.END;
                SupervisionFlg.TroubleWatchEndDateTime = DateTime.Now;
                if (g_sTroubleOverwatchThreadData != null && g_sTroubleOverwatchThreadData.bPopupShow)
                {
                    ShowPopup(MessageType.TroubleWatchEnd,
                        (SupervisionFlg.TroubleThreadType ? MessageCommon.MsgOverWatchTroubleAutomaticFinish : MessageCommon.MsgOverWatchTroubleManualFinish),
                        (0 == SupervisionFlg.TroubleAbnormalTermCount ? MessageCommon.MsgOverWatchNormal : MessageCommon.MsgOverWatchAbnormal));
                }
            }
            RefreshOperationStatus();
        }

        /// <summary>
        /// A mail could not be sent: its message is shown once.
        /// </summary>
        private void OnExceptionMsg()
        {
            // The message is taken and cleared before it is shown, so a repeated exception event
            // with no new message shows nothing.
            string strMsg = SSCommon.g_strMailSendErrMessageBox;
            if (string.IsNullOrEmpty(strMsg))
            {
                return;
            }
            SSCommon.g_strMailSendErrMessageBox = string.Empty;
            // The flag stays true until the exception pop-up closes.
            SupervisionFlg.PopupMsgException = true;
            ShowPopup(MessageType.ExceptionOccurrence, strMsg, null);
        }

        /// <summary>
        /// Shows the pop-up of a message type, one window per type: a new abnormal terminal is
        /// added to the open abnormal pop-up; other types replace their text.
        /// </summary>
        private void ShowPopup(MessageType type, string strMessage, string strDetail)
        {
            try
            {
                WatchPopup popup;
                // A disposed pop-up still in the dictionary is replaced by a new one.
                if (m_dicPopup.TryGetValue(type, out popup) && !popup.IsDisposed)
                {
                    if (MessageType.LineWatchAbnormal == type || MessageType.TroubleWatchAbnormal == type)
                    {
                        // An abnormal pop-up keeps adding terminals, and the message set when it
                        // opened stays.
                        popup.AddDetail(strDetail);
                    }
                    else
                    {
                        popup.SetMessage(strMessage, strDetail);
                    }
                }
                else
                {
                    popup = new WatchPopup(type);
                    popup.SetMessage(strMessage, strDetail);
                    // The close handler removes the entry and clears the matching flag.
                    popup.FormClosed += new FormClosedEventHandler(this.WatchPopup_FormClosed);
                    m_dicPopup[type] = popup;
                }
                // The pop-up is shown modeless with no owner, and each new raise brings it to the
                // front.
                popup.Show();
                popup.BringToFront();
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// A closed pop-up lets the next one of its kind open.
        /// </summary>
        private void WatchPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            WatchPopup popup = (WatchPopup)sender;
            // The entry is removed by the pop-up's own type, so ShowPopup opens a new window next
            // time. End pop-ups have no flag to clear.
            m_dicPopup.Remove(popup.PopupType);
            switch (popup.PopupType)
            {
                case MessageType.LineWatchAbnormal:
                    SupervisionFlg.PopupMsgLine = false;
                    break;
                case MessageType.TroubleWatchAbnormal:
                    SupervisionFlg.PopupMsgTrouble = false;
                    break;
                case MessageType.ExceptionOccurrence:
                    SupervisionFlg.PopupMsgException = false;
                    break;
            }
        }
        #endregion
    }
}
