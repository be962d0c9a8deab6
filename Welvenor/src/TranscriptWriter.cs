/*
 * Sends text written through the TextWriter API into a WinForms TextBox, posting the append to the
 * box's UI thread when called from another thread. Serialization stores nothing, so a deserialized
 * instance has no box and drops every write.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Welvenor
{
	[Serializable]
	public class TranscriptWriter : TextWriter, System.Runtime.Serialization.ISerializable
	{
		private TextBox screen;
		private delegate void LocalDelegate();

		public TranscriptWriter(TextBox transcript)
			: base()
		{
			screen = transcript;
		}

		protected TranscriptWriter(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
		{
			screen = null;
		}

		public override Encoding Encoding
		{
			get { return System.Text.Encoding.Default; }
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
		{
			/*do nothing*/
		}

		public TextBox GetTextBox()
		{
			return screen;
		}

		public void Print(object obj)
		{
			if (obj == null)
				Write("null");
			else Write(obj.ToString());
		}

		public void PrintLn(object obj)
		{
			if (obj == null)
				WriteLine("null");
			else WriteLine(obj.ToString());
		}

		public override void Write(string s)
		{
			if (screen == null) return;		

			// LocalDelegate takes no arguments, so the text goes in through the closure.
			if (screen.InvokeRequired)
			{
				IAsyncResult result = screen.BeginInvoke(new LocalDelegate(delegate { WriteOnThread(s); }));
				// Waits at most one second for the UI thread; after that the caller returns while
				// the append may still run later.
				result.AsyncWaitHandle.WaitOne(1000, true);
			}
			else
				WriteOnThread(s);
		}

		private void WriteOnThread(string s)
		{
			// When the append would pass MaxLength, the older first half is dropped: 30,000
			// characters under a limit of 32,767 plus 5,000 new ones keeps the last 15,000, then
			// appends, giving 20,000.
			if (screen.Text.Length + s.Length > screen.MaxLength)
				screen.Text = screen.Text.Substring(screen.Text.Length / 2);
			screen.AppendText(s);
		}

		public override void WriteLine(string s)
		{
			// Every line passes through Write, so it gets the same thread handling and trimming.
			Write(s + Environment.NewLine);
		}
	}
}
