/*
 * Values and helpers shared by the whole tool: the data folders and caption file names, date
 * formats, the edit flags, the event handles the watch threads signal, parsing of numbers and
 * addresses, logging with the WRITE_LOG switches, message boxes, the mail work files, the record
 * files of the watches and the settings files.
 *
 * Settings files are text files of "KEY&&&VALUE" lines (SEPARATOR_STRING), keyed by the KEY_
 * constants of the classes in ConfigFiles; "#&#" (NEWLINE_STRING) stands for a new line inside a
 * value. Data layout (paths are built with "\\" and turned into this OS's form by LocalPath):
 *   <exe>\Config\                       shipped, read-only defaults and caption files
 *   g_ProgramDataPath                   %SystemDrive%\Valbeto\CalreRix (hidden)
 *     SupervisionToolSetting.txt        tool settings (copied from Config on first start)
 *     Log\SupervisionTool_yyyyMMdd.log  application log
 *     MailWork_Line.txt / MailWork_Trouble.txt   alert mail bodies waiting to be sent
 *     SystemData\<system name>\         the system folder (g_LoadSystemDirectry)
 *       SystemSetting.txt               system settings
 *       ConfigurationData.txt           Environment settings (Config default until saved)
 *       <ADDRESS_FILE_TITLE>*.txt       one terminal (address) file per terminal
 *       Record\LineRecord_yyyyMMdd.log / TroubleRecord_yyyyMMdd.log   watch records
 *       Log_OfUser\<terminal>\          logs downloaded over SFTP
 * The language part (caption, combo item, device type and input style files) is in
 * SSCommon.Language.cs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Commons
{
    /// <summary>共通処理クラス</summary>
    public static partial class SSCommon
    {
        #region Constants

        /// <summary>Separator of key and value in a settings line</summary>
        public const string SEPARATOR_STRING = "&&&";
        /// <summary>Stands for a new line inside a settings value</summary>
        public const string NEWLINE_STRING = "#&#";

        /// <summary>Folder of the shipped data files, under the exe folder</summary>
        public const string CONFIG_DIRECTORY = "\\Config";
        /// <summary>Folder of the systems, under g_ProgramDataPath</summary>
        public const string SYSTEM_DATA_DIRECTORY = "\\SystemData";
        /// <summary>Tool settings (g_ProgramDataPath; default in Config)</summary>
        public const string FILE_SUPERVISION_TOOL_SETTING = "\\SupervisionToolSetting.txt";
        /// <summary>Read-only tuning values (Config)</summary>
        public const string FILE_SUPERVISION_READ_ONLY = "\\SupervisionReadOnly.txt";
        /// <summary>Environment settings (system folder; default in Config)</summary>
        public const string FILE_CONFIGURATION_DATA = "\\ConfigurationData.txt";
        /// <summary>System settings (system folder)</summary>
        public const string FILE_SYSTEM_SETTING = "\\SystemSetting.txt";
        /// <summary>Extension of the terminal (address) files</summary>
        public const string ADDRESS_FILE_EXTENSION = ".txt";
        /// <summary>Folder of the watch records, under the system folder</summary>
        public const string RECORD_DIRECTORY = "\\Record";
        public const string LINE_RECORD_FILE_TITLE = "LineRecord_";
        public const string TROUBLE_RECORD_FILE_TITLE = "TroubleRecord_";
        public const string RECORD_FILE_EXTENSION = ".log";
        /// <summary>Date part of the record and log file names</summary>
        public const string FILE_DATE_FORMAT = "yyyyMMdd";
        /// <summary>Application log folder and file name, under g_ProgramDataPath</summary>
        public const string LOG_DIRECTORY = "\\Log";
        public const string LOG_FILE_TITLE = "\\SupervisionTool_";
        /// <summary>Mail work files, under g_ProgramDataPath</summary>
        public const string MAIL_WORK_FILE_LINE = "\\MailWork_Line.txt";
        public const string MAIL_WORK_FILE_TROUBLE = "\\MailWork_Trouble.txt";
        /// <summary>Date format of the record lines (fixed, whatever the language)</summary>
        public const string MSG_DATE_TIME_JPN = "yyyy/MM/dd HH:mm:ss";

        /// <summary>Terminal keys the watches read; a terminal file without one gets it empty</summary>
        private static readonly string[] TERMINAL_KEYS = {
            "BI_NODE_NO", "BI_DEVICE_NAME", "BI_LOCATION", "BI_DEVICE_TYPE", "NE_IP_VERSION",
            "NE_IPV4_SRC_ADDR", "NE_IPV6_SRC_ADDR", "BI_ADMIN_ID", "BI_ADMIN_PASS" };

        /// <summary>自動監視の種類</summary>
        public enum WatchType
        {
            /// <summary>手動</summary>
            UnautomaticWatch = 0,
            /// <summary>指定時刻</summary>
            FixedTimeWach = 1,
            /// <summary>定周期</summary>
            CycleWatch = 2,
        }

        #endregion

        #region Shared values

        /// <summary>exe folder</summary>
        public static string g_ApplicationPath = string.Empty;
        /// <summary>Data folder (%SystemDrive%\Valbeto\CalreRix)</summary>
        public static string g_ProgramDataPath = string.Empty;
        /// <summary>Folder of the system in use (empty when there is none)</summary>
        public static string g_LoadSystemDirectry = string.Empty;

        /// <summary>Font name of every screen (set by Program per language)</summary>
        public static string g_DefaultFont = "Arial";
        /// <summary>Encoding of every file the tool reads and writes, and of the terminal messages</summary>
        public static Encoding g_FileFormatEncoding = new UTF8Encoding(false);

        /// <summary>Caption file names under Config (set by LanguageCommon per language)</summary>
        public static string g_TempSettingFilePath_Down = "\\TemplateSettingFile_ENG.txt";
        public static string g_FileHeaderCaptionList = "\\ListHeaderCaption_ENG.XML";
        public static string g_FileHeaderStyleList = "\\ListHeaderStyle_ENG.XML";
        public static string g_FileDetailCaptionList = "\\DetailMemberCaption_ENG.XML";
        public static string g_FileDialogCaptionList = "\\DialogMemberCaption_ENG.XML";
        public static string g_FileMenuBar = "\\MenuBarCaption_ENG.XML";
        public static string g_FileComboItems = "\\ComboItems_ENG.XML";
        public static string g_FileDeviceType = "\\DeviceTypeList_ENG.XML";
        public static string g_FileConfigCaptionList = "\\ConfigMemberCaption_ENG.XML";
        public static string g_IconReferButton = "\\Images\\ReferenceButton_ENG.ico";
        public static string g_IconSupervisionToolHeader = "\\Images\\SupervisionToolHeader_ENG.png";

        /// <summary>Date formats of mails and messages (set by LanguageCommon per language)</summary>
        public static string g_MailDateTime = "MMddyyyy HH:mm:ss";
        public static string g_MsgDateTime = "MM/dd/yyyy HH:mm:ss";

        /// <summary>Characters refused in IDs, passwords and the system name (settings
        /// separators and characters a folder name cannot hold)</summary>
        public static char[] g_FraudStrings = { '&', '#', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>true while values typed by the user count as edits (false while code fills controls)</summary>
        public static bool g_ControlUpdateValue = true;
        /// <summary>true once the user has changed a value on the screen</summary>
        public static bool g_EditFlag = false;
        /// <summary>true when the progress dialog of CreateShowDialog may close</summary>
        public static bool g_EndFormFlag = false;
        /// <summary>true to make the terminal transmissions return at once</summary>
        public static bool g_isProcessCancel = false;

        /// <summary>Last mail send error, shown by the pop-up of g_hExceptionMsgEvent</summary>
        public static string g_strMailSendErrMessageBox = string.Empty;
        /// <summary>Lock of the mail sending</summary>
        public static object g_lockSendMail = new object();

        /// <summary>Terminal of the recording list download, and the list received</summary>
        public static string g_VideoDownloadSelectTerNum = string.Empty;
        public static string g_VideoFileListSource = string.Empty;

        /// <summary>
        /// Auto-reset events behind the g_h...Event handles; kept here so the handles stay valid
        /// for the whole run.
        /// </summary>
        private static readonly EventWaitHandle[] m_Events = {
            new EventWaitHandle(false, EventResetMode.AutoReset), new EventWaitHandle(false, EventResetMode.AutoReset),
            new EventWaitHandle(false, EventResetMode.AutoReset), new EventWaitHandle(false, EventResetMode.AutoReset),
            new EventWaitHandle(false, EventResetMode.AutoReset), new EventWaitHandle(false, EventResetMode.AutoReset),
            new EventWaitHandle(false, EventResetMode.AutoReset), new EventWaitHandle(false, EventResetMode.AutoReset),
            new EventWaitHandle(false, EventResetMode.AutoReset) };

        /// <summary>
        /// Handles of the events the watch threads signal through SetEvent and the main window
        /// waits on (wrap one in an EventWaitHandle whose SafeWaitHandle does not own it).
        /// </summary>
        public static IntPtr g_hExceptionMsgEvent = m_Events[0].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hLineMsgStartEvent = m_Events[1].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hLineMsgEndEvent = m_Events[2].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hLineMsgDispIniEvent = m_Events[3].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hLineMsgDispStaEvent = m_Events[4].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hTroubleMsgStartEvent = m_Events[5].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hTroubleMsgEndEvent = m_Events[6].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hTroubleMsgDispIniEvent = m_Events[7].SafeWaitHandle.DangerousGetHandle();
        public static IntPtr g_hTroubleMsgDispStaEvent = m_Events[8].SafeWaitHandle.DangerousGetHandle();

        private static Image m_ImgCopy = null;
        private static Image m_ImgPaste = null;

        /// <summary>Image of the "copy" context menu item</summary>
        public static Image g_ImgCopy
        {
            get
            {
                if (m_ImgCopy == null)
                {
                    Bitmap bmp = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.Transparent);
                        g.FillRectangle(Brushes.White, 1, 1, 9, 11);
                        g.DrawRectangle(Pens.DimGray, 1, 1, 9, 11);
                        g.FillRectangle(Brushes.White, 5, 4, 9, 11);
                        g.DrawRectangle(Pens.DimGray, 5, 4, 9, 11);
                    }
                    m_ImgCopy = bmp;
                }
                return m_ImgCopy;
            }
        }

        /// <summary>Image of the "paste" context menu item</summary>
        public static Image g_ImgPaste
        {
            get
            {
                if (m_ImgPaste == null)
                {
                    Bitmap bmp = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.Transparent);
                        g.FillRectangle(Brushes.BurlyWood, 1, 2, 11, 13);
                        g.DrawRectangle(Pens.SaddleBrown, 1, 2, 11, 13);
                        g.FillRectangle(Brushes.Gray, 4, 1, 5, 3);
                        g.FillRectangle(Brushes.White, 7, 6, 8, 9);
                        g.DrawRectangle(Pens.DimGray, 7, 6, 8, 9);
                    }
                    m_ImgPaste = bmp;
                }
                return m_ImgPaste;
            }
        }

        #endregion

        #region Paths

        /// <summary>
        /// Turns a path built with "\\" into this OS's separators (no change on Windows). Call it
        /// where a path reaches the file system.
        /// </summary>
        public static string LocalPath(string path)
        {
            if (path == null || Path.DirectorySeparatorChar == '\\')
            {
                return path;
            }
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>Folder of the shipped data files</summary>
        private static string ConfigDirectory()
        {
            string strAppPath = string.IsNullOrEmpty(g_ApplicationPath) ? Application.StartupPath : g_ApplicationPath;
            return strAppPath + CONFIG_DIRECTORY;
        }

        /// <summary>Folder of the system in use (the data folder when there is no system)</summary>
        private static string SystemDirectory()
        {
            return string.IsNullOrEmpty(g_LoadSystemDirectry) ? g_ProgramDataPath : g_LoadSystemDirectry;
        }

        /// <summary>Folder that holds the record files of the system in use</summary>
        private static string RecordDirectory()
        {
            return SystemDirectory() + RECORD_DIRECTORY;
        }

        /// <summary>隠しフォルダ作成 (creates the folder if missing and marks it hidden)</summary>
        public static void HiddenCreateFolder(string strPath)
        {
            string strLocal = LocalPath(strPath);
            if (!Directory.Exists(strLocal))
            {
                Directory.CreateDirectory(strLocal);
            }
            File.SetAttributes(strLocal, File.GetAttributes(strLocal) | FileAttributes.Hidden);
        }

        /// <summary>フォルダ作成 (creates the folder if missing)</summary>
        public static void NormalCreateFolder(string strPath)
        {
            string strLocal = LocalPath(strPath);
            if (!Directory.Exists(strLocal))
            {
                Directory.CreateDirectory(strLocal);
            }
        }

        #endregion

        #region Parsing

        /// <summary>Text of a value; null gives an empty string</summary>
        public static string TryParseString(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            return value.ToString();
        }

        /// <summary>Whole number of a value; anything that is not one gives 0</summary>
        public static int TryParseInt32(object value)
        {
            int iRet;
            if (value is int)
            {
                return (int)value;
            }
            if (int.TryParse(TryParseString(value).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out iRet))
            {
                return iRet;
            }
            return 0;
        }

        /// <summary>Value of a hexadecimal text; anything that is not one gives 0</summary>
        public static int TryParseIntHexa(string value)
        {
            int iRet;
            if (int.TryParse(TryParseString(value).Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iRet))
            {
                return iRet;
            }
            return 0;
        }

        /// <summary>
        /// The eight groups of an IPv6 address, "::" expanded to zero groups ("::FF:0" gives
        /// 0,0,0,0,0,0,0xFF,0). A group that is not hexadecimal gives 0.
        /// </summary>
        public static int[] TryParseHexaIPv6(string value)
        {
            int[] aryRet = new int[8];
            string strValue = TryParseString(value).Trim();
            string strHead = strValue;
            string strTail = string.Empty;
            int iIndex = strValue.IndexOf("::", StringComparison.Ordinal);
            if (iIndex >= 0)
            {
                strHead = strValue.Substring(0, iIndex);
                strTail = strValue.Substring(iIndex + 2);
            }
            string[] aryHead = strHead.Length > 0 ? strHead.Split(':') : new string[0];
            string[] aryTail = strTail.Length > 0 ? strTail.Split(':') : new string[0];
            for (int i = 0; i < aryHead.Length && i < 8; i++)
            {
                aryRet[i] = TryParseIntHexa(aryHead[i]);
            }
            for (int i = 0; i < aryTail.Length; i++)
            {
                int iPos = 8 - aryTail.Length + i;
                if (iPos >= 0 && iPos < 8)
                {
                    aryRet[iPos] = TryParseIntHexa(aryTail[i]);
                }
            }
            return aryRet;
        }

        /// <summary>Splits an IPv4 address into its octets; true when there are four</summary>
        public static bool IsSubStringIPv4(string value, out List<string> list)
        {
            list = new List<string>(TryParseString(value).Split('.'));
            return list.Count == 4;
        }

        /// <summary>true when there are four octets, each a number from 0 to 255</summary>
        public static bool CheckArrayOctetData(List<string> list)
        {
            if (list == null || list.Count != 4)
            {
                return false;
            }
            foreach (string strOctet in list)
            {
                if (!Regex.IsMatch(strOctet, "^[0-9]{1,3}$") || int.Parse(strOctet) > 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>true when the text is an IPv4 address in dotted form</summary>
        public static bool IsTryParseIPv4(string value)
        {
            IPAddress address;
            string strValue = TryParseString(value);
            return strValue.Split('.').Length == 4
                && IPAddress.TryParse(strValue, out address)
                && address.AddressFamily == AddressFamily.InterNetwork;
        }

        /// <summary>Item of a list; an index outside the list gives an empty string</summary>
        public static string GetArrayItem(List<string> list, int index)
        {
            if (list == null || index < 0 || index >= list.Count)
            {
                return string.Empty;
            }
            return list[index];
        }

        /// <summary>First key whose value is the given value; empty when there is none</summary>
        public static string GetDicsStringKey(Dictionary<string, string> dics, string value)
        {
            foreach (KeyValuePair<string, string> pair in dics)
            {
                if (pair.Value == value)
                {
                    return pair.Key;
                }
            }
            return string.Empty;
        }

        /// <summary>Removes the line feeds at the end of a text (pasted text)</summary>
        public static string RemoveEndLineFeed(string value)
        {
            return TryParseString(value).TrimEnd('\r', '\n');
        }

        /// <summary>Base64 of a text (g_FileFormatEncoding)</summary>
        public static string Base64Encode(string value)
        {
            return Convert.ToBase64String(g_FileFormatEncoding.GetBytes(TryParseString(value)));
        }

        /// <summary>Text of a Base64 value; a value that is not Base64 gives an empty string</summary>
        public static string Base64Decode(string value)
        {
            try
            {
                return g_FileFormatEncoding.GetString(Convert.FromBase64String(TryParseString(value)));
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }

        /// <summary>Date and time of the record lines ("yyyy/MM/dd HH:mm:ss")</summary>
        public static string GetMsgDateTimeStringJpn(DateTime dt)
        {
            return dt.ToString(MSG_DATE_TIME_JPN, CultureInfo.InvariantCulture);
        }

        /// <summary>Date and time in mails (g_MailDateTime of the language)</summary>
        public static string GetMailDateTimeString(DateTime dt)
        {
            return dt.ToString(g_MailDateTime, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Events, threads

        /// <summary>
        /// Signals the event whose handle an EventWaitHandle gave (see the g_h...Event fields).
        /// false when the handle is zero or cannot be signalled.
        /// </summary>
        public static bool SetEvent(IntPtr hEvent)
        {
            if (hEvent == IntPtr.Zero)
            {
                return false;
            }
            try
            {
                using (EventWaitHandle ewh = OpenEventHandle(hEvent))
                {
                    return ewh.Set();
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                return false;
            }
        }

        /// <summary>
        /// An EventWaitHandle on the event of a g_h...Event handle. The handle is not owned:
        /// disposing the result leaves the event open.
        /// </summary>
        internal static EventWaitHandle OpenEventHandle(IntPtr hEvent)
        {
            EventWaitHandle ewh = new EventWaitHandle(false, EventResetMode.AutoReset);
            ewh.SafeWaitHandle.Dispose();
            ewh.SafeWaitHandle = new SafeWaitHandle(hEvent, false);
            return ewh;
        }

        /// <summary>Frees memory no longer used</summary>
        public static void GCCollect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Waits, for at most iTimeout ms (measured with sw), until the form is shown so that it
        /// can be reached through Invoke; checks every iFormInvokerequiredWaitTime ms.
        /// </summary>
        public static void InvokeRequiredChk(Stopwatch sw, Form form, int iTimeout)
        {
            sw.Restart();
            while (!form.IsDisposed && !form.InvokeRequired && sw.ElapsedMilliseconds < iTimeout)
            {
                Thread.Sleep(Math.Max(1, MainDataList.SupervisionReadOnly.iFormInvokerequiredWaitTime));
            }
            sw.Stop();
        }

        /// <summary>
        /// A small modal window showing a message while work runs on another thread; the user
        /// cannot close it: it closes when g_EndFormFlag is true.
        /// </summary>
        public static Form CreateShowDialog(string strMsg)
        {
            g_EndFormFlag = false;
            Form form = new Forms.DialogDisplay();
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.Text = Application.ProductName;
            form.ClientSize = new Size(320, 80);
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Font = new Font(g_DefaultFont, 9);
            lbl.Text = strMsg;
            form.Controls.Add(lbl);
            form.FormClosing += delegate (object sender, FormClosingEventArgs e)
            {
                if (!g_EndFormFlag && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                }
            };
            return form;
        }

        #endregion

        #region Log

        /// <summary>
        /// Writes a line to the application log when WRITE_LOG is on. Lines starting with
        /// "Debug::", "Commu::", "MailSend::" or "Response::" also need their own switch
        /// (DEBUG_WRITE_LOG, COMMUNICATION_WRITE_LOG, MAIL_SEND_WRITE_LOG, RESPONSE_WRITE_LOG).
        /// </summary>
        public static void WriteLog(string strLog)
        {
            try
            {
                if (!IsWriteLog(strLog) || string.IsNullOrEmpty(g_ProgramDataPath))
                {
                    return;
                }
                string strDir = g_ProgramDataPath + LOG_DIRECTORY;
                NormalCreateFolder(strDir);
                string strPath = strDir + LOG_FILE_TITLE + DateTime.Now.ToString(FILE_DATE_FORMAT, CultureInfo.InvariantCulture) + RECORD_FILE_EXTENSION;
                Logger.Instance.log(strPath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                    + " [" + Thread.CurrentThread.ManagedThreadId + "] " + strLog);
            }
            catch (Exception)
            {
                // A log that cannot be written must not stop the tool.
            }
        }

        /// <summary>Communication log: the head, the message received and the result</summary>
        public static void WriteLog(string[] strMessage, string strHead, string[] strResult)
        {
            WriteLog(strHead + "Message=[" + string.Join(",", strMessage ?? new string[0]) + "] Result=["
                + string.Join(",", strResult ?? new string[0]) + "]");
        }

        /// <summary>Whether a log line passes the WRITE_LOG switches</summary>
        public static bool IsWriteLog(string strLog)
        {
            SupervisionReadOnly ro = MainDataList.SupervisionReadOnly;
            if (!ro.bWriteLog)
            {
                return false;
            }
            string strLine = TryParseString(strLog);
            if (strLine.StartsWith("Debug::", StringComparison.Ordinal))
            {
                return ro.bDebugWriteLog;
            }
            if (strLine.StartsWith("Commu::", StringComparison.Ordinal))
            {
                return ro.bCommunicationWriteLog;
            }
            if (strLine.StartsWith("MailSend::", StringComparison.Ordinal))
            {
                return ro.bMailSendWriteLog;
            }
            if (strLine.StartsWith("Response::", StringComparison.Ordinal))
            {
                return ro.bResponseWriteLog;
            }
            return true;
        }

        #endregion

        #region Message boxes

        /// <summary>Error message (written to the log too)</summary>
        public static DialogResult MessageError(string strMsg)
        {
            WriteLog("Error::" + strMsg);
            return MessageErrorNotLog(strMsg);
        }

        /// <summary>Error message of an exception caught in a class's method (logged in full)</summary>
        public static DialogResult MessageError(string strClassName, string strMethodName, Exception ex)
        {
            WriteLog("Exception::" + strClassName + "::" + strMethodName + "::" + ex);
            return MessageErrorNotLog(ex.Message);
        }

        /// <summary>Error message of an exception caught in a form or control (logged in full)</summary>
        public static DialogResult MessageError(Exception ex, string strName)
        {
            return MessageError(strName, string.Empty, ex);
        }

        /// <summary>Error message not written to the log</summary>
        public static DialogResult MessageErrorNotLog(string strMsg)
        {
            return ShowMessage(strMsg, MessageBoxIcon.Error);
        }

        /// <summary>Warning message</summary>
        public static DialogResult MessageWarning(string strMsg)
        {
            return ShowMessage(strMsg, MessageBoxIcon.Warning);
        }

        /// <summary>Completion message</summary>
        public static DialogResult MessageCompleate(string strMsg)
        {
            return ShowMessage(strMsg, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows a message box on the window thread: called from another thread (a watch or mail
        /// thread) it goes through Invoke on the first open form, since a box of that other thread
        /// can be left disabled, or without input, by a modal dialog that the window thread opens.
        /// </summary>
        private static DialogResult ShowMessage(string strMsg, MessageBoxIcon icon)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form != null && form.InvokeRequired)
            {
                return (DialogResult)form.Invoke(new Func<string, MessageBoxIcon, DialogResult>(ShowMessage), strMsg, icon);
            }
            return MessageBox.Show(strMsg, Application.ProductName, MessageBoxButtons.OK, icon);
        }

        #endregion

        #region Mail

        /// <summary>Work file that collects the alert mail bodies of the line (true) or trouble watch</summary>
        public static string CreateMailWorkFileName(bool blnLine)
        {
            return LocalPath(g_ProgramDataPath + (blnLine ? MAIL_WORK_FILE_LINE : MAIL_WORK_FILE_TROUBLE));
        }

        /// <summary>
        /// Opening of an alert mail: the "occurred" sentence of the line or trouble watch, normal
        /// or abnormal, with the date, then a blank line.
        /// </summary>
        public static string CreateMailHeaderMsg(bool blnLine, string strDateTime, bool blnResult)
        {
            string strText;
            if (blnLine)
            {
                strText = blnResult ? SSConstLanguage.LanguageData.MailLineOccurredNormal : SSConstLanguage.LanguageData.MailLineOccurredAbnormal;
            }
            else
            {
                strText = blnResult ? SSConstLanguage.LanguageData.MailTroubleOccurredNormal : SSConstLanguage.LanguageData.MailTroubleOccurredAbnormal;
            }
            return TryParseString(strText).Replace("[ReplaceString]", strDateTime) + Environment.NewLine + Environment.NewLine;
        }

        /// <summary>
        /// Appends the part of an alert mail about one abnormal terminal to the work file:
        /// number, name and location, the abnormal parts, and a blank line.
        /// </summary>
        public static void CreateMailAbnormalMsg(string strFilePath, string strNodeNo, string strDeviceName, string strLocation, string strErr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(SSConstLanguage.LanguageData.MailAbnormalTermNo + SSConstLanguage.LanguageData.MailOpenParentheses + strNodeNo + SSConstLanguage.LanguageData.MailCloseParenthesed + Environment.NewLine);
            sb.Append(SSConstLanguage.LanguageData.MailAbnormalTermName + SSConstLanguage.LanguageData.MailOpenParentheses + strDeviceName + SSConstLanguage.LanguageData.MailCloseParenthesed + Environment.NewLine);
            sb.Append(SSConstLanguage.LanguageData.MailAbnormalTermLocation + SSConstLanguage.LanguageData.MailOpenParentheses + strLocation + SSConstLanguage.LanguageData.MailCloseParenthesed + Environment.NewLine);
            if (!string.IsNullOrEmpty(strErr))
            {
                sb.Append(strErr.EndsWith(Environment.NewLine) ? strErr : strErr + Environment.NewLine);
            }
            sb.Append(Environment.NewLine);
            File.AppendAllText(LocalPath(strFilePath), sb.ToString(), g_FileFormatEncoding);
        }

        /// <summary>Whole text of a file; empty when the file does not exist</summary>
        public static string StreamFileRead(string strFilePath)
        {
            string strLocal = LocalPath(strFilePath);
            if (!File.Exists(strLocal))
            {
                return string.Empty;
            }
            using (StreamReader sr = new StreamReader(strLocal, g_FileFormatEncoding))
            {
                return sr.ReadToEnd();
            }
        }

        #endregion

        #region Record files

        /// <summary>Record file of the line watch for the day (folder made if missing)</summary>
        public static string CreateLineOverWatchRecordFileName(DateTime dt)
        {
            return CreateRecordFileName(LINE_RECORD_FILE_TITLE, dt);
        }

        /// <summary>Record file of the trouble watch for the day (folder made if missing)</summary>
        public static string CreateTroubleOverWatchRecordFileName(DateTime dt)
        {
            return CreateRecordFileName(TROUBLE_RECORD_FILE_TITLE, dt);
        }

        private static string CreateRecordFileName(string strTitle, DateTime dt)
        {
            string strDir = RecordDirectory();
            NormalCreateFolder(strDir);
            return LocalPath(strDir + "\\" + strTitle + dt.ToString(FILE_DATE_FORMAT, CultureInfo.InvariantCulture) + RECORD_FILE_EXTENSION);
        }

        /// <summary>
        /// Deletes the record files (line and trouble) of the days before dtLimit, by the date in
        /// their names; the files of dtLimit's day and later stay.
        /// </summary>
        public static void DeteleHistoryFile(DateTime dtLimit)
        {
            string strDir = LocalPath(RecordDirectory());
            if (!Directory.Exists(strDir))
            {
                return;
            }
            foreach (string strTitle in new string[] { LINE_RECORD_FILE_TITLE, TROUBLE_RECORD_FILE_TITLE })
            {
                foreach (string strFile in Directory.GetFiles(strDir, strTitle + "*" + RECORD_FILE_EXTENSION))
                {
                    string strDate = Path.GetFileNameWithoutExtension(strFile).Substring(strTitle.Length);
                    DateTime dtFile;
                    if (DateTime.TryParseExact(strDate, FILE_DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFile)
                        && dtFile < dtLimit.Date)
                    {
                        File.Delete(strFile);
                        WriteLog("Info::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::Delete=[" + strFile + "]");
                    }
                }
            }
        }

        #endregion

        #region Settings files

        /// <summary>Reads a settings file of KEY&&&VALUE lines ("#&#" in a value is a new line)</summary>
        public static Dictionary<string, string> ReadSettingFile(string strFilePath)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            using (StreamReader sr = new StreamReader(LocalPath(strFilePath), g_FileFormatEncoding))
            {
                string strLine;
                while ((strLine = sr.ReadLine()) != null)
                {
                    int iIndex = strLine.IndexOf(SEPARATOR_STRING, StringComparison.Ordinal);
                    if (iIndex <= 0)
                    {
                        continue;
                    }
                    string strKey = strLine.Substring(0, iIndex).Trim();
                    dic[strKey] = strLine.Substring(iIndex + SEPARATOR_STRING.Length).Replace(NEWLINE_STRING, Environment.NewLine);
                }
            }
            return dic;
        }

        /// <summary>Writes a settings file of KEY&&&VALUE lines (a new line in a value is written "#&#")</summary>
        public static void WriteSettingFile(string strFilePath, List<KeyValuePair<string, string>> values)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in values)
            {
                string strValue = TryParseString(pair.Value).Replace("\r\n", NEWLINE_STRING).Replace("\n", NEWLINE_STRING);
                sb.Append(pair.Key + SEPARATOR_STRING + strValue + Environment.NewLine);
            }
            File.WriteAllText(LocalPath(strFilePath), sb.ToString(), g_FileFormatEncoding);
        }

        private static string GetValue(Dictionary<string, string> dic, string strKey, string strDefault)
        {
            string strValue;
            return dic.TryGetValue(strKey, out strValue) ? strValue : strDefault;
        }

        private static int GetValue(Dictionary<string, string> dic, string strKey, int iDefault)
        {
            return dic.ContainsKey(strKey) ? TryParseInt32(dic[strKey]) : iDefault;
        }

        private static bool GetValue(Dictionary<string, string> dic, string strKey, bool bDefault)
        {
            if (!dic.ContainsKey(strKey))
            {
                return bDefault;
            }
            return IsFlagOn(dic[strKey].Trim());
        }

        /// <summary>A flag value: "1" or "true" is on</summary>
        private static bool IsFlagOn(string strValue)
        {
            return strValue == "1" || strValue.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        private static string BoolText(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>
        /// Whether the files the tool needs are beside the exe in Config: the settings defaults,
        /// the English caption files and the input styles.
        /// </summary>
        public static bool IsExistsConfigFiles()
        {
            string strConfig = ConfigDirectory();
            string[] aryFiles = {
                FILE_SUPERVISION_TOOL_SETTING, FILE_SUPERVISION_READ_ONLY, FILE_CONFIGURATION_DATA,
                g_FileDetailCaptionList, g_FileDialogCaptionList, g_FileConfigCaptionList,
                g_FileMenuBar, g_FileComboItems, g_FileDeviceType, g_FileInputStyle };
            foreach (string strFile in aryFiles)
            {
                if (!File.Exists(LocalPath(strConfig + strFile)))
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::NotFound=[" + strConfig + strFile + "]");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the tool settings (g_ProgramDataPath; the Config default is copied there on the
        /// first start). An empty LANGUAGE takes strLanguage (the PC's language). Returns the
        /// system folder: the LAST_SESSION_PATH folder, or else the first folder under
        /// SystemData; empty when there is none.
        /// </summary>
        public static string LoadSupervisionToolSettingFile(string strLanguage)
        {
            string strPath = g_ProgramDataPath + FILE_SUPERVISION_TOOL_SETTING;
            if (!File.Exists(LocalPath(strPath)))
            {
                File.Copy(LocalPath(ConfigDirectory() + FILE_SUPERVISION_TOOL_SETTING), LocalPath(strPath));
            }
            Dictionary<string, string> dic = ReadSettingFile(strPath);
            SupervisionToolData data = MainDataList.SupervisionData;
            data.strAdminId = GetValue(dic, SupervisionToolData.KEY_ADMIN_ID, data.strAdminId);
            data.strAdminPass = GetValue(dic, SupervisionToolData.KEY_ADMIN_PASS, data.strAdminPass);
            data.strLastSessionPath = GetValue(dic, SupervisionToolData.KEY_LAST_SESSION_PATH, data.strLastSessionPath);
            data.iMainDispWidth = GetValue(dic, SupervisionToolData.KEY_MAIN_DISPLAY_WIDTH, data.iMainDispWidth);
            data.iMainDispHeight = GetValue(dic, SupervisionToolData.KEY_MAIN_DISPLAY_HEIGHT, data.iMainDispHeight);
            data.iMainDispX = GetValue(dic, SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_X, data.iMainDispX);
            data.iMainDispY = GetValue(dic, SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_Y, data.iMainDispY);
            data.strRefImportDirectory = GetValue(dic, SupervisionToolData.KEY_ADDRESS_FILE_IMPORT_DIRECTORY, data.strRefImportDirectory);
            data.strRefExportDirectory = GetValue(dic, SupervisionToolData.KEY_ADDRESS_FILE_EXPORT_DIRECTORY, data.strRefExportDirectory);
            data.strLanguage = GetValue(dic, SupervisionToolData.KEY_LANGUAGE, string.Empty);
            if (string.IsNullOrEmpty(data.strLanguage))
            {
                data.strLanguage = strLanguage;
            }
            LanguageCommon.m_DisplayLanguage = data.strLanguage;

            // The system folder: LAST_SESSION_PATH is the absolute folder; a folder of another
            // data path is taken by its name under SystemData.
            string strRelative = string.Empty;
            string strLast = TryParseString(data.strLastSessionPath);
            if (strLast.Length > 0)
            {
                if (strLast.StartsWith(g_ProgramDataPath + "\\", StringComparison.Ordinal))
                {
                    strRelative = strLast.Substring(g_ProgramDataPath.Length);
                }
                else
                {
                    string[] aryParts = strLast.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    strRelative = SYSTEM_DATA_DIRECTORY + "\\" + aryParts[aryParts.Length - 1];
                }
            }
            if (strRelative.Length == 0 || !Directory.Exists(LocalPath(g_ProgramDataPath + strRelative)))
            {
                strRelative = string.Empty;
                string strSystemData = LocalPath(g_ProgramDataPath + SYSTEM_DATA_DIRECTORY);
                if (Directory.Exists(strSystemData))
                {
                    string[] aryDirs = Directory.GetDirectories(strSystemData);
                    Array.Sort(aryDirs, StringComparer.Ordinal);
                    if (aryDirs.Length > 0)
                    {
                        strRelative = SYSTEM_DATA_DIRECTORY + "\\" + Path.GetFileName(aryDirs[0]);
                    }
                }
            }
            data.strLastSessionRelativePath = strRelative;
            if (strRelative.Length == 0)
            {
                return string.Empty;
            }
            data.strLastSessionPath = g_ProgramDataPath + strRelative;
            return data.strLastSessionPath;
        }

        /// <summary>Writes the tool settings (LAST_SESSION_PATH from the system folder in use)</summary>
        public static DialogResult WriteSupervisionToolSettingFile()
        {
            try
            {
                SupervisionToolData data = MainDataList.SupervisionData;
                if (!string.IsNullOrEmpty(data.strLastSessionRelativePath))
                {
                    data.strLastSessionPath = g_ProgramDataPath + data.strLastSessionRelativePath;
                }
                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_ADMIN_ID, data.strAdminId));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_ADMIN_PASS, data.strAdminPass));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_LAST_SESSION_PATH, data.strLastSessionPath));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_MAIN_DISPLAY_WIDTH, data.iMainDispWidth.ToString()));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_MAIN_DISPLAY_HEIGHT, data.iMainDispHeight.ToString()));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_X, data.iMainDispX.ToString()));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_Y, data.iMainDispY.ToString()));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_ADDRESS_FILE_IMPORT_DIRECTORY, data.strRefImportDirectory));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_ADDRESS_FILE_EXPORT_DIRECTORY, data.strRefExportDirectory));
                values.Add(new KeyValuePair<string, string>(SupervisionToolData.KEY_LANGUAGE, data.strLanguage));
                WriteSettingFile(g_ProgramDataPath + FILE_SUPERVISION_TOOL_SETTING, values);
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                return WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>Reads the read-only tuning values from Config (a missing key keeps its default)</summary>
        public static void LoadSupervisionReadOnlyFile()
        {
            Dictionary<string, string> dic = ReadSettingFile(ConfigDirectory() + FILE_SUPERVISION_READ_ONLY);
            SupervisionReadOnly ro = MainDataList.SupervisionReadOnly;
            ro.iTCPPortNumber_SV = GetValue(dic, SupervisionReadOnly.KEY_TCP_PORT_NUMBER_SV, ro.iTCPPortNumber_SV);
            ro.iTCPPortNumber_SS = GetValue(dic, SupervisionReadOnly.KEY_TCP_PORT_NUMBER_SS, ro.iTCPPortNumber_SS);
            ro.bWriteLog = GetValue(dic, SupervisionReadOnly.KEY_WRITE_LOG, ro.bWriteLog);
            ro.iMailSendTimeout = GetValue(dic, SupervisionReadOnly.KEY_MAIL_SEND_TIMEOUT, ro.iMailSendTimeout);
            ro.iMailReceiveTimeout = GetValue(dic, SupervisionReadOnly.KEY_MAIL_RECEIVE_TIMEOUT, ro.iMailReceiveTimeout);
            ro.iStreamReadTimeout = GetValue(dic, SupervisionReadOnly.KEY_STREAM_READ_TIMEOUT, ro.iStreamReadTimeout);
            ro.iStreamReadBufferSize = GetValue(dic, SupervisionReadOnly.KEY_STREAM_READ_BUFFER_SIZE, ro.iStreamReadBufferSize);
            ro.iVideoFileDownloadTimeout = GetValue(dic, SupervisionReadOnly.KEY_VIDEO_FILE_DOWNLOAD_TIMEOUT, ro.iVideoFileDownloadTimeout);
            ro.strAddressFileTitle = GetValue(dic, SupervisionReadOnly.KEY_ADDRESS_FILE_TITLE, ro.strAddressFileTitle);
            ro.iLineWatchThreadCount = GetValue(dic, SupervisionReadOnly.KEY_LINE_WATCH_THREAD_COUNT, ro.iLineWatchThreadCount);
            ro.iTroubleWatchThreadCount = GetValue(dic, SupervisionReadOnly.KEY_TROUBLE_WATCH_THREAD_COUNT, ro.iTroubleWatchThreadCount);
            ro.iBalloonShowTime = GetValue(dic, SupervisionReadOnly.KEY_BALLOON_SHOW_TIME, ro.iBalloonShowTime);
            ro.iLineWatchPingRetryCount = GetValue(dic, SupervisionReadOnly.KEY_LINE_WATCH_PING_RETRY_COUNT, ro.iLineWatchPingRetryCount);
            ro.iLineWatchPingTimeout = GetValue(dic, SupervisionReadOnly.KEY_LINE_WATCH_PING_TIMEOUT, ro.iLineWatchPingTimeout);
            ro.strTroubleID = GetValue(dic, SupervisionReadOnly.KEY_TROUBLE_ID, ro.strTroubleID);
            ro.strTroublePass = GetValue(dic, SupervisionReadOnly.KEY_TROUBLE_PASS, ro.strTroublePass);
            ro.iTcpSendTimeout = GetValue(dic, SupervisionReadOnly.KEY_TCP_SEND_TIMEOUT, ro.iTcpSendTimeout);
            ro.iTcpReceiveTimeout = GetValue(dic, SupervisionReadOnly.KEY_TCP_RECEIVE_TIMEOUT, ro.iTcpReceiveTimeout);
            ro.iTcpConnectTimeout = GetValue(dic, SupervisionReadOnly.KEY_TCP_CONNECT_TIMEOUT, ro.iTcpConnectTimeout);
            ro.iTcpConnectRetryCount = GetValue(dic, SupervisionReadOnly.KEY_TCP_CONNECT_RETRY_COUNT, ro.iTcpConnectRetryCount);
            ro.iThreadIntervalTime = GetValue(dic, SupervisionReadOnly.KEY_WATCH_THREAD_INTERVAL_TIME, ro.iThreadIntervalTime);
            ro.iThreadStopTimeOut = GetValue(dic, SupervisionReadOnly.KEY_WATCH_THREAD_STOP_TIMEOUT, ro.iThreadStopTimeOut);
            ro.iDefaultMinlength = GetValue(dic, SupervisionReadOnly.KEY_DEFAULT_MINLENGTH, ro.iDefaultMinlength);
            ro.iSysadminIdMaxlength = GetValue(dic, SupervisionReadOnly.KEY_SV_SYSADMIN_ID_MAXLENGTH, ro.iSysadminIdMaxlength);
            ro.iSysadminPassMaxlength = GetValue(dic, SupervisionReadOnly.KEY_SV_SYSADMIN_PASS_MAXLENGTH, ro.iSysadminPassMaxlength);
            ro.iSysnameMaxlength = GetValue(dic, SupervisionReadOnly.KEY_SV_SYSNAME_MAXLENGTH, ro.iSysnameMaxlength);
            ro.iSyscompMaxlength = GetValue(dic, SupervisionReadOnly.KEY_SV_SYSCOMP_MAXLENGTH, ro.iSyscompMaxlength);
            ro.iSysdataMaxlength = GetValue(dic, SupervisionReadOnly.KEY_SV_SYSDATA_MAXLENGTH, ro.iSysdataMaxlength);
            ro.iSyscallMaxlength = GetValue(dic, SupervisionReadOnly.KEY_SV_SYSCALL_MAXLENGTH, ro.iSyscallMaxlength);
            ro.iNumberSelectMaxlength = GetValue(dic, SupervisionReadOnly.KEY_NUMBER_SELECT_MAXLENGTH, ro.iNumberSelectMaxlength);
            ro.iPreviousFileDeletionMonth = GetValue(dic, SupervisionReadOnly.KEY_PREVIOUS_FILE_DELETION_MONTH, ro.iPreviousFileDeletionMonth);
            ro.iMailJoinCountLine = GetValue(dic, SupervisionReadOnly.KEY_MAIL_JOIN_COUNT_LINE, ro.iMailJoinCountLine);
            ro.iMailJoinCountTrouble = GetValue(dic, SupervisionReadOnly.KEY_MAIL_JOIN_COUNT_TROUBLE, ro.iMailJoinCountTrouble);
            ro.bDebugWriteLog = GetValue(dic, SupervisionReadOnly.KEY_DEBUG_WRITE_LOG, ro.bDebugWriteLog);
            ro.bCommunicationWriteLog = GetValue(dic, SupervisionReadOnly.KEY_COMMUNICATION_WRITE_LOG, ro.bCommunicationWriteLog);
            ro.bMailSendWriteLog = GetValue(dic, SupervisionReadOnly.KEY_MAIL_SEND_WRITE_LOG, ro.bMailSendWriteLog);
            ro.bResponseWriteLog = GetValue(dic, SupervisionReadOnly.KEY_RESPONSE_WRITE_LOG, ro.bResponseWriteLog);
            ro.iFormInvokerequiredWaitTime = GetValue(dic, SupervisionReadOnly.KEY_FORM_INVOKEREQUIRED_WAIT_TIME, ro.iFormInvokerequiredWaitTime);
            ro.iDispInvokeWaitTimeout = GetValue(dic, SupervisionReadOnly.KEY_DISP_INVOKE_WAIT_TIMEOUT, ro.iDispInvokeWaitTimeout);
            ro.iMsgInvokeWaitTimeout = GetValue(dic, SupervisionReadOnly.KEY_MSG_INVOKE_WAIT_TIMEOUT, ro.iMsgInvokeWaitTimeout);
        }

        /// <summary>
        /// Reads the Environment settings of the system in use (ConfigurationData.txt in the system
        /// folder; the Config default until they are first saved).
        /// </summary>
        public static void LoadConfigurationDataFile()
        {
            string strPath = ConfigurationDataFilePath();
            if (!File.Exists(LocalPath(strPath)))
            {
                strPath = ConfigDirectory() + FILE_CONFIGURATION_DATA;
            }
            Dictionary<string, string> dic = ReadSettingFile(strPath);
            ConfigurationData cd = MainDataList.ConfigData;
            cd.LineWatchType = GetValue(dic, ConfigurationData.KEY_LINE_WATCH_TYPE, cd.LineWatchType);
            cd.LineFixedTimeDay = GetValue(dic, ConfigurationData.KEY_LINE_FIXED_STARTDAY, cd.LineFixedTimeDay);
            cd.LineFixedTimeHh = GetValue(dic, ConfigurationData.KEY_LINE_FIXED_STARTHOUR, cd.LineFixedTimeHh);
            cd.LineFixedTimeMm = GetValue(dic, ConfigurationData.KEY_LINE_FIXED_STARTMINUTE, cd.LineFixedTimeMm);
            cd.LineCycleTimeMm = GetValue(dic, ConfigurationData.KEY_LINE_CYCLE_MINUTE, cd.LineCycleTimeMm);
            cd.TroubleWatchType = GetValue(dic, ConfigurationData.KEY_TROUBLE_WATCH_TYPE, cd.TroubleWatchType);
            cd.TroubleFixedTimeDay = GetValue(dic, ConfigurationData.KEY_TROUBLE_FIXED_STARTDAY, cd.TroubleFixedTimeDay);
            cd.TroubleFixedTimeHh = GetValue(dic, ConfigurationData.KEY_TROUBLE_FIXED_STARTHOUR, cd.TroubleFixedTimeHh);
            cd.TroubleFixedTimeMm = GetValue(dic, ConfigurationData.KEY_TROUBLE_FIXED_STARTMINUTE, cd.TroubleFixedTimeMm);
            cd.TroubleCycleTimeMm = GetValue(dic, ConfigurationData.KEY_TROUBLE_CYCLE_MINUTE, cd.TroubleCycleTimeMm);
            cd.WatchOverResultPopupType = GetValue(dic, ConfigurationData.KEY_WATCH_RESULT_POPUP, cd.WatchOverResultPopupType);
            cd.MailSend = GetValue(dic, ConfigurationData.KEY_MAIL_SEND, cd.MailSend);
            cd.SMTPServerName = GetValue(dic, ConfigurationData.KEY_SMTP_SERVER_NAME, cd.SMTPServerName);
            cd.SMTPServerPortNo = GetValue(dic, ConfigurationData.KEY_SMTP_PORT_NO, cd.SMTPServerPortNo);
            cd.SMTPCryptMethod = GetValue(dic, ConfigurationData.KEY_SMTP_CRYPT_METHOD, cd.SMTPCryptMethod);
            cd.SMTPAuthentication = GetValue(dic, ConfigurationData.KEY_SMTP_AUTHENTICATION, cd.SMTPAuthentication);
            cd.SMTPAuthMode = GetValue(dic, ConfigurationData.KEY_SMTP_AUTH_MODE, cd.SMTPAuthMode);
            cd.SMTPAuthID = GetValue(dic, ConfigurationData.KEY_SMTP_AUTH_ID, cd.SMTPAuthID);
            cd.SMTPAuthPassword = GetValue(dic, ConfigurationData.KEY_SMTP_AUTH_PASSWORD, cd.SMTPAuthPassword);
            cd.SMTPDstEmailAddr1 = GetValue(dic, ConfigurationData.KEY_SMTP_DST_EMAIL_ADDR_1, cd.SMTPDstEmailAddr1);
            cd.SMTPDstEmailAddr2 = GetValue(dic, ConfigurationData.KEY_SMTP_DST_EMAIL_ADDR_2, cd.SMTPDstEmailAddr2);
            cd.SMTPDstEmailAddr3 = GetValue(dic, ConfigurationData.KEY_SMTP_DST_EMAIL_ADDR_3, cd.SMTPDstEmailAddr3);
            cd.SMTPManagerEmailAddr = GetValue(dic, ConfigurationData.KEY_SMTP_MANAGER_EMAIL_ADDR, cd.SMTPManagerEmailAddr);
            cd.blnSMTPLineNormal1 = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_NORMAL1, cd.blnSMTPLineNormal1);
            cd.blnSMTPLineAbnormal1 = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_ABNORMAL1, cd.blnSMTPLineAbnormal1);
            cd.blnSMTPTroubleNormal1 = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_NORMAL1, cd.blnSMTPTroubleNormal1);
            cd.blnSMTPTroubleAbnormal1 = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_ABNORMAL1, cd.blnSMTPTroubleAbnormal1);
            cd.blnSMTPLineNormal2 = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_NORMAL2, cd.blnSMTPLineNormal2);
            cd.blnSMTPLineAbnormal2 = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_ABNORMAL2, cd.blnSMTPLineAbnormal2);
            cd.blnSMTPTroubleNormal2 = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_NORMAL2, cd.blnSMTPTroubleNormal2);
            cd.blnSMTPTroubleAbnormal2 = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_ABNORMAL2, cd.blnSMTPTroubleAbnormal2);
            cd.blnSMTPLineNormal3 = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_NORMAL3, cd.blnSMTPLineNormal3);
            cd.blnSMTPLineAbnormal3 = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_ABNORMAL3, cd.blnSMTPLineAbnormal3);
            cd.blnSMTPTroubleNormal3 = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_NORMAL3, cd.blnSMTPTroubleNormal3);
            cd.blnSMTPTroubleAbnormal3 = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_ABNORMAL3, cd.blnSMTPTroubleAbnormal3);
            cd.SMTPLineTitleNormal = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_TITLE_NORMAL, cd.SMTPLineTitleNormal);
            cd.SMTPLineTitleAbnormal = GetValue(dic, ConfigurationData.KEY_SMTP_LINE_TITLE_ABNORMAL, cd.SMTPLineTitleAbnormal);
            cd.SMTPTroubleTitleNormal = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_TITLE_NORMAL, cd.SMTPTroubleTitleNormal);
            cd.SMTPTroubleTitleAbnormal = GetValue(dic, ConfigurationData.KEY_SMTP_TROUBLE_TITLE_ABNORMAL, cd.SMTPTroubleTitleAbnormal);
        }

        /// <summary>Writes the Environment settings into the system folder</summary>
        public static DialogResult WriteConfigurationDataFile()
        {
            try
            {
                ConfigurationData cd = MainDataList.ConfigData;
                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_LINE_WATCH_TYPE, cd.LineWatchType.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_LINE_FIXED_STARTDAY, cd.LineFixedTimeDay.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_LINE_FIXED_STARTHOUR, cd.LineFixedTimeHh.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_LINE_FIXED_STARTMINUTE, cd.LineFixedTimeMm.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_LINE_CYCLE_MINUTE, cd.LineCycleTimeMm.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_TROUBLE_WATCH_TYPE, cd.TroubleWatchType.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_TROUBLE_FIXED_STARTDAY, cd.TroubleFixedTimeDay.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_TROUBLE_FIXED_STARTHOUR, cd.TroubleFixedTimeHh.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_TROUBLE_FIXED_STARTMINUTE, cd.TroubleFixedTimeMm.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_TROUBLE_CYCLE_MINUTE, cd.TroubleCycleTimeMm.ToString()));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_WATCH_RESULT_POPUP, BoolText(cd.WatchOverResultPopupType)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_MAIL_SEND, BoolText(cd.MailSend)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_SERVER_NAME, cd.SMTPServerName));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_PORT_NO, cd.SMTPServerPortNo));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_CRYPT_METHOD, cd.SMTPCryptMethod));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_AUTHENTICATION, cd.SMTPAuthentication));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_AUTH_MODE, cd.SMTPAuthMode));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_AUTH_ID, cd.SMTPAuthID));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_AUTH_PASSWORD, cd.SMTPAuthPassword));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_DST_EMAIL_ADDR_1, cd.SMTPDstEmailAddr1));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_DST_EMAIL_ADDR_2, cd.SMTPDstEmailAddr2));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_DST_EMAIL_ADDR_3, cd.SMTPDstEmailAddr3));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_MANAGER_EMAIL_ADDR, cd.SMTPManagerEmailAddr));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_NORMAL1, BoolText(cd.blnSMTPLineNormal1)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_ABNORMAL1, BoolText(cd.blnSMTPLineAbnormal1)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_NORMAL1, BoolText(cd.blnSMTPTroubleNormal1)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_ABNORMAL1, BoolText(cd.blnSMTPTroubleAbnormal1)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_NORMAL2, BoolText(cd.blnSMTPLineNormal2)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_ABNORMAL2, BoolText(cd.blnSMTPLineAbnormal2)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_NORMAL2, BoolText(cd.blnSMTPTroubleNormal2)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_ABNORMAL2, BoolText(cd.blnSMTPTroubleAbnormal2)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_NORMAL3, BoolText(cd.blnSMTPLineNormal3)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_ABNORMAL3, BoolText(cd.blnSMTPLineAbnormal3)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_NORMAL3, BoolText(cd.blnSMTPTroubleNormal3)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_ABNORMAL3, BoolText(cd.blnSMTPTroubleAbnormal3)));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_TITLE_NORMAL, cd.SMTPLineTitleNormal));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_LINE_TITLE_ABNORMAL, cd.SMTPLineTitleAbnormal));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_TITLE_NORMAL, cd.SMTPTroubleTitleNormal));
                values.Add(new KeyValuePair<string, string>(ConfigurationData.KEY_SMTP_TROUBLE_TITLE_ABNORMAL, cd.SMTPTroubleTitleAbnormal));
                WriteSettingFile(ConfigurationDataFilePath(), values);
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                return WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>ConfigurationData.txt of the system in use (of the data folder when there is no system)</summary>
        private static string ConfigurationDataFilePath()
        {
            return SystemDirectory() + FILE_CONFIGURATION_DATA;
        }

        /// <summary>Writes the system settings into the given system folder (made if missing)</summary>
        public static DialogResult WriteSystemDataFile(string strDirectory)
        {
            try
            {
                SystemSettingData sd = MainDataList.SystemData;
                NormalCreateFolder(strDirectory);
                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                values.Add(new KeyValuePair<string, string>(SystemSettingData.KEY_SYS_SYSTEM_NAME, sd.SystemName));
                values.Add(new KeyValuePair<string, string>(SystemSettingData.KEY_SYS_TRANS_METHOD, sd.Transmission));
                values.Add(new KeyValuePair<string, string>(SystemSettingData.KEY_SYS_CONSTRUCTION_COMPANY, sd.ConstCampany));
                values.Add(new KeyValuePair<string, string>(SystemSettingData.KEY_SYS_SETTING_DATA_CREATE_COMPANY, sd.CreateCompany));
                values.Add(new KeyValuePair<string, string>(SystemSettingData.KEY_SYS_CONTACT_COMPANY, sd.CallCompany));
                WriteSettingFile(strDirectory + FILE_SYSTEM_SETTING, values);
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                return WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>Logs a failed write and shows the "cannot write the settings file" message</summary>
        private static DialogResult WriteError(string strMethodName, Exception ex)
        {
            WriteLog("Exception::SSCommon::" + strMethodName + "::" + ex);
            MessageErrorNotLog(string.IsNullOrEmpty(MessageCommon.MsgErrWriteSettingFile) ? ex.Message : MessageCommon.MsgErrWriteSettingFile);
            return DialogResult.Abort;
        }

        /// <summary>
        /// Reads the system in use: its system settings and its terminal (address) files, one
        /// terminal per file named ADDRESS_FILE_TITLE*.txt, keyed by BI_NODE_NO. true when there is
        /// no system folder yet; false when the folder or its system settings are missing.
        /// </summary>
        public static bool IsLoadFileSystemData()
        {
            MainDataList.TerminalFileList.Clear();
            MainDataList.TerminalList.Clear();
            if (string.IsNullOrEmpty(g_LoadSystemDirectry))
            {
                return true;
            }
            string strSystemFile = g_LoadSystemDirectry + FILE_SYSTEM_SETTING;
            if (!File.Exists(LocalPath(strSystemFile)))
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::NotFound=[" + strSystemFile + "]");
                return false;
            }
            Dictionary<string, string> dic = ReadSettingFile(strSystemFile);
            SystemSettingData sd = MainDataList.SystemData;
            sd.SystemName = GetValue(dic, SystemSettingData.KEY_SYS_SYSTEM_NAME, string.Empty);
            sd.Transmission = GetValue(dic, SystemSettingData.KEY_SYS_TRANS_METHOD, string.Empty);
            sd.ConstCampany = GetValue(dic, SystemSettingData.KEY_SYS_CONSTRUCTION_COMPANY, string.Empty);
            sd.CreateCompany = GetValue(dic, SystemSettingData.KEY_SYS_SETTING_DATA_CREATE_COMPANY, string.Empty);
            sd.CallCompany = GetValue(dic, SystemSettingData.KEY_SYS_CONTACT_COMPANY, string.Empty);

            string[] aryFiles = Directory.GetFiles(LocalPath(g_LoadSystemDirectry),
                MainDataList.SupervisionReadOnly.strAddressFileTitle + "*" + ADDRESS_FILE_EXTENSION);
            Array.Sort(aryFiles, StringComparer.Ordinal);
            foreach (string strFile in aryFiles)
            {
                TerminalDataList terminal = new TerminalDataList();
                terminal.TerminalData = ReadSettingFile(strFile);
                foreach (string strKey in TERMINAL_KEYS)
                {
                    if (!terminal.TerminalData.ContainsKey(strKey))
                    {
                        terminal.TerminalData[strKey] = string.Empty;
                    }
                }
                string strNodeNo = terminal.TerminalData["BI_NODE_NO"];
                if (string.IsNullOrEmpty(strNodeNo))
                {
                    strNodeNo = Path.GetFileNameWithoutExtension(strFile);
                }
                MainDataList.TerminalList[strNodeNo] = terminal;
                MainDataList.TerminalFileList.Add(strFile);
            }
            return true;
        }

        /// <summary>
        /// Whether the system in use has terminal (address) files; shows the "no terminal" error
        /// when it has none.
        /// </summary>
        public static bool IsExistsAddressFiles()
        {
            if (MainDataList.TerminalFileList.Count == 0)
            {
                MessageError(MessageCommon.MsgErrTermNothing);
                return false;
            }
            return true;
        }

        #endregion
    }
}
