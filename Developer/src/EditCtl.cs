using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Fireball.CodeEditor.SyntaxFiles;
using Fireball.Syntax;

namespace Welvenor
{
	/// <summary>
	/// The source text editor of the class browser and the file browser: a multiline text box with
	/// the editor settings the designer files set. Highlighting, folding, line numbers, split view
	/// and the breakpoint margin are kept as settings only; this editor does not draw them.
	/// </summary>
	public class EditCtl : TextBox
	{
		private bool showLineNumbers;
		private bool splitView;
		private bool folding;
		private bool allowBreakPoints;
		private bool highlightActiveLine;
		private Color highLightedLineColor;
		private SyntaxLanguage syntaxLanguage;

		private ContextMenuStrip editMenu;
		private ToolStripMenuItem undoMI;
		private ToolStripSeparator editSep1MI;
		private ToolStripMenuItem cutMI;
		private ToolStripMenuItem copyMI;
		private ToolStripMenuItem pasteMI;
		private ToolStripSeparator editSep2MI;
		private ToolStripMenuItem selectAllMI;

		public event RowEventHandler BreakpointAdded;
		public event RowEventHandler BreakpointRemoved;

		public EditCtl()
		{
			Multiline = true;
			AcceptsTab = true;
			AcceptsReturn = true;
			WordWrap = false;
			MaxLength = 0;
			ScrollBars = ScrollBars.Both;
			highLightedLineColor = Color.LightGreen;
			syntaxLanguage = SyntaxLanguage.Vsc;
			InitializeMenu();
		}

		/// <summary>
		/// The editing menu exists from construction on, because the browsers insert their own
		/// items at its top.
		/// </summary>
		private void InitializeMenu()
		{
			editMenu = new ContextMenuStrip();
			undoMI = new ToolStripMenuItem("Undo");
			editSep1MI = new ToolStripSeparator();
			cutMI = new ToolStripMenuItem("Cut");
			copyMI = new ToolStripMenuItem("Copy");
			pasteMI = new ToolStripMenuItem("Paste");
			editSep2MI = new ToolStripSeparator();
			selectAllMI = new ToolStripMenuItem("Select all");
			undoMI.Click += new EventHandler(this.OnUndo);
			cutMI.Click += new EventHandler(this.OnCut);
			copyMI.Click += new EventHandler(this.OnCopy);
			pasteMI.Click += new EventHandler(this.OnPaste);
			selectAllMI.Click += new EventHandler(this.OnSelectAll);
			editMenu.Items.AddRange(new ToolStripItem[] {
									undoMI,
									editSep1MI,
									cutMI,
									copyMI,
									pasteMI,
									editSep2MI,
									selectAllMI});
			ContextMenuStrip = editMenu;
			// Mono's text box shows its own built-in menu instead of ContextMenuStrip as long as
			// ContextMenu is set, so it is cleared after the strip is assigned.
			ContextMenu = null;
		}

		private void OnUndo(object sender, EventArgs e)
		{
			Undo();
		}

		private void OnCut(object sender, EventArgs e)
		{
			Cut();
		}

		private void OnCopy(object sender, EventArgs e)
		{
			Copy();
		}

		private void OnPaste(object sender, EventArgs e)
		{
			Paste();
		}

		private void OnSelectAll(object sender, EventArgs e)
		{
			SelectAll();
		}

		/// <summary>
		/// Replaces the text with the plain text of the file at path.
		/// </summary>
		public void LoadFile(string path)
		{
			Text = File.ReadAllText(path);
		}

		/// <summary>
		/// Writes the text as plain text to the file at path, creating or replacing it.
		/// </summary>
		public void SaveFile(string path)
		{
			File.WriteAllText(path, Text);
		}

		public bool ShowLineNumbers
		{
			get { return showLineNumbers; }
			set { showLineNumbers = value; }
		}

		public bool SplitView
		{
			get { return splitView; }
			set { splitView = value; }
		}

		public bool Folding
		{
			get { return folding; }
			set { folding = value; }
		}

		public bool AllowBreakPoints
		{
			get { return allowBreakPoints; }
			set { allowBreakPoints = value; }
		}

		public bool HighlightActiveLine
		{
			get { return highlightActiveLine; }
			set { highlightActiveLine = value; }
		}

		public Color HighLightedLineColor
		{
			get { return highLightedLineColor; }
			set { highLightedLineColor = value; }
		}

		public SyntaxLanguage SyntaxLanguage
		{
			get { return syntaxLanguage; }
			set { syntaxLanguage = value; }
		}
	}
}
