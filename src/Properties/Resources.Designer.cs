namespace NorvaVo.Properties {
    /// <summary>
    ///  Besitzt  eine stark typisierte Ressourcenklasse, um lokalisierte Zeichenfolgen usw. zu suchen.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorvaVo.Properties.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap about_off_16x16 {
            get {
                object obj = ResourceManager.GetObject("about_off_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_off_24x24 {
            get {
                object obj = ResourceManager.GetObject("about_off_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_off_32x32 {
            get {
                object obj = ResourceManager.GetObject("about_off_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_off_48x48 {
            get {
                object obj = ResourceManager.GetObject("about_off_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_off_64x64 {
            get {
                object obj = ResourceManager.GetObject("about_off_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_on_16x16 {
            get {
                object obj = ResourceManager.GetObject("about_on_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_on_24x24 {
            get {
                object obj = ResourceManager.GetObject("about_on_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_on_32x32 {
            get {
                object obj = ResourceManager.GetObject("about_on_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_on_48x48 {
            get {
                object obj = ResourceManager.GetObject("about_on_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap about_on_64x64 {
            get {
                object obj = ResourceManager.GetObject("about_on_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_off_16x16 {
            get {
                object obj = ResourceManager.GetObject("alarms_off_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_off_24x24 {
            get {
                object obj = ResourceManager.GetObject("alarms_off_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_off_32x32 {
            get {
                object obj = ResourceManager.GetObject("alarms_off_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_off_48x48 {
            get {
                object obj = ResourceManager.GetObject("alarms_off_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_off_64x64 {
            get {
                object obj = ResourceManager.GetObject("alarms_off_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_on_16x16 {
            get {
                object obj = ResourceManager.GetObject("alarms_on_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_on_24x24 {
            get {
                object obj = ResourceManager.GetObject("alarms_on_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_on_32x32 {
            get {
                object obj = ResourceManager.GetObject("alarms_on_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_on_48x48 {
            get {
                object obj = ResourceManager.GetObject("alarms_on_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alarms_on_64x64 {
            get {
                object obj = ResourceManager.GetObject("alarms_on_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alert_16x16 {
            get {
                object obj = ResourceManager.GetObject("alert_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alert_24x24 {
            get {
                object obj = ResourceManager.GetObject("alert_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alert_32x32 {
            get {
                object obj = ResourceManager.GetObject("alert_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alert_48x48 {
            get {
                object obj = ResourceManager.GetObject("alert_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap alert_64x64 {
            get {
                object obj = ResourceManager.GetObject("alert_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string clientVersion {
            get {
                return ResourceManager.GetString("clientVersion", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap critical_16x16 {
            get {
                object obj = ResourceManager.GetObject("critical_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap critical_24x24 {
            get {
                object obj = ResourceManager.GetObject("critical_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap critical_32x32 {
            get {
                object obj = ResourceManager.GetObject("critical_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap critical_48x48 {
            get {
                object obj = ResourceManager.GetObject("critical_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap critical_64x64 {
            get {
                object obj = ResourceManager.GetObject("critical_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_off_16x16 {
            get {
                object obj = ResourceManager.GetObject("devices_off_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_off_24x24 {
            get {
                object obj = ResourceManager.GetObject("devices_off_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_off_32x32 {
            get {
                object obj = ResourceManager.GetObject("devices_off_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_off_48x48 {
            get {
                object obj = ResourceManager.GetObject("devices_off_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_off_64x64 {
            get {
                object obj = ResourceManager.GetObject("devices_off_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_on_16x16 {
            get {
                object obj = ResourceManager.GetObject("devices_on_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_on_24x24 {
            get {
                object obj = ResourceManager.GetObject("devices_on_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_on_32x32 {
            get {
                object obj = ResourceManager.GetObject("devices_on_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_on_48x48 {
            get {
                object obj = ResourceManager.GetObject("devices_on_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap devices_on_64x64 {
            get {
                object obj = ResourceManager.GetObject("devices_on_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap emergency_16x16 {
            get {
                object obj = ResourceManager.GetObject("emergency_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap emergency_24x24 {
            get {
                object obj = ResourceManager.GetObject("emergency_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap emergency_32x32 {
            get {
                object obj = ResourceManager.GetObject("emergency_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap emergency_48x48 {
            get {
                object obj = ResourceManager.GetObject("emergency_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap emergency_64x64 {
            get {
                object obj = ResourceManager.GetObject("emergency_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error_16x16 {
            get {
                object obj = ResourceManager.GetObject("error_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error_24x24 {
            get {
                object obj = ResourceManager.GetObject("error_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error_32x32 {
            get {
                object obj = ResourceManager.GetObject("error_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error_48x48 {
            get {
                object obj = ResourceManager.GetObject("error_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap error_64x64 {
            get {
                object obj = ResourceManager.GetObject("error_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_off_16x16 {
            get {
                object obj = ResourceManager.GetObject("history_off_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_off_24x24 {
            get {
                object obj = ResourceManager.GetObject("history_off_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_off_32x32 {
            get {
                object obj = ResourceManager.GetObject("history_off_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_off_48x48 {
            get {
                object obj = ResourceManager.GetObject("history_off_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_off_64x64 {
            get {
                object obj = ResourceManager.GetObject("history_off_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_on_16x16 {
            get {
                object obj = ResourceManager.GetObject("history_on_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_on_24x24 {
            get {
                object obj = ResourceManager.GetObject("history_on_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_on_32x32 {
            get {
                object obj = ResourceManager.GetObject("history_on_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_on_48x48 {
            get {
                object obj = ResourceManager.GetObject("history_on_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap history_on_64x64 {
            get {
                object obj = ResourceManager.GetObject("history_on_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap info_16x16 {
            get {
                object obj = ResourceManager.GetObject("info_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap info_24x24 {
            get {
                object obj = ResourceManager.GetObject("info_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap info_32x32 {
            get {
                object obj = ResourceManager.GetObject("info_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap info_48x48 {
            get {
                object obj = ResourceManager.GetObject("info_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap info_64x64 {
            get {
                object obj = ResourceManager.GetObject("info_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string language {
            get {
                return ResourceManager.GetString("language", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon launcher_16x16 {
            get {
                object obj = ResourceManager.GetObject("launcher_16x16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon launcher_22x22 {
            get {
                object obj = ResourceManager.GetObject("launcher_22x22", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon launcher_32x32 {
            get {
                object obj = ResourceManager.GetObject("launcher_32x32", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon launcher_48x48 {
            get {
                object obj = ResourceManager.GetObject("launcher_48x48", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon launcher_64x64 {
            get {
                object obj = ResourceManager.GetObject("launcher_64x64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static byte[] login {
            get {
                object obj = ResourceManager.GetObject("login", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_off_16x16 {
            get {
                object obj = ResourceManager.GetObject("logout_off_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_off_24x24 {
            get {
                object obj = ResourceManager.GetObject("logout_off_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_off_32x32 {
            get {
                object obj = ResourceManager.GetObject("logout_off_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_off_48x48 {
            get {
                object obj = ResourceManager.GetObject("logout_off_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_off_64x64 {
            get {
                object obj = ResourceManager.GetObject("logout_off_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_on_16x16 {
            get {
                object obj = ResourceManager.GetObject("logout_on_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_on_24x24 {
            get {
                object obj = ResourceManager.GetObject("logout_on_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_on_32x32 {
            get {
                object obj = ResourceManager.GetObject("logout_on_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_on_48x48 {
            get {
                object obj = ResourceManager.GetObject("logout_on_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logout_on_64x64 {
            get {
                object obj = ResourceManager.GetObject("logout_on_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_16x16 {
            get {
                object obj = ResourceManager.GetObject("notice_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_24x24 {
            get {
                object obj = ResourceManager.GetObject("notice_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_32x32 {
            get {
                object obj = ResourceManager.GetObject("notice_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_48x48 {
            get {
                object obj = ResourceManager.GetObject("notice_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap notice_64x64 {
            get {
                object obj = ResourceManager.GetObject("notice_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] settings {
            get {
                object obj = ResourceManager.GetObject("settings", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_off_16x16 {
            get {
                object obj = ResourceManager.GetObject("settings_off_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_off_24x24 {
            get {
                object obj = ResourceManager.GetObject("settings_off_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_off_32x32 {
            get {
                object obj = ResourceManager.GetObject("settings_off_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_off_48x48 {
            get {
                object obj = ResourceManager.GetObject("settings_off_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_off_64x64 {
            get {
                object obj = ResourceManager.GetObject("settings_off_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_on_16x16 {
            get {
                object obj = ResourceManager.GetObject("settings_on_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_on_24x24 {
            get {
                object obj = ResourceManager.GetObject("settings_on_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_on_32x32 {
            get {
                object obj = ResourceManager.GetObject("settings_on_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_on_48x48 {
            get {
                object obj = ResourceManager.GetObject("settings_on_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap settings_on_64x64 {
            get {
                object obj = ResourceManager.GetObject("settings_on_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unmanaged_16x16 {
            get {
                object obj = ResourceManager.GetObject("unmanaged_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unmanaged_24x24 {
            get {
                object obj = ResourceManager.GetObject("unmanaged_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unmanaged_32x32 {
            get {
                object obj = ResourceManager.GetObject("unmanaged_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unmanaged_48x48 {
            get {
                object obj = ResourceManager.GetObject("unmanaged_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap unmanaged_64x64 {
            get {
                object obj = ResourceManager.GetObject("unmanaged_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warning_16x16 {
            get {
                object obj = ResourceManager.GetObject("warning_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warning_24x24 {
            get {
                object obj = ResourceManager.GetObject("warning_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warning_32x32 {
            get {
                object obj = ResourceManager.GetObject("warning_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warning_48x48 {
            get {
                object obj = ResourceManager.GetObject("warning_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap warning_64x64 {
            get {
                object obj = ResourceManager.GetObject("warning_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string webServiceNmsUrl {
            get {
                return ResourceManager.GetString("webServiceNmsUrl", resourceCulture);
            }
        }
    }
}
