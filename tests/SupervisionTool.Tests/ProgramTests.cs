/*
 * Starts the built program as a separate Mono process, with SystemDrive pointed at a temp drive
 * folder, and judges it from outside. It reads window names with xwininfo, reads the log files the
 * program writes, and checks which files it leaves in the record folder. Each started process is
 * kept in a list so Dispose can kill and reap it even when a test fails. The second-instance and
 * language tests instead call the program's non-public Main and SetSystemLanguage by reflection in
 * this process, saving and restoring the shared state they change.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using Xunit;

namespace SupervisionTool.Tests
{
    /// <summary>Program.Main as a user starts it: the exe under Mono on the tests' X display.</summary>
    [Collection("Program state")]
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Must match the program's text exactly, because the log check searches for it right after
        /// the Error:: prefix.
        /// </summary>
        private const string ReinstallMessage = "IX Supervision Tool has become inaccessible. Please re-install the software.";

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own root for its drive
        /// and temp folders.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "program_" + Guid.NewGuid().ToString("N"));
        private readonly System.Collections.Generic.List<Process> processes = new System.Collections.Generic.List<Process>();

        public void Dispose()
        {
            // Kills only the processes still running, then waits on every one so that none is left
            // running after the test.
            foreach (Process process in processes)
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
                process.WaitForExit();
            }
        }

        /// <summary>A drive folder holding the sample system, as the README's start command lays it.</summary>
        private string NewDrive()
        {
            // The sample system is copied into the drive's SystemData tree; the returned drive
            // root is the value later given to SystemDrive.
            TestData.CopySampleSystem(Path.Combine(root, "drive", "Valbeto", "CalreRix", "SystemData", "SampleSystem"));
            return Path.Combine(root, "drive");
        }

        private Process Start(string exe, string drive, string tempPath)
        {
            // The exe path is quoted so spaces in the temp path do not split the argument.
            // UseShellExecute must be false for EnvironmentVariables to take effect.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            // The log folder and record folder the tests inspect both sit under this drive folder.
            info.EnvironmentVariables["SystemDrive"] = drive;
            info.EnvironmentVariables["LANG"] = "en_US.UTF-8";
            // A null tempPath leaves TMPDIR as inherited from this process; otherwise the child
            // gets its own temp folder.
            if (tempPath != null)
            {
                Directory.CreateDirectory(tempPath);
                info.EnvironmentVariables["TMPDIR"] = tempPath;
            }
            Process process = Process.Start(info);
            processes.Add(process);
            return process;
        }

        /// <summary>Names of the top-level windows on the X display.</summary>
        private static string[] WindowNames()
        {
            // -root -tree lists every window under the root with its id and quoted name; LANG=C
            // keeps that output in a fixed form for the regex.
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["LANG"] = "C";
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Captures the quoted name after each hex window id. Windows without a name print
                // no quoted name, so they are skipped.
                return Regex.Matches(output, "0x[0-9a-f]+ \"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            }
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Tries up to 600 times at 100 ms, about a minute, and returns false on timeout so the
            // caller's assertion message tells which wait failed.
            for (int i = 0; i < 600; i++)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        private static string ReadLog(string drive)
        {
            string folder = Path.Combine(drive, "Valbeto", "CalreRix", "Log");
            // Opens each log with FileShare.ReadWrite so that a file the running program still
            // holds open for writing can be read. The contents of all files are joined, and a
            // missing folder gives an empty string.
            return Directory.Exists(folder)
                ? string.Join("\n", Directory.GetFiles(folder).Select(f => { using (var s = new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) using (var r = new StreamReader(s)) return r.ReadToEnd(); }))
                : string.Empty;
        }

        private static string MainCaption()
        {
            // Language code 2 is set and ChangeLanguage(null) loads its texts before the caption
            // is read; window names are compared with that caption.
            LanguageCommon.m_DisplayLanguage = "2";
            LanguageCommon.ChangeLanguage(null);
            Assert.NotEmpty(SSConstLanguage.LanguageData.CmnMainCaption);
            return SSConstLanguage.LanguageData.CmnMainCaption;
        }

        [Fact]
        public void Start_ShowsMainWindowAndRemovesOldRecords()
        {
            string drive = NewDrive();
            string record = Path.Combine(drive, "Valbeto", "CalreRix", "SystemData", "SampleSystem", "Record");
            Directory.CreateDirectory(record);
            // One record four months old and one a day old: starting the program must delete only
            // the older one.
            string oldRecord = Path.Combine(record, "LineRecord_" + DateTime.Now.AddMonths(-4).ToString("yyyyMMdd") + ".log");
            string newRecord = Path.Combine(record, "LineRecord_" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + ".log");
            File.WriteAllText(oldRecord, "old");
            File.WriteAllText(newRecord, "new");
            string caption = MainCaption();

            Process process = Start(Path.Combine(TestData.BinPath, "SupervisionTool.exe"), drive, Path.Combine(root, "tmp"));

            Assert.True(WaitFor(() => WindowNames().Any(n => n.Contains(caption))), "main window not shown");
            Assert.False(process.HasExited);
            string log = ReadLog(drive);
            Assert.Contains("START", log);
            // Starting the program must log no exception at all.
            Assert.DoesNotContain("Exception", log);
            Assert.False(File.Exists(oldRecord));
            Assert.True(File.Exists(newRecord));
        }

        [Fact]
        public void Start_WithoutConfigFiles_ShowsReinstallMessage()
        {
            string drive = NewDrive();
            // Only the dlls and the exe are copied into a new folder, so every other file beside
            // the built exe is missing when the program starts from there.
            string exeFolder = Path.Combine(root, "exe");
            Directory.CreateDirectory(exeFolder);
            foreach (string file in Directory.GetFiles(TestData.BinPath, "*.dll").Concat(new[] { Path.Combine(TestData.BinPath, "SupervisionTool.exe") }))
            {
                File.Copy(file, Path.Combine(exeFolder, Path.GetFileName(file)));
            }

            Process process = Start(Path.Combine(exeFolder, "SupervisionTool.exe"), drive, Path.Combine(root, "tmp"));

            // The reinstall text is expected in the log first. Then a window named SupervisionTool
            // must appear while the process is still running.
            Assert.True(WaitFor(() => ReadLog(drive).Contains("Error::" + ReinstallMessage)), "no re-install message");
            Assert.True(WaitFor(() => WindowNames().Contains("SupervisionTool")), "message box not shown");
            Assert.False(process.HasExited);
            // The main window must not be open while the message box is shown.
            Assert.DoesNotContain(WindowNames(), n => n.Contains(MainCaption()));
        }

        [Fact]
        public void SecondStart_ShowsAlreadyRunning()
        {
            string drive = NewDrive();
            string caption = MainCaption();
            // No TMPDIR is given, so the first instance inherits the temp folder this process also
            // uses for the second start below.
            Start(Path.Combine(TestData.BinPath, "SupervisionTool.exe"), drive, null);
            Assert.True(WaitFor(() => WindowNames().Any(n => n.Contains(caption))), "first instance not shown");

            // The second start runs here, in this process: its message box is read and closed by a
            // timer that ticks inside the box's own message loop.
            string shown = string.Empty;
            // Forms open before Main are recorded so that the timer handles only windows opened by
            // the second start.
            Form[] openBefore = Application.OpenForms.Cast<Form>().ToArray();
            string oldProgramDataPath = SSCommon.g_ProgramDataPath;
            // Setting SystemDrive in this process points the in-process start at the same drive as
            // the first instance.
            Environment.SetEnvironmentVariable("SystemDrive", drive);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Except(openBefore).ToArray())
                    {
                        // Joins every private string field of each new form with |, and the
                        // assertion searches this text for the error message.
                        shown += string.Join("|", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form) as string));
                        form.Close();
                    }
                };
                timer.Start();
                // Main is non-public, so it is found by reflection. Invoke blocks until Main
                // returns, which the timer allows by closing its box.
                typeof(SSCommon).Assembly.GetType("SupervisionTool.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            // Restores the saved data path and sets the log flag back to true for the later tests
            // in the collection.
            SSCommon.g_ProgramDataPath = oldProgramDataPath;
            MainDataList.SupervisionReadOnly.bWriteLog = true;

            Assert.Contains("Error: IX Supervision Tool already running", shown);
        }

        [Theory]
        [InlineData("zh-TW", "6")]
        [InlineData("zh-CN", "7")]
        [InlineData("ja-JP", "1")]
        [InlineData("fr-CA", "3")]
        [InlineData("es-ES", "4")]
        [InlineData("nl-NL", "5")]
        [InlineData("de-DE", "2")]
        public void LanguageCode_FollowsTheCultureName(string culture, string code)
        {
            // The method's only parameter is passed by reference, so its result is read back from
            // args[0] after Invoke.
            MethodInfo setSystemLanguage = typeof(SSCommon).Assembly.GetType("SupervisionTool.Program")
                .GetMethod("SetSystemLanguage", BindingFlags.Static | BindingFlags.NonPublic);
            System.Globalization.CultureInfo old = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
                object[] args = { string.Empty };
                setSystemLanguage.Invoke(null, args);
                Assert.Equal(code, args[0]);

                // With the invariant culture the method throws ArgumentOutOfRangeException, which
                // reflection wraps in TargetInvocationException.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                Assert.IsType<ArgumentOutOfRangeException>(
                    Assert.Throws<TargetInvocationException>(() => setSystemLanguage.Invoke(null, args)).InnerException);
            }
            finally
            {
                // Restores the thread's culture so later tests on this thread do not run under the
                // test culture.
                Thread.CurrentThread.CurrentCulture = old;
            }
        }
    }
}
