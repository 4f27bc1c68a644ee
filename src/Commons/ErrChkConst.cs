/*
 * Holds the constants for error checking: regular-expression patterns named MASK_, name strings
 * named TYPE_ and a few numeric limits and single characters. Most patterns are anchored with ^
 * and +$, so they match only when the whole non-empty input uses the allowed characters. The
 * unanchored character classes match as soon as one listed character appears anywhere. The class
 * has only constants, so nothing here runs or keeps state.
 */
namespace SupervisionTool.Commons
{
    // =================================================================
    /// <summary>
    /// エラーチェック用の部品。定数
    /// </summary>
    // =================================================================
    public class ErrChkConst
    {
        // =========================================================
        public const string MASK_LETTERS_AND_KANA = @"^[0-9A-Za-zｦ-ﾟ ""+!$%&()./:;?@_-]+$";
        public const string TYPE_LETTERS_AND_KANA = "LettersAndKana";

        public const string MASK_LETTERS_AND_NUMBER = @"^[0-9A-Za-z]+$";
        public const string TYPE_LETTERS_AND_NUMBER = "LettersAndNumbers";

        /// <summary>
        /// The ranges !-/, :-@, [-` and {-~ together cover all printable ASCII punctuation, and the
        /// yen sign is allowed as well.
        /// </summary>
        public const string MASK_LETTERS_AND_SYMBOL = @"^[a-zA-Z0-9!-/:-@¥[-`{-~]+$";
        public const string TYPE_LETTERS_AND_SYMBOL = "LettersAndSymbols";

        public const string MASK_STRINGTEXT = @"";
        public const string TYPE_STRINGTEXT = "StringText";

        public const string MASK_STRINGTEXT_FILE = @"";
        public const string TYPE_STRINGTEXT_FILE = "StringTextFile";

        public const string MASK_STRINGTEXT_ALL = @"";
        public const string TYPE_STRINGTEXT_ALL = "StringTextAll";

        /// <summary>
        /// This is an unanchored class, so it matches any input that contains a colon, slash or
        /// double quote, for example "a:b".
        /// </summary>
        public const string MASK_DIR = @"[:\/\""]";
        public const string TYPE_DIR = "Dir";

        public const string MASK_NODENO = @"^[0-9]+$";
        public const string TYPE_NODENO = "NodeNo";

        public const string MASK_NUMERIC = @"^[0-9]+$";
        public const string TYPE_NUMERIC = "Numeric";

        public const string MASK_BIT = @"^[0-1]+$";
        public const string TYPE_BIT = "Bit";

        public const string MASK_BINARY_NUMBER = @"^[0-1]+$";
        public const string TYPE_BINARY_NUMBER = "BinaryNumber";

        public const string MASK_UINT = @"^[0-9]+$";
        public const string TYPE_UINT = "UInt";
        /// <summary>
        /// Digits and hyphens may appear in any order, so "1-2" matches too; the pattern checks
        /// characters, not numeric form.
        /// </summary>
        public const string MASK_INT = @"^[0-9\-]+$";
        public const string TYPE_INT = "Int";

        public const string MASK_IPV4 = @"^([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})";
        public const string TYPE_IPV4 = "IPv4";

        public const string MASK_IPV6 = @"^[0-9A-Fa-f:]+$";
        public const string TYPE_IPV6 = "IPv6";

        public const string TYPE_IPV6_SERVER = "IPv6Server";
        public const string TYPE_IPV6_MULTI = "IPv6Multi";

        public const string MASK_HOST_IPV4 = @"^[0-9A-Za-z.-]+$";
        public const string TYPE_HOST_IPV4 = "HostIPv4";

        public const string MASK_HOSTSYM_IPV4 = "^[0-9A-Za-z\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$";
        public const string TYPE_HOSTSYM_IPV4 = "HostSymIPv4";

        public const string MASK_HOST_IPV6 = @"^[0-9A-Za-z.:-]+$";
        public const string TYPE_HOST_IPV6_SERVER = "HostIPv6Server";
        public const string TYPE_HOST_IPV6_CLIENT = "HostIPv6Client";

        public const string MASK_HOSTSYM_IPV6 = "^[0-9A-Za-z:\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$";
        public const string TYPE_HOSTSYM_IPV6_SERVER = "HostSymIPv6Server";

