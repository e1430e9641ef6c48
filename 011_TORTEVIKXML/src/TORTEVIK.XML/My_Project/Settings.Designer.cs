namespace TORTEVIK.XML.My {
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ComponentModel.Design;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [StandardModuleAttribute()]
    [HideModuleNameAttribute()]
    internal sealed class MySettingsProperty {
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::TORTEVIK.XML.My.MySettings Settings {
            get {
                return global::TORTEVIK.XML.My.MySettings.Default;
            }
        }
    }
}
