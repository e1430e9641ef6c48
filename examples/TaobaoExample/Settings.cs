using System.Configuration;

namespace TaobaoExample
{
    /// <summary>
    /// 示例的设置：应用编号、应用密钥、会话编号(App.config 的 applicationSettings/TaobaoExample.Settings 节)
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static readonly Settings Default = (Settings)Synchronized(new Settings());

        #region 设置项
        [ApplicationScopedSetting]
        public string AppKey { get { return (string)this["AppKey"]; } }

        [ApplicationScopedSetting]
        public string AppSecret { get { return (string)this["AppSecret"]; } }

        [ApplicationScopedSetting]
        public string SessionKey { get { return (string)this["SessionKey"]; } }
        #endregion
    }
}
