namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// The property grid's file dialog for a shortcut's Location.
    /// </summary>
    public class ShortcutFileNameEditor : IconFileNameEditor
    {
        protected override string Filter => "Programs (*.exe)|*.exe|All files (*.*)|*.*";
    }
}
