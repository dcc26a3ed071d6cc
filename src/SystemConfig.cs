using LittleLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace CalviVik
{
    /// <summary>
    /// All members are static and shared by the whole process, so every form reads and writes the
    /// same values; each initializer is the value until something assigns a new one.
    /// </summary>
    public static class SystemConfig
    {
        /// <summary>
        /// 是否展开高级设置
        /// </summary>
        public static bool Advanced { get; set; } = false;

        /// <summary>
        /// 任务名
        /// </summary>
        public static string TaskName { get; set; } = "";

        /// <summary>
        /// Host 地址，默认为本地
        /// </summary>
        public static string addressSrc { get; set; } = "localhost";

        /// <summary>
        /// 数据库名
        /// </summary>
        public static string databaseSrc { get; set; } = "";

        /// <summary>
        /// 用户ID
        /// </summary>
        public static string uidSrc { get; set; } = "";

        /// <summary>
        /// 密码
        /// </summary>
        public static string passwordSrc { get; set; } = "";

        /// <summary>
        /// 表格名
        /// </summary>
        public static string sheetSrc { get; set; } = "";

        /// <summary>
        /// 数据库类型
        /// </summary>
        public static string DBTypeSrc { get; set; } = "MYSQL";

        /// <summary>
        /// 列选项表
        /// </summary>
        public static DataTable ColumnsSrc { get; set; } = new DataTable();

        /// <summary>
        /// 是否使用自定义查询语句
        /// </summary>
        public static bool IsCustomQuery { get; set; } = false;

        /// <summary>
        /// 目标数据库的自定义查询语句
        /// </summary>
        public static string CustomQuerySQL { get; set; } = "";

        /// <summary>
        /// 获取自定义查询语句的字段表
        /// </summary>
        public static List<string> TableColumnsSrc { get; set; } = new List<string>();

        //目标配置

        /// <summary>
        /// Host 地址，默认为本地
        /// </summary>
        public static string addressTrg { get; set; } = "localhost";

        /// <summary>
        /// 数据库名
        /// </summary>
        public static string databaseTrg { get; set; } = "";

        /// <summary>
        /// 用户ID
        /// </summary>
        public static string uidTrg { get; set; } = "";

        /// <summary>
        /// 密码
        /// </summary>
        public static string passwordTrg { get; set; } = "";

        /// <summary>
        /// 表格名
        /// </summary>
        public static string sheetTrg { get; set; } = "";

        /// <summary>
        /// 数据库类型
        /// </summary>
        public static string DBTypeTrg { get; set; } = "";

        /// <summary>
        /// 列选项表
        /// </summary>
        public static DataTable ColumnsTrg { get; set; } = new DataTable();

        /// <summary>
        /// 是否在目标数据库创建新的表
        /// </summary>
        public static bool IsCreateNewSheet { get; set; } = false;

        /// <summary>
        /// 插入模式：SQLCommand（直接执行SQL语句插入）、FastPath（快速路径写入数据）
        /// </summary>
        public static string InsertMode { get; set; } = "SQLCommand";

        /// <summary>
        /// 目标数据库中自定义查询语句，或数据表格中表格字段属性
        /// </summary>
        public static List<string> TableColumnsTrg { get; set; } = new List<string>();

        /// <summary>
        /// 必须等于源数据格式中的字段数，表格则用于存储SELECT语句数组
        /// </summary>
        public static string updateSelectString { get; set; } = "";

        /// <summary>
        /// 时间字段的格式
        /// </summary>
        public static string TimeFieldFormat { get; set; } = "yyyyMMddHHmm";

        /// <summary>
        /// 是否启用增量模式
        /// </summary>
        public static bool IsIncremental { get; set; } = false;

        /// <summary>
        /// 源数据的时间字段
        /// </summary>
        public static string TimeFieldNameSrc { get; set; } = "";

        /// <summary>
        /// 目标数据的时间字段
        /// </summary>
        public static string TimeFieldNameTrg { get; set; } = "";

        /// <summary>
        /// 增量模式的时间范围
        /// </summary>
        public static int TimeSpan { get; set; } = 0;

        /// <summary>
        /// 增量模式的时间单位
        /// </summary>
        public static string TimeUnit { get; set; } = "分";

        /// <summary>
        /// 数据转存储表
        /// </summary>
        public static DataTable dataCache { get; set; } = new DataTable();

        /// <summary>
        /// 转换记录表
        /// </summary>
        public static DataTable SwitchSetting { get; set; } = new DataTable();

        /// <summary>
        /// 当转换时发现数据是重复的，算法将考虑已存在的数据可能是不完整的，将会执行更新语句，如果不确定这个值到底是什么，请使用最少的字段作为唯一字段
        /// </summary>
        public static string[] UniqueField { get; set; } = new string[0];

        /// <summary>
        /// This is a public field rather than a property, so callers can swap the whole list as
        /// well as edit it, and every holder of the old reference keeps seeing the old list.
        /// </summary>
        public static List<DataUpdateTaskItem> TaskList = new List<DataUpdateTaskItem>();

        /// <summary>
        /// 是否已有新任务
        /// </summary>
        public static bool FlagNewTask { get; set; } = false;

        #region 系统数据

        /// <summary>
        /// 可用的数据库类型
        /// </summary>
        public static string[] DBTypeSupport { get; set; }

        /// <summary>
        /// Stays empty until a login assigns it.
        /// </summary>
        public static string UserKey { get; set; } = "";

        /// <summary>
        /// The default is the label shown while nobody is logged in, so this value doubles as
        /// display text and is not a real user name.
        /// </summary>
        public static string UserName { get; set; } = "登陆";

        /// <summary>
        /// Starts as a fixed literal and keeps it until code assigns another value.
        /// </summary>
        public static string HDSN { get; set; } = "W62BAGSG";

        /// <summary>
        /// Starts at trial, and the default only changes when other code sets it.
        /// </summary>
        public static string LicenseLevel { get; set; } = "trial";

        /// <summary>
        /// Message has no initializer, unlike its neighbours, so it is null until first assigned;
        /// callers must handle null as well as an empty string.
        /// </summary>
        public static string Message { get; set; }

        /// <summary>
        /// False until a login sets it; the defaults above describe the logged-out state.
        /// </summary>
        public static bool Logined { get; set; } = false;

        /// <summary>
        /// Defaults to false and is set separately from LicenseLevel, so the two can disagree
        /// unless both are updated together.
        /// </summary>
        public static bool Paid { get; set; } = false;
        #endregion
    }
}
