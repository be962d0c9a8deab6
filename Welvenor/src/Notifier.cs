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
	public class Notifier
	{
		private string title;
		private string message;
		private bool ok = false;

		public Notifier(string title, string message)
		{
			this.title = title;
			this.message = message;
		}

		private void OkClick(object sender, EventArgs e)
		{
			ok = true;
		}

		public DialogResult ShowDialog()
		{
			if (!Vm.IsVisualMode())
			{
				Console.Error.WriteLine(title + ": " + message);
				ok = true;
				return DialogResult.OK;
			}
			// The window is made only here, so that without a user interface nothing of Windows
			// Forms is touched.
			Form form = new Form();
			form.Text = title;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			form.ShowInTaskbar = false;
			form.ClientSize = new Size(360, 150);

			Label messageLabel = new Label();
			messageLabel.Text = message;
			messageLabel.Location = new Point(12, 12);
			messageLabel.Size = new Size(336, 90);

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(192, 112);
			okButton.Size = new Size(75, 25);
			okButton.Click += new EventHandler(OkClick);

			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(273, 112);
			cancelButton.Size = new Size(75, 25);

			form.Controls.Add(messageLabel);
			form.Controls.Add(okButton);
			form.Controls.Add(cancelButton);
			form.AcceptButton = okButton;
			form.CancelButton = cancelButton;
			return form.ShowDialog();
		}

		public bool Ok()
		{
			return ok;
		}
	}
}
