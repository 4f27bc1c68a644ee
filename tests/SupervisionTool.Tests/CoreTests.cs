/*
 * Tests the static routines of SSCommon against a new data folder in the temp directory for each
 * test. NewDataFolder points SSCommon.g_ApplicationPath at the test binaries, which hold the
 * shipped configuration, and SSCommon.g_ProgramDataPath at a unique folder written with
 * backslashes, which SSCommon.LocalPath turns into a local path before the disk is touched. It
 * also replaces the global supervision data with new objects. Loading follows the program's order:
 * the tool settings file, which returns the system folder, then the read-only file and the
 * configuration file, then the system data. The class joins the "Program state" collection,
 * because every test here changes shared static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>SSCommon: settings files, system data, history clean-up, log switches, parsing rules.</summary>
    [Collection("Program state")]
    public class CoreTests
    {

        /// <summary>A fresh data folder (as Program makes it) with the sample system copied in.</summary>
        private static string NewDataFolder()
        {
            // The N format gives 32 hex digits with no hyphens, so each call makes a folder no
            // other test uses.
            string root = Path.Combine(Path.GetTempPath(), "core_" + Guid.NewGuid().ToString("N"));
            SSCommon.g_ApplicationPath = TestData.BinPath;
            // The path is kept in the program's backslash form; LocalPath converts it wherever a
            // test reads the disk directly, as in CopySampleSystem and WriteLog_HonoursSwitches.
            SSCommon.g_ProgramDataPath = root + "\\Valbeto\\CalreRix";
            // Empty stands for no system loaded, the state before the settings file is read.
            SSCommon.g_LoadSystemDirectry = string.Empty;
            MainDataList.SupervisionData = new SupervisionToolData();
            MainDataList.SupervisionReadOnly = new SupervisionReadOnly();
            // Logging is switched on so the log-switch test starts with writing enabled.
            MainDataList.SupervisionReadOnly.bWriteLog = true;
            SSCommon.NormalCreateFolder(SSCommon.g_ProgramDataPath + "\\SystemData");
            return root;
        }

        private static void CopySampleSystem()
        {
            // The sample system becomes the only folder under SystemData, where the settings load
            // looks for it.
            TestData.CopySampleSystem(SSCommon.LocalPath(SSCommon.g_ProgramDataPath + "\\SystemData\\SampleSystem"));
        }

        [Fact]
        public void Start_LoadsSettingsAndSampleSystem()
        {
            NewDataFolder();
            CopySampleSystem();

            Assert.True(SSCommon.IsExistsConfigFiles());
            // The returned folder is stored in g_LoadSystemDirectry before the loads that follow;
            // the configuration file lives in that folder, as the read-back test shows.
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile("2");
            SSCommon.LoadSupervisionReadOnlyFile();
            SSCommon.LoadConfigurationDataFile();

            Assert.Equal(SSCommon.g_ProgramDataPath + "\\SystemData\\SampleSystem", SSCommon.g_LoadSystemDirectry);
            Assert.Equal("2", LanguageCommon.m_DisplayLanguage);
            Assert.Equal(10100, MainDataList.SupervisionReadOnly.iTCPPortNumber_SS);
            Assert.Equal("2525", MainDataList.ConfigData.SMTPServerPortNo);
            Assert.True(SSCommon.IsLoadFileSystemData());
            Assert.Equal("SampleSystem", MainDataList.SystemData.SystemName);
            Assert.Equal("127.0.0.12", MainDataList.TerminalList["0002"].TerminalData["NE_IPV4_SRC_ADDR"]);
            Assert.True(SSCommon.IsExistsAddressFiles());
        }

        [Fact]
        public void IsExistsConfigFiles_MissingConfigFolder_False()
        {
            NewDataFolder();
            // An application path that does not exist leaves no configuration folder, so the check
            // must fail even though the data folder is in place.
            SSCommon.g_ApplicationPath = Path.GetTempPath() + Guid.NewGuid().ToString("N");

            Assert.False(SSCommon.IsExistsConfigFiles());
        }

        [Fact]
        public void Settings_WrittenThenReadBack()
        {
            NewDataFolder();
            CopySampleSystem();
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile("2");
            SSCommon.LoadConfigurationDataFile();

            MainDataList.SupervisionData.strAdminId = "operator";
            MainDataList.SupervisionData.strLanguage = "3";
            MainDataList.ConfigData.LineWatchType = (int)SSCommon.WatchType.CycleWatch;
            // A title spanning two lines checks how line breaks survive a write and a read.
            MainDataList.ConfigData.SMTPLineTitleNormal = "first" + Environment.NewLine + "second";
            MainDataList.ConfigData.blnSMTPTroubleAbnormal2 = true;
            MainDataList.SystemData.Transmission = "IPv6";
            // Each write returns DialogResult.OK when it succeeds; the three calls cover the
            // settings, configuration and system files.
            Assert.Equal(DialogResult.OK, SSCommon.WriteSupervisionToolSettingFile());
            Assert.Equal(DialogResult.OK, SSCommon.WriteConfigurationDataFile());
            Assert.Equal(DialogResult.OK, SSCommon.WriteSystemDataFile(SSCommon.g_LoadSystemDirectry));

            // The objects are replaced so that every value read back below can only have come from
            // the files.
            MainDataList.SupervisionData = new SupervisionToolData();
            MainDataList.ConfigData = new ConfigurationData();
            MainDataList.SystemData = new SystemSettingData();
            string folder = SSCommon.LoadSupervisionToolSettingFile("2");
            SSCommon.LoadConfigurationDataFile();
            SSCommon.IsLoadFileSystemData();

            Assert.Equal(SSCommon.g_LoadSystemDirectry, folder);
            Assert.Equal("operator", MainDataList.SupervisionData.strAdminId);
            Assert.Equal("3", MainDataList.SupervisionData.strLanguage);
            // CycleWatch is written through its enum and read back as the number 2.
            Assert.Equal(2, MainDataList.ConfigData.LineWatchType);
            Assert.Equal("first" + Environment.NewLine + "second", MainDataList.ConfigData.SMTPLineTitleNormal);
            Assert.True(MainDataList.ConfigData.blnSMTPTroubleAbnormal2);
            Assert.False(MainDataList.ConfigData.blnSMTPTroubleAbnormal3);
            Assert.Equal("IPv6", MainDataList.SystemData.Transmission);
            // The file does not hold the raw line break before second, yet the title reads back
            // with it, so the break is stored in another form and restored on load.
            Assert.DoesNotContain(Environment.NewLine + "second", File.ReadAllText(SSCommon.LocalPath(folder + "\\ConfigurationData.txt")));
        }

        [Fact]
        public void LoadSupervisionToolSettingFile_NoSystemFolder_EmptyAndNoAddressFiles()
        {
            NewDataFolder();

            // With no system folder present, the settings load returns an empty folder, the system
            // data load still reports success, and no terminal address files are listed.
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile("1");

            Assert.Equal(string.Empty, SSCommon.g_LoadSystemDirectry);
            Assert.True(SSCommon.IsLoadFileSystemData());
            Assert.Empty(MainDataList.TerminalFileList);
        }

        [Fact]
        public void DeteleHistoryFile_RemovesOlderRecordsKeepsNewer()
        {
            NewDataFolder();
            // The limit has a time of 10:00, so a record from earlier on that same day shows
            // whether age is judged by the day or by the time.
            DateTime limit = new DateTime(2026, 3, 15, 10, 0, 0);
            string oldLine = SSCommon.CreateLineOverWatchRecordFileName(limit.AddDays(-1));
            string oldTrouble = SSCommon.CreateTroubleOverWatchRecordFileName(limit.AddMonths(-2));
            // limit.Date is midnight of the limit's day, ten hours before the limit; it is kept,
            // so only records from earlier days are removed.
            string sameDay = SSCommon.CreateLineOverWatchRecordFileName(limit.Date);
            string newer = SSCommon.CreateTroubleOverWatchRecordFileName(limit.AddDays(1));
            foreach (string file in new[] { oldLine, oldTrouble, sameDay, newer })
            {
                // The Create...FileName routines return full paths, so their results are written
                // to directly.
                File.WriteAllText(file, "record");
            }

            SSCommon.DeteleHistoryFile(limit);

            Assert.False(File.Exists(oldLine));
            Assert.False(File.Exists(oldTrouble));
            Assert.True(File.Exists(sameDay));
            Assert.True(File.Exists(newer));
        }

        [Fact]
        public void WriteLog_HonoursSwitches()
        {
            NewDataFolder();
            SupervisionReadOnly ro = MainDataList.SupervisionReadOnly;
            // The text before :: selects the switch: Debug messages follow bDebugWriteLog,
            // Response messages follow bResponseWriteLog, and Error messages are written here.
            ro.bDebugWriteLog = false;
            ro.bResponseWriteLog = true;

            SSCommon.WriteLog("Debug::hidden");
            SSCommon.WriteLog("Response::shown");
            SSCommon.WriteLog("Error::shown too");
            // With bWriteLog off, even an Error message is dropped.
            ro.bWriteLog = false;
            SSCommon.WriteLog("Error::hidden too");

            // Reads the first file in the Log folder that WriteLog created under the data folder.
            string log = File.ReadAllText(Directory.GetFiles(SSCommon.LocalPath(SSCommon.g_ProgramDataPath + "\\Log"))[0]);
            Assert.Contains("Response::shown", log);
            Assert.Contains("Error::shown too", log);
            Assert.DoesNotContain("hidden", log);
        }

        [Fact]
        public void SetEvent_WakesWaiter()
        {
            using (EventWaitHandle waiter = new EventWaitHandle(false, EventResetMode.AutoReset))
            {
                // ownsHandle false lets the wrapper wait on SSCommon's native event without
                // closing it when the wrapper is disposed.
                waiter.SafeWaitHandle = new SafeWaitHandle(SSCommon.g_hLineMsgEndEvent, false);

                Assert.True(SSCommon.SetEvent(SSCommon.g_hLineMsgEndEvent));
                // Waits up to 2000 ms for the event that SetEvent signalled.
                Assert.True(waiter.WaitOne(2000));
            }
            // A zero handle is refused with false.
            Assert.False(SSCommon.SetEvent(IntPtr.Zero));
        }

        [Fact]
        public void ParsingRules_EdgeCases()
        {
            // The leading :: stands for six zero groups, followed by FF and 0, which makes eight
            // groups.
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0xFF, 0 }, SSCommon.TryParseHexaIPv6("::FF:0"));
            // Hex is read without regard to case (db8 becomes 0xDB8), and the :: in the middle
            // fills the four missing groups with zeros.
            Assert.Equal(new[] { 0x2001, 0xDB8, 0, 0, 0, 0, 0, 1 }, SSCommon.TryParseHexaIPv6("2001:db8::1"));
            // Input that does not parse gives 0, or an empty string, instead of an exception.
            Assert.Equal(0, SSCommon.TryParseInt32("12a"));
            Assert.Equal(0, SSCommon.TryParseIntHexa("XYZ"));
            Assert.Equal(string.Empty, SSCommon.TryParseString(null));
            Assert.Equal(string.Empty, SSCommon.Base64Decode("not base64!"));
            Assert.Equal("pässwörd", SSCommon.Base64Decode(SSCommon.Base64Encode("pässwörd")));

            List<string> octets;
            // Three parts are not an IPv4 address, so the split reports false.
            Assert.False(SSCommon.IsSubStringIPv4("10.0.0", out octets));
            SSCommon.IsSubStringIPv4("10.0.0.256", out octets);
            Assert.False(SSCommon.CheckArrayOctetData(octets));
            Assert.False(SSCommon.IsTryParseIPv4("10.0.1"));
            Assert.True(SSCommon.IsTryParseIPv4("127.0.0.11"));
            // Index 4 is past the four octets, so the lookup gives an empty string.
            Assert.Equal(string.Empty, SSCommon.GetArrayItem(octets, 4));
        }
    }
}
