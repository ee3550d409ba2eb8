using System;
using System.Windows.Forms;

namespace Right_Click_Shortcuts_Creator
{
    static class Program
    {
        /// <summary>
        /// Windows Forms dialogs and drag and drop need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This must run before any control is created.
            Application.EnableVisualStyles();
            Application.Run(new FormMain());
        }
    }
}
