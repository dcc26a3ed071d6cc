/*
 * Fetches a name listing from the FTP location in CommonVar.fileurl and returns it as one string,
 * one entry per line. Program's version check reads the newest version from the end of this text,
 * so the order in which the server lists names decides what that check sees.
 */
using System;
using System.Net;
using System.Text;
using System.IO;

namespace CalviVik
{
    class FTPFILE
    {
        /// <summary>
        /// 获取FTP文件下载路径
        /// </summary>
        private static string fileUrl = CommonVar.fileurl;

        /// <summary>
        /// 获取FTP文件列表
        /// </summary>
        public static string GetFilesDirList()
        {
            try
            {
                StringBuilder strDirectorys = new StringBuilder();
                //根据uri创建FtpWebRequest对象
                FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(fileUrl));

                //ftp用户名和密码
                reqFTP.Credentials = new NetworkCredential("ftp_user", "<FTP_PASSWORD>");
                //指定执行什么命令,获取仅包含目录名称的简短列表。
                reqFTP.Method = "NLST";

                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        strDirectorys.Append(line);
                        strDirectorys.Append("\n");
                        line = reader.ReadLine(); //文件序号、文件名称
                    }
                    // Strips only the final newline, so a listing of "a" and "b" comes back as
                    // "a\nb" with no trailing separator.
                    strDirectorys.Remove(strDirectorys.ToString().LastIndexOf("\n"), 1);
                    return strDirectorys.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
