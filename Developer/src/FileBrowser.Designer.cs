namespace Welvenor
{
	partial class FileBrowser
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileBrowser));
			this.horizontalSplit = new System.Windows.Forms.SplitContainer();
			this.verticalSplit = new System.Windows.Forms.SplitContainer();
			this.directoryTree = new System.Windows.Forms.TreeView();
			this.fileTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addSubdirectoryMI = new System.Windows.Forms.ToolStripMenuItem();
			this.renameDirectoryMI = new System.Windows.Forms.ToolStripMenuItem();
			this.sep2MI = new System.Windows.Forms.ToolStripSeparator();
			this.deleteDirectoryMI = new System.Windows.Forms.ToolStripMenuItem();
			this.fileList = new System.Windows.Forms.ListBox();
			this.fileListmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newMI = new System.Windows.Forms.ToolStripMenuItem();
			this.renameMI = new System.Windows.Forms.ToolStripMenuItem();
			this.sep1MI = new System.Windows.Forms.ToolStripSeparator();
			this.deleteMI = new System.Windows.Forms.ToolStripMenuItem();
			this.fileText = new EditCtl();
			this.saveMI = new System.Windows.Forms.ToolStripMenuItem();
			this.textSep1MI = new System.Windows.Forms.ToolStripSeparator();
			this.horizontalSplit.Panel1.SuspendLayout();
			this.horizontalSplit.Panel2.SuspendLayout();
			this.horizontalSplit.SuspendLayout();
			this.verticalSplit.Panel1.SuspendLayout();
			this.verticalSplit.Panel2.SuspendLayout();
			this.verticalSplit.SuspendLayout();
			this.fileTreeMenu.SuspendLayout();
			this.fileListmenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// horizontalSplit
			// 
			this.horizontalSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.horizontalSplit.Location = new System.Drawing.Point(0, 0);
			this.horizontalSplit.Name = "horizontalSplit";
			this.horizontalSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.horizontalSplit.Panel1.Controls.Add(this.verticalSplit);
			this.horizontalSplit.Panel2.Controls.Add(this.fileText);
			this.horizontalSplit.Size = new System.Drawing.Size(403, 273);
			this.horizontalSplit.SplitterDistance = 124;
			this.horizontalSplit.TabIndex = 0;
			// 
			// verticalSplit
			// 
			this.verticalSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.verticalSplit.Location = new System.Drawing.Point(0, 0);
			this.verticalSplit.Name = "verticalSplit";
			this.verticalSplit.Panel1.Controls.Add(this.directoryTree);
			this.verticalSplit.Panel2.Controls.Add(this.fileList);
			this.verticalSplit.Size = new System.Drawing.Size(403, 124);
			this.verticalSplit.SplitterDistance = 161;
			this.verticalSplit.TabIndex = 0;
			// 
			// directoryTree
			// 
			this.directoryTree.BackColor = System.Drawing.Color.AliceBlue;
			this.directoryTree.ContextMenuStrip = this.fileTreeMenu;
			this.directoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directoryTree.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.directoryTree.HideSelection = false;
			this.directoryTree.Location = new System.Drawing.Point(0, 0);
			this.directoryTree.Name = "directoryTree";
			this.directoryTree.PathSeparator = "/";
			this.directoryTree.Size = new System.Drawing.Size(161, 124);
			this.directoryTree.TabIndex = 0;
			this.directoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.directoryTree_AfterSelect);
			// 
			// fileTreeMenu
			// 
			this.fileTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addSubdirectoryMI,
			this.renameDirectoryMI,
			this.sep2MI,
			this.deleteDirectoryMI});
			this.fileTreeMenu.Name = "fileTreeMenu";
			this.fileTreeMenu.Size = new System.Drawing.Size(160, 76);
			// 
			// addSubdirectoryMI
			// 
			this.addSubdirectoryMI.Name = "addSubdirectoryMI";
			this.addSubdirectoryMI.Size = new System.Drawing.Size(159, 22);
			this.addSubdirectoryMI.Text = "Add subdirectory";
			this.addSubdirectoryMI.Click += new System.EventHandler(this.addSubdirectoryMI_Click);
			// 
			// renameDirectoryMI
			// 
			this.renameDirectoryMI.Name = "renameDirectoryMI";
			this.renameDirectoryMI.Size = new System.Drawing.Size(159, 22);
			this.renameDirectoryMI.Text = "Rename directory";
			this.renameDirectoryMI.Click += new System.EventHandler(this.renameDirectoryMI_Click);
			// 
			// sep2MI
			// 
			this.sep2MI.Name = "sep2MI";
			this.sep2MI.Size = new System.Drawing.Size(156, 6);
			// 
			// deleteDirectoryMI
			// 
			this.deleteDirectoryMI.Name = "deleteDirectoryMI";
			this.deleteDirectoryMI.Size = new System.Drawing.Size(159, 22);
			this.deleteDirectoryMI.Text = "Delete directory";
			this.deleteDirectoryMI.Click += new System.EventHandler(this.deleteDirectoryToolStripMenuItem_Click);
			// 
			// fileList
			// 
			this.fileList.BackColor = System.Drawing.Color.MintCream;
			this.fileList.ContextMenuStrip = this.fileListmenu;
			this.fileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileList.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileList.FormattingEnabled = true;
			this.fileList.IntegralHeight = false;
			this.fileList.ItemHeight = 16;
			this.fileList.Location = new System.Drawing.Point(0, 0);
			this.fileList.Name = "fileList";
			this.fileList.Size = new System.Drawing.Size(238, 124);
			this.fileList.Sorted = true;
			this.fileList.TabIndex = 0;
			this.fileList.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// fileListmenu
			// 
			this.fileListmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newMI,
			this.renameMI,
			this.sep1MI,
			this.deleteMI});
			this.fileListmenu.Name = "contextMenuStrip1";
			this.fileListmenu.Size = new System.Drawing.Size(131, 76);
			// 
			// newMI
			// 
			this.newMI.Name = "newMI";
			this.newMI.Size = new System.Drawing.Size(130, 22);
			this.newMI.Text = "New file";
			this.newMI.Click += new System.EventHandler(this.newFileMI_Click);
			// 
			// renameMI
			// 
			this.renameMI.Name = "renameMI";
			this.renameMI.Size = new System.Drawing.Size(130, 22);
			this.renameMI.Text = "Rename file";
			this.renameMI.Click += new System.EventHandler(this.renameFileMI_Click);
			// 
			// sep1MI
			// 
			this.sep1MI.Name = "sep1MI";
			this.sep1MI.Size = new System.Drawing.Size(127, 6);
			// 
			// deleteMI
			// 
			this.deleteMI.Name = "deleteMI";
			this.deleteMI.Size = new System.Drawing.Size(130, 22);
			this.deleteMI.Text = "Delete file";
			this.deleteMI.Click += new System.EventHandler(this.deleteFileMI_Click);
			// 
			// fileText
			// 
			this.fileText.AllowBreakPoints = false;
			this.fileText.BackColor = System.Drawing.Color.Ivory;
			this.fileText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileText.Folding = true;
			this.fileText.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.fileText.HighlightActiveLine = false;
			this.fileText.HighLightedLineColor = System.Drawing.Color.LightGreen;
			this.fileText.Location = new System.Drawing.Point(0, 0);
			this.fileText.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.fileText.Name = "fileText";
			this.fileText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fileText.SelectedText = "";
			this.fileText.SelectionLength = 0;
			this.fileText.SelectionStart = 0;
			this.fileText.ShowLineNumbers = true;
			this.fileText.Size = new System.Drawing.Size(403, 145);
			this.fileText.SplitView = true;
			this.fileText.SyntaxLanguage = Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.JavaScript;
			this.fileText.TabIndex = 0;
			// 
			// saveMI
			// 
			this.saveMI.Name = "saveMI";
			this.saveMI.Size = new System.Drawing.Size(152, 22);
			this.saveMI.Text = "Save";
			this.saveMI.Click += new System.EventHandler(this.saveMI_Click);
			// 
			// textSep1MI
			// 
			this.textSep1MI.Name = "textSep1MI";
			this.textSep1MI.Size = new System.Drawing.Size(149, 6);
			// 
			// FileBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 273);
			this.Controls.Add(this.horizontalSplit);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FileBrowser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "File Browser";
			this.Load += new System.EventHandler(this.FileBrowser_Load);
			this.horizontalSplit.Panel1.ResumeLayout(false);
			this.horizontalSplit.Panel2.ResumeLayout(false);
			this.horizontalSplit.ResumeLayout(false);
			this.verticalSplit.Panel1.ResumeLayout(false);
			this.verticalSplit.Panel2.ResumeLayout(false);
			this.verticalSplit.ResumeLayout(false);
			this.fileTreeMenu.ResumeLayout(false);
			this.fileListmenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.SplitContainer horizontalSplit;
		private System.Windows.Forms.SplitContainer verticalSplit;
		private System.Windows.Forms.TreeView directoryTree;
		private System.Windows.Forms.ListBox fileList;
		private System.Windows.Forms.ContextMenuStrip fileListmenu;
		private System.Windows.Forms.ToolStripMenuItem newMI;
		private System.Windows.Forms.ToolStripMenuItem renameMI;
		private System.Windows.Forms.ToolStripSeparator sep1MI;
		private System.Windows.Forms.ToolStripMenuItem deleteMI;
		private System.Windows.Forms.ContextMenuStrip fileTreeMenu;
		private System.Windows.Forms.ToolStripMenuItem addSubdirectoryMI;
		private System.Windows.Forms.ToolStripMenuItem renameDirectoryMI;
		private System.Windows.Forms.ToolStripSeparator sep2MI;
		private System.Windows.Forms.ToolStripMenuItem deleteDirectoryMI;
		private EditCtl fileText;
		private System.Windows.Forms.ToolStripMenuItem saveMI;
		private System.Windows.Forms.ToolStripSeparator textSep1MI;
	}
}
