using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HelperFunctions
{
    /// <summary>
    /// A window's place, size and state and its splitter distances, kept as an XML setting.
    /// </summary>
    [Serializable]
    public class WindowSettings
    {
        public Point Location { get; set; }

        public Size Size { get; set; }

        public FormWindowState WindowState { get; set; }

        public int[] SplitterDistances { get; set; }

        /// <summary>
        /// A maximized or minimized window keeps the bounds it will return to.
        /// </summary>
        public static WindowSettings Record(WindowSettings settings, Form form, SplitContainer[] splitContainers)
        {
            settings = settings ?? new WindowSettings();
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            settings.Location = bounds.Location;
            settings.Size = bounds.Size;
            settings.WindowState = form.WindowState;
            settings.SplitterDistances = splitContainers.Select(splitContainer => splitContainer.SplitterDistance).ToArray();
            return settings;
        }

        /// <summary>
        /// Does nothing before the first Record, so a first start keeps the designed layout.
        /// </summary>
        public static void Restore(WindowSettings settings, Form form, SplitContainer[] splitContainers)
        {
            if (settings == null) return;

            form.StartPosition = FormStartPosition.Manual;
            form.Location = settings.Location;
            form.Size = settings.Size;
            form.WindowState = settings.WindowState;
            for (int i = 0; i < Math.Min(splitContainers.Length, settings.SplitterDistances?.Length ?? 0); i++)
            {
                splitContainers[i].SplitterDistance = settings.SplitterDistances[i];
            }
        }
    }
}
