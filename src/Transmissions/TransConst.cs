using System;
using System.Collections.Generic;
using System.Text;

namespace SupervisionTool.Transmissions
{
    /// <summary>
    /// Shared constants for the supervision tool's device messages, recording web requests, SMTP
    /// mail alerts, log directories and terminal status flags. Values are wire or protocol text, so
    /// changing one changes what is sent or matched on the other side.
    /// </summary>
    public class TransConst
    {
        #region News
        /// <summary>
        /// tcp通信のメッセージ区切り文字
        /// </summary>
        public const string	MESSAGE_SEPARATOR			= "&&&";

        /// <summary>
        /// IP-Address区切り文字
        /// </summary>
        public const string IP_SEPARETOR				= ".";
        /// <summary>
        /// Used where an address is IPv6; such addresses also need the "[" and "]" brackets below
        /// when placed in a request URL, because the colons would otherwise be read as a port
        /// separator.
        /// </summary>
        public const string IPv6_SEPARETOR              = ":";

        /// <summary>
        /// IP-AddressのBYTESIZE
        /// </summary>
        public const int IPADRESS_BYTESIZE				= 16;

        /// <summary>
        /// メッセージタイプのBYTESIZE
        /// </summary>
        public const int MESSAGETYPE_BYTESIZE			= 2;

        /// <summary>
        /// FILE名のBYTESIZE
        /// </summary>
        public const int FILENAME_BYTESIZE				= 64;

        /// <summary>
        /// Fixed width of the ID field in bytes, matching the IP-address, message-type and
        /// file-name widths above; all are fixed-size fields rather than separator-delimited ones.
        /// </summary>
        public const int ID_BYTESIZE                    = 44;

        /// <summary>
        /// Same 44-byte width as the ID field; keep the two in step if the record layout changes.
        /// </summary>
        public const int PASS_BYTESIZE                  = 44;

        /// <summary>
        /// 警報確認通知メッセージタイプ
        /// </summary>
        public const string MESSAGETYPE_WARNING_CONFIRM = "000e";

        /// <summary>
        /// 障害確認問合せメッセージタイプ
        /// </summary>
        public const string MESSAGETYPE_BREAKDOWN_CONFIRM_RESULT = "0018";

        /// <summary>
        /// Ordinal names for the two request types; the order follows MESSAGETYPE_WARNING_CONFIRM
        /// and MESSAGETYPE_BREAKDOWN_CONFIRM_RESULT, so WarningConfirm is 0 and
        /// BreakdownConfirmResult is 1. The wire codes themselves are the strings above, not these
        /// numbers.
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// The explicit 0 anchors the numbering; inserting a member before
            /// BreakdownConfirmResult shifts its value.
            /// </summary>
            WarningConfirm = 0,
            /// <summary>
            /// Takes the value 1 implicitly from its position.
            /// </summary>
            BreakdownConfirmResult
        }

        /// <summary>
        /// 警報確認通知応答メッセージタイプ
        /// </summary>
        public const string MESSAGETYPE_RESPONSE_WARNING_CONFIRM = "010E";

        /// <summary>
        /// 障害確認問合せ応答メッセージタイプ
        /// </summary>
        public const string MESSAGETYPE_RESPONSE_BREAKDOWN_CONFIRM_RESULT = "0118";

        /// <summary>
        /// 障害確認問合せ応答メッセージタイプ「障害居室：無し」
        /// </summary>
        public const string MESSAGETYPE_RESPONSE_BREAKDOWN_CONFIRM_RESULT_NO = "00";


        /// <summary>
        /// 成功
        /// </summary>
        public const string EXEC_RESULT_SUCCESS = "0000";

        /// <summary>
        /// 失敗
        /// </summary>
        public const string EXEC_RESULT_FAILURE = "0001";

        /// <summary>
        /// 支援者IDパスワード不一致
        /// </summary>
        public const string EXEC_INEQUALITY_IDPW = "0002";

        /// <summary>
        /// 障害確認問合せ不能
        /// </summary>
        public const string EXEC_FAULT_CONFIRM_CANNOTDO = "0003";





        /// <summary>
        /// 障害居室：なし
        /// </summary>
        public const string WARNING_CONFIRM_NONE = "00";

        /// <summary>
        /// 障害居室：あり
        /// </summary>
        public const string WARNING_CONFIRM_FAILURE = "01";


        // Protocol
        public const string ProtocolType_TCP = "TCP";




        // その他定数
        /// <summary>
        /// データセット定数 文字セット
        /// </summary>
        public const string CHARSET           = "utf-8";
        /// <summary>
        /// Second character set kept alongside utf-8. It is a 7-bit encoding, which fits the
        /// "Content-Transfer-Encoding: 7bit" mail header defined below.
        /// </summary>
        public const string CHARSET_JP = "iso-2022-jp";

