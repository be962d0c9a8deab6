// Stand-in for jabber-net's XMPP client (no registry serves jabber-net), written from its callers (vs2vs.cs,
// Vm.JabberClient(), ExeBuilder.cs) with only the members they use: JabberClient logs in (SASL PLAIN, resource bind,
// session, presence), sends <message> stanzas and raises OnMessage for received ones. Connect() is synchronous
// and throws when the connection or the login fails.
using System;
using System.Linq;
using System.Security;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using jabber.connection;

namespace jabber.protocol.client
{
	/// <summary>A received &lt;message/&gt; stanza.</summary>
	public class Message
	{
		internal Message(XElement stanza)
		{
			XElement body = stanza.Element(XName.Get("body", "jabber:client"));
			Body = body == null ? null : body.Value;
		}

		public string Body { get; }
	}
}

namespace jabber.protocol.iq
{
	// Imported by Vm.cs; nothing in it is used.
}

namespace jabber.client
{
	public delegate void MessageHandler(object sender, jabber.protocol.client.Message msg);

	public class JabberClient : SocketElementStream
	{
		const string Sasl = "urn:ietf:params:xml:ns:xmpp-sasl", Tls = "urn:ietf:params:xml:ns:xmpp-tls";
		const string Bind = "urn:ietf:params:xml:ns:xmpp-bind", Session = "urn:ietf:params:xml:ns:xmpp-session";
		const string Streams = "http://etherx.jabber.org/streams", Client = "jabber:client";

		public string User { get; set; }
		public string Password { get; set; }
		public event MessageHandler OnMessage;

		volatile bool closing;
		string jid; // the full JID the server bound (it picks the resource); null when not connected

		public void Connect()
		{
			closing = false;
			OpenSocket();
			try
			{
				Login();
			}
			catch (Exception)
			{
				CloseSocket();
				throw;
			}
			Thread t = new Thread(ReadLoop);
			t.IsBackground = true;
			t.Start();
			Write("<presence/>");
		}

		void Login()
		{
			XElement features = OpenStream();
			XElement starttls = Feature(features, Tls, "starttls");
			if (!Encrypted && starttls != null && (AutoStartTLS || starttls.Element(XName.Get("required", Tls)) != null))
			{
				Write("<starttls xmlns='" + Tls + "'/>");
				Expect("proceed", ReadElement());
				StartTls();
				features = OpenStream();
			}
			XElement mechanisms = Feature(features, Sasl, "mechanisms");
			if (mechanisms == null || !mechanisms.Elements().Any(m => m.Value == "PLAIN"))
				throw new AuthenticationException("the server does not offer SASL PLAIN");
			if (!Encrypted && !PlaintextAuth)
				throw new AuthenticationException("SASL PLAIN on a stream without TLS needs PlaintextAuth");
			string plain = Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + User + "\0" + Password));
			Write("<auth xmlns='" + Sasl + "' mechanism='PLAIN'>" + plain + "</auth>");
			XElement answer = ReadElement();
			if (answer == null || answer.Name != XName.Get("success", Sasl))
				throw new AuthenticationException("login of " + User + "@" + Server + " failed: "
					+ (answer == null ? "stream closed" : string.Join(" ", answer.Elements().Select(e => e.Name.LocalName))));
			features = OpenStream();
			Write("<iq type='set' id='bind'><bind xmlns='" + Bind + "'/></iq>");
			jid = (string)Expect("result", ReadElement()).Descendants(XName.Get("jid", Bind)).First();
			if (Feature(features, Session, "session") != null)
			{
				Write("<iq type='set' id='session'><session xmlns='" + Session + "'/></iq>");
				Expect("result", ReadElement());
			}
			NoReadTimeout();
		}

		static XElement Feature(XElement features, string ns, string name)
		{
			return features == null ? null : features.Element(XName.Get(name, ns));
		}

		/// <summary>Checks that an answer is &lt;proceed/&gt;, or an iq of type result.</summary>
		static XElement Expect(string what, XElement answer)
		{
			if (answer == null || (answer.Name.LocalName != what && (string)answer.Attribute("type") != what))
				throw new InvalidOperationException("XMPP: expected " + what + ", got " + (answer == null ? "end of stream" : answer.ToString()));
			return answer;
		}

		void ReadLoop()
		{
			try
			{
				XElement stanza;
				while ((stanza = ReadElement()) != null)
				{
					if (stanza.Name == XName.Get("message", Client) && stanza.Element(XName.Get("body", Client)) != null)
						Raise(new jabber.protocol.client.Message(stanza));
					else if (stanza.Name == XName.Get("error", Streams))
						break;
				}
			}
			catch (Exception)
			{
			}
			jid = null;
			if (!closing)
				CloseSocket();
			while (!closing && AutoReconnect > 0)
			{
				Thread.Sleep((int)(AutoReconnect * 1000));
				try
				{
					if (!closing)
						Connect();
					return;
				}
				catch (Exception)
				{
				}
			}
		}

		void Raise(jabber.protocol.client.Message msg)
		{
			MessageHandler h = OnMessage;
			if (h == null)
				return;
			if (InvokeControl != null && InvokeControl.InvokeRequired)
				InvokeControl.BeginInvoke(h, new object[] { this, msg });
			else
				h(this, msg);
		}

		/// <summary>Sends a chat message with the given body to a JID.</summary>
		public void Message(string to, string body)
		{
			Write("<message to='" + SecurityElement.Escape(to) + "' type='chat'><body>" + SecurityElement.Escape(body) + "</body></message>");
		}

		public void Close()
		{
			closing = true;
			jid = null;
			CloseSocket();
		}

		public override string ToString()
		{
			return jid ?? User + "@" + Server;
		}
	}
}
