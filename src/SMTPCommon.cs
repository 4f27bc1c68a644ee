/*
 * Sends alert e-mails by speaking SMTP directly over a TcpClient, with or without an SslStream
 * around it, and also fetches and parses a recording list from a terminal's HTTPS CGI and checks
 * path strings. ResultMailSendThread runs on a worker thread with an argument array and builds one
 * MailSendData per configured destination. It hands each one to WatchMailSend, which copies in
 * server settings under a shared lock and calls SendMail. SendMail picks one of three connection
 * routines, each running the same ordered chain (greeting, EHLO, optional authentication, MAIL
 * FROM, RCPT TO, DATA, body, QUIT), where any unexpected reply returns false and stops the chain.
 * Every protocol exchange goes through StreamWriteAndRead, which logs it and reads one buffer per
 * command. CgiRecordingListget pings the terminal and requests the list through CgiResponse, which
 * stores the body in a shared SSCommon field; CgiResponseChk then splits and checks that field
 * before the terminal's RecordingList is rebuilt.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Net.Mail;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Net;
using System.Security.Cryptography;

using SupervisionTool.ConfigFiles;
using SupervisionTool.Commons;

namespace SupervisionTool
{
    namespace Transmissions
    {
        /// <summary>
        /// SMTP共通処理クラス
        /// </summary>
        public class SMTPCommon
        {
            // 呼出側メンバ構造体
            OverwatchThreadData m_sOverwatchThreadData;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="sThreadData"></param>
            public SMTPCommon(
                OverwatchThreadData     sThreadData
                )
            {
                // Keeps the caller's thread data; ResultMailSendThread reads destinations, titles
                // and send flags from it, and WatchMailSend reads the server and authentication
                // settings from it at each send.
                m_sOverwatchThreadData  = sThreadData;
            }

            /// <summary>
            /// メール送信手順の実行一致の判定時スレッド呼び出し処理
            /// </summary>
            /// <param name="args">呼出し元スレッドのパラメータ</param>
            public void ResultMailSendThread(object args)
            {
                // Covers the whole body, including the casts of args, so a wrong argument shape or
                // any send failure is caught below, logged and stored for display rather than
                // escaping the worker thread.
                try
                {
                    // args must be an object array with at least three items in this order: a bool
                    // result, a string used as the mail body, and a string date-time used only in
                    // fallback titles; anything else throws an invalid cast or index error into
                    // the catch.
                    object[] data = (object[])args;
                    bool    blnResult       = (bool)data[0];
                    string  strComName      = (string)data[1];
                    string  strDateTime     = (string)data[2];
                    MailSendData sMailSendData;

                    // The same variable is reused for every destination and condition pair below;
                    // each block overwrites the recipient and the title before it sends, and the
                    // server fields that WatchMailSend fills in stay from one send to the next.
                    sMailSendData = new MailSendData();
                    // The sender is the trimmed manager address; SendMailSending parses it with
                    // MailAddress, so a malformed or empty value throws there and is reported by
                    // WatchMailSend.
                    sMailSendData.strFromEmailAddress   = m_sOverwatchThreadData.strSMTPManagerEmailAddr.Trim();
                    // The body text is the second thread argument as given, with no trimming;
                    // SendMailSending adds the headers, the dot-stuffing and the terminator.
                    sMailSendData.strEmailMessage       = strComName;

                    // Six blocks follow, two per destination: the normal block sends only when
                    // blnResult is true and the abnormal block only when it is false, so each call
                    // sends at most one mail per destination and at most three in all.
                    if (m_sOverwatchThreadData.blnSMTPNormal1)
                    {
                        sMailSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr1.Trim();
                        sMailSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleNormal.Trim();
                        // The title was trimmed above, so a title of only spaces also counts as
                        // empty here and gets the fallback.
                        if (string.IsNullOrEmpty(sMailSendData.strEmailTitle))
                        {
                            // The fallback title is MailHyphen, a space, the system name, a space
                            // and the date-time argument, with the three parts joined exactly in
                            // that order.
                            sMailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " +
                                                            MainDataList.SystemData.SystemName + " " +
                                                            strDateTime;
                        }
                        // The recipient and title are assigned even when nothing is sent; only
                        // this condition decides whether the normal-result mail for destination 1
                        // goes out.
                        if (blnResult)
                        {
                            WatchMailSend(sMailSendData);
                        }
                    }
                    // This block mirrors the normal one for destination 1 but uses the abnormal
                    // title and sends only on a false result.
                    if (m_sOverwatchThreadData.blnSMTPAbnormal1)
                    {
                        sMailSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr1.Trim();
                        sMailSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleAbnormal.Trim();
                        if (string.IsNullOrEmpty(sMailSendData.strEmailTitle))
                        {
                            sMailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " +
                                                            MainDataList.SystemData.SystemName + " " +
                                                            strDateTime;
                        }
                        // Sends only when the result is false, so this block and the normal block
                        // for the same destination never both send in one call.
                        if (!blnResult)
                        {
                            WatchMailSend(sMailSendData);
                        }
                    }

                    // Destination 2 repeats the same normal and abnormal pair with its own
                    // address; the titles and the fallback rule are shared with destination 1.
                    if (m_sOverwatchThreadData.blnSMTPNormal2)
                    {
                        sMailSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr2.Trim();
                        sMailSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleNormal.Trim();
                        if (string.IsNullOrEmpty(sMailSendData.strEmailTitle))
                        {
                            sMailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " +
                                                            MainDataList.SystemData.SystemName + " " +
                                                            strDateTime;
                        }
                        if (blnResult)
                        {
                            WatchMailSend(sMailSendData);
                        }
                    }
                    if (m_sOverwatchThreadData.blnSMTPAbnormal2)
                    {
                        sMailSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr2.Trim();
                        sMailSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleAbnormal.Trim();
                        if (string.IsNullOrEmpty(sMailSendData.strEmailTitle))
                        {
                            sMailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " +
                                                            MainDataList.SystemData.SystemName + " " +
                                                            strDateTime;
                        }
                        if (!blnResult)
                        {
                            WatchMailSend(sMailSendData);
                        }
                    }

                    // Destination 3 repeats the same pair once more; a flag left false for either
                    // condition simply skips that block.
                    if (m_sOverwatchThreadData.blnSMTPNormal3)
                    {
                        sMailSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr3.Trim();
                        sMailSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleNormal.Trim();
                        if (string.IsNullOrEmpty(sMailSendData.strEmailTitle))
                        {
                            sMailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " +
                                                            MainDataList.SystemData.SystemName + " " +
                                                            strDateTime;
                        }
                        if (blnResult)
                        {
                            WatchMailSend(sMailSendData);
                        }
                    }
                    if (m_sOverwatchThreadData.blnSMTPAbnormal3)
                    {
                        sMailSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr3.Trim();
                        sMailSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleAbnormal.Trim();
                        if (string.IsNullOrEmpty(sMailSendData.strEmailTitle))
                        {
                            sMailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " +
                                                            MainDataList.SystemData.SystemName + " " +
                                                            strDateTime;
                        }
                        if (!blnResult)
                        {
                            WatchMailSend(sMailSendData);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is kept for display, while the full exception
                    // text, stack included, goes to the log.
                    SSCommon.g_strMailSendErrMessageBox = ex.Message;
                    SSCommon.WriteLog("Exception::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                }
            }

            /// <summary>
            /// メール送信処理
            /// </summary>
            /// <param name="sMailSendData"></param>
            /// <returns></returns>
            private bool WatchMailSend(MailSendData sMailSendData)
            {
                // Sends one mail under the shared send lock; failures are reported through the
                // shared error message and the exception event instead of through the return
                // value.
                bool                    blnResult       = true;

                try
                {
                    // g_lockSendMail serialises whole SMTP sessions, so concurrent callers on
                    // other threads wait here until the session in progress finishes or throws.
                    lock (SSCommon.g_lockSendMail)
                    {
                        // Server, port, encryption, authentication and credentials are copied in
                        // trimmed at every send, so changes in the thread data take effect on the
                        // next mail.
                        sMailSendData.strServerName         = m_sOverwatchThreadData.strSMTPServerName.Trim();
                        sMailSendData.strServerPortNo       = m_sOverwatchThreadData.strSMTPServerPortNo.Trim();
                        sMailSendData.strCryptMethod        = m_sOverwatchThreadData.strSMTPCryptMethod.Trim();
                        sMailSendData.strAuthentication     = m_sOverwatchThreadData.strSMTPAuthentication.Trim();
                        sMailSendData.strAuthMode           = m_sOverwatchThreadData.strSMTPAuthMode.Trim();
                        sMailSendData.strAuthID             = m_sOverwatchThreadData.strSMTPAuthID.Trim();
                        sMailSendData.strAuthPassword       = m_sOverwatchThreadData.strSMTPAuthPassword.Trim();

                        // A false return means some protocol step got an unexpected reply;
                        // exceptions such as connection or parse failures skip this branch and
                        // land in the catches below.
                        if (!SMTPCommon.SendMail(
                                                sMailSendData
                                                )
                                                )
                        {
                            // The generic send-failure text is stored first so that whatever waits
                            // on the event finds it ready when the event is signalled.
                            SSCommon.g_strMailSendErrMessageBox = MessageCommon.MsgErrMailSend;
                            // The event is signalled only when its handle is non-zero; a zero
                            // handle skips signalling without logging, and only a failing SetEvent
                            // on a real handle is logged.
                            if (
                                (IntPtr.Zero != SSCommon.g_hExceptionMsgEvent) &&
                                (!SSCommon.SetEvent(SSCommon.g_hExceptionMsgEvent))
                                )
                            {
                                SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                            }
                        }
                    }
                }
                catch(IOException IOex)
                {
                    // IOException covers stream failures such as a receive timeout or a dropped
                    // connection during any protocol step; SocketException from Connect does not
                    // derive from it and goes to the general catch.
                    SSCommon.WriteLog("Commu::IOException::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + IOex.ToString());
                    // The display text becomes the server-side message, a line break, then the
                    // generic send-failure message.
                    SSCommon.g_strMailSendErrMessageBox = MessageCommon.MsgErrEngineeringMailServer;
                    SSCommon.g_strMailSendErrMessageBox = SSCommon.g_strMailSendErrMessageBox + System.Environment.NewLine + MessageCommon.MsgErrMailSend;
                    if (
                        (IntPtr.Zero != SSCommon.g_hExceptionMsgEvent) &&
                        (!SSCommon.SetEvent(SSCommon.g_hExceptionMsgEvent))
                        )
                    {
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                    }
                }
                catch (Exception ex)
                {
                    // ログにパスワードを残さない
                    string strLog = ex.ToString();
                    // SendMailAuth puts the password into its failure message, so the password is
                    // masked in the exception text before logging; an empty password skips this
                    // because Replace throws on an empty old value.
                    if (!string.IsNullOrEmpty(sMailSendData.strAuthPassword))
                    {
                        strLog = strLog.Replace(sMailSendData.strAuthPassword, "********");
                    }
                    SSCommon.WriteLog("Commu::Exception::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + strLog);
                    // Every other exception, including authentication failures and bad addresses,
                    // ends with the generic send-failure text and the same event signalling as
                    // above.
                    SSCommon.g_strMailSendErrMessageBox = MessageCommon.MsgErrMailSend;
                    if (
                        (IntPtr.Zero != SSCommon.g_hExceptionMsgEvent) &&
                        (!SSCommon.SetEvent(SSCommon.g_hExceptionMsgEvent))
                        )
                    {
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                    }
                }

                return blnResult;
            }

            /// <summary>
            /// メール送信
            /// </summary>
            /// <returns></returns>
            public static bool SendMail(
                MailSendData sMailSendData
                )
            {
                bool        blnResult   = false;

                try
                {
                    // The encryption method string chooses the connection routine: "1" plain, "2"
                    // TLS from the moment of connecting, "3" plain then upgraded with STARTTLS.
                    switch (sMailSendData.strCryptMethod)
                    {
                        case "1":
                            blnResult = SendMail_CryptNone(sMailSendData);
                            break;
                        case "2":
                            blnResult = SendMail_TLS(sMailSendData);
                            break;
                        case "3":
                            blnResult = SendMail_STARTTLS(sMailSendData);
                            break;
                        // Any other method value logs and returns false without opening a
                        // connection, so WatchMailSend reports a send failure.
                        default:
                            SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::strCryptMethod[" + sMailSendData.strCryptMethod + "] Nothing");
                            break;
                    }
                }
                catch (Exception)
                {
                    // Exceptions are rethrown unchanged, so WatchMailSend decides how they are
                    // logged and shown.
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// 暗号化なし送信
            /// </summary>
            /// <returns></returns>
            private static bool SendMail_CryptNone(
                MailSendData sMailSendData
                )
            {
                bool        blnResult   = false;

                try
                {
                    // Both timeouts come from read-only settings in milliseconds and apply to
                    // blocking socket sends and receives on this connection.
                    using (TcpClient tcpClient = new TcpClient())
                    {
                        tcpClient.SendTimeout       = MainDataList.SupervisionReadOnly.iMailSendTimeout;    // ms
                        tcpClient.ReceiveTimeout    = MainDataList.SupervisionReadOnly.iMailReceiveTimeout; // ms

                        // The port string goes through SSCommon.TryParseInt32; Connect throws if
                        // the host cannot be reached, and the exception passes through to
                        // WatchMailSend.
                        tcpClient.Connect(
                                        sMailSendData.strServerName,
                                        SSCommon.TryParseInt32(sMailSendData.strServerPortNo)
                                        );

                        using (NetworkStream networkStream = tcpClient.GetStream())
                        {
                            // The three phases run in order: greeting and EHLO, then optional
                            // authentication, then the mail transaction; a false from any phase
                            // returns at once, and the using blocks close the stream and socket.
                            blnResult = SendMailReady(
                                                    networkStream,
                                                    TransConst.SSLMODE.NO,
                                                    sMailSendData
                                                    );
                            if (!blnResult)
                            {
                                return blnResult;
                            }

                            // Authentication runs only when enabled in the settings; otherwise
                            // SendMailAuth returns true and the transaction follows directly.
                            blnResult = SendMailAuth(
                                                    networkStream,
                                                    TransConst.SSLMODE.NO,
                                                    sMailSendData
                                                    );
                            if (!blnResult)
                            {
                                return blnResult;
                            }

                            // The mail transaction ends with QUIT, so a true here means the server
                            // accepted the message and the session closed normally.
                            blnResult = SendMailSending(
                                                        networkStream,
                                                        TransConst.SSLMODE.NO,
                                                        sMailSendData
                                                        );
                            if (!blnResult)
                            {
                                return blnResult;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// STARTTLS暗号化送信
            /// </summary>
            /// <returns></returns>
            private static bool SendMail_STARTTLS(
                MailSendData sMailSendData
                )
            {
                bool        blnResult   = false;

                try
                {
                    // Same socket setup as the plain routine; the connection starts unencrypted
                    // and is upgraded after STARTTLS.
                    using (TcpClient tcpClient = new TcpClient())
                    {
                        tcpClient.SendTimeout       = MainDataList.SupervisionReadOnly.iMailSendTimeout;    // ms
                        tcpClient.ReceiveTimeout    = MainDataList.SupervisionReadOnly.iMailReceiveTimeout; // ms

                        tcpClient.Connect(
                                        sMailSendData.strServerName,
                                        SSCommon.TryParseInt32(sMailSendData.strServerPortNo)
                                        );

                        using (NetworkStream networkStream = tcpClient.GetStream())
                        {
                            // The greeting and the first EHLO are exchanged in clear text, which
                            // is why SSLMODE.NO is passed.
                            blnResult = SendMailReady(
                                                    networkStream,
                                                    TransConst.SSLMODE.NO,
                                                    sMailSendData
                                                    );
                            if (!blnResult)
                            {
                                return blnResult;
                            }

                            // STARTTLS must be accepted before the TLS handshake starts; on
                            // refusal the routine returns false without wrapping the stream.
                            blnResult = SmtpStartTls(
                                                    networkStream
                                                    );
                            if (!blnResult)
                            {
                                return blnResult;
                            }

                            // The SslStream wraps the same underlying network stream, and with
                            // leaveInnerStreamOpen false, disposing it also closes that stream.
                            using (SslStream sslStream = new SslStream(
                                                                    tcpClient.GetStream(),
                                                                    false
                                                                    )
                                                                    )
                            {
                                // The SslStream gets its own read timeout from settings, separate
                                // from the socket receive timeout set above.
                                sslStream.ReadTimeout    = MainDataList.SupervisionReadOnly.iStreamReadTimeout; // ms
                                // The handshake runs as a client with the configured server name
                                // as the target host; a handshake failure throws to WatchMailSend.
                                sslStream.AuthenticateAsClient(sMailSendData.strServerName);

                                // EHLO is sent again over the encrypted stream because an SMTP
                                // session starts over after STARTTLS; no greeting is read at this
                                // point, unlike on the plain connection.
                                blnResult = SmtpEhlo(
                                                    sslStream,
                                                    TransConst.SSLMODE.YES,
                                                    sMailSendData.strServerName
                                                    );
                                if (!blnResult)
                                {
                                    return blnResult;
                                }

                                // Authentication and the transaction run only over the encrypted
                                // stream, so the credentials are never sent in clear text on this
                                // path.
                                blnResult = SendMailAuth(
                                                        sslStream,
                                                        TransConst.SSLMODE.YES,
                                                        sMailSendData
                                                        );
                                if (!blnResult)
                                {
                                    return blnResult;
                                }

                                blnResult = SendMailSending(
                                                            sslStream,
                                                            TransConst.SSLMODE.YES,
                                                            sMailSendData
                                                            );
                                if (!blnResult)
                                {
                                    return blnResult;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// TLS暗号化送信
            /// </summary>
            /// <returns></returns>
            public static bool SendMail_TLS(
                MailSendData sMailSendData
                )
            {
                bool        blnResult   = false;

                try
                {
                    // Same socket setup; on this path the TLS handshake happens before any SMTP
                    // byte is exchanged.
                    using (TcpClient tcpClient = new TcpClient())
                    {
                        tcpClient.SendTimeout       = MainDataList.SupervisionReadOnly.iMailSendTimeout;    // ms
                        tcpClient.ReceiveTimeout    = MainDataList.SupervisionReadOnly.iMailReceiveTimeout; // ms

                        tcpClient.Connect(
                                        sMailSendData.strServerName,
                                        SSCommon.TryParseInt32(sMailSendData.strServerPortNo)
                                        );

                        // The SslStream is created over the raw network stream right after
                        // Connect, so even the server greeting is read through TLS.
                        using (SslStream sslStream = new SslStream(
                                                                tcpClient.GetStream(),
                                                                false
                                                                )
                                                                )
                        {
                            sslStream.ReadTimeout       = MainDataList.SupervisionReadOnly.iStreamReadTimeout; // ms
                            // A failed handshake throws before any SMTP command, and WatchMailSend
                            // reports it.
                            sslStream.AuthenticateAsClient(sMailSendData.strServerName);

                            // The greeting, EHLO, authentication and transaction all use
                            // SSLMODE.YES; the phase order matches the plain routine.
                            blnResult = SendMailReady(
                                                    sslStream,
                                                    TransConst.SSLMODE.YES,
                                                    sMailSendData
                                                    );
                            if (!blnResult)
                            {
                                return blnResult;
                            }

                            blnResult = SendMailAuth(
                                                    sslStream,
                                                    TransConst.SSLMODE.YES,
                                                    sMailSendData
                                                    );
                            if (!blnResult)
                            {
                                return blnResult;
                            }

                            blnResult = SendMailSending(
                                                        sslStream,
                                                        TransConst.SSLMODE.YES,
                                                        sMailSendData
                                                        );
                            if (!blnResult)
                            {
                                return blnResult;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// データを送信
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="sMailSendData"></param>
            /// <returns></returns>
            private static bool SendMailReady(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                MailSendData    sMailSendData
                )
            {
                // Opens the SMTP dialogue on a stream that is ready for use: read the greeting,
                // then send EHLO.
                bool            blnResult   = false;

                // SmtpReady sends nothing and only reads the greeting; it must come first because
                // the server speaks before the client on a new connection.
                try
                {
                    // 220応答受信
                    blnResult = SMTPCommon.SmtpReady(
                                                    ioStream,
                                                    sslMode
                                                    );
                    if (!blnResult)
                    {
                        return blnResult;
                    }

                    // EHLO送信
                    blnResult = SMTPCommon.SmtpEhlo(
                                                    ioStream,
                                                    sslMode,
                                                    sMailSendData.strServerName
                                                    );
                    // EHLO is sent with the configured server name as its argument; a reply
                    // without the completed code stops the send here.
                    if (!blnResult)
                    {
                        return blnResult;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// データを送信
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="sMailSendData"></param>
            /// <returns></returns>
            private static bool SendMailAuth(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                MailSendData    sMailSendData

                )
            {
                // Authenticates if the settings require it: the outcome is true when
                // authentication is off or succeeds, false for an unknown mode, and an exception
                // when the server rejects the credentials.
                bool            blnResult   = false;

                try
                {
                    // Only the value "1" turns authentication on; any other value, including
                    // empty, skips it and returns true.
                    if ("1" == sMailSendData.strAuthentication)
                    {
                        // The mode "1" selects LOGIN and "2" selects CRAM-MD5, as the case
                        // comments state.
                        switch (sMailSendData.strAuthMode)
                        {
                            case "1":   // LOGIN
                                blnResult = SMTPCommon.SmtpAuthLogin(
                                                                    ioStream,
                                                                    sslMode,
                                                                    sMailSendData.strAuthID,
                                                                    sMailSendData.strAuthPassword
                                                                    );
                                // A rejected login throws instead of returning false, so
                                // WatchMailSend's general catch handles it, masking the password
                                // in the log.
                                if (!blnResult)
                                {
                                    // アドレス、パスワードを表示に置き換え
                                    throw new ApplicationException(MessageCommon.MsgErrEngineeringMailAuth.Replace("[strReplace1]", sMailSendData.strAuthID).
                                                                                                           Replace("[strReplace2]", sMailSendData.strAuthPassword));
                                }
                                break;
                            case "2":   // CRAM-MD5
                                blnResult = SMTPCommon.SmtpAuthCramMd5(
                                                                    ioStream,
                                                                    sslMode,
                                                                    sMailSendData.strAuthID,
                                                                    sMailSendData.strAuthPassword
                                                                    );
                                // CRAM-MD5 rejection is handled the same way as LOGIN rejection,
                                // with the same message template.
                                if (!blnResult)
                                {
                                    // アドレス、パスワードを表示に置き換え
                                    throw new ApplicationException(MessageCommon.MsgErrEngineeringMailAuth.Replace("[strReplace1]", sMailSendData.strAuthID).
                                                                                                           Replace("[strReplace2]", sMailSendData.strAuthPassword));
                                }
                                break;
                            // An unknown mode logs and leaves blnResult false, so the caller stops
                            // before MAIL FROM without an exception.
                            default:
                                SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::strAuthMode[" + sMailSendData.strAuthMode + "] Nothing");
                                break;
                        }
                    }
                    else
                    {
                        blnResult = true;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// データを送信
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="sMailSendData"></param>
            /// <returns></returns>
            private static bool SendMailSending(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                MailSendData    sMailSendData
                )
            {
                // Runs the mail transaction: envelope sender, recipient, DATA, headers and body,
                // then QUIT; each step must succeed before the next.
                bool            blnResult   = false;

                try
                {
                    // MailAddress parsing strips any display name, so a setting such as "Name
                    // <box@host>" gives just "box@host" for the envelope; a malformed address
                    // throws a FormatException.
                    string      strFromAddress  = new MailAddress(sMailSendData.strFromEmailAddress).Address;
                    blnResult = SMTPCommon.SmtpMailFrom(
                                                    ioStream,
                                                    sslMode,
                                                    strFromAddress
                                                    );
                    if (!blnResult)
                    {
                        return blnResult;
                    }

                    // The recipient is parsed the same way; only one RCPT TO is ever sent per
                    // session, since each destination gets its own mail.
                    string      strToAddress    = new MailAddress(sMailSendData.strToEmailAddress).Address;
                    blnResult = SMTPCommon.SmtpRcptTo(
                                                    ioStream,
                                                    sslMode,
                                                    strToAddress
                                                    );
                    if (!blnResult)
                    {
                        return blnResult;
                    }

                    // DATA must be accepted before any header or body line is written; after this,
                    // everything sent is message content until the lone dot.
                    blnResult = SMTPCommon.SmtpData(
                                                    ioStream,
                                                    sslMode
                                                    );
                    if (!blnResult)
                    {
                        return blnResult;
                    }

                    // The message is built with Environment.NewLine between lines;
                    // StreamWriteAndRead turns those into CRLF before writing.
                    string      strMailData = string.Empty;

                    string      strFromDisplayName  = new MailAddress(sMailSendData.strFromEmailAddress).DisplayName;
                    // The From display name is sent as a Base64 encoded word; an empty display
                    // name yields an empty string, giving "From: <address>".
                    strMailData += "From: " + SMTPCommon.HeaderEnc_Base64(strFromDisplayName) + "<" + strFromAddress + ">" + System.Environment.NewLine;
                    // The date is always UTC with a literal +0000 offset, formatted with the
                    // invariant culture so day and month abbreviations do not follow the machine's
                    // locale.
                    strMailData += "Date: " + DateTimeOffset.UtcNow.ToString("ddd, dd MMM yyyy HH:mm:ss '+0000'", System.Globalization.CultureInfo.InvariantCulture) + System.Environment.NewLine;

                    string      strToDisplayName    = new MailAddress(sMailSendData.strToEmailAddress).DisplayName;
                    // The To header uses the recipient's display name and address in the same way
                    // as From.
                    strMailData += "To: " + SMTPCommon.HeaderEnc_Base64(strToDisplayName) + "<" + strToAddress + ">" + System.Environment.NewLine;
                    // The whole subject becomes one encoded word, whatever its length; an empty
                    // subject leaves the header value empty.
                    strMailData += "Subject: " + SMTPCommon.HeaderEnc_Base64(sMailSendData.strEmailTitle) + System.Environment.NewLine;
                    strMailData += "MIME-Version: 1.0" + System.Environment.NewLine;
                    // Headers declare plain text in UTF-8, and StreamWriteAndRead always writes
                    // UTF-8 bytes.
                    strMailData += "Content-Type: text/plain; charset=\"utf-8\"" + System.Environment.NewLine;
                    // When strLanguage is "1", the body first goes through SjisToUft8; any other
                    // value sends it unchanged. A blank line separates the headers from the body
                    // in both branches.
                    if (MainDataList.SupervisionData.strLanguage.Equals("1"))
                    {
                        strMailData += "Content-Transfer-Encoding: 7bit" + System.Environment.NewLine + System.Environment.NewLine;
                        strMailData += SMTPCommon.SjisToUft8(sMailSendData.strEmailMessage) + System.Environment.NewLine;
                    }
                    else
                    {
                        strMailData += "Content-Transfer-Encoding: 7bit" + System.Environment.NewLine + System.Environment.NewLine;
                        strMailData += sMailSendData.strEmailMessage + System.Environment.NewLine;
                    }
                    // Dot-stuffing: every line that starts with a dot gets a second dot so the
                    // server does not read it as the end of the data; a body line ".log" is sent
                    // as "..log".
                    strMailData = strMailData.Replace(System.Environment.NewLine + ".",
                                                        System.Environment.NewLine + "..");
                    // The terminating dot goes on its own line; with the CRLF that
                    // StreamWriteAndRead appends, the data ends in CRLF, dot, CRLF.
                    strMailData += System.Environment.NewLine + ".";

                    // Headers, body and terminator go out in one write, and only the server's
                    // reply to the whole message is checked.
                    blnResult = SMTPCommon.SmtpMailData(
                                                        ioStream,
                                                        sslMode,
                                                        strMailData
                                                        );
                    if (!blnResult)
                    {
                        return blnResult;
                    }

                    // QUIT closes the session; a refused QUIT makes the whole send return false
                    // even though the message was already accepted.
                    blnResult = SMTPCommon.SmtpQuit(
                                                    ioStream,
                                                    sslMode
                                                    );
                    if (!blnResult)
                    {
                        return blnResult;
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// ホスト(サーバ)の状態把握
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <returns></returns>
            private static bool SmtpReady(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode
                )
            {
                // Checks the server greeting that arrives right after connecting, without sending
                // anything.
                bool        blnResult   = false;

                try
                {
                    // An empty command makes StreamWriteAndRead skip writing and only read, which
                    // picks up the greeting.
                    string      strCommand  = string.Empty;
                    // 220応答受信
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    // The check is a prefix match on the reply code constant; an empty reply, such
                    // as when the peer closed the connection, fails it.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_SERVICE_READY))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// SMTPセッションを開く(「EHLOコマンド」)
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="strServerName"></param>
            /// <returns></returns>
            private static bool SmtpEhlo(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                string          strServerName
                )
            {
                // Sends EHLO and requires the completed reply code before the session goes on.
                bool        blnResult   = false;

                try
                {
                    string      strCommand  = "EHLO " + strServerName;
                    // Only the text from a single read is checked; a multi-line EHLO reply carries
                    // the same code at the start of its first line, so the prefix test still
                    // holds.
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// SMTPコネクションをTLSに変更(「STARTTLSコマンド」)
            /// </summary>
            /// <param name="ioStream"></param>
            /// <returns></returns>
            private static bool SmtpStartTls(
                Stream          ioStream
                )
            {
                // Asks the server to switch to TLS; it is always sent in clear text, because the
                // stream has not been wrapped yet.
                bool        blnResult   = false;

                try
                {
                    // The command text carries a trailing space before the CRLF that
                    // StreamWriteAndRead appends.
                    string      strCommand  = "STARTTLS ";
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                TransConst.SSLMODE.NO,
                                                                strCommand
                                                                );
                    // Success is judged against the service-ready code constant, not the completed
                    // code used by most other commands.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_SERVICE_READY))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// SMTP-AUTH LOGIN
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="strAuthID"></param>
            /// <param name="strAuthPassword"></param>
            /// <returns></returns>
            private static bool SmtpAuthLogin(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                string          strAuthID,
                string          strAuthPassword
                )
            {
                // Runs AUTH LOGIN as three exchanges: the command, then the Base64 user name, then
                // the Base64 password.
                bool        blnResult   = false;

                try
                {
                    // 認証要求送信
                    string      strCommand  = "AUTH LOGIN";
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    // Either a completed or an intermediate reply lets the login continue; any
                    // other reply returns false.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED) && !strRet.StartsWith(TransConst.SMTP_POSITIVE_INTERMEDIATE))
                    {
                        return blnResult;
                    }

                    // アドレス送信
                    strCommand  = Enc_Base64_1(strAuthID);
                    // The user name is sent as Base64 of its UTF-8 bytes, so "user" is sent as
                    // "dXNlcg=="; an empty ID is sent as an empty line.
                    strRet      = StreamWriteAndRead(
                                                    ioStream,
                                                    sslMode,
                                                    strCommand
                                                    );
                    // After the user name, only an intermediate reply asking for the password is
                    // accepted.
                    if (!strRet.StartsWith(TransConst.SMTP_POSITIVE_INTERMEDIATE))
                    {
                        return blnResult;
                    }

                    // パスワード送信
                    strCommand  = Enc_Base64_1(strAuthPassword);
                    // blnSecret makes the log show asterisks instead of the encoded password; the
                    // server's reply is still logged in full.
                    strRet      = StreamWriteAndRead(
                                                    ioStream,
                                                    sslMode,
                                                    strCommand,
                                                    true
                                                    );
                    // Only the authentication-successful code completes the login; any other reply
                    // returns false and SendMailAuth throws.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_AUTHENTICATION_SUCCESSFUL))
                    {
                        return blnResult;
                    }

                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// SMTP-AUTH CRAM-MD5
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="strAuthID"></param>
            /// <param name="strAuthPassword"></param>
            /// <returns></returns>
            private static bool SmtpAuthCramMd5(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                string          strAuthID,
                string          strAuthPassword
                )
            {
                // Runs AUTH CRAM-MD5: it sends the command, computes a response from the server
                // challenge, and sends it back in a single step.
                bool        blnResult   = false;

                try
                {
                    // 認証要求送信
                    string      strCommand  = "AUTH CRAM-MD5";
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    // Either a completed or an intermediate reply is accepted here; the reply text
                    // must then carry the Base64 challenge.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED) && !strRet.StartsWith(TransConst.SMTP_POSITIVE_INTERMEDIATE))
                    {
                        return blnResult;
                    }

                    // 認証情報要求送信
                    strCommand  = SMTPCommon.CreateCramMd5ResponseString(strRet.Substring(4),strAuthID,strAuthPassword);
                    // The challenge was cut from the reply after its first four characters, the
                    // reply code and the space; a reply shorter than four characters throws there.
                    strRet      = StreamWriteAndRead(
                                                    ioStream,
                                                    sslMode,
                                                    strCommand,
                                                    true
                                                    );
                    // As with LOGIN, only the authentication-successful code counts, and the
                    // response is masked in the log.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_AUTHENTICATION_SUCCESSFUL))
                    {
                        return blnResult;
                    }

                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// 送信者の通知
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="strEmailAddress"></param>
            /// <returns></returns>
            private static bool SmtpMailFrom(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                string          strEmailAddress
                )
            {
                // Declares the envelope sender; it needs the completed reply code.
                bool        blnResult   = false;

                try
                {
                    // 送信者の通知送信
                    string      strCommand  = "MAIL FROM:<" + strEmailAddress + ">";
                    // The address is wrapped in angle brackets as MAIL FROM requires;
                    // SendMailSending passes it already stripped of any display name.
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// 受信者の通知
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="strMailAddress"></param>
            /// <returns></returns>
            private static bool SmtpRcptTo(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                string          strMailAddress
                )
            {
                // Declares the single envelope recipient; it needs the completed reply or the
                // user-not-local reply.
                bool        blnResult   = false;

                try
                {
                    // 受信者の通知送信
                    string      strCommand  = "RCPT TO:<" + strMailAddress + ">";
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    // The user-not-local reply is also treated as acceptance, so a server that
                    // says it will forward the mail still lets the send go on.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED) && !strRet.StartsWith(TransConst.SMTP_RESPONSE_USER_NOT_LOCAL))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// メールデータ送信開始の通知
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <returns></returns>
            private static bool SmtpData(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode
                )
            {
                // Asks to start the message content; a completed or an intermediate reply lets
                // SendMailSending write the data.
                bool        blnResult   = false;

                try
                {
                    // DATAコマンド送信
                    string      strCommand  = "DATA";
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED) && !strRet.StartsWith(TransConst.SMTP_POSITIVE_INTERMEDIATE))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// メールデータの通知
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="strMailData"></param>
            /// <returns></returns>
            private static bool SmtpMailData(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                string          strMailData
                )
            {
                // Writes the prepared headers, body and terminator in one exchange and checks the
                // server's acceptance.
                bool        blnResult   = false;

                try
                {
                    // メールデータ送信
                    string      strCommand  = strMailData;
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    // The same two codes as DATA are accepted here, and any other reply returns
                    // false before QUIT.
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED) && !strRet.StartsWith(TransConst.SMTP_POSITIVE_INTERMEDIATE))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// SMTPセッションを閉じる(「QUITコマンド」)
            /// </summary>
            /// <returns></returns>
            private static bool SmtpQuit(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode
                )
            {
                // Ends the session; either the completed reply or the closing reply counts as
                // success.
                bool        blnResult   = false;

                try
                {
                    string      strCommand  = "QUIT";
                    string      strRet      = StreamWriteAndRead(
                                                                ioStream,
                                                                sslMode,
                                                                strCommand
                                                                );
                    if (!strRet.StartsWith(TransConst.SMTP_RESPONSE_REQUESTED_COMPLETED) && !strRet.StartsWith(TransConst.SMTP_RESPONSE_SERVICE_CLOSING))
                    {
                        return blnResult;
                    }
                    blnResult = true;
                }
                catch (Exception)
                {
                    throw;
                }

                return blnResult;
            }

            /// <summary>
            /// TLS証明書の検証
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="certificate"></param>
            /// <param name="chain"></param>
            /// <param name="sslPolicyErrors"></param>
            /// <returns></returns>
            private static bool RemoteCertificateValidationCallback(
                object              sender,
                X509Certificate     certificate,
                X509Chain           chain,
                SslPolicyErrors     sslPolicyErrors
                )
            {
                return true;
            }

            /// <summary>
            /// ストリームに送信してレスポンスを得る
            /// </summary>
            /// <param name="ioStream"></param>
            /// <param name="sslMode"></param>
            /// <param name="strReq"></param>
            /// <param name="blnSecret">送信内容をログに残さない</param>
            /// <returns></returns>
            private static string StreamWriteAndRead(
                Stream          ioStream,
                TransConst.SSLMODE   sslMode,
                string          strReq,
                bool            blnSecret = false
                )
            {
                // Writes one command, if there is one, then reads one reply; it returns the reply
                // text without its trailing line break, or an empty string when nothing was read.
                string      strRes      = string.Empty;

                try
                {
                    // Every command is logged, including the whole mail text, unless blnSecret
                    // replaces it with asterisks.
                    SSCommon.WriteLog("MailSend::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::SEND   =[" + (blnSecret ? "********" : strReq) + "]");

                    // An empty or null request skips the write entirely, which SmtpReady relies on
                    // to read the greeting alone.
                    if (!string.IsNullOrEmpty(strReq))
                    {
                        // SMTP lines end in CRLF on every OS (Environment.NewLine is "\n" off Windows)
                        strReq      = strReq.Replace(System.Environment.NewLine, "\r\n") + "\r\n";

                        // Commands are encoded as UTF-8, and Flush pushes the bytes through the
                        // stream before the blocking read begins.
                        byte[]      bytReq      = Encoding.GetEncoding("utf-8").GetBytes(strReq);
                        ioStream.Write(bytReq, 0, bytReq.Length);
                        ioStream.Flush();
                    }

                    byte[]      byBuff = new byte[0];
                    // The receive buffer size comes from settings; it is allocated fresh for every
                    // exchange.
                    Array.Resize(ref byBuff, MainDataList.SupervisionReadOnly.iStreamReadBufferSize);

                    int                 intRead     = 0;

                    switch (sslMode)
                    {
                        case TransConst.SSLMODE.YES:        // 暗号化あり
                        case TransConst.SSLMODE.NO:         // 暗号化なし
                            // A single Read returns whatever bytes are available, up to the buffer
                            // size; the reply is taken from that one call only.
                            intRead = ioStream.Read(byBuff, 0, byBuff.Length);
                            // Zero bytes means the peer closed the connection; strRes stays empty,
                            // and every caller's prefix check then fails.
                            if (intRead > 0)
                            {
                                // The buffer is cut to the bytes actually read so that decoding
                                // does not include the unused zero bytes.
                                Array.Resize(ref byBuff, intRead);
                                strRes = Encoding.GetEncoding("utf-8").GetString(byBuff);
                                // 末尾が"\r\n"だった場合は削除する
                                if (strRes.EndsWith(System.Environment.NewLine))
                                {
                                    // Only the final line break is removed; the inner line breaks
                                    // of a multi-line reply stay in the returned text.
                                    strRes = strRes.Substring(0, strRes.Length - System.Environment.NewLine.Length);
                                }
                            }
                            break;
                        default:
                            // Any SSLMODE value other than YES or NO is logged and yields an empty
                            // reply, which callers treat as failure.
                            SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "sslMode[" + sslMode + "] Nothing");
                            break;
                    }

                    SSCommon.WriteLog("MailSend::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::RECEIVE=[" + strRes + "]");
                }
                catch(Exception ex)
                {
                    // Read and write errors, timeouts included, are logged here and then rethrown,
                    // so WatchMailSend still sees the IOException.
                    SSCommon.WriteLog("Exception::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                    throw;
                }

                return strRes;
            }

            /// <summary>
            /// base64エンコード
            /// </summary>
            /// <param name="strCodet"></param>
            /// <returns></returns>
            private static string Enc_Base64_1(
                string strCodet
                )
            {
                // Base64-encodes the UTF-8 bytes of the text; a null or empty input returns an
                // empty string instead of throwing.
                string      strRet      = string.Empty;

                try
                {
                    if (string.IsNullOrEmpty(strCodet))
                    {
                        return string.Empty;
                    }
                    strRet = Convert.ToBase64String(Encoding.GetEncoding("utf-8").GetBytes(strCodet));
                }
                catch (Exception)
                {
                    throw;
                }

                return strRet;
            }

            /// <summary>
            /// ISO-2022-JP → UTF-8 変換
            /// </summary>
            /// <param name="strSjis"></param>
            /// <returns></returns>
            private static string SjisToUft8(
                string strSjis
                )
            {
                // Takes the body text through ISO-2022-JP and back to a .NET string that
                // StreamWriteAndRead later writes as UTF-8.
                string      strRet      = string.Empty;

                // 上側で ISO-2022-JP と Unicode(UTF-8用)を定義
                var sourceEnc = System.Text.Encoding.GetEncoding("iso-2022-jp");    // ISO-2022-JP
                var destEnc   = System.Text.Encoding.GetEncoding("utf-8");          // Unicode(UTF-8用)

                // The text is encoded to ISO-2022-JP bytes, the bytes are converted to UTF-8, and
                // the result is decoded again; with the default fallback, characters ISO-2022-JP
                // cannot encode become "?". Null or empty input returns an empty string.
                try
                {
                    if (string.IsNullOrEmpty(strSjis))
                    {
                        return string.Empty;
                    }

                    // ここで ISO-2022-JP から Unicode(utf-8用)へ文字コードの変換を行う
                    var convBytes = System.Text.Encoding.Convert(
                                                                sourceEnc,          // 変換元文字コード
                                                                destEnc,            // 変換先文字コード
                                                                sourceEnc.GetBytes(strSjis)
                                                                );
                    // Unicode(utf-8用)ではバイト配列しか扱わないので
                    // 文字列に変換する
                    strRet = destEnc.GetString(convBytes); // to utf8
                }
                catch (Exception)
                {
                    throw;
                }

                return strRet;
            }

            /// <summary>
            /// ヘッダーをBase64エンコード
            /// </summary>
            /// <param name="strCode"></param>
            /// <returns></returns>
            private static string HeaderEnc_Base64(
                string      strCode
                )
            {
                // Builds an RFC 2047 Base64 encoded word from the UTF-8 bytes; "Test" becomes
                // "=?utf-8?B?VGVzdA==?=", and null or empty input returns an empty string.
                string      strRet      = string.Empty;

                try
                {
                    if (string.IsNullOrEmpty(strCode))
                    {
                        return string.Empty;
                    }

                    // 上側で UTF-8を定義
                    var destEnc = System.Text.Encoding.GetEncoding("utf-8");          // Unicode(UTF-8用)

                    // base64エンコード
                    var convBytes = destEnc.GetBytes(strCode);
                    // The whole value is encoded as one word, with no splitting of long values.
                    string strOut = System.Convert.ToBase64String(convBytes);

                    // ヘッダー用にエンコード
                    strRet = "=?utf-8?B?" + strOut + "?=";
                }
                catch (Exception)
                {
                    throw;
                }

                return strRet;
            }

            /// <summary>
            /// CRAM-MD5用レスポンス文字列を生成
            /// </summary>
            /// <param name="challenge"></param>
            /// <param name="username"></param>
            /// <param name="password"></param>
            /// <returns></returns>
            private static string CreateCramMd5ResponseString(
                string          challenge,
                string          username,
                string          password
            )
            {
                // Builds the CRAM-MD5 reply: it computes HMAC-MD5 of the decoded challenge keyed
                // with the password, writes the hash as lowercase hex, puts the user name and a
                // space in front, and Base64-encodes the result.
                String          strRet           = string.Empty;

                try
                {
                    //base64を元に戻す
                    byte[]          challengeBytes  = System.Convert.FromBase64String(challenge);

                    // パスワードを使ってMD5ハッシュ値計算
                    HMACMD5         hmacMd5         = new HMACMD5(SSCommon.g_FileFormatEncoding.GetBytes(password));
                    // The password bytes and the response bytes both use
                    // SSCommon.g_FileFormatEncoding, while the challenge comes straight from
                    // Base64; a challenge that is not valid Base64 throws FormatException.
                    byte[]          hashBytes       = hmacMd5.ComputeHash(challengeBytes);
                    // Clear disposes the HMAC instance after its single use.
                    hmacMd5.Clear();

                    // ハッシュ値を16進数文字列に変換(すべて小文字にすること)
                    String          hashStr         = BitConverter.ToString(hashBytes).Replace("-", "").ToLower();

                    // ユーザー名と結合
                    String          responseStr     = username + " " + hashStr;

                    // base64に変換して返す
                    strRet = System.Convert.ToBase64String(SSCommon.g_FileFormatEncoding.GetBytes(responseStr));
                }
                catch (Exception)
                {
                    throw;
                }

                return strRet;
            }

            /// <summary>
            /// 録画一覧取得
            /// </summary>
            /// <returns></returns>
            public static bool CgiRecordingListget()
            {
                // Loads the recording list of the terminal selected for download into its
                // RecordingList; it shows its own error messages and returns false on any failure.
                bool                    blnResult       = false;

                try
                {
                    // The terminal key comes from shared state set elsewhere; a key missing from
                    // TerminalList throws and ends in the catch below.
                    string              strNode     = SSCommon.g_VideoDownloadSelectTerNum;
                    Ping                prgPing     = new Ping();
                    TerminalDataList    treList     = MainDataList.TerminalList[strNode];

                    string              strServerName;
                    string              strIPadress;
                    // An IP version of "1" uses the IPv4 address as both host and ping target; any
                    // other value uses the IPv6 address, in square brackets for the URL host but
                    // bare for the ping.
                    string              strIPver = treList.TerminalData["NE_IP_VERSION"];

                    if ("1" == strIPver)
                    {
                        strServerName   = treList.TerminalData["NE_IPV4_SRC_ADDR"];
                        strIPadress     = treList.TerminalData["NE_IPV4_SRC_ADDR"];
                    }
                    else
                    {
                        strServerName   = "[" + treList.TerminalData["NE_IPV6_SRC_ADDR"] + "]";
                        strIPadress     = treList.TerminalData["NE_IPV6_SRC_ADDR"];
                    }

                    // pingを送信してホストの存在の確認
                    PingReply           prgPRes     = prgPing.Send(strIPadress);
                    // The Ping is disposed right after its single use; the reply object stays
                    // readable.
                    prgPing.Dispose();
                    // A terminal that does not answer the ping gets a connection message and
                    // false, and no HTTP request is made.
                    if (IPStatus.Success != prgPRes.Status)
                    {
                        SSCommon.WriteLog("Info::SMTPCommon::" +
                                            MethodBase.GetCurrentMethod().Name +
                                            "::strNode:strIPadress:Status=[" +
                                            strNode +
                                            ":" +
                                            strIPadress +
                                            ":" +
                                            prgPRes.Status +
                                            "] Success=[" +
                                            IPStatus.Success +
                                            "] NG");
                        SSCommon.MessageError(MessageCommon.MsgErrVdConnectTerm);
                        return blnResult;
                    }

                    // The admin ID and password are escaped as query values; CgiResponse masks the
                    // PW value before logging the URL.
                    string              strCgiList  = "https://" +
                                                        strServerName +
                                                        "/GetRecordingList.cgi?ID=" + Uri.EscapeDataString(treList.TerminalData["BI_ADMIN_ID"]) +
                                                        "&PW=" + Uri.EscapeDataString(treList.TerminalData["BI_ADMIN_PASS"]);
                    string[]            strLines    = null;
                    // CgiResponse shows its own messages for network and CGI result errors, so
                    // this method only returns.
                    if (!CgiResponse(strServerName, strCgiList, out strLines))
                    {
                        return blnResult;
                    }

                    // The second response line must contain "ListCount:" and the text after it is
                    // parsed as the count, so "ListCount:3" gives 3.
                    int                 iPosition   = strLines[1].IndexOf("ListCount:");
                    if (iPosition == -1)
                    {
                        SSCommon.WriteLog("Error::SMTPCommon::" +
                                            MethodBase.GetCurrentMethod().Name +
                                            "::ListCount:=[" + iPosition + "] KeyWord Nothing");
                        SSCommon.MessageError(MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr1);
                        return blnResult;
                    }
                    else
                    {
                        // A count of zero or less shows the no-data warning and returns false
                        // without touching the existing list.
                        if (SSCommon.TryParseInt32(strLines[1].Remove(0, iPosition + "ListCount:".Length)) <= 0)
                        {
                            SSCommon.MessageError(MessageCommon.MsgWarVdDataNotFound);
                            return blnResult;
                        }
                    }

                    string[]            strSplitLines   = null;
                    string              strCaseNo;
                    string              strPageNo;
                    string              strDate;
                    string              strTime;
                    string              strFileName;
                    string              strRecordLine;
                    // The list is cleared only after the checks above pass, so earlier failures
                    // leave the previous list as it was.
                    treList.RecordingList.Clear();      // リストクリア

                    // Records start on the third line; empty lines, such as the one after a final
                    // newline, are skipped.
                    for (int i = 2; i < strLines.Length; i++)
                    {
                        if (string.IsNullOrEmpty(strLines[i]))
                        {
                            continue;
                        }

                        // Each record is split on commas, with the fields expected in the order
                        // CaseNo, PageNo, Date, Time, FileName; a record with fewer than five
                        // fields throws and ends in the catch below with false.
                        strSplitLines = strLines[i].Split(new char[] { ',' });
                        strCaseNo   = "";
                        strPageNo   = "";
                        strDate     = "";
                        strTime     = "";
                        strFileName = "";

                        // Each field keeps only the text after its keyword; a field without its
                        // keyword gives an empty value instead of failing.
                        iPosition = strSplitLines[0].IndexOf("CaseNo:");
                        if (iPosition != -1)
                        {
                            strCaseNo   = strSplitLines[0].Remove(0, iPosition + "CaseNo:".Length);
                        }

                        iPosition = strSplitLines[1].IndexOf("PageNo:");
                        if (iPosition != -1)
                        {
                            strPageNo   = strSplitLines[1].Remove(0, iPosition + "PageNo:".Length);
                        }

                        iPosition = strSplitLines[2].IndexOf("Date:");
                        if (iPosition != -1)
                        {
                            strDate     = strSplitLines[2].Remove(0, iPosition + "Date:".Length);
                        }

                        iPosition = strSplitLines[3].IndexOf("Time:");
                        if (iPosition != -1)
                        {
                            strTime     = strSplitLines[3].Remove(0, iPosition + "Time:".Length);
                        }

                        iPosition = strSplitLines[4].IndexOf("FileName:");
                        if (iPosition != -1)
                        {
                            strFileName = strSplitLines[4].Remove(0, iPosition + "FileName:".Length);
                        }

                        // The five values are joined with "&&&", so "CaseNo:1,PageNo:2,..." is
                        // stored as "1&&&2&&&..." with empty parts left between the separators.
                        strRecordLine = strCaseNo + "&&&" + strPageNo + "&&&" + strDate + "&&&" + strTime + "&&&" + strFileName;
                        treList.RecordingList.Add(strRecordLine);
                    }

                    // True only when every line has been parsed; an exception partway through
                    // leaves the list partly filled.
                    blnResult = true;
                }
                catch (Exception ex)
                {
                    // Any exception, including a response with fewer than two lines, is logged and
                    // shown as the generic list-download error.
                    SSCommon.WriteLog("Exception::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
                }

                return blnResult;
            }

            /// <summary>
            /// CGIレスポンス
            /// </summary>
            /// <param name="strSource"></param>
            /// <param name="strCgiList"></param>
            /// <param name="strLines"></param>
            /// <returns></returns>
            public static bool CgiResponse(
                string          strSource,
                string          strCgiList,
                out string[]    strLines
                )
            {
                // Requests the CGI URL, stores the body in SSCommon.g_VideoFileListSource, and
                // returns CgiResponseChk's verdict with its split lines; on any exception it shows
                // a message and returns false with strLines null.
                bool                    blnResult       = false;

                // strLines is set to null first so that every failure path returns it null.
                strLines = null;
                // ログにパスワードを残さない
                string                  strLogCgiList   = Regex.Replace(strCgiList ?? string.Empty, "PW=[^&]*", "PW=********");
                // The PW query value is replaced up to the next ampersand, so "...&PW=abc" is
                // logged as "...&PW=********"; a null URL is logged as empty.
                SSCommon.WriteLog("Commu::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::HttpWebRequest=[" + strLogCgiList + "]");

                // ServicePointManager is process-wide, so these protocol choices also apply to
                // other HTTP connections the application opens later.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                        SecurityProtocolType.Tls11 |
                                                        SecurityProtocolType.Tls12;
                // The request is created outside the try, so a malformed URL throws to the caller,
                // where CgiRecordingListget's catch handles it.
                HttpWebRequest          hwRequest   = (HttpWebRequest)WebRequest.Create(strCgiList);

                try
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        new RemoteCertificateValidationCallback(SMTPCommon.RemoteCertificateValidationCallback);
                    // The timeout comes from the video download setting and is in milliseconds.
                    hwRequest.Timeout = MainDataList.SupervisionReadOnly.iVideoFileDownloadTimeout;

                    using (HttpWebResponse  hwResponse  = (HttpWebResponse)hwRequest.GetResponse())
                    using (Stream           strStream   = hwResponse.GetResponseStream())
                    using (StreamReader     strReader   = new StreamReader(strStream, SSCommon.g_FileFormatEncoding))
                    {
                        // The body goes into a shared static field rather than a local, and
                        // CgiResponseChk reads it from there, so the check must follow this
                        // assignment.
                        SSCommon.g_VideoFileListSource = strReader.ReadToEnd();
                    }

                    blnResult = CgiResponseChk(out strLines);
                }
                catch (WebException  webex)
                {
                	SSCommon.WriteLog("WebException::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::Status=[" + webex.Status + "]Webex=" + webex);
                    // A connect failure, a closed connection or a timeout shows the
                    // terminal-not-found message; an HTTP error status shows the exception
                    // details; everything else shows the generic list error.
                    switch(webex.Status)
                    {
                        case WebExceptionStatus.ConnectFailure:
                        case WebExceptionStatus.ConnectionClosed:
                        case WebExceptionStatus.Timeout:
                            SSCommon.MessageError(MessageCommon.MsgErrTermNothing);
                            break;
                        case WebExceptionStatus.ProtocolError:
                            SSCommon.MessageError("SMTPCommon", MethodBase.GetCurrentMethod().Name, webex);
                            break;
                        default:
                            SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
                    SSCommon.WriteLog("Exception::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                }
                finally
                {
                    // Abort runs on every path, after a success as well, to release the request.
                    hwRequest.Abort();
                }

                return blnResult;
            }

            /// <summary>
            /// CGIレスポンスチェック
            /// </summary>
            /// <param name="strLines"></param>
            /// <returns></returns>
            public static bool CgiResponseChk(
                out string[]    strLines
                )
            {
                // Splits the shared response on line feeds and checks the "Return=" code on the
                // first line; it returns true when the code is OK or when no code is present.
                bool        blnResult       = false;

                strLines = null;

                try
                {
                    // Splitting on '\n' alone leaves any '\r' at the end of each line.
                    strLines = SSCommon.g_VideoFileListSource.Split(new char[] { '\n' });

                    // A single-line response skips every check and counts as success; the caller
                    // then decides whether the content is usable.
                    if (strLines.Length > 1)
                    {
                        int     iPosition   = strLines[0].IndexOf("Return=");
                        if (iPosition != -1)
                        {
                            SSCommon.WriteLog("Commu::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::HttpWebResponse=[" + strLines[0] + "]");
                            // The text after "Return=" is parsed as a number and compared with the
                            // CGI result constants.
                            int     iResult = SSCommon.TryParseInt32(strLines[0].Remove(0, iPosition + "Return=".Length));
                            switch (iResult)
                            {
                                case TransConst.CGI_RES_RETCD_NG:
                                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr +
                                        MessageCommon.MsgListDownloadErr1);
                                    break;
                                case TransConst.CGI_RES_RETCD_IDPW:
                                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr +
                                        MessageCommon.MsgListDownloadErr2);
                                    break;
                                case TransConst.CGI_RES_RETCD_PARAM:
                                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr +
                                        MessageCommon.MsgListDownloadErr3);
                                    break;
                                case TransConst.CGI_RES_RETCD_NON_APPL:
                                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr +
                                        MessageCommon.MsgListDownloadErr4);
                                    break;
                                case TransConst.CGI_RES_RETCD_DUPLICATE:
                                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr +
                                        MessageCommon.MsgListDownloadErr5);
                                    break;
                                case TransConst.CGI_RES_RETCD_INIT:
                                    // The placeholders in the unused-CGI message are filled with
                                    // the CGI use and not-use labels and the data-list label text.
                                    SSCommon.MessageError(MessageCommon.MsgErrVdNouseCgi.Replace("[strReplace1]", MessageCommon.MsgErrVdCgiUseCgi).
                                                                                            Replace("[strReplace2]", MessageCommon.MsgErrVdCgiNotUse).
                                                                                            Replace("[strReplace3]", SSConstLanguage.LanguageData.VioDownloadLblDataList));
                                    break;
                                case TransConst.CGI_RES_RETCD_OK:
                                    break;
                                // An unknown code is only logged, without a message to the user,
                                // and still makes the check fail below.
                                default:
                                    SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::iResult=[" + iResult + "] Nothing");
                                    break;
                            }
                            // Any code other than OK returns false after its message; strLines
                            // stays filled, but callers stop on the false result.
                            if (iResult != TransConst.CGI_RES_RETCD_OK)
                            {
                                return blnResult;
                            }
                        }
                    }

                    // Reached when the code is OK or when no "Return=" is found on the first line.
                    blnResult = true;
                }
                catch (Exception ex)
                {
                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
                    SSCommon.WriteLog("Exception::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                }

                return blnResult;
            }

            /// <summary>
            /// Pathチェック
            /// </summary>
            /// <param name="path"></param>
            /// <param name="isFileName"></param>
            /// <returns></returns>
            public static bool IsSafePath(
                string  path,
                bool    isFileName
                )
            {
                // Rejects null or empty strings, strings with characters invalid for a file name
                // or a path, and strings that name a reserved device; otherwise it returns true.
                try
                {
                    //パスの文字列がnullかどうか調べる
                    if (string.IsNullOrEmpty(path))
                    {
                        return false;
                    }

                    //使用できないファイル名やディレクトリ名の文字を取得する
                    char[]  invalidStrs = null;
                    // File-name mode uses the stricter set, which also rejects directory
                    // separators, while path mode allows them.
                    if (isFileName)
                    {
                        //ファイル名に使用できない文字を取得する
                        invalidStrs = System.IO.Path.GetInvalidFileNameChars();
                    }
                    else
                    {
                        //ディレクトリ名に使用できない文字を取得する
                        invalidStrs = System.IO.Path.GetInvalidPathChars();
                    }

                    //使用できない文字が含まれているかどうか調べる
                    if (path.IndexOfAny(invalidStrs) >= 0)
                    {
                        // The first disallowed character found makes the check fail, and the whole
                        // path is logged.
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::path=[" + path + "] Char NG");
                        return false;
                    }

                    //パス名が予約デバイス名かどうか調べる
                    if
                        (
                        Regex.IsMatch
                                    (
                                    path,
                                    "(^|\\\\|/)(CON|PRN|AUX|NUL|CLOCK\\$|COM[0-9]|LPT[0-9])(\\.|\\\\|/|$)",
                                    RegexOptions.IgnoreCase
                                    )
                                    )
                    {
                        // The pattern matches a reserved device name as a whole segment,
                        // optionally followed by an extension, in any letter case: "dir\\con.txt"
                        // and "COM1" match, but "console" and "COM10" do not.
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodBase.GetCurrentMethod().Name + "::path=[" + path + "] path NG");
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Rethrows unchanged; the checks above use only framework calls and a fixed
                    // pattern.
                    throw;
                }

                // True only after both the character check and the device-name check have passed.
                return true;
            }
        }
	}
}
