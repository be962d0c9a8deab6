using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using System.Threading;
using System.Windows.Forms;
using Welvenor;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// Boots the VM in a temp working directory (image and startup files are looked up there) and
	/// shuts it down afterwards.
	/// </summary>
	public sealed class VmFixture : IDisposable
	{
		public readonly string Dir;
		readonly string oldDir;

		public VmFixture()
		{
			oldDir = Environment.CurrentDirectory;
			Dir = Path.Combine(Path.GetTempPath(), "welvenor-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			// The shipped startup.vs, which a start without an image files in from the working folder.
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(VmFixture).Assembly.Location), "startup.vs"), Path.Combine(Dir, "startup.vs"));
			Environment.CurrentDirectory = Dir;
			Vm.Initialize();
		}

		/// <summary>Evaluates a snippet through Vm.Eval and answers the CLR value of its result.</summary>
		public static object Run(string snippet)
		{
			object result = null;
			string err = null;
			Assert.True(Vm.Eval(snippet, ref result, ref err), err);
			return ((VObject)result).ClrObject();
		}

		public void Dispose()
		{
			Vm.Shutdown();
			Environment.CurrentDirectory = oldDir;
			Directory.Delete(Dir, true);
		}
	}

	/// <summary>
	/// The VM through its facade (Vm.Eval, file in, primitives, errors) on .vs files the
	/// tests write.
	/// </summary>
	public class VmTests : IClassFixture<VmFixture>
	{
		const string Printer =
			"class Vm extends Object {\n" +
			"\tstatic primitive println(anObject) { \"Welvenor.Vm PrintLn object\" }\n" +
			"}\n";

		readonly VmFixture vm;

		public VmTests(VmFixture fixture)
		{
			vm = fixture;
		}

		// Writes a .vs file under the fixture's directory and returns its full path.
		string Write(string name, string source)
		{
			string path = Path.Combine(vm.Dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, source);
			return path;
		}

		void FileIn(string name, string source)
		{
			Assert.Equal(true, VeFileIO.LoadFile(Write(name, source)));
		}

		static object Eval(string text)
		{
			object result = null;
			string err = null;
			Assert.True(Vm.Eval(text, ref result, ref err), err);
			return ((VObject)result).ClrObject();
		}

		[Fact]
		public void EvalAnswersTheValue()
		{
			FileIn("welcomer.vs", "class Welcomer extends Object {\n\tstatic function greet(name) { return \"Hello, \" + name; }\n}\n");

			Assert.Equal(11, Eval("3 + 4 * 2"));
			Assert.Equal("Hello, Vs", Eval("\"Hello, \" + \"Vs\""));
			Assert.Equal(true, Eval("3 * 3 >= 9"));
			Assert.Equal(2, Eval("3 / 1.5"));
			Assert.Equal(42, Eval("var f = function(a, b) { return a * b; }; f.value(6, 7)"));
			Assert.Equal("Hello, Ann", Eval("Welcomer.greet(\"Ann\")"));
		}

		[Fact]
		public void FileInRunsLoaderStatementsAndFollowsIncludes()
		{
			Write("lib/helper.vs", Printer + "class Helper extends Object {\n\tstatic function name() { return \"helper\"; }\n}\n");
			string main = Write("lib/main.vs",
				"include \"helper.vs\";\n" +
				"class Twice extends Object {\n\tstatic function of(s) { return s + s; }\n}\n" +
				"Vm.println(Helper.name());\n" +
				"var doubled = Twice.of(\"ab\");\n" +
				"Vm.println(doubled);\n");
			TextWriter saved = Vm.Output;
			StringWriter transcript = new StringWriter();
			Vm.Output = transcript;
			try
			{
				Assert.Equal(true, VeFileIO.LoadFile(main));
			}
			finally
			{
				Vm.Output = saved;
			}
			Assert.Equal("helper\nabab\n", transcript.ToString());
		}

		[Fact]
		public void FileInReportsAFailingLoaderStatement()
		{
			Assert.Equal(false, VeFileIO.LoadFile(Write("failing.vs", "var failing = 1;\nfailing.frobnicate();\n")));
			Assert.Contains("frobnicate", Vm.ExceptionMessage());
		}

		[Fact]
		public void PrimitiveAnswersAVmObject()
		{
			FileIn("prims.vs",
				"class Calc extends Object {\n\tstatic primitive max(a, b) { \"System.Math Max int int\" }\n" +
				"\tstatic primitive dir() { \"System.Environment CurrentDirectory\" }\n}\n" +
				"class String extends Object {\n\tprimitive upper() { \"System.String ToUpper\" }\n}\n");

			VObject max = (VObject)Vm.Eval("Calc.max(3, 9)");
			Assert.Equal(9, max.ClrObject());
			Assert.Same(z_hs_z.FindClass("Integer"), max.GetClass());
			// A property that can also be set answers its getter when the primitive names no type.
			Assert.Equal(Environment.CurrentDirectory, Eval("Calc.dir()"));
			VObject upper = (VObject)Vm.Eval("var s = \"abc\"; s.upper()");
			Assert.Equal("ABC", upper.ClrObject());
			Assert.Same(z_hs_z.FindClass("String"), upper.GetClass());
		}

		[Fact]
		public void PerformPassesTheReceiverAndTheArguments()
		{
			FileIn("summer.vs", "class Summer extends Object {\n\tstatic function add(a, b) { return a * 10 + b; }\n\tstatic function me() { return this; }\n}\n");

			VClass summer = z_hs_z.FindClass("Summer");
			Assert.Equal(42, summer.Perform(z_hs_z.Intern("add:2"), VObject.FromClrObject(4), VObject.FromClrObject(2)).ClrObject());
			Assert.Same(summer, summer.Perform(z_hs_z.Intern("me:0")));
		}

		/// <summary>
		/// A primitive on the controls of a form that another thread runs is made on that thread, and
		/// one on a tool strip's items on a pool thread: each on the collection, with the arguments of
		/// its own call, and each answers nil.
		/// </summary>
		[Fact]
		public void PrimitiveOnACollectionRunsOnItsOwnThread()
		{
			ManualResetEvent shown = new ManualResetEvent(false);
			UiProbe.Strip = new ToolStrip();
			Thread ui = new Thread(() => { UiProbe.Form = new Form(); UiProbe.Form.Shown += delegate { shown.Set(); }; Application.Run(UiProbe.Form); });
			ui.Start();
			Assert.True(shown.WaitOne(10000), "the form did not show");
			try
			{
				FileIn("collections.vs",
					"class UiProbe extends Object {\n\tstatic primitive form() { \"Welvenor.Tests.UiProbe,Welvenor.Tests GetForm\" }\n" +
					"\tstatic primitive strip() { \"Welvenor.Tests.UiProbe,Welvenor.Tests GetStrip\" }\n}\n" +
					"class UiForm extends Object maps System.Windows.Forms.Form {\n\tprimitive controls() { \"System.Windows.Forms.Control get_Controls\" }\n}\n" +
					"class UiControls extends Object maps System.Windows.Forms.Control+ControlCollection {\n" +
					"\tprimitive add(c) { \"System.Windows.Forms.Control+ControlCollection Add System.Windows.Forms.Control\" }\n}\n" +
					"class UiButton extends Object maps System.Windows.Forms.Button {\n\tstatic primitive make() { \"System.Windows.Forms.Button .ctor\" }\n}\n" +
					"class UiStrip extends Object maps System.Windows.Forms.ToolStrip {\n\tprimitive items() { \"System.Windows.Forms.ToolStrip get_Items\" }\n}\n" +
					"class UiStripItems extends Object maps System.Windows.Forms.ToolStripItemCollection {\n" +
					"\tprimitive add(text) { \"System.Windows.Forms.ToolStripItemCollection Add string\" }\n}\n");

				Assert.Same(Vm.NilObject(), Vm.Eval("var f = UiProbe.form(); var c = f.controls(); var b = UiButton.make(); c.add(b)"));
				Assert.Same(Vm.NilObject(), Vm.Eval("var s = UiProbe.strip(); var i = s.items(); i.add(\"x\")"));
				for (int i = 0; i < 100 && (UiProbe.Form.Controls.Count == 0 || UiProbe.Strip.Items.Count == 0); i++)
					Thread.Sleep(50);
				Assert.IsType<Button>(Assert.Single(UiProbe.Form.Controls));
				Assert.Equal("x", ((ToolStripItem)Assert.Single(UiProbe.Strip.Items)).Text);
			}
			finally
			{
				UiProbe.Form.Invoke((Action)UiProbe.Form.Close);
				ui.Join();
			}
		}

		[Fact]
		public void ProcessesQueuedFromSeveralThreadsEachRunOnce()
		{
			FileIn("hits.vs", "class Hits extends Object {\n\tstatic primitive hit() { \"Welvenor.Tests.SchedulerProbe,Welvenor.Tests Hit\" }\n}\n");
			z_hn_z hit = new Parser().CompileSnippet("Hits.hit()");

			Thread[] queuers = new Thread[4];
			for (int t = 0; t < queuers.Length; t++)
			{
				queuers[t] = new Thread(() => { for (int i = 0; i < 500; i++) while (!ProcessScheduler.QueueProcess(new Process(hit))) Thread.Sleep(1); });
				queuers[t].Start();
			}
			foreach (Thread queuer in queuers)
				queuer.Join();
			for (int i = 0; i < 200 && SchedulerProbe.Hits < 2000; i++)
				Thread.Sleep(50);
			Thread.Sleep(200);
			Assert.Equal(2000, SchedulerProbe.Hits);
		}

		[Fact]
		public void BareVariableStatementAnswersTheVariable()
		{
			FileIn("adder.vs", "class Adder extends Object {\n\tstatic function f() { var a = 3; a = a + 4; a; return a; }\n}\n");

			Assert.Equal(7, Eval("var a = 3; a = a + 4; a"));
			Assert.Equal(7, Eval("Adder.f()"));
		}

		[Fact]
		public void LiteralsKeepTheirText()
		{
			Assert.Equal("C:\\dir", Eval("\"C:\\dir\""));
			Assert.Equal("it's", Eval("\"it''s\""));
			Assert.Equal('x', Eval("'x'"));
		}

		/// <summary>
		/// A program of its own, without a display, evaluates an unknown message in non-visual mode: the
		/// evaluation answers false with the error, and the error goes to the error output.
		/// </summary>
		[Fact]
		public void UnknownMessageWithoutADisplayGivesTheErrorBack()
		{
			string exe = Path.Combine(vm.Dir, "nodisplay.exe");
			CompilerParameters options = new CompilerParameters(new[] { typeof(Vm).Assembly.Location }, exe);
			options.GenerateExecutable = true;
			CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options,
				"class P { static void Main() { Welvenor.Vm.InitializeNonVisualMode(); object r = null; string e = null;\n" +
				"System.Console.WriteLine(Welvenor.Vm.Eval(\"var x = 3; x.noSuchMessage(1)\", ref r, ref e) + \": \" + e); System.Environment.Exit(0); } }");
			Assert.False(built.Errors.HasErrors);

			ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.EnvironmentVariables.Remove("DISPLAY");
			info.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(typeof(Vm).Assembly.Location);
			using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(info))
			{
				var error = p.StandardError.ReadToEndAsync();
				string output = p.StandardOutput.ReadToEnd();
				Assert.True(p.WaitForExit(60000));
				Assert.Equal("False: method noSuchMessage:1 not found", output.Trim());
				Assert.Contains("noSuchMessage:1 not found", error.Result);
			}
		}
	}

	/// <summary>
	/// Bound to Vs primitives: notes the thread the scheduler runs processes on, and counts calls.
	/// </summary>
	public static class SchedulerProbe
	{
		public static Thread Thread;
		public static readonly ManualResetEvent Recorded = new ManualResetEvent(false);
		public static int Hits;

		public static void Hit()
		{
			Interlocked.Increment(ref Hits);
		}

		public static void Record()
		{
			Thread = Thread.CurrentThread;
			Recorded.Set();
		}
	}

	/// <summary>
	/// Bound to Vs primitives: hands out a form that a thread of its own runs, and a tool strip.
	/// </summary>
	public static class UiProbe
	{
		public static Form Form;
		public static ToolStrip Strip;

		public static Form GetForm()
		{
			return Form;
		}

		public static ToolStrip GetStrip()
		{
			return Strip;
		}
	}

	public class VmShutdownTests : IClassFixture<VmFixture>
	{
		[Fact]
		public void ShutdownStopsTheSchedulerThread()
		{
			Assert.True(new Parser().StatementCheck("class Probe extends Object {\n\tstatic primitive record() { \"Welvenor.Tests.SchedulerProbe,Welvenor.Tests Record\" }\n}\n"), Vm.ExceptionMessage());
			ProcessScheduler.Execute("Probe.record();");
			Assert.True(SchedulerProbe.Recorded.WaitOne(10000), "the scheduler did not run the process");
			Assert.NotSame(Thread.CurrentThread, SchedulerProbe.Thread);

			Vm.Shutdown();
			Assert.False(Vm.IsInitialized());
			Assert.True(SchedulerProbe.Thread.Join(5000), "the scheduler thread is still running");
		}
	}
}
