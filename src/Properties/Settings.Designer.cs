namespace Right_Click_Shortcuts_Creator.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Directory\\Background")]
        public string Extension
        {
            get { return ((string)(this["Extension"])); }
            set { this["Extension"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public string Language
        {
            get { return ((string)(this["Language"])); }
            set { this["Language"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::HelperFunctions.WindowSettings WindowSettings
        {
            get { return ((global::HelperFunctions.WindowSettings)(this["WindowSettings"])); }
            set { this["WindowSettings"] = value; }
        }
    }
}
