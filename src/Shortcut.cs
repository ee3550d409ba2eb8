/*
 * Represents one right-click menu command stored in the registry and moves it between the registry
 * and an editable object. GetShortcuts loads top-level entries into the static Shortcuts list,
 * reading each key's values and parsing its command subkey through GetProperties. Create, Edit and
 * Delete write the entry back, and each write first rebuilds the command text from Location and
 * Arguments with GetCommand. A shortcut with a Parent lives under the CommandStore shell key and
 * is listed by key name in the parent's SubCommands value, which Create and Delete rewrite. One
 * without a Parent lives under the path chosen by Settings.Default.Extension.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using HelperFunctions;
using Microsoft.Win32;
using Right_Click_Shortcuts_Creator.Properties;

namespace Right_Click_Shortcuts_Creator
{
    public class Shortcut : ContextMenuObject, ICloneable
    {
        /// <summary>
        /// Holds top-level shortcuts only; children are held in their parent's ContextMenuObjects.
        /// It is null until GetShortcuts runs and is replaced on each call, so AddCollectionEntry
        /// and DeleteCollectionEntry on a top-level shortcut need GetShortcuts to have run first.
        /// </summary>
        public static List<Shortcut> Shortcuts;

        [Category("Appearance")]
        public override string Name { get; set; }

        [Category("Appearance")]
        [Editor(typeof(IconFileNameEditor), typeof(UITypeEditor))]
        public override string Icon { get; set; }

        [Editor(typeof(ShortcutFileNameEditor), typeof(UITypeEditor))]
        [Category("Behavior")]
        public string Location { get; set; }

        [Category("Behavior")]
        public string Arguments { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public override bool Hidden { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public override bool Separator { get; set; }

        [Browsable(false)]
        public override Submenu Parent { get; set; }

        /// <summary>
        /// Holds the full command line that is stored as the default value of the command subkey.
        /// </summary>
        [Browsable(false)]
        public string Command { get; set; }

        [Browsable(false)]
        public override string KeyName { get; set; }

        [Browsable(false)]
        public override Image IconImage { get; set; }

        [Browsable(false)]
        internal override RegistryHive DefaultRegistryHive { get; set; } = RegistryHive.LocalMachine;

        [Browsable(false)]
        public override string RegistryPath { get; set; }

        /// <summary>
        /// Set by GetProperties to tell a folder, a file and a raw command apart. The getter is
        /// private, so only Clone and IsEquals in this class read it.
        /// </summary>
        [Browsable(false)]
        public FileSystemObject FileSystemObjectType { private get; set; }

        /// <summary>
        /// Takes only subkeys whose names start with SHORTCUT-, compared case-insensitively, which
        /// matches the key names Create and Edit give top-level shortcuts. A missing registryPath
        /// leaves Shortcuts empty rather than null.
        /// </summary>
        public static void GetShortcuts(RegistryHive registryHive, string registryPath)
        {
            Shortcuts = new List<Shortcut>();
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(registryHive, RegistryView.Registry64).OpenSubKey(registryPath))
            {
                if (registryKey != null)
                {
                    foreach (string subKey in registryKey.GetSubKeyNames())
                    {
                        if (subKey.StartsWith("SHORTCUT-", StringComparison.OrdinalIgnoreCase))
                        {
                            using (RegistryKey subRegistryKey = registryKey.OpenSubKey(subKey))
                            {
                                if (subRegistryKey != null)
                                {
                                    // An entry counts as hidden when an Extended value exists at
                                    // all; its data is ignored.
                                    Shortcut shortcut = new Shortcut
                                    {
                                        KeyName = subKey,
                                        DefaultRegistryHive = registryHive,
                                        Name = subRegistryKey.GetValue("MUIVerb", "").ToString(),
                                        Icon = subRegistryKey.GetValue("Icon", "").ToString(),
                                        Hidden = subRegistryKey.GetValueNames().Contains("Extended"),
                                        Separator = IsSeparator(subRegistryKey),
                                        RegistryPath = Path.Combine(registryPath, subKey),
                                    };

                                    // Icon is set in the initializer above before GetProperties
                                    // runs, because GetProperties ends by loading IconImage from
                                    // it. A key without a command subkey is still added, with
                                    // Location, Arguments and Command left null.
                                    using (RegistryKey commandKey = subRegistryKey.OpenSubKey("command"))
                                    {
                                        if (commandKey != null)
                                        {
                                            string command = commandKey.GetValue("", "").ToString();
                                            shortcut.GetProperties(command);
                                        }
                                    }
                                    Shortcuts.Add(shortcut);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works as the inverse of GetProperties. An existing C:\Tools\a.exe with no Arguments
        /// gives the path in quotes. An existing folder D:\Docs with no Arguments gives explorer
        /// /root,"D:\Docs". Location notepad, which is not on disk, with Arguments x.txt gives
        /// notepad x.txt unquoted. When both are null or empty, Command becomes empty.
        /// </summary>
        private void GetCommand()
        {
            if (!string.IsNullOrEmpty(Location) || !string.IsNullOrEmpty(Arguments))
            {
                if (File.Exists(Location) || Directory.Exists(Location))
                {
                    if (Path.GetExtension(Location) == ".exe" && string.IsNullOrEmpty(Arguments))
                    {
                        Command = $"\"{Location}\"";
                        return;
                    }

                    Command = string.IsNullOrEmpty(Arguments) ? $"explorer /root,\"{Location}\"" : $"\"{Location}\" {Arguments}";
                    return;
                }

                Command = string.IsNullOrEmpty(Arguments) ? $"{Location}" : $"{Location} {Arguments}";
                return;
            }

            Command = "";
        }

        /// <summary>
        /// Parses a command line into Location, Arguments and FileSystemObjectType, then loads
        /// IconImage from Icon, so Icon must already be set. A null or empty command changes
        /// nothing. Arguments is reset first so that values from an earlier parse do not survive.
        /// </summary>
        public void GetProperties(string command)
        {
            if (string.IsNullOrEmpty(command)) return;
            Command = command;
            Arguments = "";

            // Get location
            if (!command.StartsWith("explorer /root,"))
            {
                if (command.StartsWith("\""))
                {
                    // The index is found in the text after the opening quote, so it equals the
                    // length of the quoted path. For "C:\a.exe" -x (13 characters) the index is 8
                    // and Location is C:\a.exe. The arguments start at 8 + 3 = 11, past the
                    // closing quote and one space, which gives -x.
                    int closingQuotation = command.Substring(1).IndexOf("\"", StringComparison.Ordinal);
                    Location = command.Substring(1, closingQuotation);

                    if (closingQuotation + 3 <= command.Length - 1)
                    {
                        // Get arguments
                        Arguments = command.Substring(closingQuotation + 3);
                    }
                }
                else
                {
                    // An unquoted command is split at spaces: the first token is the location and
                    // the rest are joined again with single spaces. A path containing spaces must
                    // therefore be quoted to parse as one location.
                    string[] commandArray = command.Split(' ');
                    Location = commandArray[0];

                    if (commandArray.Length > 1)
                    {
                        for (int i = 1; i < commandArray.Length; i++)
                        {
                            Arguments += commandArray[i];
                            if (i < commandArray.Length - 1)
                            {
                                Arguments += " ";
                            }
                        }
                    }
                }
            }
            else
            {
                // Get location
                string[] commandArray = command.Split(new[] { ',' }, 2);
                // Splitting at the first comma only keeps any later commas in the path. For
                // explorer /root,"D:\Docs", trimming the quotes from the second part gives
                // D:\Docs.
                if (commandArray.Length > 1)
                {
                    Location = commandArray[1].Trim('"');
                }
            }

            // Check if location is a folder or file
            if (!string.IsNullOrEmpty(Arguments))
            {
                // Any arguments mark the entry as a file, even when Location is not on disk.
                FileSystemObjectType = FileSystemObject.File;
            }
            else if (Directory.Exists(Location))
            {
                FileSystemObjectType = FileSystemObject.Folder;
            }
            else if (File.Exists(Location))
            {
                FileSystemObjectType = FileSystemObject.File;
            }
            else
            {
                // When nothing on disk matches, the whole command line becomes Location with
                // Arguments empty. GetCommand then writes it back unchanged, so the command text
                // survives a load and save.
                Location = command;
                FileSystemObjectType = FileSystemObject.Command;
            }

            IconImage = Helper.GetImage(Icon, true);
        }

        /// <summary>
        /// A child gets the key name {ParentKey-N} under the CommandStore shell key. A top-level
        /// shortcut gets SHORTCUT-Name-N under the path for the selected extension, so Name Foo
        /// with draw 42 gives SHORTCUT-Foo-42.
        /// </summary>
        public override void Create()
        {
            Random random = new Random();
            if (Parent != null)
            {
                KeyName = $"{{{Parent.KeyName}-{random.Next(1, 99999999)}}}";
                RegistryPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
            }
            else
            {
                KeyName = $"SHORTCUT-{Name}-{random.Next(1, 9999)}";
                RegistryPath = HelperMethods.Extensions[Settings.Default.Extension];
            }
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).CreateSubKey(RegistryPath))
            {
                if (registryKey != null)
                {
                    // If the drawn name is taken, Create starts over with a new number and returns
                    // after the inner call, so the key is not written twice.
                    foreach (string subKeyName in registryKey.GetSubKeyNames())
                    {
                        if (subKeyName == KeyName)
                        {
                            Create();
                            return;
                        }
                    }
                    using (RegistryKey subRegistryKey = registryKey.CreateSubKey(KeyName))
                    {
                        if (subRegistryKey != null)
                        {
                            // From here on, RegistryPath points at the shortcut's own key, which
                            // Edit, Delete and Export use.
                            RegistryPath = Path.Combine(RegistryPath, KeyName);
                            GetCommand();

                            if (Parent != null)
                            {
                                // Write to SubCommands parent key
                                string subcommands = Submenu.GetSubcommands(Parent);

                                // The parent's SubCommands text is rebuilt from
                                // Parent.ContextMenuObjects, so this shortcut is listed only if it
                                // was added there, for example by AddCollectionEntry, before
                                // Create ran.
                                using (RegistryKey subcommandsKey = RegistryKey.OpenBaseKey(Parent.DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(Parent.RegistryPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
                                {
                                    subcommandsKey?.SetValue("SubCommands", subcommands);
                                }
                            }

                            subRegistryKey.SetValue("Icon", Icon);
                            subRegistryKey.SetValue("MUIVerb", Name);

                            // Extended is written only for top-level entries, as in Edit.
                            if (Parent == null && Hidden)
                            {
                                subRegistryKey.SetValue("Extended", "");
                            }

                            if (Separator)
                            {
                                // Edit deletes CommandFlags again when Separator is cleared.
                                subRegistryKey.SetValue("CommandFlags", 32);
                            }

                            using (RegistryKey commandKey = subRegistryKey.CreateSubKey("command"))
                            {
                                commandKey?.SetValue("", Command);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A top-level shortcut is deleted and written again under a fresh SHORTCUT- key name, so
        /// its key name follows a changed Name. A child is updated in place and keeps its key name,
        /// so the parent's SubCommands needs no change.
        /// </summary>
        public override void Edit()
        {
            GetCommand();

            if (Parent == null)
            {
                Delete();
                KeyName = $"SHORTCUT-{Name}-{new Random().Next(1, 9999)}";
                RegistryPath = Path.Combine(HelperMethods.Extensions[Settings.Default.Extension], KeyName);
            }
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).CreateSubKey(RegistryPath))
            {
                if (registryKey != null)
                {
                    registryKey.SetValue("Icon", Icon);
                    registryKey.SetValue("MUIVerb", Name);

                    if (Parent == null)
                    {
                        if (Hidden.Equals(true))
                        {
                            registryKey.SetValue("Extended", "");
                        }
                    }

                    // Extended is removed from children and from visible entries, so a child never
                    // keeps the hidden marker.
                    if (Parent != null || Hidden.Equals(false))
                    {
                        if (registryKey.GetValueNames().Contains("Extended"))
                        {
                            registryKey.DeleteValue("Extended");
                        }
                    }

                    if (Separator)
                    {
                        registryKey.SetValue("CommandFlags", 32);
                    }
                    else if (registryKey.GetValueNames().Contains("CommandFlags"))
                    {
                        registryKey.DeleteValue("CommandFlags");
                    }

                    using (RegistryKey commandKey = registryKey.CreateSubKey("command"))
                    {
                        commandKey?.SetValue("", Command);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the parent's SubCommands before removing the key: each sibling's key name
        /// followed by a semicolon, leaving out entries that Equals this shortcut. The object stays
        /// in Parent.ContextMenuObjects until DeleteCollectionEntry runs. A missing key is ignored
        /// because DeleteSubKeyTree gets throwOnMissingSubKey false.
        /// </summary>
        public override void Delete()
        {
            if (Parent != null)
            {
                // Remove from parent submenu SubCommands registry value
                using (RegistryKey registryKey = RegistryKey.OpenBaseKey(Parent.DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(Parent.RegistryPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
                {
                    if (registryKey != null)
                    {
                        string subCommands = Parent.ContextMenuObjects.Where(item => !item.Equals(this)).Aggregate("", (current, item) => current + item.KeyName + ";");
                        registryKey.SetValue("SubCommands", subCommands);
                    }
                }
            }

            // Remove shortcut
            RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).DeleteSubKeyTree(RegistryPath, false);
        }

        /// <summary>
        /// Opens the key only to get its full name from RegistryKey.ToString and hands that name to
        /// the export helper. Nothing is exported when the key is missing.
        /// </summary>
        public override void Export()
        {
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(RegistryPath))
            {
                if (registryKey != null) 
                {
                    Helper.ExportRegistry(registryKey.ToString());
                }
            }
        }

        /// <summary>
        /// Adds the object to the parent's children or, at top level, to Shortcuts;
        /// DeleteCollectionEntry mirrors this. Neither method touches the registry.
        /// </summary>
        public override void AddCollectionEntry()
        {
            if (Parent != null)
            {
                Parent.ContextMenuObjects.Add(this);
                return;
            }
            Shortcuts.Add(this);
        }

        public override void DeleteCollectionEntry()
        {
            if (Parent != null)
            {
                Parent.ContextMenuObjects.Remove(this);
                return;
            }
            Shortcuts.Remove(this);
        }

        /// <summary>
        /// KeyName, Hidden, Separator and DefaultRegistryHive are not copied, so the clone has them
        /// at their defaults, with the hive set to LocalMachine.
        /// </summary>
        public override object Clone()
        {
            return new Shortcut
            {
                Name = Name,
                Arguments = Arguments,
                Command = Command,
                Icon = Icon,
                IconImage = IconImage,
                Location = Location,
                Parent = Parent,
                FileSystemObjectType = FileSystemObjectType,
                RegistryPath = RegistryPath
            };
        }

        /// <summary>
        /// Throws InvalidCastException for anything other than a Shortcut. Parent is compared by
        /// reference, and Hidden, Separator and KeyName take no part in the comparison.
        /// </summary>
        public override bool IsEquals(ContextMenuObject contextMenuObject)
        {
            Shortcut o = (Shortcut)contextMenuObject;
            return Name == o.Name && Arguments == o.Arguments && Command == o.Command && Icon == o.Icon && Location == o.Location && Parent == o.Parent && FileSystemObjectType == o.FileSystemObjectType;
        }
    }
}
