namespace TORTEVIK.XML.My.Resources {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;
    
    
    ///<summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    ///    </summary>
    [DebuggerNonUserCodeAttribute()]
    [StandardModuleAttribute()]
    [CompilerGeneratedAttribute()]
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [HideModuleNameAttribute()]
    internal sealed class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        ///<summary>
        ///    Returns the cached ResourceManager instance used by this class.
        ///    </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TORTEVIK.XML.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        ///<summary>
        ///    Overrides the current thread's CurrentUICulture property for all
        ///      resource lookups using this strongly typed resource class.
        ///    </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
