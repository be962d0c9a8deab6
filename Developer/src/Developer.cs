/*
 * Main window of the development environment: a console tab whose writer becomes the VM's output,
 * and a menu whose handlers either call Vm and ScriptFile or open tool windows. The constructor
 * builds the controls and then routes Vm output to the console. On Load, a background worker
 * starts loading editor syntax definitions, and the trial day count is appended to the title. On
 * the first Activated event only, the VM name is printed and the VM is initialized if it is not
 * already. FormClosing shuts the VM down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Diagnostics;
using System.IO;

using Designer;
using Fireball.Windows.Forms;
using Fireball.CodeEditor;
using Fireball.CodeEditor.SyntaxFiles;

namespace Welvenor
{
	public class Developer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mn_main;
		private System.Windows.Forms.MenuItem mi_file;
		private System.Windows.Forms.MenuItem exit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.MenuItem mi_tools;
		private System.Windows.Forms.MenuItem classBrowser;
		private System.Windows.Forms.MenuItem fileIn;
		private System.Windows.Forms.MenuItem workspace;
		private System.Windows.Forms.StatusStrip statusBar;
		private System.Windows.Forms.TabPage consolePage;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.MenuItem mi_compiler;
		private System.Windows.Forms.MenuItem fileOut;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.MenuItem debug;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem saveImage;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem ftpBrowser;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem fileEditor;
		private System.Windows.Forms.MenuItem fileBrowser;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem formDesigner;
		private System.Windows.Forms.MenuItem xamlEditor;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem aboutBox;
	    private Welvenor.ConsoleControl console;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem winfxBrowser;
		private System.ComponentModel.BackgroundWorker backgroundWorker;

	    /// <summary>
	    /// Activated fires every time the form regains focus. This flag, set true in the
	    /// constructor and cleared on the first activation, limits the startup work to one run.
	    /// </summary>
	    private bool firstActivation;

		public 
		Developer()
		{
			firstActivation = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must come after InitializeComponent, because the console control is created there
			// and would still be null before it.
			Vm.Output=console.Writer;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from
			// the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Developer));
            this.mn_main = new System.Windows.Forms.MainMenu(this.components);
            this.mi_file = new System.Windows.Forms.MenuItem();
            this.fileIn = new System.Windows.Forms.MenuItem();
            this.fileOut = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.fileBrowser = new System.Windows.Forms.MenuItem();
            this.fileEditor = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.saveImage = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.exit = new System.Windows.Forms.MenuItem();
            this.mi_tools = new System.Windows.Forms.MenuItem();
            this.workspace = new System.Windows.Forms.MenuItem();
            this.classBrowser = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.debug = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.winfxBrowser = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.formDesigner = new System.Windows.Forms.MenuItem();
            this.xamlEditor = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.ftpBrowser = new System.Windows.Forms.MenuItem();
            this.mi_compiler = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.aboutBox = new System.Windows.Forms.MenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.consolePage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.console = new Welvenor.ConsoleControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.consolePage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mn_main
            // 
            this.mn_main.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_file,
            this.mi_tools,
            this.menuItem10,
            this.menuItem7,
            this.mi_compiler,
            this.menuItem1});
            // 
            // mi_file
            // 
            this.mi_file.Index = 0;
            this.mi_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileIn,
            this.fileOut,
            this.menuItem2,
            this.fileBrowser,
            this.fileEditor,
            this.menuItem15,
            this.saveImage,
            this.menuItem8,
            this.exit});
            this.mi_file.Text = "File";
            // 
            // fileIn
            // 
            this.fileIn.Index = 0;
            this.fileIn.Text = "Filein...";
            this.fileIn.Click += new System.EventHandler(this.fileIn_Click);
            // 
            // fileOut
            // 
            this.fileOut.Index = 1;
            this.fileOut.Text = "File out...";
            this.fileOut.Click += new System.EventHandler(this.fileOut_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // fileBrowser
            // 
            this.fileBrowser.Index = 3;
            this.fileBrowser.Text = "File browser";
            this.fileBrowser.Click += new System.EventHandler(this.fileBrowser_Click);
            // 
            // fileEditor
            // 
            this.fileEditor.Index = 4;
            this.fileEditor.Text = "File editor";
            this.fileEditor.Click += new System.EventHandler(this.fileEditor_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 5;
            this.menuItem15.Text = "-";
            // 
            // saveImage
            // 
            this.saveImage.Index = 6;
            this.saveImage.Text = "Save image...";
            this.saveImage.Click += new System.EventHandler(this.saveImage_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 7;
            this.menuItem8.Text = "-";
            // 
            // exit
            // 
            this.exit.Index = 8;
            this.exit.Text = "Exit";
            this.exit.Click += new System.EventHandler(this.mi_exit_Click);
            // 
            // mi_tools
            // 
            this.mi_tools.Index = 1;
            this.mi_tools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.workspace,
            this.classBrowser,
            this.menuItem6,
            this.debug,
            this.menuItem12,
            this.winfxBrowser});
            this.mi_tools.Text = "Tools";
            // 
            // workspace
            // 
            this.workspace.Index = 0;
            this.workspace.Text = "Workspace";
            this.workspace.Click += new System.EventHandler(this.openWorkspace_Click);
            // 
            // classBrowser
            // 
            this.classBrowser.Index = 1;
            this.classBrowser.Text = "Class browser";
            this.classBrowser.Click += new System.EventHandler(this.mi_browse_classes_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 2;
            this.menuItem6.Text = "-";
            // 
            // debug
            // 
            this.debug.Index = 3;
            this.debug.Text = "Debug";
            this.debug.Click += new System.EventHandler(this.debug_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 4;
            this.menuItem12.Text = "-";
            // 
            // winfxBrowser
            // 
            this.winfxBrowser.Index = 5;
            this.winfxBrowser.Text = "Winfx Browser";
            this.winfxBrowser.Click += new System.EventHandler(this.winfxBrowser_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 2;
            this.menuItem10.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.formDesigner,
            this.xamlEditor});
            this.menuItem10.Text = "Gui";
            // 
            // formDesigner
            // 
            this.formDesigner.Index = 0;
            this.formDesigner.Text = "Form designer";
            this.formDesigner.Click += new System.EventHandler(this.formDesigner_Click);
            // 
            // xamlEditor
            // 
            this.xamlEditor.Index = 1;
            this.xamlEditor.Text = "Xaml editor";
            this.xamlEditor.Click += new System.EventHandler(this.xamlEditor_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 3;
            this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ftpBrowser});
            this.menuItem7.Text = "Server";
            // 
            // ftpBrowser
            // 
            this.ftpBrowser.Index = 0;
            this.ftpBrowser.Text = "Ftp browser...";
            this.ftpBrowser.Click += new System.EventHandler(this.ftpBrowser_Click);
            // 
            // mi_compiler
            // 
            this.mi_compiler.Index = 4;
            this.mi_compiler.Text = "Compiler";
            this.mi_compiler.Click += new System.EventHandler(this.mi_compiler_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 5;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem5,
            this.menuItem9,
            this.aboutBox});
            this.menuItem1.Text = "Help";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "Syntax";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 1;
            this.menuItem5.Text = "Samples";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 2;
            this.menuItem9.Text = "-";
            // 
            // aboutBox
            // 
            this.aboutBox.Index = 3;
            this.aboutBox.Text = "About";
            this.aboutBox.Click += new System.EventHandler(this.aboutBox_Click);
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 233);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(468, 22);
            this.statusBar.TabIndex = 2;
            this.statusBar.Text = "statusStrip";
            // 
            // consolePage
            // 
            this.consolePage.Controls.Add(this.panel1);
            this.consolePage.Location = new System.Drawing.Point(4, 22);
            this.consolePage.Name = "consolePage";
            this.consolePage.Padding = new System.Windows.Forms.Padding(3);
            this.consolePage.Size = new System.Drawing.Size(460, 207);
            this.consolePage.TabIndex = 0;
            this.consolePage.Text = "Console";
            this.consolePage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.console);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(454, 201);
            this.panel1.TabIndex = 0;
            // 
            // console
            // 
            this.console.Dock = System.Windows.Forms.DockStyle.Fill;
            this.console.Location = new System.Drawing.Point(0, 0);
            this.console.Name = "console";
            this.console.Size = new System.Drawing.Size(454, 201);
            this.console.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.consolePage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(468, 233);
            this.tabControl1.TabIndex = 3;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // Developer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(468, 255);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mn_main;
            this.Name = "Developer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welvenor Developer Trial - Days remaining:  ";
            this.Activated += new System.EventHandler(this.Vs_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Vs_FormClosing);
            this.Load += new System.EventHandler(this.Developer_Load);
            this.consolePage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run blocks until this form closes, so the FormClosing handler runs
			// before Main returns.
			Application.Run(new Developer());
		}

		private void
		mi_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void
		mi_save_Click(object sender, System.EventArgs e)
		{
			Vm.Save();
		}			
		
		private void mi_browse_classes_Click(object sender, System.EventArgs e)
		{
			// Each tool window opened from the menu is created fresh, placed at this form's
			// top-left corner and shown modeless, so several can be open alongside the main
			// window. The class browser starts at the root returned by VmEnvironment.Root().
			ClassBrowser cb=new ClassBrowser(VmEnvironment.Root());
			cb.Left = this.Left;
			cb.Top = this.Top;
			cb.Show();
		}

		private void
		Vs_Activated(object sender, System.EventArgs e)
		{
			if(firstActivation == true) 
			{
				firstActivation = false;
				// The name is printed before initialization, so it reaches the console even if
				// Initialize takes time. Initialize is skipped when the VM already reports itself
				// initialized.
				Vm.PrintLn(Vm.VmName());
				if(!Vm.IsInitialized())
				{
					Vm.Initialize();
				}
			} 
		}
		
		private void
		fileIn_Click(object sender, System.EventArgs e)
		{
			openFileDialog.InitialDirectory = VmEnvironment.GetWorkingPath("Welvenor");
			openFileDialog.Filter = "Welvenor files (*.vs)|*.vs|All files (*.*)|*.*";
			// Cancelling the dialog leaves everything unchanged.
			if(openFileDialog.ShowDialog() != DialogResult.OK)
				return;

			string fileName = openFileDialog.FileName;

			// Guards against an OK result that came with an empty file name.
			if(fileName.Length == 0)
				return;

			ScriptFile.LoadFile(fileName);
		}

		private void 
		formDesigner_Click(object sender, System.EventArgs e)
		{
			FormDesigner fd=new FormDesigner();
			fd.Left = this.Left;
			fd.Top = this.Top;
			fd.Show();
		}

		private void
		openWorkspace_Click(object sender, System.EventArgs e)
		{
			Workspace ws=new Workspace();
			ws.Left = this.Left;
			ws.Top = this.Top;
			ws.Show();
		}

		private void 
		saveImage_Click(object sender, System.EventArgs e)
		{
			Vm.Save();
		}

		private void 
		Vs_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Close from the Exit item also raises this event, so every way of closing the window
			// shuts the VM down here.
			Vm.Shutdown();
		}

		private void
		fileOut_Click(object sender, System.EventArgs e)
		{
			saveFileDialog.InitialDirectory = VmEnvironment.GetWorkingPath("Welvenor");
			saveFileDialog.Filter = "Welvenor files (*.vs)|*.vs|All files (*.*)|*.*";
			// The save dialog is also rooted at the "Welvenor" working path and uses the same .vs
			// filter as file in.
			if(saveFileDialog.ShowDialog() != DialogResult.OK)
				return;
			string fileName = saveFileDialog.FileName;

			if(fileName.Length == 0)
				return;

			ScriptFile.FileOut(fileName);
		}

		private void
		debug_Click(object sender, System.EventArgs e)
		{
			Debug dbg=new Debug();
			dbg.Left = this.Left;
			dbg.Top = this.Top;			
			dbg.Show();
		}

		private void 
		fileBrowser_Click(object sender, System.EventArgs e)
		{
			// The file browser is rooted at the "Scripts" working path, not the "Welvenor" path
			// used by file in and file out.
			FileBrowser fb=new FileBrowser(VmEnvironment.GetWorkingPath("Scripts"));
			fb.Left = this.Left;
			fb.Top = this.Top;
			fb.Show();
		}

		private void
		fileEditor_Click(object sender, System.EventArgs e)
		{
			FileEditor xc=new FileEditor();
			xc.Left = this.Left;
			xc.Top = this.Top;
			xc.Show();
		}

		private void 
		xamlEditor_Click(object sender, System.EventArgs e)
		{
		}

		private void 
		winfxBrowser_Click(object sender, System.EventArgs e)
		{
			WinfxBrowser wfxb=new WinfxBrowser();
			wfxb.Left = this.Left;
			wfxb.Top = this.Top;
			wfxb.Show();
		}

		private void
		ftpBrowser_Click(object sender, System.EventArgs e)
		{
			FtpBrowser fb=new FtpBrowser();
			fb.Left = this.Left;
			fb.Top = this.Top;
			fb.Show();
		}

		private void 
		aboutBox_Click(object sender, System.EventArgs e)
		{
			AboutBox ab=new AboutBox();
			ab.Left=this.Left;
			ab.Top=this.Top;
			ab.Show();
		}

		private void 
		mi_compiler_Click(object sender, System.EventArgs e)
		{
			// The Compiler item performs no compilation; it only shows this message, owned by the
			// main window.
			MessageBox.Show(this,"Compiler is available in licensed versions only.","License required");
		}

		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            // This runs on a worker thread started from Developer_Load and loads the Xml, Vsc and
            // Cs syntax definitions one after another, passing null rather than an editor
            // instance.
            CodeEditorSyntaxLoader.SetSyntax(null, SyntaxLanguage.Xml); 
            CodeEditorSyntaxLoader.SetSyntax(null, SyntaxLanguage.Vsc); 
            CodeEditorSyntaxLoader.SetSyntax(null, SyntaxLanguage.Cs); 
 		}

		private void Developer_Load(object sender, System.EventArgs e)
		{
            // The call returns at once, so the window finishes loading and is shown while the
            // syntax definitions load. Load comes before the first Activated event.
            backgroundWorker.RunWorkerAsync();
            // The designer title ends in "Days remaining:  ", so the value returned by
            // Vm.DaysRemaining() completes that text.
            this.Text += Vm.DaysRemaining();
		}
	}
}
