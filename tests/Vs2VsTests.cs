using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading;
using Welvenor;
using Xunit;

namespace Welvenor.Tests
{
	using Process = System.Diagnostics.Process;

	// Vs2Vs against a prosody on this machine (tests/xmpp/start-prosody.sh: users alice/secret1 and bob/secret2 on the
	// XMPP domain "localhost"). The VS2VS_NETWORKHOST and VS2VS_SERVER settings point Vs2Vs at 127.0.0.1 instead of
	// talk.google.com/gmail.com, so nothing leaves this machine.
	public class LocalXmppServer : IDisposable
	{
		string dir;

		public LocalXmppServer()
		{
			Environment.SetEnvironmentVariable("VS2VS_NETWORKHOST", "127.0.0.1");
			Environment.SetEnvironmentVariable("VS2VS_SERVER", "localhost");
			if (Listening())
				return;
			ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Script() + "\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			using (Process p = Process.Start(psi))
			{
				dir = p.StandardOutput.ReadToEnd().Trim();
				p.WaitForExit();
				if (p.ExitCode != 0 || !Listening())
					throw new InvalidOperationException("start-prosody.sh failed (exit " + p.ExitCode + ")");
			}
		}

		// tests/xmpp/start-prosody.sh, found upwards from the test assembly (tests/bin/...).
		static string Script()
		{
			for (DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(typeof(LocalXmppServer).Assembly.Location)); d != null; d = d.Parent)
			{
				string s = Path.Combine(d.FullName, "xmpp", "start-prosody.sh");
				if (File.Exists(s))
					return s;
			}
			throw new FileNotFoundException("tests/xmpp/start-prosody.sh");
		}

		static bool Listening()
		{
			try
			{
				using (TcpClient c = new TcpClient())
					c.Connect("127.0.0.1", 5222);
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		public void Dispose()
		{
			// Stops only the prosody this fixture started, by the pid it wrote.
			if (dir == null)
				return;
			try
			{
				Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(dir, "prosody.pid")).Trim())).Kill();
				Thread.Sleep(200);
				Directory.Delete(dir, true);
			}
			catch (Exception)
			{
			}
		}
	}

	public class Vs2VsTests : IClassFixture<LocalXmppServer>
	{
		static Vs2Vs Login(string user, string passwd)
		{
			Vs2Vs v = new Vs2Vs();
			v.User = user;
			v.Passwd = passwd;
			return v;
		}

		[Fact]
		public void MessageGoesFromOneVmToTheOther()
		{
			Vs2Vs alice = Login("alice", "secret1");
			Vs2Vs bob = Login("bob", "secret2");
			string received = null;
			object from = null;
			ManualResetEventSlim arrived = new ManualResetEventSlim();
			bob.Vs2VsEvent += (sender, msg) => { from = sender; received = msg; arrived.Set(); };
			try
			{
				bob.Connect();
				alice.Connect();
				Assert.StartsWith("alice@localhost/", alice.ToString());
				alice.SendTo("bob@localhost", "hello <bob> & \"VM\"");
				Assert.True(arrived.Wait(10000), "no message within 10 s");
				Assert.Equal("hello <bob> & \"VM\"", received);
				Assert.Same(bob, from);

				// Alice has no handler: a message to her is dropped, and the program goes on.
				bob.SendTo("alice@localhost", "unheard");
				Thread.Sleep(500);
				arrived.Reset();
				alice.SendTo("bob@localhost", "again");
				Assert.True(arrived.Wait(10000), "no second message within 10 s");
				Assert.Equal("again", received);
			}
			finally
			{
				alice.Close();
				bob.Close();
			}
		}

		[Fact]
		public void WrongPasswordMakesConnectThrow()
		{
			Vs2Vs alice = Login("alice", "wrong");
			try
			{
				AuthenticationException e = Assert.Throws<AuthenticationException>(() => alice.Connect());
				Assert.Contains("not-authorized", e.Message);
				alice.SendTo("bob@localhost", "lost");
			}
			finally
			{
				alice.Close();
			}
		}
	}
}