        public const string MASK_HOST = @"^[0-9A-Za-z.-]+$";
        public const string TYPE_HOST = "Host";

        public const string MASK_SMTPSERVER = "^[0-9A-Za-z:\"!#\\$%&\\*\\.\\/\\?\\^_`\\{\\|\\}~\\+\\-=]+$";
        public const string TYPE_SMTPSERVER = "SmtpServer";

        /// <summary>
        /// Only digits, uppercase A-F and a lowercase x are allowed, so "0xff" fails because of the
        /// lowercase hex digits.
        /// </summary>
        public const string MASK_HEXA = "^[0-9A-Fx]+$";
        public const string TYPE_HEXA = "HEXA";
        /// <summary>
        /// This is unanchored and finds "0x" followed by two uppercase hex digits anywhere, for
        /// example "0x1F".
        /// </summary>
        public const string MASK_HEXA2 = "[0]{1}[x]{1}[0-9A-F]{2}";

        public const string MASK_LETTERS1 = @"^[a-zA-Z0-9""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";
        public const string TYPE_LETTERS1 = "Letters1";

        public const string MASK_LETTERS2 = "^[a-zA-Z0-9\"!#$%&*./?^_`{|}~+=-]+$";
        public const string TYPE_LETTERS2 = "Letters2";

        public const string MASK_LETTERS2_IPV6 = "^[a-zA-Z0-9\"!#$%&*./:?^_`{|}~+=-]+$";
        public const string TYPE_LETTERS2_IPV6 = "Letters2IPv6";

        public const string MASK_MACADDRESS = @"^[0-9A-Fa-f:]+$";
        /// <summary>
        /// This is unanchored and matches six colon-separated two-digit hex pairs, such as
        /// "00:1A:2B:3C:4D:5E", anywhere in the input.
        /// </summary>
        public const string MASK_MACADDRESS_FORMAT = @"([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2})";

        public const string MASK_LETTERS_SIP_MESSAGE_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)\s""!$%&()./:;?@_+-]+$";
        public const string MASK_LETTERS_FILE_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)\s!#$%&().;?@_+-]+$";
        /// <summary>
        /// In the class, +-&lt; forms a range from + to &lt;, which covers the comma, hyphen,
        /// period, slash, digits, colon and semicolon.
        /// </summary>
        public const string MASK_LETTERS_ALL_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)\s""!#$%&()*,./:;?@\[\]^_`{|}~+-<=>]+$";

        public const string MASK_LETTERS_PINYIN = @"^[a-zA-Z0-9(\xDC)(\xFC)\s""!$%&()./:;?@_+-]+$";

        /// <summary>
        /// These sets are unanchored, so a match means that a listed character appears somewhere in
        /// the input.
        /// </summary>
        public const string MASK_CAN_NOT_USELETTERS_SIP_MESSAGE = @"[#*,\[\]^`{|}~<=>\\']";
        public const string MASK_CAN_NOT_USELETTERS_FILE = "[\"*,/:\\[\\]^`{|}~<=>\\\\']";
        public const string MASK_CAN_NOT_USELETTERS_ALL = @"[\\']";
        public const string MASK_CAN_NOT_USELETTERS_SYSNAME = "[/\\\\:;*?\"<>|]";

        public const string MASK_DECIMAL = @"^[0-9.]+$";
        public const string TYPE_DECIMAL = "Decimal";

        public const string TYPE_LETTERS = "Letters";
        public const string MASK_LETTERS = "^[A-Za-z]+$";

        public const string TYPE_LETTERS_AND_SYMBOL2 = "LettersAndSymbols2";
        public const string MASK_LETTERS_AND_SYMBOL2 = @"^[a-zA-Z0-9""!# $%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";

        public const string TYPE_USERAGENT = "UserAgent";
        public const string MASK_USERAGENT = @"^[a-zA-Z0-9(\x20)""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";

        public const int MAX_RANGE_IPV4 = 224;

        public const string NO_USE_COLON = ":";
        public const char NO_USE_CHAR_COLON = ':';

        public const string WITH_AMPERSAND = "&";
        public const string WITH_PERIOD = ".";

        // =========================================================
        public const int MAX_NODE_NO_EXTEND = 32;
        /// <summary>
        /// Zero is outside the class, so "10" fails while "19" matches.
        /// </summary>
        public const string MASK_OCTET_NUMERIC = @"^[1-9]+$";
    }
}
