/*
 * Holds five descriptive system strings, each with its key constant beside its field, passed
 * through unchecked properties that start empty.
 */
namespace SupervisionTool.ConfigFiles
{
	public class SystemSettingData
	{
        public const string KEY_SYS_SYSTEM_NAME = "SYSTEM_NAME";
		private string m_SystemName = string.Empty;
        /// <summary>
        /// The key TRANS_METHOD backs the Transmission property.
        /// </summary>
        public const string KEY_SYS_TRANS_METHOD = "TRANS_METHOD";
        private string m_Transmission = string.Empty;
        public const string KEY_SYS_CONSTRUCTION_COMPANY = "CONSTRUCTION_COMPANY";
        private string m_ConstCompany = string.Empty;
        public const string KEY_SYS_SETTING_DATA_CREATE_COMPANY = "SETTING_DATA_CREATE_COMPANY";
        private string m_CreateCompany = string.Empty;
        public const string KEY_SYS_CONTACT_COMPANY = "CONTACT_COMPANY";
        private string m_CallCompany = string.Empty;

        public string SystemName
        {
            get { return m_SystemName; }
            set { m_SystemName = value; }
        }
        public string Transmission
        {
            get { return m_Transmission; }
            set {m_Transmission = value; }
        }
        /// <summary>
        /// The property is spelled ConstCampany while its field is m_ConstCompany; callers must use
        /// ConstCampany.
        /// </summary>
        public string ConstCampany
        {
            get { return m_ConstCompany; }
            set { m_ConstCompany = value; }
        }
        public string CreateCompany
        {
            get { return m_CreateCompany; }
            set { m_CreateCompany = value; }
        }
        /// <summary>
        /// CallCompany exposes the CONTACT_COMPANY key.
        /// </summary>
        public string CallCompany
        {
            get { return m_CallCompany; }
            set { m_CallCompany = value; }
        }
    }
}
