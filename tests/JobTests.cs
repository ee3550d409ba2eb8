using System;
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
        private static void WriteShortcut(string menuPath, string name)
        {
            using (RegistryKey key = LocalMachine.CreateSubKey($@"{menuPath}\SHORTCUT-{name}-1"))
            {
                key.SetValue("MUIVerb", name);
                key.CreateSubKey("command").SetValue("", "notepad");
            }
        }

        private static string TopKey(string name) => SubKeys(MenuPath(Extension)).Single(key => key.StartsWith($"shortcut-{name}-", StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void StartShowsTheEntriesOfTheSavedTarget()
        {
            WriteShortcut(MenuPath(Extension), "Existing");

            FormMain form = Start();

            Assert.Equal(new[] { "Existing" }, Tree(form).Nodes.Cast<TreeNode>().Select(node => node.Text));
        }

        [Fact]
        public void ChoosingAnotherTargetReloadsTheTreeAndSavesTheChoice()
        {
            LocalMachine.CreateSubKey($@"SOFTWARE\Classes\{Extension}2").Dispose();
            WriteShortcut(MenuPath(Extension + "2"), "Other");
            FormMain form = Start();
            ComboBox comboBox = Get<ToolStripComboBox>(form, "toolStripComboBoxExtensions").ComboBox;

            comboBox.SelectedIndex = comboBox.FindStringExact(Extension + "2");
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comboBox, new object[] { EventArgs.Empty });

            Assert.Equal("Other", Tree(form).Nodes.Cast<TreeNode>().Single().Text);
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
            Apply(form);

            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{SubKeys(MenuPath(Extension)).Single()}"))
            {
                Assert.Equal("New Submenu", key.GetValue("MUIVerb"));
                Assert.Contains("SubCommands", key.GetValueNames());
            }
        }

        [Fact]
        public void AddFileFolderAndCommandThenApplyWritesShortcutKeys()
        {
            string file = NewFile("tool.exe");
            FormMain form = Start();

            AddShortcut(form, file, FileSystemObject.File);
            AddShortcut(form, TempFolder, FileSystemObject.Folder);
            form.toolStripButtonAddCustomCommand.PerformClick();
            Apply(form);

            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{TopKey("tool")}"))
            {
                Assert.Equal("tool", key.GetValue("MUIVerb"));
                Assert.Equal(file, key.GetValue("Icon"));
                Assert.Equal($"\"{file}\"", key.OpenSubKey("command").GetValue(""));
            }
            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{TopKey(Path.GetFileName(TempFolder))}"))
            {
                Assert.Equal(@"%SystemRoot%\System32\shell32.dll,4", key.GetValue("Icon"));
                Assert.Equal($"explorer /root,\"{TempFolder}\"", key.OpenSubKey("command").GetValue(""));
            }
            using (RegistryKey key = Open($@"{MenuPath(Extension)}\{TopKey("New Custom Command")}"))
            {
                Assert.Equal("explorer.exe shell:::{2559a1f3-21d7-11d4-bdaf-00c04f60b9f0}", key.OpenSubKey("command").GetValue(""));
            }
        }
    }
}
