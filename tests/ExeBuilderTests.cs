using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// The exe builder ExeBuilder: it saves the image into a standalone program whose entry,
	/// Vm.z_aaw_z, loads the image back and runs the static function main.
	/// </summary>
	public class ExeBuilderTests : IClassFixture<VmFixture>
	{
		// The fixture boots the VM in a temp folder and makes it current; the exes are written there.
		public ExeBuilderTests(VmFixture fixture)
		{
		}

		/// <summary>
		/// Defines the class, saves the image the way ExeBuilder.z_iq_z does (compiled, into a stream),
		/// builds the console program exeName from it in the fixture's folder, takes the class out
		/// again and runs the exe under mono; returns what it wrote to stdout and stderr.
		/// </summary>
		static string BuildAndRun(string className, string source, string exeName, out int exitCode)
		{
			Assert.True(new Parser().StatementCheck(source));
			try
			{
				MemoryStream image = new MemoryStream();
				VeFileIO.SaveFile(image, true);
				image.Position = 0;
				Assert.True(new ExeBuilder(".", false, false, null).z_aaa_z(exeName, new Vm(), image));
			}
			finally
			{
				z_hs_z.FindClass(className).RemoveClass();
			}
			string exe = Path.Combine(Environment.CurrentDirectory, exeName);
			try
			{
				ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"");
				info.UseShellExecute = false;
				info.RedirectStandardOutput = true;
				info.RedirectStandardError = true;
				// The exe refers to the VM library, and the image to the primitives of earlier tests.
				info.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(typeof(Vm).Assembly.Location)
					+ Path.PathSeparator + Path.GetDirectoryName(typeof(ExeBuilderTests).Assembly.Location);
				using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(info))
				{
					var error = p.StandardError.ReadToEndAsync();
					string output = p.StandardOutput.ReadToEnd();
					Assert.True(p.WaitForExit(60000));
					exitCode = p.ExitCode;
					return output + error.Result;
				}
			}
			finally
			{
				File.Delete(exe);
			}
		}

		[Fact]
		public void BuiltExeRunsMain()
		{
			int exitCode;
			string output = BuildAndRun("ExeHello",
				"class ExeHello extends Object {\n" +
				" static function main() { ExeHello.println(\"hello from main\"); return nil; }\n" +
				" static primitive println(anObject) { \"Welvenor.Vm PrintLn object\" }\n" +
				"}\n", "ExeHello.exe", out exitCode);
			Assert.Equal(0, exitCode);
			Assert.Contains("hello from main" + Environment.NewLine, output);
		}

		[Fact]
		public void BuiltExeWithoutMainFails()
		{
			int exitCode;
			string output = BuildAndRun("ExeNoMain",
				"class ExeNoMain extends Object {\n" +
				" static function start() { return nil; }\n" +
				"}\n", "nomain.exe", out exitCode);
			Assert.NotEqual(0, exitCode);
			Assert.Contains("The program has no main function", output);
		}
	}
}
