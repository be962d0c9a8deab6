using System;

namespace Welvenor
{
	
	using jabber;
 	using System.ComponentModel;
	using jabber.client;
	using jabber.connection;
	using jabber.protocol.client;
	using Org.Mentalis.Security.Certificates;
	using System.Threading;
	/// <summary>
	/// The component passes itself to the client as its invoke control. The ISynchronizeInvoke
	/// members below never marshal a call.
	/// </summary>
	[Serializable()]
	public class Vs2Vs : Component, ISynchronizeInvoke
	{
		
		public Vs2Vs()
		{			
			client = new JabberClient();
			client.OnMessage += new jabber.client.MessageHandler(this.OnMessage);
			((SocketElementStream)client).AutoReconnect = (System.Single)30;
			((SocketElementStream)client).AutoStartTLS = true;
			((SocketElementStream)client).InvokeControl = (System.ComponentModel.ISynchronizeInvoke)this;
			((SocketElementStream)client).LocalCertificate = (Org.Mentalis.Security.Certificates.Certificate)null;
			((SocketElementStream)client).NetworkHost = Environment.GetEnvironmentVariable("VS2VS_NETWORKHOST") ?? "talk.google.com";
			client.Password = (System.String)null;
			((SocketElementStream)client).PlaintextAuth = true;
			((SocketElementStream)client).Port = 5223;
			((SocketElementStream)client).Server = Environment.GetEnvironmentVariable("VS2VS_SERVER") ?? "gmail.com";
			((SocketElementStream)client).SSL = true;
			client.User = (System.String)null;				
		}

		public IAsyncResult
		BeginInvoke(Delegate del,
			    object[] args)
		{
			return null;
		}

		/// <summary>
		/// The polling thread is a background thread, so it does not keep the process alive. Close
		/// aborts it through pollThread.
		/// </summary>
		void 
		CheckMessages()
		{
			
			Thread x = new Thread(new ThreadStart(this.RaiseMessageReceived));
			x.IsBackground = true;
			x.Start();
			pollThread = x;

		}

		public void
		Close()
		{
			if (pollThread!=null)
			{
				pollThread.Abort();
				pollThread = null;
			}
			client. Close ();
		}
		
		public void
		Connect()
		{
			// Polling starts before the connection is made, so a message that arrives right after
			// connecting is still forwarded.
			CheckMessages();
			client. Connect ();
		}

		public 
		object
		EndInvoke(IAsyncResult result)
		{
			return null;
		}

		public 
		object
		Invoke(Delegate del,
		       object[] args)
		{
			return null;
		}

		public 
		bool
		InvokeRequired
		{
			get
			{
				
				// Always false, so a caller that checks this calls the handler directly on its own
				// thread.
				return false;
			}
		}

		private void
		OnMessage(Object sender,
			Message msg)
		{
			// Only the latest message is held. A second message that arrives before the poll loop
			// clears this one replaces it.
			lastSender = sender;
			pendingMessage = msg;
		}
		
		public
		string
		Passwd
		{
			get
			{	
				return client.Password;
			}
			
			set
			{	
				client.Password = value;
			}
		}
			
		public delegate void MessageHandler(Object sender,string msg);
		public event MessageHandler Vs2VsEvent;

		void 
		RaiseMessageReceived()
		{

			// Checks every 50 ms until the thread is aborted. Vs2VsEvent is raised on this thread,
			// not on the caller's.
			while (true)
			{
				if (pendingMessage!=null)
				{
					lock(this)
					{
						MessageHandler handler = Vs2VsEvent;
						if (handler!=null)
							handler(this,pendingMessage.Body);
						pendingMessage = null;
					}
				}	
				Thread.Sleep(50);
			}

		}

		public void
		SendTo(string receiver,
			string message)
		{
			// Any exception from sending is discarded.
			try
			{
				client.Message (receiver, message);

			}
			catch(Exception)
			{	
			}
		}
		
		public string
		User
		{
			get
			{	
				
				return client.User;
			}
			
			set
			{	
				client.User  = value;
			}
		}

		public 
		override 
		string
		ToString()
		{
			return client.ToString ();
		}
		
		private object lastSender;
		private jabber.protocol.client.Message pendingMessage;
		private System.Threading.Thread pollThread;
		private jabber.client.JabberClient client;
		
	}
	
}
