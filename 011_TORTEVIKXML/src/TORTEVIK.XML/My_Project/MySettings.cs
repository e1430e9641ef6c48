namespace TORTEVIK.XML.My {
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// 应用程序设置：淘宝开放平台的地址(App.config 的 applicationSettings/TORTEVIK.XML.My.MySettings 节)
    /// </summary>
    [CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the one shared instance so that access from several threads goes
        /// through a lock; Default always returns this same object.
        /// </summary>
        private static MySettings defaultInstance = ((MySettings)(ApplicationSettingsBase.Synchronized(new MySettings())));
        
        #region 默认实例
        /// <summary>
        /// 默认设置实例
        /// </summary>
        public static MySettings Default {
            get {
                return defaultInstance;
            }
        }
        #endregion
        
        #region 设置项
        /// <summary>
        /// 淘宝开放平台REST接口地址
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("http://127.0.0.1:8090/router/rest")]
        public string TaobaoRestUrl {
            // Application-scoped, so there is no setter and the value cannot change at run time.
            // The DefaultSettingValue applies only when the config file has no entry, and the
            // indexer key must match the property name exactly.
            get {
                return ((string)(this["TaobaoRestUrl"]));
            }
        }
        
        /// <summary>
        /// 淘宝用户登录地址(以用户名与密码取会话编号)
        /// </summary>
        [ApplicationScopedSettingAttribute()]
        [DebuggerNonUserCodeAttribute()]
        [DefaultSettingValueAttribute("http://127.0.0.1:8090/container")]
        public string TaobaoLoginUrl {
            // Same rules as TaobaoRestUrl: read-only at run time, with the default used only when
            // the config file has no entry.
            get {
                return ((string)(this["TaobaoLoginUrl"]));
            }
        }
        #endregion
    }
}
