using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// The console tab of the main window: a read-only transcript of what the interpreter prints.
	/// Developer hands Writer to the interpreter as its output.
	/// </summary>
	public class ConsoleControl : UserControl
	{
		private TextBox transcript;
		private TranscriptWriter writer;

		public ConsoleControl()
		{
			InitializeComponent();
			writer = new TranscriptWriter(transcript);
		}

		private void InitializeComponent()
		{
			this.transcript = new TextBox();
			this.SuspendLayout();
			// 
			// transcript
			// 
			this.transcript.BackColor = SystemColors.Window;
			this.transcript.Dock = DockStyle.Fill;
			this.transcript.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.transcript.Location = new Point(0, 0);
			this.transcript.Multiline = true;
			this.transcript.Name = "transcript";
			this.transcript.ReadOnly = true;
			this.transcript.ScrollBars = ScrollBars.Both;
			this.transcript.Size = new Size(454, 201);
			this.transcript.TabIndex = 0;
			this.transcript.WordWrap = false;
			// 
			// ConsoleControl
			// 
			this.Controls.Add(this.transcript);
			this.Name = "ConsoleControl";
			this.Size = new Size(454, 201);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Writes into the console's text box; safe to use from threads other than the UI thread.
		/// </summary>
		public TranscriptWriter Writer
		{
			get { return writer; }
		}
	}
}