        ///***************************************************************///
        /// <summary>
        /// FTPディレクトリ
        /// </summary>
        public const string FTP_DIRECTORY       = "/home/root/valbeto/tmp/supportsoft/";

        /// <summary>
        /// FTPディレクトリ(対局内機の場合)
        /// </summary>
        public const string FTP_LOGDIR_INTER    = "/var/log/device_check/";

        /// <summary>
        /// FTPディレクトリ(対玄関機の場合)
        /// </summary>
        public const string FTP_LOGDIR_DOOR     = "/home/root/valbeto/";
        ///***************************************************************///

        /// <summary>
        /// CGI 開始 IPV6
        /// </summary>
        public const string CGI_IPV6_STA				        = "[";

        /// <summary>
        /// CGI 終了 IPV6
        /// </summary>
        public const string CGI_IPV6_END						= "]";

        /// <summary>
        /// CGI https
        /// </summary>
        public const string CGI_HTTPS                           = "https://";

        /// <summary>
        /// CGI 録音情報一覧取得
        /// </summary>
        public const string CGI_RECORDINGLIST					= "/GetRecordingList.cgi?";

        /// <summary>
        /// CGI 録音情報データ取得
        /// </summary>
        public const string CGI_RECORDINGDATA					= "/GetRecordingData.cgi?";

        // CGI request/ResponseのParameter
        /// <summary>
        ///  CGI ユーザID
        /// </summary>
        public const string CGI_REQ_ID							= "ID=";

        /// <summary>
        /// CGI ユーザパスワード
        /// </summary>
        public const string CGI_REQ_PASSWORD					= "&PW=";

        /// <summary>
        /// CGI ケースNo
        /// </summary>
        public const string CGI_REQ_CASENO						= "&CaseNo=";

        /// <summary>
        /// CGI ページNo
        /// </summary>
        public const string CGI_REQ_PAGENO						= "&PageNo=";

        /// <summary>
        /// CGI 結果
        /// </summary>
        public const string CGI_RES_RETURN						= "Return=";

        /// <summary>
        /// CGI リスト件数
        /// </summary>
        public const string CGI_RES_LISTCOUNT					= "ListCount:";

        /// <summary>
        /// CGI ケースNo
        /// </summary>
        public const string CGI_RES_CASENO						= "CaseNo:";

        /// <summary>
        /// CGI ページNo
        /// </summary>
        public const string CGI_RES_PAGENO						= "PageNo:";

        /// <summary>
        /// CGI 日付
        /// </summary>
        public const string CGI_RES_DATE						= "Date:";

        /// <summary>
        /// CGI 時間
        /// </summary>
        public const string CGI_RES_TIME						= "Time:";

        /// <summary>
        /// CGI ファイル名
        /// </summary>
        public const string CGI_RES_FILENAME					= "FileName:";

        /// <summary>
        /// Separator between items inside a response field. It is a char rather than a string, so
        /// it can be passed directly to string.Split.
        /// </summary>
        public const char CGI_RES_KIRIDATA                      = ',';

        /// <summary>
        /// CGI 戻り値 成功
        /// </summary>
        public const int CGI_RES_RETCD_OK						= 0;

        /// <summary>
        /// CGI 戻り値 異常終了
        /// </summary>
        public const int CGI_RES_RETCD_NG						= 1;

        /// <summary>
        /// CGI 戻り値 IDPW不一致
        /// </summary>
        public const int CGI_RES_RETCD_IDPW						= 21;

        /// <summary>
        /// CGI 戻り値 パラメタ不正
        /// </summary>
        public const int CGI_RES_RETCD_PARAM					= 22;

        /// <summary>
        /// CGI 戻り値 ケースNo.該当なし
        /// </summary>
        public const int CGI_RES_RETCD_NON_APPL					= 23;

        /// <summary>
        /// CGI 戻り値 ケースNo.重複
        /// </summary>
        public const int CGI_RES_RETCD_DUPLICATE				= 24;

        /// <summary>
        /// CGI 戻り値 初期化未完了
        /// </summary>
        public const int CGI_RES_RETCD_INIT						= 25;
        ///***************************************************************///
        // SMTP

        // SMTP Send
        /// <summary>
        /// SMTP 接続開始
        /// </summary>
        public const string SMTP_SEND_EHLO						= "EHLO ";

        /// <summary>
        /// SMTP 暗号化通信開始
        /// </summary>
        public const string SMTP_SEND_STARTTLS					= "STARTTLS ";

        /// <summary>
        /// SMTP 認証
        /// </summary>
        public const string SMTP_SEND_AUTH						= "AUTH ";

