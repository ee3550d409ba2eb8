using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// The property grid's file dialog for an entry's Icon.
    /// </summary>
    public class IconFileNameEditor : UITypeEditor
    {
        /// <summary>
        /// Virtual so a subclass can offer other file types. Each description and its patterns form
        /// a "text|patterns" pair.
        /// </summary>
        protected virtual string Filter => "Icons (*.ico;*.exe;*.dll)|*.ico;*.exe;*.dll";

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A value that is not a string starts the dialog with no file name.
            using (OpenFileDialog openFileDialog = new OpenFileDialog { Filter = Filter, FileName = value as string })
            {
                // Cancelling hands back the old value, so the grid records no edit.
                return openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : value;
            }
        }
    }
}
