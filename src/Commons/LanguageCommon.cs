/*
 * Switches the tool's display language while it runs. It points shared file-path and date-format
 * settings at one language's resources, then loads caption and message text from three XML files
 * into static string holders. ChangeLanguage drives the sequence. SetFilePath picks file names
 * from m_DisplayLanguage, and three loaders read DETAIL, DIALOG and CONFIG elements keyed by
 * KEYNAME. ChangeTermInfoMessage copies fourteen loaded grid captions into a terminal-info table.
 * When a main form is passed, the menu bar, combo items and device types are reloaded as well. All
 * state is static, so the latest call decides the texts for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using SupervisionTool.Transmissions;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// Holds no instance state: every field is static, so one display language and one set of
    /// loaded texts is shared by every form. A second ChangeLanguage call overwrites what the first
    /// one loaded rather than keeping a separate copy per caller.
    /// </summary>
    public static class LanguageCommon
    {

        #region メンバー変数

        /// <summary>
        /// 監視装置使用言語
        /// </summary>
        public static string m_SupervisionToolLanguage = string.Empty;

        /// <summary>
        /// 表示言語
        /// </summary>
        public static string m_DisplayLanguage = null;

        /// <summary>
        /// 編集フラグ
        /// </summary>
        private static bool m_EditFlag = false;

        /// <summary>
        /// メインフォーム
        /// </summary>
        private static Parent m_Parent;

        #endregion

        #region プロパティ

        /// <summary>
        /// Plain pass-through to the static m_EditFlag, so a value set from one form is seen by
        /// every other form at once. The setter does no validation and raises no change
        /// notification.
        /// </summary>
        public static Boolean EditFlag
        {
            get
            {
                return m_EditFlag;
            }
            set
            {
                m_EditFlag = value;
            }
        }

        /// <summary>
        /// プログラムからコントロールにデータを表示中の場合を判断するプロパティ
        /// </summary>
        public static bool ControlUpdateValue
        {
            get
            {
                return m_ControlUpdateValue;
            }
            set
            {
                m_ControlUpdateValue = value;
            }
        }
        /// <summary>
        /// Backing field for ControlUpdateValue, declared after the property that uses it. It
        /// starts false, which by the property's summary means no program-driven display of data is
        /// under way when the tool starts.
        /// </summary>
        private static bool m_ControlUpdateValue = false;

        #endregion

        #region 言語設定／ファイルパス指定メソッド

        /// <summary>
        /// 言語に応じたファイルパスを指定
        /// </summary>
        public static void SetFilePath()
        {
            //ファイルパス指定
            switch (m_DisplayLanguage)
            {

                // Each case sets the same thirteen values: nine text and XML file names, two image
                // paths and two date formats. Every language therefore fully replaces the shared
                // SSCommon settings. A newly added case needs all thirteen assignments, or it
                // keeps the previous language's value for any it leaves out.
                case "1":  //日本語
                    // The caption file names begin with a backslash because GetDetailXML,
                    // GetDialogXML and GetConfigMemberXML append them directly to the exe folder
                    // plus "\\Config". For Japanese the detail file therefore resolves to
                    // DetailMemberCaption_JPN.XML inside the Config folder next to the executable.
                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_JPN.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_JPN.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_JPN.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_JPN.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_JPN.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_JPN.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_JPN.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_JPN.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_JPN.XML";

                    // Image paths carry their own Images subfolder and, like the file names above,
                    // are relative fragments rather than full paths; this method only stores them
                    // for later use.
                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_JPN.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_JPN.png";

                    // Japanese uses year, month, day order. The mail format drops the date
                    // separators, giving eight date digits, a space, then hours, minutes and
                    // seconds joined by colons. The message format keeps slashes between year,
                    // month and day. HH is the 24-hour clock in every language.
                    SSCommon.g_MailDateTime                = "yyyyMMdd HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "yyyy/MM/dd HH:mm:ss";

                    break;

                case "2":  //英語

                    // English loads the ENG set of files; the same nine names and two images are
                    // repeated unchanged in the default branch below.
                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_ENG.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_ENG.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_ENG.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_ENG.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_ENG.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_ENG.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_ENG.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_ENG.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_ENG.XML";

                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_ENG.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_ENG.png";

                    // English puts the month first, then day, then year, in both formats, and
                    // still uses HH, so times show on the 24-hour clock rather than with an AM or
                    // PM marker.
                    SSCommon.g_MailDateTime                = "MMddyyyy HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "MM/dd/yyyy HH:mm:ss";

                    break;

                case "3":  //フランス語

                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_FRE.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_FRE.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_FRE.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_FRE.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_FRE.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_FRE.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_FRE.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_FRE.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_FRE.XML";

                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_FRE.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_FRE.png";

                    // French, Spanish and Dutch use identical day, month, year formats; these
                    // three cases differ only in the FRE, SPA and DUT suffixes of their files and
                    // images.
                    SSCommon.g_MailDateTime                = "ddMMyyyy HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "dd/MM/yyyy HH:mm:ss";

                    break;

                case "4":  //スペイン語

                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_SPA.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_SPA.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_SPA.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_SPA.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_SPA.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_SPA.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_SPA.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_SPA.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_SPA.XML";

                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_SPA.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_SPA.png";

                    SSCommon.g_MailDateTime                = "ddMMyyyy HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "dd/MM/yyyy HH:mm:ss";

                    break;

                case "5":  //オランダ語

                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_DUT.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_DUT.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_DUT.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_DUT.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_DUT.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_DUT.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_DUT.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_DUT.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_DUT.XML";

                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_DUT.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_DUT.png";

                    SSCommon.g_MailDateTime                = "ddMMyyyy HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "dd/MM/yyyy HH:mm:ss";

                    break ;

                case "6":  //繁体中国語

                    // Traditional Chinese loads the ZHT files.
                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_ZHT.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_ZHT.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_ZHT.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_ZHT.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_ZHT.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_ZHT.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_ZHT.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_ZHT.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_ZHT.XML";

                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_ZHT.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_ZHT.png";

                    // Both Chinese variants reuse the Japanese year-first formats, so only their
                    // ZHT or ZHC file suffixes set them apart from case "1".
                    SSCommon.g_MailDateTime                = "yyyyMMdd HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "yyyy/MM/dd HH:mm:ss";

                    break;

                case "7":  //簡体中国語

                    // Simplified Chinese loads the ZHC files.
                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_ZHC.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_ZHC.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_ZHC.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_ZHC.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_ZHC.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_ZHC.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_ZHC.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_ZHC.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_ZHC.XML";

                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_ZHC.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_ZHC.png";

                    SSCommon.g_MailDateTime                = "yyyyMMdd HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "yyyy/MM/dd HH:mm:ss";

                    break;

                // Any value other than "1" to "7" lands here, including the initial null of
                // m_DisplayLanguage and an empty string. The code is compared as an exact string,
                // so "02" or " 2" also fall through to this branch.
                default:
                    // Rewriting the code to "2" keeps m_DisplayLanguage consistent with the
                    // English files chosen below. Anything that reads the code afterwards sees
                    // English rather than the unrecognised value.
                    m_DisplayLanguage                      = "2";

                    // Same paths and formats as case "2". If the English set changes, this copy
                    // has to change with it, or an unknown code would load different files from an
                    // explicit English choice.
                    SSCommon.g_TempSettingFilePath_Down    = "\\TemplateSettingFile_ENG.txt";
                    SSCommon.g_FileHeaderCaptionList       = "\\ListHeaderCaption_ENG.XML";
                    SSCommon.g_FileHeaderStyleList         = "\\ListHeaderStyle_ENG.XML";
                    SSCommon.g_FileDetailCaptionList       = "\\DetailMemberCaption_ENG.XML";
                    SSCommon.g_FileDialogCaptionList       = "\\DialogMemberCaption_ENG.XML";
                    SSCommon.g_FileMenuBar                 = "\\MenuBarCaption_ENG.XML";
                    SSCommon.g_FileComboItems              = "\\ComboItems_ENG.XML";
                    SSCommon.g_FileDeviceType              = "\\DeviceTypeList_ENG.XML";
                    SSCommon.g_FileConfigCaptionList       = "\\ConfigMemberCaption_ENG.XML";

                    SSCommon.g_IconReferButton             = "\\Images\\ReferenceButton_ENG.ico";
                    SSCommon.g_IconSupervisionToolHeader   = "\\Images\\SupervisionToolHeader_ENG.png";

                    // Month-first formats, as in the English case, so an unrecognised code shows
                    // dates exactly as an explicit English selection does.
                    SSCommon.g_MailDateTime                = "MMddyyyy HH:mm:ss";
                    SSCommon.g_MsgDateTime                 = "MM/dd/yyyy HH:mm:ss";

                    break;
            }
        }

        /// <summary>
        /// 言語を変更する
        /// </summary>
        /// <returns>正常の場合はtrue、異常の場合はfalseを返す。</returns>
        public static Boolean ChangeLanguage(Parent mainForm)
        {
            // The steps below are joined with &=. For bool operands the & operator evaluates both
            // sides, so every step runs even after an earlier one returns false, and the result is
            // true only if all the steps that ran returned true.
            Boolean returnValue = false;

            // SetFilePath has to run first because the three XML loaders read the SSCommon file
            // names it sets. ChangeTermInfoMessage then copies grid captions that GetDetailXML has
            // just filled; swapping those two calls would copy the previous language's text into
            // the terminal-info table.
            try
            {
                // 言語設定より、ファイルパスを変更する
                SetFilePath();

                // XMLファイルで指定されている文字列より、変更対象の文言を検索する
                returnValue = ChangeLanguageConfigMember();

                // XMLファイルで指定されている文字列より、変更対象の文言を検索する
                returnValue &= ChangeTermInfoMessage();

                // With a null form only the shared texts are reloaded, and the result covers just
                // those two steps. m_Parent keeps whatever form an earlier call stored.
                if (mainForm != null)
                {
                    // Stored before ChangeLanguageDisplayMember runs, because that method takes
                    // the form from this field rather than from a parameter.
                    m_Parent = mainForm;

                    returnValue &= ChangeLanguageDisplayMember();
                }

            }
            catch (Exception ex)
            {

                // Each step catches and reports its own exceptions, those of the file readers
                // too, and gives false; anything that still gets here goes on to the caller.
                throw ;

            }

            // Returns false when a caption file is absent or a step reported an exception. The
            // other steps still apply their changes, so the shown texts can then be a mix of the
            // new and the previous language.
            return returnValue;
        }

        /// <summary>
        /// コントロールの言語を切り替える。
        /// </summary>
        /// <returns>正常の場合はtrue、異常の場合はfalseを返す。</returns>
        static Boolean ChangeLanguageDisplayMember()
        {
            // Starts true and turns false only in the catch below; the two SSCommon load calls do
            // not change it.
            Boolean returnValue = true;

            // The three steps share one try in a fixed order. An exception while rewriting the
            // menu bar skips the combo-item and device-type loads, and those stay in the previous
            // language.
            try
            {
                //メニューバー書き換え
                m_Parent.ChangeLanguage_MenuBar();

                //コンボアイテム読み込み
                SSCommon.IsComboBoxItemsFileLoad();

                //機器タイプ設定ファイル読み込み
                MainDataList.DeviceTypes = new Dictionary<string, ConfigFiles.DeviceTypeData>();
                // MainDataList.DeviceTypes has just been given a new, empty dictionary, so entries
                // left by the previously selected language are dropped before this load runs.
                SSCommon.IsDeviceTypeSettingFileLoad();
            }
            catch (Exception ex)
            {
                returnValue = false;
                // Reported with this class and method name and not rethrown, so ChangeLanguage
                // only sees the false result.
                SSCommon.MessageError("LanguageCommon", MethodBase.GetCurrentMethod().Name, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// 設定ファイルの内容を書き換える
        /// </summary>
        /// <returns></returns>
        static Boolean ChangeLanguageConfigMember()
        {
            // The first loader's result replaces this initial true. The &= chain then still runs
            // the dialog and config loaders when the detail file is absent, so each file is
            // applied on its own.
            Boolean returnValue = true;
            // The three loaders rethrow their exceptions. An exception in one of them skips every
            // loader after it as well as the style load, and the catch below turns it into a
            // reported false.
            try
            {
                // 詳細xmlから取得
                returnValue = GetDetailXML();

                // ダイアログxmlから取得
                returnValue &= GetDialogXML();

                // configファイルから文言を取得
                returnValue &= GetConfigMemberXML();

                // Grid column styles of the language (widths, shown, required).
                SSCommon.IsListHeaderStyleFileLoad();
            }
            catch (Exception ex)
            {
                returnValue = false;
                // MethodBase.GetCurrentMethod resolves to the method that runs this catch, so the
                // report names ChangeLanguageConfigMember even when the fault came from one of the
                // loaders.
                SSCommon.MessageError("LanguageCommon", MethodBase.GetCurrentMethod().Name, ex);
            }

            return returnValue;
        }
        /// <summary>
        /// Copies fourteen grid captions from SSConstLanguage.LanguageData into
        /// TransConst.g_dicTermInfoMessage under the TERM_* constants, so whatever reads that table
        /// shows the current language. It uses only what GetDetailXML stored: a caption absent from
        /// the detail file keeps whatever text it held before.
        /// </summary>
        static Boolean ChangeTermInfoMessage()
        {
            Boolean returnValue = true;
            // Each entry is written through the indexer, so running ChangeLanguage again writes
            // the same fourteen keys again.
            try
            {
                //ダイナミック構成

                //マイク
                TransConst.g_dicTermInfoMessage[TransConst.TERM_ONE_BYTE] = SSConstLanguage.LanguageData.GridCaptionSpeakerMic;
                //プログラム
                TransConst.g_dicTermInfoMessage[TransConst.TERM_TWO_BYTE] = SSConstLanguage.LanguageData.GridCaptionProgram;

                //呼出１
                TransConst.g_dicTermInfoMessage[TransConst.TERM_FOUR_BYTE] = SSConstLanguage.LanguageData.GridCaptionCall1;
                //呼出２
                TransConst.g_dicTermInfoMessage[TransConst.TERM_EIGHT_BYTE] = SSConstLanguage.LanguageData.GridCaptionCall2;
                //呼出３
                TransConst.g_dicTermInfoMessage[TransConst.TERM_SIXTEEN_BYTE] = SSConstLanguage.LanguageData.GridCaptionCall3;

                //復旧１
                TransConst.g_dicTermInfoMessage[TransConst.TERM_THIRTYTWO_BYTE] = SSConstLanguage.LanguageData.GridCaptionRestoration1;
                //復旧２
                TransConst.g_dicTermInfoMessage[TransConst.TERM_SIXTYFOUR_BYTE] = SSConstLanguage.LanguageData.GridCaptionRestoration2;
                //復旧３
                TransConst.g_dicTermInfoMessage[TransConst.TERM_ONEHUNDREDTWENTYEIGHT_BYTE] = SSConstLanguage.LanguageData.GridCaptionRestoration3;

                //オプション入力１
                TransConst.g_dicTermInfoMessage[TransConst.TERM_TWOHUNDREDFIFTYSIX_BYTE] = SSConstLanguage.LanguageData.GridCaptionOptionIn1;
                //オプション入力２
                TransConst.g_dicTermInfoMessage[TransConst.TERM_FIVEHUNDREDTWELVE_BYTE] = SSConstLanguage.LanguageData.GridCaptionOptionIn2;
                //オプション入力３
                TransConst.g_dicTermInfoMessage[TransConst.TERM_ONETHOUSANDTWENTYFOUR_BYTE] = SSConstLanguage.LanguageData.GridCaptionOptionIn3;
                //オプション入力４
                TransConst.g_dicTermInfoMessage[TransConst.TERM_TWOTHOUSANDFORTYEIGHT_BYTE] = SSConstLanguage.LanguageData.GridCaptionOptionIn4;
                //オプション入力５
                TransConst.g_dicTermInfoMessage[TransConst.TERM_FOURTHOUSANDNINETYSIX_BYTE] = SSConstLanguage.LanguageData.GridCaptionOptionIn5;
                //オプション入力６
                TransConst.g_dicTermInfoMessage[TransConst.TERM_EIGHTTHOUSANDONEHUNDREDNINETYTWO_BYTE] = SSConstLanguage.LanguageData.GridCaptionOptionIn6;
            }
            catch (Exception ex)
            {
                returnValue = false;
                // An exception part way through leaves earlier entries in the new language and
                // later ones in the old. It is reported here and not rethrown.
                SSCommon.MessageError("LanguageCommon", MethodBase.GetCurrentMethod().Name, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// 表示する文言設定ファイルを取得する。(Detailの方を取る)
        /// </summary>
        /// <returns></returns>
        static bool GetDetailXML()
        {
            // False comes back from this method only when the file is absent; every other failure
            // leaves through the rethrow in the catch.
            Boolean returnValue = false;
            int count = 0;
            try
            {
                //EXEの配下にパスを取得する
                string filePass = SSCommon.LocalPath(System.Windows.Forms.Application.StartupPath + "\\Config" + SSCommon.g_FileDetailCaptionList);
                // The path is the exe folder, then "\\Config", then the name SetFilePath chose,
                // passed through SSCommon.LocalPath. With English selected that is
                // DetailMemberCaption_ENG.XML in the Config folder. If the file is absent, every
                // detail caption keeps its previous text.
                if (!File.Exists(filePass))
                {
                    // Unlike the dialog and config loaders, this one writes the path it looked for
                    // to the log before returning false.
                    SSCommon.WriteLog("Error::" + "LanguageCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + filePass + "]");
                    return returnValue;
                }
                // The StreamReader decodes the file with SSCommon.g_FileFormatEncoding. Because
                // XmlReader is handed an already decoding TextReader, an encoding named in the
                // file's XML declaration is not used to read the bytes.
                using (StreamReader fileStream = new StreamReader(filePass, SSCommon.g_FileFormatEncoding))
                using (XmlReader reader = XmlReader.Create(fileStream))
                {
                //反映用変数
                string key = string.Empty;
                string text = string.Empty;

                // Reads forward one node at a time. Elements other than DETAIL, such as an
                // enclosing root element, are passed over by the test below without any log entry.
                while (reader.Read())
                {
                    count++;
                    // MoveToContent skips whitespace, comments and processing instructions, so the
                    // test below looks at an element, text or end tag. The name comparison is
                    // exact and case-sensitive, so an element written in lower case would be
                    // skipped.
                    reader.MoveToContent();
                    // A DETAIL element with no attributes at all is ignored silently; only
                    // elements carrying at least one attribute reach the switch.
                    if ((reader.LocalName == "DETAIL") && (reader.NodeType == XmlNodeType.Element) && (reader.HasAttributes))
                    {
                        // MoveToAttribute returns false and leaves the reader where it is when the
                        // attribute is absent. Without KEYNAME the element's own empty value is
                        // read, so the key falls to the default branch and is logged. Without TEXT
                        // the reader stays on KEYNAME, and text takes the key's own string.
                        reader.MoveToAttribute("KEYNAME");
                        key = reader.Value;
                        reader.MoveToAttribute("TEXT");
                        text = reader.Value;

                        #region 通常ラベル

                        // Keys are matched exactly and case-sensitively against the literals as
                        // written, for example "GRID_LOCAION". A key that appears twice in the
                        // file is applied twice, and the later TEXT wins.
                        switch (key)
                        {
                            // Common detail-screen labels and input-check messages are stored in
                            // SSConstLanguage.LanguageData, the same holder the grid and screen
                            // captions below use.
                            case "DTL_CMN_RDO_YES":
                                SSConstLanguage.LanguageData.DtlCommonRdoYes = text;
                                break;
                            case "DTL_CMN_RDO_NO":
                                SSConstLanguage.LanguageData.DtlCommonRdoNo = text;
                                break;
                            case "DTL_CMN_BTN_MAIN_RETURN":
                                SSConstLanguage.LanguageData.DtlCommonBtnMainReturn = text;
                                break;
                            case "DTL_VALI_ALPHA_255":
                                SSConstLanguage.LanguageData.DtlValidation_255 = text;
                                break;
                            case "DTL_VALI_NUM":
                                SSConstLanguage.LanguageData.DtlValidation_NUM = text;
                                break;
                            case "DTL_VALI_ALPHA_64":
                                SSConstLanguage.LanguageData.DtlValidation_64 = text;
                                break;
                            case "DTL_VALI_ABL":
                                SSConstLanguage.LanguageData.DtlValidation_ABL = text;
                                break;
                            case "DTL_VALI_ALPHA_ABL":
                                SSConstLanguage.LanguageData.DtlValidation_ALPHA_ABL = text;
                                break;
                            case "DTL_VALI_AST1":
                                SSConstLanguage.LanguageData.DtlValidation_AST1 = text;
                                break;
                            //メイン画面
                            case "GRID_SELECT":
                                // Main-screen grid captions. Keys and property names mostly match,
                                // but GRID_STATION_TYPE fills GridCaptionTermType and GRID_LOCAION
                                // fills GridCaptionLocation, so search by key when tracing a
                                // caption.
                                SSConstLanguage.LanguageData.GridCaptionSelect = text;
                                break;
                            case "GRID_TERM_NO":
                                SSConstLanguage.LanguageData.GridCaptionTermNo = text;
                                break;
                            case "GRID_TERM_NAME":
                                SSConstLanguage.LanguageData.GridCaptionTermName = text;
                                break;
                            case "GRID_LOCAION":
                                SSConstLanguage.LanguageData.GridCaptionLocation = text;
                                break;
                            case "GRID_STATION_TYPE":
                                SSConstLanguage.LanguageData.GridCaptionTermType = text;
                                break;
                            case "GRID_STATUS":
                                SSConstLanguage.LanguageData.GridCaptionStatus = text;
                                break;
                            case "GRID_SUPERVISION_TERM_INFO":
                                SSConstLanguage.LanguageData.GridCaptionSupervisionTermInfo = text;
                                break;
                            case "GRID_TROUBLE_INFO":
                                SSConstLanguage.LanguageData.GridCaptionTroubleInfo = text;
                                break;
                            case "GRID_IP_ADDRESS":
                                SSConstLanguage.LanguageData.GridCaptionIpAddress = text;
                                break;
                            case "GRID_TIME":
                                SSConstLanguage.LanguageData.GridCaptionTime = text;
                                break;
                            case "GRID_MONITOR_TYPE":
                                SSConstLanguage.LanguageData.GridCaptionMonitorType = text;
                                break;
                            case "GRID_RESULT":
                                SSConstLanguage.LanguageData.GridCaptionResult = text;
                                break;
                            case "GRID_CHECK_ITEM":
                                SSConstLanguage.LanguageData.GridCaptionCheckItem = text;
                                break;
                            case "GRID_ABNORMAL_POINT":
                                SSConstLanguage.LanguageData.GridCaptionAbnormalPoint = text;
                                break;

                            //ダイナミック構成
                            //マイク
                            case "GRID_SPEAKER_MIC":
                                // The fourteen captions from GRID_SPEAKER_MIC to GRID_OPTION_IN6
                                // are the ones ChangeTermInfoMessage copies into the terminal-info
                                // table. If one is absent from the file, the table keeps the
                                // earlier language's text for that entry.
                                SSConstLanguage.LanguageData.GridCaptionSpeakerMic = text;
                                break;
                            //プログラム
                            case "GRID_PROGRAM":
                                SSConstLanguage.LanguageData.GridCaptionProgram = text;
                                break;

                            //呼出１
                            case "GRID_CALL1":
                                // Three call captions, numbered one to three, each stored in its
                                // own property.
                                SSConstLanguage.LanguageData.GridCaptionCall1 = text;
                                break;
                            //呼出２
                            case "GRID_CALL2":
                                SSConstLanguage.LanguageData.GridCaptionCall2 = text;
                                break;
                            //呼出３
                            case "GRID_CALL3":
                                SSConstLanguage.LanguageData.GridCaptionCall3 = text;
                                break;

                            //復旧１
                            case "GRID_RESTORATION1":
                                // Three restoration captions, numbered the same way as the call
                                // captions.
                                SSConstLanguage.LanguageData.GridCaptionRestoration1 = text;
                                break;
                            //復旧２
                            case "GRID_RESTORATION2":
                                SSConstLanguage.LanguageData.GridCaptionRestoration2 = text;
                                break;
                            //復旧３
                            case "GRID_RESTORATION3":
                                SSConstLanguage.LanguageData.GridCaptionRestoration3 = text;
                                break;

                            //オプション入力１
                            case "GRID_OPTION_IN1":
                                // The six option-input captions map one to one by number. A key
                                // such as GRID_OPTION_IN7 has no case and would only be logged by
                                // the default branch.
                                SSConstLanguage.LanguageData.GridCaptionOptionIn1 = text;
                                break;
                            //オプション入力２
                            case "GRID_OPTION_IN2":
                                SSConstLanguage.LanguageData.GridCaptionOptionIn2 = text;
                                break;
                            //オプション入力３
                            case "GRID_OPTION_IN3":
                                SSConstLanguage.LanguageData.GridCaptionOptionIn3 = text;
                                break;
                            //オプション入力４
                            case "GRID_OPTION_IN4":
                                SSConstLanguage.LanguageData.GridCaptionOptionIn4 = text;
                                break;
                            //オプション入力５
                            case "GRID_OPTION_IN5":
                                SSConstLanguage.LanguageData.GridCaptionOptionIn5 = text;
                                break;
                            //オプション入力６
                            case "GRID_OPTION_IN6":
                                SSConstLanguage.LanguageData.GridCaptionOptionIn6 = text;
                                break;

                            //録画履歴画面
                            case "GRID_CASE_NO":
                                // Recording-history grid captions; ChangeTermInfoMessage does not
                                // copy any of these into the terminal-info table.
                                SSConstLanguage.LanguageData.GridCaptionCaseNo = text;
                                break;
                            case "GRID_PAGE_NO":
                                SSConstLanguage.LanguageData.GridCaptionPageNo = text;
                                break;
                            case "GRID_DATE":
                                SSConstLanguage.LanguageData.GridCaptionDate = text;
                                break;
                            case "GRID_VIDEO_TIME":
                                SSConstLanguage.LanguageData.GridCaptionVideoTime = text;
                                break;
                            case "GRID_FILENAME":
                                SSConstLanguage.LanguageData.GridCaptionFileName = text;
                                break;

                            //監視実施画面
                            case "MONITOR_LBL_DISPLAY_TITLE":
                                // Monitoring-screen texts. MONITOR_BTN_MANUAL_TROUBLEWATCHFINISH
                                // is stored in the property spelled
                                // MonitorBtnManualTroubleWatchFinsh, so searching for the key's
                                // spelling will not find the property.
                                SSConstLanguage.LanguageData.MonitorLblDisplayTitle = text;
                                break;
                            case "MONITOR_LBL_LINEABNORMALTERLIST":
                                SSConstLanguage.LanguageData.MonitorLblLineAbnormalTerList = text;
                                break;
                            case "MONITOR_LBL_TROUBLETERLIST":
                                SSConstLanguage.LanguageData.MonitorLblTroubleTerList = text;
                                break;
                            case "MONITOR_BTN_WATCH_ALLFINISH":
                                SSConstLanguage.LanguageData.MonitorBtnWatchAllFinish = text;
                                break;
                            case "MONITOR_BTN_WATCH_ENABLE":
                                SSConstLanguage.LanguageData.MonitorBtnWatchEnable = text;
                                break;
                            case "MONITOR_BTN_MANUAL_LINEWATCH":
                                SSConstLanguage.LanguageData.MonitorBtnManualLineWatch = text;
                                break;
                            case "MONITOR_BTN_MANUAL_LINEWATCHFINISH":
                                SSConstLanguage.LanguageData.MonitorBtnManualLineWatchFinish = text;
                                break;
                            case "MONITOR_BTN_MANUAL_TROUBLEWATCH":
                                SSConstLanguage.LanguageData.MonitorBtnManualTroubleWatch = text;
                                break;
                            case "MONITOR_BTN_MANUAL_TROUBLEWATCHFINISH":
                                SSConstLanguage.LanguageData.MonitorBtnManualTroubleWatchFinsh = text;
                                break;
                            case "MONITOR_BTN_ADDRESS_LIST":
                                SSConstLanguage.LanguageData.MonitorBtnAddressList = text;
                                break;
                            case "MONITOR_BTN_ENGINEERING":
                                SSConstLanguage.LanguageData.MonitorBtnEngineering = text;
                                break;
                            case "MONITOR_BTN_ABNORMALWATCH_RECORD":
                                SSConstLanguage.LanguageData.MonitorBtnAbnormalWatchRecord = text;
                                break;
                            case "MONITOR_BTN_BACKGROUND_WORKER":
                                SSConstLanguage.LanguageData.MonitorBtnBackgroundWorker = text;
                                break;
                            case "MONITOR_BTN_SYSTEM_CLOSE":
                                SSConstLanguage.LanguageData.MonitorBtnSystemClose = text;
                                break;

                            //ログ履歴画面
                            case "LOG_LBL_DISPLAY_TITLE":
                                // Log-history screen. LOG_LBL_BTN_DISP fills Log_BtnDisp, and the
                                // trouble and line title keys fill Log_LblTroubleHistory and
                                // Log_LblLineHistory rather than title-named fields.
                                SSConstLanguage.LanguageData.Log_LblDisplayTitle = text;
                                break;
                            case "LOG_LBL_DATE_SELECT":
                                SSConstLanguage.LanguageData.Log_LblDateSelect = text;
                                break;
                            case "LOG_LBL_YEAR":
                                SSConstLanguage.LanguageData.Log_LblYear = text;
                                break;
                            case "LOG_LBL_MONTH":
                                SSConstLanguage.LanguageData.Log_LblMonth = text;
                                break;
                            case "LOG_LBL_DAYS":
                                SSConstLanguage.LanguageData.Log_LblDays = text;
                                break;
                            case "LOG_LBL_BTN_DISP":
                                SSConstLanguage.LanguageData.Log_BtnDisp = text;
                                break;
                            case "LOG_LBL_TROUBLE_DISPLAY_TITLE":
                                SSConstLanguage.LanguageData.Log_LblTroubleHistory = text;
                                break;
                            case "LOG_LBL_LINE_DISPLAY_TITLE":
                                SSConstLanguage.LanguageData.Log_LblLineHistory = text;
                                break;

                            //環境・機能設定画面
                            case "ENVIRONMENT_LBL_DISPLAY_TITLE":
                                // Environment and function settings screen. Watch-scheduling
                                // labels and radio buttons come first, stored in EnviSet*
                                // properties. From ENVIRONMENT_LBL_MAIL_TITLE onward, the
                                // mail-server, authentication, recipient and trigger labels go to
                                // Envi* properties without the Set part of the name.
                                SSConstLanguage.LanguageData.EnviSetLblDisplayTitle = text;
                                break;
                            case "ENVIRONMENT_LBL_AUTOMATIC_WATCH":
                                SSConstLanguage.LanguageData.EnviSetLblAutomaticWatch = text;
                                break;
                            case "ENVIRONMENT_LBL_LINEWATCH_TYPE":
                                SSConstLanguage.LanguageData.EnviSetLblLineWatchType = text;
                                break;
                            case "ENVIRONMENT_LBL_LINEFIXEDTIME_DIRECTIONS":
                                SSConstLanguage.LanguageData.EnviSetLblLineFixedTimeDirections = text;
                                break;
                            case "ENVIRONMENT_LBL_LINECYCLETIME_DIRECTIONS":
                                SSConstLanguage.LanguageData.EnviSetLblLineCycleTimeDirections = text;
                                break;
                            case "ENVIRONMENT_LBL_TROUBLEWATCH_TYPE":
                                SSConstLanguage.LanguageData.EnviSetLblTroubleWatchType = text;
                                break;
                            case "ENVIRONMENT_LBL_TROUBLEFIXEDTIME_DIRECTIONS":
                                SSConstLanguage.LanguageData.EnviSetLblTroubleFixedTimeDirections = text;
                                break;
                            case "ENVIRONMENT_LBL_TROUBLECYCLETIME_DIRECTIONS":
                                SSConstLanguage.LanguageData.EnviSetLblTroubleCycleTimeDirections = text;
                                break;
                            case "ENVIRONMENT_LBL_HOUR":
                                SSConstLanguage.LanguageData.EnviSetLblHour = text;
                                break;
                            case "ENVIRONMENT_LBL_MINUTE":
                                SSConstLanguage.LanguageData.EnviSetLblMinute = text;
                                break;
                            case "ENVIRONMENT_LBL_WATCHRESULT_POPUP":
                                SSConstLanguage.LanguageData.EnviSetLblWatchResultPopup = text;
                                break;
                            case "ENVIRONMENT_LBL_POPUP_TYPE":
                                SSConstLanguage.LanguageData.EnviSetLblPopupType = text;
                                break;
                            case "ENVIRONMENT_LBL_WATCHRESULT_MAIL_SEND":
                                SSConstLanguage.LanguageData.EnviSetLblWatchResultMailSend = text;
                                break;
                            case "ENVIRONMENT_LBL_WATCHRESULT_MAIL":
                                SSConstLanguage.LanguageData.EnviSetLblWatchResultMail = text;
                                break;
                            case "ENVIRONMENT_RB_FIXEDTIME_WATCH":
                                SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch = text;
                                break;
                            case "ENVIRONMENT_RB_CYCLE_WATCH":
                                SSConstLanguage.LanguageData.EnviSetRbCycleWatch = text;
                                break;
                            case "ENVIRONMENT_RB_UNAUTOMATIC_WATCH":
                                SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch = text;
                                break;
                            case "ENVIRONMENT_RB_POPUP_SHOW":
                                SSConstLanguage.LanguageData.EnviSetRbPopupShow = text;
                                break;
                            case "ENVIRONMENT_RB_POPUP_UNSHOW":
                                SSConstLanguage.LanguageData.EnviSetRbPopupUnShow = text;
                                break;
                            case "ENVIRONMENT_RB_MAIL_SEND":
                                SSConstLanguage.LanguageData.EnviSetRbMailSend = text;
                                break;
                            case "ENVIRONMENT_RB_MAIL_NOT_SEND":
                                SSConstLanguage.LanguageData.EnviSetRbMailNotSend = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_TITLE":
                                SSConstLanguage.LanguageData.EnviLblMailTitle = text;
                                break;
                            // Server name, port, encryption choice and the two
                            // authentication-method radio labels; each key fills one property
                            // whose name follows the key.
                            case "ENVIRONMENT_LBL_MAIL_SERVER":
                                SSConstLanguage.LanguageData.EnviLblMailServer = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SERVER_NAME":
                                SSConstLanguage.LanguageData.EnviLblMailServerName = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SERVER_PORT_NO":
                                SSConstLanguage.LanguageData.EnviLblMailServerPortNo = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SERVER_ENCODE":
                                SSConstLanguage.LanguageData.EnviLblMailServerEncode = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SERVER_RDO_NONE":
                                SSConstLanguage.LanguageData.EnviLblMailServerRdoNone = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SERVER_RDO_TLS":
                                SSConstLanguage.LanguageData.EnviLblMailServerRdoTls = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SERVER_RDO_STARTTLS":
                                SSConstLanguage.LanguageData.EnviLblMailServerRdoStartTls = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_RDO_LOGIN":
                                SSConstLanguage.LanguageData.EnviLblMailRdoLogin = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_RDO_CRAM":
                                SSConstLanguage.LanguageData.EnviLblMailRdoCram = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_AUTHEN_SETTING":
                                SSConstLanguage.LanguageData.EnviLblMailAuthenSetting = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_AUTHEN_SMTP":
                                SSConstLanguage.LanguageData.EnviLblMailAuthenSmtp = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_AUTHEN_MODE":
                                SSConstLanguage.LanguageData.EnviLblMailAuthenMode = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_AUTHEN_ID":
                                SSConstLanguage.LanguageData.EnviLblMailAuthenId = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_AUTHEN_PASSWORD":
                                SSConstLanguage.LanguageData.EnviLblMailAuthenPassword = text;
                                break;
                            // Recipient labels: one general label, three numbered addresses and
                            // one administrator address.
                            case "ENVIRONMENT_LBL_MAIL_SUBMITADD":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitAdd = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITADD_1":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitAdd1 = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITADD_2":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitAdd2 = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITADD_3":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitAdd3 = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITADD_ADMIN":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitAddAdmin = text;
                                break;
                            // Trigger labels for sending mail on line or trouble results, normal
                            // or abnormal, plus the address, three titles, name and subject
                            // fields.
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTrigger = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_ADDRESS":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerAddress = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_1":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle1 = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_2":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle2 = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_3":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle3 = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_NORMAL":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineNormal = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_ABNORMAL":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineAbnormal = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_NORMAL":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleNormal = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_ABNORMAL":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleAbnormal = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_NAME":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerName = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_SUBJECT":
                                SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerSubject = text;
                                break;
                            case "ENVIRONMENT_LBL_MAIL_SEND_TEST":
                                SSConstLanguage.LanguageData.EnviLblMailSendTest = text;
                                break;
                            case "ENVIRONMENT_BTN_MAIL_SEND":
                                SSConstLanguage.LanguageData.EnviBtnMailSend = text;
                                break;
                            case "ENVIRONMENT_BTN_MAIL_APPLY":
                                SSConstLanguage.LanguageData.EnviBtnMailApply = text;
                                break;

                            //アドレスシステム画面
                            case "ADDRESS_LBL_DISPLAY_TITLE":
                                // Address-book screen. The BOOKSELECT and BOOKFILE keys fill
                                // AddressLblFileSelect and AddressLblFile.
                                SSConstLanguage.LanguageData.AddressLblDisplayTitle = text;
                                break;
                            case "ADDRESS_LBL_BOOKSELECT":
                                SSConstLanguage.LanguageData.AddressLblFileSelect = text;
                                break;
                            case "ADDRESS_LBL_BOOKFILE":
                                SSConstLanguage.LanguageData.AddressLblFile = text;
                                break;
                            case "ADDRESS_LBL_BOOKLIST":
                                SSConstLanguage.LanguageData.AddressLblBookList = text;
                                break;
                            case "ADDRESS_BTN_IMPORT":
                                SSConstLanguage.LanguageData.AddressBtnImport = text;
                                break;
                            case "ADDRESS_BTN_EXPORT":
                                SSConstLanguage.LanguageData.AddressBtnExport = text;
                                break;
                            case "ADDRESS_BTN_DELETE":
                                SSConstLanguage.LanguageData.AddressBtnDelete = text;
                                break;

                            //録画ファイル（端末選択）画面
                            case "VIOSELECT_LBL_DISPLAY_TITLE":
                                // Recording-file terminal selection screen. VIOSELECT_LBL_TERLIST
                                // fills VioSelectLblLineAbnormalTerList.
                                SSConstLanguage.LanguageData.VioSelectLblDisplayTitle = text;
                                break;
                            case "VIOSELECT_LBL_TEXT":
                                SSConstLanguage.LanguageData.VioSelectLblText = text;
                                break;
                            case "VIOSELECT_LBL_TERLIST":
                                SSConstLanguage.LanguageData.VioSelectLblLineAbnormalTerList = text;
                                break;
                            case "VIOSELECT_BTN_NEXT":
                                SSConstLanguage.LanguageData.VioSelectBtnNext = text;
                                break;

                            //録画ファイル取得画面
                            case "VIODOWNLOAD_LBL_DISPLAY_TITLE":
                                // Recording download screen labels and buttons; each key fills the
                                // property whose name follows it.
                                SSConstLanguage.LanguageData.VioDownloadLblDisplayTitle = text;
                                break;
                            case "VIODOWNLOAD_LBL_TERNO":
                                SSConstLanguage.LanguageData.VioDownloadLblTerNo = text;
                                break;
                            case "VIODOWNLOAD_LBL_DATALIST":
                                SSConstLanguage.LanguageData.VioDownloadLblDataList = text;
                                break;
                            case "VIODOWNLOAD_LBL_NO_SELECT":
                                SSConstLanguage.LanguageData.VioDownloadLblNoSelect = text;
                                break;
                            case "VIODOWNLOAD_LBL_DESTINATION":
                                SSConstLanguage.LanguageData.VioDownloadLblDestination = text;
                                break;
                            case "VIODOWNLOAD_LBL_SPECIFY_FOLDER":
                                SSConstLanguage.LanguageData.VioDownloadLblSpecifyFolder = text;
                                break;
                            case "VIODOWNLOAD_BTN_LISTGET":
                                SSConstLanguage.LanguageData.VioDownloadBtnListGet = text;
                                break;
                            case "VIODOWNLOAD_BTN_FILE":
                                SSConstLanguage.LanguageData.VioDownloadBtnFile = text;
                                break;
                            case "VIODOWNLOAD_BTN_DOWNLOAD":
                                SSConstLanguage.LanguageData.VioDownloadBtnDownload = text;
                                break;

                            //オープニングメニュー
                            case "POPUP_HISTORY":
                                // Opening-menu popup items, one property per menu entry.
                                SSConstLanguage.LanguageData.PopupHistory = text;
                                break;
                            case "POPUP_ENVIRONMENT":
                                SSConstLanguage.LanguageData.PopupEnvironment = text;
                                break;
                            case "POPUP_ADDRESSBOOK":
                                SSConstLanguage.LanguageData.PopupAddressBook = text;
                                break;
                            case "POPUP_MONITOR":
                                SSConstLanguage.LanguageData.PopupMonitor = text;
                                break;
                            case "POPUP_VIDEOFILE":
                                SSConstLanguage.LanguageData.PopupVideoFile = text;
                                break;
                            case "POPUP_EXIT":
                                SSConstLanguage.LanguageData.PopupExit = text;
                                break;

                            //メール通知
                            case "MAIL_OPEN_PARENTHESES":
                                // Mail notification pieces. Besides subject and body labels, these
                                // include the parenthesis and hyphen strings, which are also taken
                                // from the file rather than fixed in code.
                                SSConstLanguage.LanguageData.MailOpenParentheses = text;
                                break;
                            case "MAIL_CLOSE_PARENTHESES":
                                SSConstLanguage.LanguageData.MailCloseParenthesed = text;
                                break;
                            case "MAIL_HYPHEN":
                                SSConstLanguage.LanguageData.MailHyphen = text;
                                break;
                            case "MAIL_PROGRAM":
                                SSConstLanguage.LanguageData.MailProgram = text;
                                break;
                            case "MAIL_TEST_OCCURRED":
                                SSConstLanguage.LanguageData.MailTestOccurred = text;
                                break;
                            case "MAIL_TEST_TERM_NO":
                                SSConstLanguage.LanguageData.MailTestTermNo = text;
                                break;
                            case "MAIL_TEST_TERM_NAME":
                                SSConstLanguage.LanguageData.MailTestTermName = text;
                                break;
                            case "MAIL_TEST_TERM_LOCATION":
                                SSConstLanguage.LanguageData.MailTestTermLocation = text;
                                break;
                            case "MAIL_LINE_OCCURRED_NORMAL":
                                SSConstLanguage.LanguageData.MailLineOccurredNormal = text;
                                break;
                            case "MAIL_LINE_OCCURRED_ABNORMAL":
                                SSConstLanguage.LanguageData.MailLineOccurredAbnormal = text;
                                break;
                            case "MAIL_EXECUTE_TERM_NO":
                                SSConstLanguage.LanguageData.MailExecuteTermNo = text;
                                break;
                            case "MAIL_EXECUTE_TERM_NAME":
                                SSConstLanguage.LanguageData.MailExecuteTermName = text;
                                break;
                            case "MAIL_EXECUTE_TERM_LOCATION":
                                SSConstLanguage.LanguageData.MailExecuteTermLocation = text;
                                break;
                            case "MAIL_ABNORMAL_TERM_NO":
                                SSConstLanguage.LanguageData.MailAbnormalTermNo = text;
                                break;
                            case "MAIL_ABNORMAL_TERM_NAME":
                                SSConstLanguage.LanguageData.MailAbnormalTermName = text;
                                break;
                            case "MAIL_ABNORMAL_TERM_LOCATION":
                                SSConstLanguage.LanguageData.MailAbnormalTermLocation = text;
                                break;
                            case "MAIL_TROUBLE_OCCURRED_NORMAL":
                                SSConstLanguage.LanguageData.MailTroubleOccurredNormal = text;
                                break;
                            case "MAIL_TROUBLE_OCCURRED_ABNORMAL":
                                SSConstLanguage.LanguageData.MailTroubleOccurredAbnormal = text;
                                break;
                            case "MAIL_ABNORMAL_PART":
                                SSConstLanguage.LanguageData.MailAbnormalPart = text;
                                break;
                            case "MAIL_SEND_TEST":
                                SSConstLanguage.LanguageData.MailSendTest = text;
                                break;
                            case "MAIL_SEND_TITLE_LINE_NORMAL":
                                SSConstLanguage.LanguageData.MailSendTitleLineNormal = text;
                                break;
                            case "MAIL_SEND_TITLE_LINE_ABNORMAL":
                                SSConstLanguage.LanguageData.MailSendTitleLineAbnormal = text;
                                break;
                            case "MAIL_SEND_TITLE_TROUBLE_NORMAL":
                                SSConstLanguage.LanguageData.MailSendTitleTroubleNormal = text;
                                break;
                            case "MAIL_SEND_TITLE_TROUBLE_ABNORMAL":
                                SSConstLanguage.LanguageData.MailSendTitleTroubleAbnormal = text;
                                break;


                            // Unknown keys are logged with the key text and skipped. A mistyped
                            // key in the file shows up only in the log, and the property it was
                            // meant for keeps its previous value.
                            default:
                                SSCommon.WriteLog("Error::" + "LanguageCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + key + "] Nothing");
                                break;
                        }

                        #endregion

                    }
                }
                // Both readers are also disposed by the using blocks, which is what closes the
                // file when an exception leaves the loop before these lines.
                reader.Close();
                fileStream.Close();
                }

                // Reached only after the whole file was read without an exception; unknown keys
                // and skipped elements do not affect it.
                returnValue = true;
            }
            catch (Exception e)
            {
                returnValue = false;
                // throw; keeps the original stack trace. ChangeLanguageConfigMember catches it,
                // reports it and returns false, so the dialog and config loaders do not run in
                // that case.
                throw;
            }

            return returnValue;
        }
        
        /// <summary>
        /// 表示する文言設定ファイルを取得する(Dialogの方を取る)
        /// </summary>
        /// <returns></returns>
        static bool GetDialogXML()
        {
            // Same reader pattern as GetDetailXML, but it takes DIALOG elements from the file
            // named by g_FileDialogCaptionList.
            Boolean returnValue = false;
            try
            {
                //EXEの配下にパスを取得する
                string filePass = SSCommon.LocalPath(System.Windows.Forms.Application.StartupPath + "\\Config" + SSCommon.g_FileDialogCaptionList);
                // An absent dialog file returns false without a log entry, and every dialog text
                // stays as it was.
                if (!File.Exists(filePass))
                {
                    return returnValue;
                }
                // Decoded with g_FileFormatEncoding as in GetDetailXML, so the declaration inside
                // the file does not choose the encoding.
                using (StreamReader fileStream = new StreamReader(filePass, SSCommon.g_FileFormatEncoding))
                using (XmlReader reader = XmlReader.Create(fileStream))
                {
                //反映用変数
                string key = string.Empty;
                string text = string.Empty;

                while (reader.Read())
                {
                    reader.MoveToContent();
                    // Only DIALOG elements with attributes are read. DETAIL or CONFIG elements
                    // placed in this file are skipped without a log entry.
                    if ((reader.LocalName == "DIALOG") && (reader.NodeType == XmlNodeType.Element) && (reader.HasAttributes))
                    {
                        // Absent KEYNAME or TEXT attributes behave as in GetDetailXML: the reader
                        // stays put, giving an empty key or a text equal to the key.
                        reader.MoveToAttribute("KEYNAME");
                        key = reader.Value;
                        reader.MoveToAttribute("TEXT");
                        text = reader.Value;

                        #region Input1

                        // Exact, case-sensitive key match. Every target here is a property of
                        // SSConstLanguage.LanguageData, and a repeated key leaves the last TEXT in
                        // place.
                        switch (key)
                        {

                            //共通
                            case "DLG_CMN_BTN_LOGIN":
                                // Buttons and labels shared by several dialogs, including the two
                                // bulk select and release buttons and the required-item mark.
                                SSConstLanguage.LanguageData.DlgCommonBtnLogin = text;
                                break;
                            case "DLG_CMN_BTN_FINISH":
                                SSConstLanguage.LanguageData.DlgCommonBtnFinish = text;
                                break;
                            case "DLG_CMN_BTN_CANCEL":
                                SSConstLanguage.LanguageData.DlgCommonBtnCancel = text;
                                break;
                            case "DLG_CMN_BTN_BACK":
                                SSConstLanguage.LanguageData.DlgCommonBtnBack = text;
                                break;
                            case "DLG_CMN_BTN_SKIP":
                                SSConstLanguage.LanguageData.DlgCommonBtnSkip = text;
                                break;
                            case "DLG_CMN_BTN_BULK_SELECT":
                                SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect = text;
                                break;
                            case "DLG_CMN_BTN_BULK_RELEASE":
                                SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease = text;
                                break;
                            case "DLG_CMN_BTN_REGISTER":
                                SSConstLanguage.LanguageData.DlgCommonBtnRegister = text;
                                break;
                            case "DLG_CMN_BTN_TERM_NO_SELECT":
                                SSConstLanguage.LanguageData.DlgCommonBtnTermNoSelect = text;
                                break;
                            case "DLG_CMN_BTN_CLOSE":
                                SSConstLanguage.LanguageData.DlgCommonBtnClose = text;
                                break;
                            case "DLG_CMN_LBL_TERMLIST":
                                SSConstLanguage.LanguageData.DlgCommonLblTermList = text;
                                break;
                            case "DLG_CMN_BTN_ALLCANCEL":
                                SSConstLanguage.LanguageData.DlgCommonBtnAllCancel = text;
                                break;
                            case "DLG_CMN_LBL_REQUIRED_MARK":
                                SSConstLanguage.LanguageData.DlgCommonLblReqMark = text;
                                break;
                            case "DLG_CMN_BTN_YES":
                                SSConstLanguage.LanguageData.DlgCommonBtnYes = text;
                                break;
                            case "DLG_CMN_BTN_NO":
                                SSConstLanguage.LanguageData.DlgCommonBtnNo = text;
                                break;
                            case "DLG_CMN_LBL_ESSENTIAL_ITEM":
                                SSConstLanguage.LanguageData.DlgCommonLblEssentialItem = text;
                                break;

                            //ダイアログ
                            case "DLG_TITLE_LOGIN":
                                // DLG_TITLE_FILE_LOAD_SELECT goes to TitleFileLoadSelect, without
                                // the Dlg prefix that the other two dialog titles carry.
                                SSConstLanguage.LanguageData.DlgTitleLogin = text;
                                break;
                            case "DLG_TITLE_FILE_LOAD_SELECT":
                                SSConstLanguage.LanguageData.TitleFileLoadSelect = text;
                                break;
                            case "DLG_TITLE_EXPORT":
                                SSConstLanguage.LanguageData.DlgTitleExport = text;
                                break;

                            //ログイン
                            case "LOGIN_LBL_DISPLAY_TITLE":
                                // Login dialog title and the ID and password labels.
                                SSConstLanguage.LanguageData.LoginLblDisplayTitle = text;
                                break;
                            case "LOGIN_LBL_ID":
                                SSConstLanguage.LanguageData.LoginLblId = text;
                                break;
                            case "LOGIN_LBL_PASSWORD":
                                SSConstLanguage.LanguageData.LoginLblPassword = text;
                                break;

                            //端末選択
                            case "SELTERM_LBL_DISPLAY_TITLE_LINE_WATCH":
                                // The line-watch and trouble-watch forms of the terminal selection
                                // dialog get separate titles but share the select label and the
                                // execute button.
                                SSConstLanguage.LanguageData.SelTermLblDisplayTitleLineWatch = text;
                                break;
                            case "SELTERM_LBL_DISPLAY_TITLE_TROUBLE_WATCH":
                                SSConstLanguage.LanguageData.SelTermLblDisplayTitleTroubleWatch = text;
                                break;
                            case "SELTERM_LBL_TER_SELECT":
                                SSConstLanguage.LanguageData.SelTermLblTerSelect = text;
                                break;
                            case "SELTERM_BTN_EXECUTION":
                                SSConstLanguage.LanguageData.SelTermBtnExecution = text;
                                break;

                            //環境設定
                            case "SYS_LBL_DISPLAY_TEXT":
                                // SYS_LBL_DISPLAY_TEXT fills SysLblDisplayTitle; the remaining
                                // settings-dialog keys map name for name.
                                SSConstLanguage.LanguageData.SysLblDisplayTitle = text;
                                break;
                            case "SYS_LBL_SOFTWARE_SETTING_GROUP":
                                SSConstLanguage.LanguageData.SysLblSoftwareSettingGroup = text;
                                break;
                            case "SYS_LBL_ID_PASSWORD_SETTING":
                                SSConstLanguage.LanguageData.SysLblIdPasswordSetting = text;
                                break;
                            case "SYS_LBL_ADMIN_ID":
                                SSConstLanguage.LanguageData.SysLblAdminId = text;
                                break;
                            case "SYS_LBL_ADMIN_PASS":
                                SSConstLanguage.LanguageData.SysLblAdminPass = text;
                                break;
                            case "SYS_LBL_SYSTEM_SETTING_GROUP":
                                SSConstLanguage.LanguageData.SysLblSystemSettingGroup = text;
                                break;
                            case "SYS_LBL_SYS_NAME":
                                SSConstLanguage.LanguageData.SysLblSysName = text;
                                break;
                            case "SYS_LBL_COMMUNICATION":
                                SSConstLanguage.LanguageData.SysLblCommunication = text;
                                break;
                            case "SYS_LBL_REFERENCE_INPUT":
                                SSConstLanguage.LanguageData.SysLblReferenceInput = text;
                                break;
                            case "SYS_LBL_COMP":
                                SSConstLanguage.LanguageData.SysLblComp = text;
                                break;
                            case "SYS_LBL_DATA":
                                SSConstLanguage.LanguageData.SysLblData = text;
                                break;
                            case "SYS_LBL_CALL":
                                SSConstLanguage.LanguageData.SysLblCall = text;
                                break;
                            case "SYS_BTN_OK":
                                SSConstLanguage.LanguageData.SysBtnOK = text;
                                break;

                            //バージョン情報
                            case "VER_LBL_DISPLAY_TITLE":
                                // Version dialog texts, stored the same way as the other dialog
                                // captions.
                                SSConstLanguage.LanguageData.VerLblDisplayTitle = text;
                                break;
                            case "VER_LBL_VERSION":
                                SSConstLanguage.LanguageData.VerLblVersion = text;
                                break;
                            case "VER_LBL_REFERENCE_INPUT":
                                SSConstLanguage.LanguageData.VerLblReferenceInput = text;
                                break;
                            case "VER_LBL_COPYRIGHT":
                                SSConstLanguage.LanguageData.VerLblCopyright = text;
                                break;
                            case "VER_LBL_ALLRIGHTS":
                                SSConstLanguage.LanguageData.VerLblAllRights = text;
                                break;


                            // Unknown dialog keys are logged under this method's name and skipped;
                            // the loop goes on with the next element.
                            default:
                                SSCommon.WriteLog("Error::" + "LanguageCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + key + "] Nothing");
                                break;
                        }

                        #endregion

                    }
                }
                // The using blocks dispose both readers as well, so the file is also closed when
                // an exception leaves the loop.
                reader.Close();
                fileStream.Close();
                }

                // Set only after the whole dialog file has been read.
                returnValue = true;
            }
            catch (Exception e)
            {
                returnValue = false;
                // Rethrown to ChangeLanguageConfigMember, which reports it and skips
                // GetConfigMemberXML and the style load.
                throw;
            }

            return returnValue;
        }
        
        /// <summary>
        /// 表示する文言設定ファイルを取得する(その他の文言部分を取る)
        /// </summary>
        /// <returns></returns>
        static bool GetConfigMemberXML()
        {
            // Reads CONFIG elements from the file named by g_FileConfigCaptionList. Unlike the
            // other two loaders, it spreads the texts over three holders: MessageCommon for
            // message texts, SSConstLanguage.LanguageData for captions and StatusCommon for
            // status-bar words.
            Boolean returnValue = false;
            try
            {
                //EXEの配下にパスを取得する
                string filePass = SSCommon.LocalPath(System.Windows.Forms.Application.StartupPath + "\\Config" + SSCommon.g_FileConfigCaptionList);
                // An absent config file returns false without logging, leaving all message,
                // caption and status texts from this file unchanged.
                if (!File.Exists(filePass))
                {
                    return returnValue;
                }
                using (StreamReader fileStream = new StreamReader(filePass, SSCommon.g_FileFormatEncoding))
                using (XmlReader reader = XmlReader.Create(fileStream))
                {
                //反映用変数
                string key = string.Empty;
                string text = string.Empty;

                while (reader.Read())
                {
                    reader.MoveToContent();
                    // Same filter as the other loaders, but the element name must be CONFIG.
                    if ((reader.LocalName == "CONFIG") && (reader.NodeType == XmlNodeType.Element) && (reader.HasAttributes))
                    {
                        // An absent KEYNAME leaves an empty key, which the default branch logs; an
                        // absent TEXT leaves text equal to the key string.
                        reader.MoveToAttribute("KEYNAME");
                        key = reader.Value;
                        reader.MoveToAttribute("TEXT");
                        text = reader.Value;

                        #region Input

                        // Message keys and fields often differ, for example MSG_COMP_VD_AUTO fills
                        // MsgConfDownloadFinish and MSG_WAR_TERMINAL_NOINPUT fills
                        // MsgErrAddressNoExport. The key written in the file is the thing to
                        // search for.
                        switch (key)
                        {

                            case "MSG_COM_ERR_SEPARATOR_DATA":
                                // Case order has no effect. C# rejects duplicate case labels, so
                                // each key reaches exactly one assignment wherever it sits in the
                                // switch.
                                MessageCommon.MsgComErrSeparatorData = text;
                                break;
                            case "MSG_COM_ERR_WITH_AMPERSAND":
                                MessageCommon.MsgComErrWithAmpersand = text;
                                break;
                            case "MSG_COM_ERR_NEWLINE_CONVERT_CODE":
                                MessageCommon.MsgComErrNewlineConvertCode = text;
                                break;

                            // Common message-box and main-window captions, plus the titles of the
                            // main screens. MAIN_TITLE_FUCN_SETTING fills MainTitleEnvSetting.
                            case "CMN_MESSAGE_CAPTION":
                                SSConstLanguage.LanguageData.CmnMessageCaption = text;
                                break;
                            case "CMN_MAIN_CAPTION":
                                SSConstLanguage.LanguageData.CmnMainCaption = text;
                                break;
                            case "MAIN_TITLE_ADDRESS_CREATE":
                                SSConstLanguage.LanguageData.MainTitleAddressCreate = text;
                                break;
                            case "MAIN_TITLE_ABNORMAL":
                                SSConstLanguage.LanguageData.MainTitleAbnormal = text;
                                break;
                            case "MAIN_TITLE_ABNORMAL_RECORD":
                                SSConstLanguage.LanguageData.MainTitleAbnormalRecord = text;
                                break;
                            case "MAIN_TITLE_FUCN_SETTING":
                                SSConstLanguage.LanguageData.MainTitleEnvSetting = text;
                                break;
                            case "MAIN_TITLE_VD_SELECT_TER":
                                SSConstLanguage.LanguageData.MainTitleVideoTermSelect = text;
                                break;
                            case "MAIN_TITLE_VIDEO_DOWNLOAD":
                                SSConstLanguage.LanguageData.MainTitleVideoDownload = text;
                                break;
                            // File-dialog filter and default file name, stored as the file spells
                            // them.
                            case "FILTER_TXT_FILE_SELECT":
                                SSConstLanguage.LanguageData.DlgFilterTxtSelectDialog = text;
                                break;
                            case "DEFAULT_TXT_FILE_NAME":
                                SSConstLanguage.LanguageData.DlgDefaultTxtFileName = text;
                                break;
                            // Copy and paste items of the context menu.
                            case "CONTEXT_COPY":
                                SSConstLanguage.LanguageData.ContextCopy = text;
                                break;
                            case "CONTEXT_PASTE":
                                SSConstLanguage.LanguageData.ContextPaste = text;
                                break;

                            //ステータスバー
                            case "ST_OVER_WATCH_ALL":
                                // Status-bar words go to StatusCommon rather than LanguageData.
                                // They cover every watch state named here, from all, OK and NG
                                // through no-data, undetected and communication failure.
                                StatusCommon.OverWatchAll = text;
                                break;
                            case "ST_OVER_WATCH_OK":
                                StatusCommon.OverWatchOK = text;
                                break;
                            case "ST_OVER_WATCH_NG":
                                StatusCommon.OverWatchNG = text;
                                break;

                            case "ST_OVER_WATCH_NODATA":
                                StatusCommon.OverWatchNodata = text;
                                break;
                            case "ST_OVER_WATCH_MANUAL":
                                StatusCommon.OverWatchManual = text;
                                break;
                            case "ST_OVER_WATCH_AUTOMATIC":
                                StatusCommon.OverWatchAutomatic = text;
                                break;
                            case "ST_OVER_WATCH_ABNORMAL":
                                StatusCommon.OverWatchAbnormal = text;
                                break;
                            case "ST_OVER_WATCH_UN_DETECTION":
                                StatusCommon.OverWatchUnDetection = text;
                                break;
                            case "ST_OVER_WATCH_COMMUNICATION_FAILURE":
                                StatusCommon.OverWatchCommunicationFailure = text;
                                break;

                            // General file and system messages. The key
                            // MSG_COM_WAR_INVAILD_EXTENTION fills MsgWarInvalidExtention.
                            case "MSG_COM_ERR_WRITE_SETTING_FILE":
                                MessageCommon.MsgErrWriteSettingFile = text;
                                break;
                            case "MSG_COM_WAR_INVAILD_EXTENTION":
                                MessageCommon.MsgWarInvalidExtention = text;
                                break;
                            case "MSG_COM_WAR_SYSTEM_IS_BUSY":
                                MessageCommon.MsgWarSystemIsBusy = text;
                                break;
                            case "MSG_COM_ERR_SAVE_FILE":
                                MessageCommon.MsgErrSaveFile = text;
                                break;
                            case "MSG_COM_ERR_TERM_NOTHING":
                                MessageCommon.MsgErrTermNothing = text;
                                break;
                            case "MSG_COM_COMP_CANCEL":
                                MessageCommon.MsgComCompCancel = text;
                                break;
                            // Login warnings for an absent ID, an absent password, or a wrong ID
                            // or password.
                            case "MSG_WAR_LOGIN_ID_NOT_INPUT":
                                MessageCommon.MsgWarLoginIDNotInput = text;
                                break;
                            case "MSG_WAR_LOGIN_PW_NOT_INPUT":
                                MessageCommon.MsgWarLoginPWNotInput = text;
                                break;
                            case "MSG_WAR_LOGIN_ID_OR_PW":
                                MessageCommon.MsgWarLoginIDorPW = text;
                                break;
                            // Video download messages. The list-failure text comes as a base
                            // string plus five numbered variants, each held in its own field.
                            case "MSG_WAR_VD_LOC_NOT_SELECT":
                                MessageCommon.MsgWarVDLOCNotSelect = text;
                                break;
                            case "MSG_WAR_VD_FAIL":
                                MessageCommon.MsgWarVideoDownloadErr = text;
                                break;
                            case "MSG_CONF_VD_CANCEL":
                                MessageCommon.MsgConfDownloadCancel = text;
                                break;

                            case "MSG_COMP_VD_AUTO":
                                MessageCommon.MsgConfDownloadFinish = text;
                                break;
                            case "MSG_INFO_VIDEO_DOWNLOAD":
                                MessageCommon.MsgInfoVideoDownload = text;
                                break;
                            case "MSG_WAR_VDLIST_FAIL":
                                MessageCommon.MsgListDownloadErr = text;
                                break;
                            case "MSG_WAR_VDLIST_FAIL_1":
                                MessageCommon.MsgListDownloadErr1 = text;
                                break;
                            case "MSG_WAR_VDLIST_FAIL_2":
                                MessageCommon.MsgListDownloadErr2 = text;
                                break;
                            case "MSG_WAR_VDLIST_FAIL_3":
                                MessageCommon.MsgListDownloadErr3 = text;
                                break;
                            case "MSG_WAR_VDLIST_FAIL_4":
                                MessageCommon.MsgListDownloadErr4 = text;
                                break;
                            case "MSG_WAR_VDLIST_FAIL_5":
                                MessageCommon.MsgListDownloadErr5 = text;
                                break;
                            case "MSG_ERR_VD_CONNECT_TERM":
                                MessageCommon.MsgErrVdConnectTerm = text;
                                break;
                            case "MSG_WAR_VD_DATA_NOT_SELECT":
                                MessageCommon.MsgWarVdDataNotSelect = text;
                                break;
                            case "MSG_WAR_VD_CASE_NO_NOT_BATCH_SELECT":
                                MessageCommon.MsgWarVdCaseNoNotBatchSelect = text;
                                break;
                            case "MSG_ERR_VD_NOUSE_CGI":
                                MessageCommon.MsgErrVdNouseCgi = text;
                                break;
                            case "MSG_ERR_VD_CGI_USE_CGI":
                                MessageCommon.MsgErrVdCgiUseCgi = text;
                                break;
                            case "MSG_ERR_VD_CGI_NOT_USE":
                                MessageCommon.MsgErrVdCgiNotUse = text;
                                break;
                            case "MSG_WAR_TER_NOT_SELECT":
                                MessageCommon.MsgWarningSelectTerNotSelect = text;
                                break;

                            // Warnings for the application settings dialog, including the new
                            // system name check and the transmission method choice.
                            case "MSG_WAR_APP_SETTING_NO_INPUT_ID":
                                MessageCommon.MsgWarAppSettingNoInputID = text;
                                break;
                            case "MSG_WAR_APP_SETTING_NO_INPUT_PW":
                                MessageCommon.MsgWarAppSettingNoInputPW = text;
                                break;
                            case "MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME":
                                MessageCommon.MsgWarAppSettingNoInputSysName = text;
                                break;
                            case "MSG_WAR_APP_SETTING_ERR_INPUT_ID":
                                MessageCommon.MsgWarAppSettingErrInputID = text;
                                break;
                            case "MSG_WAR_APP_SETTING_ERR_INPUT_PW":
                                MessageCommon.MsgWarAppSettingErrInputPW = text;
                                break;
                            case "MSG_ERR_NEW_SYS_NAME_NO_GOOD":
                                MessageCommon.MsgErrNewSysNameNoGood = text;
                                break;

                            case "MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD":
                                MessageCommon.MsgWarAppSettingNoSelectedTransMethod = text;
                                break;

                            // Eight start and finish notices cover every pairing of line or
                            // trouble watch with manual or automatic start.
                            case "MSG_OVER_WATCH_LINE_MANUAL_START":
                                MessageCommon.MsgOverWatchLineManualStart = text;
                                break;
                            case "MSG_OVER_WATCH_LINE_MANUAL_FINISH":
                                MessageCommon.MsgOverWatchLineManualFinish = text;
                                break;
                            case "MSG_OVER_WATCH_LINE_AUTOMATIC_START":
                                MessageCommon.MsgOverWatchLineAutomaticStart = text;
                                break;
                            case "MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH":
                                MessageCommon.MsgOverWatchLineAutomaticFinish = text;
                                break;
                            case "MSG_OVER_WATCH_TROUBLE_MANUAL_START":
                                MessageCommon.MsgOverWatchTroubleManualStart = text;
                                break;
                            case "MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH":
                                MessageCommon.MsgOverWatchTroubleManualFinish = text;
                                break;
                            case "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_START":
                                MessageCommon.MsgOverWatchTroubleAutomaticStart = text;
                                break;
                            case "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH":
                                MessageCommon.MsgOverWatchTroubleAutomaticFinish = text;
                                break;
                            case "MSG_LINE_WATCH":
                                MessageCommon.MsgLineWatch = text;
                                break;
                            case "MSG_TROUBLE_WATCH":
                                MessageCommon.MsgTroubleWatch = text;
                                break;
                            case "MSG_WATCH_PROGRESS":
                                MessageCommon.MsgOverWatchProgress = text;
                                break;
                            case "MSG_WATCH_PROGRESS_TERM":
                                MessageCommon.MsgOverWatchProgressTerm = text;
                                break;
                            // MSG_WATCH_NOTROUBLE fills MsgOverWatchNormal, and
                            // MSG_WATCH_TROUBLEOVERWATCH fills MsgOverWatchAbnormal.
                            case "MSG_WATCH_NOTROUBLE":
                                MessageCommon.MsgOverWatchNormal = text;
                                break;
                            case "MSG_WATCH_TROUBLEOVERWATCH":
                                MessageCommon.MsgOverWatchAbnormal = text;
                                break;
                            case "MSG_CONF_ALLWATCH_STOP":
                                MessageCommon.MsgConfOverWatchAllStop = text;
                                break;
                            case "MSG_ERR_OVER_DETECT_LINE":
                                MessageCommon.MsgErrOverWatchDetectLine = text;
                                break;
                            case "MSG_ERR_OVER_DETECT_TROUBLE":
                                MessageCommon.MsgErrOverWatchDetectTrouble = text;
                                break;
                            case "MSG_ERR_MAIL_SEND":
                                MessageCommon.MsgErrMailSend = text;
                                break;
                            case "MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START":
                                MessageCommon.MsgWarOverWatchLineManualNotStart = text;
                                break;
                            case "MSG_WAR_OVER_WATCH_TROUBLE_MANUAL_NOT_START":
                                MessageCommon.MsgWarOverWatchTroubleManualNotStart = text;
                                break;

                            // Watch record lookup texts for the no-data, record-exists and
                            // record-list cases.
                            case "MSG_WAR_OVER_WATCH_DATA_NOT_FOUND":
                                MessageCommon.MsgWarOverWatchDataNotFound = text;
                                break;
                            case "MSG_OVER_WATCH_RECORD_EXIST":
                                MessageCommon.MsgOverWatchRecordExist = text;
                                break;
                            case "MSG_OVER_WATCH_RECORD_LIST":
                                MessageCommon.MsgOverWatchRecordList = text;
                                break;


                            // Video terminal, video data, list update and duplicate terminal
                            // number warnings.
                            case "MSG_WAR_VD_TERMINAL_NOT_FOUND":
                                MessageCommon.MsgWarVdTerminalNotFound = text;
                                break;
                            case "MSG_WAR_VD_DATA_NOT_FOUND":
                                MessageCommon.MsgWarVdDataNotFound = text;
                                break;
                            case "MSG_WAR_LIST_UPDATE":
                                MessageCommon.MsgWarListUpdate = text;
                                break;
                            case "MSG_WAR_TERMINAL_NUMBER_DUPLICATE":
                                MessageCommon.MsgWarTerminalNumberDuplicate = text;
                                break;

                            // Address import and export. The MSG_COMP_* keys here fill MsgConf*
                            // fields, and MSG_WAR_TERMINAL_MAX_OVER fills MsgErrAddressMaxOver.
                            case "MSG_COMP_ADDRESS_IMPORT":
                                MessageCommon.MsgConfAddressImport = text;
                                break;
                            case "MSG_ERR_ADDRESS_IMPORT":
                                MessageCommon.MsgErrAddressImport = text;
                                break;
                            case "MSG_WAR_TERMINAL_IP_DUPLICATE":
                                MessageCommon.MsgWarTerminalIPDuplicate = text;
                                break;
                            case "MSG_WAR_TERMINAL_MAX_OVER":
                                MessageCommon.MsgErrAddressMaxOver = text;
                                break;
                            case "MSG_WAR_ADDRESS_ISNOT":
                                MessageCommon.MsgWarAddressIsNot = text;
                                break;
                            case "MSG_WAR_TERMINAL_NOINPUT":
                                MessageCommon.MsgErrAddressNoExport = text;
                                break;
                            case "MSG_COMP_ADDRESS_CREATE":
                                MessageCommon.MsgConfAddressExport = text;
                                break;

                            // Import, export, delete and save completion notices, plus
                            // delete-selection and delete-confirmation texts.
                            case "MSG_COMP_IMPORT_FINISH":
                                MessageCommon.MsgConfImportFinish = text;
                                break;
                            case "MSG_COMP_EXPORT_FINISH":
                                MessageCommon.MsgConfExportFinish = text;
                                break;
                            case "MSG_COMP_DELETE_FINISH":
                                MessageCommon.MsgConfDeleteFinish = text;
                                break;
                            case "MSG_COMP_SAVE_FINISH":
                                MessageCommon.MsgConfSaveFinish = text;
                                break;
                            case "MSG_WAR_NOADDRESS_NOINPUT":
                                MessageCommon.MsgErrNoAddressNoExport = text;
                                break;
                            case "MSG_WAR_DEL_TERM_NOT_SELECT":
                                MessageCommon.MsgWarDelTermNotSelect = text;
                                break;
                            case "MSG_CONF_DEL_TERM":
                                MessageCommon.MsgConfDelTerm = text;
                                break;

                            // Engineering mail test and server messages. The spelling Enginner is
                            // part of four of these field names, so search for it as written.
                            case "MSG_WAR_ENGINEERING_MAIL_SEND_TEST":
                                MessageCommon.MsgWarEnginnerMailSendTest = text;
                                break;
                            case "MSG_COMP_ENGINEERING_MAIL_SEND_TEST":
                                MessageCommon.MsgCompEnginnerMailSendTest = text;
                                break;
                            case "MSG_WAR_ENGINEERING_INPUT_DATA":
                                MessageCommon.MsgWarEnginnerInputData = text;
                                break;
                            case "MSG_WAR_ENGINEERING_NO_INPUT":
                                MessageCommon.MsgWarEnginnerNoInput = text;
                                break;
                            case "MSG_ERR_ENGINEERING_MAIL_SERVER":
                                MessageCommon.MsgErrEngineeringMailServer = text;
                                break;
                            case "MSG_ERR_ENGINEERING_MAIL_AUTH":
                                MessageCommon.MsgErrEngineeringMailAuth = text;
                                break;
                            case "MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE":
                                MessageCommon.MsgErrEngineeringMailIndispensable = text;
                                break;

                            // System and address setting confirmations; these CONF keys fill
                            // MsgWar* fields.
                            case "MSG_CONF_SYSTEM_SETTING1":
                                MessageCommon.MsgWarSystemSetting1 = text;
                                break;
                            case "MSG_CONF_SYSTEM_SETTING2":
                                MessageCommon.MsgWarSystemSetting2 = text;
                                break;
                            case "MSG_CONF_SYSTEM_SETTING3":
                                MessageCommon.MsgWarSystemSetting3 = text;
                                break;
                            case "MSG_CONF_SYSTEM_SETTING4":
                                MessageCommon.MsgWarSystemSetting4 = text;
                                break;
                            case "MSG_CONF_CONST_COMPANY":
                                MessageCommon.MsgWarConstCompany = text;
                                break;
                            case "MSG_CONF_CREATE_COMPANY":
                                MessageCommon.MsgWarCreateCompany = text;
                                break;
                            case "MSG_CONF_CALL_COMPANY":
                                MessageCommon.MsgWarCallCompany = text;
                                break;
                            case "MSG_CONF_ADDRESS_SETTING1":
                                MessageCommon.MsgWarAddressSetting1 = text;
                                break;
                            case "MSG_CONF_ADDRESS_SETTING2":
                                MessageCommon.MsgWarAddressSetting2 = text;
                                break;

                            // Edit and transmission progress notices. MSG_EDIT_01 fills MsgEdit.
                            case "MSG_EDIT_01":
                                MessageCommon.MsgEdit = text;
                                break;
                            case "MSG_TRANS":
                                MessageCommon.MsgTrans = text;
                                break;
                            case "MSG_TRANS_VIDEO_DOWNLOAD":
                                MessageCommon.MsgTransVideoDownload = text;
                                break;
                            case "MSG_TRANS_VIDEO_DOWNLOAD_COUNT":
                                MessageCommon.MsgTransVideoDownloadCount = text;
                                break;
                            case "MSG_TRANS_OVERWATCH_CLOSE":
                                MessageCommon.MsgTransOverWatchClose = text;
                                break;

                            // Unknown config keys are logged and skipped, and the message or
                            // status text they were meant for keeps its previous value.
                            default:
                                SSCommon.WriteLog("Error::" + "LanguageCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + key + "] Nothing");
                                break;
                        }

                        #endregion

                    }
                }
                // The using blocks also dispose both readers, so the file is released even if the
                // loop ends with an exception.
                reader.Close();
                fileStream.Close();
                }

                // True once the whole config file has been read without an exception.
                returnValue = true;
            }
            catch (Exception e)
            {
                returnValue = false;
                // Rethrown; ChangeLanguageConfigMember reports it and skips the list-header style
                // load that follows.
                throw;
            }

            return returnValue;
        }

        #endregion
    }
}
