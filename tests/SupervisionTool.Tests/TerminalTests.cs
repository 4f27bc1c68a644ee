/*
 * Runs a Python terminal script as a TCP server on loopback addresses, with each address's
 * behaviour set in a JSON file. Against it, the tests check NetworkCommon's trouble-watch request
 * and reply handling, a trouble watch by hand through Parent, and SMTPCommon's recording list
 * fetch. The fixture starts the script once for the whole class and blocks until it prints ready.
 * Each test instance then resets the shared SupervisionReadOnly ports and timeouts and registers
 * terminal 941 again. Ask builds a request for node 941, sends it to one address, asserts the
 * return code and returns the reply fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using SupervisionTool.Transmissions;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>
    /// Starts stubs/terminal.py once for the TerminalTests: terminals at 127.0.0.41-45, 47, 48, SS/SV
    /// ports 10110/10111, GetRecordingList.cgi on 443 (the program's URL has no port).
    /// </summary>
    public class TerminalFixture : IDisposable
    {
        /// <summary>
        /// The ports the script listens on; the TerminalTests constructor gives the same ports to
        /// the program.
        /// </summary>
        public const int SsPort = 10110, SvPort = 10111;
        public readonly string Work = Path.Combine(Path.GetTempPath(), "terminal_" + Guid.NewGuid().ToString("N"));
        private readonly Process m_Stub;

        public TerminalFixture()
        {
            string recordings = Path.Combine(Work, "rec");
            Directory.CreateDirectory(recordings);
            // Two recordings with fixed write times; the recording list test expects these times
            // back in its entries.
            File.WriteAllText(Path.Combine(recordings, "case1.wav"), "1");
            File.SetLastWriteTime(Path.Combine(recordings, "case1.wav"), new DateTime(2026, 1, 2, 3, 4, 5));
            File.WriteAllText(Path.Combine(recordings, "case2.wav"), "2");
            File.SetLastWriteTime(Path.Combine(recordings, "case2.wav"), new DateTime(2026, 1, 3, 3, 4, 5));
            string config = Path.Combine(Work, "terminals.json");
            // Each key is a terminal address whose object sets how the script answers there.
            // Address 46 has no entry, and it is the address the no-terminal case uses.
            File.WriteAllText(config, "{\"terminals\": {" +
                "\"127.0.0.41\": {\"id\": \"admin\", \"pw\": \"pw41\", \"recordings\": \"" + recordings + "\"}," +
                "\"127.0.0.42\": {\"waiting\": [\"127.0.0.21\", \"127.0.0.22\"], \"texts\": [\"room 42\", \"\", \"\"], \"mount\": 4095, \"fault\": 8198}," +
                "\"127.0.0.43\": {\"result\": \"0001\"}," +
                "\"127.0.0.44\": {\"result\": \"0003\"}," +
                "\"127.0.0.45\": {\"sv_error\": true}," +
                "\"127.0.0.47\": {\"split\": 8, \"waiting\": [\"127.0.0.21\"], \"texts\": [\"room 47\", \"\", \"\"], \"mount\": 4095, \"fault\": 6}," +
                "\"127.0.0.48\": {\"no_reply\": true}}}");
            // The arguments are the config file and the two ports; stdout is redirected so the
            // ready line can be read.
            var start = new ProcessStartInfo("python3", "\"" + TestData.Stub("terminal.py") + "\" \"" + config + "\" " + SsPort + " " + SvPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            m_Stub = Process.Start(start);
            // Reads lines until the script prints ready, and throws if the script exits first, so
            // a failed start stops the fixture instead of looping.
            while (m_Stub.StandardOutput.ReadLine() != "ready") { if (m_Stub.HasExited) throw new InvalidOperationException("terminal.py did not start"); }
            // A background thread keeps draining stdout so the script does not block on a full
            // pipe; being a background thread, it does not keep the test host alive.
            new System.Threading.Thread(() => { while (m_Stub.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // Stops the script before deleting Work, the folder the script serves recordings from.
            m_Stub.Kill();
            m_Stub.WaitForExit();
            Directory.Delete(Work, true);
        }
    }

    /// <summary>
    /// NetworkCommon's trouble-watch exchange and SMTPCommon.CgiRecordingListget against stubs/terminal.py.
    /// </summary>
    [Collection("Program state")]
    public class TerminalTests : IClassFixture<TerminalFixture>
    {
        private readonly NetworkCommon m_Net = new NetworkCommon();
        private readonly TerminalFixture m_Fixture;

        /// <summary>
        /// xUnit makes a new instance for each test, so these shared statics and terminal 941 are
        /// set again before every test, undoing changes such as the wrong-password test's.
        /// </summary>
        public TerminalTests(TerminalFixture fixture)
        {
            m_Fixture = fixture;
            MainDataList.SystemData.Transmission = "IPv4";
            MainDataList.SupervisionReadOnly.iTCPPortNumber_SS = TerminalFixture.SsPort;
            MainDataList.SupervisionReadOnly.iTCPPortNumber_SV = TerminalFixture.SvPort;
            MainDataList.SupervisionReadOnly.iTcpConnectTimeout = 3000;
            MainDataList.SupervisionReadOnly.iTcpSendTimeout = 3000;
            MainDataList.SupervisionReadOnly.iTcpReceiveTimeout = 3000;
            MainDataList.SupervisionReadOnly.iVideoFileDownloadTimeout = 10000;
            SSCommon.g_isProcessCancel = false;
            Terminal("941", "127.0.0.41", "pw41");
        }

        /// <summary>
        /// Stores the terminal under node in TerminalList, replacing any earlier entry with that
        /// key, and returns it so callers can add fields.
        /// </summary>
        private static TerminalDataList Terminal(string node, string address, string password)
        {
            var term = new TerminalDataList();
            term.TerminalData["NE_IP_VERSION"] = "1";
            term.TerminalData["NE_IPV4_SRC_ADDR"] = address;
            term.TerminalData["BI_ADMIN_ID"] = "admin";
            term.TerminalData["BI_ADMIN_PASS"] = password;
            MainDataList.TerminalList[node] = term;
            return term;
        }

        private string[] Ask(string address, TransConst.MessageType type, int expected)
        {
            // Only WarningConfirm gets the warning request; any other type gets the breakdown
            // result request. Both are for node 941, whichever address is asked.
            byte[] request = type == TransConst.MessageType.WarningConfirm ? m_Net.CreateWarningConfMsg("941") : m_Net.CreateBreakdownConfirmResultMsg("941");
            string[] reply = { };
            // reply starts empty and is filled through ref, so a call that gets no reply leaves it
            // empty, as the no-terminal case expects.
            Assert.Equal(expected, m_Net.ConfirmTcpTroubleAbnormal(address, request, type, ref reply, 0));
            return reply;
        }

        [Fact]
        public void WarningConfirmGivesNoFaultRoomOrTheWaitingAddresses()
        {
            // With no fault the reply is 010E and 00; with waiting addresses it is 010E, their
            // count, and then each address.
            Assert.Equal(new[] { "010E", "00" }, Ask("127.0.0.41", TransConst.MessageType.WarningConfirm, 0));
            Assert.Equal(new[] { "010E", "2", "127.0.0.21", "127.0.0.22" }, Ask("127.0.0.42", TransConst.MessageType.WarningConfirm, 0));
        }

        [Fact]
        public void BreakdownConfirmResultGivesTextsAndPartBits()
        {
            Assert.Equal(new[] { "0118", "room 42", "", "", "4095", "8198" }, Ask("127.0.0.42", TransConst.MessageType.BreakdownConfirmResult, 0));
        }

        [Fact]
        public void ResultCodesGiveOneCode()
        {
            Assert.Equal(new[] { "0001" }, Ask("127.0.0.43", TransConst.MessageType.WarningConfirm, 0));
            // The assertions expect the script's result 0001 to come back unchanged and its result
            // 0003 to come back as the single code 0002.
            Assert.Equal(new[] { "0002" }, Ask("127.0.0.44", TransConst.MessageType.BreakdownConfirmResult, 0));
        }

        [Fact]
        public void SvErrorOrNoTerminalFails()
        {
            // An SV error gives -1 with the fields 0000 and OUT; with nothing listening, the call
            // gives -1 and no fields.
            Assert.Equal(new[] { "0000", "OUT" }, Ask("127.0.0.45", TransConst.MessageType.BreakdownConfirmResult, -1));
            Assert.Empty(Ask("127.0.0.46", TransConst.MessageType.WarningConfirm, -1));
        }

        [Fact]
        public void ClosedWithoutReplyGivesNoFields()
        {
            // A connection closed without any reply still returns 0, but with no fields.
            Assert.Empty(Ask("127.0.0.48", TransConst.MessageType.WarningConfirm, 0));
        }

        [Fact]
        public void ReplyInTwoSegmentsIsReadWhole()
        {
            // Address 47 is configured with split 8, and the expected fields show that both kinds
            // of reply are read whole.
            Assert.Equal(new[] { "010E", "1", "127.0.0.21" }, Ask("127.0.0.47", TransConst.MessageType.WarningConfirm, 0));
            Assert.Equal(new[] { "0118", "room 47", "", "", "4095", "6" }, Ask("127.0.0.47", TransConst.MessageType.BreakdownConfirmResult, 0));
        }

        [Fact]
        public void TroubleWatchByHandGivesEachVerdict()
        {
            SSCommon.g_ProgramDataPath = SSCommon.g_LoadSystemDirectry = m_Fixture.Work;
            MainDataList.ConfigData = new ConfigurationData();
            // Two workers share the five terminals, with two connect tries for each terminal.
            MainDataList.SupervisionReadOnly.iTroubleWatchThreadCount = 2;
            MainDataList.SupervisionReadOnly.iTcpConnectRetryCount = 2;
            MainDataList.DeviceTypes["1"] = new DeviceTypeData { TypeName = "IX-MV", ProductCode = "0" };
            MainDataList.DeviceTypes["2"] = new DeviceTypeData { TypeName = "IX-MV7", ProductCode = "1" };
            MainDataList.ManualTroubleTerminalList.Clear();
            // node, address, device type (1: master, code 0 / 2: digital, code 1)
            string[,] terms = { { "941", "41", "1" }, { "942", "42", "2" }, { "943", "43", "1" }, { "945", "45", "2" }, { "946", "46", "2" } };
            for (int i = 0; i < terms.GetLength(0); i++)
            {
                // All five use pw41. Nodes 945 and 946 go to the SV-error address and to the
                // address with no terminal.
                TerminalDataList t = Terminal(terms[i, 0], "127.0.0." + terms[i, 1], "pw41");
                t.TerminalData["BI_NODE_NO"] = terms[i, 0];
                t.TerminalData["BI_DEVICE_NAME"] = t.TerminalData["BI_LOCATION"] = "Station " + terms[i, 0];
                t.TerminalData["BI_DEVICE_TYPE"] = terms[i, 2];
                MainDataList.ManualTroubleTerminalList[terms[i, 0]] = t;
            }
            SupervisionFlg.TroubleThreadType = false;

            using (Parent parent = new Parent())
            {
                parent.CheckTroubleThread();
                // Polls for up to 200 times 100 ms, about twenty seconds, until all five terminals
                // have counted as finished; the Parent is disposed only after that.
                for (int i = 0; i < 200 && SupervisionFlg.TroubleWatchFinishCount < 5; i++) System.Threading.Thread.Sleep(100);
            }
            SupervisionFlg.TroubleThreadType = true;

            var result = MainDataList.TroubleAbnormalList;
            Assert.True(result["941"].Success);
            // mounted 0x0FFF, faulty 0x2006: program and call 1 faulty, IN5/IN6 not mounted
            Assert.Equal(new[] { "a", "2", "1", "2", "3", "3" }, new[] { result["942"].ResultType, result["942"].ProgramTrouble,
                result["942"].SpeakerMicTrouble, result["942"].CallButton1Trouble, result["942"].OptionIn5Trouble, result["942"].OptionIn6Trouble });
            // 943 gets b from its 0001 result code, and both the SV error and the missing terminal
            // end as c.
            Assert.Equal("b", result["943"].ResultType);
            Assert.Equal("c", result["945"].ResultType);
            Assert.Equal("c", result["946"].ResultType);
            // The record line for 942 ends with its address, device type 2, the mount and fault
            // values, and result a.
            string[] records = File.ReadAllLines(SSCommon.CreateTroubleOverWatchRecordFileName(DateTime.Now));
            Assert.Contains(records, l => l.EndsWith("&&&127.0.0.42&&&2&&&4095&&&8198&&&a"));
        }

        [Fact]
        public void RecordingListIsFilledFromTheTerminalsFolder()
        {
            // The fetch takes its terminal from g_VideoDownloadSelectTerNum, here 941, whose
            // script entry serves the rec folder.
            SSCommon.g_VideoDownloadSelectTerNum = "941";

            Assert.True(SMTPCommon.CgiRecordingListget());

            // Each entry joins with &&& a running number, a 1 that is the same in both entries,
            // the date and time from the file's write time, and the file name.
            Assert.Equal(new[] { "1&&&1&&&2026/01/02&&&03:04:05&&&case1.wav", "2&&&1&&&2026/01/03&&&03:04:05&&&case2.wav" },
                MainDataList.TerminalList["941"].RecordingList);
        }

        [Fact]
        public void WrongPasswordGivesReturn21AndItsMessage()
        {
            SSCommon.g_VideoDownloadSelectTerNum = "941";
            TerminalDataList term = Terminal("941", "127.0.0.41", "wrong");
            // A prior entry lets the test check that a failed fetch leaves the list as it was.
            term.RecordingList.Add("kept");
            // The two message parts are set so that the log line can be matched exactly as their
            // concatenation after Error::.
            MessageCommon.MsgListDownloadErr = "List error: ";
            MessageCommon.MsgListDownloadErr2 = "ID or password wrong";
            MainDataList.SupervisionReadOnly.bWriteLog = true;
            SSCommon.g_ProgramDataPath = m_Fixture.Work;
            bool result = true;
            // The fetch runs on a background thread because its error box blocks the call; this
            // thread finds and closes the box.
            var call = new System.Threading.Thread(() => result = SMTPCommon.CgiRecordingListget()) { IsBackground = true };
            call.Start();

            // The error message box blocks the call until it is closed.
            Form box = null;
            for (int i = 0; i < 100 && box == null; i++, System.Threading.Thread.Sleep(100))
                box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            Assert.NotNull(box);
            box.Invoke(new Action(box.Close));
            // Join with a ten-second limit fails the test instead of hanging if closing the box
            // does not release the call.
            Assert.True(call.Join(10000));

            Assert.False(result);
            Assert.Equal(new[] { "kept" }, term.RecordingList);
            // Logging is switched off before the log files are read, and every .log under Work is
            // searched for the joined message.
            MainDataList.SupervisionReadOnly.bWriteLog = false;
            Assert.Contains(Directory.GetFiles(m_Fixture.Work, "*.log", SearchOption.AllDirectories),
                f => File.ReadAllText(f).Contains("Error::List error: ID or password wrong"));
        }
    }
}
