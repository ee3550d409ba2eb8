/*
 * Checks the model rules the window relies on by calling the entry classes and helper functions
 * directly, not through the window. The rules are splitting and rebuilding command lines, the
 * shortcut limit, the SubCommands list, loading a menu tree from the registry, resolving a link
 * file and finding a culture by name. Registry cases write raw keys under the test extension and
 * the command store, which the base class removes after each test.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using HelperFunctions;
using Microsoft.Win32;
using Xunit;

namespace Right_Click_Shortcuts_Creator.Tests
{
    /// <summary>
    /// The rules the jobs rest on.
    /// </summary>
    public class RuleTests : ProgramTest
    {
        [Fact]
        public void GetPropertiesSplitsStoredCommandsAndGetCommandRebuildsThem()
        {
            string program = NewFile("tool.exe");
            // Each case is a stored command with the location and arguments it splits into: a
            // quoted program path with and without arguments, a folder opened through explorer
            // /root, and unquoted commands split at the first space.
            var cases = new[]
            {
                (Command: $"\"{program}\" -x --y", Location: program, Arguments: "-x --y"),
                (Command: $"\"{program}\"", Location: program, Arguments: ""),
                (Command: $"explorer /root,\"{TempFolder}\"", Location: TempFolder, Arguments: ""),
                (Command: "notepad file.txt", Location: "notepad", Arguments: "file.txt"),
                (Command: "calc", Location: "calc", Arguments: ""),
            };

            foreach (var expected in cases)
            {
                Shortcut shortcut = new Shortcut();
                shortcut.GetProperties(expected.Command);
                Assert.Equal((expected.Location, expected.Arguments), (shortcut.Location, shortcut.Arguments));

                // Cleared, so the assertion shows that GetCommand rebuilt the exact stored string
                // from Location and Arguments.
                shortcut.Command = null;
                Call(shortcut, "GetCommand");
                Assert.Equal(expected.Command, shortcut.Command);
            }
        }

        [Fact]
        public void TheSubmenuLimitCountsTheWholeTreeFromItsRoot()
        {
            Submenu root = new Submenu();
            Submenu child = new Submenu { Parent = root };
            root.ContextMenuObjects.Add(child);
            // Ten shortcuts in the root and four in the child make 14; the child submenu itself is
            // not counted.
            root.ContextMenuObjects.AddRange(Enumerable.Range(0, 10).Select(i => new Shortcut { Parent = root }));
            child.ContextMenuObjects.AddRange(Enumerable.Range(0, 4).Select(i => new Shortcut { Parent = child }));

            Assert.False(child.IsLimitHit());
            Assert.Equal(14, root.TotalShortcuts());

            // The fifteenth shortcut hits the limit for the child as well as the root, so the
            // count covers the whole tree from the root.
            child.ContextMenuObjects.Add(new Shortcut { Parent = child });

            Assert.True(child.IsLimitHit());
            Assert.True(root.IsLimitHit());
            Assert.Equal(15, root.TotalShortcuts());
        }

        [Fact]
        public void GetSubcommandsListsKeyNamesAndSkipsEntriesWithoutOne()
        {
            Submenu submenu = new Submenu();
            // The null entry and the shortcut without a key name are left out; each listed name
            // ends with a semicolon.
            submenu.ContextMenuObjects.AddRange(new ContextMenuObject[] { new Shortcut { KeyName = "A" }, null, new Shortcut(), new Submenu { KeyName = "B" } });

            Assert.Equal("A;B;", Submenu.GetSubcommands(submenu));
        }

        [Fact]
        public void GetMenusAndGetShortcutsLoadNestedSubmenusAndSeparators()
        {
            void Write(string path, string name, string subCommands = null, object commandFlags = null, string command = null)
            {
                using (RegistryKey key = LocalMachine.CreateSubKey(path))
                {
                    key.SetValue("MUIVerb", name);
                    if (subCommands != null) key.SetValue("SubCommands", subCommands);
                    if (commandFlags != null) key.SetValue("CommandFlags", commandFlags);
                    if (command != null) key.CreateSubKey("command").SetValue("", command);
                }
            }
            // Top lists three command store keys in SubCommands, and rcsc-a is itself a submenu
            // holding rcsc-c; CommandFlags 32 marks a separator, C has no flags and D has a string
            // value.
            Write($@"{MenuPath(Extension)}\Top", "Top", "rcsc-a;rcsc-b;rcsc-d;", 32);
            Write($@"{MenuPath(Extension)}\SHORTCUT-S-1", "S", null, 32, "calc");
            Write($@"{CommandStore}\rcsc-a", "A", "rcsc-c;", 32);
            Write($@"{CommandStore}\rcsc-b", "B", null, 32, "notepad");
            Write($@"{CommandStore}\rcsc-c", "C", null, null, "calc");
            Write($@"{CommandStore}\rcsc-d", "D", null, "x", "calc");

            // The loaders fill the static lists Submenu.Submenus and Shortcut.Shortcuts from the
            // keys under the menu path.
            Submenu.GetMenus(RegistryHive.LocalMachine, MenuPath(Extension));

            Shortcut.GetShortcuts(RegistryHive.LocalMachine, MenuPath(Extension));

            Submenu top = Submenu.Submenus.Single();
            Assert.True(top.Separator);
            Assert.True(Shortcut.Shortcuts.Single().Separator);
            // Children keep the order of the SubCommands list, and D is loaded even though its
            // CommandFlags is not a number.
            Assert.Equal(new[] { "A", "B", "D" }, top.ContextMenuObjects.Select(item => item.Name));
            Submenu a = Assert.IsType<Submenu>(top.ContextMenuObjects[0]);
            Assert.True(a.Separator);
            Assert.Equal("C", Assert.IsType<Shortcut>(a.ContextMenuObjects.Single()).Name);
            Shortcut b = Assert.IsType<Shortcut>(top.ContextMenuObjects[1]);
            Assert.True(b.Separator);
            Assert.Equal("notepad", b.Location);
        }

        [Fact]
        public void ResolveShortcutReadsTheTargetOfALinkFile()
        {
            string link = Path.Combine(TempFolder, "tool.lnk");
            byte[] basePath = Encoding.Default.GetBytes(TempFolder + Path.DirectorySeparatorChar + "\0");
            byte[] suffix = Encoding.Default.GetBytes("tool.exe\0");
            const int linkInfoHeaderSize = 0x1C;
            using (BinaryWriter writer = new BinaryWriter(File.Create(link)))
            {
                // Header: size, class id, flags HasLinkTargetIDList | HasLinkInfo, the rest unused.
                writer.Write(0x4C);
                writer.Write(new byte[16]);
                writer.Write(0x3);
                writer.Write(new byte[0x4C - 0x18]);
                // An ID list of four bytes, then LinkInfo with a local base path and a suffix.
                writer.Write((ushort)4);
                writer.Write(new byte[4]);
                // The LinkInfo size is its 0x1C-byte header plus both strings; the base path
                // starts right after the header, and the suffix starts at 0x1C plus the base
                // path's length.
                writer.Write(linkInfoHeaderSize + basePath.Length + suffix.Length);
                writer.Write(linkInfoHeaderSize);
                writer.Write(0x1);
                writer.Write(0);
                writer.Write(linkInfoHeaderSize);
                writer.Write(0);
                writer.Write(linkInfoHeaderSize + basePath.Length);
                writer.Write(basePath);
                writer.Write(suffix);
            }

            // The target is the base path joined with the suffix; a path that is not a link comes
            // back unchanged.
            Assert.Equal(Path.Combine(TempFolder, "tool.exe"), Helper.ResolveShortcut(link));
            Assert.Equal(TempFolder, Helper.ResolveShortcut(TempFolder));
        }

        [Fact]
        public void GetCultureInfoFindsTheLanguageByItsEnglishOrNativeName()
        {
            // A language is found by its native name, as Deutsch, or its English name, and Neutral
            // gives the invariant culture.
            Assert.Equal("de", Helper.GetCultureInfo("Deutsch").Name);
            Assert.Equal("en", Helper.GetCultureInfo("English").Name);
            Assert.Equal(CultureInfo.InvariantCulture, Helper.GetCultureInfo("Neutral"));
        }
    }
}
