using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HelperFunctions
{
    /// <summary>
    /// Shared helpers for fonts, icons, paths, tree nodes, cultures and the registry.
    /// </summary>
    public static class Helper
    {
        public static void UseSystemFonts(Control control)
        {
            control.Font = SystemFonts.MessageBoxFont;
        }

        /// <summary>
        /// Reads the image named by an icon text "path[,index]", with %VARIABLES% expanded, at 32
        /// or 16 pixels; null where the file is missing or holds no readable image.
        /// </summary>
        public static Image GetImage(string iconText, bool large)
        {
            if (string.IsNullOrEmpty(iconText)) return null;

            string path = Environment.ExpandEnvironmentVariables(iconText);
            int comma = path.LastIndexOf(',');
            if (comma > 0 && int.TryParse(path.Substring(comma + 1), out _))
            {
                path = path.Substring(0, comma);
            }
            path = path.Trim('"');
            int size = large ? 32 : 16;

            try
            {
                if (Path.GetExtension(path).Equals(".ico", StringComparison.OrdinalIgnoreCase))
                {
                    using (Icon icon = new Icon(path, size, size))
                    {
                        return icon.ToBitmap();
                    }
                }

                using (Image image = Image.FromFile(path))
                {
                    return new Bitmap(image, size, size);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The target of a .lnk file, read from its LinkInfo (local base path plus common path
        /// suffix); any other path, or a link without a local target, comes back unchanged.
        /// </summary>
        public static string ResolveShortcut(string path)
        {
            if (!Path.GetExtension(path).Equals(".lnk", StringComparison.OrdinalIgnoreCase)) return path;

            byte[] link = File.ReadAllBytes(path);
            int linkFlags = BitConverter.ToInt32(link, 0x14);
            int linkInfo = 0x4C;
            if ((linkFlags & 0x1) != 0)
            {
                // Skips the LinkTargetIDList.
                linkInfo += 2 + BitConverter.ToUInt16(link, linkInfo);
            }

            if ((linkFlags & 0x2) == 0 || (BitConverter.ToInt32(link, linkInfo + 0x8) & 0x1) == 0) return path;

            return ReadString(link, linkInfo + BitConverter.ToInt32(link, linkInfo + 0x10)) + ReadString(link, linkInfo + BitConverter.ToInt32(link, linkInfo + 0x18));
        }

        private static string ReadString(byte[] bytes, int start)
        {
            return Encoding.Default.GetString(bytes, start, Array.IndexOf(bytes, (byte)0, start) - start);
        }

        /// <summary>
        /// The folder's own name, or the root itself for a drive root.
        /// </summary>
        public static string GetDirectoryName(string path)
        {
            return new DirectoryInfo(path).Name;
        }

        /// <summary>
        /// The file type key that an extension points at in HKEY_CLASSES_ROOT, else the extension.
        /// </summary>
        public static string GetFileExtKey(string extension)
        {
            using (RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(extension))
            {
                string fileType = extensionKey?.GetValue(null)?.ToString();
                return string.IsNullOrEmpty(fileType) ? extension : fileType;
            }
        }

        public static void MoveUp(TreeNode node)
        {
            Move(node, -1);
        }

        public static void MoveDown(TreeNode node)
        {
            Move(node, 1);
        }

        /// <summary>
        /// Moves the node by step places among its siblings and keeps it selected; a move past
        /// either end does nothing.
        /// </summary>
        private static void Move(TreeNode node, int step)
        {
            TreeView treeView = node.TreeView;
            TreeNodeCollection nodes = node.Parent?.Nodes ?? treeView.Nodes;
            int index = node.Index + step;
            if (index < 0 || index >= nodes.Count) return;

            node.Remove();
            nodes.Insert(index, node);
            treeView.SelectedNode = node;
        }

        /// <summary>
        /// The culture whose English or native name is the language, else the invariant culture.
        /// </summary>
        public static CultureInfo GetCultureInfo(string languageName)
        {
            return CultureInfo.GetCultures(CultureTypes.NeutralCultures).FirstOrDefault(culture => culture.EnglishName == languageName || culture.NativeName == languageName) ?? CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Makes the Registry Editor open at the key the next time it starts, then starts it.
        /// </summary>
        public static void OpenRegEdit(string keyName)
        {
            using (RegistryKey regeditKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit"))
            {
                regeditKey?.SetValue("LastKey", keyName);
            }
            Process.Start("regedit.exe");
        }

        public static void ExportRegistry(string keyName)
        {
            ExportRegistryAll(new List<string> { keyName });
        }

        /// <summary>
        /// Asks for a .reg file and writes the keys, with their values and subkeys, to it.
        /// </summary>
        public static void ExportRegistryAll(List<string> keyNames)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog { Filter = "Registration Files (*.reg)|*.reg", DefaultExt = "reg" })
            {
                if (saveFileDialog.ShowDialog().Equals(DialogResult.OK))
                {
                    ExportRegistryAll(keyNames, saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes a "Windows Registry Editor Version 5.00" file of the keys, named with their hive,
        /// e.g. HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\Entry.
        /// </summary>
        public static void ExportRegistryAll(List<string> keyNames, string fileName)
        {
            StringBuilder text = new StringBuilder("Windows Registry Editor Version 5.00\r\n");
            foreach (string keyName in keyNames)
            {
                int separator = keyName.IndexOf('\\');
                RegistryHive hive = (RegistryHive)Enum.Parse(typeof(RegistryHive), keyName.Substring(5, separator - 5).Replace("_", ""), true);
                using (RegistryKey registryKey = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64).OpenSubKey(keyName.Substring(separator + 1)))
                {
                    if (registryKey != null)
                    {
                        WriteKey(text, registryKey);
                    }
                }
            }
            File.WriteAllText(fileName, text.ToString(), Encoding.Unicode);
        }

        private static void WriteKey(StringBuilder text, RegistryKey registryKey)
        {
            text.Append($"\r\n[{registryKey.Name}]\r\n");
            foreach (string valueName in registryKey.GetValueNames())
            {
                text.Append(valueName.Length == 0 ? "@" : $"\"{Escape(valueName)}\"").Append('=').Append(FormatValue(registryKey, valueName)).Append("\r\n");
            }

            foreach (string subKeyName in registryKey.GetSubKeyNames())
            {
                using (RegistryKey subKey = registryKey.OpenSubKey(subKeyName))
                {
                    WriteKey(text, subKey);
                }
            }
        }

        private static string FormatValue(RegistryKey registryKey, string valueName)
        {
            object value = registryKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            switch (registryKey.GetValueKind(valueName))
            {
                case RegistryValueKind.String:
                    return $"\"{Escape(value.ToString())}\"";
                case RegistryValueKind.DWord:
                    return $"dword:{(int)value:x8}";
                case RegistryValueKind.Binary:
                    return "hex:" + Hex((byte[])value);
                case RegistryValueKind.QWord:
                    return "hex(b):" + Hex(BitConverter.GetBytes((long)value));
                case RegistryValueKind.MultiString:
                    return "hex(7):" + Hex(Encoding.Unicode.GetBytes(string.Concat(((string[])value).Select(line => line + "\0")) + "\0"));
                default:
                    return "hex(2):" + Hex(Encoding.Unicode.GetBytes(value + "\0"));
            }
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        private static string Hex(byte[] bytes)
        {
            return string.Join(",", bytes.Select(b => b.ToString("x2")));
        }
    }
}
