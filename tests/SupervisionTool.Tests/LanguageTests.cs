/*
 * Checks that switching the display language fills the caption, message and status tables, and
 * that the Config XML data files load and match across languages. The tests share static program
 * state: LanguageCommon.m_DisplayLanguage, the SSCommon file paths and MainDataList. The "Program
 * state" collection keeps them from running alongside other tests that use it. A test that changes
 * the language or a file path restores English ("2") and reloads in a finally block, so later
 * tests still see English captions. The key test reads the XML files directly rather than through
 * the loaders.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Transmissions;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>Caption files of the seven languages and the loaders of the Config data files.</summary>
    [Collection("Program state")]
    public class LanguageTests
    {
        /// <summary>
        /// Indexed by language number minus one, so language "2" maps to "ENG" and "7" to "ZHC".
        /// </summary>
        private static readonly string[] Suffixes = { "JPN", "ENG", "FRE", "SPA", "DUT", "ZHT", "ZHC" };

        private static string ConfigFile(string name)
        {
            // The Config folder is looked up next to the running test assembly, where the data
            // files are copied.
            return Path.Combine(Application.StartupPath, "Config", name);
        }

        [Fact]
        public void ChangeLanguage_English_LoadsCaptionsMessagesAndHeaderStyles()
        {
            // "2" is English, the second entry of Suffixes.
            LanguageCommon.m_DisplayLanguage = "2";

            LanguageCommon.ChangeLanguage(null);

            Assert.Equal("Environment settings", SSConstLanguage.LanguageData.EnviSetLblDisplayTitle);
            Assert.Contains("[ReplaceString]", MessageCommon.MsgWarEnginnerInputData);
            Assert.Equal("Communication failure", StatusCommon.OverWatchCommunicationFailure);
            // ChangeLanguage also rebuilds the TransConst term message table from the freshly
            // loaded captions, so this entry equals the grid caption.
            Assert.Equal(SSConstLanguage.LanguageData.GridCaptionProgram, TransConst.g_dicTermInfoMessage[TransConst.TERM_TWO_BYTE]);
            Assert.False(MainDataList.HeaderStyles["EDIT_ROW"].Visible);
            // The English load switches the message date format to month-first.
            Assert.Equal("MM/dd/yyyy HH:mm:ss", SSCommon.g_MsgDateTime);
        }

        [Fact]
        public void ChangeLanguage_EachLanguage_LeavesNoCaptionEmpty()
        {
            try
            {
                for (int language = 1; language <= 7; language++)
                {
                    // Every caption field is blanked before each load, so a value left over from
                    // the previous language cannot hide one that this language fails to set.
                    foreach (FieldInfo field in typeof(SSConstLanguage.LanguageData).GetFields())
                    {
                        field.SetValue(null, string.Empty);
                    }
                    LanguageCommon.m_DisplayLanguage = language.ToString();

                    LanguageCommon.ChangeLanguage(null);

                    // The fields still null or empty after the load are the captions this
                    // language's files lack.
                    string[] empty = typeof(SSConstLanguage.LanguageData).GetFields()
                        .Where(f => string.IsNullOrEmpty((string)f.GetValue(null))).Select(f => f.Name).ToArray();
                    // The failure message names the language and the fields, such as "FRE: A, B".
                    Assert.True(empty.Length == 0, Suffixes[language - 1] + ": " + string.Join(", ", empty));
                }
            }
            finally
            {
                // Restoring English keeps the captions the other tests compare against.
                LanguageCommon.m_DisplayLanguage = "2";
                LanguageCommon.ChangeLanguage(null);
            }
        }

        [Fact]
        public void EachLanguage_HoldsEveryKeyOfEnglish()
        {
            foreach (string english in Directory.GetFiles(Path.Combine(Application.StartupPath, "Config"), "*_ENG.XML"))
            {
                string[] englishKeys = Keys(english);
                Assert.NotEmpty(englishKeys);
                foreach (string suffix in Suffixes)
                {
                    // For example, X_ENG.XML becomes X_JPN.XML.
                    string other = english.Replace("_ENG.XML", "_" + suffix + ".XML");
                    Assert.True(File.Exists(other), other);
                    // Keys returns a sorted array, so element order may differ between files while
                    // the key sets must be equal entry by entry.
                    Assert.Equal(englishKeys, Keys(other));
                    // No attribute of any element may hold an empty string.
                    Assert.DoesNotContain(XDocument.Load(other).Descendants().SelectMany(e => e.Attributes()),
                        a => a.Value.Length == 0);
                }
            }
        }

        /// <summary>Element name and key of each element (KEYNAME, or LIST and KEY of a combo item), sorted.</summary>
        private static string[] Keys(string file)
        {
            // An element with KEYNAME gives "Name|KEYNAME". Because + binds tighter than ??, an
            // element without it gives "Name|LIST:KEY", for example an ITEM with LIST="A" and
            // KEY="1" yields "ITEM|A:1". Ordinal sorting makes the order independent of culture.
            return XDocument.Load(file).Root.Elements()
                .Select(e => e.Name + "|" + ((string)e.Attribute("KEYNAME") ?? (string)e.Attribute("LIST") + ":" + (string)e.Attribute("KEY")))
                .OrderBy(k => k, System.StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void DataLoaders_FillComboItemsDeviceTypesAndInputStyles()
        {
            LanguageCommon.m_DisplayLanguage = "2";
            // Sets the data file paths for English before any loader runs.
            LanguageCommon.SetFilePath();

            Assert.True(SSCommon.IsComboBoxItemsFileLoad());
            // Emptied first so the Single lookup below sees only what this load adds and cannot
            // fail on a duplicate.
            MainDataList.DeviceTypes.Clear();
            Assert.True(SSCommon.IsDeviceTypeSettingFileLoad());
            Assert.True(SSCommon.IsInputStyleFileLoad());

            Assert.Equal("IPv4", ComboBoxItems.IPAddressVersion["1"]);
            Assert.Equal(24, ComboBoxItems.HourPeriod.Count);
            Assert.Equal(DeviceTypeData.PRODUCTCODE_NEWIX, MainDataList.DeviceTypes.Values.Single(d => d.TypeName == "IX-MV7").ProductCode);
            Assert.Equal(65535, MainDataList.InputStyle["FU_SMTP_PORT_NO"].MaxInput);
            MainDataList.SupervisionData.strLanguage = "2";
            // Port 587 lies within the maximum of 65535 loaded for this input style.
            Assert.True(new ErrChkCommon().IsInputItem("FU_SMTP_PORT_NO", "587"));
        }

        [Fact]
        public void ComboItemsLoader_MissingFile_ReturnsFalseAndLeavesListsEmpty()
        {
            string saved = SSCommon.g_FileComboItems;
            try
            {
                // Points the loader at a file that does not exist.
                SSCommon.g_FileComboItems = "\\ComboItems_XXX.XML";

                Assert.False(SSCommon.IsComboBoxItemsFileLoad());
                Assert.Empty(ComboBoxItems.WatchDay);
            }
            finally
            {
                SSCommon.g_FileComboItems = saved;
                // Reloads from the real file so the combo lists are filled again for later tests.
                SSCommon.IsComboBoxItemsFileLoad();
            }
        }

        [Fact]
        public void ChangeLanguage_MissingDialogCaptions_ReturnsFalse()
        {
            string dialog = ConfigFile("DialogMemberCaption_ENG.XML");
            // The English dialog caption file is moved aside rather than deleted, so the finally
            // block can put it back.
            File.Move(dialog, dialog + ".away");
            try
            {
                LanguageCommon.m_DisplayLanguage = "2";

                Assert.False(LanguageCommon.ChangeLanguage(null));
            }
            finally
            {
                File.Move(dialog + ".away", dialog);
                // Reloads all captions once the file is restored.
                LanguageCommon.ChangeLanguage(null);
            }
        }
    }
}
