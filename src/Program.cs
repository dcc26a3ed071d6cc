/*
 * Starts the desktop application: it refuses to run a second copy, sets the license level by
 * comparing a stored encrypted disk serial with this machine's own, and then opens FormMain. With
 * no arguments it first calls CheckNewVersion, which compares the updater's configured version
 * with the FTP listing and starts the updater instead of the form when the two differ. The
 * DontCheckVersion argument skips that check.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Encryption;
using KeyGen;
using System.IO;
using LittleLib;
using System.Configuration;
using Newtonsoft.Json.Linq;

namespace CalviVik
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            
            Console.WriteLine(Licence.HDSN);
            SystemService.GetTime("1535789209000");


            JObject.Parse(@"{""pageCount"":1,""totalCounts"":0,""status"":200,""msg"":""查询订单有效期成功"",""data"":[{""id"":4,""renewalIdentifier"":""identifier01"",""renawalPeriod"":""/Date(1535789209000)/"",""renawalNote"":null}]}");

            // Single-instance guard: a process whose window title matches stops startup at once;
            // otherwise more than one process name containing "CalviVik" counts as a second copy,
            // since the current process is one of them.
            Process[] processes = Process.GetProcesses();
            int runningCount = 0;
            foreach (Process pc in processes)
            {
                if (pc.ProcessName.Contains("CalviVik"))
                {
                    Console.WriteLine("CalviVik");
                    runningCount = runningCount + 1;
                }
                if (pc.MainWindowTitle.Contains("异构数据库同步流转平台"))
                {
                    Console.WriteLine("易融合-异构数据库同步流转平台");
                    runningCount = runningCount + 1;
                    MessageBox.Show("易融合-异构数据库同步流转平台已经运行");
                    return;
                }
            }
            if (runningCount > 1)
            {
                MessageBox.Show("易融合-异构数据库同步流转平台已经运行");
                return;
            }

            string HDSNEn = Licence.HDSNEncryted;
            RSAEncryption rsa = new RSAEncryption();

            string HDSN = "";
            if (!string.IsNullOrWhiteSpace(HDSNEn))
            {
                try
                {
                    // If decryption fails, the error is logged and HDSN stays empty, which leads
                    // to the trial level below.
                    HDSN = rsa.RSADecrypt(HDSNEn);
                }
                catch (Exception E)
                {
                    HDSN = "";
                    ImportDataLog.WriteLog(ImportDataLog.LogType.Error, "产品验证信息解密时出现异常" + E.Message);
                }
            }
            string myHardDiskSerialNumber = FileSplit.MachineInfo.I().GetHardDiskSerialNumber();
            SystemConfig.HDSN = myHardDiskSerialNumber;

            // Both conditions are needed, because an empty stored value and an empty serial would
            // otherwise count as a match and give pro.
            if (myHardDiskSerialNumber == HDSN && !string.IsNullOrWhiteSpace(HDSN))
            {
                SystemConfig.LicenseLevel = "pro";
            }
            else
            {
                SystemConfig.LicenseLevel = "trial";
            }

            // Any first argument other than DontCheckVersion opens no form, so the process ends
            // once the license level is set.
            if (args.Length == 0)
            {
                if (!CheckNewVersion())
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FormMain());
                }
            }
            else if (args[0] == "DontCheckVersion")
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }          


        }

        /// <summary>
        /// 检查版本升级
        /// </summary>
        private static bool CheckNewVersion()
        {
            try
            {
                string UpdateExeFile = Path.Combine(Application.StartupPath, "CheckUpdateVersion.exe");
                // Without the updater executable there is nothing to compare against, so startup
                // goes on with no check.
                if (!File.Exists(UpdateExeFile))
                {
                    return false;
                }
              
                // Reads sysVersion from the updater's own .config file, not from this program's,
                // and keeps it in CommonVar.CurrentVersion.
                Configuration updaterConfig = ConfigurationManager.OpenExeConfiguration(UpdateExeFile);
                string currentVersion = updaterConfig.AppSettings.Settings["sysVersion"].Value;
                if (string.IsNullOrWhiteSpace(currentVersion))
                {
                    CommonVar.CurrentVersion = "";
                    return false;
                }

                CommonVar.CurrentVersion = currentVersion;
                string upgraderesult = FTPFILE.GetFilesDirList();
                // The last four characters of the FTP listing are taken as the newest version; a
                // listing ending in "\n1.05" gives "1.05". Any difference, not only a higher
                // number, starts the update.
                string newversion = upgraderesult.Substring(upgraderesult.Length - 4, 4);
                if (currentVersion != newversion)
                {
                    Process.Start(UpdateExeFile);
                    // Returning true tells Main not to open the form, since the updater runs in
                    // its place.
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                // Any failure, including a listing shorter than four characters, is shown to the
                // user and returns false, so the main form still opens.
                MessageBox.Show(e.Message);
                return false;
            }
        }

    }
}
