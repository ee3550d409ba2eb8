using System;
using System.Windows.Forms;

namespace HelperFunctions
{
    /// <summary>
    /// Lets a window and its child controls take files dropped from the desktop or a file manager.
    /// </summary>
    public class ElevatedDragDropHandler
    {
        public event EventHandler<ElevatedDragDropArgs> ElevatedDragDrop;

        public void EnableDragDrop(IntPtr hWnd)
        {
            EnableDragDrop(Control.FromHandle(hWnd), hWnd);
        }

        private void EnableDragDrop(Control control, IntPtr hWnd)
        {
            control.AllowDrop = true;
            control.DragEnter += (sender, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            control.DragDrop += (sender, e) =>
            {
                if (e.Data.GetData(DataFormats.FileDrop) is string[] files)
                {
                    ElevatedDragDrop?.Invoke(this, new ElevatedDragDropArgs { HWnd = hWnd, Files = files });
                }
            };

            foreach (Control child in control.Controls)
            {
                EnableDragDrop(child, hWnd);
            }
        }
    }

    public class ElevatedDragDropArgs : EventArgs
    {
        /// <summary>
        /// The handle given to EnableDragDrop, whichever of its controls took the drop.
        /// </summary>
        public IntPtr HWnd { get; set; }

        public string[] Files { get; set; }
    }
}
