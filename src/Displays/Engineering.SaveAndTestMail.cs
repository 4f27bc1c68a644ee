/*
 * Copies this settings screen's inputs into the shared MainDataList.ConfigData object and sends
 * test e-mails. SaveConfigurationData first runs IsInputItemCheck on every filled text field. When
 * sending is turned on it also runs MailIsInputCheck for required fields. Each check stops at the
 * first bad control, focuses it and returns a message, and the save then stops without touching
 * ConfigData. Otherwise the save maps radio buttons and combo boxes to codes, writes the file and
 * reloads it. TestMailSendThread builds a message from the current text boxes and sends it through
 * SMTPCommon.SendMail; its finally block closes m_Form through EndMailSend.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Forms;
using SupervisionTool.Transmissions;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// 設定ファイル内容
    /// </summary>
    /// <remarks>
    /// </remarks>
    public partial class Engineering : ChildDisplay
    {
        #region メソッド

        /// <summary>
        /// 設定ファイル内容の取得をする
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>設定ファイル内容の取得をする</remarks>
        public bool SaveConfigurationData()
        {
            // blnRet turns true only when the file write returns DialogResult.OK. Every early
            // return and the catch path leave it false.
            bool blnRet = false;

            try
            {
                String strChkCom = String.Empty;

                // 文字数・必須入力チェック

                //入力していい文字以外を入力している箇所があるかチェック
                strChkCom = IsInputItemCheck();

                // A non-empty string means a field failed. IsInputItemCheck has already focused
                // that control, so the warning appears with the cursor on it, and nothing in
                // ConfigData has changed yet.
                if (!String.IsNullOrEmpty(strChkCom))
                {
                    SSCommon.MessageWarning(strChkCom);

                    return blnRet;
                }

                // Required-field checks run only when sending is on. With sending off, an empty
                // server or empty addresses can still be saved, but the format checks above still
                // apply to any field that holds text.
                if (this.rbMailSend.Checked)
                {
                    // メール送信有りをチェック
                    //メール送信有り時必須入力しなければいけない箇所がないかチェック
                    strChkCom = this.MailIsInputCheck();

                    if (!String.IsNullOrEmpty(strChkCom))
                    {
                        SSCommon.MessageWarning(strChkCom);

                        return blnRet;
                    }

                }

                //データ格納部 サーバ SMTP Mail
                //回線自動監視
                if (this.rbLineUnAutomaticWatch.Checked)
                {
                    //無し
                    MainDataList.ConfigData.LineWatchType = (int)SSCommon.WatchType.UnautomaticWatch;

                }
                else if (this.rbLineFixedTimeWatch.Checked)
                {
                    //定時
                    MainDataList.ConfigData.LineWatchType = (int)SSCommon.WatchType.FixedTimeWach;

                }
                else if (this.rbLineCycleWatch.Checked)
                {
                    //周期
                    MainDataList.ConfigData.LineWatchType = (int)SSCommon.WatchType.CycleWatch;

                }
                else
                {
                    // Reached only when none of the three buttons is checked. LineWatchType then
                    // keeps its earlier value, and the problem is only written to the log.
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::rbLineWatch Nothing");
                }

                // The day comes from SelectedValue, while hour and minute come from SelectedItem.
                // All three are stored whatever watch type was chosen, so the fixed-time fields
                // are saved even when cycle or none is selected.
                MainDataList.ConfigData.LineFixedTimeDay = SSCommon.TryParseInt32(cmbLineWatchStartDay.SelectedValue);
                MainDataList.ConfigData.LineFixedTimeHh = SSCommon.TryParseInt32(cmbLineWatchStartHour.SelectedItem);
                MainDataList.ConfigData.LineFixedTimeMm = SSCommon.TryParseInt32(cmbLineWatchStartMinute.SelectedItem);
                // This stores the position in the list, not the shown minutes. Picking the third
                // entry saves 2, and with nothing selected SelectedIndex is -1, so -1 is saved.
                // Reordering the combo's items changes what saved values mean.
                MainDataList.ConfigData.LineCycleTimeMm = cmbLineCycleWatchMinute.SelectedIndex;

                //故障自動監視
                if (this.rbTroubleUnAutomaticWatch.Checked)
                {
                    //無し
                    MainDataList.ConfigData.TroubleWatchType = (int)SSCommon.WatchType.UnautomaticWatch;

                }
                else if (this.rbTroubleFixedTimeWatch.Checked)
                {
                    //定時
                    MainDataList.ConfigData.TroubleWatchType = (int)SSCommon.WatchType.FixedTimeWach;

                }
                else if (this.rbTroubleCycleWatch.Checked)
                {
                    //周期
                    MainDataList.ConfigData.TroubleWatchType = (int)SSCommon.WatchType.CycleWatch;

                }
                else
                {
                    // As with the line watch, LineWatch's sibling TroubleWatchType is left
                    // unchanged when no button is checked, and only the log records it.
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::rbTroubleWatch Nothing");
                }


                MainDataList.ConfigData.TroubleFixedTimeDay = SSCommon.TryParseInt32(cmbTroubleWatchStartDay.SelectedValue);
                MainDataList.ConfigData.TroubleFixedTimeHh = SSCommon.TryParseInt32(cmbTroubleWatchStartHour.SelectedItem);
                MainDataList.ConfigData.TroubleFixedTimeMm = SSCommon.TryParseInt32(cmbTroubleWatchStartMinute.SelectedItem);
                // As with the line cycle, this saves the list position, so the third entry is
                // stored as 2.
                MainDataList.ConfigData.TroubleCycleTimeMm = cmbTroubleCycleWatchMinute.SelectedIndex;

                //監視完了時の結果表示
                if (this.rbPopupUnShow.Checked)
                {
                    //表示しない
                    MainDataList.ConfigData.WatchOverResultPopupType = false;

                }
                else if (this.rbPopupShow.Checked)
                {
                    //表示する
                    MainDataList.ConfigData.WatchOverResultPopupType = true;

                }
                else
                {
                    // With neither popup button checked, WatchOverResultPopupType keeps its
                    // earlier value.
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::rbPopup Checked Nothing");
                }
                //メールを送信する
                if (this.rbMailSend.Checked)
                {
                    //送信する
                    MainDataList.ConfigData.MailSend = true;

                }
                else if (this.rbMailNoSend.Checked)
                {
                    //送信しない
                    MainDataList.ConfigData.MailSend = false;

                }
                else
                {
                    // With neither send button checked, MailSend keeps its earlier value. The
                    // required checks above were also skipped, because they depend on rbMailSend
                    // alone.
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::rbMail Checked Nothing");

                }
                // Server name and port are stored as typed text. The port is not converted to a
                // number here; its format is checked only by the FU_SMTP_PORT_NO rule in
                // IsInputItemCheck.
                MainDataList.ConfigData.SMTPServerName = this.txtSMTPServerName.Text;
                MainDataList.ConfigData.SMTPServerPortNo = this.txtSMTPServerPortNo.Text;

                // The encryption choice is stored as a string code: rbSmtpCryptNot gives "1",
                // rbSmtpCryptTls "2" and rbSmtpCryptStartTls "3". Code that reads the setting must
                // use the same mapping.
                if (this.rbSmtpCryptNot.Checked)
                {
                    MainDataList.ConfigData.SMTPCryptMethod = "1";

                }
                else if (this.rbSmtpCryptTls.Checked)
                {
                    MainDataList.ConfigData.SMTPCryptMethod = "2";

                }
                else if (this.rbSmtpCryptStartTls.Checked)
                {
                    MainDataList.ConfigData.SMTPCryptMethod = "3";

                }
                else
                {
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::rbSmtpCrypt Checked Nothing");

                }
                // Authentication is stored as "1" for on and "2" for off. The auth mode below ("1"
                // login, "2" CRAM) is saved whichever of these is chosen.
                if (this.rbSmtpAuthOn.Checked)
                {
                    MainDataList.ConfigData.SMTPAuthentication = "1";

                }
                else if (this.rbSmtpAuthOff.Checked)
                {
                    MainDataList.ConfigData.SMTPAuthentication = "2";

                }
                else
                {
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::rbSmtpAuth Checked Nothing");

                }
                if (this.rbSmtpAuthModeLogin.Checked)
                {
                    MainDataList.ConfigData.SMTPAuthMode = "1";

                }
                else if (this.rbSmtpAuthModeCram.Checked)
                {
                    MainDataList.ConfigData.SMTPAuthMode = "2";

                }
                else
                {
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::rbSmtpAuthMod Checked Nothing");

                }
                // ID and password are copied as typed, even when authentication is off. They are
                // only required when rbSmtpAuthOn is checked.
                MainDataList.ConfigData.SMTPAuthID = this.txtSMTPAuthID.Text;
                MainDataList.ConfigData.SMTPAuthPassword = this.txtSMTPAuthPassword.Text;
                MainDataList.ConfigData.SMTPDstEmailAddr1 = this.txtSMTPDstEmailAddr1.Text;
                MainDataList.ConfigData.SMTPDstEmailAddr2 = this.txtSMTPDstEmailAddr2.Text;
                MainDataList.ConfigData.SMTPDstEmailAddr3 = this.txtSMTPDstEmailAddr3.Text;
                MainDataList.ConfigData.SMTPManagerEmailAddr = this.txtSMTPManagerEmailAddr.Text;

                // Each of the twelve report combos maps index 0 to true and index 1 to false. Any
                // other index, including -1 for no selection, leaves the stored flag unchanged.
                // The suffix 1 to 3 matches destination address 1 to 3, and MailIsInputCheck makes
                // an address required when any of its four combos is at 0.
                if (this.cmbLineNormal1.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPLineNormal1 = true;

                }
                else if (this.cmbLineNormal1.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPLineNormal1 = false;
                }
                if (this.cmbLineAbnormal1.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPLineAbnormal1 = true;

                }
                else if (this.cmbLineAbnormal1.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPLineAbnormal1 = false;
                }
                if (this.cmbTroubleNormal1.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPTroubleNormal1 = true;

                }
                else if (this.cmbTroubleNormal1.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPTroubleNormal1 = false;
                }
                if (this.cmbTroubleAbnormal1.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPTroubleAbnormal1 = true;

                }
                else if (this.cmbTroubleAbnormal1.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPTroubleAbnormal1 = false;
                }

                // The same index-to-flag mapping applies to the four combos for destination
                // address 2.
                if (this.cmbLineNormal2.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPLineNormal2 = true;

                }
                else if (this.cmbLineNormal2.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPLineNormal2 = false;
                }
                if (this.cmbLineAbnormal2.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPLineAbnormal2 = true;

                }
                else if (this.cmbLineAbnormal2.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPLineAbnormal2 = false;
                }
                if (this.cmbTroubleNormal2.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPTroubleNormal2 = true;

                }
                else if (this.cmbTroubleNormal2.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPTroubleNormal2 = false;
                }
                if (this.cmbTroubleAbnormal2.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPTroubleAbnormal2 = true;

                }
                else if (this.cmbTroubleAbnormal2.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPTroubleAbnormal2 = false;
                }



                // The same index-to-flag mapping applies to the four combos for destination
                // address 3.
                if (this.cmbLineNormal3.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPLineNormal3 = true;

                }
                else if (this.cmbLineNormal3.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPLineNormal3 = false;
                }
                if (this.cmbLineAbnormal3.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPLineAbnormal3 = true;

                }
                else if (this.cmbLineAbnormal3.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPLineAbnormal3 = false;
                }
                if (this.cmbTroubleNormal3.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPTroubleNormal3 = true;

                }
                else if (this.cmbTroubleNormal3.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPTroubleNormal3 = false;
                }
                if (this.cmbTroubleAbnormal3.SelectedIndex == 0)
                {
                    MainDataList.ConfigData.blnSMTPTroubleAbnormal3 = true;

                }
                else if (this.cmbTroubleAbnormal3.SelectedIndex == 1)
                {
                    MainDataList.ConfigData.blnSMTPTroubleAbnormal3 = false;
                }



                // Subjects are copied as typed. They may be empty, because IsInputItemCheck checks
                // them only when they hold text.
                MainDataList.ConfigData.SMTPLineTitleNormal = this.txtSMTPLineTitleNormal.Text;
                MainDataList.ConfigData.SMTPLineTitleAbnormal = this.txtSMTPLineTitleAbnormal.Text;
                MainDataList.ConfigData.SMTPTroubleTitleNormal = this.txtSMTPTroubleTitleNormal.Text;
                MainDataList.ConfigData.SMTPTroubleTitleAbnormal = this.txtSMTPTroubleTitleAbnormal.Text;


                // Everything above has already changed the shared ConfigData in memory. Only this
                // call writes it to the file, and only an OK result makes the method return true.
                DialogResult dr = SSCommon.WriteConfigurationDataFile();

                if (DialogResult.OK == dr)
                {
                    blnRet = true;

                }
                // LoadConfigurationDataFile is called whatever dr holds, including after a write
                // that did not return OK.
                SSCommon.LoadConfigurationDataFile();


            }
            catch (Exception ex)
            {
                // Exceptions rethrown by IsInputItemCheck or MailIsInputCheck end up here too. The
                // error is shown with the class and method name, and the method returns false.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);

            }



            return blnRet;

        }
        /// <summary>
        /// メール送信テスト
        /// </summary>
        /// <param name="args">オブジェクト</param>        
        /// <remarks>
        /// </remarks>
        private void TestMailSendThread(object args)
        {
            // sw is used only in the finally block, where it is passed to InvokeRequiredChk
            // together with m_Form and the wait timeout.
            Stopwatch sw = new Stopwatch();

            try
            {
                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Server, port, login and sender are read from the text boxes at send time. The
                // test therefore uses what is on screen, including unsaved edits, not the values
                // in ConfigData.
                MailSendData mailSendData = new MailSendData();
                string strEventDateTime = SSCommon.GetMailDateTimeString(DateTime.Now);


                mailSendData.strServerName = txtSMTPServerName.Text;
                mailSendData.strServerPortNo = txtSMTPServerPortNo.Text;
                // The encryption and authentication codes come from the m_strSMTP fields, not from
                // the radio buttons. Those fields must hold the current choice before this method
                // runs.
                mailSendData.strCryptMethod = this.m_strSMTPCryptMethod;
                mailSendData.strAuthentication = this.m_strSMTPAuthentication;
                mailSendData.strAuthMode = this.m_strSMTPAuthMode;
                mailSendData.strAuthID = txtSMTPAuthID.Text;
                mailSendData.strAuthPassword = txtSMTPAuthPassword.Text;
                mailSendData.strFromEmailAddress = txtSMTPManagerEmailAddr.Text;
                // args carries a single recipient address, so each call tests one address. The
                // same converted string is shown in the failure messages below.
                mailSendData.strToEmailAddress = SSCommon.TryParseString(args);
                // The subject is MailHyphen, a space, the system name, a space and MailSendTest,
                // all joined into one line.
                mailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + SSConstLanguage.LanguageData.MailSendTest;

                mailSendData.strEmailMessage = string.Empty;

                StringBuilder sb = new StringBuilder();

                // 送信テストが何月何日何時何分メールサーバに対して行われました。
                sb.Append(SSConstLanguage.LanguageData.MailTestOccurred.Replace("[ReplaceString]", strEventDateTime));

                // Two new lines leave a blank line between the timestamp sentence and the three
                // terminal lines.
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);

                ///端末番号(－)
                sb.Append(SSConstLanguage.LanguageData.MailTestTermNo);
                // Each terminal line is a label followed by the value inside the language's
                // parentheses strings. The number and location lines use MailHyphen as their
                // value, and the name line uses SystemName.
                sb.Append(SSConstLanguage.LanguageData.MailOpenParentheses);
                sb.Append(SSConstLanguage.LanguageData.MailHyphen);
                sb.Append(SSConstLanguage.LanguageData.MailCloseParenthesed);

                sb.Append(Environment.NewLine);

                ///端末名称(Mail通報テスト端末)
                sb.Append(SSConstLanguage.LanguageData.MailTestTermName);
                sb.Append(SSConstLanguage.LanguageData.MailOpenParentheses);
                sb.Append(MainDataList.SystemData.SystemName);
                sb.Append(SSConstLanguage.LanguageData.MailCloseParenthesed);

                sb.Append(Environment.NewLine);

                ///設置場所(－)
                sb.Append(SSConstLanguage.LanguageData.MailTestTermLocation);
                sb.Append(SSConstLanguage.LanguageData.MailOpenParentheses);
                sb.Append(SSConstLanguage.LanguageData.MailHyphen);
                sb.Append(SSConstLanguage.LanguageData.MailCloseParenthesed);

                sb.Append(Environment.NewLine);

                mailSendData.strEmailMessage = sb.ToString();

                // A false result is a handled failure and gets only a warning. Thrown exceptions
                // go to the catch blocks below.
                bool blnRet = SMTPCommon.SendMail(mailSendData);
                m_blnTestMailSent = blnRet;

                if (!blnRet)
                {
                    // The recipient is put first so that, when several addresses are tested, the
                    // message shows which one failed.
                    SSCommon.MessageWarning(mailSendData.strToEmailAddress + Environment.NewLine + MessageCommon.MsgWarEnginnerMailSendTest);
                }

                SSCommon.WriteLog("Debug::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (System.ApplicationException appEx)
            {
                // An ApplicationException's own message is shown through the variant that does not
                // write the log, and the method ends without a log entry.
                SSCommon.MessageErrorNotLog(appEx.Message + Environment.NewLine + MessageCommon.MsgWarEnginnerMailSendTest);

                return;
            }
            catch (System.IO.IOException ioex)
            {
                // IOException and SocketException both get the same mail-server error message. The
                // full exception text goes to the log first.
                SSCommon.WriteLog("IOException::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::Ioex=[" + ioex + "]");

                SSCommon.MessageError(MessageCommon.MsgErrEngineeringMailServer + Environment.NewLine + MessageCommon.MsgWarEnginnerMailSendTest);

                return;
            }
            catch (System.Net.Sockets.SocketException sockex)
            {
                SSCommon.WriteLog("SocketException::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::Sockex=[" + sockex + "]");

                SSCommon.MessageError(MessageCommon.MsgErrEngineeringMailServer + Environment.NewLine + MessageCommon.MsgWarEnginnerMailSendTest);

                return;
            }
            catch (System.Exception ex)
            {
                // Any other exception is logged in full, then shown with the recipient address and
                // the exception message.
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);

                SSCommon.MessageError(SSCommon.TryParseString(args) + Environment.NewLine + ex.Message + Environment.NewLine + MessageCommon.MsgWarEnginnerMailSendTest);

                return;
            }
            finally
            {
                // The finally block runs after every path, including the returns inside the catch
                // blocks, so the end handling always happens. It requires m_Form to be set; when
                // it is null, only a log line is written.
                if (null != this.m_Form)
                {
                    // InvokeRequiredChk receives the stopwatch, the form and
                    // iMsgInvokeWaitTimeout. It runs before the shared end flag is set and before
                    // the close is requested.
                    SSCommon.InvokeRequiredChk(sw, this.m_Form, MainDataList.SupervisionReadOnly.iMsgInvokeWaitTimeout);

                    // g_EndFormFlag is a shared static flag, and it is set before EndMailSend is
                    // requested.
                    SSCommon.g_EndFormFlag = true;

                    // EndMailSend is marshalled only when m_Form needs invoking. Control.Invoke
                    // blocks until EndMailSend has finished on the UI thread. When InvokeRequired
                    // is false, this block closes nothing.
                    if (this.m_Form.InvokeRequired)
                    {
                        this.Invoke(new EndFormDelegate(this.EndMailSend));
                    }
                }
                else
                {
                    // This logs this.InvokeRequired and not a value from m_Form, because m_Form is
                    // null on this branch.
                    SSCommon.WriteLog("Debug::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::this.m_Form.InvokeRequired=[" + this.InvokeRequired.ToString() + "] EndMailSend Wait");
                }
            }

        }

        /// <summary>
        /// 送信完了時にスレッド終了を受け、親に通知をする。
        /// </summary>
        private void EndMailSend()
        {
            try
            {
                // Setting m_Form to null after Close means a second call does nothing, and it
                // makes the null test in TestMailSendThread's finally block skip the end handling.
                if (null != this.m_Form)
                {
                    this.m_Form.Close();

                    this.m_Form = null;
                }

            }
            catch (System.Exception ex)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);

                // When this runs through Invoke, the rethrown exception comes back out of that
                // Invoke call inside TestMailSendThread's finally block. The catch blocks there do
                // not cover it, so it leaves that method.
                throw;
            }

        }
        /// <summary>
        /// メール送信時必須チェック
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// 変更履歴
        /// 01.00.02.00.00.00バグ№060 メール送信「あり」時にサーバーでの認証指定で「あり」を選択したときに、認証IDと認証パスワードは必須入力にしてください。
        /// </remarks>
        private string MailIsInputCheck()
        {

            // strRet stays empty unless the last check fails, so an empty return means every
            // required field is present. Checks run in this order: server, port, ID and password,
            // manager address, addresses 1 to 3, then at least one address.
            String strRet = String.Empty;

            try
            {
                //送信テスト
                //戻り値.メールサーバ名を入力してください。

                if (String.IsNullOrEmpty(txtSMTPServerName.Text))
                {
                    // The first missing field gets the focus, and its label is put into the
                    // message in place of [ReplaceString].
                    txtSMTPServerName.Focus();

                    return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailServerName.Text);
                }

                //送信テスト
                //戻り値.メールサーバポート番号を入力してください。
                if (String.IsNullOrEmpty(txtSMTPServerPortNo.Text))
                {
                    txtSMTPServerPortNo.Focus();

                    return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailServerPortNo.Text);
                }

                //送信テスト
                //戻り値.サーバーでの認証を指定で「あり」を選択したときに、認証ＩＤと認証パスワードは必須入力にしてください。
                if (rbSmtpAuthOn.Checked)
                {
                    // ID and password are required only when authentication is on. An ID with an
                    // empty password stops at the password.
                    if (String.IsNullOrEmpty(txtSMTPAuthID.Text))
                    {
                        txtSMTPAuthID.Focus();

                        return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailAuthenId.Text);
                    }

                    if (String.IsNullOrEmpty(txtSMTPAuthPassword.Text))
                    {
                        txtSMTPAuthPassword.Focus();

                        return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailAuthenPassword.Text);
                    }
                }

                //送信テスト
                // 01.00.02.00.00.00バグ№060 メール送信「あり」時にサーバーでの認証指定で「あり」を選択したときに、管理者通報時の送信先アドレスは必須入力にしてください。
                //戻り値.送信先アドレス（管理者）を入力してください。
                if (String.IsNullOrEmpty(txtSMTPManagerEmailAddr.Text))
                {
                    // The manager address is required whenever sending is on, whatever the
                    // authentication setting. TestMailSendThread uses it as the From address.
                    txtSMTPManagerEmailAddr.Focus();

                    return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailSubmitAddAdmin.Text);
                }


                //一つでも「通報を出す」が選択された場合は、送信ｱﾄﾞﾚｽ1を必ず入力してください。
                if (cmbLineNormal1.SelectedIndex == 0
                    || cmbLineAbnormal1.SelectedIndex == 0
                    || cmbTroubleNormal1.SelectedIndex == 0
                    || cmbTroubleAbnormal1.SelectedIndex == 0)
                {
                    // An address is required as soon as any of its four combos is at index 0. For
                    // example, cmbTroubleAbnormal2 at 0 with address 2 empty returns the message
                    // with lblMailSubmitAdd2's text.
                    if (string.IsNullOrEmpty(txtSMTPDstEmailAddr1.Text))
                    {
                        txtSMTPDstEmailAddr1.Focus();
                        return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailSubmitAdd1.Text);
                    }
                }

                //一つでも「通報を出す」が選択された場合は、送信ｱﾄﾞﾚｽ2を必ず入力してください。
                if (cmbLineNormal2.SelectedIndex == 0
                    || cmbLineAbnormal2.SelectedIndex == 0
                    || cmbTroubleNormal2.SelectedIndex == 0
                    || cmbTroubleAbnormal2.SelectedIndex == 0)
                {
                    if (String.IsNullOrEmpty(txtSMTPDstEmailAddr2.Text))
                    {
                        txtSMTPDstEmailAddr2.Focus();
                        return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailSubmitAdd2.Text);
                    }
                }

                //一つでも「通報を出す」が選択された場合は、送信ｱﾄﾞﾚｽ3を必ず入力してください。
                if (cmbLineNormal3.SelectedIndex == 0
                    || cmbLineAbnormal3.SelectedIndex == 0
                    || cmbTroubleNormal3.SelectedIndex == 0
                    || cmbTroubleAbnormal3.SelectedIndex == 0)
                {
                    if (String.IsNullOrEmpty(txtSMTPDstEmailAddr3.Text))
                    {
                        txtSMTPDstEmailAddr3.Focus();
                        return MessageCommon.MsgWarEnginnerNoInput.Replace("[ReplaceString]", lblMailSubmitAdd3.Text);

                    }
                }

                // ３送信先ＭＡＩＬのうち1つでも入力されていることがあるかどうか
                if (string.IsNullOrEmpty(txtSMTPDstEmailAddr1.Text)
                    && string.IsNullOrEmpty(txtSMTPDstEmailAddr2.Text)
                    && string.IsNullOrEmpty(txtSMTPDstEmailAddr3.Text))
                {
                    // This is reached, for example, when all twelve combos are at index 1 and no
                    // address is filled in. The three placeholders are replaced by the language
                    // labels for addresses 1 to 3.
                    txtSMTPDstEmailAddr1.Focus();

                    ///3つの送信先ＭＡＩＬのうちから最低1件は設定してください。
                    strRet = MessageCommon.MsgErrEngineeringMailIndispensable.Replace("[strReplace1]", SSConstLanguage.LanguageData.EnviLblMailSubmitAdd1);
                    strRet = strRet.Replace("[strReplace2]", SSConstLanguage.LanguageData.EnviLblMailSubmitAdd2);
                    strRet = strRet.Replace("[strReplace3]", SSConstLanguage.LanguageData.EnviLblMailSubmitAdd3);

                    return strRet;

                }

            }
            catch (System.Exception ex)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);

                // The exception is logged here, then passed on to SaveConfigurationData's catch
                // block.
                throw;
            }

            return strRet;

        }
        /// <summary>
        /// 入力項目エラーチェック関数
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// </remarks>
        private string IsInputItemCheck()
        {

            // An empty return means every filled field passed its rule.
            String strRet = String.Empty;

            try
            {
                // ErrChkCommon.IsInputItem takes a key naming the field's rule plus the text, and
                // returns false when the text is rejected.
                ErrChkCommon cls = new ErrChkCommon();
                // 文字数ﾁｪｯｸ用
                bool strLength = false;

                // メールサーバ名
                if (!string.IsNullOrEmpty(txtSMTPServerName.Text))
                {
                    // Empty fields are skipped here, because whether a field is required is
                    // decided in MailIsInputCheck. When strLength turns true the method returns at
                    // once, so the flag never carries over to the next field.
                    if (!cls.IsInputItem("FU_SMTP_SERVER_NAME", txtSMTPServerName.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPServerName.Focus();

                        // The "invalid input" message is used here, unlike the "no input" message
                        // in MailIsInputCheck. The field's label fills [ReplaceString].
                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailServerName.Text);
                    }

                }

                //メールサーバポート番号
                if (!string.IsNullOrEmpty(txtSMTPServerPortNo.Text))
                {
                    if (!cls.IsInputItem("FU_SMTP_PORT_NO", txtSMTPServerPortNo.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPServerPortNo.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailServerPortNo.Text);
                    }

                }

                // 認証ＩＤ
                if (!string.IsNullOrEmpty(txtSMTPAuthID.Text))
                {
                    if (!cls.IsInputItem("FU_AUTH_ID", txtSMTPAuthID.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPAuthID.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailAuthenId.Text);
                    }

                }

                // 認証パスワード
                if (!string.IsNullOrEmpty(txtSMTPAuthPassword.Text))
                {
                    if (!cls.IsInputItem("FU_AUTH_PASSWORD", txtSMTPAuthPassword.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPAuthPassword.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailAuthenPassword.Text);
                    }

                }

                // 送信ｱﾄﾞﾚｽ（管理者）
                if (!string.IsNullOrEmpty(txtSMTPManagerEmailAddr.Text))
                {
                    if (!cls.IsInputItem("FU_DST_EMAIL_ADMIN_ADDR", txtSMTPManagerEmailAddr.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPManagerEmailAddr.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailSubmitAddAdmin.Text);
                    }

                }

                // 送信先アドレス1
                if (!string.IsNullOrEmpty(txtSMTPDstEmailAddr1.Text))
                {
                    // Each destination address has its own rule key, FU_DST_EMAIL_ADDR_1 to _3, so
                    // the three addresses can be validated differently.
                    if (!cls.IsInputItem("FU_DST_EMAIL_ADDR_1", txtSMTPDstEmailAddr1.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPDstEmailAddr1.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailSubmitAdd1.Text);
                    }

                }

                // 送信先アドレス2
                if (!string.IsNullOrEmpty(txtSMTPDstEmailAddr2.Text))
                {
                    if (!cls.IsInputItem("FU_DST_EMAIL_ADDR_2", txtSMTPDstEmailAddr2.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPDstEmailAddr2.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailSubmitAdd2.Text);
                    }

                }

                // 送信先アドレス3
                if (!string.IsNullOrEmpty(txtSMTPDstEmailAddr3.Text))
                {
                    if (!cls.IsInputItem("FU_DST_EMAIL_ADDR_3", txtSMTPDstEmailAddr3.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPDstEmailAddr3.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailSubmitAdd3.Text);
                    }

                }

                //回線故障通報(正常)件名
                if (!string.IsNullOrEmpty(txtSMTPLineTitleNormal.Text))
                {
                    // The four subjects are checked in order: line normal, line abnormal, trouble
                    // normal, trouble abnormal. Only the first failing subject is reported.
                    if (!cls.IsInputItem("FU_LINE_SUPERVISION_NORMAL_SUBJECT", txtSMTPLineTitleNormal.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPLineTitleNormal.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailTitleLineNormal.Text);
                    }

                }

                //回線故障通報(異常)件名
                if (!string.IsNullOrEmpty(txtSMTPLineTitleAbnormal.Text))
                {
                    if (!cls.IsInputItem("FU_LINE_SUPERVISION_ABNORMAL_SUBJECT", txtSMTPLineTitleAbnormal.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPLineTitleAbnormal.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailTitleLineAbnormal.Text);
                    }

                }

                //装置故障通報(正常)件名
                if (!string.IsNullOrEmpty(txtSMTPTroubleTitleNormal.Text))
                {
                    if (!cls.IsInputItem("FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT", txtSMTPTroubleTitleNormal.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPTroubleTitleNormal.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailTitleTroubleNormal.Text);
                    }

                }

                //装置故障通報(異常)件名
                if (!string.IsNullOrEmpty(txtSMTPTroubleTitleAbnormal.Text))
                {
                    if (!cls.IsInputItem("FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT", txtSMTPTroubleTitleAbnormal.Text))
                    {
                        strLength = true;
                    }
                    if (strLength)
                    {
                        // Errメッセージ 001
                        txtSMTPTroubleTitleAbnormal.Focus();

                        return MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", lblMailTitleTroubleAbnormal.Text);
                    }

                }

            }
            catch (System.Exception ex)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);

                // The exception is rethrown to SaveConfigurationData's catch block, which shows
                // the error and returns false.
                throw;
            }


            // Reached only when no filled field failed, so the empty string from the start is
            // returned.
            return strRet;

        }
        #endregion メソッド

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Managed リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container. It is disposed only on an explicit dispose
            // and when it exists, and base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
