/*
 * Holds read-only configuration values for the tool: TCP ports, send, receive, connect and stream
 * timeouts, thread counts and intervals, ping retry settings, logging switches, field length
 * limits and mail batching counts. Each value has a public const key string declared directly
 * above its backing field. The class does no lookup itself, so the code that loads the settings
 * must use these constants to match values to fields. Properties only pass values through, with no
 * range checks, so zero or negative values are stored as given. Most defaults are 0, false or
 * empty; the three invoke wait settings at the end are the only ones with nonzero defaults.
 */
namespace SupervisionTool.ConfigFiles
{
    public class SupervisionReadOnly
    {
        /// <summary>
        /// These keys are const, so their text is copied into any assembly that uses them at
        /// compile time; changing a key string only takes effect there after that assembly is
        /// rebuilt.
        /// </summary>
        public const string KEY_TCP_PORT_NUMBER_SV = "TCP_PORT_NUMBER_SV";
        /// <summary>
        /// Ports default to 0 here and are held as int, unlike the string port in
        /// OverwatchThreadData.
        /// </summary>
        private int m_iTCPPortNumber_SV = 0;
        public const string KEY_TCP_PORT_NUMBER_SS = "TCP_PORT_NUMBER_SS";
        private int m_iTCPPortNumber_SS = 0;
        public const string KEY_WRITE_LOG = "WRITE_LOG";
        /// <summary>
        /// The general log switch; four more specific log switches follow further down, each with
        /// its own key.
        /// </summary>
        private bool m_bWriteLog = false;
        public const string KEY_MAIL_SEND_TIMEOUT = "MAIL_SEND_TIMEOUT";
        private int m_iMailSendTimeout = 0;
        public const string KEY_MAIL_RECEIVE_TIMEOUT = "MAIL_RECEIVE_TIMEOUT";
        private int m_iMailReceiveTimeout = 0;
        public const string KEY_STREAM_READ_TIMEOUT = "STREAM_READ_TIMEOUT";
        private int m_iStreamReadTimeout = 0;
        public const string KEY_STREAM_READ_BUFFER_SIZE = "STREAM_READ_BUFFER_SIZE";
        /// <summary>
        /// A buffer size of 0 is the default; a caller that allocates a read buffer from this value
        /// gets an empty buffer unless the setting is loaded first.
        /// </summary>
        private int m_iStreamReadBufferSize = 0;
        public const string KEY_VIDEO_FILE_DOWNLOAD_TIMEOUT = "VIDEO_FILE_DOWNLOAD_TIMEOUT";
        private int m_iVideoFileDownloadTimeout = 0;
        public const string KEY_ADDRESS_FILE_TITLE = "ADDRESS_FILE_TITLE";
        private string m_strAddressFileTitle = string.Empty;
        public const string KEY_LINE_WATCH_THREAD_COUNT = "LINE_WATCH_THREAD_COUNT";
        /// <summary>
        /// Both thread counts default to 0, so no worker count is implied until the setting is read
        /// in.
        /// </summary>
        private int m_iLineWatchThreadCount = 0;
        public const string KEY_TROUBLE_WATCH_THREAD_COUNT = "TROUBLE_WATCH_THREAD_COUNT";
        private int m_iTroubleWatchThreadCount = 0;
        public const string KEY_BALLOON_SHOW_TIME = "BALLOON_SHOW_TIME";
        private int m_iShowBalloonTime = 0;
        public const string KEY_LINE_WATCH_PING_RETRY_COUNT = "LINE_WATCH_PING_RETRY_COUNT";
        /// <summary>
        /// Ping retry count and ping timeout are separate keys; the class does not relate them to
        /// the TCP retry and timeout values below.
        /// </summary>
        private int m_iLineWatchPingRetryCount = 0;
        public const string KEY_LINE_WATCH_PING_TIMEOUT = "LINE_WATCH_PING_TIMEOUT";
        private int m_iLineWatchPingTimeout = 0;
        public const string KEY_TROUBLE_ID = "TROUBLE_ID";
        /// <summary>
        /// The ID and password are kept as plain strings in the same way as the other settings.
        /// </summary>
        private string m_strTroubleID = string.Empty;
        public const string KEY_TROUBLE_PASS = "TROUBLE_PASS";
        private string m_strTroublePass = string.Empty;
        public const string KEY_TCP_SEND_TIMEOUT = "TCP_SEND_TIMEOUT";
        private int m_iTcpSendTimeout = 0;
        public const string KEY_TCP_RECEIVE_TIMEOUT = "TCP_RECEIVE_TIMEOUT";
        private int m_iTcpReceiveTimeout = 0;
        public const string KEY_TCP_CONNECT_TIMEOUT = "TCP_CONNECT_TIMEOUT";
        private int m_iTcpConnectTimeout = 0;
        /// <summary>
        /// Defaults to 0, like every other numeric setting here that has no explicit default.
        /// </summary>
        public const string KEY_TCP_CONNECT_RETRY_COUNT = "TCP_CONNECT_RETRY_COUNT";
        private int m_iTcpConnectRetryCount = 0;
        /// <summary>
        /// The key text WATCH_THREAD_INTERVAL_TIME maps to the property iThreadIntervalTime; the
        /// two names differ, so a search by key name will not find the property.
        /// </summary>
        public const string KEY_WATCH_THREAD_INTERVAL_TIME = "WATCH_THREAD_INTERVAL_TIME";
        private int m_iThreadIntervalTime = 0;
        public const string KEY_WATCH_THREAD_STOP_TIMEOUT = "WATCH_THREAD_STOP_TIMEOUT";
        private int m_iThreadStopTimeOut = 0;
        /// <summary>
        /// A single shared minimum length, while each maximum length below has its own key.
        /// </summary>
        public const string KEY_DEFAULT_MINLENGTH = "DEFAULT_MINLENGTH";
        private int m_iDefaultMinlength = 0;
        /// <summary>
        /// The constant names carry an SV_ prefix but the key strings do not: the text looked up
        /// is, for example, SYSADMIN_ID_MAXLENGTH.
        /// </summary>
        public const string KEY_SV_SYSADMIN_ID_MAXLENGTH = "SYSADMIN_ID_MAXLENGTH";
        private int m_iSysadminIdMaxlength = 0;
        public const string KEY_SV_SYSADMIN_PASS_MAXLENGTH = "SYSADMIN_PASS_MAXLENGTH";
        private int m_iSysadminPassMaxlength = 0;
        public const string KEY_SV_SYSNAME_MAXLENGTH = "SYSNAME_MAXLENGTH";
        private int m_iSysnameMaxlength = 0;
        public const string KEY_SV_SYSCOMP_MAXLENGTH = "SYSCOMP_MAXLENGTH";
        private int m_iSyscompMaxlength = 0;
        public const string KEY_SV_SYSDATA_MAXLENGTH = "SYSDATA_MAXLENGTH";
        private int m_iSysdataMaxlength = 0;
        public const string KEY_SV_SYSCALL_MAXLENGTH = "SYSCALL_MAXLENGTH";
        private int m_iSyscallMaxlength = 0;
        public const string KEY_NUMBER_SELECT_MAXLENGTH = "NUMBER_SELECT_MAXLENGTH";
        private int m_iNumberSelectMaxlength = 0;
        /// <summary>
        /// The value is a count of months, and it defaults to 0.
        /// </summary>
        public const string KEY_PREVIOUS_FILE_DELETION_MONTH = "PREVIOUS_FILE_DELETION_MONTH";
        private int m_iPreviousFileDeletionMonth = 0;
        /// <summary>
        /// Separate join counts are kept for line-watch and trouble-watch mail.
        /// </summary>
        public const string KEY_MAIL_JOIN_COUNT_LINE = "MAIL_JOIN_COUNT_LINE";
        private int m_iMailJoinCountLine = 0;
        public const string KEY_MAIL_JOIN_COUNT_TROUBLE = "MAIL_JOIN_COUNT_TROUBLE";
        private int m_iMailJoinCountTrouble = 0;
        /// <summary>
        /// The debug, communication, mail-send and response log switches are independent of
        /// bWriteLog; the class does not combine them.
        /// </summary>
        public const string KEY_DEBUG_WRITE_LOG = "DEBUG_WRITE_LOG";
        private bool m_bDebugWriteLog = false;
        public const string KEY_COMMUNICATION_WRITE_LOG = "COMMUNICATION_WRITE_LOG";
        private bool m_bCommunicationWriteLog = false;
        public const string KEY_MAIL_SEND_WRITE_LOG = "MAIL_SEND_WRITE_LOG";
        private bool m_bMailSendWriteLog = false;
        public const string KEY_RESPONSE_WRITE_LOG = "RESPONSE_WRITE_LOG";
        private bool m_bResponseWriteLog = false;
        public const string KEY_FORM_INVOKEREQUIRED_WAIT_TIME = "FORM_INVOKEREQUIRED_WAIT_TIME";
        /// <summary>
        /// Unlike the settings above, this field and the next two start nonzero (200, 2000, 1000),
        /// so they keep usable values when no setting is loaded for them.
        /// </summary>
        private int m_iFormInvokerequiredWaitTime = 200;
        public const string KEY_DISP_INVOKE_WAIT_TIMEOUT = "DISP_INVOKE_WAIT_TIMEOUT";
        private int m_iDispInvokeWaitTimeout = 2000;
        public const string KEY_MSG_INVOKE_WAIT_TIMEOUT = "MSG_INVOKE_WAIT_TIMEOUT";
        private int m_iMsgInvokeWaitTimeout = 1000;


