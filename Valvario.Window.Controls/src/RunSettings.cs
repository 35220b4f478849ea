using System.Configuration;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 设计器的用户设置（保存在用户配置文件中）：登录信息与工具箱显示的扩展控件组。
    /// </summary>
    public sealed class RunSettings : ApplicationSettingsBase
    {
        private static RunSettings defaultInstance = (RunSettings)Synchronized(new RunSettings());

        public static RunSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// 是否保存登录信息。
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsSaveLog
        {
            get { return (bool)this["IsSaveLog"]; }
            set { this["IsSaveLog"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string IpAddress
        {
            get { return (string)this["IpAddress"]; }
            set { this["IpAddress"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogName
        {
            get { return (string)this["LogName"]; }
            set { this["LogName"] = value; }
        }

        /// <summary>
        /// 登录密码（Login 以 DPAPI 加密后保存）。
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogPassWord
        {
            get { return (string)this["LogPassWord"]; }
            set { this["LogPassWord"] = value; }
        }

        /// <summary>
        /// 网络类型，Valvario.Client.NetType 的名称（NetTcp、Http）。
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("NetTcp")]
        public string NetType
        {
            get { return (string)this["NetType"]; }
            set { this["NetType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Port
        {
            get { return (string)this["Port"]; }
            set { this["Port"] = value; }
        }

        /// <summary>
        /// 工具箱中显示的扩展控件组（目录名，多个以逗号分隔）。
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ShowToolNames
        {
            get { return (string)this["ShowToolNames"]; }
            set { this["ShowToolNames"] = value; }
        }
    }
}
