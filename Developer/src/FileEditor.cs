using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Fireball.CodeEditor.SyntaxFiles;

namespace Welvenor
{
	/// <summary>
	/// File → File editor: edits one text file at a time. The syntax follows the file's extension:
	/// scripts (.vs), Xml (.xml, .xaml) and C# (.cs), the languages Developer preloads.
	/// </summary>
	public class FileEditor : Form
	{
		private const string fileFilter = "Welvenor files (*.vs)|*.vs|Xml files (*.xml;*.xaml)|*.xml;*.xaml|C# files (*.cs)|*.cs|All files (*.*)|*.*";

		private MenuStrip menu;
		private ToolStripMenuItem fileMI;
		private ToolStripMenuItem openMI;
		private ToolStripMenuItem saveMI;
		private ToolStripMenuItem saveAsMI;
		private EditCtl fileText;
		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;

		/// <summary>
		/// Path of the file being edited; null until a file is opened or saved.
		/// </summary>
		private string filePath;

		public FileEditor()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.menu = new MenuStrip();
			this.fileMI = new ToolStripMenuItem();
			this.openMI = new ToolStripMenuItem();
			this.saveMI = new ToolStripMenuItem();
			this.saveAsMI = new ToolStripMenuItem();
			this.fileText = new EditCtl();
			this.openFileDialog = new OpenFileDialog();
			this.saveFileDialog = new SaveFileDialog();
			this.menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// menu
			// 
			this.menu.Items.AddRange(new ToolStripItem[] {
									this.fileMI});
			this.menu.Name = "menu";
			this.menu.TabIndex = 1;
			// 
			// fileMI
			// 
			this.fileMI.DropDownItems.AddRange(new ToolStripItem[] {
									this.openMI,
									this.saveMI,
									this.saveAsMI});
			this.fileMI.Name = "fileMI";
			this.fileMI.Text = "File";
			// 
			// openMI
			// 
			this.openMI.Name = "openMI";
			this.openMI.ShortcutKeys = ((Keys)((Keys.Control | Keys.O)));
			this.openMI.Text = "Open...";
			this.openMI.Click += new EventHandler(this.OpenFile);
			// 
			// saveMI
			// 
			this.saveMI.Name = "saveMI";
			this.saveMI.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
			this.saveMI.Text = "Save";
			this.saveMI.Click += new EventHandler(this.SaveFile);
			// 
			// saveAsMI
			// 
			this.saveAsMI.Name = "saveAsMI";
			this.saveAsMI.Text = "Save as...";
			this.saveAsMI.Click += new EventHandler(this.SaveFileAs);
			// 
			// fileText
			// 
			this.fileText.Dock = DockStyle.Fill;
			this.fileText.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.fileText.Name = "fileText";
			this.fileText.ShowLineNumbers = true;
			this.fileText.TabIndex = 0;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = fileFilter;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = fileFilter;
			// 
			// FileEditor
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(592, 400);
			this.Controls.Add(this.fileText);
			this.Controls.Add(this.menu);
			this.MainMenuStrip = this.menu;
			this.Name = "FileEditor";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "File Editor";
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void OpenFile(object sender, EventArgs e)
		{
			// Like File in, the dialog starts in the working folder.
			openFileDialog.InitialDirectory = VmEnvironment.GetWorkingPath("Welvenor");
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			if (openFileDialog.FileName.Length == 0)
				return;
			fileText.LoadFile(openFileDialog.FileName);
			SetFile(openFileDialog.FileName);
		}

		/// <summary>
		/// Saves to the file last opened or saved; without one it asks for a name.
		/// </summary>
		private void SaveFile(object sender, EventArgs e)
		{
			if (filePath == null)
			{
				SaveFileAs(sender, e);
				return;
			}
			fileText.SaveFile(filePath);
		}

		private void SaveFileAs(object sender, EventArgs e)
		{
			if (filePath != null)
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(filePath);
				saveFileDialog.FileName = Path.GetFileName(filePath);
			}
			else
			{
				saveFileDialog.InitialDirectory = VmEnvironment.GetWorkingPath("Welvenor");
			}
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			if (saveFileDialog.FileName.Length == 0)
				return;
			fileText.SaveFile(saveFileDialog.FileName);
			SetFile(saveFileDialog.FileName);
		}

		/// <summary>
		/// Makes path the edited file: the title shows its name.
		/// </summary>
		private void SetFile(string path)
		{
			filePath = path;
			Text = "File Editor - " + Path.GetFileName(path);
		}
	}
}