        /// <summary>
        /// SMTP パラメータ認証
        /// </summary>
        public const string SMTP_PARAM_LOGIN					= "LOGIN";

        /// <summary>
        /// SMTP パラメータ暗号化認証
        /// </summary>
        public const string SMTP_PARAM_CRAMMD5					= "CRAM-MD5";

        /// <summary>
        /// SMTP メールアドレス送信元指定
        /// </summary>
        public const string SMTP_SEND_MAIL_FROM					= "MAIL FROM:<";

        /// <summary>
        /// SMTP メールアドレス送信先指定
        /// </summary>
        public const string SMTP_SEND_RCPT_TO					= "RCPT TO:<";

        /// <summary>
        /// SMTP メールアドレスの終了文字
        /// </summary>
        public const string SMTP_PARAM_ADDRESS_END				= ">";

        /// <summary>
        /// SMTP データ送信指定
        /// </summary>
        public const string SMTP_SEND_DATA						= "DATA";

        /// <summary>
        /// SMTP データ送信終了指定
        /// </summary>
        public const string SMTP_SEND_QUIT						= "QUIT";

        // SMTP 返信コード
        /// <summary>
        /// SMTP サービス準備完了応答
        /// </summary>
        public const string SMTP_RESPONSE_SERVICE_READY			= "220";

        /// <summary>
        /// SMTP サービス終了完了応答
        /// </summary>
        public const string SMTP_RESPONSE_SERVICE_CLOSING		= "221";

        /// <summary>
        /// SMTP 認証成功完了
        /// </summary>
        public const string SMTP_RESPONSE_AUTHENTICATION_SUCCESSFUL	= "235";

        /// <summary>
        /// SMTP 要求された操作完了
        /// </summary>
        public const string SMTP_RESPONSE_REQUESTED_COMPLETED	= "250";

        /// <summary>
        /// SMTP 受取人ローカルでない
        /// </summary>
        public const string SMTP_RESPONSE_USER_NOT_LOCAL		= "251";

        /// <summary>
        /// SMTP メールサーバー障害
        /// </summary>
        public const string SMTP_NEGATIVE_COMPLETION			= "5";

        /// <summary>
        /// SMTP 初期応答
        /// </summary>
        public const string SMTP_POSITIVE_INTERMEDIATE			= "3";

        // Mail Header
        /// <summary>
        /// Fromヘッダ
        /// </summary>
        public const string MAIL_HEADER_From					= "From: ";

        /// <summary>
        /// Dateヘッダ
        /// </summary>
        public const string MAIL_HEADER_Date					= "Date: ";

        /// <summary>
        /// Toヘッダ
        /// </summary>
        public const string MAIL_HEADER_To						= "To: ";

        /// <summary>
        /// Subjectヘッダ
        /// </summary>
        public const string MAIL_HEADER_Subject					= "Subject: ";

        /// <summary>
        /// MIME-Versionヘッダ
        /// </summary>
        public const string MAIL_HEADER_Mime					= "MIME-Version: 1.0";

        /// <summary>
        /// Content-Typeヘッダ開始
        /// </summary>
        public const string MAIL_HEADER_TypeStart				= "Content-Type: text/plain; charset=\"";

        /// <summary>
        /// Content-Typeヘッダ終了
        /// </summary>
        public const string MAIL_HEADER_TypeEnd					= "\"";

        /// <summary>
        /// Content-Transfer-Encodingヘッダ
        /// </summary>
        public const string MAIL_HEADER_Transfer				= "Content-Transfer-Encoding: 7bit";

        ///***************************************************************///
        /// <summary>
        /// 端末情報メッセージ 対局内スピーカ・マイク
        /// </summary>
        public const ushort TERM_INFO_SPEAKER_MIC				= 0x0001;

        /// <summary>
        /// 端末情報メッセージ プログラム
        /// </summary>
        public const ushort TERM_INFO_PROGRAM					= 0x0002;

        /// <summary>
        /// 端末情報メッセージ 呼出1
        /// </summary>
        public const ushort TERM_INFO_CALL_BUTTON1				= 0x0004;

        /// <summary>
        /// 端末情報メッセージ 呼出2.
        /// </summary>
        public const ushort TERM_INFO_CALL_BUTTON2				= 0x0008;

        /// <summary>
        /// 端末情報メッセージ 呼出3.
        /// </summary>
        public const ushort TERM_INFO_CALL_BUTTON3				= 0x0010;

        /// <summary>
        /// 端末情報メッセージ 復帰1.
        /// </summary>
        public const ushort TERM_INFO_RESTORATION_BUTTON1		= 0x0020;

