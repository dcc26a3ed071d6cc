using System.Configuration;

namespace CalviVik
{
    /// <summary>
    /// Values shared by the whole process, read from the appSettings of CalviVik.exe.config or set
    /// while the program starts.
    /// </summary>
    public static class CommonVar
    {
        /// <summary>
        /// FTP文件夹地址，版本检查从中读取最新版本
        /// </summary>
        public static string fileurl { get; set; } = ConfigurationManager.AppSettings["fileurl"];

        /// <summary>
        /// 当前版本，由版本检查设置
        /// </summary>
        public static string CurrentVersion { get; set; } = "";
    }
}
