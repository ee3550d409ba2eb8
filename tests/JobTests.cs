/*
 * Drives the main window the way a user would, then checks the registry keys, settings and files
 * the program leaves behind. It clicks toolbar buttons, raises protected event methods through
 * reflection and answers modal dialogs on a timer. Each test starts from the registry state the
 * base class prepares, with the menu target already saved, and most edits reach the registry only
 * once Apply is clicked. An entry added while a submenu or one of its children is selected lands
 * in that submenu, so tests clear the selection before adding at the top level.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Right_Click_Shortcuts_Creator.Properties;
using Xunit;
using static Right_Click_Shortcuts_Creator.ContextMenuObject;

namespace Right_Click_Shortcuts_Creator.Tests
{
    /// <summary>
    /// One test a job, through the main window as a user reaches it.
    /// </summary>
    public class JobTests : ProgramTest
    {
        /// <summary>
        /// Writes a top-level entry as the tests expect to find it: a SHORTCUT-&lt;name&gt;-1 key
        /// under the menu path, the shown text in MUIVerb, and a command subkey whose default value
        /// is the command line.
        /// </summary>
        private static void WriteShortcut(string menuPath, string name)
        {
            using (RegistryKey key = LocalMachine.CreateSubKey($@"{menuPath}\SHORTCUT-{name}-1"))
            {
                key.SetValue("MUIVerb", name);
                key.CreateSubKey("command").SetValue("", "notepad");
            }
        }

        /// <summary>
        /// Finds the one top-level key of an entry by its name prefix, ignoring case; Single fails
        /// the test if the entry wrote no key or more than one.
        /// </summary>
        private static string TopKey(string name) => SubKeys(MenuPath(Extension)).Single(key => key.StartsWith($"shortcut-{name}-", StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void StartShowsTheEntriesOfTheSavedTarget()
        {
            // Written before Start, so the tree can only be filled by reading the registry at
            // load.
            WriteShortcut(MenuPath(Extension), "Existing");

            FormMain form = Start();

            Assert.Equal(new[] { "Existing" }, Tree(form).Nodes.Cast<TreeNode>().Select(node => node.Text));
        }

        [Fact]
        public void ChoosingAnotherTargetReloadsTheTreeAndSavesTheChoice()
        {
            // The class key makes the second extension one of the targets offered in the combo
            // box, where FindStringExact finds it below.
            LocalMachine.CreateSubKey($@"SOFTWARE\Classes\{Extension}2").Dispose();
            WriteShortcut(MenuPath(Extension + "2"), "Other");
            FormMain form = Start();
            ComboBox comboBox = Get<ToolStripComboBox>(form, "toolStripComboBoxExtensions").ComboBox;

            comboBox.SelectedIndex = comboBox.FindStringExact(Extension + "2");
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which is
            // raised only for user choices, so the protected raiser is invoked by reflection to
            // run the program's handler.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comboBox, new object[] { EventArgs.Empty });

            Assert.Equal("Other", Tree(form).Nodes.Cast<TreeNode>().Single().Text);
            // The handler must also have saved the choice under the user's settings key.
            using (RegistryKey settings = Registry.CurrentUser.OpenSubKey(SettingsKey))
            {
                Assert.Equal(Extension + "2", settings.GetValue("Extension"));
            }
        }

        [Fact]
        public void AddSubmenuThenApplyWritesASubmenuKey()
        {
            FormMain form = Start();

            form.toolStripButtonAddSubmenu.PerformClick();
            ((Submenu)Tree(form).SelectedNode.Tag).Hidden = true;
            // Apply answers its dialogs with OK; the Hidden flag set above must come out as an
            // Extended value on the key.
            Apply(form);

            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{SubKeys(MenuPath(Extension)).Single()}"))
            {
                Assert.Equal("New Submenu", key.GetValue("MUIVerb"));
                Assert.Contains("SubCommands", key.GetValueNames());
                Assert.Contains("Extended", key.GetValueNames());
            }
        }

        [Fact]
        public void AddFileFolderAndCommandThenApplyWritesShortcutKeys()
        {
            // An empty file is enough, since the entry uses the path and not the contents.
            string file = NewFile("tool.exe");
            FormMain form = Start();

            AddShortcut(form, file, FileSystemObject.File);
            AddShortcut(form, TempFolder, FileSystemObject.Folder);
            form.toolStripButtonAddCustomCommand.PerformClick();
            ((Shortcut)Tree(form).SelectedNode.Tag).Hidden = true;
            Apply(form);

            // A file entry is named after the file without its extension, uses the file as its
            // icon and quotes the path in its command.
            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{TopKey("tool")}"))
            {
                Assert.Equal("tool", key.GetValue("MUIVerb"));
                Assert.Equal(file, key.GetValue("Icon"));
                Assert.Equal($"\"{file}\"", key.OpenSubKey("command").GetValue(""));
            }
            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{TopKey(Path.GetFileName(TempFolder))}"))
            {
                // A folder entry gets a fixed shell icon and a command that opens the folder as
                // the explorer root.
                Assert.Equal(@"%SystemRoot%\System32\shell32.dll,4", key.GetValue("Icon"));
                Assert.Equal($"explorer /root,\"{TempFolder}\"", key.OpenSubKey("command").GetValue(""));
            }
            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{TopKey("New Custom Command")}"))
            {
                // A new custom command gets this default command line, and Hidden set before Apply
                // again shows as Extended.
                Assert.Equal("explorer.exe shell:::{2559a1f3-21d7-11d4-bdaf-00c04f60b9f0}", key.OpenSubKey("command").GetValue(""));
                Assert.Contains("Extended", key.GetValueNames());
            }
        }
    
        [Fact]
        public void ImportFolderPutsProgramsOtherFilesAndSubfoldersIntoSubmenus()
        {
            // Two programs, one other file and one subfolder, each group expected in a submenu of
            // its own.
            NewFile("a.exe");
            NewFile("b.exe");
            NewFile("notes.txt");
            Directory.CreateDirectory(Path.Combine(TempFolder, "sub"));
            FormMain form = Start();

            // The modal form keeps the FolderBrowserDialog in its owner field; fill sets the
            // folder's path there, then closes the form with OK.
            Answering(DialogResult.OK, form.toolStripButtonImport.PerformClick, dialog =>
            {
                Get<FolderBrowserDialog>(dialog, "owner").SelectedPath = TempFolder;
                dialog.DialogResult = DialogResult.OK;
            });

            // Names inside each submenu are sorted, so only the grouping is checked; the submenus
            // themselves come as programs, other files, then subfolders.
            Assert.Equal(new[] { "a,b", "notes", "sub" }, Submenu.Submenus.Select(submenu => string.Join(",", submenu.ContextMenuObjects.Select(item => item.Name).OrderBy(name => name))));
            Assert.Equal(3, Tree(form).Nodes.Count);
        }

        [Fact]
        public void FilesDroppedOnThePropertyGridBecomeShortcuts()
        {
            string file = NewFile("dropped.txt");
            FormMain form = Start();
            PropertyGrid propertyGrid = Get<PropertyGrid>(form, "propertyGrid");

            // A file and a folder dropped together, in the FileDrop format.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { file, TempFolder });
            // OnDragDrop is protected, so reflection calls it to run the grid's drop handler
            // without a real drag.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(propertyGrid, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

            // Each dropped path becomes a top-level shortcut in drop order, named without its
            // extension.
            Assert.Equal(new[] { "dropped", Path.GetFileName(TempFolder) }, Shortcut.Shortcuts.Select(shortcut => shortcut.Name));
            Assert.Equal(2, Tree(form).Nodes.Count);
        }

        [Fact]
        public void EditingEntriesThenApplyRewritesTheirKeys()
        {
            FormMain form = Start();
            form.toolStripButtonAddSubmenu.PerformClick();
            Submenu submenu = (Submenu)Tree(form).SelectedNode.Tag;
            // With the submenu selected, the command goes inside it and then becomes the
            // selection.
            form.toolStripButtonAddCustomCommand.PerformClick();
            Shortcut nested = (Shortcut)Tree(form).SelectedNode.Tag;
            // Clearing the selection makes the next command a top-level entry.
            Tree(form).SelectedNode = null;
            form.toolStripButtonAddCustomCommand.PerformClick();
            Shortcut topLevel = (Shortcut)Tree(form).SelectedNode.Tag;
            // Applied first, so the edits below change keys that already exist.
            Apply(form);

            // Every change goes through the grid, so the program's change handlers run and refresh
            // the tree.
            SetInGrid(form, topLevel, "Name", "Renamed");
            SetInGrid(form, topLevel, "Hidden", true);
            SetInGrid(form, topLevel, "Icon", "missing.dll,2");
            SetInGrid(form, submenu, "Name", "Renamed menu");
            SetInGrid(form, nested, "Name", "Renamed nested");
            SetInGrid(form, nested, "Location", "notepad");
            SetInGrid(form, nested, "Arguments", "file.txt");
            SetInGrid(form, nested, "Separator", true);
            Assert.Equal("Renamed", Node(form, topLevel).Text);
            // A file with no image readable gets the placeholder, and the program goes on.
            Assert.True(Tree(form).ImageList.Images.ContainsKey(Node(form, topLevel).ImageKey));
            // The second Apply must replace the top-level key written under the old name and
            // rewrite the nested entry's key.
            Apply(form);

            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{TopKey("Renamed")}"))
            {
                Assert.Equal("Renamed", key.GetValue("MUIVerb"));
                Assert.Equal("missing.dll,2", key.GetValue("Icon"));
                Assert.Contains("Extended", key.GetValueNames());
            }
            // Exactly one top-level shortcut key remains, so the one under the old name was
            // removed.
            Assert.Single(SubKeys(MenuPath(Extension)), key => key.StartsWith("shortcut-", StringComparison.OrdinalIgnoreCase));
            using (RegistryKey key = Open(submenu.RegistryPath))
            {
                Assert.Equal("Renamed menu", key.GetValue("MUIVerb"));
            }
            using (RegistryKey key = Open(nested.RegistryPath))
            {
                Assert.Equal("Renamed nested", key.GetValue("MUIVerb"));
                // Separator set to true is stored as CommandFlags 32, and the command joins
                // Location and Arguments with one space.
                Assert.Equal(32, key.GetValue("CommandFlags"));
                Assert.Equal("notepad file.txt", key.OpenSubKey("command").GetValue(""));
            }

            // A name too long for a key fails on Apply, which says so, runs nothing after it and
            // shows the registry again.
            Tree(form).SelectedNode = null;
            form.toolStripButtonAddCustomCommand.PerformClick();
            // The name goes into the key name together with the shortcut- prefix and a trailing
            // part: at least 9 + 250 + 1 = 260 characters, past the registry's 255-character limit
            // for key names.
            SetInGrid(form, Tree(form).SelectedNode.Tag, "Name", new string('n', 250));
            // The only dialog shown is the error, whose caption is the exception's type name.
            Assert.Equal(new[] { typeof(ArgumentException).ToString() }, Answering(DialogResult.OK, form.toolStripButtonApplyChanges.PerformClick));
            // The reloaded tree holds only what the registry has: the two applied entries, not the
            // failed command.
            Assert.Equal(new[] { "Renamed menu", "Renamed" }, Tree(form).Nodes.Cast<TreeNode>().Select(node => node.Text));
        }

        /// <summary>
        /// Selects the entry and sets the property through the grid's own entry, as Enter in the grid does.
        /// </summary>
        private static void SetInGrid(FormMain form, object entry, string property, object value)
        {
            // Selecting the node loads its object into the grid; the selected grid item is then
            // walked up to the root so every category and property can be searched.
            Select(form, Node(form, entry));
            GridItem root = Get<PropertyGrid>(form, "propertyGrid").SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            // Flattens the whole grid and picks the property row by its label; Single fails if the
            // label is missing or repeated.
            GridItem item = All<GridItem>(root.GridItems, gridItem => gridItem.GridItems).Single(gridItem => gridItem.GridItemType == GridItemType.Property && gridItem.Label == property);
            // The entry's SetValue(object, out string) is found by its exact signature, so the
            // value passes through the grid's own conversion and change notification; null fills
            // the out slot.
            item.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(item, new[] { value, null });
        }

        /// <summary>
        /// A submenu holding two custom commands, applied.
        /// </summary>
        private FormMain StartWithSubmenu(out Submenu submenu)
        {
            FormMain form = Start();
            form.toolStripButtonAddSubmenu.PerformClick();
            submenu = (Submenu)Tree(form).SelectedNode.Tag;
            form.toolStripButtonAddCustomCommand.PerformClick();
            // Both commands land in the submenu, because the second is added while the first, a
            // child of the submenu, is selected.
            form.toolStripButtonAddCustomCommand.PerformClick();
            Apply(form);
            return form;
        }

        private static string SubCommands(Submenu submenu)
        {
            using (RegistryKey key = Open(submenu.RegistryPath))
            {
                // SubCommands holds the submenu's children as key names in menu order, each
                // followed by a semicolon.
                return key.GetValue("SubCommands").ToString();
            }
        }

        [Fact]
        public void RemoveThenApplyDeletesTheKeyAndUnlistsIt()
        {
            FormMain form = StartWithSubmenu(out Submenu submenu);
            ContextMenuObject first = submenu.ContextMenuObjects[0], second = submenu.ContextMenuObjects[1];

            // The first child of the submenu node, which is the first command.
            Select(form, Tree(form).Nodes[0].Nodes[0]);
            form.toolStripButtonRemove.PerformClick();
            Apply(form);

            // Open gives null once the key no longer exists.
            Assert.Null(Open(first.RegistryPath));
            // Only the remaining command is listed, still with its trailing semicolon.
            Assert.Equal(second.KeyName + ";", SubCommands(submenu));
        }

        [Fact]
        public void MoveUpThenApplyRewritesTheOrder()
        {
            FormMain form = StartWithSubmenu(out Submenu submenu);
            ContextMenuObject first = submenu.ContextMenuObjects[0], second = submenu.ContextMenuObjects[1];

            Select(form, Tree(form).Nodes[0].Nodes[1]);
            // Moving the second command up swaps the two names in the list.
            form.toolStripButtonMoveUp.PerformClick();
            Apply(form);

            Assert.Equal($"{second.KeyName};{first.KeyName};", SubCommands(submenu));
        }

        [Fact]
        public void CancelChangesDropsWhatIsPending()
        {
            FormMain form = Start();
            form.toolStripButtonAddSubmenu.PerformClick();

            // Cancel drops the unapplied submenu before anything reached the registry.
            form.toolStripButtonCancelChanges.PerformClick();

            Assert.Empty(Tree(form).Nodes);
            // With nothing pending, Apply shows no dialog, so no captions are collected.
            Assert.Empty(Answering(DialogResult.OK, form.toolStripButtonApplyChanges.PerformClick));
            Assert.Empty(SubKeys(MenuPath(Extension)));
        }

        [Fact]
        public void ExportWritesARegFileOfTheSubmenuAndItsEntries()
        {
            FormMain form = StartWithSubmenu(out Submenu submenu);
            string file = Path.Combine(TempFolder, "export.reg");

            Select(form, Tree(form).Nodes[0]);
            Answering(DialogResult.OK, form.toolStripButtonExport.PerformClick, dialog =>
            {
                // The save dialog is searched for its editable file-name box and its Save button;
                // typing the path and clicking Save writes the file.
                All<Control>(dialog.Controls, control => control.Controls).OfType<ComboBox>().First(comboBox => comboBox.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All<Control>(dialog.Controls, control => control.Controls).OfType<Button>().First(button => button.Text.Contains("Save")).PerformClick();
            });

            string text = File.ReadAllText(file);
            // The file must carry the .reg header and name the submenu key under
            // HKEY_LOCAL_MACHINE as well as its children's command subkeys.
            Assert.StartsWith("Windows Registry Editor Version 5.00", text);
            Assert.Contains($@"[HKEY_LOCAL_MACHINE\{submenu.RegistryPath}]", text, StringComparison.OrdinalIgnoreCase);
            Assert.Contains($@"\{submenu.ContextMenuObjects[1].KeyName}\command]", text, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("\"MUIVerb\"=\"New Submenu\"", text);
            Assert.Contains("@=\"explorer.exe shell:::{2559a1f3-21d7-11d4-bdaf-00c04f60b9f0}\"", text);
        }

        [Fact]
        public void OpenInRegEditHandsTheKeyToTheRegistryEditor()
        {
            // Four levels up from the test output folder, the stubs folder is put first on PATH,
            // so the registry editor the program starts is looked up there before any other.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            FormMain form = StartWithSubmenu(out Submenu submenu);

            Select(form, Tree(form).Nodes[0]);
            form.openInRegEditToolStripMenuItem.PerformClick();

            // The registry editor opens at the key stored as LastKey under its applet settings;
            // the value is compared ignoring case and removed afterwards.
            using (RegistryKey regedit = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit", true))
            {
                Assert.Equal($@"HKEY_LOCAL_MACHINE\{submenu.RegistryPath}", regedit.GetValue("LastKey").ToString(), true);
                regedit.DeleteValue("LastKey");
            }
        }

        [Fact]
        public void LanguageMenuTranslatesTheWindowAndMessagesAndBack()
        {
            FormMain form = Start();
            ToolStripItem Language(string name) => form.languageToolStripMenuItem.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == name);

            Language("Deutsch").PerformClick();
            Assert.Equal("Datei hinzufügen", form.toolStripButtonAddFile.Text);
            // Static message strings change along with the window, and the current culture follows
            // the chosen language.
            Assert.Equal("Änderungen übernehmen", Messages.ApplyChangesCaption);
            Assert.Equal("de", Application.CurrentCulture.Name);

            Language("English").PerformClick();
            Assert.Equal("Add File", form.toolStripButtonAddFile.Text);
            Assert.Equal("Apply changes", Messages.ApplyChangesCaption);
            // Switching back also saves the choice in the settings.
            Assert.Equal("English", Settings.Default.Language);
        }

        [Fact]
        public void RegistrationFlagsEmptyFieldsAndRefusesAMadeUpSerial()
        {
            Start();
            using (RegisterDialog dialog = new RegisterDialog())
            {
                // Shown modeless, so the test can click OK and the dialog stays open to be
                // inspected.
                dialog.Show();
                ErrorProvider errors = Get<ErrorProvider>(dialog, "errorProvider");
                TextBox name = Get<TextBox>(dialog, "textBoxName"), serial = Get<TextBox>(dialog, "textBoxSerial");

                // With both fields empty, each field gets its own error.
                dialog.buttonOK.PerformClick();
                Assert.Equal(Messages.EmptyNameError, errors.GetError(name));
                Assert.Equal(Messages.EmptySerialNumberError, errors.GetError(serial));

                name.Text = "User";
                serial.Text = "ABCD-1234-EFGH-5678";
                // A serial of the right shape but not a valid one clears the name error, flags the
                // serial and leaves DialogResult at None, so the dialog stays open.
                dialog.buttonOK.PerformClick();
                Assert.Equal("", errors.GetError(name));
                Assert.Equal(Messages.NotValidSerialNumberError, errors.GetError(serial));
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
            // The refused attempt stored no license.
            Assert.False(HelperMethods.ValidateLicenseKey());
        }

        [Fact]
        public void TheDemoRefusesTheFifthShortcut()
        {
            FormMain form = Start();
            form.toolStripButtonAddSubmenu.PerformClick();
            for (int i = 0; i < 4; i++)
            {
                form.toolStripButtonAddCustomCommand.PerformClick();
            }
            Tree(form).SelectedNode = null;

            // The fifth command, at top level, brings up the order prompt instead; No declines it.
            List<string> captions = Answering(DialogResult.No, form.toolStripButtonAddCustomCommand.PerformClick);

            Assert.Equal(new[] { Messages.OrderFullVersion }, captions);
            // Four commands fill the demo, and the refused one is added nowhere.
            Assert.Equal(4, Submenu.Submenus.Single().TotalShortcuts());
            Assert.Empty(Shortcut.Shortcuts);
        }

        [Fact]
        public void WindowLayoutAndTargetSurviveARestart()
        {
            FormMain form = Start();
            SplitContainer splitContainer = Get<SplitContainer>(form, "splitContainerMain");
            form.Size = new System.Drawing.Size(900, 650);
            splitContainer.SplitterDistance = 250;
            // Closing saves size, splitter position and target; the next Start reads them back
            // from the registry.
            form.Close();

            form = Start();

            Assert.Equal(new System.Drawing.Size(900, 650), form.Size);
            Assert.Equal(250, Get<SplitContainer>(form, "splitContainerMain").SplitterDistance);
            Assert.Equal(Extension, Get<ToolStripComboBox>(form, "toolStripComboBoxExtensions").Text);
        }
    }
}
