/*
 * Builds binary request messages for two message types, sends one to a terminal over TCP and turns
 * the reply into a string array. CreateWarningConfMsg and CreateBreakdownConfirmResultMsg get
 * their header from CreateRequestHeader, which appends fields through ByteChange and
 * ByteChangeString: a type code, a Base64 ID and password, reserved bytes and a function byte.
 * ConfirmTcpTroubleAbnormal connects to the port that the message type selects and writes that
 * message. It then reads until ReplyLength says the reply is complete and hands the buffer to
 * ConversionReceiveMsg, which joins fields with "&&&" and splits them into an array. The static
 * helpers decode big-endian integers, ports and addresses, and ByteChange and ByteChangeString
 * share the field m_ByteJoinMessage, so header building on one instance must not overlap.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Transmissions
{
    /// <summary>
    /// Networkの共通処理クラス
    /// </summary>
    public class NetworkCommon
    {
        #region 共通処理

        /// <summary>
        /// フィールド機器作業状況取得要求確認応答
        /// </summary>
        /// <param name="strIpaddress"></param>
        /// <param name="bytSend"></param>
        /// <param name="messageType"></param>
        /// <param name="strMessage"></param>
        /// <param name="iRetryCnt"></param>
        /// <returns></returns>
        public int ConfirmTcpTroubleAbnormal(string strIpaddress, byte[] bytSend, TransConst.MessageType messageType, ref string[] strMessage, int iRetryCnt)
        {
            // The result starts as success, so paths that end without an error case report 0, such
            // as cancellation or a terminal that closes without replying.
            int returnCode = (int)FAULT_ABNORMAL_RESULT.RESULT_SUCCESS;

            // An empty message is refused before any socket is made, and strMessage is not touched
            // on this path.
            if (bytSend.Length == 0)
            {
                returnCode = (int)FAULT_ABNORMAL_RESULT.RESULT_FAILD;
                return returnCode;
            }

            // When the global cancel flag is set, the method returns success without connecting,
            // and strMessage keeps whatever the caller passed in.
            if (SSCommon.g_isProcessCancel)
            {
                return returnCode;
            }

            TcpClient objClient = null;
            NetworkStream objStream = null;
            // ConversionReceiveMsg fills this with the reply type, result code and item count. It
            // stays all-null if no reply is parsed, and the finally block logs it either way.
            string[] ExecResult = new string[3];
            // Declared outside the try so the finally log can show the port; it stays 0 when the
            // message type selects no port.
            int iTCPPortNumber = 0;
            try
            {
                //通信オブジェクト作成
                if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    //IPv6
                    objClient = new TcpClient(AddressFamily.InterNetworkV6);
                }
                else
                {
                    //IPv4
                    objClient = new TcpClient();
                }

                //送信タイムアウト
                objClient.SendTimeout = MainDataList.SupervisionReadOnly.iTcpSendTimeout;
                //受信タイムアウト
                objClient.ReceiveTimeout = MainDataList.SupervisionReadOnly.iTcpReceiveTimeout;
                //接続タイムアウト
                int tcpConnectTimeout = MainDataList.SupervisionReadOnly.iTcpConnectTimeout;

                // Only these two message types have a port, each read from its own configured
                // setting.
                if(messageType == TransConst.MessageType.WarningConfirm)
                {
                    //SS
                    iTCPPortNumber = MainDataList.SupervisionReadOnly.iTCPPortNumber_SS;
                }
                else if(messageType == TransConst.MessageType.BreakdownConfirmResult)
                {
                    //SV
                    iTCPPortNumber = MainDataList.SupervisionReadOnly.iTCPPortNumber_SV;
                }
                else
                {
                    // Any other type is logged and fails with -1 before a connection is tried; the
                    // finally block still runs and writes its result log.
                    SSCommon.WriteLog("Error::NetworkCommon::" + MethodBase.GetCurrentMethod().Name
                        + "::messageType=[" + messageType
                        + "] Nothing iTCPPortNumber=["+ iTCPPortNumber +"] ");
                    returnCode = (int)FAULT_ABNORMAL_RESULT.RESULT_FAILD;
                    return returnCode;
                }

                //通信開始
                var iaResult = objClient.BeginConnect(IPAddress.Parse(strIpaddress), iTCPPortNumber, null, null);

                //通信待ち
                if (!iaResult.CompletedSynchronously)
                {
                    // Waits at most tcpConnectTimeout milliseconds for the connect. On expiry the
                    // client is closed and nulled here so the finally block skips it, and the
                    // TimeoutException thrown below is mapped to -2 by its own catch.
                    if (!iaResult.AsyncWaitHandle.WaitOne(tcpConnectTimeout, false))
                    {
                        try
                        {
                            objClient.Close();
                            objClient = null;
                        }
                        catch (Exception e)
                        {
                            // A failure from Close is rethrown, which skips the timeout log and
                            // the TimeoutException, so that case ends in the general catch with
                            // -1.
                            throw;
                        }
                        SSCommon.WriteLog("Commu::Error::NetworkCommon::" + MethodBase.GetCurrentMethod().Name
                             + "::TimeOut::strIpaddress:TCPPortNumber=["
                                 + strIpaddress + ":" + iTCPPortNumber
                             + "] tcpConnectTimeout=["
                                 + SSCommon.TryParseString(tcpConnectTimeout) + "]");
                        throw new TimeoutException();
                    }
                }
                else
                {
                    //接続が成立していれば何もしない
                    SSCommon.WriteLog("Commu::Error::NetworkCommon::" + MethodBase.GetCurrentMethod().Name
                         + "::strIpaddress:TCPPortNumber=["
                             + strIpaddress + ":" + iTCPPortNumber
                         + "] tcpConnectTimeout=["
                             + SSCommon.TryParseString(tcpConnectTimeout)
                         + "] iaResult.CompletedSynchronously=true");
                }
                // EndConnect finishes the connection and rethrows any connect error, such as a
                // refused connection, which the general catch turns into -1.
                objClient.EndConnect(iaResult);

                //データ送受信
                objStream = objClient.GetStream();

                // SendMsgDebug shows the type code and ID, masks the password, and never throws,
                // so logging cannot stop the send.
                SSCommon.WriteLog("Commu::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" +
                           "Send  String::" +
                           "IP:Port:RetryCnt=[" + strIpaddress + ":" + iTCPPortNumber + ":" + iRetryCnt + "] " +
                           SendMsgDebug(bytSend));

                //送信
                objStream.Write(bytSend, 0, bytSend.Length);
                objStream.Flush();

                //受信
                byte[] bytRecv = new byte[20000];
                // The reply may come in several TCP segments, so reads go on into the 20000-byte
                // buffer until the length that ReplyLength reads from its header has arrived or
                // the terminal closes. The parser sees the reply followed by zeros.
                int iRecvLen = 0;
                int iReadLen;
                // ReplyLength is checked again after every read, because the expected length grows
                // as header bytes arrive. For example, a 010E reply with flag 01 needs 8, then 9,
                // then 11 bytes before its address count fixes the full length. A Read returning 0
                // (peer closed, or no room left in the buffer) ends the loop, so replies longer
                // than 20000 bytes are cut.
                while (iRecvLen < ReplyLength(bytRecv, iRecvLen)
                    && (iReadLen = objStream.Read(bytRecv, iRecvLen, bytRecv.Length - iRecvLen)) > 0)
                {
                    iRecvLen += iReadLen;
                }
                // A terminal that closes without a reply leaves the message untouched, which the
                // caller treats as no answer.
                if (iRecvLen != 0)
                {
                    // The whole 20000-byte buffer is passed, not just iRecvLen bytes, so offsets
                    // the parser reads beyond the reply see zeros. ExecResult is filled as a side
                    // effect.
                    strMessage = ConversionReceiveMsg(bytRecv, messageType, "TCP", ref ExecResult);
                    if (strMessage.Length == 0)
                    {
                        returnCode = (int)FAULT_ABNORMAL_RESULT.RESULT_FAILD;
                    }

                    // "OUT" at index 1 is what ConversionReceiveMsg appends for a breakdown reply
                    // whose first byte is 00. A one-element array, as returned for a failing
                    // result code, passes both checks and leaves the return code at success, with
                    // the code text in element 0.
                    if(strMessage.Length > 1 && strMessage[1].Equals("OUT"))
                    {
                        //取得できない(IM未起動)の場合
                        returnCode = (int)FAULT_ABNORMAL_RESULT.RESULT_FAILD;
                    }
                }
            }
            catch (TimeoutException e)
            {
                // Only the connect wait throws TimeoutException here. Send and receive timeouts
                // from the socket options surface as other exceptions and give -1.
                returnCode = (int)FAULT_ABNORMAL_RESULT.RESULT_TCP_UNCONNECTED;
            }
            catch (Exception e)
            {
                // Every other exception gives -1 after being logged with its stack. Examples are
                // unparsable IP text in IPAddress.Parse, a refused connection, socket errors and
                // parse errors rethrown by ConversionReceiveMsg.
                SSCommon.WriteLog("Commu::Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name +"::"+ e);
                returnCode = (int)FAULT_ABNORMAL_RESULT.RESULT_FAILD;
            }
            finally
            {
                // Runs on every path once the try has started, including the unknown-type return,
                // so each attempt leaves one result line with IP, port and retry count.
                SSCommon.WriteLog(strMessage, "Commu::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" +
                           "ResultString::" +
                           "IP:Port:RetryCnt=[" + strIpaddress + ":" + iTCPPortNumber + ":" + iRetryCnt + "] ",
                           ExecResult);

                //ソケットクローズ
                if (objStream != null)
                {
                    // The stream is closed before the client that owns its socket, and both are
                    // nulled.
                    objStream.Close();
                    objStream = null;
                }
                if (objClient != null)
                {
                    objClient.Close();
                    objClient = null;
                }
            }

            return returnCode;
        }
        /// <summary>
        /// Return codes of ConfirmTcpTroubleAbnormal. 0 means the exchange ran or cancellation
        /// skipped it. -1 covers an empty message, an unknown type, any exception, an empty parse
        /// or an OUT reply. -2 means the connect wait timed out.
        /// </summary>
        public enum FAULT_ABNORMAL_RESULT
        {
            RESULT_SUCCESS          = 0, //正常
            RESULT_FAILD            = -1, //異常
            RESULT_TCP_UNCONNECTED  = -2  //TCP未接続
        }
        #endregion

        #region フィールド機器作業状況取得要求
        /// <summary>
        /// フィールド機器作業状況取得要求電文
        /// </summary>
        /// <param name="tstrTerMsg">子機情報の識別番号</param>
        /// <returns></returns>
        public byte[] CreateWarningConfMsg(string tstrTerMsg)
        {
            // The warning-confirm request is just the header from CreateRequestHeader, with ID and
            // password taken from the terminal entry keyed by tstrTerMsg. Exceptions reach the
            // caller.
            byte[] ByteDate = new byte[0];
            try
            {
                //ヘッダ部作成
                ByteDate = CreateRequestHeader(tstrTerMsg, TransConst.MESSAGETYPE_WARNING_CONFIRM);
            }
            catch (Exception e)
            {
                throw;
            }
            return ByteDate;
        }
        #endregion

        #region 監視端末操作連携要求
        /// <summary>
        /// 監視端末操作連携要求電文
        /// </summary>
        /// <param name="tstrNum">子機情報の識別番号</param>
        /// <returns></returns>
        public byte[] CreateBreakdownConfirmResultMsg(string tstrNum)
        {
            // For this type, CreateRequestHeader takes ID and password from the read-only
            // supervision settings, so tstrNum does not select the credentials.
            byte[] ByteDate = new byte[0];
            try
            {
                //ヘッダ部作成
                ByteDate = CreateRequestHeader(tstrNum, TransConst.MESSAGETYPE_BREAKDOWN_CONFIRM_RESULT);
            }
            catch (Exception e)
            {
                throw;
            }
            return ByteDate;
        }
        #endregion

        #region バイト変換設定
        /// <summary>
        /// 指定した長さの数字をHEXを用いてByteに変換、送信メッセージに統合する
        /// </summary>
        /// <param name="iSize">送信メッセージに追加するByte配列の長さ</param>
        /// <param name="iStep">文字列<-byteの変換時のStep</param>
        /// <param name="strChangeData">Byte配列に変換するデータ</param>
        /// <param name="byteSendMessage">送信したメッセージ</param>
        private void ByteChange(int iSize, int iStep, string strChangeData, ref byte[] byteSendMessage)
        {
            // Turns a hex string into exactly iSize bytes and appends them to byteSendMessage.
            // m_ByteJoinMessage is replaced on each call, so JoinMessage afterwards shows only the
            // last segment.
            try
            {
                //parameter配列のリセット
                m_ByteJoinMessage = new byte[iSize];
                //バイト配列にコピー
                int i = 0;
                UTF8Encoding utf8 = new System.Text.UTF8Encoding();
                //SJIS文字列をUTF8文字列に変換
                strChangeData = utf8.GetString(utf8.GetBytes(strChangeData));
                // Each pair of hex characters becomes one byte, for example "000e" becomes 00 0E.
                // More than 2×iSize characters, or an odd count, makes the index or Substring
                // throw; bytes without characters stay 00.
                for (int j = 0; i < strChangeData.Length; i += iStep, j++)
                {
                    // With iStep 2, each Substring takes the next two characters. Convert.ToByte
                    // with base 16 accepts either letter case and throws FormatException on other
                    // characters.
                    m_ByteJoinMessage[j] = Convert.ToByte(strChangeData.Substring(i, 2), 16);
                }

                //受信メッセージに追加
                byteSendMessage = byteSendMessage.Concat(m_ByteJoinMessage).ToArray();
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// 指定した長さの文字列をSJIS、控除0(0x00)をUTF-8を用いてByteに変換、送信メッセージに統合する
        /// </summary>
        /// <param name="iSize">送信メッセージに追加するByte配列の長さ</param>
        /// <param name="strValue">Byte配列に変換するデータ</param>
        /// <param name="bytSendMessage">送信したメッセージ</param>
        private void ByteChangeString(int iSize, string strValue, ref byte[] bytSendMessage)
        {
            // Encodes strValue with the file-format encoding, pads it with zero bytes to exactly
            // iSize, and appends it to bytSendMessage.
            try
            {
                //parameter配列のリセット
                m_ByteJoinMessage = new byte[iSize];
                // The encoded byte count, not the character count, must fit iSize, because
                // BytePadding fails when the bytes exceed it. An empty string gives iSize zero
                // bytes.
                m_ByteJoinMessage = SSCommon.g_FileFormatEncoding.GetBytes(strValue.ToCharArray());
                //端数はパディングする
                BytePadding(iSize, ref m_ByteJoinMessage);

                //受信メッセージに追加
                bytSendMessage = bytSendMessage.Concat(m_ByteJoinMessage).ToArray();
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// 指定した長さの文字列の余りを追加する。
        /// </summary>
        /// <param name="iSize">送信メッセージに追加するByte配列の長さ</param>
        /// <param name="byteJoinPadding">文字列を変換したByte配列</param>
        private void BytePadding(int iSize, ref byte[] byteJoinPadding)
        {
            try
            {
                // Appends iSize minus the current length in zero bytes, so 5 bytes with iSize 8
                // gain 3 zeros. An exact fit adds none. A longer input makes the array size
                // negative, so the allocation throws OverflowException, which is rethrown.
                byte[] byteJoinCutting;

                //余分な文字を掘る為の配列
                byteJoinCutting = new byte[iSize - byteJoinPadding.Count()];
                //受信メッセージに追加
                byteJoinPadding = byteJoinPadding.Concat(byteJoinCutting).ToArray();
            }
            catch (Exception e)
            {
                throw;
            }
        }
        #endregion

        #region 電文作成
        /// <summary>
        /// 要求電文のヘッダ部を作成する
        /// </summary>
        /// <param name="tstrNum">参照先の情報配列位置</param>
        /// <returns></returns>
        private byte[] CreateRequestHeader(string tstrNum, string tstrMsgType)
        {
            // Layout, in order: the type code as MESSAGETYPE_BYTESIZE bytes parsed from its hex
            // text, the Base64 ID padded to ID_BYTESIZE, the Base64 password padded to
            // PASS_BYTESIZE, 3 zero reserved bytes and one function byte. Base64 takes 4
            // characters per started 3 input bytes, so an ID or password too long for its field
            // makes ByteChangeString throw.
            byte[] byteResult = new byte[0];
            try
            {
                string ID = string.Empty;
                string PASS = string.Empty;
                // Breakdown messages use the fixed trouble ID and password from the read-only
                // settings. Every other type looks up the terminal by tstrNum and reads its
                // BI_ADMIN_ID and BI_ADMIN_PASS entries.
                if (tstrMsgType.Equals(TransConst.MESSAGETYPE_BREAKDOWN_CONFIRM_RESULT))
                {
                    ID = MainDataList.SupervisionReadOnly.strTroubleID;
                    PASS = MainDataList.SupervisionReadOnly.strTroublePass;
                }
                else
                {
                    TerminalDataList terminalDataList = MainDataList.TerminalList[tstrNum];
                    ID = terminalDataList.TerminalData["BI_ADMIN_ID"];
                    PASS = terminalDataList.TerminalData["BI_ADMIN_PASS"];
                }

                //電文種別の追加
                ByteChange(TransConst.MESSAGETYPE_BYTESIZE, 2, tstrMsgType, ref byteResult);
                //MDSID(ID)
                ByteChangeString(TransConst.ID_BYTESIZE, SSCommon.Base64Encode(ID), ref byteResult);
                //MDSPW(パスワード)
                ByteChangeString(TransConst.PASS_BYTESIZE, SSCommon.Base64Encode(PASS), ref byteResult);

                //予約
                string strRyaku = "";
                // An empty string padded to 3 bytes yields the three zero reserved bytes.
                ByteChangeString(3, strRyaku, ref byteResult);
                //機能種別
                switch (tstrMsgType)
                {
                    // Both known types use function byte 5E.
                    case TransConst.MESSAGETYPE_WARNING_CONFIRM:
                        strRyaku = "5E";
                        break;
                    case TransConst.MESSAGETYPE_BREAKDOWN_CONFIRM_RESULT:
                        strRyaku = "5E";
                        break;
                    default:
                        SSCommon.WriteLog("Error::NetworkCommon::" + MethodBase.GetCurrentMethod().Name
                            + "::tstrMsgType=[" + tstrMsgType + "] NoMsgSize");
                        break;
                }
                // For an unknown type strRyaku stays empty, so the function-type byte is left at
                // 00 and the header keeps its length.
                ByteChange(1, 2, strRyaku, ref byteResult);
            }
            catch (Exception e)
            {
                // Errors are logged with their stack and rethrown, so the Create methods and their
                // callers see them.
                SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
            return byteResult;
        }
        #endregion

        #region データの変換
        /// <summary>
        /// Length of the whole reply, read from the part received so far
        /// </summary>
        /// <param name="bytRecv">receive buffer</param>
        /// <param name="iRecvLen">bytes received so far</param>
        /// <returns>reply length</returns>
        private static int ReplyLength(byte[] bytRecv, int iRecvLen)
        {
            // Header: type(2) result code(2) item count(4). Only a 010E or 0118 reply with result
            // 0000 has a body, in the layout ConversionReceiveMsg reads: 010E a flag byte and, for
            // flag 01, a 2-byte count of 16-byte addresses; 0118 texts of 64, 44 and 44 bytes and
            // two 2-byte counts.
            if (iRecvLen < 8 || bytRecv[0] != 0x01 || bytRecv[2] != 0 || bytRecv[3] != 0)
            {
                // Until 8 bytes are in, or for any reply that is not 01xx with result 0000, the
                // 8-byte header is the whole expected reply.
                return 8;
            }
            if (bytRecv[1] == 0x18)
            {
                // 164 is the fixed 0118 size: an 8-byte header, 64 + 44 + 44 text bytes, and two
                // 2-byte counts.
                return 164;
            }
            if (bytRecv[1] != 0x0E)
            {
                return 8;
            }
            // With a flag other than 01, the body is just the flag byte, so the reply ends at 9
            // bytes.
            if (iRecvLen < 9 || bytRecv[8] != 0x01)
            {
                return 9;
            }
            if (iRecvLen < 11)
            {
                return 11;
            }
            // The count is big-endian in bytes 9 and 10. For example, 00 03 gives 11 + 3 ×
            // IPADRESS_BYTESIZE, which is 59 for 16-byte addresses.
            return 11 + TransConst.IPADRESS_BYTESIZE * (bytRecv[9] << 8 | bytRecv[10]);
        }

        /// <summary>
        /// コネクションサーバからの受信データを変換する
        /// </summary>
        /// <param name="byteMsg">変換用byte配列</param>
        /// <param name="msgSendType">変換するデータの送信電文種別</param>
        /// <param name="protocol_Type">TCP/UDP情報</param>
        /// <param name="ExecResult">実行結果</param>
        /// <returns>結果</returns>
        public string[] ConversionReceiveMsg(byte[] byteMsg, TransConst.MessageType msgSendType, string protocol_Type, ref string[] ExecResult)
        {
            // Fields are appended to a "&&&"-joined string and split at the end. On the normal
            // path element 0 is the reply type, and the later elements depend on the sent message
            // type.
            string stringResult = string.Empty;
            string[] splitChar = {"&&&"};
            string[] returnCode = new string[0];
            try
            {
                //応答結果
                string[] tmpString = BitConverter.ToString(byteMsg).Split('-');
                string tcpMsgType = tmpString[0] + tmpString[1];
                ExecResult[0] = tcpMsgType;
                stringResult = tcpMsgType;

                string returnResult = string.Empty;
                //実行結果コード
                if (protocol_Type.Equals("TCP"))
                {
                    // Bytes 2 and 3 as hex text, for example 00 00 → "0000", are compared with the
                    // result constants. ExecResult[2] is the 4-byte big-endian count at offset 4,
                    // written in decimal.
                    returnResult = tmpString[2] + tmpString[3];
                    ExecResult[1] = returnResult;
                    //総項目数
                    ExecResult[2] = StrIntChangeByte(4, byteMsg);
                    //実行結果コードが正常（0000）で無い場合,戻り値配列作成してexit.
                    if (!returnResult.Equals(TransConst.EXEC_RESULT_SUCCESS))
                    {
                        // For a non-success code the method returns a one-element array holding
                        // the code, and EXEC_FAULT_CONFIRM_CANNOTDO is reported as
                        // EXEC_INEQUALITY_IDPW. Unknown codes are only logged, and parsing
                        // continues as if the result were success.
                        returnCode = new string[1];

                        //結果コードの差異を作成する
                        switch (returnResult)
                        {
                            case TransConst.EXEC_RESULT_FAILURE:
                                returnCode[0] = TransConst.EXEC_RESULT_FAILURE;
                                return returnCode;
                            case TransConst.EXEC_INEQUALITY_IDPW:
                            case TransConst.EXEC_FAULT_CONFIRM_CANNOTDO:
                                returnCode[0] = TransConst.EXEC_INEQUALITY_IDPW;
                                return returnCode;

                            default:
                                SSCommon.WriteLog("Error::NetworkCommon::" + MethodBase.GetCurrentMethod().Name
                                    + "::ExecResult=[" + ExecResult[0] + ":" + ExecResult[1] + "]");
                                break;
                        }
                    }
                }

                //通信種別
                switch (msgSendType)
                {
                    case TransConst.MessageType.WarningConfirm:
                        if (tcpMsgType.Equals(TransConst.MESSAGETYPE_RESPONSE_WARNING_CONFIRM))
                        {
                            // Byte 8 is the flag. For 01, bytes 9 and 10 give the address count,
                            // for example "00","02" → 2. The count becomes element 1, followed by
                            // one element per address.
                            if (tmpString[8].Equals("01"))
                            {
                                // 待ち受けポート番号
                                int iWait_Port = SSCommon.TryParseInt32(StringChangePort(2, 9, tmpString));
                                stringResult = stringResult + "&&&" + StringChangePort(2, 9, tmpString);
                                if (iWait_Port > 0)
                                {
                                    int iWaitAdd = 0;
                                    for (int i = 0; i < iWait_Port; i++)
                                    {
                                        // Address i starts at offset 11 + i × IPADRESS_BYTESIZE.
                                        // In IPv4 mode only the first 4 bytes of each slot are
                                        // read, as dotted decimal; in any other mode the whole
                                        // slot is read as hex.
                                        iWaitAdd = 11 + i * TransConst.IPADRESS_BYTESIZE;
                                        if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                                        {
                                            // IPv4
                                            stringResult = stringResult + "&&&" + StringChangeIP(4, iWaitAdd, byteMsg);
                                        }
                                        else
                                        {
                                            // IPv6
                                            stringResult = stringResult + "&&&" + StringChangeIPv6(TransConst.IPADRESS_BYTESIZE, iWaitAdd, tmpString);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A flag other than 01 yields element 1 "00" and no addresses.
                                stringResult = stringResult + "&&&" + "00";
                            }
                        }
                        else
                        {
                            //固定値
                            stringResult = stringResult + "&&&";
                        }

                        break;
                    // A breakdown reply of another type whose first byte is 00 gets "OUT" as
                    // element 1, which the caller treats as failure. Any other type yields just
                    // [type].
                    case TransConst.MessageType.BreakdownConfirmResult:
                        if (tcpMsgType.Equals(TransConst.MESSAGETYPE_RESPONSE_BREAKDOWN_CONFIRM_RESULT))
                        {
                            // Texts at offsets 8, 72 and 116, of lengths 64, 44 and 44, are
                            // decoded with the file encoding and have their zero padding removed.
                            // Then come signed 16-bit counts at offsets 160 and 162.
                            stringResult = stringResult + "&&&" + SSCommon.g_FileFormatEncoding.GetString(byteMsg, 8, 64).Replace("\0", "");
                            stringResult = stringResult + "&&&" + SSCommon.g_FileFormatEncoding.GetString(byteMsg, 72, 44).Replace("\0", "");
                            stringResult = stringResult + "&&&" + SSCommon.g_FileFormatEncoding.GetString(byteMsg, 116, 44).Replace("\0", "");

                            //端末数
                            stringResult = stringResult + "&&&" + StrShortChangeByte(160, byteMsg);
                            //機器数
                            stringResult = stringResult + "&&&" + StrShortChangeByte(162, byteMsg);
                        }
                        else if (tmpString[0].Equals("00"))
                        {
                            //SVエラー通知の場合、使用が不可能と判断して固定値を設定する
                            stringResult = stringResult + "&&&" + "OUT";
                        }

                        break;
                    default:
                        SSCommon.WriteLog("Error::NetworkCommon::" + MethodBase.GetCurrentMethod().Name
                            + "::msgSendType=[" + msgSendType + "] Nothing");
                        break;
                }
                // StringSplitOptions.None keeps empty fields, so empty texts and a trailing
                // separator still take their array positions.
                returnCode = stringResult.Split(splitChar, StringSplitOptions.None);
            }
            catch (Exception e)
            {
                throw;
            }

            return returnCode;
        }
        #endregion

        #region IP変換処理
        /// <summary>
        /// IPの末尾4文字を 並べて xxx.xxx.xxx.xxx にして返す
        /// </summary>
        /// <param name="iSize">参照する要素数</param>
        /// <param name="iStep">開始地点</param>
        /// <param name="byteChangeDate">変換対象</param>
        /// <returns></returns>
        public static string StringChangeIP(int iSize, int iStep, byte[] byteChangeDate)
        {
            string returnIP = "";
            for (int i = 0; i < iSize; i++)
            {
                returnIP += SSCommon.TryParseString(byteChangeDate[iStep++]);

                if (i < iSize - 1)
                {
                    returnIP += ".";
                }

            }
            return returnIP;
        }
        /// <summary>
        /// IPの末尾4文字を 並べて x:x:x:x:x:x:x:x にして返す
        /// </summary>
        /// <param name="iSize">参照する要素数</param>
        /// <param name="iStep">開始地点</param>
        /// <param name="strChangeDate">変換対象</param>
        /// <returns></returns>
        public static string StringChangeIPv6(int iSize, int iStep, string[] strChangeDate)
        {
            // Joins iSize hex strings, then cuts the first 32 characters into eight 4-digit groups
            // with no zero compression. Fewer than 16 entries makes Substring throw, and entries
            // after the 16th are dropped.
            string returnIP = "";
            for (int i = 0; i < iSize; i++)
            {
                returnIP += strChangeDate[iStep++];
            }
            //IPv6表記に準じて":"で区切る
            returnIP = string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", returnIP.Substring(0, 4), returnIP.Substring(4, 4),
                    returnIP.Substring(8, 4), returnIP.Substring(12, 4), returnIP.Substring(16, 4), returnIP.Substring(20, 4),
                    returnIP.Substring(24, 4), returnIP.Substring(28, 4));
            return returnIP;
        }
        /// <summary>
        /// PORTの末尾2文字を 並べて 数値にして返す
        /// </summary>
        /// <param name="iSize">参照する要素数</param>
        /// <param name="iStep">開始地点</param>
        /// <param name="strChangeDate">変換対象</param>
        /// <returns></returns>
        public static string StringChangePort(int iSize, int iStep, string[] strChangeDate)
        {
            // Concatenates the hex strings and parses them as base 16, so "00","0A" → "000A" →
            // "10". A non-hex entry throws FormatException.
            string returnPort = string.Empty;
            for (int i = 0; i < iSize; i++)
            {
                returnPort += strChangeDate[iStep++];
            }
            returnPort = SSCommon.TryParseString(System.Convert.ToInt32(returnPort, 16));
            return returnPort;
        }
        #endregion

        #region Byte変換
        /// <summary>
        /// Int型のByte配列を文字列に変換する
        /// </summary>
        /// <param name="iStep">Byte配列位置</param>
        /// <param name="byteChangeDate">Byte配列</param>
        /// <returns>結果文字列</returns>
        public static string StrIntChangeByte(int iStep, byte[] byteChangeDate)
        {
            // Reads 4 bytes at iStep as a big-endian signed integer, so 00 00 01 00 gives "256".
            // The bytes are reversed on little-endian hosts so BitConverter reads them in host
            // order. Fewer than 4 bytes after iStep makes Array.Copy throw.
            string stringResult = string.Empty;
            byte[] newbyte = new byte[sizeof(int)];
            Array.Copy(byteChangeDate, iStep, newbyte, 0, sizeof(int));

            //ビッグエンディアンならバイナリ配列を逆順にしなくてはならない
            //(intはビッグエンディアン表示されるためリトルエンディアンへの逆転処理が必要)
            if (BitConverter.IsLittleEndian)
            {
                stringResult = SSCommon.TryParseString(BitConverter.ToInt32(newbyte.Reverse().ToArray(), 0));
            }
            else
            {
                stringResult = SSCommon.TryParseString(BitConverter.ToInt32(newbyte, 0));
            }
            return stringResult;
        }
        /// <summary>
        /// Int型のByte配列を文字列に変換する
        /// </summary>
        /// <param name="iStep">Byte配列位置</param>
        /// <param name="byteChangeDate">Byte配列</param>
        /// <returns>結果文字列</returns>
        public static string StrShortChangeByte(int iStep, byte[] byteChangeDate)
        {
            // Reads 2 bytes as a big-endian signed short, so 00 0C gives "12" and FF FE gives
            // "-2". The result comes from ToString, not from TryParseString.
            string stringResult = string.Empty;
            byte[] newbyte = new byte[sizeof(short)];
            Array.Copy(byteChangeDate, iStep, newbyte, 0, sizeof(short));

            //ビッグエンディアンなら逆転不要
            //short2バイトののビッグエンディアンをリトルエンディアンで表示してしまった場合は逆転処理が必要
            if (BitConverter.IsLittleEndian)
            {
                stringResult = (BitConverter.ToInt16(newbyte.Reverse().ToArray(), 0)).ToString();
            }
            else
            {
                stringResult = (BitConverter.ToInt16(newbyte, 0)).ToString();
            }
            return stringResult;
        }
        #endregion

        /// <summary>
        /// デバッグ用の送信文字列作成
        /// </summary>
        /// <param name="byteChangeData"></param>
        /// <returns></returns>
        public static string SendMsgDebug(byte[] byteChangeData)
        {
            // The log text holds the type bytes as hex, the ID field decoded as UTF-8 with zero
            // bytes removed, a fixed mask instead of the password, and the 4-byte big-endian value
            // at offset 90. If the message is too short for a step, the exception is logged and
            // the text built so far is returned.
            string stringResult = string.Empty;
            try
            {
                //結果変数の初期化
                //メッセージ種別
                byte[] newbyte = new byte[TransConst.MESSAGETYPE_BYTESIZE];
                Array.Copy(byteChangeData, newbyte, TransConst.MESSAGETYPE_BYTESIZE);
                stringResult = "[" + BitConverter.ToString(newbyte,0,TransConst.MESSAGETYPE_BYTESIZE) + "]";
                stringResult = stringResult.Replace("-", "");
                
                //MDSIDは、NULL等がふくまれるため単純にデコードすると不正文字列になる
                stringResult = stringResult + "[" + Encoding.UTF8.GetString(byteChangeData, TransConst.MESSAGETYPE_BYTESIZE, TransConst.ID_BYTESIZE).Replace("\0", "") + "]";

                //MDSPWは伏せ字で出力する
                stringResult = stringResult + "[********]";

                stringResult = stringResult + "[" + StrIntChangeByte(90, byteChangeData) + "]";

            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e);
            }
            return stringResult;
        }

        /// <summary>
        /// 送信電文
        /// </summary>
        private byte[] m_ByteMainMessage = new byte[0];
        public byte[] MainMessage
        {
            get { return m_ByteMainMessage; }
            set { m_ByteMainMessage = value; }
        }
        /// <summary>
        /// 送信に使うバイト配列
        /// </summary>
        private byte[] m_ByteJoinMessage = new byte[128];
        /// <summary>
        /// Exposes m_ByteJoinMessage, which holds only the most recent segment built by ByteChange
        /// or ByteChangeString.
        /// </summary>
        public byte[] JoinMessage
        {
            get { return m_ByteJoinMessage; }
            set { m_ByteJoinMessage = value; }
        }
    }
}
