/*
 * Edits the right-click menu entries for one registry location at a time. The tree on the left
 * shows submenus and shortcuts, and the property grid on the right shows the selected item. Each
 * add, remove, edit, move or reorder changes the tree and the in-memory objects straight away. The
 * registry work itself is only queued, as a Task wrapping the object's Create, Edit, Delete or
 * Remove method. Apply runs the queue in order, and Cancel empties it and reloads. Switching
 * location, closing the form or exporting first offers to apply what is pending. Without a valid
 * license key, IsAboveShortcutsLimit caps how many shortcuts can be added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using HelperFunctions;
using Microsoft.Win32;
using NLocalizer;
using Right_Click_Shortcuts_Creator.Properties;
using static HelperFunctions.Helper;
using static Right_Click_Shortcuts_Creator.HelperMethods;
using static HelperFunctions.WindowSettings;
using static Right_Click_Shortcuts_Creator.ContextMenuObject;

namespace Right_Click_Shortcuts_Creator
{
	public class FormMain : Form
	{
		/// <summary>
		/// Insert position in the target node collection for the next tree drop. DragOver sets it
		/// and DragDrop reads it. IsEqualDropIndex compares against it so the drop marker is not
		/// redrawn when the position has not changed.
		/// </summary>
		private int _dropIndex;
		/// <summary>
		/// Pending changes, run in enqueue order by ButtonApplyChangesClick. A count above zero is
		/// what every "apply changes?" prompt treats as unsaved work.
		/// </summary>
		private readonly Queue<Task> _tasksQueue = new Queue<Task>();

		/// <summary>
		/// Rebuilt by each GetShortcuts call. Keys are icon strings, plus "Nothing" for the
		/// placeholder picture. A node finds its picture by ImageKey, so each icon is added under
		/// its key before any node refers to it.
		/// </summary>
		private ImageList _imageList;

		/// <summary>
		/// The selection kept while the tree has lost focus, for example while the user types in
		/// the property grid. Handlers that run in that state read this field rather than
		/// SelectedNode.
		/// </summary>
		private TreeNode _selectedTreeNode;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		private System.Windows.Forms.ToolStrip toolStripMain;
		public System.Windows.Forms.ToolStripButton toolStripButtonAddFolder;
		public System.Windows.Forms.ToolStripButton toolStripButtonAddFile;
		public System.Windows.Forms.ToolStripButton toolStripButtonRemove;
		public System.Windows.Forms.ToolStripButton toolStripButtonAddSubmenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorMenuShortcuts;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorChanges;
		public System.Windows.Forms.ToolStripButton toolStripButtonApplyChanges;
		public System.Windows.Forms.ToolStripButton toolStripButtonCancelChanges;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private System.Windows.Forms.TreeView treeViewShortcuts;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		public System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
		public System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorArrange;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExport;
		public System.Windows.Forms.ToolStripButton toolStripButtonExport;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		public System.Windows.Forms.ToolStripMenuItem addFileToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem addFolderToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem helpMenuToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem registrationMenuToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem orderOnlineToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem registrationToolStripMenuItem;
		public System.Windows.Forms.ToolStripButton toolStripButtonAddCustomCommand;
		public System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem addSubmenuActionToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorSubmenu;
		public System.Windows.Forms.ToolStripMenuItem addFolderActionToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem addFileActionToolStripMenuItem1;
		public System.Windows.Forms.ToolStripMenuItem addCustomActionCommandToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorShortcut;
		public System.Windows.Forms.ToolStripMenuItem removeActionSelectedToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem exportActionSelectedToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRemoveExport;
		public System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addCustomCommandToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorExportRemove;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxExtensions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorOpenRegEdit;
		public System.Windows.Forms.ToolStripMenuItem openInRegEditToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
		public System.Windows.Forms.ToolStripButton toolStripButtonImport;

		public FormMain()
		{
			InitializeComponent();
			UseSystemFonts(this);

			// Every settings property is pointed at the registry-backed provider, so all settings
			// are loaded and saved through it rather than the default provider.
			RegistrySettingsProvider registrySettings = new RegistrySettingsProvider();
			Settings.Default.Providers.Add(registrySettings);

			foreach (SettingsProperty key in Settings.Default.Properties)
			{
				key.Provider = registrySettings;
			}

			// SelectionChangeCommitted fires only for a choice made by the user. Setting
			// SelectedIndex in code further down therefore does not trigger the apply prompt and
			// reload.
			toolStripComboBoxExtensions.ComboBox.SelectionChangeCommitted += ComboBoxOnSelectionChangeCommitted;
			propertyGrid.LineColor = SystemColors.InactiveBorder;
			// The combo items are the KeyValuePair entries of Extensions. Key is the text shown,
			// and Value is the location string passed to GetMenus and GetShortcuts.
			toolStripComboBoxExtensions.ComboBox.DisplayMember = "Key";
			toolStripComboBoxExtensions.ComboBox.ValueMember = "Value";

			// Called before the BindingSource is created, so Extensions is filled when the combo
			// binds to it.
			GetExtensions();

			toolStripComboBoxExtensions.ComboBox.DataSource = new BindingSource(Extensions, null);

			// Clicking into the property grid takes focus from the tree. This pair saves the
			// selection on the way out and puts it back on return.
			treeViewShortcuts.LostFocus += (sender, args) => _selectedTreeNode = treeViewShortcuts.SelectedNode;
			treeViewShortcuts.GotFocus += (sender, args) => treeViewShortcuts.SelectedNode = _selectedTreeNode;

			// A saved key that is no longer in Extensions falls back to Directory\Background, and
			// that is saved at once. GetShortcuts indexes Extensions with this key, and a
			// Dictionary indexer throws for a missing key.
			if (!Extensions.ContainsKey(Settings.Default.Extension))
			{
				Settings.Default.Extension = @"Directory\Background";
				Settings.Default.Save();
			}

			// FindStringExact searches the displayed Key text, so the saved key selects its own
			// row.
			toolStripComboBoxExtensions.ComboBox.SelectedIndex = toolStripComboBoxExtensions.ComboBox.FindStringExact(Settings.Default.Extension);

			// Restores window placement, including the splitter position, from the saved
			// WindowSettings.
			Restore(Settings.Default.WindowSettings, this, new[] {splitContainerMain});

			if (ValidateLicenseKey())
			{
				registrationToolStripMenuItem.Enabled = false;
			}

			// Only on OS version 6.0 exactly (other versions are unaffected), submenu creation and
			// the move buttons are disabled and hidden, together with their separators.
			if (Environment.OSVersion.Version.Major.Equals(6))
			{
				if (Environment.OSVersion.Version.Minor.Equals(0))
				{
					toolStripButtonAddSubmenu.Enabled = false;
					toolStripButtonAddSubmenu.Visible = false;
					toolStripSeparatorMenuShortcuts.Enabled = false;
					toolStripSeparatorMenuShortcuts.Visible = false;

					toolStripButtonMoveDown.Enabled = false;
					toolStripButtonMoveUp.Enabled = false;
					toolStripButtonMoveDown.Visible = false;
					toolStripButtonMoveUp.Visible = false;
					toolStripSeparatorArrange.Visible = false;
					toolStripSeparatorArrange.Enabled = false;
				}
			}
		}

		private void ComboBoxOnSelectionChangeCommitted(object o, EventArgs eventArgs)
		{
			// Reordering done by dragging only shows up by comparing the tree with each submenu's
			// list. Running this first queues those Edit tasks before the pending count is
			// checked.
			IsContextMenuObjectsIndexChanged();
			if (_tasksQueue.Count > 0)
			{
				// Yes applies the queue. No drops it, because the tree is about to be rebuilt for
				// another location and the queued tasks would be lost anyway. The o sender is not
				// the form, so Apply rescans the order, but the lists were just synced and nothing
				// is queued twice.
				if (MessageBox.Show(Messages.ApplyChangesWarningMessage, Messages.ApplyChangesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.Yes))
				{
					ButtonApplyChangesClick(o, eventArgs);
				}
				else
				{
					_tasksQueue.Clear();
				}
			}

			// SelectedItem is the bound KeyValuePair, and only its Key is stored.
			Settings.Default.Extension = ((KeyValuePair<string, string>)toolStripComboBoxExtensions.SelectedItem).Key;
			Settings.Default.Save();

			GetShortcuts();
			// The grid's object belonged to the tree that was just replaced, so the grid is
			// cleared.
			propertyGrid.SelectedObject = null;
		}

		private void FormMainLoad(object sender, EventArgs e)
		{
			// Fills the tree for the location chosen in the constructor.
			GetShortcuts();

			// File drops on the property grid come through this handler, registered on the grid's
			// window handle, and not through the normal DragDrop events.
			ElevatedDragDropHandler dragDropHandler = new ElevatedDragDropHandler();
			dragDropHandler.EnableDragDrop(propertyGrid.Handle);
			dragDropHandler.ElevatedDragDrop += ElevatedDragDropHandlerOnElevatedDragDrop;

			// The language comes from settings, and the application culture is then set to match
			// it.
			Translator.Translation.CurrentLanguage = Settings.Default.Language;
			Translator.Translate(this);

			Application.CurrentCulture = GetCultureInfo(Translator.Translation.CurrentLanguage);

			// Builds the Language menu with the saved language checked.
			FillLanguagesMenu();
		}

		private void ElevatedDragDropHandlerOnElevatedDragDrop(object sender, ElevatedDragDropArgs elevatedDragDropArgs)
		{
			// The limit is checked once for the whole drop, not for each file.
			if (IsAboveShortcutsLimit()) return;
			if (elevatedDragDropArgs.HWnd == propertyGrid.Handle)
			{
				foreach (string path in elevatedDragDropArgs.Files)
				{
					// A .lnk path is turned into its target. A target that is neither an existing
					// file nor an existing folder is skipped.
					string targetPath = ResolveShortcut(path);
					if (File.Exists(targetPath))
					{
						AddShortcut(targetPath, FileSystemObject.File);
					}
					else if (Directory.Exists(targetPath))
					{
						AddShortcut(targetPath, FileSystemObject.Folder);
					}
				}
			}
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Same pending-change check as for a location switch, but answering No leaves the
			// queue alone because the form is closing.
			IsContextMenuObjectsIndexChanged();
			if (_tasksQueue.Count > 0)
			{
				if (MessageBox.Show(Messages.ApplyChangesMessage, Messages.ApplyChangesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.Yes))
				{
					// Here sender is the form itself, so ButtonApplyChangesClick skips its own
					// rescan, which was done just above.
					ButtonApplyChangesClick(sender, e);
				}
			}

			// Window and splitter layout is saved on every close, whatever the answer to the
			// prompt.
			Settings.Default.WindowSettings = Record(Settings.Default.WindowSettings, this, new[] {splitContainerMain});
			Settings.Default.Save();
		}

		private void PropertyGridPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Mono raises this event only for a real change, and hands the new value as OldValue.
			if ((e.OldValue != null) && (e.OldValue.Equals(e.ChangedItem.Value)) && (Type.GetType("Mono.Runtime") == null))
			{
				// On .NET a value that did not actually change queues nothing.
				return;
			}

			if (treeViewShortcuts.SelectedNode != null)
			{
				ContextMenuObject contextMenuObject = treeViewShortcuts.SelectedNode.Tag as ContextMenuObject;
				if (contextMenuObject != null)
				{
					// Each real change queues one more Edit for the selected object, so three
					// edits to one item queue three Edit tasks.
					_tasksQueue.Enqueue(new Task(contextMenuObject.Edit));

					if (e.ChangedItem.PropertyDescriptor != null)
					{
						// Display names are compared as literal strings. Only "Name" and "Icon"
						// change the tree node; other properties only queue the Edit.
						if (e.ChangedItem.PropertyDescriptor.DisplayName.Equals("Name"))
						{
							// Uses _selectedTreeNode because the grid, not the tree, has focus
							// while a value is edited.
							_selectedTreeNode.Text = e.ChangedItem.Value.ToString();
						}

						if (e.ChangedItem.PropertyDescriptor.DisplayName.Equals("Icon"))
						{
							// GetImage loads the new icon. If it gives null and the key is new,
							// the placeholder picture is stored under that key, so the ImageKey
							// set below always finds an image.
							contextMenuObject.IconImage = GetImage(e.ChangedItem.Value.ToString(), true);

							if (!_imageList.Images.ContainsKey(e.ChangedItem.Value.ToString()))
							{
								// Insert image from file to list
								if (contextMenuObject.IconImage == null)
								{
									contextMenuObject.IconImage = Resources.picture;
								}

								_imageList.Images.Add(e.ChangedItem.Value.ToString(), contextMenuObject.IconImage);
							}

							_selectedTreeNode.ImageKey = e.ChangedItem.Value.ToString();
							_selectedTreeNode.SelectedImageKey = e.ChangedItem.Value.ToString();

							// Repaints the tree so the new icon shows at once.
							treeViewShortcuts.Refresh();
						}
					}
				}
			}
		}

		private void propertyGrid_SelectedObjectsChanged(object sender, EventArgs e)
		{
			if (propertyGrid.SelectedObject != null)
			{
				// TypeDescriptor returns the same attribute object every time for this type's
				// property. Its private Browsable field is set by reflection: "Hidden" is shown
				// only for top-level objects (Parent null), and "Separator" only for objects
				// inside a submenu. If the field is not found, the ?. call leaves the attribute as
				// it was.
				BrowsableAttribute hiddenBrowsableAttribute = (BrowsableAttribute)TypeDescriptor.GetProperties(propertyGrid.SelectedObject.GetType())["Hidden"].Attributes[typeof(BrowsableAttribute)];
				hiddenBrowsableAttribute.GetType().GetField("Browsable", System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(hiddenBrowsableAttribute, ((ContextMenuObject)propertyGrid.SelectedObject).Parent == null);

				BrowsableAttribute separatorBrowsableAttribute = (BrowsableAttribute)TypeDescriptor.GetProperties(propertyGrid.SelectedObject.GetType())["Separator"].Attributes[typeof(BrowsableAttribute)];
				separatorBrowsableAttribute.GetType().GetField("Browsable", System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(separatorBrowsableAttribute, ((ContextMenuObject)propertyGrid.SelectedObject).Parent != null);

				// Mono's Refresh sets SelectedObjects again, which would call this handler again.
				propertyGrid.SelectedObjectsChanged -= propertyGrid_SelectedObjectsChanged;
				// Refresh rebuilds the grid rows, so the changed Browsable flags take effect for
				// the object now shown.
				propertyGrid.Refresh();
				propertyGrid.SelectedObjectsChanged += propertyGrid_SelectedObjectsChanged;
			}
		}

		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (treeViewShortcuts.SelectedNode != null)
			{
				if (treeViewShortcuts.SelectedNode.Tag != null)
				{
					// The add items are offered only on a submenu node. New items are placed under
					// the selected submenu, or under the parent of a selected nested shortcut.
					if (treeViewShortcuts.SelectedNode.Tag is Submenu)
					{
						addFileToolStripMenuItem.Enabled = true;
						addFileToolStripMenuItem.Visible = true;
						addFolderToolStripMenuItem.Enabled = true;
						addFolderToolStripMenuItem.Visible = true;
						addCustomCommandToolStripMenuItem.Enabled = true;
						addCustomCommandToolStripMenuItem.Visible = true;
						toolStripSeparatorExportRemove.Enabled = true;
						toolStripSeparatorExportRemove.Visible = true;
					}
					else
					{
						addFileToolStripMenuItem.Enabled = false;
						addFileToolStripMenuItem.Visible = false;
						addFolderToolStripMenuItem.Enabled = false;
						addFolderToolStripMenuItem.Visible = false;
						addCustomCommandToolStripMenuItem.Enabled = false;
						addCustomCommandToolStripMenuItem.Visible = false;
						toolStripSeparatorExportRemove.Enabled = false;
						toolStripSeparatorExportRemove.Visible = false;
					}

					// "Open in RegEdit" shows only when the object has a RegistryPath.
					if (String.IsNullOrEmpty((treeViewShortcuts.SelectedNode.Tag as ContextMenuObject)?.RegistryPath))
					{
						toolStripSeparatorOpenRegEdit.Enabled = false;
						toolStripSeparatorOpenRegEdit.Visible = false;
						openInRegEditToolStripMenuItem.Enabled = false;
						openInRegEditToolStripMenuItem.Visible = false;
					}
					else
					{
						toolStripSeparatorOpenRegEdit.Enabled = true;
						toolStripSeparatorOpenRegEdit.Visible = true;
						openInRegEditToolStripMenuItem.Enabled = true;
						openInRegEditToolStripMenuItem.Visible = true;
					}
				}
			}
			else
			{
				// MouseDown has already selected the node under the cursor. A right-click on empty
				// space leaves no selection, so the menu is cancelled.
				e.Cancel = true;
			}
		}

		private void treeViewShortcuts_MouseDown(object sender, MouseEventArgs e)
		{
			// Any mouse button selects the node under the cursor, so a right-click acts on that
			// node. GetNodeAt returns null on empty space, and ButtonStateChange then disables the
			// buttons and clears the grid.
			TreeNode node = treeViewShortcuts.GetNodeAt(e.Location);
			treeViewShortcuts.SelectedNode = node;

			ButtonStateChange();
		}

		private void FillLanguagesMenu()
		{
			// Every translation except "Neutral" gets one menu item. An item whose text already
			// matches is reused rather than added again, and the item equal to
			// Settings.Default.Language is checked.
			foreach (KeyValuePair<string, TranslationClasses> entry in Translator.Translation)
			{
				if (!entry.Key.Equals("Neutral"))
				{
					bool hasTranslation = false;
					foreach (object translationObject in languageToolStripMenuItem.DropDownItems)
					{
						if (translationObject is ToolStripMenuItem language)
						{
							if (language.Text == entry.Key)
							{
								hasTranslation = true;

								if (entry.Key.Equals(Settings.Default.Language))
								{
									language.Checked = true;
								}
							}
						}
					}
					if (!hasTranslation)
					{
						ToolStripMenuItem menuItem = (ToolStripMenuItem)languageToolStripMenuItem.DropDownItems.Add(entry.Key);
						if (entry.Key.Equals(Settings.Default.Language))
						{
							menuItem.Checked = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the node for a submenu and, recursively, for everything under it. Shortcuts
		/// become leaf nodes and nested submenus recurse. Each icon is added to _imageList before a
		/// node refers to its key, and submenu nodes are painted Bisque.
		/// </summary>
		private TreeNode CreateSubmenuTreeNode(Submenu submenu)
		{
			if (!_imageList.Images.ContainsKey(submenu.Icon))
			{
				// Insert image from file to list
				if (submenu.IconImage == null)
				{
					submenu.IconImage = Resources.picture;
				}
				_imageList.Images.Add(submenu.Icon, submenu.IconImage);
			}

			TreeNode treeNodeSubmenu = new TreeNode
			{
				Tag = submenu,
				Text = submenu.Name,
				BackColor = System.Drawing.Color.Bisque,
				ImageKey = String.IsNullOrEmpty(submenu.Icon) ? "Nothing" : submenu.Icon,
				SelectedImageKey = String.IsNullOrEmpty(submenu.Icon) ? "Nothing" : submenu.Icon
			};

			foreach (ContextMenuObject subItem in submenu.ContextMenuObjects)
			{
				if (subItem is Shortcut)
				{
					Shortcut sh = subItem as Shortcut;
					if (!_imageList.Images.ContainsKey(sh.Icon))
					{
						// Insert image from file to list
						if (sh.IconImage == null)
						{
							sh.IconImage = Resources.picture;
						}
						_imageList.Images.Add(sh.Icon, sh.IconImage);
					}

					TreeNode treeNodeSh = new TreeNode
					{
						Tag = sh,
						Text = sh.Name,
						ImageKey = String.IsNullOrEmpty(sh.Icon) ? "Nothing" : sh.Icon,
						SelectedImageKey = String.IsNullOrEmpty(sh.Icon) ? "Nothing" : sh.Icon,
					};

					treeNodeSubmenu.Nodes.Add(treeNodeSh);
				}
				else if (subItem is Submenu)
				{
					treeNodeSubmenu.Nodes.Add(CreateSubmenuTreeNode((Submenu)subItem));
				}
			}

			return treeNodeSubmenu;
		}

		private void GetShortcuts()
		{
			// The Value for the chosen Key is the location string read from the LocalMachine hive.
			string value = Extensions[Settings.Default.Extension];

			// The tree is rebuilt from scratch from Submenu.Submenus and then Shortcut.Shortcuts.
			Submenu.GetMenus(RegistryHive.LocalMachine, value);

			treeViewShortcuts.Nodes.Clear();

			// A new ImageList for each load drops icons from the previous location. Images are
			// 32×32 at 32-bit depth.
			_imageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new System.Drawing.Size(32, 32) };
			treeViewShortcuts.ImageList = _imageList;

			// Added first, so nodes with an empty Icon can resolve "Nothing".
			_imageList.Images.Add("Nothing", Resources.picture);

			// Submenus are added before top-level shortcuts, so after a reload all top-level
			// submenus come first.
			foreach (Submenu submenu in Submenu.Submenus)
			{
				treeViewShortcuts.Nodes.Add(CreateSubmenuTreeNode(submenu));
			}

			Shortcut.GetShortcuts(RegistryHive.LocalMachine, value);

			foreach (Shortcut shortcut in Shortcut.Shortcuts)
			{
				if (!_imageList.Images.ContainsKey(shortcut.Icon))
				{
					// Insert image from file to list
					if (shortcut.IconImage == null)
					{
						shortcut.IconImage = Resources.picture;
					}

					_imageList.Images.Add(shortcut.Icon, shortcut.IconImage);
				}

				TreeNode treeNode = new TreeNode
				{
					Tag = shortcut,
					Text = shortcut.Name,
					ImageKey = String.IsNullOrEmpty(shortcut.Icon) ? "Nothing" : shortcut.Icon,
					SelectedImageKey = String.IsNullOrEmpty(shortcut.Icon) ? "Nothing" : shortcut.Icon,
				};
				treeViewShortcuts.Nodes.Add(treeNode);
			}
		}

		/// <summary>
		/// Records, for each submenu node, its child objects in tree order, and recurses into
		/// children that have child nodes. A submenu node with no children is not visited, so it
		/// gets no entry.
		/// </summary>
		private void SubmenuLooper(TreeNode treeNodeSubmenu, ref Dictionary<Submenu, List<ContextMenuObject>> submenuContextMenuObjects)
		{
			List<ContextMenuObject> contextMenuObjects = new List<ContextMenuObject>();
			submenuContextMenuObjects.Add((Submenu)treeNodeSubmenu.Tag, contextMenuObjects);

			foreach (TreeNode treeNode in treeNodeSubmenu.Nodes)
			{
				contextMenuObjects.Add(treeNode.Tag as ContextMenuObject);
				if (treeNode.Nodes.Count > 0)
				{
					SubmenuLooper(treeNode, ref submenuContextMenuObjects);
				}
			}
		}

		/// <summary>
		/// Syncs submenu order with the tree. Each submenu's ContextMenuObjects is compared with
		/// the order in the tree; on any difference the list is replaced and one Edit is queued.
		/// Example: a submenu holds [A, B, C] and C is dragged to the top. The tree gives [C, A,
		/// B], the comparison fails, the list becomes [C, A, B] and one Edit is queued. A second
		/// call right away finds no difference. Top-level order is not compared.
		/// </summary>
		private void IsContextMenuObjectsIndexChanged()
		{
			Dictionary<Submenu, List<ContextMenuObject>> submenuContextMenuObjects = new Dictionary<Submenu, List<ContextMenuObject>>();

			foreach (TreeNode node in treeViewShortcuts.Nodes)
			{
				if (node.Nodes.Count > 0)
				{
					SubmenuLooper(node, ref submenuContextMenuObjects);
				}
			}

			foreach (Submenu submenu in submenuContextMenuObjects.Keys)
			{
				List<ContextMenuObject> contextMenuObjects = submenuContextMenuObjects[submenu];
				if (!contextMenuObjects.SequenceEqual(submenu.ContextMenuObjects, new ContextMenuObjectsComparer()))
				{
					submenu.ContextMenuObjects = contextMenuObjects;
					_tasksQueue.Enqueue(new Task(submenu.Edit));
				}
			}
		}

		private void AddShortcut(string path, FileSystemObject type)
		{
			Submenu submenu = null;
			// Picks the parent submenu. A selected submenu is used directly, and a selected
			// shortcut inside a submenu means that submenu. A top-level shortcut or no selection
			// means the top level (submenu stays null).
			TreeNode treeNodeSelected = treeViewShortcuts.SelectedNode;
			if (treeNodeSelected != null)
			{
				if ((treeNodeSelected.Tag != null))
				{
					if (treeNodeSelected.Parent != null)
					{
						if (!(treeNodeSelected.Tag is Submenu))
						{
							treeNodeSelected = treeNodeSelected.Parent;
						}
					}
					submenu = treeNodeSelected.Tag as Submenu;
				}
			}

			string iconText = null;
			string name;
			if (type.Equals(FileSystemObject.Folder))
			{
				// A drive root, where GetPathRoot equals the path as in "D:\", gets shell32 icon
				// index 8. Any other folder, such as "D:\Music", gets index 4.
				string driveLetter = Path.GetPathRoot(path);
				iconText = driveLetter != null && !driveLetter.Equals(path) ? "%SystemRoot%\\System32\\shell32.dll,4" : "%SystemRoot%\\System32\\shell32.dll,8";
				name = GetDirectoryName(path);
			}
			else
			{
				// For an existing file that is not ".exe", the icon comes from the DefaultIcon key
				// of its file class. The comparison is case-sensitive, so ".EXE" also takes this
				// lookup. With no DefaultIcon value, the file path itself is the icon source.
				if (File.Exists(path))
				{
					string extension = Path.GetExtension(path);
					if (extension != null)
					{
						if (!extension.Equals(".exe"))
						{
							string key = GetFileExtKey(extension);

							using RegistryKey defaultIconKey = Registry.ClassesRoot.OpenSubKey(key + "\\DefaultIcon");
							if (defaultIconKey != null)
							{
								iconText = defaultIconKey.GetValue(null)?.ToString();
							}
						}
					}

					iconText = String.IsNullOrEmpty(iconText) ? path : iconText;
					name = Path.GetFileNameWithoutExtension(path);
				}
				else
				{
					// A path that is not an existing file reaches this branch;
					// toolStripButtonAddCustomCommand_Click passes a command string here. It gets
					// a default name and icon.
					iconText = @"%SystemRoot%\System32\shell32.dll,24";
					name = "New Custom Command";
				}
			}

			Shortcut shortcut = new Shortcut
			{
				Location = path,
				FileSystemObjectType = type,
				Name = name,
				Icon = iconText,
				Parent = submenu,
				IconImage = GetImage(iconText, true)
			};

			// Same rule as elsewhere: store a placeholder under the new key if the icon could not
			// be loaded.
			if (!_imageList.Images.ContainsKey(shortcut.Icon))
			{
				// Insert image from file to list
				if (shortcut.IconImage == null)
				{
					shortcut.IconImage = Resources.picture;
				}

				_imageList.Images.Add(shortcut.Icon, shortcut.IconImage);
			}

			TreeNode treeNode = new TreeNode
			{
				Tag = shortcut,
				SelectedImageKey = String.IsNullOrEmpty(iconText) ? "Nothing" : iconText,
				ImageKey = String.IsNullOrEmpty(iconText) ? "Nothing" : iconText,
				Text = shortcut.Name,
			};

			// The object joins the in-memory collections now. Its Create runs only on Apply.
			shortcut.AddCollectionEntry();
			_tasksQueue.Enqueue(new Task(shortcut.Create));

			if (submenu != null)
			{
				treeNodeSelected.Nodes.Add(treeNode);
				treeNodeSelected.Expand();
			}
			else
			{
				treeViewShortcuts.Nodes.Add(treeNode);
			}

			// Selecting the new shortcut makes a following AddShortcut resolve to the same parent
			// submenu. AddFiles relies on this to keep filling one submenu.
			treeViewShortcuts.SelectedNode = treeNode;

			ButtonStateChange();
		}

		private bool IsAboveShortcutsLimit(bool reportError = true)
		{
			if (!ValidateLicenseKey())
			{
				// Without a valid key, top-level shortcuts plus the shortcuts counted in every
				// submenu may not reach 4. Example: 2 top-level plus 2 in submenus gives 4, so the
				// add is refused. The result is true whatever the user answers, and reportError
				// does not silence this dialog.
				int totalSubmenusShortcuts = Submenu.Submenus.Sum(submenu => submenu.TotalShortcuts());
				if (Shortcut.Shortcuts.Count + totalSubmenusShortcuts >= 4)
				{
					if (MessageBox.Show(Messages.DemoShortcutsLimitMessage, Messages.OrderFullVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.Yes))
					{
						OrderOnline();
					}

					return true;
				}
			}

			// The parent is resolved as in AddShortcut. The per-submenu limit (IsLimitHit) applies
			// with or without a license, and reportError controls only its message box.
			TreeNode treeNodeSelected = treeViewShortcuts.SelectedNode;
			if (treeNodeSelected != null)
			{
				if ((treeNodeSelected.Tag != null))
				{
					if (treeNodeSelected.Parent != null)
					{
						if (!(treeNodeSelected.Tag is Submenu))
						{
							treeNodeSelected = treeNodeSelected.Parent;
						}
					}
					Submenu submenu = treeNodeSelected.Tag as Submenu;

					if (submenu != null)
					{
						if (submenu.IsLimitHit())
						{
							if (reportError)
							{
								MessageBox.Show(Messages.SubmenuShortcutsLimitMessage, Messages.SubmenuShortcutsLimitCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Adds the files directly inside path, not those in subfolders, to new top-level submenus
		/// of at most 16 each. A .lnk is resolved first and filtered by its target's extension;
		/// exclude chooses between keeping matches and keeping non-matches. Example with 20
		/// matches: items 0–15 fill the first submenu, and at i = 15 (i + 1 = 16) a second submenu
		/// is made for 16–19; i = 19 returns true. With exactly 16, i = 15 returns before an empty
		/// submenu is made. It returns false only when a limit stops it.
		/// </summary>
		private bool AddFiles(string path, string[] searchPattern, bool exclude)
		{
			string[] files = Directory.GetFiles(path);
			if (files.Length != 0)
			{
				List<string> list = new List<string>();

				foreach (string filePath in files)
				{
					string targetPath = filePath;
					if (Path.GetExtension(filePath) == ".lnk")
					{
						targetPath = ResolveShortcut(filePath);
					}

					if (searchPattern.Contains(Path.GetExtension(targetPath)))
					{
						if (!exclude)
						{
							list.Add(targetPath);
						}
					}
					else
					{
						if (exclude)
						{
							list.Add(targetPath);
						}
					}
				}

				if (list.Count > 0)
				{
					// Clearing the selection makes ButtonAddSubmenuClick create a top-level
					// submenu, which it then selects.
					treeViewShortcuts.SelectedNode = null;
					if (IsAboveShortcutsLimit()) return false;
					ButtonAddSubmenuClick(null, null);

					for (int i = 0; i < list.Count; i++)
					{
						// Inside the loop the submenu-limit message is silenced, but the
						// demo-limit dialog can still appear.
						if (IsAboveShortcutsLimit(false)) return false;
						AddShortcut(list[i], FileSystemObject.File);
						if (i + 1 == list.Count) return true;
						Math.DivRem(i + 1, 16, out int remainder);
						if (remainder == 0)
						{
							treeViewShortcuts.SelectedNode = null;
							if (IsAboveShortcutsLimit()) return false;
							ButtonAddSubmenuClick(null, null);
						}
					}
				}
			}

			return true;
		}

		private void importToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (IsAboveShortcutsLimit()) return;
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog { RootFolder = Environment.SpecialFolder.MyComputer };
			if (folderBrowserDialog.ShowDialog().Equals(DialogResult.OK))
			{
				try
				{
					// Imports in three passes: .exe files (and links to them), then all other
					// files, then each subfolder as a folder shortcut. A pass that returns false
					// stops the later ones.
					if (AddFiles(folderBrowserDialog.SelectedPath, new[] { ".exe" }, false))
					{
						if (AddFiles(folderBrowserDialog.SelectedPath, new[] {".exe"}, true))
						{
							// Subfolders are batched in submenus of 16, the same way as AddFiles.
							string[] directories = Directory.GetDirectories(folderBrowserDialog.SelectedPath);
							if (directories.Length != 0)
							{
								treeViewShortcuts.SelectedNode = null;
								if(IsAboveShortcutsLimit()) return;
								ButtonAddSubmenuClick(null, null);

								for (int i = 0; i < directories.Length; i++)
								{
									if (IsAboveShortcutsLimit(false)) return;
									AddShortcut(directories[i], FileSystemObject.Folder);
									if (i + 1 == directories.Length) return;
									Math.DivRem(i + 1, 16, out int remainder);
									if (remainder == 0)
									{
										treeViewShortcuts.SelectedNode = null;
										if (IsAboveShortcutsLimit()) return;
										ButtonAddSubmenuClick(null, null);
									}
								}
							}
						}
					}
				}
				catch (UnauthorizedAccessException ex)
				{
					// Only access errors from reading the folder are caught here.
					MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void openInRegEditToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ContextMenuObject contextMenuObject = (ContextMenuObject)_selectedTreeNode.Tag;
			if (contextMenuObject != null)
			{
				if (!String.IsNullOrEmpty(contextMenuObject.RegistryPath))
				{
					using RegistryKey regKey = RegistryKey.OpenBaseKey(contextMenuObject.DefaultRegistryHive, RegistryView.Registry64).OpenSubKey(contextMenuObject.RegistryPath);
					if (regKey != null)
					{
						// RegistryKey.ToString gives the full key name, starting with the hive
						// name.
						OpenRegEdit(regKey.ToString());
					}
				}
			}
		}

		private void ButtonRemoveClick(object sender, EventArgs e)
		{
			if (treeViewShortcuts.SelectedNode != null)
			{
				if (treeViewShortcuts.SelectedNode.Tag != null)
				{
					ContextMenuObject contextMenuObject = treeViewShortcuts.SelectedNode.Tag as ContextMenuObject;
					if (contextMenuObject != null)
					{
						// The object leaves the in-memory collections now and its Delete is
						// queued. Removing the node also removes all of its child nodes from the
						// tree.
						contextMenuObject.DeleteCollectionEntry();
						_tasksQueue.Enqueue(new Task(contextMenuObject.Delete));
					}
					treeViewShortcuts.SelectedNode.Remove();

					ButtonStateChange();
				}
			}
		}

		private void ButtonAddSubmenuClick(object sender, EventArgs e)
		{
			// The limit check uses the current selection, which also decides where the submenu
			// goes.
			if (IsAboveShortcutsLimit()) return;

			Submenu submenu = new Submenu
			{
				Name = "New Submenu",
				Icon = @"%SystemRoot%\System32\shell32.dll,46",
				Parent = null,
			};

			// Parent resolution is the same as in AddShortcut: the selected submenu, the parent of
			// a selected nested shortcut, or the top level.
			TreeNode treeNodeSelected = treeViewShortcuts.SelectedNode;
			if (treeNodeSelected != null)
			{
				if ((treeNodeSelected.Tag != null))
				{
					if (treeNodeSelected.Parent != null)
					{
						if (!(treeNodeSelected.Tag is Submenu))
						{
							treeNodeSelected = treeNodeSelected.Parent;
						}
					}
					submenu.Parent = treeNodeSelected.Tag as Submenu;
				}
			}

			submenu.IconImage = GetImage(submenu.Icon, true);

			_tasksQueue.Enqueue(new Task(submenu.Create));
			submenu.AddCollectionEntry();

			if (!_imageList.Images.ContainsKey(submenu.Icon))
			{
				// Insert image from file to list
				if (submenu.IconImage == null)
				{
					submenu.IconImage = Resources.picture;
				}
				_imageList.Images.Add(submenu.Icon, submenu.IconImage);
			}

			TreeNode treeNode = new TreeNode
			{
				Text = submenu.Name,
				BackColor = System.Drawing.Color.Bisque,
				Tag = submenu,
				ImageKey = String.IsNullOrEmpty(submenu.Icon) ? "Nothing" : submenu.Icon,
				SelectedImageKey = String.IsNullOrEmpty(submenu.Icon) ? "Nothing" : submenu.Icon
			};

			// A submenu with a parent is added under the resolved node and expanded; otherwise it
			// is added at the top level.
			if (submenu.Parent != null)
			{
				if (treeNodeSelected != null)
				{
					treeNodeSelected.Nodes.Add(treeNode);
					treeNodeSelected.Expand();
				}
				else
				{
					return;
				}
			}
			else
			{
				treeViewShortcuts.Nodes.Add(treeNode);
			}

			// Selecting the new submenu makes the next AddShortcut or ButtonAddSubmenuClick go
			// inside it.
			treeViewShortcuts.SelectedNode = treeNode;

			ButtonStateChange();
		}

		private void ButtonCancelChangesClick(object sender, EventArgs e)
		{
			// Queued work is discarded and the tree is rebuilt with GetMenus and GetShortcuts.
			// In-memory edits made since the last apply are replaced by what those return.
			_tasksQueue.Clear();
			GetShortcuts();
			ButtonStateChange();
		}

		/// <summary>
		/// Tasks run in queue order on the UI thread, and the queue is cleared afterwards so no
		/// task runs twice. The success message appears only if something was queued and no task
		/// failed. A failed task stops the rest, shows its error and reloads the tree from the
		/// registry. When sender is the form itself, the order rescan is skipped because
		/// FormClosing has just done it.
		/// </summary>
		private void ButtonApplyChangesClick(object sender, EventArgs e)
		{
			if (!sender.Equals(this))
			{
				IsContextMenuObjectsIndexChanged();
			}

			Exception exception = null;
			foreach (Task task in _tasksQueue)
			{
				task.RunSynchronously();
				// The tasks after a failed one may rest on it, so they are not run.
				if ((exception = task.Exception?.InnerException) != null) break;
			}

			if (exception != null)
			{
				MessageBox.Show(exception.Message, exception.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// This clears the queue and reloads the tree, so the tree matches the state left
				// after the failed task.
				ButtonCancelChangesClick(sender, e);
			}
			else if (_tasksQueue.Count > 0)
			{
				MessageBox.Show(Messages.ApplyChangesSuccessfullyMessage, Messages.ApplyChangesSuccessfullyCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			_tasksQueue.Clear();
		}

		private void ToolStripButtonAddFolderClick(object sender, EventArgs e)
		{
			if (IsAboveShortcutsLimit()) return;

			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog { RootFolder = Environment.SpecialFolder.MyComputer };
			if (folderBrowserDialog.ShowDialog().Equals(DialogResult.OK))
			{
				AddShortcut(folderBrowserDialog.SelectedPath, FileSystemObject.Folder);
			}
		}

		/// <summary>
		/// The limit is checked before the dialog, and again before each file after the first.
		/// Example, unlicensed with 3 shortcuts and 2 files chosen: the first file makes 4, and the
		/// check before the second file stops there.
		/// </summary>
		private void ToolStripButtonAddFileClick(object sender, EventArgs e)
		{
			if (IsAboveShortcutsLimit()) return;

			OpenFileDialog openFileDialog = new OpenFileDialog { Multiselect = true };
			if (openFileDialog.ShowDialog().Equals(DialogResult.OK))
			{
				for (int index = 0; index < openFileDialog.FileNames.Length; index++)
				{
					if (index > 0)
					{
						if (IsAboveShortcutsLimit())
						{
							return;
						}
					}

					AddShortcut(openFileDialog.FileNames[index], FileSystemObject.File);
				}
			}
		}

		private void toolStripButtonAddCustomCommand_Click(object sender, EventArgs e)
		{
			if (IsAboveShortcutsLimit()) return;
			// This string is not an existing file path, so AddShortcut takes its custom-command
			// branch, with a default name and icon.
			AddShortcut("explorer.exe shell:::{2559a1f3-21d7-11d4-bdaf-00c04f60b9f0}", FileSystemObject.Command);
		}

		private void toolStripButtonMoveDown_Click(object sender, EventArgs e)
		{
			// Only nodes inside a submenu can move. The reordered tree turns into an Edit task
			// through IsContextMenuObjectsIndexChanged, not here.
			if (treeViewShortcuts.SelectedNode.Parent != null)
			{
				MoveDown(treeViewShortcuts.SelectedNode);
			}
		}

		private void toolStripButtonMoveUp_Click(object sender, EventArgs e)
		{
			if (treeViewShortcuts.SelectedNode.Parent != null)
			{
				MoveUp(treeViewShortcuts.SelectedNode);
			}
		}

		private void toolStripButtonExport_Click(object sender, EventArgs e)
		{
			if (treeViewShortcuts.SelectedNode != null)
			{
				if (treeViewShortcuts.SelectedNode.Tag != null)
				{
					ContextMenuObject contextMenuObject = treeViewShortcuts.SelectedNode.Tag as ContextMenuObject;
					if (contextMenuObject != null)
					{
						// Export works only on applied state. Yes applies the queue first; No
						// cancels the export entirely.
						if (_tasksQueue.Count > 0)
						{
							if (MessageBox.Show(Messages.ApplyChangesExportMessage, Messages.ApplyChangesExportCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.Yes))
							{
								ButtonApplyChangesClick(sender, e);
							}
							else
							{
								return;
							}
						}

						contextMenuObject.Export();
					}
				}
			}
		}

		/// <summary>
		/// Makes the buttons and the grid match the selection, and records the selection in
		/// _selectedTreeNode. Move buttons are enabled only for an object inside a submenu whose
		/// list holds more than one entry.
		/// </summary>
		private void ButtonStateChange()
		{
			if (treeViewShortcuts.SelectedNode != null)
			{
				toolStripButtonExport.Enabled = true;
				toolStripButtonRemove.Enabled = true;
				removeActionSelectedToolStripMenuItem.Enabled = true;
				exportActionSelectedToolStripMenuItem.Enabled = true;

				if (treeViewShortcuts.SelectedNode.Tag != null)
				{
					propertyGrid.SelectedObject = treeViewShortcuts.SelectedNode.Tag;
					_selectedTreeNode = treeViewShortcuts.SelectedNode;

					ContextMenuObject contextMenuObject = treeViewShortcuts.SelectedNode.Tag as ContextMenuObject;
					if (contextMenuObject != null)
					{
						if (contextMenuObject.Parent != null)
						{
							if (contextMenuObject.Parent.ContextMenuObjects.Count > 1)
							{
								toolStripButtonMoveUp.Enabled = true;
								toolStripButtonMoveDown.Enabled = true;
							}
							else
							{
								toolStripButtonMoveUp.Enabled = false;
								toolStripButtonMoveDown.Enabled = false;
							}
						}
						else
						{
							toolStripButtonMoveUp.Enabled = false;
							toolStripButtonMoveDown.Enabled = false;
						}
					}
					else
					{
						toolStripButtonMoveUp.Enabled = false;
						toolStripButtonMoveDown.Enabled = false;
					}

				}
				else
				{
					toolStripButtonMoveUp.Enabled = false;
					toolStripButtonMoveDown.Enabled = false;
				}
			}
			else
			{
				toolStripButtonExport.Enabled = false;
				toolStripButtonMoveUp.Enabled = false;
				toolStripButtonMoveDown.Enabled = false;
				toolStripButtonRemove.Enabled = false;
				removeActionSelectedToolStripMenuItem.Enabled = false;
				exportActionSelectedToolStripMenuItem.Enabled = false;
				propertyGrid.SelectedObject = null;
			}
		}

		private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RegisterDialog registerDialog = new RegisterDialog();
			if (registerDialog.ShowDialog().Equals(DialogResult.OK))
			{
				// The key is checked again after the dialog; only a valid key disables the menu
				// item.
				if (ValidateLicenseKey())
				{
					registrationToolStripMenuItem.Enabled = false;
				}
			}
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens Help.chm from the program folder through its shell association. Any
				// failure is shown in a message box.
				System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "Help.chm"));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void supportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the support page in the default browser. Any failure is shown in a message
				// box.
				System.Diagnostics.Process.Start("http://support.example");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using About about = new About();
			about.ShowDialog();
		}

		private void orderOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OrderOnline();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void languageToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Only a name known to the translator is applied. The language is saved, the culture
			// updated and the form retranslated, then only the clicked item stays checked.
			if (Translator.Translation.Exists(e.ClickedItem.Text))
			{
				try
				{
					Translator.Translation.CurrentLanguage = e.ClickedItem.Text;
					Settings.Default.Language = Translator.Translation.CurrentLanguage;

					Application.CurrentCulture = GetCultureInfo(Translator.Translation.CurrentLanguage);
					Settings.Default.Save();

					Translator.Translate(this);

					foreach (object translationElement in languageToolStripMenuItem.DropDownItems)
					{
						((ToolStripMenuItem)translationElement).Checked = translationElement.Equals(e.ClickedItem);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		//*************************Drag&Drop*************************
		#region Drag&Drop

		private void treeViewShortcuts_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// The dragged TreeNode is the data object, which DragDrop and DragOver read back under
			// its type name.
			DoDragDrop(e.Item, DragDropEffects.Move);
		}

		private void treeViewShortcuts_DragEnter(object sender, DragEventArgs e)
		{
			// Every drag shows Move; DragDrop ignores data that is not a TreeNode.
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Walks up from the drop node through its ancestors and returns true if the dragged node
		/// is among them. Example: dragging S onto S/T/X checks X's parent T, then T's parent S,
		/// and returns true, so a submenu cannot go inside itself.
		/// </summary>
		private static bool IsParentTreeNode(TreeNode treeNodeDrag, TreeNode treeNodeDrop)
		{
			if (treeNodeDrop.Parent != null)
			{
				if (treeNodeDrop.Parent.Equals(treeNodeDrag))
				{
					return true;
				}
				return IsParentTreeNode(treeNodeDrag, treeNodeDrop.Parent);
			}
			return false;
		}

		private void treeViewShortcuts_DragDrop(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
			{
				return;
			}

			// Drop coordinates arrive in screen space and are converted to tree client
			// coordinates.
			Point mousePoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
			TreeNode treeNodeDrop = ((TreeView)sender).GetNodeAt(mousePoint);
			TreeNode treeNodeDrag = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
			if (treeNodeDrag == null)
			{
				return;
			}
			ContextMenuObject contextMenuObject = treeNodeDrag.Tag as ContextMenuObject;
			if (contextMenuObject == null)
			{
				return;
			}

			// A move is done as delete plus create. The original's removal and the clone's Create
			// are both queued, and the clone replaces it in the tree.
			ContextMenuObject cloneContextMenuObject = (ContextMenuObject)contextMenuObject.Clone();
			TreeNodeCollection treeNodeCollection;
			if (treeNodeDrop != null)
			{
				// Dropping on a shortcut inside a submenu means dropping into that submenu. A
				// top-level shortcut stays as the target and leads to the top-level branch.
				if (treeNodeDrop.Parent != null)
				{
					if (treeNodeDrop.Tag is Shortcut)
					{
						treeNodeDrop = treeNodeDrop.Parent;
					}
				}

				// Check whether the drag node is a parent node of the drop node or not
				if (IsParentTreeNode(treeNodeDrag, treeNodeDrop))
				{
					Refresh();
					return;
				}

				// Check whether the drag node is dropped in itself or not
				if (treeNodeDrop.Equals(treeNodeDrag))
				{
					Refresh();
					return;
				}

				Submenu submenu = treeNodeDrop.Tag as Submenu;
				if (submenu != null)
				{
					treeNodeCollection = treeNodeDrop.Nodes;

					// Within the same submenu only the tree changes, and
					// IsContextMenuObjectsIndexChanged turns the new order into an Edit later. The
					// clone is inserted before the original is removed, so with [A, B, C] and A
					// dropped after C (_dropIndex 3), the list becomes [A, B, C, A'] and then [B,
					// C, A'].
					if ((contextMenuObject.Parent != null) && (contextMenuObject.Parent.Equals(submenu)))
					{
						// Insert the cloned node at the new position
						TreeNode treeNode = (TreeNode)treeNodeDrag.Clone();
						treeNodeCollection.Insert(_dropIndex, treeNode);

						// Remove original dragged node
						treeNodeDrag.Remove();
						Refresh();

						// Select the dragged node
						treeViewShortcuts.SelectedNode = treeNode;
						return;
					}

					// The submenu limit is checked only when the item comes from outside the
					// target's family, as decided by IsInsideSameParent.
					if (!IsInsideSameParent(contextMenuObject, submenu))
					{
						if (submenu.IsLimitHit())
						{
							MessageBox.Show(Messages.SubmenuShortcutsLimitMessage, Messages.SubmenuShortcutsLimitCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
							Refresh();
							return;
						}
					}
				}
				else
				{
					// The target is a top-level shortcut. An item already at the top level is left
					// where it is; a nested item becomes top-level.
					if (contextMenuObject.Parent == null)
					{
						return;
					}

					treeNodeCollection = treeViewShortcuts.Nodes;
				}

				cloneContextMenuObject.Parent = submenu;
			}
			else
			{
				// A drop on empty space moves only nested items, appending them at the top level.
				if (contextMenuObject.Parent == null)
				{
					return;
				}

				cloneContextMenuObject.Parent = null;
				treeNodeCollection = treeViewShortcuts.Nodes;
			}

			TreeNode dropTreeNode = (TreeNode)treeNodeDrag.Clone();
			dropTreeNode.Tag = cloneContextMenuObject;

			// Remove the original object from the registry & add the new one
			contextMenuObject.DeleteCollectionEntry();
			// Submenus are queued with Remove, other objects with Delete.
			_tasksQueue.Enqueue(contextMenuObject is Submenu ? new Task(((Submenu)contextMenuObject).Remove) : new Task(contextMenuObject.Delete));

			cloneContextMenuObject.AddCollectionEntry();
			_tasksQueue.Enqueue(new Task(cloneContextMenuObject.Create));

			// With a target node, the clone is inserted at _dropIndex and the target expanded.
			// With no target, it is appended at the end.
			if (treeNodeDrop != null)
			{
				treeNodeCollection.Insert(_dropIndex, dropTreeNode);
				treeNodeDrop.Expand();
			}
			else
			{
				treeNodeCollection.Add(dropTreeNode);
			}

			// Remove original dragged node
			treeNodeDrag.Remove();
			Refresh();

			// The grid is switched to the clone, because the original object has left the
			// collections.
			propertyGrid.SelectedObject = cloneContextMenuObject;

			// Select the dragged node
			treeViewShortcuts.SelectedNode = dropTreeNode;
		}

		/// <summary>
		/// Returns true when the item's parent is the target, or is an ancestor of the target,
		/// climbing further up the item's own ancestors when the target is top-level. Example: an
		/// item in P dropped on T, a child of P: T.Parent equals P, so true. An item at the top
		/// level always gives false.
		/// </summary>
		private bool IsInsideSameParent(ContextMenuObject contextMenuObject, Submenu targetSubmenu)
		{
			if (contextMenuObject.Parent != null)
			{
				if (contextMenuObject.Parent.Equals(targetSubmenu))
				{
					return true;
				}
				if (targetSubmenu.Parent != null)
				{
					if (targetSubmenu.Parent.Equals(contextMenuObject.Parent))
					{
						return true;
					}
					return IsInsideSameParent(contextMenuObject, targetSubmenu.Parent);
				}
				return IsInsideSameParent(contextMenuObject.Parent, targetSubmenu);
			}
			return false;
		}

		private void treeViewShortcuts_DragOver(object sender, DragEventArgs e)
		{
			Point mousePoint = treeViewShortcuts.PointToClient(new Point(e.X, e.Y));
			TreeNode treeNodeOver = treeViewShortcuts.GetNodeAt(mousePoint);
			TreeNode treeNodeDrag = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

			// Discontinue if the node under the mouse is not supported
			if ((treeNodeOver == null) || treeNodeOver == treeNodeDrag)
			{
				Refresh();
				return;
			}

			// Move the placeholder closest to the mouse cursor
			int offsetY = treeViewShortcuts.PointToClient(new Point(e.X, e.Y)).Y - treeNodeOver.Bounds.Top;

			// Scroll up
			if (mousePoint.Y >= treeViewShortcuts.Top)
			{
				// The neighbouring visible nodes are brought into view so the tree scrolls while
				// dragging.
				treeNodeOver.PrevVisibleNode?.EnsureVisible();
			}

			// Scroll down
			if (mousePoint.Y <= treeViewShortcuts.Bottom)
			{
				treeNodeOver.NextVisibleNode?.EnsureVisible();
			}

			if (treeNodeOver.Tag is Shortcut)
			{
				// Top-level shortcuts get no marker, and _dropIndex is left unchanged.
				if (((Shortcut)treeNodeOver.Tag).Parent == null)
				{
					Refresh();
					return;
				}

				if (offsetY < (treeNodeOver.Bounds.Height / 2))
				{
					int dropIndex = GetTreeNodeDropIndex(treeNodeOver, false);
					// DragOver fires repeatedly while the mouse moves. An unchanged index skips
					// the Refresh and redraw.
					if (IsEqualDropIndex(dropIndex)) return;
					_dropIndex = dropIndex;
					Refresh();
					DrawTopPlaceHolders(treeNodeOver);
				}
				else
				{
					int dropIndex = GetTreeNodeDropIndex(treeNodeOver, true);
					if (IsEqualDropIndex(dropIndex)) return;
					_dropIndex = dropIndex;
					Refresh();
					DrawBottomPlaceHolders(treeNodeOver);
				}
			}
			else
			{
				// Over a submenu the index is its child count, so the drop appends at the end. An
				// arrow is drawn beside the node.
				int dropIndex = GetTreeNodeDropIndex(treeNodeOver, true);
				if (IsEqualDropIndex(dropIndex)) return;
				_dropIndex = dropIndex;
				Refresh();
				DrawAddPlaceHolder(treeNodeOver);
			}
		}

		/// <summary>
		/// Draws on the live tree surface with CreateGraphics, so the marker disappears at the next
		/// Refresh. The line runs from the icon's left edge (image width + 8 left of the text
		/// bounds) to 4 px short of the right edge, with a small black polygon at each end. Nothing
		/// is drawn if the node's image key is not in the list.
		/// </summary>
		private void DrawTopPlaceHolders(TreeNode treeNode)
		{
			using Graphics graphics = treeViewShortcuts.CreateGraphics();
			System.Drawing.Image image = treeViewShortcuts.ImageList.Images[treeNode.ImageKey];
			if (image == null)
			{
				return;
			}
			int imageWidth = image.Size.Width + 8;
			int leftPos = treeNode.Bounds.Left - imageWidth;
			int rightPos = treeViewShortcuts.Width - 4;
			Point[] pointsLeft =
			{
				new Point(leftPos, treeNode.Bounds.Top - 4),
				new Point(leftPos, treeNode.Bounds.Top + 4),
				new Point(leftPos + 4, treeNode.Bounds.Y),
				new Point(leftPos + 4, treeNode.Bounds.Top - 1),
				new Point(leftPos, treeNode.Bounds.Top - 5)
			};
			Point[] pointsRight =
			{
				new Point(rightPos, treeNode.Bounds.Top - 4),
				new Point(rightPos, treeNode.Bounds.Top + 4),
				new Point(rightPos - 4, treeNode.Bounds.Y),
				new Point(rightPos - 4, treeNode.Bounds.Top - 1),
				new Point(rightPos, treeNode.Bounds.Top - 5)
			};

			graphics.FillPolygon(Brushes.Black, pointsLeft);
			graphics.FillPolygon(Brushes.Black, pointsRight);
			using Pen pen = new Pen(Color.Black, 2f);
			graphics.DrawLine(pen, new Point(leftPos, treeNode.Bounds.Top), new Point(rightPos, treeNode.Bounds.Top));
		}

		private void DrawBottomPlaceHolders(TreeNode treeNodeOver)
		{
			//Draw shapes
			using Graphics graphics = treeViewShortcuts.CreateGraphics();
			// Same marker as DrawTopPlaceHolders, placed on the node's bottom edge.
			System.Drawing.Image image = treeViewShortcuts.ImageList.Images[treeNodeOver.ImageKey];
			if (image != null)
			{
				int imageWidth = image.Size.Width + 8;
				int leftPos = treeNodeOver.Bounds.Left - imageWidth;
				int rightPos = treeViewShortcuts.Width - 4;
				Point[] pointsLeft =
				{
					new Point(leftPos, treeNodeOver.Bounds.Bottom - 4),
					new Point(leftPos, treeNodeOver.Bounds.Bottom + 4),
					new Point(leftPos + 4, treeNodeOver.Bounds.Bottom),
					new Point(leftPos + 4, treeNodeOver.Bounds.Bottom - 1),
					new Point(leftPos, treeNodeOver.Bounds.Bottom - 5)
				};
				Point[] pointsRight =
				{
					new Point(rightPos, treeNodeOver.Bounds.Bottom - 4),
					new Point(rightPos, treeNodeOver.Bounds.Bottom + 4),
					new Point(rightPos - 4, treeNodeOver.Bounds.Bottom),
					new Point(rightPos - 4, treeNodeOver.Bounds.Bottom - 1),
					new Point(rightPos, treeNodeOver.Bounds.Bottom - 5)
				};

				graphics.FillPolygon(Brushes.Black, pointsLeft);
				graphics.FillPolygon(Brushes.Black, pointsRight);
				using Pen pen = new Pen(Color.Black, 2f);
				graphics.DrawLine(pen, new Point(leftPos, treeNodeOver.Bounds.Bottom), new Point(rightPos, treeNodeOver.Bounds.Bottom));
			}
		}

		private void DrawAddPlaceHolder(TreeNode treeNodeOver)
		{
			//Draw shapes
			using Graphics graphics = treeViewShortcuts.CreateGraphics();
			// A small polygon 6 px right of the node text, at its vertical middle.
			int rightPos = treeNodeOver.Bounds.Right + 6;
			Point[] points =
			{
				new Point(rightPos, treeNodeOver.Bounds.Y + (treeNodeOver.Bounds.Height / 2) + 4),
				new Point(rightPos, treeNodeOver.Bounds.Y + (treeNodeOver.Bounds.Height / 2) + 4),
				new Point(rightPos - 4, treeNodeOver.Bounds.Y + (treeNodeOver.Bounds.Height / 2)),
				new Point(rightPos - 4, treeNodeOver.Bounds.Y + (treeNodeOver.Bounds.Height / 2) - 1),
				new Point(rightPos, treeNodeOver.Bounds.Y + (treeNodeOver.Bounds.Height / 2) - 5)
			};

			Refresh();
			graphics.FillPolygon(Brushes.Black, points);
		}

		private static int GetTreeNodeDropIndex(TreeNode treeNode, bool nodeBelow)
		{
			// Example: a shortcut at Index 2 gives 3 in its lower half and 2 in its upper half. A
			// submenu with 5 children gives 5 either way.
			if (treeNode.Tag is Submenu)
			{
				return treeNode.Nodes.Count;
			}
			return nodeBelow ? treeNode.Index + 1 : treeNode.Index;
		}

		private bool IsEqualDropIndex(int index)
		{
			return _dropIndex.Equals(index);
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Builds the controls and wires most handlers, including Load, FormClosing and the tree's
		/// drag events; the combo's handler is added in the constructor. Menu, toolbar and
		/// context-menu items share handlers: for example, all three "Add File" entries call
		/// ToolStripButtonAddFileClick.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addSubmenuActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorSubmenu = new System.Windows.Forms.ToolStripSeparator();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addFolderActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addFileActionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.addCustomActionCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorShortcut = new System.Windows.Forms.ToolStripSeparator();
			this.removeActionSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportActionSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorRemoveExport = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrationMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.orderOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.treeViewShortcuts = new System.Windows.Forms.TreeView();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addCustomCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorExportRemove = new System.Windows.Forms.ToolStripSeparator();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparatorOpenRegEdit = new System.Windows.Forms.ToolStripSeparator();
			this.openInRegEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.toolStripMain = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAddSubmenu = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorMenuShortcuts = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAddFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAddFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAddCustomCommand = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorArrange = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorChanges = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonApplyChanges = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCancelChanges = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorExport = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
			this.toolStripComboBoxExtensions = new System.Windows.Forms.ToolStripComboBox();
			this.menuStrip.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpMenuToolStripMenuItem,
            this.registrationMenuToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(662, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// actionToolStripMenuItem
			// 
			this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSubmenuActionToolStripMenuItem,
            this.toolStripSeparatorSubmenu,
            this.importToolStripMenuItem,
            this.addFolderActionToolStripMenuItem,
            this.addFileActionToolStripMenuItem1,
            this.addCustomActionCommandToolStripMenuItem,
            this.toolStripSeparatorShortcut,
            this.removeActionSelectedToolStripMenuItem,
            this.exportActionSelectedToolStripMenuItem,
            this.toolStripSeparatorRemoveExport,
            this.exitToolStripMenuItem});
			this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
			this.actionToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
			this.actionToolStripMenuItem.Text = "Action";
			// 
			// addSubmenuActionToolStripMenuItem
			// 
			this.addSubmenuActionToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.plus_16;
			this.addSubmenuActionToolStripMenuItem.Name = "addSubmenuActionToolStripMenuItem";
			this.addSubmenuActionToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.addSubmenuActionToolStripMenuItem.Text = "Add Submenu";
			this.addSubmenuActionToolStripMenuItem.Click += new System.EventHandler(this.ButtonAddSubmenuClick);
			// 
			// toolStripSeparatorSubmenu
			// 
			this.toolStripSeparatorSubmenu.Name = "toolStripSeparatorSubmenu";
			this.toolStripSeparatorSubmenu.Size = new System.Drawing.Size(198, 6);
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.move_to_folder;
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.importToolStripMenuItem.Text = "Import Folder";
			this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
			// 
			// addFolderActionToolStripMenuItem
			// 
			this.addFolderActionToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.folder_add_16;
			this.addFolderActionToolStripMenuItem.Name = "addFolderActionToolStripMenuItem";
			this.addFolderActionToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.addFolderActionToolStripMenuItem.Text = "Add Folder";
			this.addFolderActionToolStripMenuItem.Click += new System.EventHandler(this.ToolStripButtonAddFolderClick);
			// 
			// addFileActionToolStripMenuItem1
			// 
			this.addFileActionToolStripMenuItem1.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.application_form_add_16;
			this.addFileActionToolStripMenuItem1.Name = "addFileActionToolStripMenuItem1";
			this.addFileActionToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
			this.addFileActionToolStripMenuItem1.Text = "Add File";
			this.addFileActionToolStripMenuItem1.Click += new System.EventHandler(this.ToolStripButtonAddFileClick);
			// 
			// addCustomActionCommandToolStripMenuItem
			// 
			this.addCustomActionCommandToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.application_xp_terminal_16;
			this.addCustomActionCommandToolStripMenuItem.Name = "addCustomActionCommandToolStripMenuItem";
			this.addCustomActionCommandToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.addCustomActionCommandToolStripMenuItem.Text = "Add Custom Command";
			this.addCustomActionCommandToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAddCustomCommand_Click);
			// 
			// toolStripSeparatorShortcut
			// 
			this.toolStripSeparatorShortcut.Name = "toolStripSeparatorShortcut";
			this.toolStripSeparatorShortcut.Size = new System.Drawing.Size(198, 6);
			// 
			// removeActionSelectedToolStripMenuItem
			// 
			this.removeActionSelectedToolStripMenuItem.Enabled = false;
			this.removeActionSelectedToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.delete_16;
			this.removeActionSelectedToolStripMenuItem.Name = "removeActionSelectedToolStripMenuItem";
			this.removeActionSelectedToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.removeActionSelectedToolStripMenuItem.Text = "Remove Selected";
			this.removeActionSelectedToolStripMenuItem.Click += new System.EventHandler(this.ButtonRemoveClick);
			// 
			// exportActionSelectedToolStripMenuItem
			// 
			this.exportActionSelectedToolStripMenuItem.Enabled = false;
			this.exportActionSelectedToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.document_export_16;
			this.exportActionSelectedToolStripMenuItem.Name = "exportActionSelectedToolStripMenuItem";
			this.exportActionSelectedToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.exportActionSelectedToolStripMenuItem.Text = "Export Selected";
			this.exportActionSelectedToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonExport_Click);
			// 
			// toolStripSeparatorRemoveExport
			// 
			this.toolStripSeparatorRemoveExport.Name = "toolStripSeparatorRemoveExport";
			this.toolStripSeparatorRemoveExport.Size = new System.Drawing.Size(198, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
			this.languageToolStripMenuItem.Text = "Language";
			this.languageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languageToolStripMenuItem_DropDownItemClicked);
			// 
			// helpMenuToolStripMenuItem
			// 
			this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.helpMenuToolStripMenuItem.Name = "helpMenuToolStripMenuItem";
			this.helpMenuToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpMenuToolStripMenuItem.Text = "Help";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.book_16;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// supportToolStripMenuItem
			// 
			this.supportToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.comment_box_16;
			this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
			this.supportToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.supportToolStripMenuItem.Text = "Support";
			this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.info_rhombus_16;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// registrationMenuToolStripMenuItem
			// 
			this.registrationMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.orderOnlineToolStripMenuItem,
            this.registrationToolStripMenuItem});
			this.registrationMenuToolStripMenuItem.Name = "registrationMenuToolStripMenuItem";
			this.registrationMenuToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
			this.registrationMenuToolStripMenuItem.Text = "Registration";
			// 
			// orderOnlineToolStripMenuItem
			// 
			this.orderOnlineToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.cart_full_16;
			this.orderOnlineToolStripMenuItem.Name = "orderOnlineToolStripMenuItem";
			this.orderOnlineToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.orderOnlineToolStripMenuItem.Text = "Order online";
			this.orderOnlineToolStripMenuItem.Click += new System.EventHandler(this.orderOnlineToolStripMenuItem_Click);
			// 
			// registrationToolStripMenuItem
			// 
			this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
			this.registrationToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.registrationToolStripMenuItem.Text = "Registration";
			this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
			// 
			// toolStripContainer
			// 
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Controls.Add(this.splitContainerMain);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(662, 414);
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.Location = new System.Drawing.Point(0, 24);
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.Size = new System.Drawing.Size(662, 453);
			this.toolStripContainer.TabIndex = 1;
			this.toolStripContainer.Text = "toolStripContainer1";
			// 
			// toolStripContainer.TopToolStripPanel
			// 
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripMain);
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
			this.splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.Controls.Add(this.treeViewShortcuts);
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.Controls.Add(this.propertyGrid);
			this.splitContainerMain.Size = new System.Drawing.Size(662, 414);
			this.splitContainerMain.SplitterDistance = 319;
			this.splitContainerMain.TabIndex = 0;
			// 
			// treeViewShortcuts
			// 
			this.treeViewShortcuts.AllowDrop = true;
			this.treeViewShortcuts.ContextMenuStrip = this.contextMenuStrip;
			this.treeViewShortcuts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewShortcuts.ItemHeight = 36;
			this.treeViewShortcuts.Location = new System.Drawing.Point(0, 0);
			this.treeViewShortcuts.Name = "treeViewShortcuts";
			this.treeViewShortcuts.Size = new System.Drawing.Size(319, 414);
			this.treeViewShortcuts.TabIndex = 0;
			this.treeViewShortcuts.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewShortcuts_ItemDrag);
			this.treeViewShortcuts.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewShortcuts_DragDrop);
			this.treeViewShortcuts.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewShortcuts_DragEnter);
			this.treeViewShortcuts.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewShortcuts_DragOver);
			this.treeViewShortcuts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewShortcuts_MouseDown);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFileToolStripMenuItem,
            this.addFolderToolStripMenuItem,
            this.addCustomCommandToolStripMenuItem,
            this.toolStripSeparatorExportRemove,
            this.exportToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.toolStripSeparatorOpenRegEdit,
            this.openInRegEditToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(202, 148);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// addFileToolStripMenuItem
			// 
			this.addFileToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.application_form_add_16;
			this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
			this.addFileToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.addFileToolStripMenuItem.Text = "Add File";
			this.addFileToolStripMenuItem.Click += new System.EventHandler(this.ToolStripButtonAddFileClick);
			// 
			// addFolderToolStripMenuItem
			// 
			this.addFolderToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.folder_add_16;
			this.addFolderToolStripMenuItem.Name = "addFolderToolStripMenuItem";
			this.addFolderToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.addFolderToolStripMenuItem.Text = "Add Folder";
			this.addFolderToolStripMenuItem.Click += new System.EventHandler(this.ToolStripButtonAddFolderClick);
			// 
			// addCustomCommandToolStripMenuItem
			// 
			this.addCustomCommandToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.application_xp_terminal_16;
			this.addCustomCommandToolStripMenuItem.Name = "addCustomCommandToolStripMenuItem";
			this.addCustomCommandToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.addCustomCommandToolStripMenuItem.Text = "Add Custom Command";
			this.addCustomCommandToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAddCustomCommand_Click);
			// 
			// toolStripSeparatorExportRemove
			// 
			this.toolStripSeparatorExportRemove.Name = "toolStripSeparatorExportRemove";
			this.toolStripSeparatorExportRemove.Size = new System.Drawing.Size(198, 6);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.document_export_16;
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.exportToolStripMenuItem.Text = "Export";
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonExport_Click);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.delete_16;
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.removeToolStripMenuItem.Text = "Remove";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.ButtonRemoveClick);
			// 
			// toolStripSeparatorOpenRegEdit
			// 
			this.toolStripSeparatorOpenRegEdit.Name = "toolStripSeparatorOpenRegEdit";
			this.toolStripSeparatorOpenRegEdit.Size = new System.Drawing.Size(198, 6);
			// 
			// openInRegEditToolStripMenuItem
			// 
			this.openInRegEditToolStripMenuItem.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.regedit;
			this.openInRegEditToolStripMenuItem.Name = "openInRegEditToolStripMenuItem";
			this.openInRegEditToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.openInRegEditToolStripMenuItem.Text = "Open in RegEdit";
			this.openInRegEditToolStripMenuItem.Click += new System.EventHandler(this.openInRegEditToolStripMenuItem_Click);
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid.LineColor = System.Drawing.SystemColors.ControlDark;
			this.propertyGrid.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(339, 414);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGridPropertyValueChanged);
			this.propertyGrid.SelectedObjectsChanged += new System.EventHandler(this.propertyGrid_SelectedObjectsChanged);
			// 
			// toolStripMain
			// 
			this.toolStripMain.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddSubmenu,
            this.toolStripSeparatorMenuShortcuts,
            this.toolStripButtonImport,
            this.toolStripButtonAddFolder,
            this.toolStripButtonAddFile,
            this.toolStripButtonAddCustomCommand,
            this.toolStripButtonRemove,
            this.toolStripSeparatorArrange,
            this.toolStripButtonMoveDown,
            this.toolStripButtonMoveUp,
            this.toolStripSeparatorChanges,
            this.toolStripButtonApplyChanges,
            this.toolStripButtonCancelChanges,
            this.toolStripSeparatorExport,
            this.toolStripButtonExport,
            this.toolStripComboBoxExtensions});
			this.toolStripMain.Location = new System.Drawing.Point(3, 0);
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStripMain.Size = new System.Drawing.Size(659, 39);
			this.toolStripMain.TabIndex = 0;
			// 
			// toolStripButtonAddSubmenu
			// 
			this.toolStripButtonAddSubmenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddSubmenu.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.add_menu;
			this.toolStripButtonAddSubmenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAddSubmenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddSubmenu.Name = "toolStripButtonAddSubmenu";
			this.toolStripButtonAddSubmenu.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonAddSubmenu.Text = "Add Submenu";
			this.toolStripButtonAddSubmenu.Click += new System.EventHandler(this.ButtonAddSubmenuClick);
			// 
			// toolStripSeparatorMenuShortcuts
			// 
			this.toolStripSeparatorMenuShortcuts.Name = "toolStripSeparatorMenuShortcuts";
			this.toolStripSeparatorMenuShortcuts.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonImport
			// 
			this.toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonImport.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.move_to_folder_32;
			this.toolStripButtonImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonImport.Name = "toolStripButtonImport";
			this.toolStripButtonImport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonImport.Text = "Import Folder";
			this.toolStripButtonImport.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
			// 
			// toolStripButtonAddFolder
			// 
			this.toolStripButtonAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddFolder.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.folder_add;
			this.toolStripButtonAddFolder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddFolder.Name = "toolStripButtonAddFolder";
			this.toolStripButtonAddFolder.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonAddFolder.Text = "Add Folder";
			this.toolStripButtonAddFolder.Click += new System.EventHandler(this.ToolStripButtonAddFolderClick);
			// 
			// toolStripButtonAddFile
			// 
			this.toolStripButtonAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddFile.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.application_form_add;
			this.toolStripButtonAddFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddFile.Name = "toolStripButtonAddFile";
			this.toolStripButtonAddFile.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonAddFile.Text = "Add File";
			this.toolStripButtonAddFile.Click += new System.EventHandler(this.ToolStripButtonAddFileClick);
			// 
			// toolStripButtonAddCustomCommand
			// 
			this.toolStripButtonAddCustomCommand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAddCustomCommand.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.application_xp_terminal_32;
			this.toolStripButtonAddCustomCommand.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAddCustomCommand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddCustomCommand.Name = "toolStripButtonAddCustomCommand";
			this.toolStripButtonAddCustomCommand.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonAddCustomCommand.Text = "Add Custom Command";
			this.toolStripButtonAddCustomCommand.Click += new System.EventHandler(this.toolStripButtonAddCustomCommand_Click);
			// 
			// toolStripButtonRemove
			// 
			this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRemove.Enabled = false;
			this.toolStripButtonRemove.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.delete_32;
			this.toolStripButtonRemove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRemove.Name = "toolStripButtonRemove";
			this.toolStripButtonRemove.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonRemove.Text = "Remove";
			this.toolStripButtonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
			// 
			// toolStripSeparatorArrange
			// 
			this.toolStripSeparatorArrange.Name = "toolStripSeparatorArrange";
			this.toolStripSeparatorArrange.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonMoveDown
			// 
			this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveDown.Enabled = false;
			this.toolStripButtonMoveDown.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.down_32;
			this.toolStripButtonMoveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
			this.toolStripButtonMoveDown.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonMoveDown.Text = "Move Down";
			this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
			// 
			// toolStripButtonMoveUp
			// 
			this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveUp.Enabled = false;
			this.toolStripButtonMoveUp.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.up_32;
			this.toolStripButtonMoveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
			this.toolStripButtonMoveUp.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonMoveUp.Text = "Move Up";
			this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
			// 
			// toolStripSeparatorChanges
			// 
			this.toolStripSeparatorChanges.Name = "toolStripSeparatorChanges";
			this.toolStripSeparatorChanges.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonApplyChanges
			// 
			this.toolStripButtonApplyChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonApplyChanges.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.tick;
			this.toolStripButtonApplyChanges.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonApplyChanges.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonApplyChanges.Name = "toolStripButtonApplyChanges";
			this.toolStripButtonApplyChanges.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonApplyChanges.Text = "Apply Changes";
			this.toolStripButtonApplyChanges.Click += new System.EventHandler(this.ButtonApplyChangesClick);
			// 
			// toolStripButtonCancelChanges
			// 
			this.toolStripButtonCancelChanges.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCancelChanges.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.cancel;
			this.toolStripButtonCancelChanges.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonCancelChanges.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCancelChanges.Name = "toolStripButtonCancelChanges";
			this.toolStripButtonCancelChanges.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonCancelChanges.Text = "Cancel Changes";
			this.toolStripButtonCancelChanges.Click += new System.EventHandler(this.ButtonCancelChangesClick);
			// 
			// toolStripSeparatorExport
			// 
			this.toolStripSeparatorExport.Name = "toolStripSeparatorExport";
			this.toolStripSeparatorExport.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonExport
			// 
			this.toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExport.Enabled = false;
			this.toolStripButtonExport.Image = global::Right_Click_Shortcuts_Creator.Properties.Resources.document_export;
			this.toolStripButtonExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExport.Name = "toolStripButtonExport";
			this.toolStripButtonExport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExport.Text = "Export";
			this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
			// 
			// toolStripComboBoxExtensions
			// 
			this.toolStripComboBoxExtensions.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.toolStripComboBoxExtensions.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.toolStripComboBoxExtensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBoxExtensions.Name = "toolStripComboBoxExtensions";
			this.toolStripComboBoxExtensions.Size = new System.Drawing.Size(200, 39);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(662, 477);
			this.Controls.Add(this.toolStripContainer);
			this.Controls.Add(this.menuStrip);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize = new System.Drawing.Size(630, 500);
			this.Name = "FormMain";
			this.Text = "Right Click Shortcuts Creator";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMainLoad);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
			this.splitContainerMain.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
