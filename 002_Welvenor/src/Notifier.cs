using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// A small modal message window with OK and Cancel, used to report errors and to confirm an
	/// action; Ok tells whether it was closed with OK. Without a user interface (the engine not
	/// in visual mode) ShowDialog shows nothing: the message goes to the error output, and the
	/// answer counts as OK.
	/// </summary>
	public class Notifier : Form
	{
		private Label messageLabel;
		private Button okButton;
		private Button cancelButton;
		private string message;
		private bool ok = false;

		public Notifier(string title, string message)
		{
			this.message = message;
			this.Text = title;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(360, 150);

			messageLabel = new Label();
			messageLabel.Text = message;
			messageLabel.Location = new Point(12, 12);
			messageLabel.Size = new Size(336, 90);

			okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(192, 112);
			okButton.Size = new Size(75, 25);
			okButton.Click += new EventHandler(OkClick);

			cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(273, 112);
			cancelButton.Size = new Size(75, 25);

			this.Controls.Add(messageLabel);
			this.Controls.Add(okButton);
			this.Controls.Add(cancelButton);
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
		}

		private void OkClick(object sender, EventArgs e)
		{
			ok = true;
		}

		public new DialogResult ShowDialog()
		{
			if (!Vm.IsVisualMode())
			{
				Console.Error.WriteLine(Text + ": " + message);
				ok = true;
				return DialogResult.OK;
			}
			return base.ShowDialog();
		}

		public bool Ok()
		{
			return ok;
		}
	}
}
