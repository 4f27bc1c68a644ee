/*
 * Keeps the process-wide state shared by the line monitoring and trouble-log monitoring work: a
 * thread status per monitor, manual or automatic mode flags, popup-shown flags, counters, normal
 * or abnormal results, and start and end times. Everything is static, so every caller reads and
 * writes the same values. Most members guard their field with a private lock object of their own,
 * which makes each single read or write atomic and visible across threads. The close-button flag,
 * the two mode flags, the two all-counts and the four timestamps have no lock. Eight counter
 * setters drop negative values instead of storing them.
 */
using System;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// A static class cannot be instantiated, so this state lasts for the whole application domain
    /// and changes only through these setters.
    /// </summary>
    public static class SupervisionFlg
    {
        #region enum
        /// <summary>
        /// スレッドの処理状態
        /// </summary>
        public enum THREAD_STATUS 
        { 
            /// <summary>
            /// No explicit values are given, so these are 0 through 3 in declaration order.
            /// default(THREAD_STATUS) is therefore INIT, while both status fields below start at
            /// CLOSE_REQUEST instead.
            /// </summary>
            INIT,               //初期化
            START,              //開始
            END,                //終了
            CLOSE_REQUEST,      //強制終了要求
        }
        #endregion

        #region フラグ
        /// <summary>
        /// A plain static bool with no lock, false until some caller sets it.
        /// </summary>
        private static bool m_bCloseBtn = false;
        public static bool CloseBtnFlag
        {
            get { return m_bCloseBtn; }
            set { m_bCloseBtn = value; }
        }

        /// <summary>
        /// Defaults to true. Reads and writes go through the lock object declared on the next line.
        /// </summary>
        private static bool m_bStopAbnormalOverWatchBtn = true;
        private static Object m_lockStopAbnormalOverWatchBtnObject = new Object();
        /// <summary>
        /// 異常時に監視を止めるか (true:止める、false:止めない)
        /// </summary>
        public static bool bStopAbnormalOverWatchBtn
        {
            get
            {
                lock (m_lockStopAbnormalOverWatchBtnObject)
                {
                    return m_bStopAbnormalOverWatchBtn;
                }
            }
            set
            {
                lock (m_lockStopAbnormalOverWatchBtnObject)
                {
                    m_bStopAbnormalOverWatchBtn = value;
                }
            }
        }

        /// <summary>
        /// Both mode flags default to true, which the comments define as manual. Unlike the thread
        /// statuses, they are read and written without a lock.
        /// </summary>
        private static bool m_LineThreadType = true;
        /// <summary>
        /// ライン監視動作モード (true:手動、false:自動)
        /// </summary>
        public static bool LineThreadType
        {
            get { return m_LineThreadType; }
            set { m_LineThreadType = value; }
        }

        private static bool m_TroubleThreadType = true;
        /// <summary>
        /// トラブルログ監視動作モード (true:手動、false:自動)
        /// </summary>
        public static bool TroubleThreadType
        {
            get { return m_TroubleThreadType; }
            set { m_TroubleThreadType = value; }
        }

        /// <summary>
        /// Both thread statuses start at CLOSE_REQUEST, not INIT, so any reader checking for a
        /// close request sees one before a thread has stored a status of its own.
        /// </summary>
        private static THREAD_STATUS m_iLineThreadStatus = THREAD_STATUS.CLOSE_REQUEST;
        private static Object m_lockLineThreadStatusObject = new Object();
        /// <summary>
        /// ライン監視ステータス
        /// </summary>
        public static THREAD_STATUS LineThreadStatus
        {
            // The lock makes each single read or write atomic. A check-then-set, such as reading
            // START and then writing END, takes the lock twice, and another thread can write in
            // between the two steps.
            get
            {
                lock (m_lockLineThreadStatusObject)
                {
                    return m_iLineThreadStatus;
                }
            }
            set
            {
                lock (m_lockLineThreadStatusObject)
                {
                    m_iLineThreadStatus = value;
                }
            }
        }

        private static THREAD_STATUS m_iTroubleThreadStatus = THREAD_STATUS.CLOSE_REQUEST;
        private static Object m_lockTroubleThreadStatusObject = new Object();
        /// <summary>
        /// トラブルログ監視ステータス
        /// </summary>
        public static THREAD_STATUS TroubleThreadStatus
        {
            get
            {
                lock (m_lockTroubleThreadStatusObject)
                {
                    return m_iTroubleThreadStatus;
                }
            }
            set
            {
                lock (m_lockTroubleThreadStatusObject)
                {
                    m_iTroubleThreadStatus = value;
                }
            }
        }

        /// <summary>
        /// Starts true. Each lock object in this class is private and used by one property alone,
        /// so locking one flag never blocks access to another.
        /// </summary>
        private static bool m_bBackground = true;
        private static Object m_lockBackgroundObject = new Object();
        /// <summary>
        /// サービス監視画面表示フラグ
        /// </summary>
        public static bool Background
        {
            get
            {
                lock (m_lockBackgroundObject)
                {
                    return m_bBackground;
                }
            }
            set
            {
                lock (m_lockBackgroundObject)
                {
                    m_bBackground = value;
                }
            }
        }

        /// <summary>
        /// The three popup flags all start false and each has a separate lock, so setting one has
        /// no effect on the others.
        /// </summary>
        private static bool m_bPopupMsgLine = false;
        private static Object m_lockPopupMsgLineObject = new Object();
        /// <summary>
        /// ライン監視のメッセージ表示状態
        /// </summary>
        public static bool PopupMsgLine
        {
            get
            {
                lock (m_lockPopupMsgLineObject)
                {
                    return m_bPopupMsgLine;
                }
            }
            set
            {
                lock (m_lockPopupMsgLineObject)
                {
                    m_bPopupMsgLine = value;
                }
            }
        }

        private static bool m_bPopupMsgTrouble = false;
        private static Object m_lockPopupMsgTroubleObject = new Object();
        /// <summary>
        /// トラブル監視のメッセージ表示状態
        /// </summary>
        public static bool PopupMsgTrouble
        {
            get
            {
                lock (m_lockPopupMsgTroubleObject)
                {
                    return m_bPopupMsgTrouble;
                }
            }
            set
            {
                lock (m_lockPopupMsgTroubleObject)
                {
                    m_bPopupMsgTrouble = value;
                }
            }
        }
        
        private static bool m_bPopupMsgException = false;
        private static Object m_lockPopupMsgExceptionObject = new Object();
        /// <summary>
        /// 例外発生のメッセージ表示状態
        /// </summary>
        public static bool PopupMsgException
        {
            get
            {
                lock (m_lockPopupMsgExceptionObject)
                {
                    return m_bPopupMsgException;
                }
            }
            set
            {
                lock (m_lockPopupMsgExceptionObject)
                {
                    m_bPopupMsgException = value;
                }
            }
        }
        
        /// <summary>
        /// The two all-counts have no lock and no range check. Unlike the finish, abnormal and
        /// thread counters below, they accept negative values.
        /// </summary>
        public static int LineWatchAllCount
        {
            get { return m_LineWatchAllCount;  }
            set { m_LineWatchAllCount = value; }
        }
        private static int m_LineWatchAllCount = 0;
        /// <summary>
        /// The getter and setter read and write m_LineWatchEndCount. A negative value is ignored
        /// without an exception, so setting -1 leaves a previous count of 3 in place.
        /// LineWatchFinishCount++ reads under the lock and then writes under it again, so two
        /// threads incrementing together can both read 3 and both store 4.
        /// </summary>
        public static int LineWatchFinishCount
        {
            get
            {
                lock (m_lockLineWatchEndCountObject)
                {
                    return m_LineWatchEndCount;
                }
            }
            set
            {
                lock (m_lockLineWatchEndCountObject)
                {
                    if (0 <= value)
                    {
                        m_LineWatchEndCount = value;
                    }
                }
            }
        }
        /// <summary>
        /// This field is declared after the property that locks on it. All static initializers
        /// complete before the property is first used, so the declaration order has no effect.
        /// </summary>
        private static int m_LineWatchEndCount = 0;
        private static Object m_lockLineWatchEndCountObject = new Object();
        /// <summary>
        /// Follows the same pattern as the finish count: access is locked, and a negative write is
        /// dropped silently.
        /// </summary>
        public static int LineAbnormalTermCount
        {
            get
            {
                lock (m_lockLineAbnormalTerCountObject)
                {
                    return m_LineAbnormalTerCount;
                }
            }
            set
            {
                lock (m_lockLineAbnormalTerCountObject)
                {
                    if (0 <= value)
                    {
                        m_LineAbnormalTerCount = value;
                    }
                }
            }
        }
        private static int m_LineAbnormalTerCount = 0;
        private static Object m_lockLineAbnormalTerCountObject = new Object();
        /// <summary>
        /// The trouble-log counterpart of LineWatchAllCount, with the same lack of a lock and of a
        /// range check.
        /// </summary>
        public static int TroubleWatchAllCount
        {
            get { return m_TroubleWatchAllCount; }
            set { m_TroubleWatchAllCount = value; }
        }
        private static int m_TroubleWatchAllCount = 0;
        /// <summary>
        /// Backed by m_TroubleWatchEndCount. A decrement from 0 tries to store -1, which the setter
        /// skips, so the count stays 0.
        /// </summary>
        public static int TroubleWatchFinishCount
        {
            get
            {
                lock (m_lockTroubleWatchEndCountObject)
                {
                    return m_TroubleWatchEndCount;
                }
            }
            set
            {
                lock (m_lockTroubleWatchEndCountObject)
                {
                    if (0 <= value)
                    {
                        m_TroubleWatchEndCount = value;
                    }
                }
            }
        }
        private static int m_TroubleWatchEndCount = 0;
        private static Object m_lockTroubleWatchEndCountObject = new Object();

        /// <summary>
        /// Applies the same rules as LineAbnormalTermCount, but with its own field and its own lock
        /// object.
        /// </summary>
        public static int TroubleAbnormalTermCount
        {
            get
            {
                lock (m_lockTroubleAbnormalTerCountObject)
                {
                    return m_TroubleAbnormalTerCount;
                }
            }
            set
            {
                lock (m_lockTroubleAbnormalTerCountObject)
                {
                    if (0 <= value)
                    {
                        m_TroubleAbnormalTerCount = value;
                    }
                }
            }
        }
        private static int m_TroubleAbnormalTerCount = 0;
        private static Object m_lockTroubleAbnormalTerCountObject = new Object();

        /// <summary>
        /// The thread counts for each monitor start at 0, and each count has a separate lock
        /// object.
        /// </summary>
        private static int m_LineWatchThreadCount = 0;
        private static Object m_lockLineWatchThreadCountObject = new Object();
        private static int m_TroubleWatchThreadCount = 0;
        private static Object m_lockTroubleWatchThreadCountObject = new Object();

        /// <summary>
        /// Because negative values are dropped, LineWatchThreadCount-- at 0 leaves 0 instead of -1.
        /// The read and the write still take the lock separately.
        /// </summary>
        public static int LineWatchThreadCount
        {
            get {
                lock (m_lockLineWatchThreadCountObject)
                {
                    return m_LineWatchThreadCount;
                }
            }
            set
            {
                lock (m_lockLineWatchThreadCountObject)
                {
                    if (0 <= value)
                    {
                        m_LineWatchThreadCount = value;
                    }
                }
            }
        }
        public static int TroubleWatchThreadCount 
        {
            get
            {
                lock (m_lockTroubleWatchThreadCountObject)
                {
                    return m_TroubleWatchThreadCount;
                }
            }
            set
            {
                lock (m_lockTroubleWatchThreadCountObject)
                {
                    if (0 <= value)
                    {
                        m_TroubleWatchThreadCount = value;
                    }
                }
            }
        }

        /// <summary>
        /// These counters follow the same rules as the thread counts: they start at 0, each has its
        /// own lock, and negative writes are ignored.
        /// </summary>
        private static int m_AddedThreadCountForLineWatch = 0;
        private static int m_AddedThreadCountForTroubleWatch = 0;
        private static Object m_lockAddedThreadCountForLineWatchObject = new Object();
        private static Object m_lockAddedThreadCountForTroubleWatchObject = new Object();

        public static int AddedThreadCountForLineWatch 
        {
            get
            {
                lock (m_lockAddedThreadCountForLineWatchObject)
                {
                    return m_AddedThreadCountForLineWatch;
                }
            }
            set
            {
                lock (m_lockAddedThreadCountForLineWatchObject)
                {
                    if (0 <= value)
                    {
                        m_AddedThreadCountForLineWatch = value;
                    }
                }
            }
        }
        public static int AddedThreadCountForTroubleWatch 
        {
            get
            {
                lock (m_lockAddedThreadCountForTroubleWatchObject)
                {
                    return m_AddedThreadCountForTroubleWatch;
                }
            }
            set
            {
                lock (m_lockAddedThreadCountForTroubleWatchObject)
                {
                    if (0 <= value)
                    {
                        m_AddedThreadCountForTroubleWatch = value;
                    }
                }
            }
        }

        /// <summary>
        /// Both results start true, which the comments define as normal, so until a result is
        /// stored, both monitors read as normal.
        /// </summary>
        private static bool m_blnLineOverWatchResult = true;
        private static bool m_blnTroubleOverWatchResult = true;
        private static Object m_lockLineOverWatchResultObject = new Object();
        private static Object m_lockTroubleOverWatchResultObject = new Object();

        /// <summary>
        /// ラインCP 監視結果
        /// true：正常　false：異常
        /// </summary>
        public static bool blnLineOverWatchResult
        {
            get
            {
                lock (m_lockLineOverWatchResultObject)
                {
                    return m_blnLineOverWatchResult;
                }
            }
            set
            {
                lock (m_lockLineOverWatchResultObject)
                {
                    m_blnLineOverWatchResult = value;
                }
            }
        }

        /// <summary>
        /// トラブルログ 監視結果
        /// true：正常　false：異常
        /// </summary>
        public static bool blnTroubleOverWatchResult
        {
            get
            {
                lock (m_lockTroubleOverWatchResultObject)
                {
                    return m_blnTroubleOverWatchResult;
                }
            }
            set
            {
                lock (m_lockTroubleOverWatchResultObject)
                {
                    m_blnTroubleOverWatchResult = value;
                }
            }
        }

        /// <summary>
        /// DateTime is a struct, so the getter returns a copy. The stored time changes only through
        /// the setter, and the setter takes no lock.
        /// </summary>
        public static DateTime LineWatchStartDateTime
        {
            get
            {
                return m_LineWatchStartDateTime;
            }
            set
            {
                m_LineWatchStartDateTime = value;
            }
        }
        /// <summary>
        /// The four timestamps are initialized with DateTime.Now when the static fields are set up.
        /// Until they are assigned, they hold that local moment, not DateTime.MinValue.
        /// </summary>
        private static DateTime m_LineWatchStartDateTime = DateTime.Now;

        public static DateTime LineWatchEndDateTime
        {
            get
            {
                return m_LineWatchEndDateTime;
            }
            set
            {
                m_LineWatchEndDateTime = value;
            }
        }
        private static DateTime m_LineWatchEndDateTime = DateTime.Now;

        public static DateTime TroubleWatchStartDateTime
        {
            get
            {
                return m_TroubleWatchStartDateTime;
            }
            set
            {
                m_TroubleWatchStartDateTime = value;
            }
        }
        private static DateTime m_TroubleWatchStartDateTime = DateTime.Now;

        public static DateTime TroubleWatchEndDateTime
        {
            get
            {
                return m_TroubleWatchEndDateTime;
            }
            set
            {
                m_TroubleWatchEndDateTime = value;
            }
        }
        private static DateTime m_TroubleWatchEndDateTime = DateTime.Now;

        #endregion
    }
}
