/*
 * Gives each test its own temporary folder and test-extension registry keys, and swaps the user's
 * settings key for a fresh one that holds only the saved target. Start opens the main window in
 * this process, and the helpers reach private fields and methods by reflection, search trees and
 * grids, and get past modal dialogs. Dispose removes every command store key the test added, both
 * test extensions and the temporary folder, and restores the user's settings. Parallel runs are
 * turned off because all tests share these registry keys and the program's static entry lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HelperFunctions;
using Microsoft.Win32;
using Right_Click_Shortcuts_Creator.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Right_Click_Shortcuts_Creator.Tests
{
    /// <summary>
    /// Runs each test against menu targets of its own (".rcsctest" file extensions) and removes
    /// every key it made afterwards.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected const string Extension = ".rcsctest";
        protected const string CommandStore = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell";
        /// <summary>
        /// The 64-bit view of HKLM, used by every helper that reads or writes menu keys.
        /// </summary>
        protected static readonly RegistryKey LocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
        protected static readonly string SettingsKey = $@"Software\{typeof(FormMain).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product}";
        /// <summary>
        /// A unique folder for each test instance, deleted with its contents in Dispose.
        /// </summary>
        protected readonly string TempFolder = Path.Combine(Path.GetTempPath(), "rcsc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The command store's key names before the test, so Dispose deletes only those added
        /// during it.
        /// </summary>
        private readonly string[] commandStoreBefore;
        private readonly Dictionary<string, object> userSettings = new Dictionary<string, object>();
        private readonly List<FormMain> forms = new List<FormMain>();

        /// <summary>
        /// Settings are read through the registry from the first start on, as in the program.
        /// </summary>
        static ProgramTest()
        {
            // One provider instance is set on every settings property before any setting is read.
            RegistrySettingsProvider provider = new RegistrySettingsProvider();
            foreach (System.Configuration.SettingsProperty property in Settings.Default.Properties)
            {
                property.Provider = provider;
            }
        }

        protected ProgramTest()
        {
            Directory.CreateDirectory(TempFolder);
            // CreateSubKey also makes the command store if it is missing, so the snapshot does not
            // fail on a clean machine.
            commandStoreBefore = LocalMachine.CreateSubKey(CommandStore).GetSubKeyNames();
            using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                // The user's own values are kept for Dispose, and the key is then removed, so each
                // test starts with no saved layout or language.
                foreach (string name in settings.GetValueNames())
                {
                    userSettings[name] = settings.GetValue(name);
                }
            }
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            // A class key for the test extension, so it exists as a target at start.
            LocalMachine.CreateSubKey($@"SOFTWARE\Classes\{Extension}").Dispose();
            // The saved menu target, which the program reads at start.
            Registry.CurrentUser.CreateSubKey(SettingsKey).SetValue("Extension", Extension);
        }

        protected static string MenuPath(string extension) => $@"SOFTWARE\Classes\SystemFileAssociations\{extension}\shell";

        /// <summary>
        /// Starts the main window as Program does, in this process.
        /// </summary>
        protected FormMain Start()
        {
            // Drops any provider registered under this name by an earlier start; clearing the
            // cached values makes the next read go back to the registry, so a second Start sees
            // what the first saved.
            if (Settings.Default.Providers[nameof(RegistrySettingsProvider)] != null)
            {
                Settings.Default.Providers.Remove(nameof(RegistrySettingsProvider));
            }
            Settings.Default.PropertyValues.Clear();
            FormMain form = new FormMain();
            forms.Add(form);
            form.Show();
            // Lets queued window messages run, so load-time work is done before the test acts.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Reads an instance field of any visibility by name; a wrong name throws.
        /// </summary>
        protected static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        protected static object Call(object target, string method, params object[] arguments) => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, arguments);

        protected static TreeView Tree(FormMain form) => Get<TreeView>(form, "treeViewShortcuts");

        /// <summary>
        /// The items and, at any depth, their children: tree nodes, controls or grid items.
        /// </summary>
        protected static IEnumerable<T> All<T>(IEnumerable items, Func<T, IEnumerable> children) => items.Cast<T>().SelectMany(item => new[] { item }.Concat(All(children(item), children)));

        /// <summary>
        /// Matches Tag by reference; Single fails if the object is missing from the tree or appears
        /// twice.
        /// </summary>
        protected static TreeNode Node(FormMain form, object tag) => All<TreeNode>(Tree(form).Nodes, node => node.Nodes).Single(node => node.Tag == tag);

        /// <summary>
        /// Selects a node the way a click on it does.
        /// </summary>
        protected static void Select(FormMain form, TreeNode node)
        {
            Tree(form).SelectedNode = node;
            // Setting SelectedNode from code does not run the program's button update, so it is
            // called directly.
            Call(form, "ButtonStateChange");
        }

        protected static void AddShortcut(FormMain form, string path, ContextMenuObject.FileSystemObject type) => Call(form, "AddShortcut", path, type);

        /// <summary>
        /// Runs the action while every dialog it opens is answered; gives back their captions.
        /// </summary>
        protected static List<string> Answering(DialogResult answer, Action action, Action<Form> fill = null)
        {
            List<string> captions = new List<string>();
            // A forms timer ticks on the UI thread, also while a modal dialog runs its own message
            // loop, so it reaches dialogs that action() is blocked on.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, args) =>
            {
                // The open forms are copied first, because closing a dialog changes
                // Application.OpenForms during the loop.
                foreach (Form dialog in new ArrayList(Application.OpenForms).Cast<Form>().Where(form => form.Modal && form.Visible))
                {
                    captions.Add(dialog.Text);
                    if (fill != null) fill(dialog);
                    else dialog.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally, so a failing action leaves no timer answering dialogs in
                // later tests.
                timer.Dispose();
            }
            return captions;
        }

        protected static void Apply(FormMain form) => Answering(DialogResult.OK, form.toolStripButtonApplyChanges.PerformClick);

        protected static RegistryKey Open(string path) => LocalMachine.OpenSubKey(path);

        protected static string[] SubKeys(string path)
        {
            using (RegistryKey key = Open(path))
            {
                // A missing key gives an empty array instead of null.
                return key?.GetSubKeyNames() ?? new string[0];
            }
        }

        protected string NewFile(string name)
        {
            string path = Path.Combine(TempFolder, name);
            File.WriteAllText(path, "");
            return path;
        }

        public virtual void Dispose()
        {
            foreach (FormMain form in forms)
            {
                // Tasks the form still has queued are dropped, so none runs against a disposed
                // form.
                Get<Queue<System.Threading.Tasks.Task>>(form, "_tasksQueue").Clear();
                form.Dispose();
            }
            foreach (string name in LocalMachine.OpenSubKey(CommandStore).GetSubKeyNames().Except(commandStoreBefore))
            {
                LocalMachine.DeleteSubKeyTree($@"{CommandStore}\{name}", false);
            }
            foreach (string extension in new[] { Extension, Extension + "2" })
            {
                LocalMachine.DeleteSubKeyTree($@"SOFTWARE\Classes\{extension}", false);
                LocalMachine.DeleteSubKeyTree($@"SOFTWARE\Classes\SystemFileAssociations\{extension}", false);
            }
            // The test's settings are removed and the saved user values written back.
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            foreach (KeyValuePair<string, object> setting in userSettings)
            {
                Registry.CurrentUser.CreateSubKey(SettingsKey).SetValue(setting.Key, setting.Value);
            }
            Directory.Delete(TempFolder, true);
        }
    }
}
