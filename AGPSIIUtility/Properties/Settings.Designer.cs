namespace AGPSIIUtility.Properties
{
    /// <summary>
    /// The start-up options the form reads and binds to its check boxes. User-scoped, so
    /// Settings.Default.Save() on close keeps them for the next start.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StartMaximized
        {
            get
            {
                return ((bool)(this["StartMaximized"]));
            }
            set
            {
                this["StartMaximized"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableSplashScreen
        {
            get
            {
                return ((bool)(this["DisableSplashScreen"]));
            }
            set
            {
                this["DisableSplashScreen"] = value;
            }
        }
    }
}
