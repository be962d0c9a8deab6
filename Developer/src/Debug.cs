using System;
using System.Drawing;
using System.Windows.Forms;

using Fireball.CodeEditor.SyntaxFiles;

namespace Welvenor
{
	/// <summary>
	/// Tools → Debug: the debugger of the interpreter's processes. It joins the process the VM
	/// names (Vm.CurrentProcess, the one the scheduler is running) and shows its context stack,
	/// innermost first; for the selected context it shows the method's source with the row being
	/// run selected, the receiver and the temporaries. Step runs the process to the next message
	/// send of its innermost context, Suspend stops it, Resume hands it back to the scheduler and
	/// Halt ends it. Join looks for the VM's process again, unless the joined one is suspended.
	/// </summary>
	public class Debug : Form
	{
		private Panel commandPanel;
		private Button joinButton;
		private Button stepButton;
		private Button suspendButton;
		private Button resumeButton;
		private Button haltButton;
		private Label processLabel;
		private SplitContainer horizontalSplit;
		private SplitContainer verticalSplit;
		private ListBox stackList;
		private ListBox valueList;
		private EditCtl sourceText;

		private Process process;
		private Context[] contexts;

		public Debug()
		{
			InitializeComponent();
			OnJoin(this, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.commandPanel = new Panel();
			this.joinButton = new Button();
			this.stepButton = new Button();
			this.suspendButton = new Button();
			this.resumeButton = new Button();
			this.haltButton = new Button();
			this.processLabel = new Label();
			this.horizontalSplit = new SplitContainer();
			this.verticalSplit = new SplitContainer();
			this.stackList = new ListBox();
			this.valueList = new ListBox();
			this.sourceText = new EditCtl();
			this.commandPanel.SuspendLayout();
			this.horizontalSplit.Panel1.SuspendLayout();
			this.horizontalSplit.Panel2.SuspendLayout();
			this.horizontalSplit.SuspendLayout();
			this.verticalSplit.Panel1.SuspendLayout();
			this.verticalSplit.Panel2.SuspendLayout();
			this.verticalSplit.SuspendLayout();
			this.SuspendLayout();
			// 
			// commandPanel
			// 
			this.commandPanel.Controls.Add(this.joinButton);
			this.commandPanel.Controls.Add(this.stepButton);
			this.commandPanel.Controls.Add(this.suspendButton);
			this.commandPanel.Controls.Add(this.resumeButton);
			this.commandPanel.Controls.Add(this.haltButton);
			this.commandPanel.Controls.Add(this.processLabel);
			this.commandPanel.Dock = DockStyle.Top;
			this.commandPanel.Name = "commandPanel";
			this.commandPanel.Size = new Size(592, 31);
			this.commandPanel.TabIndex = 0;
			// 
			// joinButton
			// 
			this.joinButton.Location = new Point(3, 4);
			this.joinButton.Name = "joinButton";
			this.joinButton.Size = new Size(65, 23);
			this.joinButton.TabIndex = 0;
			this.joinButton.Text = "Join";
			this.joinButton.Click += new EventHandler(this.OnJoin);
			// 
			// stepButton
			// 
			this.stepButton.Location = new Point(74, 4);
			this.stepButton.Name = "stepButton";
			this.stepButton.Size = new Size(65, 23);
			this.stepButton.TabIndex = 1;
			this.stepButton.Text = "Step";
			this.stepButton.Click += new EventHandler(this.OnStep);
			// 
			// suspendButton
			// 
			this.suspendButton.Location = new Point(145, 4);
			this.suspendButton.Name = "suspendButton";
			this.suspendButton.Size = new Size(65, 23);
			this.suspendButton.TabIndex = 2;
			this.suspendButton.Text = "Suspend";
			this.suspendButton.Click += new EventHandler(this.OnSuspend);
			// 
			// resumeButton
			// 
			this.resumeButton.Location = new Point(216, 4);
			this.resumeButton.Name = "resumeButton";
			this.resumeButton.Size = new Size(65, 23);
			this.resumeButton.TabIndex = 3;
			this.resumeButton.Text = "Resume";
			this.resumeButton.Click += new EventHandler(this.OnResume);
			// 
			// haltButton
			// 
			this.haltButton.Location = new Point(287, 4);
			this.haltButton.Name = "haltButton";
			this.haltButton.Size = new Size(65, 23);
			this.haltButton.TabIndex = 4;
			this.haltButton.Text = "Halt";
			this.haltButton.Click += new EventHandler(this.OnHalt);
			// 
			// processLabel
			// 
			this.processLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.processLabel.Location = new Point(358, 4);
			this.processLabel.Name = "processLabel";
			this.processLabel.Size = new Size(231, 23);
			this.processLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// horizontalSplit
			// 
			this.horizontalSplit.Dock = DockStyle.Fill;
			this.horizontalSplit.Name = "horizontalSplit";
			this.horizontalSplit.Orientation = Orientation.Horizontal;
			this.horizontalSplit.Panel1.Controls.Add(this.verticalSplit);
			this.horizontalSplit.Panel2.Controls.Add(this.sourceText);
			this.horizontalSplit.Size = new Size(592, 369);
			this.horizontalSplit.SplitterDistance = 150;
			this.horizontalSplit.TabIndex = 1;
			// 
			// verticalSplit
			// 
			this.verticalSplit.Dock = DockStyle.Fill;
			this.verticalSplit.Name = "verticalSplit";
			this.verticalSplit.Panel1.Controls.Add(this.stackList);
			this.verticalSplit.Panel2.Controls.Add(this.valueList);
			this.verticalSplit.Size = new Size(592, 150);
			this.verticalSplit.SplitterDistance = 320;
			this.verticalSplit.TabIndex = 0;
			// 
			// stackList
			// 
			this.stackList.Dock = DockStyle.Fill;
			this.stackList.IntegralHeight = false;
			this.stackList.Name = "stackList";
			this.stackList.TabIndex = 0;
			this.stackList.SelectedIndexChanged += new EventHandler(this.OnContextSelected);
			// 
			// valueList
			// 
			this.valueList.Dock = DockStyle.Fill;
			this.valueList.IntegralHeight = false;
			this.valueList.Name = "valueList";
			this.valueList.TabIndex = 0;
			// 
			// sourceText
			// 
			this.sourceText.Dock = DockStyle.Fill;
			this.sourceText.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.sourceText.HideSelection = false;
			this.sourceText.Name = "sourceText";
			this.sourceText.ReadOnly = true;
			this.sourceText.ShowLineNumbers = true;
			this.sourceText.SyntaxLanguage = SyntaxLanguage.Vsc;
			this.sourceText.TabIndex = 0;
			// 
			// Debug
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(592, 400);
			this.Controls.Add(this.horizontalSplit);
			this.Controls.Add(this.commandPanel);
			this.Name = "Debug";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Debug";
			this.commandPanel.ResumeLayout(false);
			this.horizontalSplit.Panel1.ResumeLayout(false);
			this.horizontalSplit.Panel2.ResumeLayout(false);
			this.horizontalSplit.ResumeLayout(false);
			this.verticalSplit.Panel1.ResumeLayout(false);
			this.verticalSplit.Panel2.ResumeLayout(false);
			this.verticalSplit.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void OnJoin(object sender, EventArgs e)
		{
			// A suspended process is out of the scheduler, so it is kept rather than looked for.
			if (process == null || !process.IsSuspended())
				process = Vm.CurrentProcess();
			ShowProcess();
		}

		/// <summary>
		/// Runs the process to the next message send of its innermost context. A process the
		/// scheduler is running is suspended first, so that only the debugger runs it.
		/// </summary>
		private void OnStep(object sender, EventArgs e)
		{
			if (process == null)
				return;
			if (!process.IsSuspended())
				Vm.SuspendProcess(process);
			Vm.Step(process);
			ShowProcess();
		}

		private void OnSuspend(object sender, EventArgs e)
		{
			if (process == null || process.IsSuspended())
				return;
			Vm.SuspendProcess(process);
			ShowProcess();
		}

		private void OnResume(object sender, EventArgs e)
		{
			if (process == null || !process.IsSuspended())
				return;
			Vm.ResumeProcess(process);
			ShowProcess();
		}

		/// <summary>
		/// The scheduler's current process is halted by the VM. Any other process is suspended,
		/// which takes it out of the scheduler's queue, so letting go of it ends it.
		/// </summary>
		private void OnHalt(object sender, EventArgs e)
		{
			if (process == null)
				return;
			if (process == Vm.CurrentProcess())
				Vm.HaltCurrentProcess();
			else if (!process.IsSuspended())
				Vm.SuspendProcess(process);
			process = null;
			ShowProcess();
		}

		/// <summary>
		/// Lists the process's contexts, innermost first, and selects the innermost one.
		/// </summary>
		private void ShowProcess()
		{
			stackList.Items.Clear();
			valueList.Items.Clear();
			sourceText.Text = "";
			if (process == null)
			{
				contexts = new Context[0];
				processLabel.Text = "No process";
				return;
			}
			processLabel.Text = process.ToString();
			contexts = process.SuspendedContexts();
			foreach (Context cx in contexts)
				stackList.Items.Add(ContextName(cx));
			if (contexts.Length > 0)
				stackList.SelectedIndex = 0;
		}

		/// <summary>
		/// "Class>>method(arg1)" for a method context, "[] in Class>>method(arg1)" for a block.
		/// </summary>
		private static string ContextName(Context cx)
		{
			MethodContext home = cx.HomeContext();
			if (home == null)
				return cx.ToString();
			string name = home.Receiver().GetClass().GetName() + ">>" + home.Method().GetName();
			return cx == home ? name : "[] in " + name;
		}

		private void OnContextSelected(object sender, EventArgs e)
		{
			int index = stackList.SelectedIndex;
			if (index < 0 || index >= contexts.Length)
				return;
			Context cx = contexts[index];
			MethodContext home = cx.HomeContext();
			valueList.Items.Clear();
			sourceText.Text = "";
			if (home == null)
				return;

			valueList.Items.Add("this = " + ValueString(home.Receiver()));
			// The names are the temporaries' only; the method's arguments take the slots before them.
			string[] names = home.Method().z_jo_z();
			int args = home.Method().z_afg_z();
			for (int i = 0; i < names.Length; i++)
			{
				// The innermost context of a suspended process is read through the process; its
				// arguments and then its temporaries are at the bottom of its stack.
				VObject value = index == 0 && cx == home && process.IsSuspended() ? process.CxRead(args + i) : home.TempAt((uint)(args + i));
				string name = names[i].Length > 0 ? names[i] : "t" + (i + 1);
				valueList.Items.Add(name + " = " + ValueString(value));
			}

			string source = home.Method().GetText();
			sourceText.Lines = (source == null ? "" : source).Split('\n');
			int row = CurrentRow(cx);
			if (row >= 0 && row < sourceText.Lines.Length)
			{
				sourceText.Select(sourceText.GetFirstCharIndexFromLine(row), sourceText.Lines[row].Length);
				sourceText.ScrollToCaret();
			}
		}

		/// <summary>
		/// The source row, counted from the method's first row, of the last message send the
		/// context has started: the step breakpoint at or before its pc, mapped through the
		/// method's step locations. -1 when no send has started.
		/// </summary>
		private static int CurrentRow(Context cx)
		{
			Method method = cx.HomeContext().Method();
			int[] offsets = method.z_agr_z();
			int best = -1;
			for (int i = 0; i < offsets.Length; i++)
			{
				if (offsets[i] <= cx.programCounter && (best < 0 || offsets[i] > offsets[best]))
					best = i;
			}
			if (best < 0)
				return -1;
			int[] location = method.z_axs_z(best);
			return location == null ? -1 : location[0];
		}

		private static string ValueString(VObject value)
		{
			try
			{
				return VObject.SourceString(value);
			}
			catch (Exception ex)
			{
				return "(" + ex.Message + ")";
			}
		}
	}
}
