using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Designer;
using Welvenor;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// Runs openbox on the test display while the tests of one class run: under Xvfb alone Mono never
	/// raises Form.Activated, on which the IDE prints its banner and initializes the VM. Where openbox
	/// is missing, or another window manager already runs, the display's own is used.
	/// </summary>
	public sealed class WindowManager : IDisposable
	{
		readonly System.Diagnostics.Process openbox;

		public WindowManager()
		{
			if (Environment.GetEnvironmentVariable("DISPLAY") == null) return;
			try
			{
				var info = new System.Diagnostics.ProcessStartInfo("openbox") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
				openbox = System.Diagnostics.Process.Start(info);
				openbox.OutputDataReceived += delegate { };
				openbox.ErrorDataReceived += delegate { };
				openbox.BeginOutputReadLine();
				openbox.BeginErrorReadLine();
				Thread.Sleep(500);
			}
			catch (Win32Exception)
			{
			}
		}

		public void Dispose()
		{
			if (openbox != null && !openbox.HasExited) openbox.Kill();
		}
	}

	/// <summary>
	/// One run of the IDE as its Main runs it (Application.Run of a new Developer, on an STA thread of
	/// its own), in a fresh working folder holding Welvenor/ and Scripts/. Tests click its menu items
	/// and answer the dialogs it opens, as a user would.
	/// </summary>
	public sealed class Ide : IDisposable
	{
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "welvenor-ide-" + Guid.NewGuid().ToString("N"));
		public Developer Window;
		Thread ui;
		readonly string oldDir = Environment.CurrentDirectory;
		readonly TextWriter oldOutput = Vm.Output;

		public Ide()
		{
			Directory.CreateDirectory(Path.Combine(Dir, "Welvenor"));
			Directory.CreateDirectory(Path.Combine(Dir, "Scripts"));
			Environment.CurrentDirectory = Dir;
			try
			{
				Start();
			}
			catch
			{
				// xunit disposes no test class whose constructor failed.
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Shows the window and waits for the VM, which boots on a thread of its own after the first
		/// activation and stamps the image date (a bootstrap last, an image load first).
		/// </summary>
		public void Start()
		{
			z_hs_z.dateSaved = DateTime.MinValue;
			var shown = new ManualResetEvent(false);
			ui = new Thread(() => { Window = new Developer(); Window.Shown += delegate { shown.Set(); }; Application.Run(Window); });
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			Assert.True(shown.WaitOne(10000), "the window did not show");
			Until(() => z_hs_z.dateSaved != DateTime.MinValue, "the VM did not boot (no window manager on the display?)");
		}

		public static void Until(Func<bool> condition, string what)
		{
			for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
			Assert.True(condition(), what);
		}

		public T On<T>(Func<T> f)
		{
			if (!Window.InvokeRequired) return f();
			IAsyncResult call = Window.BeginInvoke(f);
			Assert.True(call.AsyncWaitHandle.WaitOne(10000), "the window's thread does not answer");
			return (T)Window.EndInvoke(call);
		}

		public void On(Action f) { On(() => { f(); return 0; }); }

		/// <summary>
		/// Waits until the window's thread has handled what was posted to it before, unless a handler
		/// lets the window's messages run meanwhile (the interpreter does while it runs statements).
		/// </summary>
		public void Settle() { On(() => { }); }

		public static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		public static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		/// <summary>
		/// Clicks a menu item of form without waiting, since the click may open a modal dialog. An
		/// exception out of its handler goes to Application.OnThreadException, as one from a real click
		/// does (under Mono it ends the IDE).
		/// </summary>
		public void Click(Form form, string item)
		{
			object mi = Field<object>(form, item);
			form.BeginInvoke((Action)(() =>
			{
				try { if (mi is MenuItem) ((MenuItem)mi).PerformClick(); else ((ToolStripItem)mi).PerformClick(); }
				catch (Exception e) { Application.OnThreadException(e); }
			}));
		}

		/// <summary>
		/// Whether the IDE still runs: its window's thread is alive and answers, and the window is open.
		/// </summary>
		public bool Running() { return ui.IsAlive && On(() => Window.Visible); }

		public Form[] OpenForms() { return On(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray()); }

		public T Tool<T>() where T : Form
		{
			Until(() => OpenForms().OfType<T>().Any(), typeof(T).Name + " did not open");
			Settle();
			return OpenForms().OfType<T>().First();
		}

		public Form Dialog()
		{
			Until(() => OpenForms().Any(f => f.Modal), "no dialog opened");
			return OpenForms().First(f => f.Modal);
		}

		/// <summary>
		/// Answers the modal dialog: text, if given, goes into its text box (a prompt's value, a file
		/// dialog's file name), then OK (its accept button) or Cancel is pressed.
		/// </summary>
		public void Answer(string text, bool ok = true)
		{
			Form dialog = Dialog();
			On(() =>
			{
				if (text != null)
					All(dialog).First(c => c is TextBox || c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = text;
				((Button)(ok ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
			});
			// Mono's modal loop may still run a message or two after the click; ShowDialog has returned
			// once the dialog is no longer modal.
			Until(() => On(() => !dialog.Modal), "the dialog did not close");
		}

		/// <summary>
		/// The text a prompt offers in its text box.
		/// </summary>
		public string Offered(Form dialog)
		{
			return On(() => All(dialog).OfType<TextBox>().First().Text);
		}

		/// <summary>
		/// The message of a dialog: a Notifier's label, or the text Mono's message box draws itself.
		/// </summary>
		public string Message(Form dialog)
		{
			FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return On(() => text != null ? (string)text.GetValue(dialog) : All(dialog).OfType<Label>().First().Text);
		}

		public string Console() { return On(() => Field<ConsoleControl>(Window, "console").Writer.GetTextBox().Text); }

		public void Exit()
		{
			Click(Window, "exit");
			Assert.True(ui.Join(10000), "the window did not close");
		}

		public void Dispose()
		{
			if (ui.IsAlive && Window != null && Window.IsHandleCreated)
			{
				// What a failed test left open: dialogs first, then the tool windows, the main window last.
				for (int i = 0; i < 10 && OpenForms().Any(f => f.Modal); i++) On(() => OpenForms().First(f => f.Modal).Close());
				On(() => { foreach (Form f in OpenForms()) if (f != Window) f.Close(); Window.Close(); });
				ui.Join(10000);
			}
			// The IDE turned this process's VM to visual mode for good; the other tests run it without a
			// user interface, and print to the standard output.
			typeof(Vm).GetField("_visualMode", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
			typeof(Vm).GetField("_startLoadPath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
			Vm.Output = oldOutput;
			Environment.CurrentDirectory = oldDir;
			Directory.Delete(Dir, true);
		}

		/// <summary>
		/// Runs work on a thread of its own, so that a VM that never finishes fails the test.
		/// </summary>
		static void Within(Action work, string what)
		{
			Exception failure = null;
			Thread run = new Thread(() => { try { work(); } catch (Exception e) { failure = e; } });
			run.IsBackground = true;
			run.Start();
			Assert.True(run.Join(10000), what + " did not finish");
			if (failure != null) throw failure;
		}

		public static void Define(string source)
		{
			bool ok = false;
			Within(() => { ok = new Parser().StatementCheck(source); }, source);
			Assert.True(ok, Vm.ExceptionMessage());
		}

		public static object Eval(string snippet)
		{
			object result = null;
			string err = null;
			bool ok = false;
			Within(() => { ok = Vm.Eval(snippet, ref result, ref err); }, snippet);
			Assert.True(ok, err);
			return ((VObject)result).ClrObject();
		}
	}

	/// <summary>
	/// The main window of Welvenor Developer, driven through its menus.
	/// </summary>
	public class DeveloperTests : IClassFixture<WindowManager>, IDisposable
	{
		const string Banner = "Welvenor 1.0 Alpha [build 117]";
		readonly Ide ide = new Ide();

		public void Dispose() { ide.Dispose(); }

		string InWelvenor(string name, string source)
		{
			string path = Path.Combine(ide.Dir, "Welvenor", name);
			if (source != null) File.WriteAllText(path, source);
			return path;
		}

		[Fact]
		public void StartShowsTrialDaysAndBannerAndInitializesTheVm()
		{
			Assert.Equal("Welvenor Developer Trial - Days remaining:  " + Vm.EvaluateTrial(), ide.On(() => ide.Window.Text));
			Assert.Equal(Banner + Environment.NewLine, ide.Console());
			Assert.True(Vm.IsInitialized());
			Assert.Equal("Object", z_hs_z.Root().GetName());
		}

		[Fact]
		public void FileinLoadsTheChosenFileAndShowsItsOutput()
		{
			InWelvenor("greet.vs",
				"class Welcome extends Object {\n" +
				"\tstatic primitive println(anObject) { \"Welvenor.Vm PrintLn object\" }\n" +
				"}\n" +
				"Welcome.println(\"hello from greet.vs\");\n");
			ide.Click(ide.Window, "fileIn");
			// A bare name: the dialog opens in the working folder's Welvenor/.
			ide.Answer("greet.vs");
			// The file's statements run in the interpreter, which lets the window go on meanwhile.
			Ide.Until(() => ide.Console().Contains("hello from greet.vs"), "greet.vs printed nothing");
			Assert.Equal(Banner + Environment.NewLine + "hello from greet.vs" + Environment.NewLine, ide.Console());
			Assert.NotNull(z_hs_z.FindClass("Welcome"));
		}

		[Fact]
		public void FileinOfASyntaxErrorReportsItAndDefinesNothing()
		{
			InWelvenor("broken.vs", "class Broken extends Object {\n\tfunction f( { return 1; }\n}\n");
			ide.Click(ide.Window, "fileIn");
			ide.Answer("broken.vs");
			Assert.Contains("broken.vs: line 2:", ide.Console());
			Assert.Null(z_hs_z.FindClass("Broken"));
		}

		[Fact]
		public void FileOutWritesEveryClassAsSourceThatFileinReadsBack()
		{
			Ide.Define("class Exported extends Object {\n\tstatic function answer() { return 42; }\n}\n");
			ide.Click(ide.Window, "fileOut");
			ide.Answer("all.vs");
			string source = File.ReadAllText(InWelvenor("all.vs", null));
			Assert.StartsWith("class Object extends nil {\n}\nclass Behavior extends Object {\n", source);
			Assert.Contains("class Exported extends Object {\nstatic function answer() { return 42; }\n}\n", source);
			Assert.Contains("class Vm extends Object {\n}\n", source);

			z_hs_z.FindClass("Exported").RemoveClass();
			ide.Click(ide.Window, "fileIn");
			ide.Answer("all.vs");
			Assert.Equal(Banner + Environment.NewLine, ide.Console());
			Assert.Equal(42, Ide.Eval("Exported.answer()"));
		}

		[Fact]
		public void SaveImageWritesTheImageThatTheNextStartLoads()
		{
			Ide.Define("class ImageKept extends Object {\n\tstatic function answer() { return 7; }\n}\n");
			ide.Click(ide.Window, "saveImage");
			ide.Settle();
			Assert.True(File.Exists(Path.Combine(ide.Dir, "welvenor.image")));
			ide.Exit();

			// Only the image can bring the class back.
			z_hs_z.FindClass("ImageKept").RemoveClass();
			ide.Start();
			Ide.Until(() => z_hs_z.FindClass("ImageKept") != null, "the image was not loaded");
			Assert.Equal(7, Ide.Eval("ImageKept.answer()"));
		}

		[Fact]
		public void ExitClosesTheWindowAndShutsTheVmDown()
		{
			ide.Exit();
			Assert.True(ide.Window.IsDisposed);
			Assert.False(Vm.IsInitialized());
		}

		[Fact]
		public void CompilerShowsTheLicenceNoticeOnly()
		{
			ide.Click(ide.Window, "mi_compiler");
			Form box = ide.Dialog();
			Assert.Equal("License required", ide.On(() => box.Text));
			Assert.Equal("Compiler is available in licensed versions only.", ide.Message(box));
			ide.Answer(null);
			Assert.Equal(new Form[] { ide.Window }, ide.OpenForms());
			Assert.Equal(Banner + Environment.NewLine, ide.Console());
		}

		// Gui > Form designer lays out a form that a script filed in loads, wires and runs: the Filein
		// ends while the form is open, and closing the form leaves the IDE running.
		[Fact]
		public void DesignedFormRunsFromAScriptAndClosesLeavingTheIdeRunning()
		{
			ide.Click(ide.Window, "formDesigner");
			FormDesigner designer = ide.Tool<FormDesigner>();
			ide.On(() =>
			{
				MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (string[] c in new[] { new[] { "TextBox", "10", "userText", "ann" }, new[] { "Button", "50", "okButton", "OK" } })
				{
					Ide.Field<ListBox>(designer, "toolbox").SelectedItem = c[0];
					mouseDown.Invoke(Ide.Field<Panel>(designer, "surface"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, int.Parse(c[1]), 0) });
					Ide.Field<TextBox>(designer, "nameText").Text = c[2];
					Ide.Field<TextBox>(designer, "textText").Text = c[3];
				}
			});
			ide.Click(designer, "saveMI");
			ide.Answer(Path.Combine(ide.Dir, "Login.xml"));

			InWelvenor("login.vs",
				"class Login extends Object {\n" +
				"\tstatic primitive println(o) { \"Welvenor.Vm PrintLn object\" }\n" +
				"\tstatic primitive loadForm(path) { \"Welvenor.Vm LoadForm string\" }\n" +
				"\tstatic primitive findControl(root, name) { \"Welvenor.Vm FindControl object string\" }\n" +
				"\tstatic primitive onEvent(source, name, block) { \"Welvenor.VHandler AddHandler object string Welvenor.VBlock\" }\n" +
				"\tstatic primitive runApp(form) { \"Welvenor.Vm RunApp System.Windows.Forms.Form\" }\n" +
				"\tstatic function show() {\n" +
				"\t\tform = Login.loadForm(\"Login.xml\");\n" +
				"\t\tok = Login.findControl(form, \"okButton\");\n" +
				"\t\tLogin.onEvent(ok, \"Click\", function(sender, e) { Login.println(\"clicked\"); });\n" +
				"\t\tLogin.runApp(form);\n" +
				"\t}\n" +
				"}\n" +
				"Login.show();\n" +
				"Login.println(\"shown\");\n");
			ide.Click(ide.Window, "fileIn");
			ide.Answer("login.vs");
			Ide.Until(() => ide.Console().Contains("shown"), "the Filein did not end while the form is open");
			Form form = ide.OpenForms().Single(f => f.Controls.Find("okButton", false).Length > 0);
			Assert.Equal("ann", ide.On(() => form.Controls.Find("userText", false)[0].Text));
			ide.On(() => ((Button)form.Controls.Find("okButton", false)[0]).PerformClick());
			Assert.EndsWith("shown" + Environment.NewLine + "clicked" + Environment.NewLine, ide.Console());
			ide.On(() => form.Close());
			Assert.True(ide.Running());
		}

		[Fact]
		public void AboutShowsTheNameAndBuild()
		{
			ide.Click(ide.Window, "aboutBox");
			AboutBox about = ide.Tool<AboutBox>();
			Assert.Contains(Banner, ide.On(() => Ide.All(about).Select(c => c.Text).ToArray()));
		}
	}
}
