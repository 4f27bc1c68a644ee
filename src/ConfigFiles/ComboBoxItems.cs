/*
 * Holds the configuration, reference and display data the supervision tool works with, as plain
 * containers with almost no behaviour of their own. ComboBoxItems keeps static lists and
 * dictionaries that are shared across the whole process, and AllClear swaps every one of them for
 * an empty instance. The other classes are instance holders whose properties only read and write a
 * private field. MainDataList in MainDataList.cs keeps one ConfigurationData as ConfigData and
 * string-keyed dictionaries of DeviceTypeData, InputStyleList, ListHeaderStyle and ListHeaderData,
 * so these objects are reached through those shared statics. InputStyleList is the only class
 * whose constructor fills data: a table of regular-expression patterns keyed by input kind.
 */
namespace SupervisionTool.ConfigFiles
{
    /// <summary>コンボボックスデータクラス</summary>
    public static class ComboBoxItems
    {
        #region ■ メンバー変数

        /// <summary>レコード種別辞書</summary>
        public static System.Collections.Generic.Dictionary<string, string> RecordTypes = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>端末種別辞書</summary>
        public static System.Collections.Generic.Dictionary<string, string> DeviceTypes = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>障害監視日辞書</summary>
        public static System.Collections.Generic.Dictionary<string, string> WatchDay = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>障害監視月周期時間リスト</summary>
        public static System.Collections.Generic.List<string> MonthPeriod = new System.Collections.Generic.List<string>();
        /// <summary>障害監視日周期時間リスト</summary>
        public static System.Collections.Generic.List<string> DayPeriod = new System.Collections.Generic.List<string>();
        /// <summary>障害監視時周期時間リスト</summary>
        public static System.Collections.Generic.List<string> HourPeriod = new System.Collections.Generic.List<string>();
        /// <summary>障害監視分周期時間リスト</summary>
        public static System.Collections.Generic.List<string> MinutePeriod = new System.Collections.Generic.List<string>();
        /// <summary>障害監視周期時間リスト</summary>
        public static System.Collections.Generic.List<string> WatchCycleTime = new System.Collections.Generic.List<string>();
        /// <summary>障害監視周期時間リスト</summary>
        public static System.Collections.Generic.List<string> WatchCycleTime2 = new System.Collections.Generic.List<string>();
        /// <summary>有効・無効リスト</summary>
        public static System.Collections.Generic.List<string> MailValidOrInvalid = new System.Collections.Generic.List<string>();
        /// <summary>システム設定：通信方法リスト</summary>
        public static System.Collections.Generic.List<string> SysSettingTransMethod = new System.Collections.Generic.List<string>();
        /// <summary>IPアドレスバージョン辞書</summary>
        public static System.Collections.Generic.Dictionary<string, string> IPAddressVersion = new System.Collections.Generic.Dictionary<string, string>();
        #endregion
        #region ■ メソッド