        public int iTCPPortNumber_SV
        {
            get { return m_iTCPPortNumber_SV; }
            set { m_iTCPPortNumber_SV = value; }
        }
        public int iTCPPortNumber_SS
        {
            get { return m_iTCPPortNumber_SS; }
            set { m_iTCPPortNumber_SS = value; }
        }
        public bool bWriteLog
        {
            get { return m_bWriteLog; }
            set { m_bWriteLog = value; }
        }
        public int iMailSendTimeout
        {
            get { return m_iMailSendTimeout; }
            set { m_iMailSendTimeout = value; }
        }
        public int iMailReceiveTimeout
        {
            get { return m_iMailReceiveTimeout; }
            set { m_iMailReceiveTimeout = value; }
        }
        public int iStreamReadTimeout
        {
            get { return m_iStreamReadTimeout; }
            set { m_iStreamReadTimeout = value; }
        }
        public int iStreamReadBufferSize
        {
            get { return m_iStreamReadBufferSize; }
            set { m_iStreamReadBufferSize = value; }
        }
        public int iVideoFileDownloadTimeout
        {
            get { return m_iVideoFileDownloadTimeout; }
            set { m_iVideoFileDownloadTimeout = value; }
        }
        public string strAddressFileTitle
        {
            get { return m_strAddressFileTitle; }
            set { m_strAddressFileTitle = value; }
        }
        public int iLineWatchThreadCount
        {
            get { return m_iLineWatchThreadCount; }
            set { m_iLineWatchThreadCount = value; }
        }
        public int iTroubleWatchThreadCount
        {
            get { return m_iTroubleWatchThreadCount; }
            set { m_iTroubleWatchThreadCount = value; }
        }
        /// <summary>
        /// iBalloonShowTime reads m_iShowBalloonTime, and its key is KEY_BALLOON_SHOW_TIME; all
        /// three names refer to the same value.
        /// </summary>
        public int iBalloonShowTime
        {
            get { return m_iShowBalloonTime; }
            set { m_iShowBalloonTime = value; }
        }
        public int iLineWatchPingRetryCount
        {
            get { return m_iLineWatchPingRetryCount; }
            set { m_iLineWatchPingRetryCount = value; }
        }
        public int iLineWatchPingTimeout
        {
            get { return m_iLineWatchPingTimeout; }
            set { m_iLineWatchPingTimeout = value; }
        }
        public string strTroubleID
        {
            get { return m_strTroubleID; }
            set { m_strTroubleID = value; }
        }
        public string strTroublePass
        {
            get { return m_strTroublePass; }
            set { m_strTroublePass = value; }
        }
        public int iTcpSendTimeout
        {
            get { return m_iTcpSendTimeout; }
            set { m_iTcpSendTimeout = value; }
        }
        public int iTcpReceiveTimeout
        {
            get { return m_iTcpReceiveTimeout; }
            set { m_iTcpReceiveTimeout = value; }
        }
        public int iTcpConnectTimeout
        {
            get { return m_iTcpConnectTimeout; }
            set { m_iTcpConnectTimeout = value; }
        }
        public int iTcpConnectRetryCount
        {
            get { return m_iTcpConnectRetryCount; }
            set { m_iTcpConnectRetryCount = value; }
        }
        /// <summary>
        /// iThreadIntervalTime and iThreadStopTimeOut expose the two WATCH_THREAD_ keys.
        /// </summary>
        public int iThreadIntervalTime
        {
            get { return m_iThreadIntervalTime; }
            set { m_iThreadIntervalTime = value; }
        }
        public int iThreadStopTimeOut
        {
            get { return m_iThreadStopTimeOut; }
            set { m_iThreadStopTimeOut = value; }
        }
        public int iDefaultMinlength
        {
            get { return m_iDefaultMinlength; }
            set { m_iDefaultMinlength = value; }
        }
        /// <summary>
        /// All six maximum-length properties default to 0 and keep whatever value they are given; a
        /// caller that enforces lengths with them before loading would allow no characters.
        /// </summary>
        public int iSysadminIdMaxlength
        {
            get { return m_iSysadminIdMaxlength; }
            set { m_iSysadminIdMaxlength = value; }
        }
        public int iSysadminPassMaxlength
        {
            get { return m_iSysadminPassMaxlength; }
            set { m_iSysadminPassMaxlength = value; }
        }
        public int iSysnameMaxlength
        {
            get { return m_iSysnameMaxlength; }
            set { m_iSysnameMaxlength = value; }
        }
        public int iSyscompMaxlength
        {
            get { return m_iSyscompMaxlength; }
            set { m_iSyscompMaxlength = value; }
        }
        public int iSysdataMaxlength
        {
            get { return m_iSysdataMaxlength; }
            set { m_iSysdataMaxlength = value; }
        }
        public int iSyscallMaxlength
        {
            get { return m_iSyscallMaxlength; }
            set { m_iSyscallMaxlength = value; }
        }
        public int iNumberSelectMaxlength
        {
            get { return m_iNumberSelectMaxlength; }
            set { m_iNumberSelectMaxlength = value; }
        }
        public int iPreviousFileDeletionMonth
        {
            get { return m_iPreviousFileDeletionMonth; }
            set { m_iPreviousFileDeletionMonth = value; }
        }
        public int iMailJoinCountLine
        {
            get { return m_iMailJoinCountLine; }
            set { m_iMailJoinCountLine = value; }
        }
        public int iMailJoinCountTrouble
        {
            get { return m_iMailJoinCountTrouble; }
            set { m_iMailJoinCountTrouble = value; }
        }
        public bool bDebugWriteLog
        {
            get { return m_bDebugWriteLog; }
            set { m_bDebugWriteLog = value; }
        }
        public bool bCommunicationWriteLog
        {
            get { return m_bCommunicationWriteLog; }
            set { m_bCommunicationWriteLog = value; }
        }
        public bool bMailSendWriteLog
        {
            get { return m_bMailSendWriteLog; }
            set { m_bMailSendWriteLog = value; }
        }
        public bool bResponseWriteLog
        {
            get { return m_bResponseWriteLog; }
            set { m_bResponseWriteLog = value; }
        }
        /// <summary>
        /// These three return 200, 2000 and 1000 respectively until they are overwritten.
        /// </summary>
        public int iFormInvokerequiredWaitTime
        {
            get { return m_iFormInvokerequiredWaitTime; }
            set { m_iFormInvokerequiredWaitTime = value; }
        }
        public int iDispInvokeWaitTimeout
        {
            get { return m_iDispInvokeWaitTimeout; }
            set { m_iDispInvokeWaitTimeout = value; }
        }
        public int iMsgInvokeWaitTimeout
        {
            get { return m_iMsgInvokeWaitTimeout; }
            set { m_iMsgInvokeWaitTimeout = value; }
        }
    }
}
