using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// The property grid's file dialog for an entry's Icon.
    /// </summary>
    public class IconFileNameEditor : FileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            base.InitializeDialog(openFileDialog);
            openFileDialog.Filter = "Icons (*.ico;*.exe;*.dll)|*.ico;*.exe;*.dll";
        }
    }
}
