/*
 * Holds application-wide static text and colors: nine string key constants, nine settable string
 * properties whose names parallel those keys, and three fixed colors exposed read-only. Every
 * member is static and none is locked, so all callers share one copy of each value. Assigning one
 * property changes no other member.
 */
using System;
using System.Drawing;

namespace SupervisionTool.Commons
{
    public static class StatusCommon
    {
        #region 定数がてら変数
        /// <summary>
        /// These are compile-time constants, so code in other assemblies that references them keeps
        /// the value it was built with; changing a key's text means rebuilding those callers.
        /// </summary>
        public const String KEY_OVER_WATCH_ALL = "ST_OVER_WATCH_ALL";
        public const String KEY_OVER_WATCH_OK = "ST_OVER_WATCH_OK";
        public const String KEY_OVER_WATCH_NG = "ST_OVER_WATCH_NG";
        public const String KEY_OVER_WATCH_NODATA = "ST_OVER_WATCH_NODATA";
        public const String KEY_OVER_WATCH_MANUAL = "ST_OVER_WATCH_MANUAL";
        public const String KEY_OVER_WATCH_AUTOMATIC = "ST_OVER_WATCH_AUTOMATIC";
        public const String KEY_OVER_WATCH_ABNORMAL = "ST_OVER_WATCH_ABNORMAL";
        public const String KEY_OVER_WATCH_UN_DETECTION = "ST_OVER_WATCH_UN_DETECTION";
        public const String KEY_OVER_WATCH_COMMUNICATION_FAILURE = "ST_OVER_WATCH_COMMUNICATION_FAILURE";
        #endregion

        #region プロパティ
        /// <summary>
        /// Each text property starts as String.Empty rather than null, so reading one before any
        /// assignment yields an empty string. The setters store whatever they are given, null
        /// included, with no check and no lock.
        /// </summary>
        private static String m_OverWatchAll = String.Empty;
        public static String OverWatchAll
        {
            get { return m_OverWatchAll; }
            set { m_OverWatchAll = value; }
        }
        private static String m_OverWatchOK = String.Empty;
        public static String OverWatchOK
        {
            get { return m_OverWatchOK; }
            set { m_OverWatchOK = value; }
        }
        private static String m_OverWatchNG = String.Empty;
        public static String OverWatchNG
        {
            get { return m_OverWatchNG; }
            set { m_OverWatchNG = value; }
        }
        private static String m_OverWatchNodata = String.Empty;
        public static String OverWatchNodata
        {
            get { return m_OverWatchNodata; }
            set { m_OverWatchNodata = value; }
        }
        private static String m_OverWatchManual = String.Empty;
        public static String OverWatchManual
        {
            get { return m_OverWatchManual; }
            set { m_OverWatchManual = value; }
        }
        private static String m_OverWatchAutomatic = String.Empty;
        public static String OverWatchAutomatic
        {
            get { return m_OverWatchAutomatic; }
            set { m_OverWatchAutomatic = value; }
        }
        private static String m_OverWatchAbnormal = String.Empty;
        public static String OverWatchAbnormal
        {
            get { return m_OverWatchAbnormal; }
            set { m_OverWatchAbnormal = value; }
        }
        private static String m_OverWatchUnDetection = String.Empty;
        public static String OverWatchUnDetection
        {
            get { return m_OverWatchUnDetection; }
            set { m_OverWatchUnDetection = value; }
        }
        private static String m_OverWatchCommunicationFailure = String.Empty;
        public static String OverWatchCommunicationFailure
        {
            get { return m_OverWatchCommunicationFailure; }
            set { m_OverWatchCommunicationFailure = value; }
        }
        #endregion

        #region 本当の定数
        /// <summary>
        /// Only getters are exposed, so outside this class the three colors cannot be reassigned:
        /// ColorFin gives Blue, ColorFailure gives Red and ColorDefault gives Black. Color is a
        /// struct, so each read returns a copy.
        /// </summary>
        private static Color m_ColorFin = Color.Blue;
        private static Color m_ColorFailure = Color.Red;
        private static Color m_ColorDefault = Color.Black;

        public static Color ColorFin
        {
            get { return m_ColorFin; }
        }
        public static Color ColorFailure
        {
            get { return m_ColorFailure; }
        }
        public static Color ColorDefault
        {
            get { return m_ColorDefault; }
        }

        #endregion

    }
}
