using System;
using System.Diagnostics;
using System.IO;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Transmissions;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>
    /// Starts stubs/terminal.py once for the TerminalTests: terminals at 127.0.0.41-45, SS/SV ports
    /// 10110/10111, GetRecordingList.cgi on 443 (the program's URL has no port).
    /// </summary>
    public class TerminalFixture : IDisposable
    {
        public const int SsPort = 10110, SvPort = 10111;
        public readonly string Work = Path.Combine(Path.GetTempPath(), "terminal_" + Guid.NewGuid().ToString("N"));
        private readonly Process m_Stub;

        public TerminalFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "terminal.py"))) dir = Path.GetDirectoryName(dir);
            string recordings = Path.Combine(Work, "rec");
            Directory.CreateDirectory(recordings);
            File.WriteAllText(Path.Combine(recordings, "case1.wav"), "1");
            File.SetLastWriteTime(Path.Combine(recordings, "case1.wav"), new DateTime(2026, 1, 2, 3, 4, 5));
            File.WriteAllText(Path.Combine(recordings, "case2.wav"), "2");
            File.SetLastWriteTime(Path.Combine(recordings, "case2.wav"), new DateTime(2026, 1, 3, 3, 4, 5));
            string config = Path.Combine(Work, "terminals.json");
            File.WriteAllText(config, "{\"terminals\": {" +
                "\"127.0.0.41\": {\"id\": \"admin\", \"pw\": \"pw41\", \"trouble_id\": \"sv\", \"trouble_pw\": \"svpw\", \"recordings\": \"" + recordings + "\"}," +
                "\"127.0.0.42\": {\"waiting\": [\"127.0.0.21\", \"127.0.0.22\"], \"texts\": [\"room 42\", \"\", \"\"], \"mount\": 16383, \"fault\": 6}," +
                "\"127.0.0.43\": {\"result\": \"0001\"}," +
                "\"127.0.0.44\": {\"result\": \"0003\"}," +
                "\"127.0.0.45\": {\"sv_error\": true}}}");
            var start = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "terminal.py") + "\" \"" + config + "\" " + SsPort + " " + SvPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            m_Stub = Process.Start(start);
            while (m_Stub.StandardOutput.ReadLine() != "ready") { if (m_Stub.HasExited) throw new InvalidOperationException("terminal.py did not start"); }
            m_Stub.BeginOutputReadLine();
        }

        public void Dispose()
        {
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

        public TerminalTests(TerminalFixture fixture)
        {
            MainDataList.SystemData.Transmission = "IPv4";
            MainDataList.SupervisionReadOnly.iTCPPortNumber_SS = TerminalFixture.SsPort;
            MainDataList.SupervisionReadOnly.iTCPPortNumber_SV = TerminalFixture.SvPort;
            MainDataList.SupervisionReadOnly.iTcpConnectTimeout = 3000;
            MainDataList.SupervisionReadOnly.iTcpSendTimeout = 3000;
            MainDataList.SupervisionReadOnly.iTcpReceiveTimeout = 3000;
            MainDataList.SupervisionReadOnly.iVideoFileDownloadTimeout = 10000;
            MainDataList.SupervisionReadOnly.strTroubleID = "sv";
            MainDataList.SupervisionReadOnly.strTroublePass = "svpw";
            SSCommon.g_isProcessCancel = false;
            Terminal("941", "127.0.0.41", "pw41");
        }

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
            byte[] request = type == TransConst.MessageType.WarningConfirm ? m_Net.CreateWarningConfMsg("941") : m_Net.CreateBreakdownConfirmResultMsg("941");
            string[] reply = { };
            Assert.Equal(expected, m_Net.ConfirmTcpTroubleAbnormal(address, request, type, ref reply, 0));
            return reply;
        }

        [Fact]
        public void WarningConfirmGivesNoFaultRoomOrTheWaitingAddresses()
        {
            Assert.Equal(new[] { "010E", "00" }, Ask("127.0.0.41", TransConst.MessageType.WarningConfirm, 0));
            Assert.Equal(new[] { "010E", "2", "127.0.0.21", "127.0.0.22" }, Ask("127.0.0.42", TransConst.MessageType.WarningConfirm, 0));
        }

        [Fact]
        public void BreakdownConfirmResultGivesTextsAndPartBits()
        {
            Assert.Equal(new[] { "0118", "room 42", "", "", "16383", "6" }, Ask("127.0.0.42", TransConst.MessageType.BreakdownConfirmResult, 0));
        }

        [Fact]
        public void ResultCodesGiveOneCode()
        {
            Assert.Equal(new[] { "0001" }, Ask("127.0.0.43", TransConst.MessageType.WarningConfirm, 0));
            Assert.Equal(new[] { "0002" }, Ask("127.0.0.44", TransConst.MessageType.BreakdownConfirmResult, 0));
            MainDataList.SupervisionReadOnly.strTroublePass = "wrong";
            Assert.Equal(new[] { "0002" }, Ask("127.0.0.41", TransConst.MessageType.BreakdownConfirmResult, 0));
        }

        [Fact]
        public void SvErrorOrNoTerminalFails()
        {
            Assert.Equal(new[] { "0000", "OUT" }, Ask("127.0.0.45", TransConst.MessageType.BreakdownConfirmResult, -1));
            Assert.Empty(Ask("127.0.0.46", TransConst.MessageType.WarningConfirm, -1));
        }

        [Fact]
        public void RecordingListIsFilledFromTheTerminalsFolder()
        {
            SSCommon.g_VideoDownloadSelectTerNum = "941";

            Assert.True(SMTPCommon.CgiRecordingListget());

            Assert.Equal(new[] { "1&&&1&&&2026/01/02&&&03:04:05&&&case1.wav", "2&&&1&&&2026/01/03&&&03:04:05&&&case2.wav" },
                MainDataList.TerminalList["941"].RecordingList);
        }
    }
}
