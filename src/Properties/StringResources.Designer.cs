namespace SelroTro.Uzytkownicy.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelroTro.Uzytkownicy.Properties.StringResources", typeof(StringResources).Assembly);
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
        
        internal static string Desc_PermissionsProfile {
            get {
                return ResourceManager.GetString("Desc_PermissionsProfile", resourceCulture);
            }
        }
        
        internal static string Notify_DuplicatePermissionsGroup {
            get {
                return ResourceManager.GetString("Notify_DuplicatePermissionsGroup", resourceCulture);
            }
        }
        
        internal static string Title_AddPermissionsProfile {
            get {
                return ResourceManager.GetString("Title_AddPermissionsProfile", resourceCulture);
            }
        }
        
        internal static string Title_DuplicateError {
            get {
                return ResourceManager.GetString("Title_DuplicateError", resourceCulture);
            }
        }
        
        internal static string Title_EditPermissionsProfile {
            get {
                return ResourceManager.GetString("Title_EditPermissionsProfile", resourceCulture);
            }
        }
    }
}
