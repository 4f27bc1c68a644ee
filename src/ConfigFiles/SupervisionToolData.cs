/*
 * Holds the tool's per-user settings: admin ID and password, the last session path, the main
 * window's size and position, the import and export directories for address files, and the display
 * language. Each value except the relative session path has a public const key beside its field,
 * and matching keys to values is left to the code that loads and saves them. Properties pass
 * values through unchecked. Size and position start at 0 and strings start empty.
 */
namespace SupervisionTool.ConfigFiles
{
    public class SupervisionToolData
    {
        public const string KEY_ADMIN_ID = "ADMIN_ID";
        private string m_strAdminId = string.Empty;
        public const string KEY_ADMIN_PASS = "ADMIN_PASS";
        private string m_strAdminPass = string.Empty;
        public const string KEY_LAST_SESSION_PATH = "LAST_SESSION_PATH";
        private string m_strLastSessionPath = string.Empty;
        /// <summary>
        /// This is the only field without a KEY_ constant, so any key-driven load or save skips it
        /// unless the caller handles it separately.
        /// </summary>
        private string m_strLastSessionRelativePath = string.Empty;

        public const string KEY_MAIN_DISPLAY_WIDTH = "MAIN_DISPLAY_WIDTH";
        /// <summary>
        /// Width, height and location all start at 0, so a window sized straight from a fresh
        /// instance would be zero-sized at the origin.
        /// </summary>
        private int m_iMainDispWidth = 0;
        public const string KEY_MAIN_DISPLAY_HEIGHT = "MAIN_DISPLAY_HEIGHT";
        private int m_iMainDispHeight = 0;
        public const string KEY_MAIN_DISPLAY_LOCATION_X = "MAIN_DISPLAY_LOCATION_X";
        private int m_iMainDispX = 0;
        public const string KEY_MAIN_DISPLAY_LOCATION_Y = "MAIN_DISPLAY_LOCATION_Y";
        private int m_iMainDispY = 0;
        public const string KEY_ADDRESS_FILE_IMPORT_DIRECTORY = "ADDRESS_FILE_IMPORT_DIRECTORY";
        /// <summary>
        /// The field name uses Ref while the key uses ADDRESS_FILE_IMPORT_DIRECTORY; both refer to
        /// the same value.
        /// </summary>
        private string m_strRefImportDirectory = string.Empty;
        public const string KEY_ADDRESS_FILE_EXPORT_DIRECTORY = "ADDRESS_FILE_EXPORT_DIRECTORY";
        private string m_strRefExportDirectory = string.Empty;
        public const string KEY_LANGUAGE = "LANGUAGE";
        private string m_strLanguage = string.Empty;


        public string strAdminId
        {
            get { return m_strAdminId; }
            set { m_strAdminId = value; }
        }
        public string strAdminPass
        {
            get { return m_strAdminPass; }
            set { m_strAdminPass = value; }
        }
        public string strLastSessionPath
        {
            get { return m_strLastSessionPath; }
            set { m_strLastSessionPath = value; }
        }
        /// <summary>
        /// It is set and read only through this property; nothing here derives it from
        /// strLastSessionPath.
        /// </summary>
        public string strLastSessionRelativePath
        {
            get { return m_strLastSessionRelativePath; }
            set { m_strLastSessionRelativePath = value; }
        }
        public int iMainDispWidth
        {
            get { return m_iMainDispWidth; }
            set { m_iMainDispWidth = value; }
        }
        public int iMainDispHeight
        {
            get { return m_iMainDispHeight; }
            set { m_iMainDispHeight = value; }
        }
        public int iMainDispX
        {
            get { return m_iMainDispX; }
            set { m_iMainDispX = value; }
        }
        public int iMainDispY
        {
            get { return m_iMainDispY; }
            set { m_iMainDispY = value; }
        }
        public string strRefImportDirectory
        {
            get { return m_strRefImportDirectory; }
            set { m_strRefImportDirectory = value; }
        }
        public string strRefExportDirectory
        {
            get { return m_strRefExportDirectory; }
            set { m_strRefExportDirectory = value; }
        }
        public string strLanguage
        {
            get { return m_strLanguage; }
            set { m_strLanguage = value; }
        }
    }
}
