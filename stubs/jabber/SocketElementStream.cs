// Stand-in for jabber-net's jabber.connection.SocketElementStream (no registry serves jabber-net), written from
// its callers in vs2vs.cs: the connection settings, plus the plumbing of an XMPP stream over TCP: optional TLS
// (direct with SSL, or STARTTLS), writing raw XML, and reading one top-level element (stanza) at a time.
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace jabber.connection
{
	public class SocketElementStream : Component
	{
		/// <summary>Seconds to wait before reconnecting after a lost connection; 0 or less: never.</summary>
		public float AutoReconnect { get; set; }
		/// <summary>Upgrade with STARTTLS when the server offers it (it is always done when the server requires it).</summary>
		public bool AutoStartTLS { get; set; } = true;
		/// <summary>Where OnMessage is raised, when it says InvokeRequired; else on the reading thread.</summary>
		public ISynchronizeInvoke InvokeControl { get; set; }
		/// <summary>Accepted and not used: no client certificate is sent.</summary>
		public Org.Mentalis.Security.Certificates.Certificate LocalCertificate { get; set; }
		/// <summary>Host to connect to; null: Server.</summary>
		public string NetworkHost { get; set; }
		/// <summary>Allow SASL PLAIN on a stream that is not encrypted.</summary>
		public bool PlaintextAuth { get; set; }
		public int Port { get; set; } = 5222;
		/// <summary>The XMPP domain (the part of the JID after '@').</summary>
		public string Server { get; set; }
		/// <summary>TLS from the first byte (the old port 5223 way).</summary>
		public bool SSL { get; set; }

		TcpClient tcp;
		System.IO.Stream net;
		XmlReader reader;
		readonly object writeLock = new object();
		protected bool Encrypted;

		protected void OpenSocket()
		{
			tcp = new TcpClient(NetworkHost ?? Server, Port);
			tcp.ReceiveTimeout = 30000;
			net = tcp.GetStream();
			Encrypted = false;
			if (SSL)
				StartTls();
		}

		/// <summary>Puts TLS on the socket. The server's certificate must be valid, unless the server is on this machine.</summary>
		protected void StartTls()
		{
			bool local = IPAddress.IsLoopback(((IPEndPoint)tcp.Client.RemoteEndPoint).Address);
			SslStream ssl = new SslStream(net, false, (s, cert, chain, errors) => errors == SslPolicyErrors.None || local);
			ssl.AuthenticateAsClient(Server);
			net = ssl;
			Encrypted = true;
		}

		/// <summary>Sends a stream header and reads the server's; returns its stream:features.</summary>
		protected XElement OpenStream()
		{
			Write("<?xml version='1.0'?><stream:stream xmlns='jabber:client' xmlns:stream='http://etherx.jabber.org/streams' to='"
				+ SecurityElement.Escape(Server) + "' version='1.0'>");
			reader = XmlReader.Create(net, new XmlReaderSettings { CloseInput = false });
			reader.MoveToContent();
			return ReadElement();
		}

		/// <summary>Reads the next top-level element of the stream; null when the stream ends.</summary>
		protected XElement ReadElement()
		{
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element && reader.Depth == 1)
					using (XmlReader sub = reader.ReadSubtree())
						return XElement.Load(sub);
				if (reader.NodeType == XmlNodeType.EndElement && reader.Depth == 0)
					break;
			}
			return null;
		}

		protected void Write(string xml)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(xml);
			lock (writeLock)
			{
				net.Write(bytes, 0, bytes.Length);
				net.Flush();
			}
		}

		/// <summary>Login done: reads now wait without a time limit.</summary>
		protected void NoReadTimeout()
		{
			tcp.ReceiveTimeout = 0;
		}

		protected void CloseSocket()
		{
			if (tcp == null)
				return;
			try { Write("</stream:stream>"); } catch (Exception) { }
			tcp.Close();
			tcp = null;
		}
	}
}
