/*
 * Runs Parent's watch logic against shared program state (MainDataList, SupervisionFlg and the
 * SSCommon paths), which each test sets up and partly restores itself. The pure helpers are
 * checked with direct values. The two thread tests build terminal lists in a fresh temp folder and
 * start a watch. They then poll the finish counters in SupervisionFlg, because the workers run on
 * other threads and report only through those counters, the result lists and the record file. The
 * xUnit collection attribute keeps these tests from running in parallel with other classes in the
 * same collection, which touch the same statics.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>
    /// The main window's watch rules: settings for a watch, workers run at once, automatic timing,
    /// a line watch by hand through Parent.CheckLineThread against 127.0.0.x, and the end of a
    /// trouble watch whose station threw.
    /// </summary>
    [Collection("Program state")]
    public class ParentTests
    {
        [Fact]
        public void GetConfigDataForOverwatch_IsNullWhenMailIsOnAndTheSenderIsMissing()
        {
            // Mail sending is on but the manager address is empty, the case the first assertion
            // expects to yield null instead of watch settings.
            MainDataList.ConfigData = new ConfigurationData
            {
                MailSend = true, SMTPServerName = "127.0.0.1", SMTPServerPortNo = "25", SMTPManagerEmailAddr = "",
                blnSMTPLineNormal1 = true, SMTPTroubleTitleAbnormal = "trouble"
            };
            Assert.Null(Parent.GetConfigDataForOverwatch(true));

            // Once a sender is set the same config yields settings. The assertions expect
            // blnSMTPLineNormal1 to reach blnSMTPNormal1 only for a line watch (true); the trouble
            // watch (false) gets false there but still takes the trouble title.
            MainDataList.ConfigData.SMTPManagerEmailAddr = "tool@example.com";
            OverwatchThreadData line = Parent.GetConfigDataForOverwatch(true);
            OverwatchThreadData trouble = Parent.GetConfigDataForOverwatch(false);
            Assert.True(line.blnSMTPNormal1);
            Assert.False(trouble.blnSMTPNormal1);
            Assert.Equal("trouble", trouble.strSMTPTitleAbnormal);
        }

        /// <summary>
        /// Each row is terminals, setting, expected. The result is the smaller of the first two: 10
        /// terminals with a setting of 4 give 4, 3 terminals with 5 give 3, and a zero on either
        /// side gives 0.
        /// </summary>
        [Theory]
        [InlineData(3, 5, 3)]
        [InlineData(10, 4, 4)]
        [InlineData(0, 4, 0)]
        [InlineData(3, 0, 0)]
        public void AddedWatchThreadCount_IsTheSettingButNoMoreThanTheTerminals(int terms, int setting, int expected)
        {
            Assert.Equal(expected, Parent.AddedWatchThreadCount(terms, setting));
        }

        [Fact]
        public void GetAutomaticWatchTime_FixedTimeAndCycle()
        {
            // Arguments are mode, day of month, hour, minute, cycle minutes and last run; every
            // case starts from a last run at 10:00.
            DateTime last = new DateTime(2026, 12, 18, 10, 0, 0);
            // fixed time (1), every day (0): later today, else tomorrow
            Assert.Equal(new DateTime(2026, 12, 18, 10, 30, 0), Parent.GetAutomaticWatchTime(1, 0, 10, 30, 0, last));
            // 09:00 is already before the 10:00 last run, so the expected time moves to the next
            // day.
            Assert.Equal(new DateTime(2026, 12, 19, 9, 0, 0), Parent.GetAutomaticWatchTime(1, 0, 9, 0, 0, last));
            // fixed time on a day of the month
            Assert.Equal(new DateTime(2027, 1, 5, 8, 15, 0), Parent.GetAutomaticWatchTime(1, 5, 8, 15, 0, last));
            // cycle (2)
            Assert.Equal(last.AddMinutes(15), Parent.GetAutomaticWatchTime(2, 0, 0, 0, 15, last));
            // no cycle, or no automatic watch (0): never
            Assert.Equal(DateTime.MaxValue, Parent.GetAutomaticWatchTime(2, 0, 0, 0, 0, last));
            // Mode 0 expects the same MaxValue as a zero cycle even though an hour, minute and
            // cycle are given.
            Assert.Equal(DateTime.MaxValue, Parent.GetAutomaticWatchTime(0, 0, 10, 30, 15, last));
        }

        [Fact]
        public void CheckLineThread_ManualWatchPingsTheChosenTerminals()
        {
            // Each run gets its own temp folder, so record files written under g_ProgramDataPath
            // by the watch cannot mix with another run's files.
            string work = Path.Combine(Path.GetTempPath(), "parent_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            try
            {
                SSCommon.g_ProgramDataPath = work;
                SSCommon.g_LoadSystemDirectry = string.Empty;
                MainDataList.ConfigData = new ConfigurationData();
                MainDataList.SystemData.Transmission = "IPv4";
                // Two workers, one ping attempt and a one-second timeout keep the three-terminal
                // watch well inside the 20-second wait below.
                MainDataList.SupervisionReadOnly.iLineWatchThreadCount = 2;
                MainDataList.SupervisionReadOnly.iLineWatchPingRetryCount = 1;
                MainDataList.SupervisionReadOnly.iLineWatchPingTimeout = 1000;
                // Both lists are cleared so entries left by earlier tests in the collection do not
                // add terminals to the watch or to the finish count.
                MainDataList.TerminalList.Clear();
                MainDataList.ManualLineTerminalList.Clear();
                // two IPv4 terminals that answer, one set to IPv6 only (does not fit the IPv4 transmission)
                string[,] terms = { { "0001", "127.0.0.51", "1" }, { "0002", "127.0.0.52", "1" }, { "0003", "127.0.0.53", "2" } };
                for (int i = 0; i < 3; i++)
                {
                    TerminalDataList t = new TerminalDataList();
                    t.TerminalData["BI_NODE_NO"] = "N" + terms[i, 0];
                    t.TerminalData["BI_DEVICE_NAME"] = "Station " + terms[i, 0];
                    t.TerminalData["BI_LOCATION"] = "Room";
                    t.TerminalData["BI_DEVICE_TYPE"] = "1";
                    t.TerminalData["NE_IP_VERSION"] = terms[i, 2];
                    t.TerminalData["NE_IPV4_SRC_ADDR"] = terms[i, 1];
                    t.TerminalData["NE_IPV6_SRC_ADDR"] = "::1";
                    MainDataList.TerminalList.Add(terms[i, 0], t);
                    MainDataList.ManualLineTerminalList.Add(terms[i, 0], t);
                }
                SupervisionFlg.LineThreadType = false;   // by hand: the chosen terminals

                // The Parent is disposed only after the polling loop, which ends once all three
                // terminals have finished or 20 seconds have passed.
                using (Parent parent = new Parent())
                {
                    parent.CheckLineThread();
                    Stopwatch sw = Stopwatch.StartNew();
                    while (SupervisionFlg.LineWatchFinishCount < 3 && sw.ElapsedMilliseconds < 20000) Thread.Sleep(100);
                }

                Assert.Equal(3, SupervisionFlg.LineWatchFinishCount);
                // Only 0003 counts as abnormal: its IP version 2 does not fit the IPv4
                // transmission, so it is not a success and carries result type c.
                Assert.Equal(1, SupervisionFlg.LineAbnormalTermCount);
                Assert.True(MainDataList.LineAbnormalList["0001"].Success);
                Assert.True(MainDataList.LineAbnormalList["0002"].Success);
                Assert.False(MainDataList.LineAbnormalList["0003"].Success);
                Assert.Equal("c", MainDataList.LineAbnormalList["0003"].ResultType);
                // Each terminal writes one record line containing &&&A&&&, and the line for 0003
                // carries its node N0003, its IPv4 address and version 2.
                string[] records = File.ReadAllLines(SSCommon.CreateLineOverWatchRecordFileName(DateTime.Now));
                Assert.Equal(3, records.Count(l => l.Contains("&&&A&&&")));
                Assert.Contains(records, l => l.Contains("&&&N0003&&&") && l.Contains("&&&127.0.0.53&&&2&&&"));
            }
            finally
            {
                // Restoring the automatic line type in finally keeps later tests from running a
                // watch by hand even when an assertion above failed.
                SupervisionFlg.LineThreadType = true;
                Directory.Delete(work, true);
            }
        }

        [Fact]
        public void CheckTroubleThread_AStationThatThrowsLastStillEndsTheWatch()
        {
            string work = Path.Combine(Path.GetTempPath(), "parent_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            try
            {
                // The data path and the system folder both point at the temp folder, so paths
                // built from either land inside it.
                SSCommon.g_ProgramDataPath = SSCommon.g_LoadSystemDirectry = work;
                MainDataList.ConfigData = new ConfigurationData();
                MainDataList.SystemData.Transmission = "IPv4";
                MainDataList.SupervisionReadOnly.iTroubleWatchThreadCount = 1;
                TerminalDataList t = new TerminalDataList();
                t.TerminalData["BI_NODE_NO"] = t.TerminalData["BI_DEVICE_NAME"] = t.TerminalData["BI_LOCATION"] = "0009";
                // An unknown device type makes the single worker throw, and the test checks that
                // the watch still finishes.
                t.TerminalData["BI_DEVICE_TYPE"] = "no such type";
                t.TerminalData["NE_IP_VERSION"] = "1";
                t.TerminalData["NE_IPV4_SRC_ADDR"] = "127.0.0.51";
                MainDataList.TerminalList["0009"] = t;
                MainDataList.ManualTroubleTerminalList.Clear();
                MainDataList.ManualTroubleTerminalList["0009"] = t;
                SupervisionFlg.TroubleThreadType = false;
                // Wraps the native handle SSCommon.g_hTroubleMsgEndEvent without owning it
                // (false), so disposing this wrapper does not close the program's handle. Reset
                // clears any signal left from an earlier watch, so WaitOne below sees only this
                // run.
                EventWaitHandle end = new EventWaitHandle(false, EventResetMode.AutoReset) { SafeWaitHandle = new SafeWaitHandle(SSCommon.g_hTroubleMsgEndEvent, false) };
                end.Reset();

                using (Parent parent = new Parent())
                {
                    parent.CheckTroubleThread();
                    // the worker's error box (unknown device type) comes after its end handling
                    Form box = null;
                    // Tries up to 100 times, about ten seconds, to find an open MessageBoxForm,
                    // sleeping 100 ms after each try.
                    for (int i = 0; i < 100 && box == null; i++, Thread.Sleep(100))
                        box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // The box runs on another thread's message loop, so Close is sent through
                    // Invoke to that thread rather than called here.
                    box.Invoke(new Action(box.Close));
                }

                // WaitOne(0) checks the end event without blocking, so it must already be set by
                // the time Parent is disposed; the finish count must reach exactly one for the
                // single terminal.
                Assert.True(end.WaitOne(0));
                Assert.Equal(1, SupervisionFlg.TroubleWatchFinishCount);
            }
            finally
            {
                SupervisionFlg.TroubleThreadType = true;
                // Only the entry this test added is removed from the shared TerminalList.
                MainDataList.TerminalList.Remove("0009");
                Directory.Delete(work, true);
            }
        }
    }
}
