/*
 * Tests mail sending through SMTPCommon and through the Environment settings screen's test mail
 * button, against a Python SMTP stub. SmtpFixture runs once per test class and starts three stub
 * servers, one per crypt method "1" to "3". It also reserves a free loopback port at index 0 with
 * no server, for connection failures. Each server saves received mails as .eml files under
 * Folder(crypt), which the tests poll through Received. xUnit builds a new MailTests for each
 * test, so its constructor resets English captions, timeouts and the popup error text and empties
 * the mail folders first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using SupervisionTool.Transmissions;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>
    /// Starts stubs/smtp_server.py three times (plain, implicit TLS, STARTTLS) on free ports.
    /// SMTPCommon checks the server certificate strictly, so the TLS servers put their self-signed
    /// certificate into Mono's user trust folder while they run (--trust-dir).
    /// </summary>
    public class SmtpFixture : IDisposable
    {
        public const string User = "alert", Password = "alert-pass";
        /// <summary>
        /// A unique temporary folder per fixture keeps parallel or leftover runs apart.
        /// </summary>
        public readonly string Work = Path.Combine(Path.GetTempPath(), "smtp_" + Guid.NewGuid().ToString("N"));
        public readonly int[] Ports = new int[4];       // by crypt method "1".."3"; [0] has no server
        private readonly Process[] m_Servers = new Process[4];

        public SmtpFixture()
        {
            // Mono's per-user trusted certificate folder under the application data folder; the
            // TLS stubs place their certificate there.
            string trust = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust");
            string[] modes = { null, "plain", "tls", "starttls" };
            for (int i = 0; i < 4; i++)
            {
                // Binding port 0 lets the OS choose a free port; the listener is stopped right
                // away so the stub can bind it, or for index 0 so that nothing listens there.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Ports[i] = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                // Index 0 only reserves a port.
                if (modes[i] == null) continue;
                m_Servers[i] = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                    "\"" + TestData.Stub("smtp_server.py") + "\" --port " + Ports[i] + " --mode " + modes[i] +
                    " --user " + User + " --password " + Password + " --folder \"" + Folder(i.ToString()) + "\" --trust-dir \"" + trust + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
                StreamReader output = m_Servers[i].StandardOutput;
                string line;
                // Reads the stub's output until it reports "listening", so no test connects before
                // the server is ready; null means the output closed before that line.
                while ((line = output.ReadLine()) != null && !line.StartsWith("listening")) { }
                if (line == null)
                {
                    // Stops the servers already started and removes the work folder before failing
                    // the fixture.
                    Dispose();
                    throw new InvalidOperationException("smtp_server.py did not start");
                }
                // Keeps draining the stub's output so a full pipe cannot stall it; as a background
                // thread it does not keep the test process alive.
                new Thread(() => { while (output.ReadLine() != null) { } }) { IsBackground = true }.Start();
            }
        }

        public string Folder(string crypt)
        {
            return Path.Combine(Work, crypt);
        }

        public void Dispose()
        {
            // SIGTERM: the server takes its certificate out of the trust folder as it stops
            foreach (Process server in m_Servers.Where(p => p != null && !p.HasExited))
            {
                // Sent through the kill command so the stub gets SIGTERM rather than a hard kill;
                // the wait lets its cleanup finish before the folder is deleted.
                Process.Start("kill", "-TERM " + server.Id).WaitForExit();
                server.WaitForExit();
            }
            if (Directory.Exists(Work)) Directory.Delete(Work, true);
        }
    }

    /// <summary>Mail sending (SMTPCommon, Environment settings' test mail) against stubs/smtp_server.py.</summary>
    [Collection("Program state")]
    public class MailTests : IClassFixture<SmtpFixture>
    {
        private readonly SmtpFixture m_Smtp;

        public MailTests(SmtpFixture fixture)
        {
            m_Smtp = fixture;
            LanguageCommon.m_DisplayLanguage = "2";
            LanguageCommon.ChangeLanguage(null);
            MainDataList.SupervisionData.strLanguage = "2";
            MainDataList.SystemData.SystemName = "MailSystem";
            // 5000 ms timeouts bound how long a failing send can hang a test.
            MainDataList.SupervisionReadOnly.iMailSendTimeout = 5000;
            MainDataList.SupervisionReadOnly.iMailReceiveTimeout = 5000;
            MainDataList.SupervisionReadOnly.iStreamReadTimeout = 5000;
            MainDataList.SupervisionReadOnly.iStreamReadBufferSize = 4096;
            // Cleared so a test sees only the popup text its own sends leave.
            SSCommon.g_strMailSendErrMessageBox = string.Empty;
            foreach (string crypt in new[] { "1", "2", "3" })
            {
                Directory.CreateDirectory(m_Smtp.Folder(crypt));
                // Removes mails kept by earlier tests, so counts start at zero.
                foreach (string file in Directory.GetFiles(m_Smtp.Folder(crypt))) File.Delete(file);
            }
        }

        /// <summary>
        /// The crypt method also selects the server: "3" sends to Ports[3], the STARTTLS stub. The
        /// body joins two lines with Environment.NewLine; the tests expect the received mail to
        /// hold them separated by \r\n.
        /// </summary>
        private MailSendData Mail(string crypt, string authentication, string authMode, string password = SmtpFixture.Password)
        {
            return new MailSendData
            {
                strServerName = "127.0.0.1", strServerPortNo = m_Smtp.Ports[int.Parse(crypt)].ToString(),
                strCryptMethod = crypt, strAuthentication = authentication, strAuthMode = authMode,
                strAuthID = SmtpFixture.User, strAuthPassword = password,
                strFromEmailAddress = "tool@example.com", strToEmailAddress = "operator@example.com",
                strEmailTitle = "Subject " + crypt, strEmailMessage = "line one" + Environment.NewLine + "line two"
            };
        }

        /// <summary>The mails the server kept, waiting up to 5 s for the expected number.</summary>
        private string[] Received(string crypt, int count)
        {
            string[] files = new string[0];
            // Polls up to 50 times at 100 ms, about 5 s, and stops as soon as enough files exist.
            for (int i = 0; i < 50 && files.Length < count; i++, Thread.Sleep(100))
            {
                files = Directory.GetFiles(m_Smtp.Folder(crypt), "*.eml");
            }
            // Sorted by file name; the index checks on abnormal and mails take this order as the
            // order of sending.
            return files.OrderBy(f => f).Select(f => File.ReadAllText(f)).ToArray();
        }

        private static string Subject(string title)
        {
            // Builds the base64 encoded-word form of a UTF-8 subject, for example "Subject 1"
            // gives "Subject: =?utf-8?B?U3ViamVjdCAx?=".
            return "Subject: =?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(title)) + "?=";
        }

        [Theory]
        [InlineData("1", "1", "1")]     // no encryption, AUTH LOGIN
        [InlineData("1", "1", "2")]     // no encryption, CRAM-MD5
        [InlineData("1", "2", "1")]     // no encryption, no authentication
        [InlineData("2", "1", "1")]     // TLS
        [InlineData("3", "1", "2")]     // STARTTLS
        public void SendMail_DeliversOneMail(string crypt, string authentication, string authMode)
        {
            Assert.True(SMTPCommon.SendMail(Mail(crypt, authentication, authMode)));

            string mail = Assert.Single(Received(crypt, 1));
            // The envelope header names the recipient the mail was delivered to.
            Assert.Contains("X-Envelope-To: operator@example.com", mail);
            Assert.Contains(Subject("Subject " + crypt), mail);
            // The blank line ends the headers, so this checks the body starts with the two lines.
            Assert.Contains("\r\n\r\nline one\r\nline two\r\n", mail);
        }

        [Fact]
        public void SendMail_WrongPassword_ThrowsTheAuthenticationErrorAndSendsNothing()
        {
            // A refused login surfaces as an ApplicationException whose text is the authentication
            // error message with the ID and the password put into its two placeholders.
            ApplicationException ex = Assert.Throws<ApplicationException>(() => SMTPCommon.SendMail(Mail("1", "1", "1", "wrong")));

            Assert.Equal(MessageCommon.MsgErrEngineeringMailAuth.Replace("[strReplace1]", SmtpFixture.User).Replace("[strReplace2]", "wrong"), ex.Message);
            Assert.Empty(Received("1", 0));
        }

        [Fact]
        public void SendMail_NoServer_ThrowsSocketException()
        {
            MailSendData mail = Mail("1", "2", "1");
            // Ports[0] has no listener, so the connection is refused and the socket error reaches
            // the caller unwrapped.
            mail.strServerPortNo = m_Smtp.Ports[0].ToString();

            Assert.Throws<SocketException>(() => SMTPCommon.SendMail(mail));
        }

        [Fact]
        public void ResultMailSendThread_SendsToTheAddressesEnabledForTheResult()
        {
            // Address 1 is enabled for normal results only, addresses 2 and 3 for abnormal ones;
            // the abnormal title is empty to exercise the fallback subject.
            OverwatchThreadData data = new OverwatchThreadData
            {
                strSMTPServerName = "127.0.0.1", strSMTPServerPortNo = m_Smtp.Ports[1].ToString(), strSMTPCryptMethod = "1",
                strSMTPAuthentication = "1", strSMTPAuthMode = "2", strSMTPAuthID = SmtpFixture.User, strSMTPAuthPassword = SmtpFixture.Password,
                strSMTPManagerEmailAddr = "tool@example.com", strSMTPDstEmailAddr1 = "one@example.com",
                strSMTPDstEmailAddr2 = "two@example.com", strSMTPDstEmailAddr3 = "three@example.com",
                blnSMTPNormal1 = true, blnSMTPAbnormal2 = true, blnSMTPAbnormal3 = true,
                strSMTPTitleNormal = "all well", strSMTPTitleAbnormal = ""
            };
            SMTPCommon smtp = new SMTPCommon(data);

            // The arguments are the result (false meaning abnormal), the body and the name used in
            // the fallback subject. False sends to addresses 2 and 3; the later true sends to
            // address 1, for three mails in all.
            smtp.ResultMailSendThread(new object[] { false, "body A" + Environment.NewLine + "body B", "Line watch" });
            string[] abnormal = Received("1", 2);
            smtp.ResultMailSendThread(new object[] { true, "no abnormal terminal", "Line watch" });
            // The folder is not cleared between the two calls, so the third file is the normal
            // mail.
            string[] all = Received("1", 3);

            Assert.Equal(2, abnormal.Length);
            Assert.Contains("X-Envelope-To: two@example.com", abnormal[0]);
            Assert.Contains("X-Envelope-To: three@example.com", abnormal[1]);
            // an empty abnormal title falls back to "- <system> <third argument>"
            Assert.All(abnormal, m => Assert.Contains(Subject(SSConstLanguage.LanguageData.MailHyphen + " MailSystem Line watch"), m));
            Assert.All(abnormal, m => Assert.Contains("body A\r\nbody B", m));
            Assert.Contains("X-Envelope-To: one@example.com", all[2]);
            Assert.Contains(Subject("all well"), all[2]);
            // Successful sends leave the popup text empty.
            Assert.Equal(string.Empty, SSCommon.g_strMailSendErrMessageBox);
        }

        [Fact]
        public void ResultMailSendThread_FailedSend_LeavesTheMessageForThePopup()
        {
            OverwatchThreadData data = new OverwatchThreadData
            {
                strSMTPServerName = "127.0.0.1", strSMTPServerPortNo = m_Smtp.Ports[0].ToString(), strSMTPCryptMethod = "1",
                strSMTPAuthentication = "2", strSMTPManagerEmailAddr = "tool@example.com",
                strSMTPDstEmailAddr1 = "one@example.com", blnSMTPAbnormal1 = true
            };

            new SMTPCommon(data).ResultMailSendThread(new object[] { false, "body", "Line watch" });

            // A failed send does not throw out of the thread; it leaves the mail send error
            // message for the popup instead.
            Assert.Equal(MessageCommon.MsgErrMailSend, SSCommon.g_strMailSendErrMessageBox);
        }

        /// <summary>
        /// Opens Environment settings in the main window on the saved settings and presses "send
        /// test mail"; returns the texts of the message boxes shown meanwhile. Each box is taken as
        /// a user takes it, by its OK button; the test fails when a box is disabled or OK does not
        /// close it.
        /// </summary>
        private static string[] PressSendTestMail(ConfigurationData settings)
        {
            // Loads the input styles and combo items the Environment settings screen needs.
            SSCommon.IsInputStyleFileLoad();
            SSCommon.IsComboBoxItemsFileLoad();
            MainDataList.ConfigData = settings;
            List<string> shown = new List<string>(), faults = new List<string>();
            Dictionary<Form, int> pressed = new Dictionary<Form, int>();
            using (Parent parent = new Parent())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                parent.Show();
                // Opens the engineering screen as an MDI child of the main window.
                parent.CheckChildDisplay((int)Parent.DisplayName.ENGINEERING);
                Engineering screen = parent.MdiChildren.OfType<Engineering>().Single();
                // The WinForms timer ticks on this thread, including inside the modal loop of each
                // message box. On the first sighting a box's text is recorded and the box
                // activated. Two ticks later (about 200 ms) its single button is clicked. If it is
                // still open ten ticks after that, a fault is recorded and the box closed.
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                    {
                        if (!pressed.ContainsKey(box))
                        {
                            // The box texts are read from its private string fields and joined
                            // with "|".
                            shown.Add(string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box) as string)));
                            if (!box.Enabled) faults.Add("disabled: " + shown.Last());
                            pressed[box] = 0;
                            box.BeginInvoke(new Action(box.Activate));     // brought to the top
                        }
                        else if (++pressed[box] == 2)
                        {
                            TestData.XInput(box.Controls.OfType<Button>().Single());
                        }
                        else if (pressed[box] == 12)
                        {
                            faults.Add("OK did not close the box");
                            box.BeginInvoke(new Action(box.Close));
                        }
                    }
                };
                timer.Start();
                // Calls the private click handler directly; it runs on this thread and returns
                // only after every box it shows has been closed by the timer.
                typeof(Engineering).GetMethod("btnMailSend_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { null, EventArgs.Empty });
                parent.Close();     // its event thread ends
                // and is waited for, so that it takes none of the watch events of the next tests
                ((Thread)typeof(Parent).GetField("m_ThreadEventWait", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(parent)).Join();
            }
            // Faults are checked only after the window is closed, so a failing test does not leave
            // the window open.
            Assert.Empty(faults);
            return shown.ToArray();
        }

        /// <summary>
        /// Builds saved settings with AUTH LOGIN and two destination addresses; the crypt method
        /// picks the server port.
        /// </summary>
        private ConfigurationData Settings(string crypt, string password)
        {
            return new ConfigurationData
            {
                MailSend = true, SMTPServerName = "127.0.0.1", SMTPServerPortNo = m_Smtp.Ports[int.Parse(crypt)].ToString(),
                SMTPCryptMethod = crypt, SMTPAuthentication = "1", SMTPAuthMode = "1", SMTPAuthID = SmtpFixture.User,
                SMTPAuthPassword = password, SMTPManagerEmailAddr = "tool@example.com",
                SMTPDstEmailAddr1 = "one@example.com", SMTPDstEmailAddr2 = "two@example.com"
            };
        }

        [Fact]
        public void EnvironmentSettings_SendTestMail_OneMailPerAddressThenCompletion()
        {
            // Crypt method "3" sends through the STARTTLS stub.
            string[] shown = PressSendTestMail(Settings("3", SmtpFixture.Password));

            string[] mails = Received("3", 2);
            Assert.Equal(2, mails.Length);
            Assert.Contains("X-Envelope-To: one@example.com", mails[0]);
            Assert.Contains("X-Envelope-To: two@example.com", mails[1]);
            // The subject is the hyphen caption, the system name and the test mail caption.
            string title = SSConstLanguage.LanguageData.MailHyphen + " MailSystem " + SSConstLanguage.LanguageData.MailSendTest;
            Assert.All(mails, m => Assert.Contains(Subject(title), m));
            Assert.All(mails, m => Assert.Contains("\r\n" + SSConstLanguage.LanguageData.MailTestTermName + SSConstLanguage.LanguageData.MailOpenParentheses + "MailSystem", m));
            // Exactly one box is shown, holding the completion message.
            Assert.Contains(MessageCommon.MsgCompEnginnerMailSendTest, Assert.Single(shown));
        }

        [Theory]
        [InlineData("1", "wrong")]      // refused authentication
        [InlineData("0", SmtpFixture.Password)]     // no server on the port
        public void EnvironmentSettings_SendTestMail_ShowsTheErrorAndSendsNothing(string crypt, string password)
        {
            // Crypt "0" reuses the settings of method "1"; only the port changes, to Ports[0],
            // where no server listens.
            ConfigurationData settings = Settings(crypt == "0" ? "1" : crypt, password);
            settings.SMTPServerPortNo = m_Smtp.Ports[int.Parse(crypt)].ToString();
            // Only one destination remains, so a single error box is expected.
            settings.SMTPDstEmailAddr2 = "";

            string[] shown = PressSendTestMail(settings);

            // A missing server shows the server error; a refused login shows the authentication
            // error with the ID and the password put in.
            string error = crypt == "0" ? MessageCommon.MsgErrEngineeringMailServer
                : MessageCommon.MsgErrEngineeringMailAuth.Replace("[strReplace1]", SmtpFixture.User).Replace("[strReplace2]", password);
            Assert.Contains(error, Assert.Single(shown));     // and no completion message
            Assert.Empty(Received("1", 0));
        }
    }
}
