// Stand-in for the maker's LittleLib library: the log, time conversion and task item that the
// program calls.
using System;
using System.IO;

namespace LittleLib
{
    /// <summary>
    /// Writes the program's log to ImportDataLog.log beside the program.
    /// </summary>
    public static class ImportDataLog
    {
        /// <summary>
        /// 日志类型
        /// </summary>
        public enum LogType { Error }

        /// <summary>
        /// Appends a timestamped line with the type and text.
        /// </summary>
        public static void WriteLog(LogType type, string text)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportDataLog.log");
            File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + type + " " + text + Environment.NewLine);
        }
    }

    /// <summary>
    /// System helpers.
    /// </summary>
    public static class SystemService
    {
        /// <summary>
        /// Converts milliseconds since 1970 (UTC), as text, to a local time.
        /// </summary>
        public static DateTime GetTime(string milliseconds)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(long.Parse(milliseconds)).ToLocalTime();
        }
    }

    /// <summary>
    /// A sync task in SystemConfig.TaskList.
    /// </summary>
    public class DataUpdateTaskItem
    {
    }
}
