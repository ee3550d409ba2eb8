using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// The property grid's file dialog for a shortcut's Location.
    /// </summary>
    public class ShortcutFileNameEditor : FileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            base.InitializeDialog(openFileDialog);
            openFileDialog.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
        }
    }
}
