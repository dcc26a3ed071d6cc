/*
 * Builds the main window, whose caption joins the fixed title, current version and bracketed
 * licence level, and whose label shows SystemConfig.HDSN.
 */
using System.Windows.Forms;

namespace CalviVik
{
    /// <summary>
    /// 主窗体：标题显示产品名、当前版本和授权级别，窗体内显示本机机器码
    /// </summary>
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
            Text = "易融合-异构数据库同步流转平台 " + CommonVar.CurrentVersion + " [" + SystemConfig.LicenseLevel + "]";
            labelHDSN.Text = "机器码：" + SystemConfig.HDSN;
        }
    }
}
