namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// The texts of the message boxes and error marks; Translator.Translate replaces them from the
    /// [Messages] section of the current language.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// These are static fields rather than const or readonly because translation overwrites
        /// them at run time. A const would be compiled into its callers and never change.
        /// </summary>
        public static string ApplyChangesCaption = "Apply changes";
        public static string ApplyChangesMessage = "There are changes that have not been applied. Apply them now?";
        public static string ApplyChangesWarningMessage = "There are changes that have not been applied. Apply them before switching? Otherwise they are lost.";
        public static string ApplyChangesExportCaption = "Export";
        public static string ApplyChangesExportMessage = "Changes must be applied before exporting. Apply them now?";
        public static string ApplyChangesSuccessfullyCaption = "Changes applied";
        public static string ApplyChangesSuccessfullyMessage = "All changes have been applied successfully.";
        /// <summary>
        /// The 4 here is only text. TheDemoRefusesTheFifthShortcut checks the enforced limit of 4,
        /// so the text and the limit must change together.
        /// </summary>
        public static string DemoShortcutsLimitMessage = "The demo version allows at most 4 shortcuts. Would you like to order the full version?";
        public static string OrderFullVersion = "Order the full version";
        public static string SubmenuShortcutsLimitCaption = "Submenu limit";
        public static string SubmenuShortcutsLimitMessage = "A submenu can hold at most 16 entries.";
        /// <summary>
        /// The registration tests compare these fields, not literals, against the ErrorProvider
        /// texts.
        /// </summary>
        public static string EmptyNameError = "Please enter your name.";
        public static string EmptySerialNumberError = "Please enter your serial number.";
        public static string NotValidSerialNumberError = "The serial number is not valid.";
        public static string RegistrationSuccessfulCaption = "Registration";
        public static string RegistrationSuccessfulMessage = "Thank you for registering.";
    }
}
