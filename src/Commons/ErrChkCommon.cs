/*
 * Validates text entered for configuration items against per-item rules in the shared
 * MainDataList.InputStyle table and against the language setting in MainDataList.SupervisionData.
 * IsInputItem, IsImportAddressBookInputItem and IsStringFormat each look up an InputStyleList by
 * key. They reject values that start or end with "&" or contain the "&&&" or "#&#" markers, then
 * apply the item's DataType: language-dependent character rules, IP address checks through
 * IsValueHostIPv6, IsValueIPv6 or CheckIPv4AddrOctCheck, and the pattern stored in DataTypeList.
 * Length limits are measured with ByteCount. Most rejections are logged through SSCommon.WriteLog
 * before false is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Reflection;

using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// The class holds no state of its own. Every check reads the shared MainDataList tables when
    /// it runs, so results follow whatever style table and language setting are loaded at that
    /// moment.
    /// </summary>
    public class ErrChkCommon
    {
        /// <summary>
        /// Prefix for log lines about rejected input, while EXCEPTIONLOG_STRING prefixes logged
        /// exceptions. In every log line, "::" and the current method name follow the prefix.
        /// </summary>
        private const string ERRORLOG_STRING = "Error::ErrChkCommon";
        private const string EXCEPTIONLOG_STRING = "Exception::ErrChkCommon";
        private const string AMPERSAND = "&";
        /// <summary>
        /// The validators here refuse "&amp;&amp;&amp;" and "#&amp;#" anywhere in a value and a
        /// single "&amp;" at either end. IsUnjustString reports which of these rules a value
        /// breaks.
        /// </summary>
        private const string SEPARATOR_STRING = "&&&";
        private const string SEPARATOR_CONVERT_STRING = "#&#";
        /// <summary>
        /// Serves two roles: the "not found" result that IndexOf returns, and the
        /// MinLength/MaxLength setting that means no limit.
        /// </summary>
        private const int MINUS_ONE = -1;
        private const string COLON = ":";
        private const string GREATER_THAN = ">";
        private const string LESS_THAN = "<";

        /// <summary>
        /// Returns the length of strValue counted by a rule picked from the language setting. It
        /// returns -1 when the setting is not a known code or when counting throws. A null strValue
        /// throws in every counting branch, so it also yields -1.
        /// </summary>
        public int ByteCount(string strValue)
        {
            int iRet = -1;

            try
            {
                string lang = MainDataList.SupervisionData.strLanguage;
                if (lang == "1")
                {
                    // Counts the bytes the string takes in Shift-JIS.
                    iRet = Encoding.GetEncoding("Shift-Jis").GetByteCount(strValue);
                }

                else if (lang == "7" || lang == "6")
                {
                    // Walks text elements rather than chars, so a base character and whatever
                    // joins it are counted together as one unit.
                    iRet = 0;
                    System.Globalization.StringInfo si = new System.Globalization.StringInfo(strValue);
                    
                    for (int i = 0; i < si.LengthInTextElements; i++)
                    {
                        string cc = si.SubstringByTextElements(i, 1);
                        if (cc.Length >= 2)
                        {
                            // サロゲート対は強制的に2byteとする
                            iRet = iRet + 2;
                            continue;
                        }

                        // An element that takes one UTF-8 byte is ASCII and adds 1. Wider elements
                        // are split by the same character class that the StringText allow-list
                        // uses for codes 2 to 5.
                        if (Encoding.GetEncoding("UTF-8").GetByteCount(cc) >= 2)
                        {
                            if (Regex.IsMatch(cc, "^[a-zA-Z0-9(\\u0080-\\u07FA)\\s\"!$%&()./:;?@_+-]+$"))
                            {
                                iRet = iRet + 1;
                            }

                            else
                            {
                                iRet = iRet + 2;
                            }
                        }

                        else
                        {
                            iRet = iRet + 1;
                        }
                    }
                }

                else if (lang == "5" || lang == "2" || lang == "3" || lang == "4")
                {
                    // For these codes the count is UTF-16 code units, so a surrogate pair counts 2
                    // and every other char counts 1.
                    iRet = strValue.Length;
                }

                else
                {
                    // An unrecognised language code is logged and yields -1. Callers compare this
                    // result with MinLength and MaxLength directly, without testing for -1 first.
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::MainDataList.SupportData.Language=[" + MainDataList.SupervisionData.strLanguage + "] Nothing");
                    iRet = -1;
                }
            }
            catch (Exception e)
            {
                SSCommon.WriteLog(EXCEPTIONLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Returns the message for the first rule the value breaks, or an empty string when none
        /// applies. Rules are tested in this order: leading "&amp;", trailing "&amp;",
        /// "&amp;&amp;&amp;", "#&amp;#". Example: "&amp;&amp;&amp;x" reports the ampersand message
        /// rather than the separator one, because the leading-"&amp;" test runs first. A null value
        /// throws, and the exception is logged and rethrown.
        /// </summary>
        public string IsUnjustString(string strValue)
        {
            string strRet = string.Empty;

            try
            {
                if (strValue.StartsWith(AMPERSAND))
                {
                    // 「＆」を含む文字列の不正入力です。
                    strRet = MessageCommon.MsgComErrWithAmpersand;
                    return strRet;
                }

                if (strValue.EndsWith(AMPERSAND))
                {
                    // 「＆」を含む文字列の不正入力です。
                    strRet = MessageCommon.MsgComErrWithAmpersand;
                    return strRet;
                }

                if (strValue.IndexOf(SEPARATOR_STRING) > MINUS_ONE)
                {
                    // コンバート・区切り文字の誤入力
                    strRet = MessageCommon.MsgComErrSeparatorData;
                    return strRet;
                }

                if (strValue.IndexOf(SEPARATOR_CONVERT_STRING) > MINUS_ONE)
                {
                    // 改行変換文字列の誤入力
                    strRet = MessageCommon.MsgComErrNewlineConvertCode;
                    return strRet;
                }
            }
            catch (Exception e)
            {
                SSCommon.WriteLog(EXCEPTIONLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }

            return strRet;
        }

        /// <summary>
        /// Decides whether tstrValue is acceptable for the item named tstrKeyName. Steps run in a
        /// fixed order and the first failure returns false. The order is: style lookup, empty
        /// handling, byte-length limits, numeric range, the "&amp;" rules, then the DataType checks
        /// and the final pattern match. A key with no style is logged and returns false. Exceptions
        /// are logged and rethrown.
        /// </summary>
        public bool IsInputItem(string tstrKeyName, string tstrValue)
        {
            bool bRet = false;

            try
            {
                //入力スタイルが無い時
                if (!MainDataList.InputStyle.ContainsKey(tstrKeyName))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::InputStyle tstrKeyName=[" + tstrKeyName + "] Nothing Err");
                    bRet = false;
                    return bRet;
                }

                InputStyleList style = MainDataList.InputStyle[tstrKeyName];
                // Counted before the empty test. A null value gives -1 here and is then handled as
                // empty below, so null and "" behave the same.
                int iCnt = ByteCount(tstrValue);

                //入力されていない時
                if (string.IsNullOrEmpty(tstrValue))
                {
                    // An empty value is accepted only when the item is optional. No further rule,
                    // neither length nor pattern, is applied to it.
                    if (!style.InputRequired)
                    {
                        bRet = true;
                    }

                    else
                    {
                        SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue" + "=[" + tstrKeyName + COLON + tstrValue + "] InputRequired True");
                    }

                    return bRet;
                }

                //MaxLegth
                if (style.MaxLength != MINUS_ONE && iCnt > style.MaxLength)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] MaxLength Over iCnt > MaxLength=[" + iCnt + GREATER_THAN + style.MaxLength + "]");
                    return bRet;
                }

                //MinLegth
                if (style.MinLength != MINUS_ONE && iCnt < style.MinLength)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue:iCnt=[" + tstrKeyName + COLON + tstrValue + COLON + iCnt + "] iCnt < style.MinLength=[" + iCnt + LESS_THAN + style.MinLength + "]");
                    return bRet;
                }

                //DataType StringText の時 MinInput MaxInput チェック
                if (style.MinInput > 0 && style.MinInput > SSCommon.TryParseInt32(tstrValue))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue:iCnt=[" + tstrKeyName + COLON + tstrValue + " MinInput > tstrValue=[" + style.MinInput + GREATER_THAN + SSCommon.TryParseInt32(tstrValue) + "]");
                    return bRet;
                }

                if (style.MaxInput > 0 && style.MaxInput < SSCommon.TryParseInt32(tstrValue))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue:iCnt=[" + tstrKeyName + COLON + tstrValue + COLON + iCnt + "] MaxInput < tstrValue=[" + style.MaxInput + LESS_THAN + SSCommon.TryParseInt32(tstrValue) + "]");
                    return bRet;
                }

                //＆
                if (tstrValue.StartsWith(AMPERSAND))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] StartsWith &");
                    return bRet;
                }

                if (tstrValue.EndsWith(AMPERSAND))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] EndsWith &");
                    return bRet;
                }

                if (tstrValue.IndexOf("&&&") > MINUS_ONE)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] IndexOf [&&&]");
                    return bRet;
                }

                if (tstrValue.IndexOf("#&#") > MINUS_ONE)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] IndexOf [#&#]");
                    return bRet;
                }

                // Only a DataType listed in DataTypeList gets type checks. The switch below can
                // only reject, and a case that breaks must still pass the item's own pattern at
                // the end.
                if (style.DataTypeList.ContainsKey(style.DataType))
                {
                    if (!style.InputRequired && string.IsNullOrEmpty(tstrValue))
                    {
                        bRet = true;
                    }

                    else
                    {
                        IPAddress ipAddrHost = null;

                        switch (style.DataType)
                        {
                            case "IPv6":
                            case "IPv6Server":
                            case "IPv6Multi":
                                {
                                    IPAddress ipAddr = null;
                                    // IPAddress.TryParse also accepts IPv4 text, so a dotted
                                    // address gets past this step. It is then judged by
                                    // IsValueHostIPv6 against the window for this DataType.
                                    if (!IPAddress.TryParse(tstrValue, out ipAddr))
                                    {
                                        return bRet;
                                    }

                                    bRet = IsValueHostIPv6(tstrValue, style.DataType);
                                    if (!bRet)
                                    {
                                        SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] style.DataType=[" + style.DataType + "] IsValueHostIPv6 false");
                                        return bRet;
                                    }
                                }
                                break;

                            case "HEXA":
                                // Requires "0x" followed by two characters from 0-9 or A-F.
                                // Lowercase hex digits do not satisfy this test.
                                if (!Regex.IsMatch(tstrValue, "[0]{1}[x]{1}[0-9A-F]{2}"))
                                {
                                    return bRet;
                                }
                                break;
                                
                            case "HostIPv4":
                            case "HostSymIPv4":
                                // Text that begins like four dotted numbers is treated as an
                                // address and its octets are checked. Anything else must match the
                                // item's configured pattern instead.
                                if (Regex.IsMatch(tstrValue, "^([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})"))
                                {
                                    // CheckIPv4AddrOctCheck logs its own reason, so a failure here
                                    // returns without a second log line.
                                    bRet = CheckIPv4AddrOctCheck(tstrKeyName, tstrValue);
                                    if (!bRet)
                                    {
                                        return bRet;
                                    }
                                }

                                else if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] style.DataType=[" + style.DataType + "] IPv4Host Input Error");
                                    return bRet;
                                }
                                break;

                            case "HostIPv6Server":
                            case "HostIPv6Client":
                            case "HostSymIPv6Server":
                                // IPAddress.TryParse accepts a bare number such as "123" as an
                                // IPv4 address, so all-digit values are kept off the address path.
                                // A value that does parse returns the window result directly and
                                // skips the final pattern match.
                                if (!Regex.IsMatch(tstrValue, "^[0-9]+$") && IPAddress.TryParse(tstrValue, out ipAddrHost))
                                {
                                    bRet = IsValueHostIPv6(tstrValue, style.DataType);
                                    return bRet;
                                }

                                else if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]) || tstrValue.IndexOf(":") > MINUS_ONE)
                                {
                                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] style.DataType=[" + style.DataType + "] IPv6Host Input Error");
                                    return bRet;
                                }
                                break;

                            case "Host":
                                if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    return bRet;
                                }
                                break;

                            case "SmtpServer":
                                // When the system's Transmission setting is "IPv4", a colon is
                                // refused in addition to the pattern being required. In every
                                // other mode, only the pattern is required.
                                if ("IPv4" == MainDataList.SystemData.Transmission)
                                {
                                    if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]) || tstrValue.IndexOf(":") > MINUS_ONE)
                                    {
                                        SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] style.DataType=[" + style.DataType + "] IPv4Host Input Error");
                                        return bRet;
                                    }
                                }

                                else if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    return bRet;
                                }
                                break;

                            case "StringText":
                                // Codes 2 to 5 use an allow-list pattern, and codes 1, 6 and 7 use
                                // the deny-list in IsNotMaskLetters. Any other code skips this
                                // step. In every case the final pattern match still follows the
                                // switch.
                                if (MainDataList.SupervisionData.strLanguage.Equals("2") || MainDataList.SupervisionData.strLanguage.Equals("3") || MainDataList.SupervisionData.strLanguage.Equals("4") || MainDataList.SupervisionData.strLanguage.Equals("5"))
                                {
                                    Regex regi = new Regex("^[a-zA-Z0-9(\\u0080-\\u07FA)\\s\"!$%&()./:;?@_+-]+$");

                                    if (!regi.IsMatch(tstrValue))
                                    {
                                        return bRet;
                                    }
                                }
                                else if (MainDataList.SupervisionData.strLanguage.Equals("7") || MainDataList.SupervisionData.strLanguage.Equals("6") || MainDataList.SupervisionData.strLanguage.Equals("1"))
                                {
                                    if (!IsNotMaskLetters(tstrValue))
                                    {
                                        return bRet;
                                    }
                                }
                                break;

                            case "StringTextFile":
                                if (MainDataList.SupervisionData.strLanguage.Equals("2") || MainDataList.SupervisionData.strLanguage.Equals("3") || MainDataList.SupervisionData.strLanguage.Equals("4") || MainDataList.SupervisionData.strLanguage.Equals("5"))
                                {
                                    // File variant of the allow-list. Compared with StringText, it
                                    // permits "#" but leaves out the double quote, "/" and ":".
                                    Regex regi = new Regex("^[a-zA-Z0-9(\\u0080-\\u07FA)\\s!#$%&().;?@_+-]+$");

                                    if (!regi.IsMatch(tstrValue))
                                    {
                                        return bRet;
                                    }
                                }
                                else if (MainDataList.SupervisionData.strLanguage.Equals("7") || MainDataList.SupervisionData.strLanguage.Equals("6") || MainDataList.SupervisionData.strLanguage.Equals("1"))
                                {
                                    if (!IsNotMaskLettersFile(tstrValue))
                                    {
                                        return bRet;
                                    }
                                }
                                break;

                            case "StringTextAll":
                                if (MainDataList.SupervisionData.strLanguage.Equals("2") || MainDataList.SupervisionData.strLanguage.Equals("3") || MainDataList.SupervisionData.strLanguage.Equals("4") || MainDataList.SupervisionData.strLanguage.Equals("5"))
                                {
                                    // Widest allow-list. It adds symbols such as "*", ",", square
                                    // brackets, braces and "~" to the StringText set.
                                    Regex regi = new Regex("^[a-zA-Z0-9(\\u0080-\\u07FA)\\s\"!#$%&()*,./:;?@\\[\\]^_`{|}~+-<=>]+$");

                                    if (!regi.IsMatch(tstrValue))
                                    {
                                        return bRet;
                                    }
                                }
                                else if (MainDataList.SupervisionData.strLanguage.Equals("7") || MainDataList.SupervisionData.strLanguage.Equals("6") || MainDataList.SupervisionData.strLanguage.Equals("1"))
                                {
                                    if (!IsNotMaskLettersAll(tstrValue))
                                    {
                                        return bRet;
                                    }
                                }
                                break;

                            default:
                                // Types without a dedicated case are checked only against their
                                // configured pattern. An empty pattern means no character rule is
                                // applied.
                                if (!string.IsNullOrEmpty(style.DataTypeList[style.DataType]) && !Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] style.DataType=[" + style.DataType + "] UnMatch");
                                    return bRet;
                                }
                                break;
                        }

                        // Final gate for every case that reaches the end of the switch. An empty
                        // pattern matches any string, so for such items the switch checks alone
                        // decide.
                        bRet = Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]);
                    }
                }

                else if (!string.IsNullOrEmpty(style.DataType))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::style.DataTypeList[" + style.DataType + "] Nothing");
                    bRet = false;
                }

                else
                {
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                SSCommon.WriteLog(EXCEPTIONLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// Variant used for imported address book values, with several differences from
        /// IsInputItem. The style is looked up without a presence check, and only MinLength is
        /// enforced. "#&amp;#" is not tested, and the switch is chosen by the pattern text rather
        /// than the DataType name. The key NE_IPV6_SRC_ADDR gets a final IPv6 check. Exceptions
        /// reach the caller.
        /// </summary>
        public bool IsImportAddressBookInputItem(string tstrKeyName, string tstrValue)
        {
            bool bRet = false;

            try
            {
                //入力スタイル
                InputStyleList style = MainDataList.InputStyle[tstrKeyName];

                //文字数カウント
                int iCnt = ByteCount(tstrValue);

                //入力されていない時
                if (style.InputRequired && string.IsNullOrEmpty(tstrValue))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "]style.InputRequired=[" + style.InputRequired + "]");
                    return bRet;
                }

                // An optional, empty value is accepted before any other rule runs.
                if (!style.InputRequired && string.IsNullOrEmpty(tstrValue))
                {
                    bRet = true;
                    return bRet;
                }

                //MinLegth
                if (style.MinLength != MINUS_ONE && iCnt < style.MinLength)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "]style.InputRequired=[" + style.InputRequired + "]style.MinLength:iCnt<style.MinLength=[" + style.MinLength + COLON + iCnt + LESS_THAN + style.MinLength + "]");
                    return bRet;
                }

                //DataType StringText の時 MinInput MaxInput チェック
                if (style.MinInput > 0 && style.MinInput > SSCommon.TryParseInt32(tstrValue))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "]style.MinInput:tstrValue:SSCommon.TryParseInt32(tstrValue)=[" + style.MinLength + COLON + tstrValue + COLON + SSCommon.TryParseInt32(tstrValue) + "]");
                    return bRet;
                }

                if (style.MaxInput > 0 && style.MaxInput < SSCommon.TryParseInt32(tstrValue))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "]style.MaxInput<SSCommon.TryParseInt32(tstrValue)=[" + style.MaxInput + LESS_THAN + SSCommon.TryParseInt32(tstrValue) + "]");
                    return bRet;
                }

                //＆
                if (tstrValue.StartsWith(AMPERSAND))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] tstrValue.StartsWith(" + AMPERSAND + ")");
                    return bRet;
                }

                if (tstrValue.EndsWith(AMPERSAND))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] tstrValue.EndsWith(" + AMPERSAND + ")");
                    return bRet;
                }

                if (tstrValue.IndexOf(SEPARATOR_STRING) > MINUS_ONE)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] tstrValue.IndexOf(" + SEPARATOR_STRING + ")");
                    return bRet;
                }

                //正規表現
                if (style.DataTypeList.ContainsKey(style.DataType))
                {
                    // Branches on the pattern string itself. A pattern of exactly
                    // "^[0-9A-Fa-f:]+$" also requires the value to parse as an IP address. An
                    // empty pattern on a StringText item applies the IsNotMaskLetters deny-list
                    // whatever the language code.
                    switch (style.DataTypeList[style.DataType])
                    {
                        case "^[0-9A-Fa-f:]+$":
                            IPAddress ipAddr = null;
                            if (!IPAddress.TryParse(tstrValue, out ipAddr))
                            {
                                SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] style.DataTypeList[" + style.DataType + "]=[" + style.DataTypeList[style.DataType] + "]");
                                return bRet;
                            }
                            break;

                        case "":
                            if ("StringText" == style.DataType)
                            {
                                if (!IsNotMaskLetters(tstrValue))
                                {
                                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] style.DataTypeList[" + style.DataType + "]=[" + style.DataTypeList[style.DataType] + "]");
                                    return bRet;
                                }
                            }
                            break;
                    }
                    // Runs for every DataType found in DataTypeList. An empty pattern matches
                    // anything, so such items pass on the earlier checks alone. Items whose
                    // DataType has no entry are accepted outright.
                    bRet = Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]);
                }

                else
                {
                    bRet = true;
                }

                // Replaces the pattern result for this one key, so a value that failed the pattern
                // can still return true if IsValueIPv6 accepts it. Early returns above never reach
                // this override.
                if ("NE_IPV6_SRC_ADDR" == tstrKeyName)
                {
                    bRet = IsValueIPv6(tstrValue);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// Checks only the character content of a value: the "&amp;" and separator rules, then the
        /// DataType's character rules. It makes no empty, length or numeric checks. Unlike
        /// IsInputItem, the StringText cases here decide on their own without the DataTypeList
        /// pattern. Example: "" fails the StringText allow-list for codes 2 to 5, because that
        /// pattern needs at least one character.
        /// </summary>
        public bool IsStringFormat(string tstrKeyName, string tstrValue)
        {
            bool bRet = false;

            try
            {
                //入力スタイルが無い時
                if (!MainDataList.InputStyle.ContainsKey(tstrKeyName))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::InputStyle tstrKeyName=[" + tstrKeyName + "] Nothing Err");
                    bRet = false;
                    return bRet;
                }

                InputStyleList style = MainDataList.InputStyle[tstrKeyName];

                //＆
                if (tstrValue.StartsWith(AMPERSAND))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] StartsWith &");
                    return bRet;
                }

                if (tstrValue.EndsWith(AMPERSAND))
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] EndsWith &");
                    return bRet;
                }

                if (tstrValue.IndexOf("&&&") > MINUS_ONE)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] IndexOf [&&&]");
                    return bRet;
                }

                if (tstrValue.IndexOf("#&#") > MINUS_ONE)
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] IndexOf [#&#]");
                    return bRet;
                }

                switch (style.DataType)
                {
                    case "StringText":
                        if (MainDataList.SupervisionData.strLanguage.Equals("2") || MainDataList.SupervisionData.strLanguage.Equals("3") || MainDataList.SupervisionData.strLanguage.Equals("4") || MainDataList.SupervisionData.strLanguage.Equals("5"))
                        {
                            if (!Regex.IsMatch(tstrValue, "^[a-zA-Z0-9(\\u0080-\\u07FA)\\s\"!$%&()./:;?@_+-]+$"))
                            {
                                return bRet;
                            }
                        }
                        else if (MainDataList.SupervisionData.strLanguage.Equals("7") || MainDataList.SupervisionData.strLanguage.Equals("6") || MainDataList.SupervisionData.strLanguage.Equals("1"))
                        {
                            if (!IsNotMaskLetters(tstrValue))
                            {
                                return bRet;
                            }
                        }
                        break;

                    case "StringTextFile":
                        if (MainDataList.SupervisionData.strLanguage.Equals("2") || MainDataList.SupervisionData.strLanguage.Equals("3") || MainDataList.SupervisionData.strLanguage.Equals("4") || MainDataList.SupervisionData.strLanguage.Equals("5"))
                        {
                            if (!Regex.IsMatch(tstrValue, "^[a-zA-Z0-9(\\u0080-\\u07FA)\\s!#$%&().;?@_+-]+$"))
                            {
                                return bRet;
                            }
                        }
                        else if (MainDataList.SupervisionData.strLanguage.Equals("7") || MainDataList.SupervisionData.strLanguage.Equals("6") || MainDataList.SupervisionData.strLanguage.Equals("1"))
                        {
                            if (!IsNotMaskLettersFile(tstrValue))
                            {
                                return bRet;
                            }
                        }
                        break;

                    case "StringTextAll":
                        if (MainDataList.SupervisionData.strLanguage.Equals("2") || MainDataList.SupervisionData.strLanguage.Equals("3") || MainDataList.SupervisionData.strLanguage.Equals("4") || MainDataList.SupervisionData.strLanguage.Equals("5"))
                        {
                            if (!Regex.IsMatch(tstrValue, "^[a-zA-Z0-9(\\u0080-\\u07FA)\\s\"!#$%&()*,./:;?@\\[\\]^_`{|}~+-<=>]+$"))
                            {
                                return bRet;
                            }
                        }
                        else if (MainDataList.SupervisionData.strLanguage.Equals("7") || MainDataList.SupervisionData.strLanguage.Equals("6") || MainDataList.SupervisionData.strLanguage.Equals("1"))
                        {
                            if (!IsNotMaskLettersAll(tstrValue))
                            {
                                return bRet;
                            }
                        }
                        break;

                    default:
                        // Any other type must match its DataTypeList pattern.
                        if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                        {
                            return bRet;
                        }
                        break;
                }

                // Reached only when every check above has passed.
                bRet = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// Judges an IPv6 text by its first four characters and its last one. Text that does not
        /// parse as an IP address returns true with no further checks. A value that parses but is
        /// shorter than four characters, such as "::1", returns false.
        /// </summary>
        public bool IsValueIPv6(string tstrValue)
        {
            bool bRet = false;

            try
            {
                IPAddress host = null;
                if (!IPAddress.TryParse(tstrValue, out host))
                {
                    return true;
                }

                int iNumber = 0;
                // Whole numbers are refused, even though IPAddress.TryParse accepts them as
                // addresses.
                if (int.TryParse(tstrValue, out iNumber))
                {
                    return bRet;
                }

                if (tstrValue.Length >= 4)
                {
                    // The first four characters and the bounds "2000", "4000", "FD00" and "FE00"
                    // all pass through SSCommon.TryParseIntHexa, so the comparisons are between
                    // like values. A converted value of 0 is refused.
                    int iFourLeft = SSCommon.TryParseIntHexa(tstrValue.Substring(0, 4));
                    if (0 == iFourLeft)
                    {
                        return bRet;
                    }

                    int iTwoThousand = SSCommon.TryParseIntHexa("2000");
                    int iFourThousand = SSCommon.TryParseIntHexa("4000");
                    int iFD00 = SSCommon.TryParseIntHexa("FD00");
                    int iFE00 = SSCommon.TryParseIntHexa("FE00");

                    string sRight = tstrValue.Substring(tstrValue.Length - 1, 1);

                    // Both windows include their upper end, but the upper end itself is accepted
                    // only when the rest of the text is zeros and colons, as handled below.
                    bool b2000 = iFourLeft >= iTwoThousand && iFourLeft <= iFourThousand;
                    bool bFD00 = iFourLeft >= iFD00 && iFourLeft <= iFE00;

                    bool bRight = sRight.Equals("0") || sRight.Equals(":");

                    // Example at the upper end: "4000::" ends in ":" and is shorter than eight
                    // characters, so it is accepted. "4000::1" ends in "1" and is refused.
                    // "4000:0:0:0:0:0:0:0" is accepted because stripping zeros and colons after
                    // the first four characters leaves nothing.
                    if (b2000)
                    {
                        if (iFourLeft == iFourThousand)
                        {
                            if (bRight)
                            {
                                if (tstrValue.Length > 7)
                                {
                                    if (tstrValue.Substring(4, tstrValue.Length - 4).Replace("0", string.Empty).Replace(":", string.Empty).Length == 0)
                                    {
                                        bRet = true;
                                    }
                                }

                                else
                                {
                                    bRet = true;
                                }
                            }
                        }

                        else
                        {
                            bRet = b2000;
                        }
                    }

                    else if (bFD00)
                    {
                        if (iFourLeft == iFE00)
                        {
                            if (bRight)
                            {
                                if (tstrValue.Length > 7)
                                {
                                    if (tstrValue.Substring(4, tstrValue.Length - 4).Replace("0", string.Empty).Replace(":", string.Empty).Length == 0)
                                    {
                                        bRet = true;
                                    }
                                }

                                else
                                {
                                    bRet = true;
                                }
                            }
                        }

                        else
                        {
                            bRet = bFD00;
                        }
                    }

                    else
                    {
                        bRet = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// Checks a value against the address window for DataType, using the arrays that
        /// SSCommon.TryParseHexaIPv6 returns and comparing mainly their first element. An unknown
        /// DataType returns false.
        /// </summary>
        public bool IsValueHostIPv6(string tstrValue, string DataType)
        {
            bool bRet = false;

            try
            {
                int[] aryValue = SSCommon.TryParseHexaIPv6(tstrValue);
                int[] aryValueMin = null;
                int[] aryValueMax = null;

                switch (DataType)
                {
                    case "IPv6":
                    case "HostIPv6Client":
                        {
                            // The window from 2000::0 to 4000::0 applies only if the first element
                            // already lies in it. Otherwise aryValueMin stays null and the FD00::0
                            // to FE00::0 window is tried below.
                            int[] tmpMin2000 = SSCommon.TryParseHexaIPv6("2000::0");
                            int[] tmpMax4000 = SSCommon.TryParseHexaIPv6("4000::0");

                            if (tmpMin2000[0] <= aryValue[0] && tmpMax4000[0] > aryValue[0])
                            {
                                aryValueMin = tmpMin2000;
                                aryValueMax = tmpMax4000;
                            }
                        }
                        break;

                    case "IPv6Server":
                    case "HostIPv6Server":
                    case "HostSymIPv6Server":
                        aryValueMin = SSCommon.TryParseHexaIPv6("::FF:0");
                        aryValueMax = SSCommon.TryParseHexaIPv6("FF00::0");
                        break;

                    case "IPv6Multi":
                        aryValueMin = SSCommon.TryParseHexaIPv6("FF10::0");
                        aryValueMax = SSCommon.TryParseHexaIPv6("FF20::0");
                        break;

                    default:
                        return bRet;
                }

                // Only the IPv6 and HostIPv6Client path can leave the bounds unset. A value in
                // neither of its windows is refused.
                if (null == aryValueMin)
                {
                    int[] tmpMinFD00 = SSCommon.TryParseHexaIPv6("FD00::0");
                    int[] tmpMaxFE00 = SSCommon.TryParseHexaIPv6("FE00::0");

                    if (tmpMinFD00[0] <= aryValue[0] && tmpMaxFE00[0] > aryValue[0])
                    {
                        aryValueMin = tmpMinFD00;
                        aryValueMax = tmpMaxFE00;
                    }

                    else
                    {
                        return bRet;
                    }
                }

                // On the first element the lower bound is inclusive and the upper bound exclusive.
                if (aryValueMin[0] > aryValue[0] || aryValueMax[0] <= aryValue[0])
                {
                    return bRet;
                }

                // For server types, a first element above the lower bound's is enough. When it
                // equals the bound's, the value passes if element 6 is at least the bound's
                // element 6. Failing that, it passes if some element from index 1 up to, but not
                // including, the last is greater than the bound's.
                if ("IPv6Server" == DataType || "HostIPv6Server" == DataType || "HostSymIPv6Server" == DataType)
                {
                    if (aryValueMin[0] == aryValue[0])
                    {
                        if (aryValue[6] >= aryValueMin[6])
                        {
                            bRet = true;
                        }

                        else
                        {
                            for (int i = 1; i < aryValue.Length; i++)
                            {
                                if (i == aryValue.Length - 1)
                                {
                                    if (aryValue[i] >= aryValueMin[i])
                                    {
                                        continue;
                                    }

                                    break;
                                }

                                if (aryValue[i] > aryValueMin[i])
                                {
                                    bRet = true;
                                    break;
                                }
                            }
                        }

                        return bRet;
                    }
                }

                // Reached by non-server types, and by server values whose first element lies above
                // the lower bound's, within the window.
                bRet = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// Accepts an IPv4 text only when several tests pass. SSCommon must both split it into
        /// valid octets and parse the whole string. The first octet must be above 0 and below
        /// ErrChkConst.MAX_RANGE_IPV4, and the text must not be listed in SSConst.aryErrorIPv4.
        /// Each rejection is logged together with the key.
        /// </summary>
        public bool CheckIPv4AddrOctCheck(string tstrKeyName, string tstrValue)
        {
            bool bRet = false;

            try
            {
                List<string> list = null;
                // アドレスのオクテット分割
                SSCommon.IsSubStringIPv4(tstrValue, out list);
                // The split octets and the whole string must both pass before the first octet is
                // read.
                if (SSCommon.CheckArrayOctetData(list) && SSCommon.IsTryParseIPv4(tstrValue))
                {
                    // 0番目を取得
                    int iOctet = SSCommon.TryParseInt32(SSCommon.GetArrayItem(list, 0));
                    list = null;
                    // アドレスのオクテット値が０より大きく、224未満なら正しいと判定
                    if (iOctet > 0 && iOctet < ErrChkConst.MAX_RANGE_IPV4 && !SSConst.aryErrorIPv4.Contains(tstrValue))
                    {
                        bRet = true;
                    }

                    else
                    {
                        SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] iOctet=[" + iOctet + "] MAX_RANGE_IPV4[" + ErrChkConst.MAX_RANGE_IPV4 + "] Over");
                        return bRet;
                    }
                }

                else
                {
                    SSCommon.WriteLog(ERRORLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + COLON + tstrValue + "] Invalid IPv4 address format");
                    return bRet;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }
        /// <summary>
        /// KeyPress時に入力文字が正規表現にマッチするかを判定する
        /// </summary>
        /// <param name="tstrKey"></param>
        /// <param name="tcKey"></param>
        /// <returns></returns>
        public bool IsPreesKeyFormat(string tstrKey, char tcKey)
        {
            // Tests one keystroke, converted to a string by SSCommon.TryParseString, against the
            // item's whole pattern, so a pattern anchored with ^ and $ judges the character alone.
            // A DataType not in DataTypeList allows any key. Any exception leaves the result false
            // and is not logged.
            bool bRet = false;

            try
            {
                InputStyleList style = MainDataList.InputStyle[tstrKey];

                if (style.DataTypeList.ContainsKey(style.DataType))
                {
                    bRet = Regex.IsMatch(SSCommon.TryParseString(tcKey), style.DataTypeList[style.DataType]);
                }

                else
                {
                    bRet = true;
                }
            }
            catch (Exception)
            {
            }

            return bRet;
        }

        /// <summary>
        /// Deny-list check. Returns true when the text contains none of these: # * , [ ] ^ ` { | }
        /// ~ &lt; = &gt; backslash or single quote. A null text makes Regex.IsMatch throw, which is
        /// logged and gives false.
        /// </summary>
        private bool IsNotMaskLetters(string strTarget)
        {
            bool bRet = false;

            try
            {
                bRet = !Regex.IsMatch(strTarget, "[#*,\\[\\]^`{|}~<=>\\\\']");
            }
            catch (Exception e)
            {
                SSCommon.WriteLog(EXCEPTIONLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// File deny-list. It refuses the double quote, * , / : [ ] ^ ` { | } ~ &lt; = &gt;
        /// backslash and single quote. Unlike IsNotMaskLetters, it lets "#" through.
        /// </summary>
        private bool IsNotMaskLettersFile(string strTarget)
        {
            bool bRet = false;

            try
            {
                bRet = !Regex.IsMatch(strTarget, "[\"*,/:\\[\\]^`{|}~<=>\\\\']");
            }
            catch (Exception e)
            {
                SSCommon.WriteLog(EXCEPTIONLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                return bRet;
            }

            return bRet;
        }

        /// <summary>
        /// Narrowest deny-list: only backslash and single quote are refused. It pairs with the
        /// StringTextAll allow-list, which permits almost every symbol. Exceptions are logged and
        /// give false.
        /// </summary>
        private bool IsNotMaskLettersAll(string strTarget)
        {
            bool bRet = false;

            try
            {
                bRet = !Regex.IsMatch(strTarget, "[\\\\']");
            }
            catch (Exception e)
            {
                SSCommon.WriteLog(EXCEPTIONLOG_STRING + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                return bRet;
            }

            return bRet;
        }
    }
}
