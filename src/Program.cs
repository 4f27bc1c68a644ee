/*
 * Starts the tool at most once per PC and in the user's language. It creates a hidden data folder
 * on the system drive, turns the current culture into a language code, and uses that code to pick
 * the startup error messages and the default font. A named mutex admits only the first process.
 * That process logs OS details, then loads the settings, read-only settings, configuration and
 * file system data in that order. It switches the UI language, deletes old history files, checks
 * the address files and runs the main window. Shared results are kept in static fields of SSCommon
 * and MainDataList.
 */
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using System;
using System.Management;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;

namespace SupervisionTool
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set true only right after a START line is logged, so the finally block writes END
            // lines only to close a START; a second instance, or a failure before START, logs no
            // END.
            bool blnExitLog = false;

            try
            {
                // The path grows in two steps so each folder level is created hidden before the
                // next is appended; g_ProgramDataPath ends as the inner folder, and SystemData is
                // later made under it.
                SSCommon.g_ProgramDataPath = Environment.ExpandEnvironmentVariables("%SystemDrive%") + "\\Valbeto";
                SSCommon.HiddenCreateFolder(SSCommon.g_ProgramDataPath);

                SSCommon.g_ProgramDataPath = SSCommon.g_ProgramDataPath + "\\CalreRix";
                SSCommon.HiddenCreateFolder(SSCommon.g_ProgramDataPath);

                // ログ出力制御フラグをセットする
                MainDataList.SupervisionReadOnly.bWriteLog = true;

                string strLoadSystemDefaultLanguage = string.Empty;
                // Fills the code "1" to "7" by ref; the code picks the messages below and is also
                // handed to the settings loader.
                SetSystemLanguage(ref strLoadSystemDefaultLanguage);

                string strErrMsgStart = string.Empty;
                string strErrMsgPost = string.Empty;

                // Every case sets both messages and the font, and only Japanese uses Arial.
                // SetSystemLanguage always returns a code from "1" to "7", so its output never
                // reaches the default branch, which repeats the English case.
                switch (strLoadSystemDefaultLanguage)
                {
                    case "1":  // 日本語
                        strErrMsgStart = "監視ｿﾌﾄが利用できなくなりました、再ｲﾝｽﾄｰﾙを行ってください。";
                        strErrMsgPost = "監視ｿﾌﾄは既に起動されています。";
                        SSCommon.g_DefaultFont = "Arial";
                        break;

                    case "2":   // 英語
                        strErrMsgStart = "IX Supervision Tool has become inaccessible. Please re-install the software.";
                        strErrMsgPost = "Error: " + "IX Supervision Tool already running";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;

                    case "3":    // フランス語
                        strErrMsgStart = "Le supervision IX est désormais inaccessible. Veuillez réinstaller le logiciel.";
                        strErrMsgPost = "Erreur\u00A0: L’outil de supervision IX est déjà lancé";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                    case "4":     // スペイン語
                        strErrMsgStart = "No se puede acceder al supervisión de IX. Vuelva a instalar el software.";
                        strErrMsgPost = "Error: " + "La herramienta de supervisión de IX ya está en ejecución";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;

                    case "5":// オランダ語
                        strErrMsgStart = "IX Supervision Tool is niet langer toegankelijk. U dient de software opnieuw te installeren.";
                        strErrMsgPost = "Fout: " + "IX Supervision Tool is al actief";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;

                    case "6":   // 中国語(繁体)
                        strErrMsgStart = "無法存取IX 監督工具。請重新安裝此軟體。";
                        strErrMsgPost = "錯誤：" + "IX 監督工具已執行";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;

                    case "7":   // 中国語(簡体)
                        strErrMsgStart = "无法存取IX 自检工具。请重新安装此软件。";
                        strErrMsgPost = "错误：" + "IX 自检工具正在运行";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;

                    default:
                        strErrMsgStart = "IX Supervision Tool has become inaccessible. Please re-install the software.";
                        strErrMsgPost = "Error: " + "IX Supervision Tool already running";
                        SSCommon.g_DefaultFont = "Arial Unicode MS";
                        break;
                }

                // フォルダ確認
                if (SSCommon.IsExistsConfigFiles() == false)
                {
                    // The missing-config exit still logs a START line, so the flag is raised first
                    // and finally pairs it with END.
                    blnExitLog = true;

                    SSCommon.WriteLog(typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name + "★★★★★ START ★★★★★" + " Version=[" + Application.ProductVersion + "]");

                    SSCommon.MessageError(strErrMsgStart);
                    return;
                }

                // WaitOne(0) returns at once and is true only in the process that gets the mutex
                // named after the product; any later instance takes the else branch.
                // Application.Run sits inside this block, so the mutex lives for the whole
                // session.
                using (Mutex mutex = new Mutex(false, Application.ProductName))
                {
                    if (mutex.WaitOne(0, false))
                    {
                        blnExitLog = true;

                        SSCommon.WriteLog(typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name);

                        SSCommon.WriteLog(typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name);
                        SSCommon.WriteLog(typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name + "★★★★★ START ★★★★★" + " Version=[" + Application.ProductVersion + "]");

                        //情報ファイル
                        using (ManagementClass op = new ManagementClass("Win32_OperatingSystem"))
                        {
                            // Each Win32_OperatingSystem instance is written to the log for
                            // diagnostics; the values are only logged, not stored.
                            using (ManagementObjectCollection moc = op.GetInstances())
                            {
                                foreach (ManagementObject mo in moc)
                                {
                                    // OSの名前
                                    SSCommon.WriteLog("Info::" + typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name + "::OS=[" + mo["Caption"] + "] Is64Bit=[" + Environment.Is64BitOperatingSystem + "]");
                                    // バージョン
                                    // 言語
                                    // システムドライブ
                                    SSCommon.WriteLog("Info::" + typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name + "::Version=[" + mo["Version"] + "] OSLanguage=[" + mo["OSLanguage"] + "] SystemDrive=[" + mo["SystemDrive"] + "]");

                                    // GC解放
                                    mo.Dispose();
                                }
                            }
                        }


                        // ファイルの存在の確認
                        SSCommon.NormalCreateFolder(SSCommon.g_ProgramDataPath + "\\SystemData");
                        // The exe folder is stored before loading, because the SFTP key file is
                        // read from it. g_LoadSystemDirectry, returned by the setting loader,
                        // later gates history deletion and is the root for downloaded logs.
                        SSCommon.g_ApplicationPath = Application.StartupPath;

                        // 監視ツール設定ファイル
                        SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile(strLoadSystemDefaultLanguage);

                        // 監視ツール設定ファイル(読み取り専用)
                        SSCommon.LoadSupervisionReadOnlyFile();

                        // コンフィグ情報設定ファイル
                        SSCommon.LoadConfigurationDataFile();

                        // 入力チェック設定ファイル
                        SSCommon.IsInputStyleFileLoad();

                        // FileSystemの読み込み
                        if (SSCommon.IsLoadFileSystemData() == false)
                        {
                            // A failed file-system load ends startup with the reinstall message;
                            // the flag is already set, so END is still logged.
                            SSCommon.MessageError(strErrMsgStart);
                            return;
                        }

                        // 言語切替
                        LanguageCommon.ChangeLanguage(null);

                        if (!string.IsNullOrEmpty(SSCommon.g_LoadSystemDirectry))
                        {
                            // Negating the month count makes AddMonths go back: with 3 on 15 June
                            // the cutoff is 15 March, and DeteleHistoryFile receives that date.
                            int iMonth = MainDataList.SupervisionReadOnly.iPreviousFileDeletionMonth * -1;
                            SSCommon.DeteleHistoryFile(DateTime.Now.AddMonths(iMonth));
                        }

                        // Both calls come before any form is created, because
                        // SetCompatibleTextRenderingDefault throws once a window exists.
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        // アドレス帳ファイル
                        if (SSCommon.IsExistsAddressFiles() == false)
                        {
                            // Missing address files end startup here, and this method shows no
                            // message of its own.
                            return;
                        }

                        Application.Run(new Parent());
                    }
                    else
                    {
                        // Logging is switched off so the second instance writes nothing before its
                        // message; blnExitLog stays false, so no END lines follow.
                        MainDataList.SupervisionReadOnly.bWriteLog = false;
                        SSCommon.MessageError(strErrMsgPost);
                    }
                }
                return;

            }
            catch (Exception Ex)
            {
                // Logging is switched back on here and in finally, as the second-instance path may
                // have turned it off.
                MainDataList.SupervisionReadOnly.bWriteLog = true;
                SSCommon.MessageError(typeof(Program).Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
            finally
            {
                if (blnExitLog)
                {
                    MainDataList.SupervisionReadOnly.bWriteLog = true;
                    SSCommon.WriteLog(typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name + "★★★★★ END ★★★★★");

                    SSCommon.WriteLog(typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name);
                    SSCommon.WriteLog(typeof(Program).Name + "::" + MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// システム言語の取得
        /// </summary>
        private static void SetSystemLanguage(ref string Language)
        {
            // Maps CurrentCulture.Name to the language code. The two Chinese lists are checked
            // first against the full lowercased name, since both scripts share the "zh" prefix.
            // Any other culture goes by its first two letters, so "fr-CA" gives "3" and "de-DE"
            // falls to "2". An empty name, as with the invariant culture, makes Substring throw,
            // and the catch passes that to Main's handler.
            try
            {
                // システム言語の取得
                //1. 言語情報の取得
                string SystemLanguage = System.Globalization.CultureInfo.CurrentCulture.Name;

                //2.info[0]から言語コード2byteを取得
                string info_3 = SystemLanguage.Substring(0, 2);

                // 3.Locale IDは中国语繁体≠Locale IDは中国语大陆版
                if (SSConst.LOCALE_ID_ZHT.Contains(SystemLanguage.ToLower()))
                {
                    Language = "6";
                }
                // 3.Locale IDは中国语大陆版≠Locale IDは中国语繁体
                else if (SSConst.LOCALE_ID_ZHC.Contains(SystemLanguage.ToLower()))
                {
                    Language = "7";
                }
                // 3.info[0]から言語コード2byteを取得
                else
                {
                    //4.Switch文に入る
                    switch (info_3.ToLower())
                    {
                        // 5.日本語
                        case "ja":
                            Language = "1";
                            break;

                        // 6.英語
                        case "en":
                            Language = "2";
                            break;

                        // 7.フランス語
                        case "fr":
                            Language = "3";
                            break;

                        // 8.スペイン語
                        case "es":
                            Language = "4";
                            break;

                        // 9.オランダ語
                        case "nl":
                            Language = "5";
                            break;

                        // 10. それ以外の言語
                        default:
                            Language = "2";
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