        /// <summary>リスト：クリア処理</summary>
        public static void AllClear()
        {
            // AllClear gives every static collection a fresh empty instance instead of calling
            // Clear on the old one. Code that copied a reference to, say, DeviceTypes before the
            // call keeps seeing the old entries. Code that reads ComboBoxItems.DeviceTypes
            // afterwards sees an empty dictionary, so anything that reloads the lists must go
            // through the static fields, not through saved references.
            try
            {
                // RecordTypes, DeviceTypes, WatchDay and IPAddressVersion are the dictionary
                // members. Each is rebuilt with the default string comparer, so keys stay
                // case-sensitive, just as with the field initializers.
                RecordTypes = new System.Collections.Generic.Dictionary<string, string>();
                DeviceTypes = new System.Collections.Generic.Dictionary<string, string>();
                WatchDay = new System.Collections.Generic.Dictionary<string, string>();
                // The four period lists start empty again and nothing here refills them, so after
                // AllClear they hold zero items until other code adds some.
                MonthPeriod = new System.Collections.Generic.List<string>();
                DayPeriod = new System.Collections.Generic.List<string>();
                HourPeriod = new System.Collections.Generic.List<string>();
                MinutePeriod = new System.Collections.Generic.List<string>();
                // WatchCycleTime and WatchCycleTime2 carry the same summary text but are two
                // separate lists. Each is replaced on its own, and filling one never affects the
                // other.
                WatchCycleTime = new System.Collections.Generic.List<string>();
                WatchCycleTime2 = new System.Collections.Generic.List<string>();
                // MailValidOrInvalid and SysSettingTransMethod are plain string lists, so their
                // order and any duplicates are whatever the filler adds. Clearing resets both to
                // zero items.
                MailValidOrInvalid = new System.Collections.Generic.List<string>();
                SysSettingTransMethod = new System.Collections.Generic.List<string>();
                // IPAddressVersion is reset last. The order of these assignments has no effect,
                // because no statement reads another field.
                IPAddressVersion = new System.Collections.Generic.Dictionary<string, string>();
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so a
                // caller sees exactly what it would see without the try block.
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// 環境設定データクラス
    /// </summary>
    public class ConfigurationData
    {
        #region ■ メンバー変数

        /// <summary>監視の種類（回線）</summary>
        public int LineWatchType
        {
            // Plain int with default 0. The setter stores any value, so the meaning of each watch
            // type number and any range check lie with the callers.
            get { return m_LineWatchType; }
            set { m_LineWatchType = value; }
        }
        /// <summary>指定日時【日】（回線）</summary>
        public int LineFixedTimeDay
        {
            // LineFixedTimeDay, LineFixedTimeHh and LineFixedTimeMm are three separate ints rather
            // than one DateTime, so nothing here stops a combination such as hour 25 or minute 60
            // from being stored. All three start at 0.
            get { return m_LineFixedTimeDay; }
            set { m_LineFixedTimeDay = value; }
        }
        /// <summary>指定日時【時】（回線）</summary>
        public int LineFixedTimeHh
        {
            // The hour is kept independently of the day and the minute, and changing one of the
            // three never adjusts the others.
            get { return m_LineFixedTimeHh; }
            set { m_LineFixedTimeHh = value; }
        }
        /// <summary>指定日時【分】（回線）</summary>
        public int LineFixedTimeMm
        {
            get { return m_LineFixedTimeMm; }
            set { m_LineFixedTimeMm = value; }
        }
        /// <summary>周期時間【分】（回線）</summary>
        public int LineCycleTimeMm
        {
            // Cycle length in minutes per the summary, with default 0. No minimum is enforced
            // here, so a zero cycle is returned unchanged to whatever reads it.
            get { return m_LineCycleTimeMm; }
            set { m_LineCycleTimeMm = value; }
        }
        /// <summary>監視の種類（障害）</summary>
        public int TroubleWatchType
        {
            // The trouble group mirrors the line group field for field: five ints for watch type,
            // fixed day, hour, minute and cycle minutes, each with its own backing field. Line and
            // trouble schedules can therefore differ freely.
            get { return m_TroubleWatchType; }
            set { m_TroubleWatchType = value; }
        }
        /// <summary>指定日時【日】（障害）</summary>
        public int TroubleFixedTimeDay
        {
            get { return m_TroubleFixedTimeDay; }
            set { m_TroubleFixedTimeDay = value; }
        }
        /// <summary>指定日時【時】（障害）</summary>
        public int TroubleFixedTimeHh
        {
            get { return m_TroubleFixedTimeHh; }
            set { m_TroubleFixedTimeHh = value; }
        }
        /// <summary>指定日時【分】（障害）</summary>
        public int TroubleFixedTimeMm
        {
            // The trouble day, hour and minute are stored apart from the line schedule's fields,
            // so copying one schedule to the other means setting each of them separately.
            get { return m_TroubleFixedTimeMm; }
            set { m_TroubleFixedTimeMm = value; }
        }
        /// <summary>周期時間【分】（障害）</summary>
        public int TroubleCycleTimeMm
        {
            // TroubleCycleTimeMm is separate from LineCycleTimeMm. Setting one leaves the other at
            // its previous value, which is 0 for a new instance.
            get { return m_TroubleCycleTimeMm; }
            set { m_TroubleCycleTimeMm = value; }
        }
        /// <summary>監視完了後に結果を通知する</summary>
        public bool WatchOverResultPopupType
        {
            // Bool flag, false on a new instance, stored without side effects. Setting it does not
            // raise any notification by itself.
            get { return m_WatchOverResultPopupType; }
            set { m_WatchOverResultPopupType = value; }
        }
        /// <summary>メール送信 </summary>
        public bool MailSend
        {
            // MailSend is false by default, and this class does not check that the SMTP fields are
            // filled when it is set to true.
            get { return m_MailSend; }
            set { m_MailSend = value; }
        }
        /// <summary>SMTPサーバ名</summary>
        public string SMTPServerName
        {
            // The SMTP strings start as string.Empty, not null, but the setters accept null. A
            // reader that calls string methods on them must still allow for null after an explicit
            // assignment.
            get { return m_SMTPServerName; }
            set { m_SMTPServerName = value; }
        }
        /// <summary>SMTPポート番号</summary>
        public string SMTPServerPortNo
        {
            // The port is kept as text, not as a number. No parsing or range check happens here,
            // so "25", "" or "abc" are all stored as given.
            get { return m_SMTPServerPortNo; }
            set { m_SMTPServerPortNo = value; }
        }
        /// <summary>暗号化方式</summary>
        public string SMTPCryptMethod
        {
            // SMTPCryptMethod, SMTPAuthentication and SMTPAuthMode are free strings, and this
            // class defines no list of allowed values for them.
            get { return m_SMTPCryptMethod; }
            set { m_SMTPCryptMethod = value; }
        }
        /// <summary>認証方式</summary>
        public string SMTPAuthentication
        {
            get { return m_SMTPAuthentication; }
            set { m_SMTPAuthentication = value; }
        }
        /// <summary>認証種別</summary>
        public string SMTPAuthMode
        {
            get { return m_SMTPAuthMode; }
            set { m_SMTPAuthMode = value; }
        }
        /// <summary>認証ID</summary>
        public string SMTPAuthID
        {
            get { return m_SMTPAuthID; }
            set { m_SMTPAuthID = value; }
        }
        /// <summary>認証パスワード</summary>
        public string SMTPAuthPassword
        {
            // The password is held as an ordinary string exactly as assigned. Nothing in this
            // class encodes or transforms it on get or set.
            get { return m_SMTPAuthPassword; }
            set { m_SMTPAuthPassword = value; }
        }
        /// <summary>送信先メールアドレス</summary>
        public string SMTPDstEmailAddr1
        {
            // The three destination addresses are separate properties numbered 1 to 3, each
            // starting empty. No format check is done here, and an empty address is stored the
            // same way as a filled one.
            get { return m_SMTPDstEmailAddr1; }
            set { m_SMTPDstEmailAddr1 = value; }
        }
        /// <summary>送信先メールアドレス</summary>
        public string SMTPDstEmailAddr2
        {
            get { return m_SMTPDstEmailAddr2; }
            set { m_SMTPDstEmailAddr2 = value; }
        }
        /// <summary>送信先メールアドレス</summary>
        public string SMTPDstEmailAddr3
        {
            get { return m_SMTPDstEmailAddr3; }
            set { m_SMTPDstEmailAddr3 = value; }
        }
        /// <summary>管理者メールアドレス</summary>
        public string SMTPManagerEmailAddr
        {
            // The manager address is a fourth string beside the three destinations and starts
            // empty like them.
            get { return m_SMTPManagerEmailAddr; }
            set { m_SMTPManagerEmailAddr = value; }
        }
        /// <summary>回線正常時</summary>
        public bool blnSMTPLineNormal1
        {
            // Each destination number has four bool flags: line normal, line abnormal, trouble
            // normal and trouble abnormal. That gives twelve flags across the three numbers, all
            // false on a new instance. The digit suffix matches SMTPDstEmailAddr1 to 3 by name
            // only; no code here links a flag set to an address.
            get { return m_blnSMTPLineNormal1; }
            set { m_blnSMTPLineNormal1 = value; }
        }
        /// <summary>回線異常時</summary>
        public bool blnSMTPLineAbnormal1
        {
            get { return m_blnSMTPLineAbnormal1; }
            set { m_blnSMTPLineAbnormal1 = value; }
        }
        /// <summary>障害・補修情報正常時</summary>
        public bool blnSMTPTroubleNormal1
        {
            get { return m_blnSMTPTroubleNormal1; }
            set { m_blnSMTPTroubleNormal1 = value; }
        }
        /// <summary>障害・補修情報異常時</summary>
        public bool blnSMTPTroubleAbnormal1
        {
            get { return m_blnSMTPTroubleAbnormal1; }
            set { m_blnSMTPTroubleAbnormal1 = value; }
        }
        /// <summary>回線正常時</summary>
        public bool blnSMTPLineNormal2
        {
            // Set 2 repeats the four flags of set 1 with suffix 2, and flags in different sets are
            // stored independently.
            get { return m_blnSMTPLineNormal2; }
            set { m_blnSMTPLineNormal2 = value; }
        }
        /// <summary>回線異常時</summary>
        public bool blnSMTPLineAbnormal2
        {
            get { return m_blnSMTPLineAbnormal2; }
            set { m_blnSMTPLineAbnormal2 = value; }
        }
        /// <summary>障害・補修情報正常時</summary>
        public bool blnSMTPTroubleNormal2
        {
            get { return m_blnSMTPTroubleNormal2; }
            set { m_blnSMTPTroubleNormal2 = value; }
        }
        /// <summary>障害・補修情報異常時</summary>
        public bool blnSMTPTroubleAbnormal2
        {
            get { return m_blnSMTPTroubleAbnormal2; }
            set { m_blnSMTPTroubleAbnormal2 = value; }
        }
        /// <summary>回線正常時</summary>
        public bool blnSMTPLineNormal3
        {
            // Set 3 is the last one. Nothing here is indexed, so a fourth destination would need
            // new properties, backing fields and matching per-flag KEY_ constants like those
            // below.
            get { return m_blnSMTPLineNormal3; }
            set { m_blnSMTPLineNormal3 = value; }
        }
        /// <summary>回線異常時</summary>
        public bool blnSMTPLineAbnormal3
        {
            get { return m_blnSMTPLineAbnormal3; }
            set { m_blnSMTPLineAbnormal3 = value; }
        }
        /// <summary>障害・補修情報正常時</summary>
        public bool blnSMTPTroubleNormal3
        {
            get { return m_blnSMTPTroubleNormal3; }
            set { m_blnSMTPTroubleNormal3 = value; }
        }
        /// <summary>障害・補修情報異常時</summary>
        public bool blnSMTPTroubleAbnormal3
        {
            get { return m_blnSMTPTroubleAbnormal3; }
            set { m_blnSMTPTroubleAbnormal3 = value; }
        }
        /// <summary>回線正常件名</summary>
        public string SMTPLineTitleNormal
        {
            // There are four subject strings, one for each combination of line or trouble with
            // normal or abnormal. They are shared by all destinations rather than kept per set,
            // and each starts empty.
            get { return m_SMTPLineTitleNormal; }
            set { m_SMTPLineTitleNormal = value; }
        }
        /// <summary>回線異常件名</summary>
        public string SMTPLineTitleAbnormal
        {
            get { return m_SMTPLineTitleAbnormal; }
            set { m_SMTPLineTitleAbnormal = value; }
        }
        /// <summary>障害・補修正常件名</summary>
        public string SMTPTroubleTitleNormal
        {
            get { return m_SMTPTroubleTitleNormal; }
            set { m_SMTPTroubleTitleNormal = value; }
        }
        /// <summary>障害・補修異常件名</summary>
        public string SMTPTroubleTitleAbnormal
        {
            // SMTPTroubleTitleAbnormal is the last mail property. Its key constant
            // KEY_SMTP_TROUBLE_TITLE_ABNORMAL holds the same text as its own name without the KEY_
            // prefix, a pattern every KEY_ constant in this class follows.
            get { return m_SMTPTroubleTitleAbnormal; }
            set { m_SMTPTroubleTitleAbnormal = value; }
        }

        #region ■ レジストリキー

        /// <summary>監視の種類（回線）</summary>
        public const string KEY_LINE_WATCH_TYPE = "LINE_WATCH_TYPE";
        /// <summary>指定日時【日】（回線）</summary>
        public const string KEY_LINE_FIXED_STARTDAY = "LINE_FIXED_STARTDAY";
        /// <summary>指定日時【時】（回線）</summary>
        public const string KEY_LINE_FIXED_STARTHOUR = "LINE_FIXED_STARTHOUR";
        /// <summary>指定日時【分】（回線）</summary>
        public const string KEY_LINE_FIXED_STARTMINUTE = "LINE_FIXED_STARTMINUTE";
        /// <summary>周期時間【分】（回線）</summary>
        public const string KEY_LINE_CYCLE_MINUTE = "LINE_CYCLE_MINUTE";
        /// <summary>監視の種類（障害）</summary>
        public const string KEY_TROUBLE_WATCH_TYPE = "TROUBLE_WATCH_TYPE";
        /// <summary>指定日時【日】（障害）</summary>
        public const string KEY_TROUBLE_FIXED_STARTDAY = "TROUBLE_FIXED_STARTDAY";
        /// <summary>指定日時【時】（障害）</summary>
        public const string KEY_TROUBLE_FIXED_STARTHOUR = "TROUBLE_FIXED_STARTHOUR";
        /// <summary>指定日時【分】（障害）</summary>
        public const string KEY_TROUBLE_FIXED_STARTMINUTE = "TROUBLE_FIXED_STARTMINUTE";
        /// <summary>周期時間【分】（障害）</summary>
        public const string KEY_TROUBLE_CYCLE_MINUTE = "TROUBLE_CYCLE_MINUTE";
        /// <summary>監視完了後に結果を通知する</summary>
        public const string KEY_WATCH_RESULT_POPUP = "WATCH_RESULT_POPUP";
        /// <summary>メール送信</summary>
        public const string KEY_MAIL_SEND = "MAIL_SEND";
        /// <summary>SMTPサーバ名</summary>
        public const string KEY_SMTP_SERVER_NAME = "SMTP_SERVER_NAME";
        /// <summary>SMTPポート番号</summary>
        public const string KEY_SMTP_PORT_NO = "SMTP_PORT_NO";
        /// <summary>暗号化方式</summary>
        public const string KEY_SMTP_CRYPT_METHOD = "SMTP_CRYPT_METHOD";
        /// <summary>認証方式</summary>
        public const string KEY_SMTP_AUTHENTICATION = "SMTP_AUTHENTICATION";
        /// <summary>認証種別</summary>
        public const string KEY_SMTP_AUTH_MODE = "SMTP_AUTH_MODE";
        /// <summary>認証ID</summary>
        public const string KEY_SMTP_AUTH_ID = "SMTP_AUTH_ID";
        /// <summary>認証パスワード</summary>
        public const string KEY_SMTP_AUTH_PASSWORD = "SMTP_AUTH_PASSWORD";
        /// <summary>送信先メールアドレス</summary>
        public const string KEY_SMTP_DST_EMAIL_ADDR_1 = "SMTP_DST_EMAIL_ADDR_1";
        /// <summary>送信先メールアドレス</summary>
        public const string KEY_SMTP_DST_EMAIL_ADDR_2 = "SMTP_DST_EMAIL_ADDR_2";
        /// <summary>送信先メールアドレス</summary>
        public const string KEY_SMTP_DST_EMAIL_ADDR_3 = "SMTP_DST_EMAIL_ADDR_3";
        /// <summary>管理者メールアドレス</summary>
        public const string KEY_SMTP_MANAGER_EMAIL_ADDR = "SMTP_MANAGER_EMAIL_ADDR";
        /// <summary>回線正常時</summary>
        public const string KEY_SMTP_LINE_NORMAL1 = "SMTP_LINE_NORMAL1";
        /// <summary>回線異常時</summary>
        public const string KEY_SMTP_LINE_ABNORMAL1 = "SMTP_LINE_ABNORMAL1";
        /// <summary>障害・補修情報正常時</summary>
        public const string KEY_SMTP_TROUBLE_NORMAL1 = "SMTP_TROUBLE_NORMAL1";
        /// <summary>障害・補修情報異常時</summary>
        public const string KEY_SMTP_TROUBLE_ABNORMAL1 = "SMTP_TROUBLE_ABNORMAL1";
        /// <summary>回線正常時</summary>
        public const string KEY_SMTP_LINE_NORMAL2 = "SMTP_LINE_NORMAL2";
        /// <summary>回線異常時</summary>
        public const string KEY_SMTP_LINE_ABNORMAL2 = "SMTP_LINE_ABNORMAL2";
        /// <summary>障害・補修情報正常時</summary>
        public const string KEY_SMTP_TROUBLE_NORMAL2 = "SMTP_TROUBLE_NORMAL2";
        /// <summary>障害・補修情報異常時</summary>
        public const string KEY_SMTP_TROUBLE_ABNORMAL2 = "SMTP_TROUBLE_ABNORMAL2";
        /// <summary>回線正常時</summary>
        public const string KEY_SMTP_LINE_NORMAL3 = "SMTP_LINE_NORMAL3";
        /// <summary>回線異常時</summary>
        public const string KEY_SMTP_LINE_ABNORMAL3 = "SMTP_LINE_ABNORMAL3";
        /// <summary>障害・補修情報正常時</summary>
        public const string KEY_SMTP_TROUBLE_NORMAL3 = "SMTP_TROUBLE_NORMAL3";
        /// <summary>障害・補修情報異常時</summary>
        public const string KEY_SMTP_TROUBLE_ABNORMAL3 = "SMTP_TROUBLE_ABNORMAL3";
        /// <summary>回線正常時：件名</summary>
        public const string KEY_SMTP_LINE_TITLE_NORMAL = "SMTP_LINE_TITLE_NORMAL";
        /// <summary>回線異常時：件名</summary>
        public const string KEY_SMTP_LINE_TITLE_ABNORMAL = "SMTP_LINE_TITLE_ABNORMAL";
        /// <summary>障害・補修情報正常時：件名</summary>
        public const string KEY_SMTP_TROUBLE_TITLE_NORMAL = "SMTP_TROUBLE_TITLE_NORMAL";
        /// <summary>障害・補修情報異常時：件名</summary>
        public const string KEY_SMTP_TROUBLE_TITLE_ABNORMAL = "SMTP_TROUBLE_TITLE_ABNORMAL";
        #endregion
        //---
        #region メンバー変数

        /// <summary>監視の種類（回線）</summary>
        private int m_LineWatchType;

        #endregion
        //---
        #region メンバー変数

        /// <summary>指定日時【日】（回線）</summary>
        private int m_LineFixedTimeDay;

        #endregion
        //---
        #region メンバー変数

        /// <summary>指定日時【時】（回線）</summary>
        private int m_LineFixedTimeHh;

        #endregion
        //---
        #region メンバー変数

        /// <summary>指定日時【分】（回線）</summary>
        private int m_LineFixedTimeMm;

        #endregion
        //---
        #region メンバー変数

        /// <summary>周期時間【分】（回線）</summary>
        private int m_LineCycleTimeMm;

        #endregion
        //---
        #region メンバー変数

        /// <summary>監視の種類（障害）</summary>
        private int m_TroubleWatchType;

        #endregion
        //---
        #region メンバー変数

        /// <summary>指定日時【日】（障害）</summary>
        private int m_TroubleFixedTimeDay;

        #endregion
        //---
        #region メンバー変数

        /// <summary>指定日時【時】（障害）</summary>
        private int m_TroubleFixedTimeHh;

        #endregion
        //---
        #region メンバー変数

        /// <summary>指定日時【分】（障害）</summary>
        private int m_TroubleFixedTimeMm;

        #endregion
        //---
        #region メンバー変数

        /// <summary>周期時間【分】（障害）</summary>
        private int m_TroubleCycleTimeMm;

        #endregion
        //---
        #region メンバー変数

        /// <summary>監視完了後に結果を通知する</summary>
        private bool m_WatchOverResultPopupType;

        #endregion
        //---
        #region メンバー変数

        /// <summary>メール送信</summary>
        private bool m_MailSend;

        #endregion
        //---
        #region メンバー変数

        /// <summary>SMTPサーバ名</summary>
        private string m_SMTPServerName = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>SMTPポート番号</summary>
        private string m_SMTPServerPortNo = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>暗号化方式</summary>
        private string m_SMTPCryptMethod = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>認証方式</summary>
        private string m_SMTPAuthentication = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>認証種別</summary>
        private string m_SMTPAuthMode = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>認証ID</summary>
        private string m_SMTPAuthID = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>認証パスワード</summary>
        private string m_SMTPAuthPassword = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>送信先メールアドレス</summary>
        private string m_SMTPDstEmailAddr1 = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>送信先メールアドレス</summary>
        private string m_SMTPDstEmailAddr2 = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>送信先メールアドレス</summary>
        private string m_SMTPDstEmailAddr3 = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>管理者メールアドレス</summary>
        private string m_SMTPManagerEmailAddr = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線正常時</summary>
        private bool m_blnSMTPLineNormal1;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線異常時</summary>
        private bool m_blnSMTPLineAbnormal1;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報正常時</summary>
        private bool m_blnSMTPTroubleNormal1;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報異常時</summary>
        private bool m_blnSMTPTroubleAbnormal1;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線正常時</summary>
        private bool m_blnSMTPLineNormal2;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線異常時</summary>
        private bool m_blnSMTPLineAbnormal2;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報正常時</summary>
        private bool m_blnSMTPTroubleNormal2;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報異常時</summary>
        private bool m_blnSMTPTroubleAbnormal2;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線正常時</summary>
        private bool m_blnSMTPLineNormal3;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線異常時</summary>
        private bool m_blnSMTPLineAbnormal3;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報正常時</summary>
        private bool m_blnSMTPTroubleNormal3;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報異常時</summary>
        private bool m_blnSMTPTroubleAbnormal3;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線正常時件名</summary>
        private string m_SMTPLineTitleNormal = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>回線異常時件名</summary>
        private string m_SMTPLineTitleAbnormal = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報正常時件名</summary>
        private string m_SMTPTroubleTitleNormal = string.Empty;

        #endregion
        //---
        #region メンバー変数

        /// <summary>障害・補修情報異常時件名</summary>
        private string m_SMTPTroubleTitleAbnormal = string.Empty;

        #endregion
        #endregion
    }

    /// <summary>
    /// DeviceTypes.dsdデータクラス
    /// </summary>
    public class DeviceTypeData
    {
        #region ■ 定数

        /// <summary>型番フラグ（0：IX型）</summary>
        public const string PRODUCTCODE_IX = "0";
        /// <summary>型番フラグ（1：新IX型端末）</summary>
        public const string PRODUCTCODE_NEWIX = "1";
        /// <summary>設定項目（1：利用する）</summary>
        public const string FUNC_USE_ON = "1";
        /// <summary>設定項目（2：利用しない）</summary>
        public const string FUNC_USE_OFF = "2";

        #endregion
        //---
        #region ■ メンバー変数

        /// <summary>[KeyName]属性プロパティ用</summary>
        private string m_KeyName;
        /// <summary>レコード値</summary>
        public string KeyName
        {
            // Unlike most classes in this file, the DeviceTypeData backing fields have no
            // initializer, so every property returns null on a new instance until it is assigned.
            get { return m_KeyName; }
            set { m_KeyName = value; }
        }

        /// <summary>[TypeName]属性プロパティ用</summary>
        private string m_TypeName;
        /// <summary>端末種別の名称</summary>
        public string TypeName
        {
            // TypeName is stored as given and carries no link to KeyName, so two records may share
            // the same name.
            get { return m_TypeName; }
            set { m_TypeName = value; }
        }

        /// <summary>[SettingData]属性プロパティ用</summary>
        private string m_SettiingData;
        /// <summary>端末種別設定の設定値を纏めたXML</summary>
        public string SettingData
        {
            // SettingData keeps the XML as raw text in m_SettiingData. Nothing here parses or
            // validates it, so malformed XML is stored without error.
            get { return m_SettiingData; }
            set { m_SettiingData = value; }
        }

        /// <summary>[ProductCode]属性プロパティ用</summary>
        private string m_ProductCode;
        /// <summary>型番フラグ</summary>
        public string ProductCode
        {
            // ProductCode is a string, and PRODUCTCODE_IX and PRODUCTCODE_NEWIX name the values
            // "0" and "1". The setter accepts any text, including null, which equals neither
            // constant.
            get { return m_ProductCode; }
            set { m_ProductCode = value; }
        }

        /// <summary>[TroublePattern]属性プロパティ用</summary>
        private string m_TroublePattern;
        /// <summary>障害パターン</summary>
        public string TroublePattern
        {
            // TroublePattern and RecordingPattern are plain strings with no format rule in this
            // class.
            get { return m_TroublePattern; }
            set { m_TroublePattern = value; }
        }

        /// <summary>[RecordingPattern]属性プロパティ用</summary>
        private string m_RecordingPattern;
        /// <summary>補修パターン</summary>
        public string RecordingPattern
        {
            // FUNC_USE_ON and FUNC_USE_OFF name "1" and "2", but no member of this class stores or
            // compares either value.
            get { return m_RecordingPattern; }
            set { m_RecordingPattern = value; }
        }
        #endregion
    }

    /// <summary>
    /// 入力チェック関連のクラス
    /// </summary>    
    public class InputStyleList
    {
        #region ■ (パブリック)プロパティ

        /// <summary>[MaxInput]属性プロパティ用</summary>
        private int m_MaxInput = -1;
        /// <summary>[MaxInput]属性プロパティ</summary>
        public int MaxInput
        {
            // The four numeric limits start at -1. For MaxLength and MinLength, -1 cannot be a
            // real length, so it marks a limit that was never assigned. For MaxInput and MinInput,
            // -1 can also be a genuine bound, and this class offers no separate flag to tell the
            // two cases apart.
            get { return m_MaxInput; }
            set { m_MaxInput = value; }
        }

        /// <summary>[m_MinInput]属性プロパティ用</summary>
        private int m_MinInput = -1;
        /// <summary>[MinInput]属性プロパティ</summary>
        public int MinInput
        {
            get { return m_MinInput; }
            set { m_MinInput = value; }
        }

        /// <summary>[MaxLength]属性プロパティ用</summary>
        private int m_MaxLength = -1;
        /// <summary>[MaxLength]属性プロパティ</summary>
        public int MaxLength
        {
            // MaxLength and MinLength are independent. The setters do not check that the minimum
            // stays at or below the maximum, so MinLength 5 with MaxLength 3 is stored as given.
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }

        /// <summary>[[MinLength]属性プロパティ用</summary>
        private int m_MinLength = -1;
        /// <summary>[MinLength]属性プロパティ</summary>
        public int MinLength
        {
            get { return m_MinLength; }
            set { m_MinLength = value; }
        }

        /// <summary>[DataType]属性プロパティ用</summary>
        private string m_DataType = string.Empty;
        /// <summary>[DataType]属性プロパティ</summary>
        public string DataType
        {
            // DataType starts empty and is a plain string. Nothing in this class requires it to
            // match a key of DataTypeList, so an unknown name is stored without error.
            get { return m_DataType; }
            set { m_DataType = value; }
        }

        /// <summary>[Required]属性プロパティ用</summary>
        private bool m_Required;
        /// <summary>[Required]属性プロパティ</summary>
        public bool InputRequired
        {
            // InputRequired reads and writes m_Required. The property name differs from the field
            // name and from its summary, so search for both when tracing it.
            get { return m_Required; }
            set { m_Required = value; }
        }

        /// <summary>[CanCopy]属性プロパティ用</summary>
        private bool m_CanCopy;
        /// <summary>[CanCopy]属性プロパティ</summary>
        public bool CanCopy
        {
            // CanCopy, Consistency and Duplicate are plain bools, false on a new instance.
            get { return m_CanCopy; }
            set { m_CanCopy = value; }
        }

        /// <summary>[ItemFlag]属性プロパティ用</summary>
        private string m_ItemFlag = "-1";
        /// <summary>[ItemFlag]属性プロパティ</summary>
        public string ItemFlag
        {
            // ItemFlag defaults to the text "-1", not to an empty string or null, so a test for an
            // empty value finds "-1" instead.
            get { return m_ItemFlag; }
            set { m_ItemFlag = value; }
        }

        /// <summary>[Consistency]属性プロパティ用</summary>
        private bool m_Consistency;
        /// <summary>[Consistency]属性プロパティ</summary>
        public bool Consistency
        {
            get { return m_Consistency; }
            set { m_Consistency = value; }
        }

        /// <summary>[Duplicate]属性プロパティ用</summary>
        private bool m_Duplicate;
        /// <summary>[Duplicate]属性プロパティ</summary>
        public bool Duplicate
        {
            get { return m_Duplicate; }
            set { m_Duplicate = value; }
        }
        #endregion
        //---
        #region ▼ メンバー

        /// <summary>[入力パターン]</summary>
        public System.Collections.Generic.Dictionary<string, string> DataTypeList = new System.Collections.Generic.Dictionary<string, string>();
        #endregion
        //---
        #region ■ コンストラクション

        /// <summary>コンストラクタ</summary>
        public InputStyleList()
        {
            // Each instance builds its own copy of this table, replacing the dictionary from the
            // field initializer, so editing one instance's DataTypeList never affects another.
            // Most patterns use ^ and $ with +, so empty input never matches. StringText,
            // StringTextFile and StringTextAll are empty patterns, which match any input. Dir is
            // unanchored and matches any text containing a colon, slash or double quote. HEXA
            // allows only uppercase A-F plus x, so "0x1F" matches but "0x1f" does not. IPv4 checks
            // four dot-separated groups of one to three digits and nothing else, without a value
            // range.
            DataTypeList = new System.Collections.Generic.Dictionary<string, string>()
            {
                { "LettersAndKana", "^[0-9A-Za-zｦ-ﾟ \"+!$%&()./:;?@_-]+$" },
                { "LettersAndNumbers", "^[0-9A-Za-z]+$" },
                { "LettersAndSymbols", @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$" },
                { "StringText", "" },
                { "StringTextFile", "" },
                { "StringTextAll", "" },
                { "Dir", @"[:\/\""]" },
                { "NodeNo", "^[0-9]+$" },
                { "Numeric", "^[0-9]+$" },
                { "Bit", "^[0-1]+$" },
                { "BinaryNumber", "^[0-1]+$" },
                { "UInt", "^[0-9]+$" },
                { "Int", @"^[0-9\-]+$" },
                { "IPv4", @"^([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})$" },
                { "IPv6", "^[0-9A-Fa-f:]+$" },
                { "IPv6Server", "^[0-9A-Fa-f:]+$" },
                { "IPv6Multi", "^[0-9A-Fa-f:]+$" },
                { "HostIPv4", "^[0-9A-Za-z.-]+$" },
                { "HostSymIPv4", @"^[0-9A-Za-z""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$" },
                { "HostIPv6Server", "^[0-9A-Za-z.:-]+$" },
                { "HostIPv6Client", "^[0-9A-Za-z.:-]+$" },
                { "HostSymIPv6Server", @"^[0-9A-Za-z:""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$" },
                { "Host", "^[0-9A-Za-z.-]+$" },
                { "HEXA", "^[0-9A-Fx]+$" },
                { "Decimal", "^[0-9.]+$" },
                { "Letters1", @"^[a-zA-Z0-9""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$" },
                { "Letters2", @"^[a-zA-Z0-9""!#$%&*./?^_`{|}~+=-]+$" },
                { "Letters", "^[A-Za-z]+$" },
                { "LettersAndSymbols2", @"^[a-zA-Z0-9""!# $%&()*,./:;?@\[\]^_`{|}~+<=>-]+$" },
                { "SmtpServer", @"^[0-9A-Za-z:""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$" },
                {"UserAgent",@"^[a-zA-Z0-9(\x20)""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$"},
            };
        }
        #endregion
    }

    /// <summary>
    /// リストのヘッダに表示する項目を制御する情報
    /// </summary>
    public class ListHeaderData
    {
        #region ■ プロパティ

        /// <summary>
        /// Codeを設定・取得
        /// </summary>
        public string Code1
        {
            // Code1 to Code5 are five independent strings. Each starts empty, and nothing here
            // requires any of them to be filled or distinct.
            get { return m_StrCode1; }
            set { m_StrCode1 = value; }
        }

        /// <summary>
        /// Codeを設定・取得
        /// </summary>
        public string Code2
        {
            get { return m_StrCode2; }
            set { m_StrCode2 = value; }
        }

        /// <summary>
        /// Codeを設定・取得
        /// </summary>
        public string Code3
        {
            get { return m_StrCode3; }
            set { m_StrCode3 = value; }
        }

        /// <summary>
        /// Codeを設定・取得
        /// </summary>
        public string Code4
        {
            get { return m_StrCode4; }
            set { m_StrCode4 = value; }
        }

        /// <summary>
        /// Codeを設定・取得
        /// </summary>
        public string Code5
        {
            get { return m_StrCode5; }
            set { m_StrCode5 = value; }
        }

        /// <summary>
        /// キー名を設定・取得
        /// </summary>
        public string KeyName
        {
            // KeyName also starts empty. MainDataList.HeaderCaptions keys instances by a string,
            // and nothing here forces that key to equal this property.
            get { return m_StrKeyName; }
            set { m_StrKeyName = value; }
        }
        #endregion
        //---
        #region ▼ メンバー

        /// <summary>内部保存用メンバー</summary>
        private string m_StrCode1 = "";
        /// <summary>内部保存用メンバー</summary>
        private string m_StrCode2 = "";
        /// <summary>内部保存用メンバー</summary>
        private string m_StrCode3 = "";
        /// <summary>内部保存用メンバー</summary>
        private string m_StrCode4 = "";
        /// <summary>内部保存用メンバー</summary>
        private string m_StrCode5 = "";
        /// <summary>内部保存用メンバー</summary>
        private string m_StrKeyName = "";
        #endregion
    }

    /// <summary>
    /// リストのヘッダに表示する項目を制御する情報
    /// </summary>
    public class ListHeaderStyle
    {
        #region ■ 定数

        /// <summary>セットコントロール種別（コンボボックス）</summary>
        public const string CONTROL_COMBOBOX = "COMBOBOX";
        /// <summary>セットコントロール種別（チェックボックス）</summary>
        public const string CONTROL_CHECKBOX = "CHECKBOX";
        /// <summary>セットコントロール種別（ボタン）</summary>
        public const string CONTROL_BUTTON = "BUTTON";

        #endregion
        //---
        #region ■ プロパティ

        /// <summary>
        /// キー名を設定・取得
        /// </summary>
        public string KeyName
        {
            // A new style has KeyName empty, Width 100, BackColor white, Visible false, Edit true,
            // Indispensable false and SetControl empty, so Visible must be set explicitly to
            // become true.
            get { return m_StrKeyName; }
            set { m_StrKeyName = value; }
        }

        /// <summary>
        /// 表示幅を設定・取得
        /// </summary>
        public int Width
        {
            // Width is a plain int, and the setter stores zero or negative values unchanged.
            get { return m_IntWidth; }
            set { m_IntWidth = value; }
        }

        /// <summary>
        /// 色を設定・取得
        /// </summary>
        public System.Drawing.Color BackColor
        {
            // System.Drawing.Color is a struct, so assigning it copies the colour value. There is
            // no null case, and the default is Color.White.
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        /// <summary>
        /// 表示・非表示を設定・取得
        /// </summary>
        public bool Visible
        {
            get { return m_BlnVisible; }
            set { m_BlnVisible = value; }
        }

        /// <summary>
        /// 編集可否を設定・取得
        /// </summary>
        public bool Edit
        {
            // Edit is the only bool here that starts true; Visible and Indispensable start false.
            get { return m_BlnEdit; }
            set { m_BlnEdit = value; }
        }

        /// <summary>
        /// 入力必須 を設定・取得
        /// </summary>
        private bool m_BlnIndispensable;
        /// <summary>
        /// 入力必須 を設定・取得
        /// </summary>
        public bool Indispensable
        {
            // Indispensable and Edit are separate flags. Nothing here checks the pair, so a column
            // can be marked required and not editable at the same time.
            get { return m_BlnIndispensable; }
            set { m_BlnIndispensable = value; }
        }
        #endregion
        //---
        #region ▼ メンバー

        /// <summary>内部保存用メンバー</summary>
        private string m_StrKeyName = "";
        /// <summary>内部保存用メンバー</summary>
        private int m_IntWidth = 100;
        /// <summary>内部保存用メンバー</summary>
        private System.Drawing.Color m_BackColor = System.Drawing.Color.White;
        /// <summary>内部保存用メンバー</summary>
        private bool m_BlnVisible;
        /// <summary>内部保存用メンバー</summary>
        private bool m_BlnEdit = true;

        /// <summary>セットコントロール種別</summary>
        private string m_SetControl = string.Empty;
        /// <summary>セットコントロール種別を設定・取得</summary>
        public string SetControl
        {
            // SetControl starts empty, which equals none of CONTROL_COMBOBOX, CONTROL_CHECKBOX or
            // CONTROL_BUTTON. The setter accepts any text, including values outside those three
            // constants.
            get { return m_SetControl; }
            set { m_SetControl = value; }
        }
        #endregion
    }

    /// <summary>
    /// メール送信設定
    /// </summary>
    public class MailSendData
    {
        #region メンバー

        /// <summary> サーバ名 </summary>
        private string m_strServerName = string.Empty;
        /// <summary> サーバポート番号</summary>
        private string m_strServerPortNo = string.Empty;
        /// <summary> 暗号化方式 </summary>
        private string m_strCryptMethod = string.Empty;
        /// <summary>認証方式</summary>
        private string m_strAuthentication = string.Empty;
        /// <summary>認証種別</summary>
        private string m_strAuthMode = string.Empty;
        /// <summary>認証ID</summary>
        private string m_strAuthID = string.Empty;
        /// <summary>認証パスワード</summary>
        private string m_strAuthPassword = string.Empty;
        /// <summary> 送信者メールアドレス </summary>
        private string m_strFromEmailAddress = string.Empty;
        /// <summary> 受信者メールアドレス </summary>
        private string m_strToEmailAddress = string.Empty;
        /// <summary> メールタイトル </summary>
        private string m_strEmailTitle = string.Empty;
        /// <summary> メール本文 </summary>
        private string m_strEmailMessage = string.Empty;
        #endregion
        #region プロパティ

        /// <summary>サーバ名を設定・取得</summary>
        public string strServerName
        {
            // MailSendData carries one message: server and authentication settings, a single
            // sender, a single recipient string, a subject and a body. Each starts as
            // string.Empty.
            set { m_strServerName = value; }
            get { return m_strServerName; }
        }
        /// <summary> サーバポート番号を設定・取得</summary>
        public string strServerPortNo
        {
            // The port is text here, as in ConfigurationData, and no conversion to a number
            // happens in this class.
            set { m_strServerPortNo = value; }
            get { return m_strServerPortNo; }
        }
        /// <summary>暗号化方式を設定・取得</summary>
        public string strCryptMethod
        {
            set { m_strCryptMethod = value; }
            get { return m_strCryptMethod; }
        }
        /// <summary> 認証方式を設定・取得 </summary>
        public string strAuthentication
        {
            set { m_strAuthentication = value; }
            get { return m_strAuthentication; }
        }
        /// <summary> 認証種別を設定・取得 </summary>
        public string strAuthMode
        {
            // strAuthentication and strAuthMode are separate strings, as in ConfigurationData, and
            // no allowed values are defined in this class.
            set { m_strAuthMode = value; }
            get { return m_strAuthMode; }
        }
        /// <summary> 認証ＩＤを設定・取得 </summary>
        public string strAuthID
        {
            set { m_strAuthID = value; }
            get { return m_strAuthID; }
        }
        /// <summary> 認証パスワードを設定・取得 </summary>
        public string strAuthPassword
        {
            // The password is held exactly as assigned, with no transformation on get or set.
            set { m_strAuthPassword = value; }
            get { return m_strAuthPassword; }
        }
        /// <summary>送信者メールアドレスを設定・取得</summary>
        public string strFromEmailAddress
        {
            // The sender address is its own field here, while ConfigurationData has a manager
            // address. This class does not fill one from the other.
            set { m_strFromEmailAddress = value; }
            get { return m_strFromEmailAddress; }
        }
        /// <summary> 受信者メールアドレスを設定・取得</summary>
        public string strToEmailAddress
        {
            // strToEmailAddress holds one string, whereas ConfigurationData keeps three
            // destination addresses. This class does no splitting or joining of addresses.
            set { m_strToEmailAddress = value; }
            get { return m_strToEmailAddress; }
        }
        /// <summary>メールタイトルを設定・取得</summary>
        public string strEmailTitle
        {
            // Subject and body are stored as given, with no length limit or encoding applied here.
            set { m_strEmailTitle = value; }
            get { return m_strEmailTitle; }
        }
        /// <summary>メール本文を設定・取得</summary>
        public string strEmailMessage
        {
            set { m_strEmailMessage = value; }
            get { return m_strEmailMessage; }
        }
        #endregion
    }
}
