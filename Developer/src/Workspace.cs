using System;
using System.Drawing;
using System.Windows.Forms;

using Fireball.CodeEditor.SyntaxFiles;

namespace Welvenor
{
	/// <summary>
	/// Tools → Workspace: a scratch editor for script statements. "Do it" evaluates the
	/// selected text, or all of the text when nothing is selected, and shows the result or the
	/// error message below the editor.
	/// </summary>
	public class Workspace : Form
	{
		private EditCtl workText;
		private Panel resultPanel;
		private TextBox resultText;
		private Button doItButton;

		public Workspace()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.workText = new EditCtl();
			this.resultPanel = new Panel();
			this.resultText = new TextBox();
			this.doItButton = new Button();
			this.resultPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// workText
			// 
			this.workText.Dock = DockStyle.Fill;
			this.workText.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.workText.Name = "workText";
			this.workText.SyntaxLanguage = SyntaxLanguage.Vsc;
			this.workText.TabIndex = 0;
			// 
			// resultPanel
			// 
			this.resultPanel.Controls.Add(this.resultText);
			this.resultPanel.Controls.Add(this.doItButton);
			this.resultPanel.Dock = DockStyle.Bottom;
			this.resultPanel.Name = "resultPanel";
			this.resultPanel.Size = new Size(492, 31);
			this.resultPanel.TabIndex = 1;
			// 
			// resultText
			// 
			this.resultText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.resultText.Location = new Point(3, 5);
			this.resultText.Name = "resultText";
			this.resultText.ReadOnly = true;
			this.resultText.Size = new Size(405, 20);
			this.resultText.TabIndex = 1;
			// 
			// doItButton
			// 
			this.doItButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.doItButton.Location = new Point(414, 3);
			this.doItButton.Name = "doItButton";
			this.doItButton.Size = new Size(75, 23);
			this.doItButton.TabIndex = 0;
			this.doItButton.Text = "Do it";
			this.doItButton.Click += new EventHandler(this.DoIt);
			// 
			// Workspace
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(492, 300);
			this.Controls.Add(this.workText);
			this.Controls.Add(this.resultPanel);
			this.Name = "Workspace";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Workspace";
			this.resultPanel.ResumeLayout(false);
			this.resultPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Evaluates the selection, or the whole text, and shows the answer's print string or the
		/// interpreter's error message.
		/// </summary>
		private void DoIt(object sender, EventArgs e)
		{
			string text = workText.SelectionLength > 0 ? workText.SelectedText : workText.Text;
			if (text.Trim().Length == 0)
				return;

			object retval = null;
			string errorMsg = null;
			try
			{
				if (Vm.Eval(text, ref retval, ref errorMsg))
					resultText.Text = VObject.SourceString(retval);
				else
					resultText.Text = "Error: " + errorMsg;
			}
			catch (Exception ex)
			{
				resultText.Text = "Error: " + ex.Message;
			}
		}
	}
}
