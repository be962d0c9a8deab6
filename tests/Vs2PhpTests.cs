using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// Serves a PHP script with php-cli's built-in server on a free loopback port; the script answers
	/// the PHP serialization of an array that holds the query's "name" among other values.
	/// </summary>
	public sealed class PhpServerFixture : IDisposable
	{
		public readonly string Url;
		readonly string dir;
		readonly System.Diagnostics.Process server;

		public PhpServerFixture()
		{
			dir = Path.Combine(Path.GetTempPath(), "vs2php-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "answer.php"),
				"<?php echo serialize(array(42, $_GET['name'], 'Grüße', true, 2.5, null));\n", new UTF8Encoding(false));

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			ProcessStartInfo info = new ProcessStartInfo("php", "-S 127.0.0.1:" + port + " -t \"" + dir + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			server = System.Diagnostics.Process.Start(info);
			server.OutputDataReceived += delegate { };
			server.ErrorDataReceived += delegate { };
			server.BeginOutputReadLine();
			server.BeginErrorReadLine();
			Url = "http://127.0.0.1:" + port + "/answer.php";

			for (int i = 0; ; i++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", port)) break;
				}
				catch (SocketException)
				{
					if (i == 100) throw;
					Thread.Sleep(100);
				}
			}
		}

		public void Dispose()
		{
			server.Kill();
			server.WaitForExit();
			server.Dispose();
			Directory.Delete(dir, true);
		}
	}

	public class Vs2PhpTests : IClassFixture<VmFixture>, IClassFixture<PhpServerFixture>
	{
		readonly PhpServerFixture php;

		public Vs2PhpTests(VmFixture vm, PhpServerFixture php)
		{
			this.php = php;
		}

		// PHP counts string lengths in UTF-8 bytes: "Grüße" is s:7, and the values after it keep
		// their places.
		[Fact]
		public void QueryServerAnswersVmObjects()
		{
			Vs2Php vs2php = new Vs2Php();
			vs2php.Url = php.Url;
			VArray answer = Assert.IsType<VArray>(vs2php.queryServer("name=abc"));
			Assert.Same(z_hs_z.arrayClass, answer.GetClass());
			Assert.Equal(new object[] { 42, "abc", "Grüße", true, 2.5, null }, (object[])answer.ClrObject());
		}

		[Fact]
		public void EncodeForServerGivesBase64OfThePhpSerialization()
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList { 7, "ab", false, "Grüße", 'x', 2.5m };
			string encoded = new Vs2Php().encodeForServer(list);
			Assert.Equal("a:6:{i:0;i:7;i:1;s:2:\"ab\";i:2;b:0;i:3;s:7:\"Grüße\";i:4;s:1:\"x\";i:5;d:2.5;}", Encoding.UTF8.GetString(Convert.FromBase64String(encoded)));
		}
	}
}
