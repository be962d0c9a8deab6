/*
 * Browses the directory tree under a root path and edits its files in an embedded text editor. The
 * tree view is built recursively from the file system, and selecting a node lists that directory's
 * files. Selecting a file loads it into the editor. Every file and directory path is rebuilt from
 * the root path's parent plus the selected node's FullPath, so tree node text must match directory
 * names. After any structural change to directories, the whole tree is rebuilt through
 * initialize().
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.IO;

// A directory browser with integrated text editor.

namespace Welvenor
{
	public partial class FileBrowser : Form
	{
		/// <summary>
		/// Root directory of the tree; its parent is the base for every path built by
		/// makePathForDirectory and showSelectedDir.
		/// </summary>
		private String script_root_path;

		public FileBrowser(String path)
		{
			script_root_path = path;
			// Must run before the next lines, which reach into fileText's context menu. Inserting
			// both items at index 0 leaves Save first and the separator second, above the editor's
			// own items.
			InitializeComponent();
	
			fileText.ContextMenuStrip.Items.Insert(0, textSep1MI);
			fileText.ContextMenuStrip.Items.Insert(0, saveMI);
		}

		private void FileBrowser_Load(object sender, EventArgs e)
		{
			initialize();
		}

		private void initialize()
		{
			// Mono's TreeView keeps a removed node as its selected node, so the selection is cleared first.
			directoryTree.SelectedNode = null;
			directoryTree.Nodes.Clear();
			fileList.Items.Clear();
			fileText.Text = "";
			
			initialize(script_root_path);
		}

		/// <summary>
		/// Adds the root node and then lists the selected directory; when no node is selected,
		/// showSelectedDir returns without changing the list.
		/// </summary>
		private void initialize(String dir)
		{
			directoryTree.BeginUpdate();
			// A depth of 100 bounds the recursion for deeply nested or cyclic directory
			// structures.
			directoryTree.Nodes.Add(getDirNode(dir, 100));
			directoryTree.EndUpdate();

			showSelectedDir(directoryTree.SelectedNode);
		}

		private TreeNode getDirNode(String dir, int n)
		{
			String name = Path.GetFileName(
						  Path.GetFullPath(dir));
			TreeNode node = new TreeNode(name);
			// Name is set to the directory name so that Nodes.ContainsKey can detect duplicate
			// names in the rename and add handlers.
			node.Name = name;

			if (n > 0)
			{
				try
				{
					String[] subs = Directory.GetDirectories(dir);

					foreach (String s in subs)
					{
						node.Nodes.Add(getDirNode(s, n-1));
					}
				} 
				catch (Exception) 
				{ 
				}
			}
			
			return node;
		}

		private void showSelectedDir(TreeNode node)
		{
			if (node == null) return;
			
			fileText.Text = "";

			// With root "/home/u/scripts" and node "lib" under it, FullPath is "scripts/lib"
			// (PathSeparator is "/"), giving "/home/u/scripts/lib".
			String path = Path.GetDirectoryName(script_root_path)
						+ "/" + node.FullPath;

			showDir(path);
		}

		private void showDir(String path)
		{
			if (!Directory.Exists(path)) return;
			
			// Only bare file names are listed, so makePathForFile must rejoin them with the
			// selected directory.
			String[] files = Directory.GetFiles(path);
			for (int i = 0; i < files.Length; i++)
				files[i] = Path.GetFileName(files[i]);

			fileList.Items.Clear();
			fileList.Items.AddRange(files);
			fileText.Text = "";
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (fileList.SelectedItem != null)
			{
				String path = makePathForFile(
							  fileList.SelectedItem.ToString());
				readFileText(path);
			}
		}

		private void readFileText(String path)
		{
			fileText.LoadFile(path);
		}

		private String makePathForFile(String filename)
		{
			return makePathForDirectory(directoryTree.SelectedNode)
				 + "/" + filename;
		}

		private String makePathForDirectory(TreeNode node)
		{			
			return Path.GetDirectoryName(script_root_path)
				 + "/" + node.FullPath;
		}

		private void saveMI_Click(object sender, EventArgs e)
		{
			if (fileList.SelectedItem == null) return;

			String path = makePathForFile(fileList.SelectedItem.ToString());
			writeFileText(path);
		}

		private void writeFileText(String path)
		{
			fileText.SaveFile(path);
		}

		private void newFileMI_Click(object sender, EventArgs e)
		{
			if (directoryTree.SelectedNode == null) return;

			Prompter p = new Prompter("Enter new file name", "newfile");
			p.ShowDialog();
			
			if (p.Ok())
			{
				String name = p.Value();
				// An existing name in the list aborts without creating anything.
				if (fileList.Items.Contains(name)) return;

				String path = makePathForFile(name);

				// The editor is cleared first so that saving creates the new file empty.
				fileText.Text = "";
				writeFileText(path);

				showDir(Path.GetDirectoryName(path));
			}
		}

		private void renameFileMI_Click(object sender, EventArgs e)
		{
			if (fileList.SelectedItem == null) return;

			String oldname = fileList.SelectedItem.ToString();

			Prompter p = new Prompter("Rename file", oldname);
			p.ShowDialog();

			if (p.Ok())
			{
				String newname = p.Value();
				if (fileList.Items.Contains(newname)) return;

				String oldpath = makePathForFile(oldname);
				String newpath = makePathForFile(newname);

				Directory.Move(oldpath, newpath);

				showDir(Path.GetDirectoryName(newpath));
			}
		}

		private void deleteFileMI_Click(object sender, EventArgs e)
		{
			if (fileList.SelectedItem == null) return;

			String name = fileList.SelectedItem.ToString();
			String path = makePathForFile(name);

			if (MessageBox.Show("Delete "+name+"?", 
								"Confirm file deletion",
								  MessageBoxButtons.OKCancel)
										== DialogResult.OK)
			{
				File.Delete(path);
			}

			// Runs whether or not the deletion was confirmed, refreshing the list either way.
			showDir(Path.GetDirectoryName(path));
		}

		private void deleteDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeNode node = directoryTree.SelectedNode;

			if (node == null) return;
			// The root node has no parent, so the root directory cannot be deleted or renamed from
			// the tree.
			if (node.Parent == null) return;

			String name = node.Text;

			if (MessageBox.Show("Delete "+name+"?", 
								"Confirm directory deletion",
								  MessageBoxButtons.OKCancel)
										== DialogResult.OK)
			{
				String path = makePathForDirectory(node);
				Directory.Delete(path, true);
				initialize();
			}
		}

		private void renameDirectoryMI_Click(object sender, EventArgs e)
		{
			TreeNode node = directoryTree.SelectedNode;

			if (node == null) return;
			if (node.Parent == null) return;

			String oldname = node.Text;

			Prompter p = new Prompter("Rename to", oldname);
			p.ShowDialog();

			if (p.Ok())
			{
				String newname = p.Value();
				// Refuses a name already used by a sibling node, matched against the Name set in
				// getDirNode.
				if (node.Parent.Nodes.ContainsKey(newname)) return;

				String oldpath = makePathForDirectory(node);
				String newpath = Path.GetDirectoryName(oldpath)
						       + "/" + newname;

				Directory.Move(oldpath, newpath);
				initialize();
			}
		}

		private void addSubdirectoryMI_Click(object sender, EventArgs e)
		{
			TreeNode node = directoryTree.SelectedNode;

			if (node == null) return;

			Prompter p = new Prompter("Enter subdirectory name", 
				"newdirectory");
			p.ShowDialog();
			
			if (p.Ok())
			{
				String name = p.Value();
				if (node.Nodes.ContainsKey(name)) return;

				// makePathForFile bases the path on the selected node, which here is the parent of
				// the new directory.
				String path = makePathForFile(name);

				Directory.CreateDirectory(path);

				initialize();
			}
		}

		private void directoryTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			showSelectedDir(e.Node);
		}
	}
}
