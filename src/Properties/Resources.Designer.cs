namespace ImageFmtConverter.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ImageFmtConverter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap directory2 {
            get {
                object obj = ResourceManager.GetObject("directory2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Icon mainIcon {
            get {
                object obj = ResourceManager.GetObject("mainIcon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string STR_CONVERTE {
            get {
                return ResourceManager.GetString("STR_CONVERTE", resourceCulture);
            }
        }
        
        internal static string STR_ERROR {
            get {
                return ResourceManager.GetString("STR_ERROR", resourceCulture);
            }
        }
        
        internal static string STR_INF00001 {
            get {
                return ResourceManager.GetString("STR_INF00001", resourceCulture);
            }
        }
        
        internal static string STR_INF00002 {
            get {
                return ResourceManager.GetString("STR_INF00002", resourceCulture);
            }
        }
        
        internal static string STR_INF00003 {
            get {
                return ResourceManager.GetString("STR_INF00003", resourceCulture);
            }
        }
        
        internal static string STR_INFO {
            get {
                return ResourceManager.GetString("STR_INFO", resourceCulture);
            }
        }
        
        internal static string STR_INFO00004 {
            get {
                return ResourceManager.GetString("STR_INFO00004", resourceCulture);
            }
        }
        
        internal static string STR_INFO00005 {
            get {
                return ResourceManager.GetString("STR_INFO00005", resourceCulture);
            }
        }
        
        internal static string STR_STOP {
            get {
                return ResourceManager.GetString("STR_STOP", resourceCulture);
            }
        }
        
        internal static string STR_WARRING {
            get {
                return ResourceManager.GetString("STR_WARRING", resourceCulture);
            }
        }
    }
}
