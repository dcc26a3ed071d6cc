/*
 * Runs the program's own code for predicate composition, startup licence handling, the FTP
 * listing, the version check that launches the updater, and the main window. Startup tests go
 * through the real entry point, then read back the static fields it leaves behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace CalviVik.Tests
{
    /// <summary>
    /// The jobs of CalviVik through the program's own code. They share SystemConfig, so they stay
    /// in one class and run one after another; none runs while a process named CalviVik is listed.
    /// </summary>
    public class JobTests
    {
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Wraps args as the single element of the invocation array, so reflection passes it as one
        /// string-array argument instead of spreading it.
        /// </summary>
        private static void Main(params string[] args)
        {
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void LinqBuilderChainsFilterAsComposed()
        {
            var numbers = Enumerable.Range(1, 10).ToList();
            // Seeding And with True and Or with False leaves only the added conditions in force,
            // so n > 3 and even keeps 4, 6, 8 and 10.
            var even = LinqBuilder.True<int>().And(n => n > 3).And(n => n % 2 == 0).Compile();
            var ends = LinqBuilder.False<int>().Or(n => n < 2).Or(n => n > 9).Compile();
            Assert.Equal(new[] { 4, 6, 8, 10 }, numbers.Where(even));
            Assert.Equal(new[] { 1, 10 }, numbers.Where(ends));
        }

        [Fact]
        public void OtherArgumentEndsAsTrialAndLogsAnUndecryptableLicence()
        {
            string licence = Path.Combine(Dir, "Licence.lic"), log = Path.Combine(Dir, "ImportDataLog.log");
            // An empty serial and a preset level of pro show that an unrecognised argument both
            // fills the serial and lowers the level to trial.
            SystemConfig.HDSN = "";
            SystemConfig.LicenseLevel = "pro";
            Main("other");
            Assert.Equal(FileSplit.MachineInfo.I().GetHardDiskSerialNumber(), SystemConfig.HDSN);
            Assert.Equal("trial", SystemConfig.LicenseLevel);

            // The log is deleted first, so the later check can only match text from this run.
            File.Delete(log);
            File.WriteAllText(licence, "not a licence");
            SystemConfig.LicenseLevel = "pro";
            // The finally block removes the plain-text licence even when startup throws, so later
            // tests start without one.
            try { Main("other"); } finally { File.Delete(licence); }
            Assert.Contains("产品验证信息解密时出现异常", File.ReadAllText(log));
            Assert.Equal("trial", SystemConfig.LicenseLevel);
        }

        [Fact]
        public void FtpListingJoinsTheNamesOfTheFolder()
        {
            // The expected value is the file names in the ftp stubs folder, sorted ordinally and
            // joined with newlines.
            var names = Directory.GetFiles(Path.Combine(Dir, "../../../../stubs/ftp")).Select(Path.GetFileName);
            Assert.Equal(string.Join("\n", names.OrderBy(n => n, StringComparer.Ordinal)), FTPFILE.GetFilesDirList());
        }

        [Fact]
        public void OlderVersionStartsTheUpdaterAndEndsWithoutAWindow()
        {
            // A private copy of the output folder keeps the edited config away from files that
            // other tests load.
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(Dir))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            string config = Path.Combine(copy, "CheckUpdateVersion.exe.config");
            // Sets sysVersion to 0.00, so the configured version is older than the program's.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "(\"sysVersion\" value=\")[^\"]*", "${1}0.00"));

            var start = new ProcessStartInfo("mono", "CalviVik.exe") { WorkingDirectory = copy, UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // A one-minute limit keeps a window that never closes from blocking the suite.
                bool ended = process.WaitForExit(60000);
                if (!ended) process.Kill();
                Assert.True(ended);
                Assert.Contains("stand-in for the updater", process.StandardOutput.ReadToEnd());
            }
            Directory.Delete(copy, true);
        }

        [Fact]
        public void MainWindowShowsTitleVersionLevelAndSerial()
        {
            // Fixed values make the caption and label predictable. The level is read back because
            // earlier tests change it.
            CommonVar.CurrentVersion = "9.99";
            SystemConfig.HDSN = "SERIAL";
            using (var form = new FormMain())
            {
                Assert.Contains("易融合-异构数据库同步流转平台 9.99", form.Text);
                Assert.Contains(SystemConfig.LicenseLevel, form.Text);
                // labelHDSN is private, so the label is found by its text instead.
                Assert.Contains(form.Controls.Cast<Control>(), control => control.Text.Contains("SERIAL"));
            }
        }
    }
}