        /// <summary>
        /// 端末情報メッセージ 復帰2.
        /// </summary>
        public const ushort TERM_INFO_RESTORATION_BUTTON2		= 0x0040;

        /// <summary>
        /// 端末情報メッセージ 復帰3.
        /// </summary>
        public const ushort TERM_INFO_RESTORATION_BUTTON3		= 0x0080;

        /// <summary>
        /// 端末情報メッセージ オプションIN1.
        /// </summary>
        public const ushort TERM_INFO_OPTION_IN1				= 0x0100;

        /// <summary>
        /// 端末情報メッセージ オプションIN2.
        /// </summary>
        public const ushort TERM_INFO_OPTION_IN2				= 0x0200;

        /// <summary>
        /// 端末情報メッセージ オプションIN3.
        /// </summary>
        public const ushort TERM_INFO_OPTION_IN3				= 0x0400;

        /// <summary>
        /// 端末情報メッセージ オプションIN4.
        /// </summary>
        public const ushort TERM_INFO_OPTION_IN4				= 0x0800;

        /// <summary>
        /// 端末情報メッセージ オプションIN5.
        /// </summary>
        public const ushort TERM_INFO_OPTION_IN5				= 0x1000;

        /// <summary>
        /// 端末情報メッセージ オプションIN6.
        /// </summary>
        public const ushort TERM_INFO_OPTION_IN6				= 0x2000;

        /// <summary>
        /// Keys of g_dicTermInfoMessage by bit value (1 to 8192), used when the captions of the
        /// current language are set into the dictionary.
        /// </summary>
        public const UInt16 TERM_ONE_BYTE                               = 1;
        public const UInt16 TERM_TWO_BYTE                               = 2;
        public const UInt16 TERM_FOUR_BYTE                              = 4;
        public const UInt16 TERM_EIGHT_BYTE                             = 8;
        public const UInt16 TERM_SIXTEEN_BYTE                           = 16;
        public const UInt16 TERM_THIRTYTWO_BYTE                         = 32;
        public const UInt16 TERM_SIXTYFOUR_BYTE                         = 64;
        public const UInt16 TERM_ONEHUNDREDTWENTYEIGHT_BYTE             = 128;
        public const UInt16 TERM_TWOHUNDREDFIFTYSIX_BYTE                = 256;
        public const UInt16 TERM_FIVEHUNDREDTWELVE_BYTE                 = 512;
        public const UInt16 TERM_ONETHOUSANDTWENTYFOUR_BYTE             = 1024;
        public const UInt16 TERM_TWOTHOUSANDFORTYEIGHT_BYTE             = 2048;
        public const UInt16 TERM_FOURTHOUSANDNINETYSIX_BYTE             = 4096;
        public const UInt16 TERM_EIGHTTHOUSANDONEHUNDREDNINETYTWO_BYTE  = 8192;

        /// <summary>
        /// 端末情報メッセージ辞書.
        /// </summary>
        public static Dictionary<ushort, string> g_dicTermInfoMessage = new Dictionary<ushort, string>()
        {
            { TERM_INFO_SPEAKER_MIC, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionSpeakerMic },
            { TERM_INFO_PROGRAM, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionProgram },
            { TERM_INFO_CALL_BUTTON1, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionCall1 },
            { TERM_INFO_CALL_BUTTON2, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionCall2 },
            { TERM_INFO_CALL_BUTTON3, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionCall3 },
            { TERM_INFO_RESTORATION_BUTTON1, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionRestoration1 },
            { TERM_INFO_RESTORATION_BUTTON2, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionRestoration2 },
            { TERM_INFO_RESTORATION_BUTTON3, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionRestoration3 },
            { TERM_INFO_OPTION_IN1, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionOptionIn1 },
            { TERM_INFO_OPTION_IN2, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionOptionIn2 },
            { TERM_INFO_OPTION_IN3, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionOptionIn3 },
            { TERM_INFO_OPTION_IN4, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionOptionIn4 },
            { TERM_INFO_OPTION_IN5, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionOptionIn5 },
            { TERM_INFO_OPTION_IN6, SupervisionTool.Commons.SSConstLanguage.LanguageData.GridCaptionOptionIn6 }
        };

        ///***************************************************************///

        /// <summary>
        /// SMTPSSL接続 Yes/No
        /// </summary>
        public enum SSLMODE
        {
            /// <summary>
            /// Any setting other than No selects SSL, so an unknown or empty setting falls back to
            /// YES. The comment "No以外" records that rule.
            /// </summary>
            YES = 0,  // No以外
            /// <summary>
            /// Only an explicit No turns SSL off.
            /// </summary>
            NO = 1, // No
        }

        #endregion News
    }
}
