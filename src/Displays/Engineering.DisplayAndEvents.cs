/*
 * Manages the engineering settings screen: it gives radio buttons their code strings, fills the
 * schedule and mail-flag drop-downs, and copies the saved settings from MainDataList.ConfigData
 * into the controls. The drop-downs must be filled before InitializeDisplay runs, because it
 * selects entries by index, and setting an index on an empty list throws. The mail test button
 * first validates the input. It then copies the SMTP radio choices into the m_strSMTPCryptMethod,
 * m_strSMTPAuthentication and m_strSMTPAuthMode fields and sends one test mail per filled address.
 * Each send runs on a worker thread behind a modal progress dialog, and the two threads share
 * m_Form and m_blnTestMailSent. KeyPress filters limit what can be typed into the text boxes, and
 * the return and register buttons ask the MDI parent to switch screens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using SupervisionTool.Forms;

namespace SupervisionTool.Displays
{
    public partial class Engineering : ChildDisplay
    {
        /// <summary>
        /// Assigns each radio button the code string for its choice. The SMTP codes "1", "2" and
        /// "3" are the same strings that InitializeDisplay matches in configData and that
        /// btnMailSend_Click writes into the m_strSMTP* fields. The watch-type codes are built by
        /// SSCommon.TryParseString from the integers 0, 1 and 2, and the popup and mail buttons use
        /// "1" for on and "0" for off.
        /// </summary>
        private void InitializeRadioButton()
        {
            try
            {
                // ラインウォッチ指定時刻
                this.rbLineFixedTimeWatch.Value = SSCommon.TryParseString(1);
                // ラインウォッチ定周期
                this.rbLineCycleWatch.Value = SSCommon.TryParseString(2);
                // ラインウォッチ手動
                this.rbLineUnAutomaticWatch.Value = SSCommon.TryParseString(0);
                // トラブルウォッチ手動
                this.rbTroubleUnAutomaticWatch.Value = SSCommon.TryParseString(1);
                // トラブルウォッチ指定時刻
                this.rbTroubleFixedTimeWatch.Value = SSCommon.TryParseString(2);
                // トラブルウォッチ手動
                this.rbTroubleUnAutomaticWatch.Value = SSCommon.TryParseString(0);
                // 監視結果ポップアップ表示
                this.rbPopupShow.Value = "1";
                // 監視結果ポップアップ非表示
                this.rbPopupUnShow.Value = "0";
                // 監視結果メール送信
                this.rbMailSend.Value = "1";
                // 監視結果メール非送信
                this.rbMailNoSend.Value = "0";

                // SMTP暗号化方式(指定なし)
                this.rbSmtpCryptNot.Value = "1";
                // SMTP暗号化方式(TLS)
                this.rbSmtpCryptTls.Value = "2";
                // SMTP暗号化方式(STARTTLS)
                this.rbSmtpCryptStartTls.Value = "3";
                // SMTP認証(ON)
                this.rbSmtpAuthOn.Value = @"\Images\RadioButton_on.ico";
                // SMTP認証(OFF)
                this.rbSmtpAuthOff.Value = @"\Images\RadioButton_off.ico";
                // 認証方式(PLAIN/LOGIN)
                this.rbSmtpAuthModeLogin.Value = "1";
                // 認証方式(CRAM-MD5)
                this.rbSmtpAuthModeCram.Value = "2";
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace, so a
                // failure here reaches the caller unchanged; nothing is logged or shown at this
                // point. The same pattern is used by the other initialisation methods.
                throw;
            }
        }

        /// <summary>
        /// Fills the schedule and mail-flag drop-downs and sets their starting selection.
        /// InitializeDisplay later overwrites these selections from configData, so it needs these
        /// item lists to exist first.
        /// </summary>
        private void IniHourMonth_ComboBox()
        {
            try
            {
                //ComboBoxの初期化
                // ラインウォッチ指定時刻(開始日)
                this.cmbLineWatchStartDay.DropDownStyle = ComboBoxStyle.DropDownList;
                // The day boxes are filled through SetItems<ComboBoxItem>, while the hour and
                // minute boxes use Items.AddRange. To match this, InitializeDisplay selects a day
                // through SelectedValue but selects hours and minutes through SelectedItem text.
                this.cmbLineWatchStartDay.SetItems<ComboBoxItem>(ComboBoxItems.WatchDay);
                this.cmbLineWatchStartDay.SelectedIndex = 0;

                // ラインウォッチ指定時刻(開始時間)
                this.cmbLineWatchStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                // With DropDownList the user can only pick listed entries, so a chosen hour or
                // minute always comes from HourPeriod or MinutePeriod and cannot be typed freely.
                this.cmbLineWatchStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                // Index -1 leaves the hour unselected until InitializeDisplay looks up the saved
                // hour.
                this.cmbLineWatchStartHour.SelectedIndex = -1;

                // ラインウォッチ指定時刻(開始分)
                this.cmbLineWatchStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineWatchStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                this.cmbLineWatchStartMinute.SelectedIndex = -1;

                // ラインウォッチ定周期(開始分)
                this.cmbLineCycleWatchMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineCycleWatchMinute.Items.AddRange(ComboBoxItems.WatchCycleTime.ToArray());
                // Starts at index 0. InitializeDisplay replaces it with configData.LineCycleTimeMm
                // used directly as an index, so the stored value is a position in WatchCycleTime,
                // not a minute count.
                this.cmbLineCycleWatchMinute.SelectedIndex = 0;

                // トラブルウォッチ指定時刻(開始日)
                this.cmbTroubleWatchStartDay.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleWatchStartDay.SetItems<ComboBoxItem>(ComboBoxItems.WatchDay);
                this.cmbTroubleWatchStartDay.SelectedIndex = 0;

                // トラブルウォッチ指定時刻(開始時間)
                this.cmbTroubleWatchStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleWatchStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                this.cmbTroubleWatchStartHour.SelectedIndex = -1;

                // トラブルウォッチ指定時刻(開始分)
                this.cmbTroubleWatchStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleWatchStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                this.cmbTroubleWatchStartMinute.SelectedIndex = -1;

                // トラブルウォッチ定周期(開始分)
                this.cmbTroubleCycleWatchMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                // The trouble side is filled from WatchCycleTime2 rather than WatchCycleTime, so
                // the same stored index can pick a different entry here than on the line side.
                this.cmbTroubleCycleWatchMinute.Items.AddRange(ComboBoxItems.WatchCycleTime2.ToArray());
                this.cmbTroubleCycleWatchMinute.SelectedIndex = 0;


                //以下、「業務有効/無効」にComboBoxの初期表示値を追加
                // 通常値1
                this.cmbLineNormal1.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineNormal1.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                // Index 1 is the entry InitializeDisplay chooses for a false flag, and index 0 the
                // one for true. All twelve mail-flag boxes below use the same MailValidOrInvalid
                // list and start on index 1.
                this.cmbLineNormal1.SelectedIndex = 1;

                // 通常値2
                this.cmbLineNormal2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineNormal2.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbLineNormal2.SelectedIndex = 1;

                // 通常値3
                this.cmbLineNormal3.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineNormal3.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbLineNormal3.SelectedIndex = 1;

                // 異常値1
                this.cmbLineAbnormal1.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineAbnormal1.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbLineAbnormal1.SelectedIndex = 1;

                // 異常値2
                this.cmbLineAbnormal2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineAbnormal2.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbLineAbnormal2.SelectedIndex = 1;

                // 異常値3
                this.cmbLineAbnormal3.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbLineAbnormal3.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbLineAbnormal3.SelectedIndex = 1;

                // 通常値1
                this.cmbTroubleNormal1.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleNormal1.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbTroubleNormal1.SelectedIndex = 1;

                // 通常値2
                this.cmbTroubleNormal2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleNormal2.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbTroubleNormal2.SelectedIndex = 1;

                // 通常値3
                this.cmbTroubleNormal3.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleNormal3.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbTroubleNormal3.SelectedIndex = 1;

                // 異常値1
                this.cmbTroubleAbnormal1.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleAbnormal1.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbTroubleAbnormal1.SelectedIndex = 1;

                // 異常値2
                this.cmbTroubleAbnormal2.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleAbnormal2.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbTroubleAbnormal2.SelectedIndex = 1;

                // 異常値3
                this.cmbTroubleAbnormal3.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbTroubleAbnormal3.Items.AddRange(ComboBoxItems.MailValidOrInvalid.ToArray());
                this.cmbTroubleAbnormal3.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the saved settings into the controls. Watch types, SMTP encryption,
        /// authentication and authentication mode each fall back to a default button when the
        /// stored code is unknown, and they write an Error log line instead of throwing. Hours and
        /// minutes stored as text are parsed and re-formatted to two digits before lookup, so a
        /// stored "7" becomes 7 and is then selected as "07".
        /// </summary>
        private void InitializeDisplay()
        {
            try
            {
                // Read once into a local, so every field below comes from the same configuration
                // object.
                ConfigurationData configData = MainDataList.ConfigData;
                // ラインウォッチ種別
                switch ((SSCommon.WatchType)configData.LineWatchType)
                {
                    // 手動
                    case SSCommon.WatchType.UnautomaticWatch:
                        // 手動
                        this.rbLineUnAutomaticWatch.Checked = true;
                        break;

                    // 指定時刻
                    case SSCommon.WatchType.FixedTimeWach:
                        // 指定時刻
                        this.rbLineFixedTimeWatch.Checked = true;
                        break;

                    // 定周期
                    case SSCommon.WatchType.CycleWatch:
                        // 定周期
                        this.rbLineCycleWatch.Checked = true;
                        break;

                    // Any value outside the three enum members lands here. Manual is checked, and
                    // the raw number is written to the log, for example LineWatchOverType=[9].
                    default:
                        // 手動
                        this.rbLineUnAutomaticWatch.Checked = true;
                        // Log出力対応
                        SSCommon.WriteLog("Error::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::LineWatchOverType=[" + configData.LineWatchType + "] Nothing");
                        break;
                }
                // ラインウォッチ開始(指定時刻)(開始日)
                this.cmbLineWatchStartDay.SelectedValue = configData.LineFixedTimeDay;
                // ラインウォッチ開始(指定時刻)(開始時間)
                this.cmbLineWatchStartHour.SelectedItem = SSCommon.TryParseInt32(configData.LineFixedTimeHh).ToString("00");
                // ラインウォッチ開始(指定時刻)(開始分)
                this.cmbLineWatchStartMinute.SelectedItem = SSCommon.TryParseInt32(configData.LineFixedTimeMm).ToString("00");
                // ラインウォッチ周期(定周期)
                this.cmbLineCycleWatchMinute.SelectedIndex = configData.LineCycleTimeMm;


                // トラブルウォッチ種別
                switch ((SSCommon.WatchType)configData.TroubleWatchType)
                {
                    // Same mapping as the line watch switch, with its own manual fallback and the
                    // log tag TroubleWatchOverType.
                    case SSCommon.WatchType.UnautomaticWatch:
                        // 手動
                        this.rbTroubleUnAutomaticWatch.Checked = true;
                        break;

                    case SSCommon.WatchType.FixedTimeWach:
                        // 指定時刻
                        this.rbTroubleFixedTimeWatch.Checked = true;
                        break;

                    case SSCommon.WatchType.CycleWatch:
                        // 定周期
                        this.rbTroubleCycleWatch.Checked = true;
                        break;

                    default:
                        // 手動
                        this.rbTroubleUnAutomaticWatch.Checked = true;
                        // Log出力対応
                        SSCommon.WriteLog("Error::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::TroubleWatchOverType=[" + configData.TroubleWatchType + "] Nothing");
                        break;
                }

                // 監視結果ポップアップ種別
                if (configData.WatchOverResultPopupType)
                {
                    // ポップアップを表示する
                    this.rbPopupShow.Checked = true;
                }
                else
                {
                    // ポップアップを表示しない
                    this.rbPopupUnShow.Checked = true;
                }


                // トラブルウォッチ開始(指定時刻)(開始日)
                this.cmbTroubleWatchStartDay.SelectedValue = configData.TroubleFixedTimeDay;
                // トラブルウォッチ開始(指定時刻)(開始時間)
                this.cmbTroubleWatchStartHour.SelectedItem = SSCommon.TryParseInt32(configData.TroubleFixedTimeHh).ToString("00");
                // トラブルウォッチ開始(指定時刻)(開始分)
                this.cmbTroubleWatchStartMinute.SelectedItem = SSCommon.TryParseInt32(configData.TroubleFixedTimeMm).ToString("00");
                // トラブルウォッチ周期(定周期)
                this.cmbTroubleCycleWatchMinute.SelectedIndex = configData.TroubleCycleTimeMm;

                // メール送信
                if (configData.MailSend)
                {
                    // メール送信する
                    this.rbMailSend.Checked = true;
                }
                else
                {
                    // メール送信しない
                    this.rbMailNoSend.Checked = true;
                }

                // SMTPサーバー名
                this.txtSMTPServerName.Text = configData.SMTPServerName;
                // SMTPサーバーポート番号
                this.txtSMTPServerPortNo.Text = configData.SMTPServerPortNo;

                // SMTP暗号化方式
                switch (configData.SMTPCryptMethod)
                {
                    // 指定なし
                    case "1":
                        // 指定なし
                        this.rbSmtpCryptNot.Checked = true;
                        break;

                    // TLS
                    case "2":
                        // TLS
                        this.rbSmtpCryptTls.Checked = true;
                        break;

                    // STARTTLS
                    case "3":
                        // STARTTLS
                        this.rbSmtpCryptStartTls.Checked = true;
                        break;

                    // An unknown or empty code selects the no-encryption button and logs the raw
                    // value in brackets.
                    default:
                        // 指定なし
                        this.rbSmtpCryptNot.Checked = true;
                        SSCommon.WriteLog("Error::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::SMTPCryptMethod=[" + configData.SMTPCryptMethod + "] Nothing");
                        break;
                }

                // SMTP認証
                switch (configData.SMTPAuthentication)
                {
                    // ON
                    case "1":
                        // ON
                        this.rbSmtpAuthOn.Checked = true;
                        break;

                    // OFF
                    case "2":
                        // OFF
                        this.rbSmtpAuthOff.Checked = true;
                        break;

                    // An unknown code counts as authentication OFF, the same as "2".
                    default:
                        // OFF
                        this.rbSmtpAuthOff.Checked = true;
                        SSCommon.WriteLog("Error::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::SMTPAuthentication=[" + configData.SMTPAuthentication + "] Nothing");
                        break;
                }

                // 認証方式
                switch (configData.SMTPAuthMode)
                {
                    // PLAIN/LOGIN方式
                    case "1":
                        // PLAIN/LOGIN方式
                        this.rbSmtpAuthModeLogin.Checked = true;
                        break;

                    // CRAM-MD5方式
                    case "2":
                        // CRAM-MD5方式
                        this.rbSmtpAuthModeCram.Checked = true;
                        break;

                    // An unknown code selects PLAIN/LOGIN, the same as "1".
                    default:
                        // PLAIN/LOGIN方式
                        this.rbSmtpAuthModeLogin.Checked = true;
                        SSCommon.WriteLog("Error::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::SMTPAuthMode=[" + configData.SMTPAuthMode + "] Nothing");
                        break;
                }
                // 認証の有効/無効をOFFにしたときにCRAM-MD5方式ラジオボタンが無効になるので再度Enableを設定
                this.rbSmtpAuthModeCram.Enabled = true;

                // Editタグ
                this.txtSMTPAuthID.Text = configData.SMTPAuthID;                    // 認証用アカウントID
                this.txtSMTPAuthPassword.Text = configData.SMTPAuthPassword;        // 認証用パスワード
                // Empty destination addresses are accepted here. btnMailSend_Click later skips any
                // destination box that is blank.
                this.txtSMTPDstEmailAddr1.Text = configData.SMTPDstEmailAddr1;      // 送信先アドレスメール1
                this.txtSMTPDstEmailAddr2.Text = configData.SMTPDstEmailAddr2;      // 送信先アドレスメール2
                this.txtSMTPDstEmailAddr3.Text = configData.SMTPDstEmailAddr3;      // 送信先アドレスメール3

                // サーバ管理者アドレス
                //TextBox
                this.txtSMTPManagerEmailAddr.Text = configData.SMTPManagerEmailAddr;        // サーバ管理者アドレス

                // 件名
                this.txtSMTPLineTitleNormal.Text = configData.SMTPLineTitleNormal;          // ライン通常タイトル
                this.txtSMTPLineTitleAbnormal.Text = configData.SMTPLineTitleAbnormal;      // ライン異常タイトル

                // The trouble subjects are stored separately from the line subjects and are loaded
                // into their own boxes.
                this.txtSMTPTroubleTitleNormal.Text = configData.SMTPTroubleTitleNormal;          // トラブル通常タイトル
                this.txtSMTPTroubleTitleAbnormal.Text = configData.SMTPTroubleTitleAbnormal;      // トラブル異常タイトル


                // 業務有効/無効表示
                // 通常値1
                if (true == configData.blnSMTPLineNormal1)
                {
                    // Rule used for all twelve line and trouble, normal and abnormal boxes: a true
                    // flag selects index 0, and false selects index 1.
                    this.cmbLineNormal1.SelectedIndex = 0;
                }
                else
                {
                    this.cmbLineNormal1.SelectedIndex = 1;
                }

                // 異常値1
                if (true == configData.blnSMTPLineAbnormal1)
                {
                    this.cmbLineAbnormal1.SelectedIndex = 0;
                }
                else
                {
                    this.cmbLineAbnormal1.SelectedIndex = 1;
                }

                // 通常値1
                if (true == configData.blnSMTPTroubleNormal1)
                {
                    this.cmbTroubleNormal1.SelectedIndex = 0;
                }
                else
                {
                    this.cmbTroubleNormal1.SelectedIndex = 1;
                }

                // 異常値1
                if (true == configData.blnSMTPTroubleAbnormal1)
                {
                    this.cmbTroubleAbnormal1.SelectedIndex = 0;
                }
                else
                {
                    this.cmbTroubleAbnormal1.SelectedIndex = 1;
                } 

                // 通常値2
                if (true == configData.blnSMTPLineNormal2)
                {
                    this.cmbLineNormal2.SelectedIndex = 0;
                }
                else
                {
                    this.cmbLineNormal2.SelectedIndex = 1;
                }

                // 異常値2
                if (true == configData.blnSMTPLineAbnormal2)
                {
                    this.cmbLineAbnormal2.SelectedIndex = 0;
                }
                else
                {
                    this.cmbLineAbnormal2.SelectedIndex = 1;
                }

                // 通常値2
                if (true == configData.blnSMTPTroubleNormal2)
                {
                    this.cmbTroubleNormal2.SelectedIndex = 0;
                }
                else
                {
                    this.cmbTroubleNormal2.SelectedIndex = 1;
                }

                // 異常値2
                if (true == configData.blnSMTPTroubleAbnormal2)
                {
                    this.cmbTroubleAbnormal2.SelectedIndex = 0;
                }
                else
                {
                    this.cmbTroubleAbnormal2.SelectedIndex = 1;
                }



                // 通常値3
                if (true == configData.blnSMTPLineNormal3)
                {
                    this.cmbLineNormal3.SelectedIndex = 0;
                }
                else
                {
                    this.cmbLineNormal3.SelectedIndex = 1;
                }

                // 異常値3
                if (true == configData.blnSMTPLineAbnormal3)
                {
                    this.cmbLineAbnormal3.SelectedIndex = 0;
                }
                else
                {
                    this.cmbLineAbnormal3.SelectedIndex = 1;
                }

                // 通常値3
                if (true == configData.blnSMTPTroubleNormal3)
                {
                    this.cmbTroubleNormal3.SelectedIndex = 0;
                }
                else
                {
                    this.cmbTroubleNormal3.SelectedIndex = 1;
                }

                // 異常値3
                if (true == configData.blnSMTPTroubleAbnormal3)
                {
                    this.cmbTroubleAbnormal3.SelectedIndex = 0;
                }
                else
                {
                    this.cmbTroubleAbnormal3.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs when the form closes and records one piece of visual state before the window goes
        /// away.
        /// </summary>
        private void Engineering_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Captures btnMainReturn's visibility in m_bPreShowReturnBtn while the button
                // still exists.
                m_bPreShowReturnBtn = this.btnMainReturn.Visible;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Validates the SMTP input and copies the chosen encryption, authentication and mode codes
        /// into the m_strSMTP* fields, which keep their previous value if no button in a group is
        /// checked. It then test-sends to each filled destination address and shows a completion
        /// message only if every attempted send succeeded.
        /// </summary>
        private void btnMailSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The matching END log is written only on the normal path. The validation returns
                // and any exception skip it.
                SSCommon.WriteLog("Response::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::START");

                string strIsCheck = string.Empty;

                // 未入力チェック
                strIsCheck = IsInputItemCheck();
                // IsInputItemCheck returns a message for missing input, or an empty string when
                // everything is filled. The first failing check shows its message and stops the
                // whole test.
                if (!String.IsNullOrEmpty(strIsCheck))
                {
                    SSCommon.MessageWarning(strIsCheck);
                    return;
                }

                // 不正入力チェック
                strIsCheck = MailIsInputCheck();
                // The format check runs only after the required-field check has passed, so the
                // user sees at most one warning per click.
                if (!String.IsNullOrEmpty(strIsCheck))
                {
                    SSCommon.MessageWarning(strIsCheck);
                    return;
                }

                // SMTP暗号化方式
                if (this.rbSmtpCryptNot.Checked)
                {
                    // 指定なし
                    m_strSMTPCryptMethod = "1";
                }
                else if (this.rbSmtpCryptTls.Checked)
                {
                    // TLS
                    m_strSMTPCryptMethod = "2";
                }
                else if (this.rbSmtpCryptStartTls.Checked)
                {
                    // STARTTLS
                    m_strSMTPCryptMethod = "3";
                }

                // SMTP認証
                if (this.rbSmtpAuthOn.Checked)
                {
                    // ON
                    m_strSMTPAuthentication = "1";
                }
                else if (this.rbSmtpAuthOff.Checked)
                {
                    // OFF
                    m_strSMTPAuthentication = "2";
                }

                // 認証方式
                if (this.rbSmtpAuthModeLogin.Checked)
                {
                    // PLAIN/LOGIN方式
                    m_strSMTPAuthMode = "1";
                }
                else if (this.rbSmtpAuthModeCram.Checked)
                {
                    //CRAM-MD5方式
                    m_strSMTPAuthMode = "2";
                }

                // メール送信試験
                bool blnSent = true;
                // For bool, &= always evaluates its right side, so MailSendTest still runs for
                // later addresses after an earlier failure, and one failure keeps blnSent false.
                // If all three boxes are blank, nothing is sent and blnSent stays true.
                if (!String.IsNullOrEmpty(this.txtSMTPDstEmailAddr1.Text))
                {
                    // Each call blocks on its own modal dialog, so the addresses are tested one
                    // after another, never in parallel.
                    blnSent &= MailSendTest(this.txtSMTPDstEmailAddr1.Text);
                }
                if (!String.IsNullOrEmpty(this.txtSMTPDstEmailAddr2.Text))
                {
                    blnSent &= MailSendTest(this.txtSMTPDstEmailAddr2.Text);
                }
                if (!String.IsNullOrEmpty(this.txtSMTPDstEmailAddr3.Text))
                {
                    blnSent &= MailSendTest(this.txtSMTPDstEmailAddr3.Text);
                }

                SSCommon.WriteLog("Response::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::END");

                // ｴﾝｼﾞﾆｱﾘﾝｸﾞ画面のﾒｰﾙ送信試験が正常終了した旨のﾒｯｾｰｼﾞ[I0049]を表示する
                // (only when no send failed; a failed one has shown its own message)
                if (blnSent)
                {
                    // Reached with blnSent true only when every attempted send returned true, or
                    // when no address was filled.
                    SSCommon.MessageCompleate(MessageCommon.MsgCompEnginnerMailSendTest);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the checks, the mapping or the sends are shown to the user
                // through MessageError instead of escaping the event handler.
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #region 入力チェック処理

        // 入力チェック(ﾜｲﾙﾄﾞｶｰﾄﾞ系)
        private void txtInputPressName(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The pressed key becomes a one-character string, so Regex.IsMatch tests just that
                // character against the allowed set.
                string iChar = SSCommon.TryParseString(e.KeyChar);
                // Allows ASCII letters, digits, '.' and '-'. The '-' is literal because it is the
                // last character in the class. For example, 'a' and '.' pass, while '_' and a
                // space are dropped.
                string checkString = @"^[0-9A-Za-z.-]+$";
                // 削除できるように、バックスペースキー入力は制限しない
                if (e.KeyChar != (char)Keys.Back && !Regex.IsMatch(iChar, checkString))
                {
                    // Setting Handled to true discards the keystroke, so the character never
                    // reaches the text box. Only typed characters are filtered; Text assigned in
                    // code, as in InitializeDisplay, bypasses this check.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        // 入力チェック(ｱﾄﾞﾚｽ系)
        private void txtInputPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string iChar = SSCommon.TryParseString(e.KeyChar);
                // Allows letters, digits and the symbols " ! # $ % & * . / ? ^ _ ` { | } ~ + = -.
                // The doubled quote is one literal quote in the verbatim string, and '^' is
                // literal because it is not first in the class. '@', ':', '(' and space are
                // rejected.
                string checkString = @"^[a-zA-Z0-9""!#$%&*./?^_`{|}~+=-]+$";
                // 削除できるように、バックスペースキー入力は制限しない
                if (e.KeyChar != (char)Keys.Back && !Regex.IsMatch(iChar, checkString))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        // 入力チェック(ﾒｰﾙｱﾄﾞﾚｽ系)
        private void txtInputPressAddress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string iChar = SSCommon.TryParseString(e.KeyChar);
                // The ranges !-/, :-@, [-` and {-~, together with letters and digits, cover every
                // printable ASCII character except space, plus the yen sign. For example, '@' and
                // '(' pass, but a space or a full-width character is dropped.
                string checkString = @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$";
                // 削除できるように、バックスペースキー入力は制限しない
                if (e.KeyChar != (char)Keys.Back && !Regex.IsMatch(iChar, checkString))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        // 数値入力フィルタ
        private void txtNumberInputPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Any character outside '0' to '9' is rejected, so minus signs, spaces and decimal
                // points cannot be typed.
                if (('0' > e.KeyChar || e.KeyChar > '9'))
                {
                    //削除できるように、バックスペースキー入力は制限しない
                    if (e.KeyChar != (char)Keys.Back)
                    {
                        // (char)Keys.Back is the backspace character, value 8, that KeyPress
                        // reports for the Backspace key. Sparing it keeps deletion possible.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region デザイナー生成部品のコントロールイベント

        /// <summary>
        /// This screen is expected to be an MDI child of Parent. If it is not, the cast throws
        /// and the error is shown through MessageError.
        /// </summary>
        private void btnMainReturn_Click(object sender, EventArgs e)
        {
            try
            {
                Parent mDisp = (Parent)MdiParent;
                // Asks the parent to show the main screen. This handler calls no save method,
                // unlike btnRegisterSetting_Click.
                mDisp.CheckChildDisplay((int)Displays.Parent.DisplayName.MAIN);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Saves only when the shared SSCommon.g_EditFlag is set, then asks the parent to show the
        /// operation status screen. If SaveConfigurationData returns false, no switch is requested
        /// and this screen stays open.
        /// </summary>
        private void btnRegisterSetting_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::START");

                bool blnIsRet = true;
                // ｴﾝｼﾞﾆｱﾘﾝｸﾞ情報が変更されていたら保存する
                if (SSCommon.g_EditFlag)
                {
                    blnIsRet = SaveConfigurationData();

                    // 保存が正常終了した場合、操作状態画面に戻る
                    if (true == blnIsRet)
                    {
                        Parent mDisp = (Parent)MdiParent;
                        // The screen switch happens only after a successful save, so a failed save
                        // never navigates away.
                        mDisp.CheckChildDisplay((int)Displays.Parent.DisplayName.OPERATIONSTATUS);
                    }
                }
                else
                {
                    // ｴﾝｼﾞﾆｱﾘﾝｸﾞ情報に変更がない場合は、操作状態画面に戻る
                    Parent mDisp = (Parent)MdiParent;
                    mDisp.CheckChildDisplay((int)Displays.Parent.DisplayName.OPERATIONSTATUS);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Because this is in finally, END is logged even after an exception or a failed
                // save, unlike in btnMailSend_Click.
                SSCommon.WriteLog("Response::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        #endregion

        #region ユーザー定義メソッド

        /// <summary>
        /// Sends one test mail to the given address while a modal progress dialog is shown.
        /// Exceptions raised here are written to the log and turn the result into false. They are
        /// not shown to the user. A send that failed on the worker thread gives false too.
        /// </summary>
        private bool MailSendTest(string strMailAddress)
        {
            // ret records only whether an exception occurred here. The returned result also
            // requires the flag that the send leaves in m_blnTestMailSent.
            bool ret = true;
            try
            {
                // The dialog is created and stored in m_Form before the worker thread starts, so
                // m_Form already refers to this send's dialog while the thread runs.
                m_Form = SSCommon.CreateShowDialog(MessageCommon.MsgTrans);
                // Reset before every send, so a true left over from the previous address cannot
                // count as success for this one.
                m_blnTestMailSent = false;

                // A Thread created this way is a foreground thread by default. The address reaches
                // TestMailSendThread as its object parameter.
                Thread trdKick = new Thread(new ParameterizedThreadStart(TestMailSendThread));
                trdKick.Start(strMailAddress);
                using (m_Form)
                {
                    // ShowDialog blocks here until the dialog closes, and using then disposes it.
                    // The flag is read only after this point.
                    m_Form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Engineering::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                ret = false;
            }
            // For example, no exception with m_blnTestMailSent still false when the dialog closes
            // returns false. An exception returns false whatever the flag holds.
            return ret && m_blnTestMailSent;
        }

        #endregion
    }
}
