/*
 * Tests the environment settings screen (Engineering) and the tool settings dialog
 * (SupervisionToolSetting) without showing either. Field reads their private controls and Call
 * invokes their private methods through reflection, so the tests drive the same code a user's
 * clicks would. StartWithSampleSystem repeats the program's start on a fresh data folder holding
 * the sample system, and the forms read the global data it loads. Each save is checked by clearing
 * the global data, loading it again from the files, and checking what a new screen or a reload
 * shows.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Dialogs;
using SupervisionTool.Displays;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>Environment settings (Engineering) and Tool settings (SupervisionToolSetting).</summary>
    [Collection("Program state")]
    public class EngineeringTests
    {
        /// <summary>Starts as Program does, on a fresh data folder holding the sample system.</summary>
        private static void StartWithSampleSystem()
        {
            // A unique folder per call keeps each test's settings and system files apart.
            string root = Path.Combine(Path.GetTempPath(), "eng_" + Guid.NewGuid().ToString("N"));
            SSCommon.g_ApplicationPath = TestData.BinPath;
            SSCommon.g_ProgramDataPath = root + "\\Valbeto\\CalreRix";
            TestData.CopySampleSystem(SSCommon.LocalPath(SSCommon.g_ProgramDataPath + "\\SystemData\\SampleSystem"));
            MainDataList.SupervisionData = new SupervisionToolData();
            MainDataList.SupervisionReadOnly = new SupervisionReadOnly();
            MainDataList.ConfigData = new ConfigurationData();
            // Order matters: the settings load returns the system folder, which the read-only,
            // configuration and system loads that follow rely on; the combo box items are loaded
            // after ChangeLanguage sets the display language.
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile("2");
            SSCommon.LoadSupervisionReadOnlyFile();
            SSCommon.LoadConfigurationDataFile();
            SSCommon.IsInputStyleFileLoad();
            SSCommon.IsLoadFileSystemData();
            LanguageCommon.m_DisplayLanguage = "2";
            LanguageCommon.ChangeLanguage(null);
            SSCommon.IsComboBoxItemsFileLoad();
        }

        private static T Field<T>(object form, string name)
        {
            // GetField returns null for a name it cannot find, so a misspelled control name fails
            // with a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static object Call(object form, string name, params object[] args)
        {
            // Exceptions thrown inside the invoked method come out wrapped in a
            // TargetInvocationException.
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void Register_SavesAndANewScreenShowsTheSavedValues()
        {
            StartWithSampleSystem();
            using (Engineering screen = new Engineering(true, true))
            {
                Assert.Equal("127.0.0.1", Field<TextBox>(screen, "txtSMTPServerName").Text);
                Field<TextBox>(screen, "txtSMTPServerName").Text = "mail.example.org";
                Field<RadioButton>(screen, "rbLineCycleWatch").Checked = true;

                // SaveConfigurationData reports success with true; the values checked later come
                // only from the file it writes.
                Assert.True(screen.SaveConfigurationData());
            }

            // The data is cleared and loaded again, so the second screen can only show what the
            // file held.
            MainDataList.ConfigData = new ConfigurationData();
            SSCommon.LoadConfigurationDataFile();
            using (Engineering screen = new Engineering(true, true))
            {
                Assert.Equal("mail.example.org", Field<TextBox>(screen, "txtSMTPServerName").Text);
                Assert.True(Field<RadioButton>(screen, "rbLineCycleWatch").Checked);
            }
        }

        [Fact]
        public void Register_WrongPort_WarningNamesTheField()
        {
            StartWithSampleSystem();
            using (Engineering screen = new Engineering(true, true))
            {
                // 70000 is above 65535, the largest TCP port number.
                Field<TextBox>(screen, "txtSMTPServerPortNo").Text = "70000";

                // IsInputItemCheck returns the warning text in which [ReplaceString] is replaced
                // by the label of the failing field.
                string warning = (string)Call(screen, "IsInputItemCheck");

                Assert.Equal(MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", SSConstLanguage.LanguageData.EnviLblMailServerPortNo), warning);
            }
        }

        [Fact]
        public void ToolSettings_NewSystemName_SavesAndRenamesTheSystemFolder()
        {
            StartWithSampleSystem();
            string systemData = SSCommon.LocalPath(SSCommon.g_ProgramDataPath + "\\SystemData");
            using (SupervisionToolSetting dialog = new SupervisionToolSetting())
            {
                Assert.Equal("SampleSystem", Field<TextBox>(dialog, "txtSysName").Text);
                Field<TextBox>(dialog, "txtSysName").Text = "Renamed";
                Field<TextBox>(dialog, "txtAdminId").Text = "chief";
                // Set as the user's typing would have set it before the register button is
                // pressed.
                SSCommon.g_EditFlag = true;

                // The click handler is invoked with a null sender, as nothing in it is expected to
                // read the sender.
                Call(dialog, "btnRegisterSetting_Click", null, EventArgs.Empty);
            }

            // The old folder is gone and its address files sit under the new name, so the folder
            // was renamed rather than copied.
            Assert.False(Directory.Exists(Path.Combine(systemData, "SampleSystem")));
            Assert.True(File.Exists(Path.Combine(systemData, "Renamed", "AddressFile_0001.txt")));
            MainDataList.SupervisionData = new SupervisionToolData();
            // Loading the settings again must find the renamed folder and the new administrator
            // id.
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile("2");
            Assert.True(SSCommon.IsLoadFileSystemData());
            Assert.Equal("Renamed", MainDataList.SystemData.SystemName);
            Assert.Equal("chief", MainDataList.SupervisionData.strAdminId);
        }
    }
}
