using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvenor
{
	public partial class ClassBrowser
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ClassBrowser));
			this.horizontalSplit = new SplitContainer();
			this.verticalSplit = new SplitContainer();
			this.classTree = new TreeView();
			this.classTreeMenu = new ContextMenuStrip(this.components);
			this.addSubclassMI = new ToolStripMenuItem();
			this.renameMI = new ToolStripMenuItem();
			this.classSep1MI = new ToolStripSeparator();
			this.removeClassMI = new ToolStripMenuItem();
			this.methodsTabs = new TabControl();
			this.methodListMenu = new ContextMenuStrip(this.components);
			this.addMethodMI = new ToolStripMenuItem();
			this.renameMethodMI = new ToolStripMenuItem();
			this.methodSep1MI = new ToolStripSeparator();
			this.removeMethodMI = new ToolStripMenuItem();
			this.instanceTab = new TabPage();
			this.instMethodsList = new ListBox();
			this.classTab = new TabPage();
			this.classMethodsList = new ListBox();
			this.methodText = new EditCtl();
			this.saveMI = new ToolStripMenuItem();
			this.textSep1MI = new ToolStripSeparator();
			this.methodName = new ColumnHeader();
			this.horizontalSplit.Panel1.SuspendLayout();
			this.horizontalSplit.Panel2.SuspendLayout();
			this.horizontalSplit.SuspendLayout();
			this.verticalSplit.Panel1.SuspendLayout();
			this.verticalSplit.Panel2.SuspendLayout();
			this.verticalSplit.SuspendLayout();
			this.classTreeMenu.SuspendLayout();
			this.methodsTabs.SuspendLayout();
			this.methodListMenu.SuspendLayout();
			this.instanceTab.SuspendLayout();
			this.classTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// horizontalSplit
			// 
			this.horizontalSplit.Dock = DockStyle.Fill;
			this.horizontalSplit.Location = new Point(0, 0);
			this.horizontalSplit.Name = "horizontalSplit";
			this.horizontalSplit.Orientation = Orientation.Horizontal;
			this.horizontalSplit.Panel1.Controls.Add(this.verticalSplit);
			this.horizontalSplit.Panel2.Controls.Add(this.methodText);
			this.horizontalSplit.Size = new Size(367, 267);
			this.horizontalSplit.SplitterDistance = 132;
			this.horizontalSplit.TabIndex = 0;
			// 
			// verticalSplit
			// 
			this.verticalSplit.Dock = DockStyle.Fill;
			this.verticalSplit.Location = new Point(0, 0);
			this.verticalSplit.Name = "verticalSplit";
			this.verticalSplit.Panel1.Controls.Add(this.classTree);
			this.verticalSplit.Panel2.Controls.Add(this.methodsTabs);
			this.verticalSplit.Size = new Size(367, 132);
			this.verticalSplit.SplitterDistance = 150;
			this.verticalSplit.TabIndex = 0;
			// 
			// classTree
			// 
			this.classTree.BackColor = Color.AliceBlue;
			this.classTree.ContextMenuStrip = this.classTreeMenu;
			this.classTree.Dock = DockStyle.Fill;
			this.classTree.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.classTree.HideSelection = false;
			this.classTree.Location = new Point(0, 0);
			this.classTree.Name = "classTree";
			this.classTree.Size = new Size(150, 132);
			this.classTree.TabIndex = 0;
			this.classTree.AfterSelect += new TreeViewEventHandler(this.OnTreeSelected);
			// 
			// classTreeMenu
			// 
			this.classTreeMenu.Items.AddRange(new ToolStripItem[] {
									this.addSubclassMI,
									this.renameMI,
									this.classSep1MI,
									this.removeClassMI});
			this.classTreeMenu.Name = "classTreeMenu";
			this.classTreeMenu.Size = new Size(140, 76);
			// 
			// addSubclassMI
			// 
			this.addSubclassMI.Name = "addSubclassMI";
			this.addSubclassMI.Size = new Size(139, 22);
			this.addSubclassMI.Text = "Add subclass";
			this.addSubclassMI.Click += new System.EventHandler(this.MethodTemplate);
			// 
			// renameMI
			// 
			this.renameMI.Name = "renameMI";
			this.renameMI.Size = new Size(139, 22);
			this.renameMI.Text = "Rename class";
			this.renameMI.Click += new System.EventHandler(this.RenameClass);
			// 
			// classSep1MI
			// 
			this.classSep1MI.Name = "classSep1MI";
			this.classSep1MI.Size = new Size(136, 6);
			// 
			// removeClassMI
			// 
			this.removeClassMI.Name = "removeClassMI";
			this.removeClassMI.Size = new Size(139, 22);
			this.removeClassMI.Text = "Remove class";
			this.removeClassMI.Click += new System.EventHandler(this.RemoveClass);
			// 
			// methodsTabs
			// 
			this.methodsTabs.Alignment = TabAlignment.Bottom;
			this.methodsTabs.ContextMenuStrip = this.methodListMenu;
			this.methodsTabs.Controls.Add(this.instanceTab);
			this.methodsTabs.Controls.Add(this.classTab);
			this.methodsTabs.Dock = DockStyle.Fill;
			this.methodsTabs.Location = new Point(0, 0);
			this.methodsTabs.Name = "methodsTabs";
			this.methodsTabs.SelectedIndex = 0;
			this.methodsTabs.Size = new Size(213, 132);
			this.methodsTabs.TabIndex = 1;
			// 
			// methodListMenu
			// 
			this.methodListMenu.Items.AddRange(new ToolStripItem[] {
									this.addMethodMI,
									this.renameMethodMI,
									this.methodSep1MI,
									this.removeMethodMI});
			this.methodListMenu.Name = "methodListMenu";
			this.methodListMenu.Size = new Size(153, 76);
			// 
			// addMethodMI
			// 
			this.addMethodMI.Name = "addMethodMI";
			this.addMethodMI.Size = new Size(152, 22);
			this.addMethodMI.Text = "Add method";
			this.addMethodMI.Click += new System.EventHandler(this.OnMethodTabSelected);
			// 
			// renameMethodMI
			// 
			this.renameMethodMI.Name = "renameMethodMI";
			this.renameMethodMI.Size = new Size(152, 22);
			this.renameMethodMI.Text = "Rename method";
			this.renameMethodMI.Click += new System.EventHandler(this.RenameMethod);
			// 
			// methodSep1MI
			// 
			this.methodSep1MI.Name = "methodSep1MI";
			this.methodSep1MI.Size = new Size(149, 6);
			// 
			// removeMethodMI
			// 
			this.removeMethodMI.Name = "removeMethodMI";
			this.removeMethodMI.Size = new Size(152, 22);
			this.removeMethodMI.Text = "Remove method";
			this.removeMethodMI.Click += new System.EventHandler(this.RemoveMethod);
			// 
			// instanceTab
			// 
			this.instanceTab.Controls.Add(this.instMethodsList);
			this.instanceTab.Location = new Point(4, 4);
			this.instanceTab.Name = "instanceTab";
			this.instanceTab.Padding = new Padding(3);
			this.instanceTab.Size = new Size(205, 106);
			this.instanceTab.TabIndex = 0;
			this.instanceTab.Text = "Instance";
			this.instanceTab.UseVisualStyleBackColor = true;
			// 
			// instMethodsList
			// 
			this.instMethodsList.BackColor = Color.MintCream;
			this.instMethodsList.ContextMenuStrip = this.methodListMenu;
			this.instMethodsList.Dock = DockStyle.Fill;
			this.instMethodsList.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.instMethodsList.ItemHeight = 15;
			this.instMethodsList.Location = new Point(3, 3);
			this.instMethodsList.Name = "instMethodsList";
			this.instMethodsList.Size = new Size(199, 94);
			this.instMethodsList.TabIndex = 1;
			this.instMethodsList.SelectedIndexChanged += new System.EventHandler(this.OnMethodSelected);
			// 
			// classTab
			// 
			this.classTab.Controls.Add(this.classMethodsList);
			this.classTab.Location = new Point(4, 4);
			this.classTab.Name = "classTab";
			this.classTab.Padding = new Padding(3);
			this.classTab.Size = new Size(205, 106);
			this.classTab.TabIndex = 1;
			this.classTab.Text = "Class";
			this.classTab.UseVisualStyleBackColor = true;
			// 
			// classMethodsList
			// 
			this.classMethodsList.BackColor = Color.MintCream;
			this.classMethodsList.Dock = DockStyle.Fill;
			this.classMethodsList.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.classMethodsList.ItemHeight = 16;
			this.classMethodsList.Location = new Point(3, 3);
			this.classMethodsList.Name = "classMethodsList";
			this.classMethodsList.Size = new Size(199, 100);
			this.classMethodsList.TabIndex = 0;
			this.classMethodsList.SelectedIndexChanged += new System.EventHandler(this.OnClassMethodSelected);
			// 
			// methodText
			// 
			this.methodText.AllowBreakPoints = true;
			this.methodText.BackColor = Color.Ivory;
			this.methodText.Dock = DockStyle.Fill;
			this.methodText.Folding = false;
			this.methodText.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.methodText.ForeColor = SystemColors.ControlText;
			this.methodText.HighlightActiveLine = false;
			this.methodText.HighLightedLineColor = Color.LightGreen;
			this.methodText.Location = new Point(0, 0);
			this.methodText.Margin = new Padding(4, 4, 4, 4);
			this.methodText.Name = "methodText";
			this.methodText.ScrollBars = ScrollBars.Both;
			this.methodText.SelectedText = "";
			this.methodText.SelectionLength = 0;
			this.methodText.SelectionStart = 0;
			this.methodText.ShowLineNumbers = false;
			this.methodText.Size = new Size(367, 131);
			this.methodText.SplitView = false;
			this.methodText.SyntaxLanguage = ((Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage)(5));
			this.methodText.TabIndex = 0;
			this.methodText.BreakpointAdded += new Fireball.Syntax.RowEventHandler(this.methodText_BreakpointAdded);
			this.methodText.BreakpointRemoved += new Fireball.Syntax.RowEventHandler(this.methodText_BreakpointRemoved);
			// 
			// saveMI
			// 
			this.saveMI.Name = "saveMI";
			this.saveMI.Size = new Size(101, 22);
			this.saveMI.Text = "Save";
			this.saveMI.Click += new System.EventHandler(this.SaveText);
			// 
			// textSep1MI
			// 
			this.textSep1MI.Name = "textSep1MI";
			this.textSep1MI.Size = new Size(98, 6);
			// 
			// ClassBrowser
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(367, 267);
			this.Controls.Add(this.horizontalSplit);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ClassBrowser";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Class Browser";
			this.Load += new System.EventHandler(this.OnLoad);
			this.horizontalSplit.Panel1.ResumeLayout(false);
			this.horizontalSplit.Panel2.ResumeLayout(false);
			this.horizontalSplit.ResumeLayout(false);
			this.verticalSplit.Panel1.ResumeLayout(false);
			this.verticalSplit.Panel2.ResumeLayout(false);
			this.verticalSplit.ResumeLayout(false);
			this.classTreeMenu.ResumeLayout(false);
			this.methodsTabs.ResumeLayout(false);
			this.methodListMenu.ResumeLayout(false);
			this.instanceTab.ResumeLayout(false);
			this.classTab.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private SplitContainer horizontalSplit;
		private SplitContainer verticalSplit;
		private TreeView classTree;
		private TabControl methodsTabs;
		private TabPage instanceTab;
		private ListBox instMethodsList;
		private TabPage classTab;
		private ListBox classMethodsList;
		private ColumnHeader methodName;
		private EditCtl methodText;
		private ContextMenuStrip classTreeMenu;
		private ToolStripMenuItem addSubclassMI;
		private ToolStripMenuItem renameMI;
		private ToolStripSeparator classSep1MI;
		private ToolStripMenuItem removeClassMI;
		private ContextMenuStrip methodListMenu;
		private ToolStripMenuItem addMethodMI;
		private ToolStripMenuItem renameMethodMI;
		private ToolStripSeparator methodSep1MI;
		private ToolStripMenuItem removeMethodMI;
		private ToolStripSeparator textSep1MI;
		private ToolStripMenuItem saveMI;
	}
}
