namespace Right_Click_Shortcuts_Creator.Properties
{
    using System.Drawing;

    /// <summary>
    /// The images of Resources.resx. Their art is missing: each is a blank placeholder.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Right_Click_Shortcuts_Creator.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap picture => (Bitmap)ResourceManager.GetObject("picture");

        internal static Bitmap plus_16 => (Bitmap)ResourceManager.GetObject("plus_16");

        internal static Bitmap move_to_folder => (Bitmap)ResourceManager.GetObject("move_to_folder");

        internal static Bitmap folder_add_16 => (Bitmap)ResourceManager.GetObject("folder_add_16");

        internal static Bitmap application_form_add_16 => (Bitmap)ResourceManager.GetObject("application_form_add_16");

        internal static Bitmap application_xp_terminal_16 => (Bitmap)ResourceManager.GetObject("application_xp_terminal_16");

        internal static Bitmap delete_16 => (Bitmap)ResourceManager.GetObject("delete_16");

        internal static Bitmap document_export_16 => (Bitmap)ResourceManager.GetObject("document_export_16");

        internal static Bitmap regedit => (Bitmap)ResourceManager.GetObject("regedit");

        internal static Bitmap book_16 => (Bitmap)ResourceManager.GetObject("book_16");

        internal static Bitmap comment_box_16 => (Bitmap)ResourceManager.GetObject("comment_box_16");

        internal static Bitmap info_rhombus_16 => (Bitmap)ResourceManager.GetObject("info_rhombus_16");

        internal static Bitmap cart_full_16 => (Bitmap)ResourceManager.GetObject("cart_full_16");

        internal static Bitmap add_menu => (Bitmap)ResourceManager.GetObject("add_menu");

        internal static Bitmap move_to_folder_32 => (Bitmap)ResourceManager.GetObject("move_to_folder_32");

        internal static Bitmap folder_add => (Bitmap)ResourceManager.GetObject("folder_add");

        internal static Bitmap application_form_add => (Bitmap)ResourceManager.GetObject("application_form_add");

        internal static Bitmap application_xp_terminal_32 => (Bitmap)ResourceManager.GetObject("application_xp_terminal_32");

        internal static Bitmap delete_32 => (Bitmap)ResourceManager.GetObject("delete_32");

        internal static Bitmap down_32 => (Bitmap)ResourceManager.GetObject("down_32");

        internal static Bitmap up_32 => (Bitmap)ResourceManager.GetObject("up_32");

        internal static Bitmap tick => (Bitmap)ResourceManager.GetObject("tick");

        internal static Bitmap cancel => (Bitmap)ResourceManager.GetObject("cancel");

        internal static Bitmap document_export => (Bitmap)ResourceManager.GetObject("document_export");
    }
}
