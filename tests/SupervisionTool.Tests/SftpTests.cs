/*
 * Downloads gzip logs over SFTP with FTPCommon.DownloadLogFileFTP from a local server whose root
 * sits under the repository's run/sftp folder. A test puts a remote file in place simply by
 * writing into that folder. The constructor points the system and application paths at a fresh
 * work folder and registers two device types, whose type names decide which remote folder holds
 * the log. Dispose restores the paths and removes the served files. Each test checks the unpacked
 * log under Log_OfUser/901 and that no .gz copy is left there.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Transmissions;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>
    /// FTPCommon.DownloadLogFileFTP against stubs/sftp_server.sh, which .ci/run starts
    /// (127.0.0.21:22, user sftplog / sftp-pass, chroot run/sftp/root).
    /// </summary>
    [Collection("Program state")]
    public class SftpTests : IDisposable
    {
        private const string Host = "127.0.0.21";
        private readonly string m_Run;
        private readonly string m_Work = Path.Combine(Path.GetTempPath(), "sftp_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A unique log name per instance keeps different tests' files apart in the shared server
        /// folder.
        /// </summary>
        private readonly string m_Name = "check_" + Guid.NewGuid().ToString("N") + ".log";
        /// <summary>
        /// Field initializers run before the constructor body replaces these paths, so the original
        /// values are captured for Dispose.
        /// </summary>
        private readonly string m_OldSystem = SSCommon.g_LoadSystemDirectry, m_OldApp = SSCommon.g_ApplicationPath;

        public SftpTests()
        {
            m_Run = Path.Combine(TestData.RepoPath, "run", "sftp");
            Directory.CreateDirectory(m_Work);
            SSCommon.g_LoadSystemDirectry = m_Work;
            SSCommon.g_ApplicationPath = m_Work;
            MainDataList.DeviceTypes["SFTP1"] = new DeviceTypeData { TypeName = "IX-MV7" };
            MainDataList.DeviceTypes["SFTP2"] = new DeviceTypeData { TypeName = "IX-DA" };
        }

        public void Dispose()
        {
            SSCommon.g_LoadSystemDirectry = m_OldSystem;
            SSCommon.g_ApplicationPath = m_OldApp;
            // Deletes the served copy from both remote folders; File.Delete does nothing for an
            // absent file, so the folder a test did not use causes no error.
            foreach (string sub in new[] { "var/log/device_check", "home/root/valbeto" })
                File.Delete(Path.Combine(m_Run, "root", sub, m_Name + ".gz"));
            Directory.Delete(m_Work, true);
        }

        /// <summary>
        /// The download method takes the user name and password Base64-encoded, so the tests encode
        /// them with this helper.
        /// </summary>
        private static string B64(string s) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(s)); }

        /// <summary>Puts a gzip log into the served folder and names a terminal of that device type.</summary>
        private string Serve(string remoteDir, string deviceType, string text)
        {
            // The text is gzip-compressed into the served folder under the log name plus .gz, the
            // name the tests ask to download.
            using (var gz = new GZipStream(File.Create(Path.Combine(m_Run, "root", remoteDir, m_Name + ".gz")), CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                gz.Write(bytes, 0, bytes.Length);
            }
            var term = new TerminalDataList();
            term.TerminalData["BI_DEVICE_TYPE"] = deviceType;
            // Terminal 901 gets the device type that picks the remote folder; the returned path is
            // the local folder the log is unpacked into.
            MainDataList.TerminalList["901"] = term;
            return Path.Combine(m_Work, "Log_OfUser", "901");
        }

        [Fact]
        public void PasswordLoginDownloadsAndUnpacksTheLog()
        {
            string folder = Serve("home/root/valbeto", "SFTP2", "valbeto log");

            Assert.True(new FTPCommon().DownloadLogFileFTP(m_Name + ".gz", "901", B64("sftplog"), B64("sftp-pass"), Host));

            Assert.Equal("valbeto log", File.ReadAllText(Path.Combine(folder, m_Name)));
            Assert.False(File.Exists(Path.Combine(folder, m_Name + ".gz")));
        }

        [Fact]
        public void KeyLoginWithEmptyPasswordReadsTheIxMv7Folder()
        {
            string folder = Serve("var/log/device_check", "SFTP1", "device check log");
            // The key file goes into the work folder, which is also the application path, and the
            // password is empty, so the login has to go by key.
            File.Copy(Path.Combine(m_Run, "id_rsa"), Path.Combine(m_Work, "id_rsa"));

            Assert.True(new FTPCommon().DownloadLogFileFTP(m_Name + ".gz", "901", B64("sftplog"), B64(""), Host));

            Assert.Equal("device check log", File.ReadAllText(Path.Combine(folder, m_Name)));
        }

        [Fact]
        public void WrongPasswordOrMissingFileGivesFalse()
        {
            string folder = Serve("home/root/valbeto", "SFTP2", "valbeto log");
            var ftp = new FTPCommon();

            Assert.False(ftp.DownloadLogFileFTP(m_Name + ".gz", "901", B64("sftplog"), B64("wrong"), Host));
            Assert.False(ftp.DownloadLogFileFTP("missing.log.gz", "901", B64("sftplog"), B64("sftp-pass"), Host));

            // Neither failure may leave a .gz file in the local folder.
            Assert.Empty(Directory.GetFiles(folder, "*.gz"));
        }

        [Fact]
        public void FailedDownloadKeepsTheEarlierLog()
        {
            string folder = Serve("home/root/valbeto", "SFTP2", "valbeto log");
            var ftp = new FTPCommon();
            Assert.True(ftp.DownloadLogFileFTP(m_Name + ".gz", "901", B64("sftplog"), B64("sftp-pass"), Host));
            // the terminal no longer has the log: the download fails after the local archive was opened
            File.Delete(Path.Combine(m_Run, "root", "home/root/valbeto", m_Name + ".gz"));

            // This download fails after the first one has already written the log, and the earlier
            // unpacked file must stay unchanged.
            Assert.False(ftp.DownloadLogFileFTP(m_Name + ".gz", "901", B64("sftplog"), B64("sftp-pass"), Host));

            Assert.Equal("valbeto log", File.ReadAllText(Path.Combine(folder, m_Name)));
            Assert.Empty(Directory.GetFiles(folder, "*.gz"));
        }
    }
}
