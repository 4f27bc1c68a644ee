/*
 * Holds one set of alert settings as a plain property bag: a popup flag, a mail-send flag, SMTP
 * server and authentication details, three destination addresses and a manager address,
 * per-destination normal/abnormal flags, and two mail titles. Each property reads and writes its
 * backing field directly, with no validation, conversion or side effects. Strings start empty and
 * flags start false, so a new instance has mail and popups off until a caller fills it in. Any
 * check on whether the values are usable, such as a parseable port or a well-formed address, is
 * left to the code that reads them.
 */
namespace SupervisionTool.ConfigFiles
{
    public class OverwatchThreadData
    {
        private bool m_bPopup = false;
        private bool m_bMailSend = false;
        private string m_strSMTPServerName = string.Empty;
        /// <summary>
        /// The port is kept as a string, so any non-numeric or empty value is stored unchanged and
        /// only fails when a caller converts it.
        /// </summary>
        private string m_strSMTPServerPortNo = string.Empty;
        private string m_strSMTPCryptMethod = string.Empty;
        private string m_strSMTPAuthentication = string.Empty;
        private string m_strSMTPAuthMode = string.Empty;
        private string m_strSMTPAuthID = string.Empty;
        /// <summary>
        /// The password is stored exactly as assigned; nothing in this class encodes or clears it.
        /// </summary>
        private string m_strSMTPAuthPassword = string.Empty;
        /// <summary>
        /// Three separate address slots rather than a collection, so a fourth destination means
        /// adding fields and properties by hand.
        /// </summary>
        private string m_strSMTPDstEmailAddr1 = string.Empty;
        private string m_strSMTPDstEmailAddr2 = string.Empty;
        private string m_strSMTPDstEmailAddr3 = string.Empty;
        private string m_strSMTPManagerEmailAddr = string.Empty;
        /// <summary>
        /// The 1 to 3 suffixes on these six flags match those on the destination address fields,
        /// but the class does not link them; any pairing lives in the caller.
        /// </summary>
        private bool m_blnSMTPNormal1 = false;
        private bool m_blnSMTPAbnormal1 = false;
        private bool m_blnSMTPNormal2 = false;
        private bool m_blnSMTPAbnormal2 = false;
        private bool m_blnSMTPNormal3 = false;
        private bool m_blnSMTPAbnormal3 = false;
        private string m_strSMTPTitleNormal = string.Empty;
        private string m_strSMTPTitleAbnormal = string.Empty;

        /// <summary>
        /// The public name bPopupShow differs from its field m_bPopup; both refer to the same
        /// value.
        /// </summary>
        public bool bPopupShow
        {
            get { return m_bPopup; }
            set { m_bPopup = value; }
        }
        public bool bMailSend
        {
            get { return m_bMailSend; }
            set { m_bMailSend = value; }
        }
        public string strSMTPServerName
        {
            get { return m_strSMTPServerName; }
            set { m_strSMTPServerName = value; }
        }
        public string strSMTPServerPortNo
        {
            get { return m_strSMTPServerPortNo; }
            set { m_strSMTPServerPortNo = value; }
        }
        public string strSMTPCryptMethod
        {
            get { return m_strSMTPCryptMethod; }
            set { m_strSMTPCryptMethod = value; }
        }
        public string strSMTPAuthentication
        {
            get { return m_strSMTPAuthentication; }
            set { m_strSMTPAuthentication = value; }
        }
        public string strSMTPAuthMode
        {
            get { return m_strSMTPAuthMode; }
            set { m_strSMTPAuthMode = value; }
        }
        public string strSMTPAuthID
        {
            get { return m_strSMTPAuthID; }
            set { m_strSMTPAuthID = value; }
        }
        public string strSMTPAuthPassword
        {
            get { return m_strSMTPAuthPassword; }
            set { m_strSMTPAuthPassword = value; }
        }
        public string strSMTPDstEmailAddr1
        {
            get { return m_strSMTPDstEmailAddr1; }
            set { m_strSMTPDstEmailAddr1 = value; }
        }
        public string strSMTPDstEmailAddr2
        {
            get { return m_strSMTPDstEmailAddr2; }
            set { m_strSMTPDstEmailAddr2 = value; }
        }
        public string strSMTPDstEmailAddr3
        {
            get { return m_strSMTPDstEmailAddr3; }
            set { m_strSMTPDstEmailAddr3 = value; }
        }
        public string strSMTPManagerEmailAddr
        {
            get { return m_strSMTPManagerEmailAddr; }
            set { m_strSMTPManagerEmailAddr = value; }
        }
        public bool blnSMTPNormal1
        {
            get { return m_blnSMTPNormal1; }
            set { m_blnSMTPNormal1 = value; }
        }
        public bool blnSMTPAbnormal1
        {
            get { return m_blnSMTPAbnormal1; }
            set { m_blnSMTPAbnormal1 = value; }
        }
        public bool blnSMTPNormal2
        {
            get { return m_blnSMTPNormal2; }
            set { m_blnSMTPNormal2 = value; }
        }
        public bool blnSMTPAbnormal2
        {
            get { return m_blnSMTPAbnormal2; }
            set { m_blnSMTPAbnormal2 = value; }
        }
        public bool blnSMTPNormal3
        {
            get { return m_blnSMTPNormal3; }
            set { m_blnSMTPNormal3 = value; }
        }
        public bool blnSMTPAbnormal3
        {
            get { return m_blnSMTPAbnormal3; }
            set { m_blnSMTPAbnormal3 = value; }
        }
        public string strSMTPTitleNormal
        {
            get { return m_strSMTPTitleNormal; }
            set { m_strSMTPTitleNormal = value; }
        }
        public string strSMTPTitleAbnormal
        {
            get { return m_strSMTPTitleAbnormal; }
            set { m_strSMTPTitleAbnormal = value; }
        }
    }
}
