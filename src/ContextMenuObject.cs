using System.Drawing;
using Microsoft.Win32;

namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// An entry of the context menu, kept as a registry key: a Shortcut or a Submenu.
    /// </summary>
    public abstract class ContextMenuObject
    {
        /// <summary>
        /// What a shortcut's Location points at.
        /// </summary>
        public enum FileSystemObject
        {
            File,
            Folder,
            Command
        }

        public abstract string Name { get; set; }

        public abstract string Icon { get; set; }

        public abstract bool Hidden { get; set; }

        public abstract bool Separator { get; set; }

        public abstract Submenu Parent { get; set; }

        public abstract string KeyName { get; set; }

        public abstract Image IconImage { get; set; }

        internal abstract RegistryHive DefaultRegistryHive { get; set; }

        public abstract string RegistryPath { get; set; }

        public abstract void Create();

        public abstract void Edit();

        public abstract void Delete();

        public abstract void Export();

        public abstract void AddCollectionEntry();

        public abstract void DeleteCollectionEntry();

        public abstract object Clone();

        public abstract bool IsEquals(ContextMenuObject contextMenuObject);

        /// <summary>
        /// True where the key's CommandFlags value is 32, the separator flag; a value that is not
        /// a number counts as no flag.
        /// </summary>
        internal static bool IsSeparator(RegistryKey key) => int.TryParse(key.GetValue("CommandFlags", "").ToString(), out int commandFlags) && commandFlags.Equals(32);
    }
}
