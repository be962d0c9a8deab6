using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Welvenor.Tests
{
	/// <summary>
	/// The IDE's tool windows, made and shown as Developer's menu handlers do,
	/// driven through their own controls. Modal dialogs (Mono's managed file dialogs and message
	/// boxes) are answered from a timer, which ticks inside their modal loop.
	/// </summary>
	public class ToolWindowTests : IClassFixture<VmFixture>
	{
		readonly VmFixture vm;

		public ToolWindowTests(VmFixture fixture)
		{
			vm = fixture;
		}

		// A private field of a window, found on its class or a base class.
		static T Field<T>(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (f != null)
					return (T)f.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		// Answers the next modal window with the given action.
		static void Answer(Action<Form> answer)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form modal = null;
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
						modal = f;
				if (modal == null)
					return;
				timer.Stop();
				timer.Dispose();
				answer(modal);
			};
			timer.Start();
		}

		// Answers the file dialog's next showing with path, as typed into its file name box. Mono's
		// dialog takes no typed path while it opens in a folder that is gone (the last one an earlier
		// test chose), so it opens in path's folder unless the window sets a folder of its own.
		static void Choose(FileDialog dialog, string path)
		{
			dialog.InitialDirectory = Path.GetDirectoryName(path);
			Answer(delegate
			{
				Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
				Field<Button>(dialog, "openSaveButton").PerformClick();
			});
		}

		// Answers the next message box with OK and hands back its text.
		static Func<string> ConfirmMessage()
		{
			string text = null;
			Answer(delegate(Form box)
			{
				text = Field<string>(box, "msgbox_text");
				box.DialogResult = DialogResult.OK;
			});
			return () => text;
		}

		static T Show<T>(T window) where T : Form
		{
			window.Show();
			return window;
		}

		string FileIn(string name, string source)
		{
			string path = Path.Combine(vm.Dir, name);
			File.WriteAllText(path, source);
			Assert.Equal(true, VeFileIO.LoadFile(path));
			return path;
		}

		static string DoIt(Workspace workspace, string text)
		{
			Field<EditCtl>(workspace, "workText").Text = text;
			Field<Button>(workspace, "doItButton").PerformClick();
			return Field<TextBox>(workspace, "resultText").Text;
		}

		// Tools → Workspace evaluates an expression and a message to a filed-in class.
		[Fact]
		public void WorkspaceEvaluatesExpressionsAndMessages()
		{
			FileIn("adder.vs", "class Adder extends Object {\n\tstatic function twice(x) { return x + x; }\n}\n");
			using (Workspace workspace = Show(new Workspace()))
			{
				Assert.Equal("7", DoIt(workspace, "3 + 4"));
				Assert.Equal("42", DoIt(workspace, "Adder.twice(21)"));
			}
		}

		[Fact]
		public void WorkspaceShowsTheErrorOfTextThatDoesNotCompile()
		{
			using (Workspace workspace = Show(new Workspace()))
			{
				Assert.StartsWith("Error: ", DoIt(workspace, "3 + ) 4"));
				Assert.Equal("7", DoIt(workspace, "3 + 4"));
			}
		}

		// File → File editor opens a .vs file, saves a change, and shows it when opened again.
		[Fact]
		public void FileEditorSavesAChangeThatReopeningShows()
		{
			// The File editor's Open dialog opens in the working folder's Welvenor/.
			string path = Path.Combine(Directory.CreateDirectory(Path.Combine(vm.Dir, "Welvenor")).FullName, "note.vs");
			File.WriteAllText(path, "Vm.println(1);\n");
			using (FileEditor editor = Show(new FileEditor()))
			{
				Choose(Field<OpenFileDialog>(editor, "openFileDialog"), path);
				Field<ToolStripMenuItem>(editor, "openMI").PerformClick();
				EditCtl text = Field<EditCtl>(editor, "fileText");
				Assert.Equal("Vm.println(1);\n", text.Text);
				text.Text = "Vm.println(2);\n";
				Field<ToolStripMenuItem>(editor, "saveMI").PerformClick();
			}
			using (FileEditor editor = Show(new FileEditor()))
			{
				Choose(Field<OpenFileDialog>(editor, "openFileDialog"), path);
				Field<ToolStripMenuItem>(editor, "openMI").PerformClick();
				Assert.Equal("Vm.println(2);\n", Field<EditCtl>(editor, "fileText").Text);
				Assert.Equal("File Editor - note.vs", editor.Text);
			}
		}

		// Tools → Debug joins the process the scheduler is running (here waiting in a
		// primitive), suspends it, keeps it on Join, steps it send by send showing the temporary
		// (not the argument before it) and resumes it.
		[Fact]
		public void DebugStepsARunningProcessAndResumesIt()
		{
			FileIn("stepper.vs",
				"class Stepper extends Object {\n" +
				"\tstatic primitive println(o) { \"Welvenor.Vm PrintLn object\" }\n" +
				"\tstatic primitive pause(ms) { \"System.Threading.Thread Sleep int\" }\n" +
				"\tstatic function twice(x) { return x * 2; }\n" +
				"\tstatic function run(k) {\n" +
				"\t\tvar s;\n" +
				"\t\tStepper.pause(1500);\n" +
				"\t\ts = Stepper.twice(k);\n" +
				"\t\ts = Stepper.twice(s);\n" +
				"\t\treturn Stepper.twice(s);\n" +
				"\t}\n" +
				"}\n");
			TextWriter saved = Vm.Output;
			StringWriter transcript = new StringWriter();
			Vm.Output = transcript;
			try
			{
				ProcessScheduler.Execute("Stepper.println(Stepper.run(1));");
				Stopwatch clock = Stopwatch.StartNew();
				while (Vm.CurrentProcess() == null && clock.ElapsedMilliseconds < 5000)
					Thread.Sleep(10);

				using (Debug debug = Show(new Debug()))
				{
					Field<Button>(debug, "suspendButton").PerformClick();
					Field<Button>(debug, "joinButton").PerformClick();
					EditCtl source = Field<EditCtl>(debug, "sourceText");
					List<string> rows = new List<string>();
					for (int i = 0; i < 3; i++)
					{
						Field<Button>(debug, "stepButton").PerformClick();
						rows.Add(source.SelectedText.Trim());
					}
					Assert.Equal(new[] { "s = Stepper.twice(k);", "s = Stepper.twice(s);", "return Stepper.twice(s);" }, rows);
					Assert.Equal(new object[] { "this = Stepper", "s = 4" }, Field<ListBox>(debug, "valueList").Items.Cast<object>());
					Assert.Equal("", transcript.ToString());

					Field<Button>(debug, "resumeButton").PerformClick();
					clock.Restart();
					while (transcript.ToString().Length == 0 && clock.ElapsedMilliseconds < 5000)
						Thread.Sleep(10);
					Assert.Equal("8" + Environment.NewLine, transcript.ToString());
				}
			}
			finally
			{
				Vm.Output = saved;
			}
		}

		// Tools → Winfx Browser lists the members of a type picked in the tree.
		[Fact]
		public void WinfxBrowserListsTheMembersOfAType()
		{
			using (WinfxBrowser browser = Show(new WinfxBrowser()))
			{
				TreeView tree = Field<TreeView>(browser, "typeTree");
				TreeNode assembly = null;
				foreach (TreeNode node in tree.Nodes)
					if (node.Text == "System.Windows.Forms")
						assembly = node;
				assembly.Expand();
				TreeNode ns = null;
				foreach (TreeNode node in assembly.Nodes)
					if (node.Text == "System.Windows.Forms")
						ns = node;
				TreeNode button = null;
				foreach (TreeNode node in ns.Nodes)
					if (node.Text == "Button")
						button = node;
				tree.SelectedNode = button;

				List<string> members = new List<string>();
				foreach (ListViewItem item in Field<ListView>(browser, "memberList").Items)
					members.Add(item.Text + ": " + item.SubItems[1].Text);
				Assert.Contains("Constructor: Button()", members);
				Assert.Contains("Method: Void PerformClick()", members);
				Assert.Contains("Property: DialogResult DialogResult", members);
				Assert.Contains("Event: EventHandler Click", members);
			}
		}

		// Server → Ftp browser lists a server, uploads, downloads and deletes a file.
		[Fact]
		public void FtpBrowserUploadsDownloadsAndDeletes()
		{
			using (LocalFtpServer server = new LocalFtpServer())
			using (FtpBrowser browser = Show(new FtpBrowser()))
			{
				File.WriteAllText(Path.Combine(server.Root, "readme.txt"), "hi");
				string local = Path.Combine(vm.Dir, "upload.txt");
				File.WriteAllText(local, "uploaded text");
				ListBox files = Field<ListBox>(browser, "fileList");

				Connect(browser, server, LocalFtpServer.Password);
				Assert.Equal(new object[] { "readme.txt" }, Items(files));

				Choose(Field<OpenFileDialog>(browser, "openFileDialog"), local);
				Field<Button>(browser, "uploadButton").PerformClick();
				Assert.Equal(new object[] { "readme.txt", "upload.txt" }, Items(files));

				string copy = Path.Combine(vm.Dir, "download.txt");
				files.SelectedItem = "upload.txt";
				Choose(Field<SaveFileDialog>(browser, "saveFileDialog"), copy);
				Field<Button>(browser, "downloadButton").PerformClick();
				Assert.Equal("uploaded text", File.ReadAllText(copy));

				files.SelectedItem = "upload.txt";
				Func<string> question = ConfirmMessage();
				Field<Button>(browser, "deleteButton").PerformClick();
				Assert.Equal("Delete upload.txt?", question());
				Assert.Equal(new object[] { "readme.txt" }, Items(files));
				Assert.False(File.Exists(Path.Combine(server.Root, "upload.txt")));
			}
		}

		[Fact]
		public void FtpBrowserReportsAWrongPassword()
		{
			using (LocalFtpServer server = new LocalFtpServer())
			using (FtpBrowser browser = Show(new FtpBrowser()))
			{
				Func<string> error = ConfirmMessage();
				Connect(browser, server, "wrong");
				Assert.Contains("530", error());
				Assert.Empty(Items(Field<ListBox>(browser, "fileList")));
			}
		}

		static void Connect(FtpBrowser browser, LocalFtpServer server, string password)
		{
			Field<TextBox>(browser, "hostText").Text = "127.0.0.1:" + server.Port;
			Field<TextBox>(browser, "userText").Text = LocalFtpServer.User;
			Field<TextBox>(browser, "passwordText").Text = password;
			Field<Button>(browser, "connectButton").PerformClick();
		}

		static object[] Items(ListBox list)
		{
			object[] items = new object[list.Items.Count];
			list.Items.CopyTo(items, 0);
			return items;
		}
	}

	/// <summary>
	/// A pyftpdlib server (Debian's python3-pyftpdlib) on a free local port, serving a temp folder
	/// with write access to one user; stopped on Dispose.
	/// </summary>
	public sealed class LocalFtpServer : IDisposable
	{
		public const string User = "welvenor";
		public const string Password = "secret";
		public readonly string Root;
		public readonly int Port;
		readonly System.Diagnostics.Process server;

		public LocalFtpServer()
		{
			Root = Path.Combine(Path.GetTempPath(), "welvenor-ftp-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Root);
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3",
				"-m pyftpdlib -i 127.0.0.1 -p " + Port + " -u " + User + " -P " + Password + " -d \"" + Root + "\" -w");
			psi.UseShellExecute = false;
			psi.RedirectStandardError = true;
			server = System.Diagnostics.Process.Start(psi);
			server.ErrorDataReceived += delegate { };
			server.BeginErrorReadLine();
			Stopwatch clock = Stopwatch.StartNew();
			while (!Listening())
			{
				if (server.HasExited || clock.ElapsedMilliseconds > 10000)
					throw new InvalidOperationException("pyftpdlib did not start on port " + Port);
				Thread.Sleep(50);
			}
		}

		bool Listening()
		{
			try
			{
				using (TcpClient c = new TcpClient())
					c.Connect(IPAddress.Loopback, Port);
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		public void Dispose()
		{
			if (!server.HasExited)
				server.Kill();
			server.WaitForExit();
			server.Dispose();
			Directory.Delete(Root, true);
		}
	}
}
