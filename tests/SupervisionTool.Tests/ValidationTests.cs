/*
 * Checks ErrChkCommon's validation against the input styles loaded from the program's Config
 * files, with the display language set to English. The checks read global state in MainDataList,
 * so each test instance captures the current SupervisionData, SystemData and InputStyle in field
 * initializers, before the constructor replaces them, and Dispose puts those references back. The
 * "Program state" collection makes xUnit run these tests one after another with the other tests in
 * that collection, so none of them see this class's replaced globals.
 */
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>The validation rules of ErrChkCommon on the shipped input styles, in English.</summary>
    [Collection("Program state")]
    public class ValidationTests : System.IDisposable
    {
        private readonly ErrChkCommon m_Check = new ErrChkCommon();

        /// <summary>
        /// Field initializers run before the constructor body, so these capture the values in place
        /// before the test changes them.
        /// </summary>
        private readonly SupervisionToolData m_Supervision = MainDataList.SupervisionData;
        private readonly SystemSettingData m_System = MainDataList.SystemData;
        private readonly System.Collections.Generic.Dictionary<string, InputStyleList> m_Styles = MainDataList.InputStyle;

        public void Dispose()
        {
            MainDataList.SupervisionData = m_Supervision;
            MainDataList.SystemData = m_System;
            MainDataList.InputStyle = m_Styles;
            // Every test ends with g_ControlUpdateValue set to true, whatever the test or the code
            // under test left in it.
            SSCommon.g_ControlUpdateValue = true;
        }

        public ValidationTests()
        {
            // The expected messages below are English text, so language "2" is set and applied
            // before any check runs.
            LanguageCommon.m_DisplayLanguage = "2";
            LanguageCommon.ChangeLanguage(null);
            // The shipped styles supply the limits the theories rely on, such as MAXLENGTH 10 for
            // BI_NODE_NO.
            Assert.True(SSCommon.IsInputStyleFileLoad());
            // ByteCount reads strLanguage from this object, and ByteCount_CountsByLanguage
            // overwrites it for each case.
            MainDataList.SupervisionData = new SupervisionToolData { strLanguage = "2" };
            // With IPv4 transmission, the "fd00::25" server name case is expected to fail because
            // it contains colons.
            MainDataList.SystemData = new SystemSettingData { Transmission = "IPv4" };
        }

        [Theory]
        [InlineData("Tokyo&Osaka", "")]
        [InlineData("&Tokyo", "The text cannot start or end with \"&\".")]
        [InlineData("Tokyo&", "The text cannot start or end with \"&\".")]
        [InlineData("To&&&kyo", "The text contains \"&&&\", which cannot be used.")]
        [InlineData("To#&#kyo", "The text contains \"#&#\", which cannot be used.")]
        public void UnjustString_GivesTheMessageOfTheFirstRuleBroken(string value, string message)
        {
            // An empty string means no rule was broken. Otherwise the message of the first rule
            // checked is returned.
            Assert.Equal(message, m_Check.IsUnjustString(value));
        }

        [Theory]
        [InlineData("BI_NODE_NO", "", false)]                  // required and empty
        [InlineData("FU_AUTH_ID", "", true)]                   // optional and empty
        [InlineData("BI_NODE_NO", "12345678901", false)]       // longer than MAXLENGTH 10
        [InlineData("NE_IPV4_SRC_ADDR", "1.2.3", false)]       // shorter than MINLENGTH 7
        [InlineData("FU_SMTP_PORT_NO", "65535", true)]
        [InlineData("FU_SMTP_PORT_NO", "65536", false)]        // above MAXINPUT
        [InlineData("FU_SMTP_PORT_NO", "0", false)]            // below MININPUT
        [InlineData("FU_SMTP_PORT_NO", "8a", false)]           // UInt
        [InlineData("BI_ADMIN_ID", "admin_1", false)]          // LettersAndNumbers
        [InlineData("FU_AUTH_ID", "&pass", false)]
        [InlineData("FU_AUTH_ID", "pa&&&ss", false)]
        [InlineData("FU_AUTH_ID", "pa#&#ss", false)]
        [InlineData("FU_AUTH_ID", "pa&ss", true)]
        [InlineData("FU_LINE_SUPERVISION_NORMAL_SUBJECT", "Line OK (1/2)", true)]
        [InlineData("FU_LINE_SUPERVISION_NORMAL_SUBJECT", "Line #1", false)]   // English allow-list
        [InlineData("FU_SMTP_SERVER_NAME", "mail.example.com", true)]
        [InlineData("FU_SMTP_SERVER_NAME", "fd00::25", false)] // no colon over IPv4
        [InlineData("NE_IPV6_SRC_ADDR", "2001:db8::1", true)]
        [InlineData("NE_IPV6_SRC_ADDR", "fd12:3456::1", true)]
        [InlineData("NE_IPV6_SRC_ADDR", "fe80::1", false)]     // outside 2000-3FFF and FD00-FDFF
        [InlineData("NE_IPV6_SRC_ADDR", "2001:db8::g", false)]
        [InlineData("NO_SUCH_KEY", "x", false)]
        public void InputItem_ShippedStyles(string key, string value, bool valid)
        {
            // For example, "12345678901" has 11 characters, one more than the MAXLENGTH of 10.
            Assert.Equal(valid, m_Check.IsInputItem(key, value));
        }

        [Theory]
        [InlineData("HostIPv4", "10.0.0.1", true)]
        [InlineData("HostIPv4", "224.0.0.1", false)]
        [InlineData("HostIPv4", "0.1.2.3", false)]
        [InlineData("HostIPv4", "10.0.0.256", false)]
        [InlineData("HostIPv4", "mail-1.local", true)]
        [InlineData("HostIPv4", "mail_1.local", false)]
        [InlineData("IPv6Server", "::1", false)]
        [InlineData("IPv6Server", "::FF:0", true)]
        [InlineData("IPv6Server", "ff02::1", false)]
        [InlineData("IPv6Multi", "ff15::1", true)]
        [InlineData("IPv6Multi", "ff02::1", false)]
        [InlineData("HostIPv6Client", "fe80::1", false)]
        [InlineData("HostIPv6Client", "server-6", true)]
        [InlineData("HEXA", "0x1F", true)]
        [InlineData("HEXA", "0x1f", false)]
        [InlineData("NoSuchType", "abc", false)]
        public void InputItem_AddressAndOtherTypes(string dataType, string value, bool valid)
        {
            // The style gives only a DataType under a key of the test's own, so the data type rule
            // alone decides each case.
            MainDataList.InputStyle["T_FIELD"] = new InputStyleList { DataType = dataType };
            Assert.Equal(valid, m_Check.IsInputItem("T_FIELD", value));
        }

        [Theory]
        [InlineData("BI_NODE_NO", "", false)]
        [InlineData("FU_AUTH_ID", "pa&&&ss", false)]
        [InlineData("NE_IPV6_SRC_ADDR", "2001:db8::1", true)]
        [InlineData("NE_IPV6_SRC_ADDR", "fe80::1", false)]     // the IPv6 rule decides this key
        public void ImportAddressBookItem(string key, string value, bool valid)
        {
            // For NE_IPV6_SRC_ADDR, "fe80::1" is expected to fail here too, because the IPv6 rule
            // applies to this key.
            Assert.Equal(valid, m_Check.IsImportAddressBookInputItem(key, value));
        }

        /// <summary>
        /// With "a" followed by one Japanese character, language "1" expects 3 and language "2"
        /// expects 2. Language "9" expects -1.
        /// </summary>
        [Theory]
        [InlineData("1", "a\u3042", 3)]
        [InlineData("2", "a\u3042", 2)]
        [InlineData("7", "a\u00e9", 2)]
        [InlineData("7", "a\u3042", 3)]
        [InlineData("9", "a", -1)]
        public void ByteCount_CountsByLanguage(string language, string value, int count)
        {
            MainDataList.SupervisionData.strLanguage = language;
            Assert.Equal(count, m_Check.ByteCount(value));
        }
    }
}
