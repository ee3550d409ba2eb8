/*
 * Models a cascading right-click submenu whose registry key carries a SubCommands value: a
 * semicolon-separated list of key names under the CommandStore shell key, each holding one child
 * entry. GetMenus loads top-level submenus into the static Submenus list. GetMenuEntries then
 * walks each list recursively, making a nested Submenu for a child key that has its own
 * SubCommands value and a Shortcut for any other. Create, Edit, Remove and Delete write the tree
 * back and rebuild SubCommands values from ContextMenuObjects, which keeps the in-memory lists and
 * the registry in step.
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
    public class Submenu : ContextMenuObject, ICloneable
    {
        /// <summary>
        /// Holds top-level submenus only; it is null until GetMenus runs and is replaced on each
        /// call.
        /// </summary>
        public static List<Submenu> Submenus;

        [Category("Appearance")]
        public override string Name { get; set; }

        [Category("Appearance")]
        [Editor(typeof(IconFileNameEditor), typeof(UITypeEditor))]
        public override string Icon { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public override bool Hidden { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public override bool Separator { get; set; }

        [Browsable(false)]
        public override string KeyName { get; set; }

        [Browsable(false)]
        public override Image IconImage { get; set; }

        [Browsable(false)]
        public override Submenu Parent { get; set; }

        [Browsable(false)]
        internal override RegistryHive DefaultRegistryHive { get; set; } = RegistryHive.LocalMachine;

        [Browsable(false)]
        public override string RegistryPath { get; set; }

        /// <summary>
        /// Holds the children in menu order, and that order is the order written to SubCommands.
        /// </summary>
        public List<ContextMenuObject> ContextMenuObjects = new List<ContextMenuObject>();

        /// <summary>
        /// Counts from the topmost ancestor, so every level of one tree shares a single limit of 16
        /// items.
        /// </summary>
        public bool IsLimitHit()
        {
            return Count() >= 16;
        }

        /// <summary>
        /// With parent true the call climbs to the root, while the recursive calls pass false so
        /// they only count downward. The total is each direct child plus all descendants of each
        /// nested submenu, and submenus count as items themselves. A root with three children, one
        /// of them a submenu holding four shortcuts, counts 3 + 4 = 7.
        /// </summary>
        private int Count(bool parent = true)
        {
            // Count the number of items in a submenu
            if (parent && Parent != null)
            {
                return Parent.Count();
            }
            return ContextMenuObjects.Count + ContextMenuObjects.OfType<Submenu>().Sum(subMenu => subMenu.Count(false));
        }

        /// <summary>
        /// Unlike Count, this starts at this menu rather than the root and counts only Shortcut
        /// objects, at every depth.
        /// </summary>
        public int TotalShortcuts()
        {
            // Count the total number of shortcuts in all submenus
            int count = ContextMenuObjects.OfType<Shortcut>().Count();
            foreach (Submenu submenu in ContextMenuObjects.OfType<Submenu>())
            {
                count += submenu.TotalShortcuts();
            }
            return count;
        }

        /// <summary>
        /// Replaces ContextMenuObjects with the entries named in this key's SubCommands value, in
        /// that order; a missing key leaves the old list untouched. Each name is looked up under
        /// the CommandStore shell key of HKEY_LOCAL_MACHINE, whatever this menu's own hive is.
        /// </summary>
        private void GetMenuEntries()
        {
            using (RegistryKey menuKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(RegistryPath))
            {
                if (menuKey != null)
                {
                    // Get subkeys of menu
                    string subcommands = menuKey.GetValue("SubCommands", "").ToString();
                    // Empty pieces are dropped, so the trailing semicolon written by
                    // GetSubcommands and Edit adds no entry: A;B; gives A and B.
                    string[] subcommandArray = subcommands.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    ContextMenuObjects = new List<ContextMenuObject>();
                    // Get entries
                    foreach (string subcommand in subcommandArray)
                    {
                        // Any exception while reading one entry skips that entry and leaves the
                        // rest of the list to load.
                        try
                        {
                            using (RegistryKey subcommandKey = Registry.LocalMachine.OpenSubKey($"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\{subcommand}"))
                            {
                                // A child with its own SubCommands value, even an empty one,
                                // becomes a nested submenu and is loaded recursively. A key
                                // without that value, or a name with no key at all, becomes a
                                // Shortcut.
                                if (subcommandKey != null && subcommandKey.GetValueNames().Any(value => value.Equals("SubCommands")))
                                {
                                    Submenu submenu = new Submenu
                                    {
                                        Parent = this,
                                        KeyName = subcommand,
                                        DefaultRegistryHive = RegistryHive.LocalMachine,
                                        RegistryPath = $"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\{subcommand}",
                                        Name = subcommandKey.GetValue("MUIVerb", "").ToString(),
                                        Icon = subcommandKey.GetValue("Icon", "").ToString(),
                                        Hidden = subcommandKey.GetValueNames().Contains("Extended")
                                    };
                                    if (IsSeparator(subcommandKey))
                                    {
                                        submenu.Separator = true;
                                    }
                                    submenu.IconImage = Helper.GetImage(submenu.Icon, true);
                                    submenu.GetMenuEntries();
                                    ContextMenuObjects.Add(submenu);
                                }
                                else
                                {
                                    // When the key is missing, the shortcut is still added,
                                    // holding only its key name, hive and path.
                                    Shortcut shortcut = new Shortcut
                                    {
                                        Parent = this,
                                        KeyName = subcommand,
                                        DefaultRegistryHive = RegistryHive.LocalMachine,
                                        RegistryPath = Path.Combine("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell", subcommand)
                                    };
                                    using (RegistryKey shortcutKey = RegistryKey.OpenBaseKey(shortcut.DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(shortcut.RegistryPath))
                                    {
                                        if (shortcutKey != null)
                                        {
                                            shortcut.Name = shortcutKey.GetValue("MUIVerb", "").ToString();
                                            shortcut.Icon = shortcutKey.GetValue("Icon", "").ToString();
                                            shortcut.Hidden = shortcutKey.GetValueNames().Contains("Extended");
                                            if (IsSeparator(shortcutKey))
                                            {
                                                shortcut.Separator = true;
                                            }
                                            using (RegistryKey commandKey = shortcutKey.OpenSubKey("command"))
                                            {
                                                if (commandKey != null)
                                                {
                                                    string command = commandKey.GetValue("", "").ToString();
                                                    shortcut.GetProperties(command);
                                                }
                                            }
                                        }
                                    }
                                    ContextMenuObjects.Add(shortcut);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike GetShortcuts, this does not filter key names: every subkey with a SubCommands
        /// value counts as a submenu. When a key has no Icon value, a fixed shell32.dll icon
        /// reference is used instead.
        /// </summary>
        public static void GetMenus(RegistryHive registryHive, string registryPath)
        {
            Submenus = new List<Submenu>();
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(registryHive, RegistryView.Registry64).OpenSubKey(registryPath))
            {
                if (registryKey != null)
                {
                    foreach (string subKey in registryKey.GetSubKeyNames())
                    {
                        using (RegistryKey subRegistryKey = registryKey.OpenSubKey(subKey))
                        {
                            if (subRegistryKey != null && subRegistryKey.GetValueNames().Any(value => value.Equals("SubCommands")))
                            {
                                Submenu submenu = new Submenu
                                {
                                    KeyName = subKey,
                                    DefaultRegistryHive = registryHive,
                                    RegistryPath = registryPath + "\\" + subKey,
                                    Name = subRegistryKey.GetValue("MUIVerb", "").ToString(),
                                    Icon = subRegistryKey.GetValue("Icon", @"%SystemRoot%\System32\shell32.dll,46").ToString(),
                                    Hidden = subRegistryKey.GetValueNames().Contains("Extended"),
                                    Separator = IsSeparator(subRegistryKey)
                                };
                                submenu.IconImage = Helper.GetImage(submenu.Icon, true);
                                submenu.GetMenuEntries();
                                Submenus.Add(submenu);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the SubCommands text from each child's KeyName followed by a semicolon, skipping
        /// null children and empty key names. Children A and B give A;B;, and no children give an
        /// empty string.
        /// </summary>
        public static string GetSubcommands(Submenu submenu)
        {
            return submenu.ContextMenuObjects.Where(contextMenuObject => contextMenuObject != null).Where(contextMenuObject => !string.IsNullOrEmpty(contextMenuObject.KeyName)).Aggregate("", (current, contextMenuObject) => current + $"{contextMenuObject.KeyName};");
        }

        /// <summary>
        /// Draws SUBMENU plus a random number until no key with that name exists under the chosen
        /// base path, then creates the key there. RegistryPath is rebuilt from the base path on
        /// each try, so rejected names do not pile up in it. KeyName is set just before the
        /// parent's SubCommands is rebuilt, so this menu is listed there only if it is already in
        /// Parent.ContextMenuObjects.
        /// </summary>
        public override void Create()
        {
            while (true)
            {
                Random random = new Random();
                string keyName = "SUBMENU" + random.Next(1, 99999999);
                if (Parent != null)
                {
                    RegistryPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
                }
                else
                {
                    RegistryPath = HelperMethods.Extensions[Settings.Default.Extension];
                }

                RegistryPath = RegistryPath + "\\" + keyName;
                using (RegistryKey menuKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(RegistryPath))
                {
                    if (menuKey == null)
                    {
                        using (RegistryKey subRegistryKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).CreateSubKey(RegistryPath))
                        {
                            if (subRegistryKey != null)
                            {
                                KeyName = keyName;

                                subRegistryKey.SetValue("MUIVerb", Name);
                                subRegistryKey.SetValue("Icon", Icon);

                                // Extended is written only on top-level submenus, as in Edit.
                                if (Parent == null && Hidden)
                                {
                                    subRegistryKey.SetValue("Extended", "");
                                }

                                if (Separator)
                                {
                                    subRegistryKey.SetValue("CommandFlags", 32);
                                }

                                string subcommands = GetSubcommands(this);
                                // SubCommands is written even when empty, because its presence is
                                // what GetMenus and GetMenuEntries use to recognise the key as a
                                // submenu.
                                subRegistryKey.SetValue("SubCommands", subcommands);

                                if (Parent != null)
                                {
                                    // Write to SubCommands parent key
                                    string parentSubcommands = GetSubcommands(Parent);

                                    using (RegistryKey parentSubcommandsKey = RegistryKey.OpenBaseKey(Parent.DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(Parent.RegistryPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
                                    {
                                        parentSubcommandsKey?.SetValue("SubCommands", parentSubcommands);
                                    }
                                }
                            }
                            // The loop ends once a free name has been found, even if CreateSubKey
                            // returned null.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes each child first, depth-first through nested submenus, then this menu's own key
        /// through Remove. The loop runs over a copy of the list. Child keys sit under the
        /// CommandStore shell key rather than under this key, so only this loop removes them.
        /// </summary>
        public override void Delete()
        {
            foreach (ContextMenuObject contextMenuObject in ContextMenuObjects.ToArray())
            {
                contextMenuObject.Delete();
            }

            Remove();
        }

        /// <summary>
        /// Deletes only this menu's own key tree, ignoring a missing key, then drops this menu from
        /// the parent's SubCommands by listing each sibling that does not Equals it. Child entries
        /// under the CommandStore shell key stay in place, and the object stays in
        /// Parent.ContextMenuObjects until DeleteCollectionEntry runs.
        /// </summary>
        public void Remove()
        {
            RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).DeleteSubKeyTree(RegistryPath, false);

            if (Parent != null)
            {
                // Remove from parent submenu SubCommands registry value
                using (RegistryKey registryKey = RegistryKey.OpenBaseKey(Parent.DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(Parent.RegistryPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
                {
                    if (registryKey != null)
                    {
                        string subcommands = Parent.ContextMenuObjects.Where(contextMenuObject => !contextMenuObject.Equals(this)).Aggregate("", (current, contextMenuObject) => current + $"{contextMenuObject.KeyName};");
                        registryKey.SetValue("SubCommands", subcommands);
                    }
                }
            }
        }
        /// <summary>
        /// Updates the existing key in place and writes nothing if the key is missing. KeyName does
        /// not change, so the parent's SubCommands is left as it is. This menu's own SubCommands is
        /// rebuilt from ContextMenuObjects, so reordering and removals made in memory take effect.
        /// </summary>
        public override void Edit()
        {
            using (RegistryKey menuKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(RegistryPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
            {
                if (menuKey != null)
                {
                    menuKey.SetValue("MUIVerb", Name);
                    menuKey.SetValue("Icon", Icon);

                    if (Parent == null)
                    {
                        if (Hidden.Equals(true))
                        {
                            menuKey.SetValue("Extended", "");
                        }
                    }

                    // Extended is cleared on nested and visible submenus, matching Create, which
                    // writes it only at the top level.
                    if (Parent != null || Hidden.Equals(false))
                    {
                        if (menuKey.GetValueNames().Contains("Extended"))
                        {
                            menuKey.DeleteValue("Extended");
                        }
                    }

                    if (Separator)
                    {
                        menuKey.SetValue("CommandFlags", 32);
                    }
                    else if (menuKey.GetValueNames().Contains("CommandFlags"))
                    {
                        menuKey.DeleteValue("CommandFlags");
                    }

                    string subcommands = ContextMenuObjects.Aggregate("", (current, contextMenuObject) => current + $"{contextMenuObject.KeyName};");
                    menuKey.SetValue("SubCommands", subcommands);
                }
            }
        }

        /// <summary>
        /// Collects, in menu order, the full names of this menu's key, each shortcut child's key
        /// and, recursively, each nested submenu's keys, so they can be exported together. Keys
        /// that do not exist are left out, and the list is empty when this menu's own key is
        /// missing.
        /// </summary>
        private List<string> GetRegistryLocations()
        {
            List<string> registryLocations = new List<string>();
            using (RegistryKey registryKey = RegistryKey.OpenBaseKey(DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(RegistryPath, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
            {
                if (registryKey != null) 
                {
                    registryLocations.Add(registryKey.ToString());
                    foreach (ContextMenuObject contextMenuObject in ContextMenuObjects)
                    {
                        switch (contextMenuObject)
                        {
                            case Shortcut shortcutObject:
                                {
                                    using (RegistryKey subRegistryKey = RegistryKey.OpenBaseKey(shortcutObject.DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(shortcutObject.RegistryPath))
                                    {
                                        if (subRegistryKey != null) 
                                        {
                                            registryLocations.Add(subRegistryKey.ToString());
                                        }
                                    }

                                    break;
                                }
                            case Submenu submenuObject:
                                registryLocations.AddRange(submenuObject.GetRegistryLocations());
                                break;
                        }
                    }
                }
            }
            return registryLocations;
        }

        /// <summary>
        /// Adds the object to the parent's children or, at top level, to Submenus, without any
        /// registry change.
        /// </summary>
        public override void AddCollectionEntry()
        {
            if (Parent != null)
            {
                Parent.ContextMenuObjects.Add(this);
                return;
            }
            Submenus.Add(this);
        }

        public override void DeleteCollectionEntry()
        {
            if (Parent != null)
            {
                Parent.ContextMenuObjects.Remove(this);
                return;
            }
            Submenus.Remove(this);
        }

        /// <summary>
        /// The clone shares the same ContextMenuObjects list rather than a copy, so adding or
        /// removing children through either object changes both. KeyName, Hidden, Separator and
        /// DefaultRegistryHive take their defaults.
        /// </summary>
        public override object Clone()
        {
            return new Submenu
            {
                Name = Name,
                Icon = Icon,
                IconImage = IconImage,
                Parent = Parent,
                RegistryPath = RegistryPath,
                ContextMenuObjects = ContextMenuObjects
            };
        }

        /// <summary>
        /// Compares only Name, Icon and Parent, the last by reference, and throws
        /// InvalidCastException for anything other than a Submenu.
        /// </summary>
        public override bool IsEquals(ContextMenuObject contextMenuObject)
        {
            Submenu o = (Submenu)contextMenuObject;
            return Name == o.Name && Icon == o.Icon && Parent == o.Parent;
        }
        public override void Export()
        {
            Helper.ExportRegistryAll(GetRegistryLocations());
        }
    }
}
