/*
 * Runs the trouble check for one station on its own thread, and starts the automatic watch
 * threads. CheckTroubleOneTermThread takes a terminal number and looks up that station's settings.
 * When the station's IP version matches the configured transmission, it sends a confirm message
 * over TCP with retries and sorts the reply into normal, refused (b), part abnormal (a) or not
 * reached (c). Under m_lockAddTroubleDataObject it then updates shared SupervisionFlg counters and
 * flags, stores the result, batches abnormal mail, signals popup and display events, and writes
 * one record line. The station whose finish count reaches TroubleWatchAllCount sends the end mail
 * and signals the end event, and every exit lowers TroubleWatchThreadCount; AutomaticWatch starts
 * the line and trouble automatic threads when their watch types ask for it.
 */
using System.Reflection;
using System;
using System.IO;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;
using Renci.SshNet;
using System.Windows.Forms;

using SupervisionTool.Commons;
using SupervisionTool.Transmissions;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Forms;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// 端末一覧(ParentDisplay)に対するビジネスロジック実装の親クラス(テンプレートクラス)
    /// </summary>
    public partial class Parent : SupervisionTool.Forms.ParentDisplay
    {
        #region メソッド
        /// <summary>
        /// 故障監視1端末毎確認処理スレッド
        /// </summary>
        /// <param name="state">端末番号</param>
        public void CheckTroubleOneTermThread(Object state)
        {
            // Marks that the normal path has already raised TroubleWatchFinishCount. If an
            // exception comes after that point, for example from SendWatchEndMail, the catch block
            // then does not count the same station a second time.
            bool bFinishCounted = false;
            try
            {
                // A station thread that starts after a stop request or after the watch has ended
                // does no work. It raises no finish count and signals no event, but the finally
                // block still lowers TroubleWatchThreadCount.
                if ((SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus) ||
                    (SupervisionFlg.THREAD_STATUS.END == SupervisionFlg.TroubleThreadStatus))
                {
                    return;
                }

                AbnormalDataList sAbnormalData = new AbnormalDataList();
                // state carries the terminal number. It is the key into TerminalList here and into
                // TroubleAbnormalList further down.
                sAbnormalData.TerminalNumber = SSCommon.TryParseString(state);
                string strAppLog = string.Empty;
                //異常端末CSVログ書き込み用
                FTPCommon Cfx = new FTPCommon();
                //任意の端末番号から端末情報の全項目を取得
                TerminalDataList terminalData = MainDataList.TerminalList[sAbnormalData.TerminalNumber];
                StringBuilder sbAbnormalLine = new StringBuilder();
                // The record line starts stamped with the thread's start time. Each path that
                // judges a reply or decides on failure clears it and restamps it; only the
                // IP-version mismatch path keeps this first stamp.
                sbAbnormalLine.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));
                
                //Log出力-日時,監視区分,ノードNo.,端末名称,設置場所,端末機種,IPアドレス,状態,搭載情報,エラー情報,結果区分
                string strLogState = string.Empty;
                // These settings feed both the record line and the abnormal mail. strDeviceType is
                // also the key into MainDataList.DeviceTypes, whose ProductCode picks the message
                // built and the reply format read below.
                string strNodeNo = terminalData.TerminalData["BI_NODE_NO"];
                string strDeviceName = terminalData.TerminalData["BI_DEVICE_NAME"];
                string strLocation = terminalData.TerminalData["BI_LOCATION"];
                string strDeviceType = terminalData.TerminalData["BI_DEVICE_TYPE"];
                // strSubState and strResultType fill the record's state and result-type fields,
                // strMasterErr and strMainErr fill its two error fields, and strMailErr is the
                // abnormal-mail body. Any path that never sets them leaves those fields empty.
                string strSubState = string.Empty;
                string strResultType = string.Empty;
                string strMasterErr = string.Empty;
                string strMainErr = string.Empty;
                string strMailErr = string.Empty;
                // Means the station answered. It is read only inside the Success branch, where it
                // decides whether the communication-failure block runs after the attempts.
                bool bDeviceCheckFlg = false;

                //検出開始と繰り返しを選択し、
                //開始ボタンが押下された場合
                if (SupervisionFlg.TroubleThreadType)
                {
                    // Fills the monitoring-type field of the record: B when TroubleThreadType is
                    // set, otherwise A.
                    strLogState = "B";
                }
                else
                {
                    strLogState = "A";
                }

                // Success starts true and is cleared when the station's NE_IP_VERSION names the
                // other IP version than the configured transmission. Only a station whose version
                // matches is contacted.
                sAbnormalData.Success = true;

                //IPv4の場合
                if ("IPv4" == MainDataList.SystemData.Transmission)
                {
                    sAbnormalData.IPAddress = terminalData.TerminalData["NE_IPV4_SRC_ADDR"];
                    // With IPv4 transmission, a station set to version 2 is not contacted.
                    // ResultType is not set here, but the mismatch branch further down sets it to
                    // c for both IP versions.
                    if ("2" == terminalData.TerminalData["NE_IP_VERSION"])
                    {
                        sAbnormalData.Success = false;
                    }
                }
                else //IPv6の場合
                {
                    sAbnormalData.IPAddress = terminalData.TerminalData["NE_IPV6_SRC_ADDR"];
                    // With IPv6 transmission, a station set to version 1 is not contacted and is
                    // marked c at once.
                    if ("1" == terminalData.TerminalData["NE_IP_VERSION"])
                    {
                        sAbnormalData.Success = false;
                        sAbnormalData.ResultType = "c";
                    }
                }

                if (sAbnormalData.Success)
                {
                    bDeviceCheckFlg = true;
                    // iCount is the total number of attempts, not the retries after a first try.
                    // With 0 the loop never runs and the check after it marks the station as not
                    // reached.
                    int iCount = MainDataList.SupervisionReadOnly.iTcpConnectRetryCount;
                    bool bChkEnd = false;
                    // Stays an empty array until a call fills it through the ref parameter.
                    string[] sRecvDataList = { };

                    NetworkCommon NC = new NetworkCommon();

                    // byData stays null for a ProductCode other than 0 or 1. No call is made for
                    // such a code either, since the loop tests the same two codes.
                    byte[] byData = null;
                    if ("0" == MainDataList.DeviceTypes[strDeviceType].ProductCode)//親機
                    {
                        byData = NC.CreateWarningConfMsg(strNodeNo);
                    }

                    if ("1" == MainDataList.DeviceTypes[strDeviceType].ProductCode)//親機デジタル
                    {
                        byData = NC.CreateBreakdownConfirmResultMsg(strNodeNo); 

                    }
                    //判定リトライカウント確認
                    int iCuntRetry = 0;
                    // -2 means no usable exchange. It also stays -2 when ProductCode is neither 0
                    // nor 1, so the first pass then ends the loop as not reached without making
                    // any call.
                    int iResultGetData = -2;

                    //規定回数分判定実行
                    for (iCuntRetry = 0; iCuntRetry < iCount; iCuntRetry++)
                    {
                        // A stop request is checked before every attempt, so a closing watch does
                        // not wait out the remaining retries; the station then counts as not reached.
                        if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus)
                        {
                            // Stopping this way leaves the flag false, so the failure block below
                            // marks the station c.
                            bDeviceCheckFlg = false;
                            break;
                        }
                        if ("0" == MainDataList.DeviceTypes[strDeviceType].ProductCode)//親機
                        {
                            // The attempt index is passed along with the message, and the reply's
                            // fields come back in sRecvDataList.
                            iResultGetData = NC.ConfirmTcpTroubleAbnormal(sAbnormalData.IPAddress, byData, TransConst.MessageType.WarningConfirm, ref sRecvDataList,iCuntRetry);
                        }

                        if ("1" == MainDataList.DeviceTypes[strDeviceType].ProductCode)//親機デジタル
                        {
                            iResultGetData = NC.ConfirmTcpTroubleAbnormal(sAbnormalData.IPAddress, byData, TransConst.MessageType.BreakdownConfirmResult, ref sRecvDataList, iCuntRetry);
                        }

                        // A return of 0 with at least one field is a reply to judge. A return of 0
                        // with no fields, or any result other than 0 and -2, moves on to the next
                        // attempt.
                        if (iResultGetData == 0)
                        {
                            if (0 == sRecvDataList.Length)
                            {
                                continue;
                            }

                            // Restamps the record with the time the reply is judged.
                            sbAbnormalLine.Clear();
                            sbAbnormalLine.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));
                            string strResultCode = sRecvDataList[0];
                            // Field 0 is the result code, and the three codes listed mean the
                            // station refused the check. That case gets sub state 2 and result b,
                            // and no part field is written.
                            if (TransConst.EXEC_INEQUALITY_IDPW == strResultCode || TransConst.EXEC_RESULT_FAILURE == strResultCode || TransConst.EXEC_FAULT_CONFIRM_CANNOTDO == strResultCode)
                            {
                                strSubState = "2";
                                strResultType = "b";
                                strMailErr = "b";
                                // The mail body names the program as the abnormal part.
                                strMailErr = SSConstLanguage.LanguageData.MailAbnormalPart;
                                strMailErr = strMailErr + SSConstLanguage.LanguageData.MailOpenParentheses + SSConstLanguage.LanguageData.MailProgram + SSConstLanguage.LanguageData.MailCloseParenthesed;
                                sAbnormalData.Success = false;
                                sAbnormalData.ResultType = "b";
                                bChkEnd = true;
                            }
                            else
                            {
                                //親機の場合
                                if ("0" == MainDataList.DeviceTypes[strDeviceType].ProductCode)
                                {
                                    // For ProductCode 0, field 1 holds an error value. 0 means
                                    // normal with sub state 1; any other value, or a reply with
                                    // fewer than two fields, marks the program part abnormal.
                                    if (2 <= sRecvDataList.Length)
                                    {
                                        Int32 chkConvErrResult = SSCommon.TryParseInt32(sRecvDataList[1]);
                                        // The record's first error field gets the program part's
                                        // constant in both outcomes.
                                        strMasterErr = SSCommon.TryParseString(TransConst.TERM_INFO_PROGRAM);
                                        if (chkConvErrResult == 0)
                                        {
                                            strSubState = "1";
                                            sAbnormalData.Success = true;
                                        }
                                        else
                                        {
                                            // The program part gets 2 (abnormal) and every other
                                            // part gets 3, on the same 1/2/3 scale used for the
                                            // digital model: normal, abnormal, not fitted.
                                            sbAbnormalLine.Clear();
                                            sbAbnormalLine.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));
                                            strSubState = "2";
                                            strResultType = "a";
                                            strMasterErr = SSCommon.TryParseString(TransConst.TERM_INFO_PROGRAM);
                                            strMainErr = SSCommon.TryParseString(TransConst.TERM_INFO_PROGRAM);
                                            strMailErr = SSConstLanguage.LanguageData.MailAbnormalPart;
                                            strMailErr = strMailErr + SSConstLanguage.LanguageData.MailOpenParentheses + TransConst.g_dicTermInfoMessage[TransConst.TERM_INFO_PROGRAM] + SSConstLanguage.LanguageData.MailCloseParenthesed;
                                            sAbnormalData.Success = false;
                                            sAbnormalData.ResultType = "a";
                                            sAbnormalData.ProgramTrouble = "2";
                                            sAbnormalData.SpeakerMicTrouble = "3";
                                            sAbnormalData.CallButton1Trouble = "3";
                                            sAbnormalData.CallButton2Trouble = "3";
                                            sAbnormalData.CallButton3Trouble = "3";
                                            sAbnormalData.RestorationButton1Trouble = "3";
                                            sAbnormalData.RestorationButton2Trouble = "3";
                                            sAbnormalData.RestorationButton3Trouble = "3";
                                            sAbnormalData.OptionIn1Trouble = "3";
                                            sAbnormalData.OptionIn2Trouble = "3";
                                            sAbnormalData.OptionIn3Trouble = "3";
                                            sAbnormalData.OptionIn4Trouble = "3";
                                            sAbnormalData.OptionIn5Trouble = "3";
                                            sAbnormalData.OptionIn6Trouble = "3";
                                        }
                                    }
                                    else
                                    {
                                        // A reply too short to carry field 1 is judged the same
                                        // way as a non-zero error value.
                                        sbAbnormalLine.Clear();
                                        sbAbnormalLine.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));
                                        strSubState = "2";
                                        strResultType = "a";
                                        strMainErr = SSCommon.TryParseString(TransConst.TERM_INFO_PROGRAM);
                                        strMailErr = SSConstLanguage.LanguageData.MailAbnormalPart;
                                        strMailErr = strMailErr + SSConstLanguage.LanguageData.MailOpenParentheses + TransConst.g_dicTermInfoMessage[TransConst.TERM_INFO_PROGRAM] + SSConstLanguage.LanguageData.MailCloseParenthesed;
                                        sAbnormalData.Success = false;
                                        sAbnormalData.ResultType = "a";
                                        sAbnormalData.ProgramTrouble = "2";
                                        sAbnormalData.SpeakerMicTrouble = "3";
                                        sAbnormalData.CallButton1Trouble = "3";
                                        sAbnormalData.CallButton2Trouble = "3";
                                        sAbnormalData.CallButton3Trouble = "3";
                                        sAbnormalData.RestorationButton1Trouble = "3";
                                        sAbnormalData.RestorationButton2Trouble = "3";
                                        sAbnormalData.RestorationButton3Trouble = "3";
                                        sAbnormalData.OptionIn1Trouble = "3";
                                        sAbnormalData.OptionIn2Trouble = "3";
                                        sAbnormalData.OptionIn3Trouble = "3";
                                        sAbnormalData.OptionIn4Trouble = "3";
                                        sAbnormalData.OptionIn5Trouble = "3";
                                        sAbnormalData.OptionIn6Trouble = "3";
                                    }
                                    // The station answered, so this reply ends the attempts
                                    // whatever its verdict.
                                    bDeviceCheckFlg = true;
                                    bChkEnd = true;
                                }

                                //親機デジタルの場合
                                if ("1" == MainDataList.DeviceTypes[strDeviceType].ProductCode)
                                {
                                    // For ProductCode 1, field 4 is the mounted-parts mask and
                                    // field 5 is the error mask. Both are decimal text, kept as-is
                                    // for the record. Convert.ToUInt16 throws on non-numeric or
                                    // out-of-range text, and a reply with fewer than six fields
                                    // throws on indexing; either way the thread ends in the catch
                                    // block.
                                    strMasterErr = sRecvDataList[4];
                                    ushort usMountBits = Convert.ToUInt16(strMasterErr);
                                    strMainErr = sRecvDataList[5];
                                    ushort usErrorBits = Convert.ToUInt16(strMainErr);
                                    bool bError = false;
                                    // With no error bit set the station is normal and no part
                                    // field is written. Otherwise each part keyed in
                                    // g_dicTermInfoMessage is graded from the two masks.
                                    if (usErrorBits != 0)
                                    {
                                        strResultType = "a";
                                        sAbnormalData.Success = false;
                                        sAbnormalData.ResultType = "a";
                                        //部位毎の状態判定(1:正常、2:異常、3:未搭載)
                                        foreach (ushort usBit in TransConst.g_dicTermInfoMessage.Keys)
                                        {
                                            // Example: with mount mask 0x0005 and error mask
                                            // 0x0004, a part keyed by bit 0x0004 gets 2, one keyed
                                            // by 0x0001 gets 1, and one keyed by 0x0002 gets 3.
                                            bool bMount = (usMountBits & usBit) != 0;
                                            bError = (usErrorBits & usBit) != 0;
                                            if (bMount)
                                            {
                                                if (bError)
                                                {
                                                    strSubState = "2";
                                                }
                                                else
                                                {
                                                    strSubState = "1";
                                                }
                                            }
                                            else
                                            {
                                                strSubState = "3";
                                                if (bError)
                                                {
                                                    // An error bit on a part that is not fitted is only
                                                    // logged, with the bit in hex; the part still gets
                                                    // 3.
                                                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + " strNodeNo=[" + strNodeNo + "], strDeviceName=[" + strDeviceName + "], errorBit=[0x" + usBit.ToString("X4") + "]");
                                                }
                                            }
                                            // Routes each dictionary key to its part field. A key
                                            // that matches no case changes nothing.
                                            switch (usBit)
                                            {
                                                case TransConst.TERM_INFO_SPEAKER_MIC:
                                                    sAbnormalData.SpeakerMicTrouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_PROGRAM:
                                                    sAbnormalData.ProgramTrouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_CALL_BUTTON1:
                                                    sAbnormalData.CallButton1Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_CALL_BUTTON2:
                                                    sAbnormalData.CallButton2Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_CALL_BUTTON3:
                                                    sAbnormalData.CallButton3Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_RESTORATION_BUTTON1:
                                                    sAbnormalData.RestorationButton1Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_RESTORATION_BUTTON2:
                                                    sAbnormalData.RestorationButton2Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_RESTORATION_BUTTON3:
                                                    sAbnormalData.RestorationButton3Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_OPTION_IN1:
                                                    sAbnormalData.OptionIn1Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_OPTION_IN2:
                                                    sAbnormalData.OptionIn2Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_OPTION_IN3:
                                                    sAbnormalData.OptionIn3Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_OPTION_IN4:
                                                    sAbnormalData.OptionIn4Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_OPTION_IN5:
                                                    sAbnormalData.OptionIn5Trouble = strSubState;
                                                    break;
                                                case TransConst.TERM_INFO_OPTION_IN6:
                                                    sAbnormalData.OptionIn6Trouble = strSubState;
                                                    break;
                                            }
                                        }

                                        //異常部位のメール文言作成
                                        if (sAbnormalData.ProgramTrouble.Equals("2"))
                                        {
                                            // When the program part is abnormal it is named first,
                                            // and the other abnormal parts follow it on their own
                                            // lines.
                                            strMailErr = SSConstLanguage.LanguageData.MailAbnormalPart + SSConstLanguage.LanguageData.MailOpenParentheses + TransConst.g_dicTermInfoMessage[TransConst.TERM_INFO_PROGRAM] + SSConstLanguage.LanguageData.MailCloseParenthesed;
                                        }
                                        // strPartTroubles and usPartBits are parallel arrays:
                                        // index iPart pairs a part's grade with the bit used to
                                        // look up its name. Both must keep the same order when a
                                        // part is added.
                                        string[] strPartTroubles =
                                        {
                                            sAbnormalData.SpeakerMicTrouble,
                                            sAbnormalData.CallButton1Trouble,
                                            sAbnormalData.CallButton2Trouble,
                                            sAbnormalData.CallButton3Trouble,
                                            sAbnormalData.RestorationButton1Trouble,
                                            sAbnormalData.RestorationButton2Trouble,
                                            sAbnormalData.RestorationButton3Trouble,
                                            sAbnormalData.OptionIn1Trouble,
                                            sAbnormalData.OptionIn2Trouble,
                                            sAbnormalData.OptionIn3Trouble,
                                            sAbnormalData.OptionIn4Trouble,
                                            sAbnormalData.OptionIn5Trouble,
                                            sAbnormalData.OptionIn6Trouble
                                        };
                                        ushort[] usPartBits =
                                        {
                                            TransConst.TERM_INFO_SPEAKER_MIC,
                                            TransConst.TERM_INFO_CALL_BUTTON1,
                                            TransConst.TERM_INFO_CALL_BUTTON2,
                                            TransConst.TERM_INFO_CALL_BUTTON3,
                                            TransConst.TERM_INFO_RESTORATION_BUTTON1,
                                            TransConst.TERM_INFO_RESTORATION_BUTTON2,
                                            TransConst.TERM_INFO_RESTORATION_BUTTON3,
                                            TransConst.TERM_INFO_OPTION_IN1,
                                            TransConst.TERM_INFO_OPTION_IN2,
                                            TransConst.TERM_INFO_OPTION_IN3,
                                            TransConst.TERM_INFO_OPTION_IN4,
                                            TransConst.TERM_INFO_OPTION_IN5,
                                            TransConst.TERM_INFO_OPTION_IN6
                                        };
                                        for (int iPart = 0; iPart < strPartTroubles.Length; iPart++)
                                        {
                                            if (strPartTroubles[iPart].Equals("2"))
                                            {
                                                // A line break goes only between entries. When the
                                                // program part is normal, the first abnormal part
                                                // begins the body.
                                                if (!string.IsNullOrEmpty(strMailErr))
                                                {
                                                    strMailErr += Environment.NewLine;
                                                }
                                                strMailErr = strMailErr + SSConstLanguage.LanguageData.MailAbnormalPart + SSConstLanguage.LanguageData.MailOpenParentheses + TransConst.g_dicTermInfoMessage[usPartBits[iPart]] + SSConstLanguage.LanguageData.MailCloseParenthesed;
                                            }
                                        }
                                        // The part loop left strSubState holding the last part's
                                        // grade, so the record's overall state is reset to 2 here.
                                        strSubState = "2";
                                    }
                                    else
                                    {
                                        // No error bits means the station is normal: sub state 1,
                                        // and the two masks are still recorded as error fields.
                                        strSubState = "1";
                                        sAbnormalData.Success = true;
                                    }
                                    bDeviceCheckFlg = true;
                                    bChkEnd = true;
                                }
                            }

                            // A stop request that arrives after a reply has been judged ends the
                            // loop but keeps that verdict. This differs from the check at the top
                            // of the loop, which marks the station not reached.
                            if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus)
                            {
                                break;
                            }

                            // bChkEnd is set on every path that judges a reply, so a judged reply
                            // ends the attempts here.
                            if (!bChkEnd)
                            {
                                continue;
                            }
                            break;
                        }

                        // -2 stops at once, with no further attempts, and counts as not reached.
                        if (-2 == iResultGetData)
                        {
                            bDeviceCheckFlg = false;
                            break;
                        }
                    }
                    // The loop variable equals iCount only when every attempt ran without a break.
                    // Example: iCount 3 and three attempts returning -1 leave iCuntRetry at 3, so
                    // the station is marked not reached.
                    if (iCount <= iCuntRetry)
                    {
                        bDeviceCheckFlg = false;
                    }

                    //通信失敗の場合
                    if (!bDeviceCheckFlg)
                    {
                        // Not reached: this overwrites anything earlier passes set. The error
                        // fields are emptied, and the part fields get empty text rather than 1, 2
                        // or 3.
                        sbAbnormalLine.Clear();
                        sbAbnormalLine.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));
                        strSubState = "2";
                        strResultType = "c";
                        strMasterErr = string.Empty;
                        strMainErr = string.Empty;
                        strMailErr = SSConstLanguage.LanguageData.MailAbnormalPart;
                        // The mail names the communication failure as the abnormal item.
                        strMailErr = strMailErr + SSConstLanguage.LanguageData.MailOpenParentheses + StatusCommon.OverWatchCommunicationFailure + SSConstLanguage.LanguageData.MailCloseParenthesed;
                        sAbnormalData.Success = false;
                        sAbnormalData.ResultType = "c";
                        sAbnormalData.ProgramTrouble = string.Empty;
                        sAbnormalData.SpeakerMicTrouble = string.Empty;
                        sAbnormalData.CallButton1Trouble = string.Empty;
                        sAbnormalData.CallButton2Trouble = string.Empty;
                        sAbnormalData.CallButton3Trouble = string.Empty;
                        sAbnormalData.RestorationButton1Trouble = string.Empty;
                        sAbnormalData.RestorationButton2Trouble = string.Empty;
                        sAbnormalData.RestorationButton3Trouble = string.Empty;
                        sAbnormalData.OptionIn1Trouble = string.Empty;
                        sAbnormalData.OptionIn2Trouble = string.Empty;
                        sAbnormalData.OptionIn3Trouble = string.Empty;
                        sAbnormalData.OptionIn4Trouble = string.Empty;
                        sAbnormalData.OptionIn5Trouble = string.Empty;
                        sAbnormalData.OptionIn6Trouble = string.Empty;
                    }
                }
                else
                {
                    // IP-version mismatch: the station is marked c without any contact.
                    // strSubState and strResultType stay empty, so the record's state and
                    // result-type fields are blank. Unlike the other mail bodies, this one ends
                    // with a line break.
                    sAbnormalData.Success = false;
                    sAbnormalData.ResultType = "c";
                    strMailErr = SSConstLanguage.LanguageData.MailAbnormalPart;
                    strMailErr = strMailErr + SSConstLanguage.LanguageData.MailOpenParentheses + StatusCommon.OverWatchCommunicationFailure + SSConstLanguage.LanguageData.MailCloseParenthesed + Environment.NewLine;
               
                }


                #region 集合体追加
                // The lock serializes, across all station threads, the shared counters, the mail
                // work file and its counter, the result list, the popup flag and the last-station
                // check.
                lock (m_lockAddTroubleDataObject)
                {
                    // The watch result turns abnormal with the first abnormal terminal (header of the mails).
                    if (!sAbnormalData.Success) SupervisionFlg.blnTroubleOverWatchResult = false;
                    //異常処理が存在した場合は、メールを作成する。
                    if (!sAbnormalData.Success && this.g_sTroubleOverwatchThreadData.bMailSend)
                    {

                        // Each abnormal station writes its entry to the work file named by
                        // CreateMailWorkFileName(false).
                        string strMailWorkFileName = SSCommon.CreateMailWorkFileName(false); // 異常監視WORKメールファイル
                        SSCommon.CreateMailAbnormalMsg(strMailWorkFileName, strNodeNo, strDeviceName, strLocation, strMailErr);
                        // Mail goes out once per iMailJoinCountTrouble abnormal stations. Example:
                        // with 5, the first four only write their entries; the fifth builds the
                        // mail from the work file, starts the send, resets the counter to 0 and
                        // deletes the file.
                        m_SendTroubleMailCount++;
                        if (m_SendTroubleMailCount >= MainDataList.SupervisionReadOnly.iMailJoinCountTrouble)
                        {
                            SMTPCommon SMTP = new SMTPCommon(this.g_sTroubleOverwatchThreadData);
                            // The header carries the watch start time and
                            // blnTroubleOverWatchResult, which is already false here because this
                            // station is abnormal.
                            string strMsg = SSCommon.CreateMailHeaderMsg(false, SSCommon.GetMailDateTimeString(SupervisionFlg.TroubleWatchStartDateTime), SupervisionFlg.blnTroubleOverWatchResult);
                            strMsg += SSCommon.StreamFileRead(strMailWorkFileName); 
                            //異常メール送信
                            object[] objArguments = { false, strMsg, SSConstLanguage.LanguageData.MailSendTitleTroubleAbnormal };
                            // The mail is sent on a separate thread. strMsg has been read before
                            // the file is deleted below, so the deletion does not affect the send.
                            m_ThreadMailTrouble = new Thread(SMTP.ResultMailSendThread);
                            //スレッドメール開始
                            m_ThreadMailTrouble.Start(objArguments);
                            m_SendTroubleMailCount = 0;
                            if (File.Exists(strMailWorkFileName))
                            {
                                // 異常メールファイルが存在する場合は削除する。
                                File.Delete(strMailWorkFileName);
                            }
                            // The event is signalled only when a mail-send error message is
                            // pending and its handle exists. A failed SetEvent is logged with the
                            // Win32 error code.
                            if (!string.IsNullOrEmpty(SSCommon.g_strMailSendErrMessageBox) && IntPtr.Zero != SSCommon.g_hExceptionMsgEvent)
                            {
                                if (!SSCommon.SetEvent(SSCommon.g_hExceptionMsgEvent)) // 異常監視イベントを送信(異常監視メールのエラー表示中に異常終了にされるために通常終了でに状態を変更する)
                                {
                                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                                }
                            }

                        }
                    }
                    // Decides whether this station signals the popup start event below.
                    bool blnMessageBoxShow = false;
                    // 異常端末数加算処理
                    lock (m_lockAddTroubleDataObject)
                    {
                        // Locking the same object again on the same thread does not block, because
                        // C# locks are re-entrant. Every station's result, normal ones included,
                        // is stored once per terminal number; for a duplicate number the first
                        // entry stays.
                        if (!MainDataList.TroubleAbnormalList.ContainsKey(sAbnormalData.TerminalNumber))
                        {
                            MainDataList.TroubleAbnormalList.Add(sAbnormalData.TerminalNumber, sAbnormalData);
                        }
                    }
                    // The count is raised inside the lock, so the comparison with
                    // TroubleWatchAllCount further down sees every earlier station's increment.
                    SupervisionFlg.TroubleWatchFinishCount++;
                    bFinishCounted = true;
                    if (!sAbnormalData.Success)
                    {
                        // In the background every abnormal station requests the popup. In the
                        // foreground a station requests it only when popups are enabled and none
                        // is pending, and it sets PopupMsgTrouble to hold that slot.
                        if (SupervisionFlg.Background)
                        {
                            //minimized
                            strTroubleAbnormalNode = strDeviceName;
                            blnMessageBoxShow = true;
                        }
                        else
                        {
                            if (this.g_sTroubleOverwatchThreadData.bPopupShow && !SupervisionFlg.PopupMsgTrouble)
                            {
                                strTroubleAbnormalNode = strDeviceName;
                                SupervisionFlg.PopupMsgTrouble = true;
                                blnMessageBoxShow = true;
                            }
                        }
                        // Counts abnormal stations of every kind: refused, part abnormal and not
                        // reached.
                        SupervisionFlg.TroubleAbnormalTermCount++;
                    }
                    if (blnMessageBoxShow)
                    {
                        //バックグラウンドのポップアップ表示、イベント送信

                        if (!SSCommon.SetEvent(SSCommon.g_hTroubleMsgStartEvent))
                        {
                            // Releasing PopupMsgTrouble when the event could not be set lets a
                            // later abnormal station try again.
                            SupervisionFlg.PopupMsgTrouble = false;
                            SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hTroubleMsgStartEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                        }
                    }
                    //*************送受信記録保存処理****************
                    
                    sbAbnormalLine.Append("&&&");
                    // The record's fields in order, joined by &&&: time, monitoring type, node
                    // number, name, location, device type, IP address, state, the two error
                    // fields, and result type.
                    sbAbnormalLine.Append(strLogState);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strNodeNo);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strDeviceName);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strLocation);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strDeviceType);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(sAbnormalData.IPAddress);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strSubState);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strMasterErr);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strMainErr);
                    sbAbnormalLine.Append("&&&");
                    sbAbnormalLine.Append(strResultType);
                    //ログファイルパス作成処理
                    strAppLog = SSCommon.CreateTroubleOverWatchRecordFileName(DateTime.Now);
                    Logger.Instance.log(strAppLog, sbAbnormalLine.ToString());
                    
                    // Not the last station. On a stop request it signals the end event; otherwise,
                    // while the watch has not ended and the form is in the foreground, it signals
                    // the display event.
                    if (SupervisionFlg.TroubleWatchFinishCount < SupervisionFlg.TroubleWatchAllCount)//異常監視端末件数以下の場合
                    {
                        if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus)
                        {
                            //EVENT終了通知
                            if (IntPtr.Zero != SSCommon.g_hTroubleMsgEndEvent)
                            {
                                if (!SSCommon.SetEvent(SSCommon.g_hTroubleMsgEndEvent))
                                {
                                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hTroubleMsgEndEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                                }
                            }
                        }
                        else
                        {
                            if (SupervisionFlg.THREAD_STATUS.END != SupervisionFlg.TroubleThreadStatus)
                            {
                                if (!SupervisionFlg.Background)
                                {
                                    if (IntPtr.Zero != SSCommon.g_hTroubleMsgDispStaEvent)
                                    {
                                        if (!SSCommon.SetEvent(SSCommon.g_hTroubleMsgDispStaEvent))
                                        {
                                            SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hTroubleMsgDispStaEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                                        }
                                    }
                                }
                            }
                            
                        }
                    }
                    else
                    {
                        // The station whose increment brought the count to TroubleWatchAllCount
                        // sends the end-of-watch mail and signals the end event.
                        SendWatchEndMail(false);
                        //EVENT終了通知
                        if (IntPtr.Zero != SSCommon.g_hTroubleMsgEndEvent)
                        {
                            if (!SSCommon.SetEvent(SSCommon.g_hTroubleMsgEndEvent))
                            {
                                SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hTroubleMsgEndEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
                            }
                        }
                    }


                }
                #endregion

            }
            catch (Exception ex)
            {
                // The finish count is raised here too, once and under the stations' lock, so a
                // station that threw still counts toward the total and, as the last one, still
                // ends the watch.
                lock (m_lockAddTroubleDataObject)
                {
                    // The station is counted here only if the normal path has not already counted
                    // it. If that brings the count to the total, it ends the watch as the last
                    // station would, without checking SetEvent's result.
                    if (!bFinishCounted && ++SupervisionFlg.TroubleWatchFinishCount >= SupervisionFlg.TroubleWatchAllCount)
                    {
                        SendWatchEndMail(false);
                        SSCommon.SetEvent(SSCommon.g_hTroubleMsgEndEvent);
                    }
                }
                // The exception is logged and shown to the user. The station's result is not
                // stored or written as a record.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(ex.Message);
            }
            finally
            {
                lock (m_lockAddTroubleDataObject)
                {
                    // Runs on every exit, including the early return at the top, so the thread
                    // count falls once per started station thread.
                    SupervisionFlg.TroubleWatchThreadCount--;
                }
            }
        }

        /// <summary>
        /// Starts the automatic line watch and trouble watch threads, each only when its configured
        /// watch type is fixed-time or cycle, and only while bStopAbnormalOverWatchBtn is set.
        /// Otherwise nothing is started.
        /// </summary>
        public void AutomaticWatch()
        {
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START LineWatchType:TroubleWatchType=[" + MainDataList.ConfigData.LineWatchType + ":" + MainDataList.ConfigData.TroubleWatchType + "]");
                if (SupervisionFlg.bStopAbnormalOverWatchBtn)
                {
                    //回線監視を行うかのパラメータチェック
                    if (((int)SSCommon.WatchType.FixedTimeWach == MainDataList.ConfigData.LineWatchType) || ((int)SSCommon.WatchType.CycleWatch == MainDataList.ConfigData.LineWatchType))
                    {
                        // Background threads do not keep the process alive when it exits. The
                        // field is cleared right after Start, so it holds no reference to the
                        // running thread.
                        m_ThreadLineAutomatic = new Thread(new ThreadStart(LineAutomaticTread));
                        m_ThreadLineAutomatic.IsBackground = true;
                        m_ThreadLineAutomatic.Start();
                        m_ThreadLineAutomatic = null;
                    }
                    //故障監視を行うかのパラメータチェック
                    if (((int)SSCommon.WatchType.FixedTimeWach == MainDataList.ConfigData.TroubleWatchType) || ((int)SSCommon.WatchType.CycleWatch == MainDataList.ConfigData.TroubleWatchType))
                    {
                        // Started and released in the same way as the line watch thread.
                        m_ThreadTroubleAutomatic = new Thread(new ThreadStart(TroubleAutomaticThread));
                        m_ThreadTroubleAutomatic.IsBackground = true;
                        m_ThreadTroubleAutomatic.Start();
                        m_ThreadTroubleAutomatic = null;
                    }
                }
                // The finally block still logs END after this return, and also after an exception.
                return;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception:Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(ex.Message);
            }
            finally
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        #endregion
    }
}
