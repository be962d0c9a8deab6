using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// A modal dialog that asks for one line of text. The text box starts with the given text;
	/// after ShowDialog, Ok tells whether OK was pressed and Value holds the text entered.
	/// </summary>
	public class Prompter : Form
	{
		private Label promptLabel;
		private TextBox valueText;
		private Button okButton;
		private Button cancelButton;

		public Prompter(string title, string text)
		{
			InitializeComponent();
			this.Text = title;
			promptLabel.Text = title;
			valueText.Text = text;
			valueText.SelectAll();
		}

		private void InitializeComponent()
		{
			this.promptLabel = new Label();
			this.valueText = new TextBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// promptLabel
			// 
			this.promptLabel.AutoSize = true;
			this.promptLabel.Location = new Point(12, 9);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.Size = new Size(0, 13);
			this.promptLabel.TabIndex = 0;
			// 
			// valueText
			// 
			this.valueText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.valueText.Location = new Point(12, 29);
			this.valueText.Name = "valueText";
			this.valueText.Size = new Size(268, 20);
			this.valueText.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(124, 60);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(205, 60);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// Prompter
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(292, 95);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.valueText);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Prompter";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// True when the dialog was closed with OK.
		/// </summary>
		public bool Ok()
		{
			return DialogResult == DialogResult.OK;
		}

		/// <summary>
		/// The text in the text box.
		/// </summary>
		public string Value()
		{
			return valueText.Text;
		}
	}
}
