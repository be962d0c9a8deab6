using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// Help → About: shows the interpreter's name and build.
	/// </summary>
	public class AboutBox : Form
	{
		private Label nameLabel;
		private Button okButton;

		public AboutBox()
		{
			InitializeComponent();
			nameLabel.Text = Vm.VmName();
		}

		private void InitializeComponent()
		{
			this.nameLabel = new Label();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.nameLabel.Location = new Point(12, 20);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new Size(268, 23);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(108, 60);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.OnOk);
			// 
			// AboutBox
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.ClientSize = new Size(292, 95);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "About Welvenor Developer";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Developer shows this window modeless, where a DialogResult does not close it.
		/// </summary>
		private void OnOk(object sender, EventArgs e)
		{
			Close();
		}
	}
}
