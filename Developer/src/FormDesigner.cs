using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Welvenor;

namespace Designer
{
	/// <summary>
	/// Gui → Form designer: lays out a form for scripts. Pick a control in the toolbox and click
	/// on the form to place it; drag a control to move it, or drag its bottom-right corner (the
	/// form's too) to size it; the boxes on the right edit the selected control's name and text
	/// (with nothing selected, the form's). The form is saved as the file FormDescription reads,
	/// by default in the working folder, so a script loads "Login.xml" with Vm.LoadForm and finds
	/// its controls by name with Vm.FindControl.
	/// </summary>
	public class FormDesigner : Form
	{
		/// <summary>
		/// Width of the corner square that sizes a control instead of moving it.
		/// </summary>
		private const int grip = 6;
		private const string fileFilter = "Form files (*.xml)|*.xml|All files (*.*)|*.*";

		private MenuStrip menu;
		private ToolStripMenuItem fileMI;
		private ToolStripMenuItem newMI;
		private ToolStripMenuItem openMI;
		private ToolStripMenuItem saveMI;
		private ToolStripMenuItem saveAsMI;
		private ListBox toolbox;
		private Panel surfaceHost;
		private Panel surface;
		private Panel propertyPanel;
		private Label nameLabel;
		private TextBox nameText;
		private Label textLabel;
		private TextBox textText;
		private Button deleteButton;
		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;

		/// <summary>
		/// The selected control, or the surface itself when the form is selected.
		/// </summary>
		private Control selected;
		private Control dragged;
		private bool resizing;
		private Point dragStart;
		private Rectangle dragBounds;
		/// <summary>
		/// Set while the property boxes are filled from the selection, so that filling them does
		/// not write back.
		/// </summary>
		private bool showing;
		private string filePath;

		public FormDesigner()
		{
			InitializeComponent();
			NewForm(this, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.menu = new MenuStrip();
			this.fileMI = new ToolStripMenuItem();
			this.newMI = new ToolStripMenuItem();
			this.openMI = new ToolStripMenuItem();
			this.saveMI = new ToolStripMenuItem();
			this.saveAsMI = new ToolStripMenuItem();
			this.toolbox = new ListBox();
			this.surfaceHost = new Panel();
			this.surface = new Panel();
			this.propertyPanel = new Panel();
			this.nameLabel = new Label();
			this.nameText = new TextBox();
			this.textLabel = new Label();
			this.textText = new TextBox();
			this.deleteButton = new Button();
			this.openFileDialog = new OpenFileDialog();
			this.saveFileDialog = new SaveFileDialog();
			this.menu.SuspendLayout();
			this.surfaceHost.SuspendLayout();
			this.propertyPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// menu
			// 
			this.menu.Items.AddRange(new ToolStripItem[] {
									this.fileMI});
			this.menu.Name = "menu";
			// 
			// fileMI
			// 
			this.fileMI.DropDownItems.AddRange(new ToolStripItem[] {
									this.newMI,
									this.openMI,
									this.saveMI,
									this.saveAsMI});
			this.fileMI.Name = "fileMI";
			this.fileMI.Text = "File";
			// 
			// newMI
			// 
			this.newMI.Name = "newMI";
			this.newMI.Text = "New";
			this.newMI.Click += new EventHandler(this.NewForm);
			// 
			// openMI
			// 
			this.openMI.Name = "openMI";
			this.openMI.Text = "Open...";
			this.openMI.Click += new EventHandler(this.OpenForm);
			// 
			// saveMI
			// 
			this.saveMI.Name = "saveMI";
			this.saveMI.Text = "Save";
			this.saveMI.Click += new EventHandler(this.SaveForm);
			// 
			// saveAsMI
			// 
			this.saveAsMI.Name = "saveAsMI";
			this.saveAsMI.Text = "Save as...";
			this.saveAsMI.Click += new EventHandler(this.SaveFormAs);
			// 
			// toolbox
			// 
			this.toolbox.Dock = DockStyle.Left;
			this.toolbox.IntegralHeight = false;
			this.toolbox.Items.AddRange(new object[] {
									"Label",
									"Button",
									"TextBox",
									"CheckBox",
									"ListBox"});
			this.toolbox.Name = "toolbox";
			this.toolbox.Size = new Size(90, 350);
			this.toolbox.TabIndex = 0;
			// 
			// surfaceHost
			// 
			this.surfaceHost.AutoScroll = true;
			this.surfaceHost.BackColor = SystemColors.AppWorkspace;
			this.surfaceHost.Controls.Add(this.surface);
			this.surfaceHost.Dock = DockStyle.Fill;
			this.surfaceHost.Name = "surfaceHost";
			this.surfaceHost.TabIndex = 1;
			// 
			// surface
			// 
			this.surface.BackColor = SystemColors.Control;
			this.surface.Location = new Point(8, 8);
			this.surface.Name = "surface";
			this.surface.TabIndex = 0;
			this.surface.MouseDown += new MouseEventHandler(this.OnSurfaceMouseDown);
			this.surface.MouseMove += new MouseEventHandler(this.OnDesignMouseMove);
			this.surface.MouseUp += new MouseEventHandler(this.OnDesignMouseUp);
			this.surface.Paint += new PaintEventHandler(this.OnSurfacePaint);
			// 
			// propertyPanel
			// 
			this.propertyPanel.Controls.Add(this.nameLabel);
			this.propertyPanel.Controls.Add(this.nameText);
			this.propertyPanel.Controls.Add(this.textLabel);
			this.propertyPanel.Controls.Add(this.textText);
			this.propertyPanel.Controls.Add(this.deleteButton);
			this.propertyPanel.Dock = DockStyle.Right;
			this.propertyPanel.Name = "propertyPanel";
			this.propertyPanel.Size = new Size(150, 350);
			this.propertyPanel.TabIndex = 2;
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new Point(6, 8);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Text = "Name";
			// 
			// nameText
			// 
			this.nameText.Location = new Point(6, 24);
			this.nameText.Name = "nameText";
			this.nameText.Size = new Size(138, 20);
			this.nameText.TabIndex = 0;
			this.nameText.TextChanged += new EventHandler(this.NameEdited);
			// 
			// textLabel
			// 
			this.textLabel.AutoSize = true;
			this.textLabel.Location = new Point(6, 52);
			this.textLabel.Name = "textLabel";
			this.textLabel.Text = "Text";
			// 
			// textText
			// 
			this.textText.Location = new Point(6, 68);
			this.textText.Name = "textText";
			this.textText.Size = new Size(138, 20);
			this.textText.TabIndex = 1;
			this.textText.TextChanged += new EventHandler(this.TextEdited);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new Point(6, 98);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new Size(75, 23);
			this.deleteButton.TabIndex = 2;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new EventHandler(this.DeleteSelected);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = fileFilter;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "xml";
			this.saveFileDialog.Filter = fileFilter;
			// 
			// FormDesigner
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(640, 374);
			this.Controls.Add(this.surfaceHost);
			this.Controls.Add(this.propertyPanel);
			this.Controls.Add(this.toolbox);
			this.Controls.Add(this.menu);
			this.MainMenuStrip = this.menu;
			this.Name = "FormDesigner";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Form Designer";
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.surfaceHost.ResumeLayout(false);
			this.propertyPanel.ResumeLayout(false);
			this.propertyPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Starts an empty form of 300 by 200.
		/// </summary>
		private void NewForm(object sender, EventArgs e)
		{
			ClearSurface();
			surface.ClientSize = new Size(300, 200);
			surface.Name = "Form1";
			surface.Text = "Form1";
			filePath = null;
			Text = "Form Designer";
			SelectControl(surface);
		}

		private void ClearSurface()
		{
			while (surface.Controls.Count > 0)
			{
				Control control = surface.Controls[0];
				surface.Controls.Remove(control);
				control.Dispose();
			}
		}

		/// <summary>
		/// Reads a form file the way scripts do (Vm.LoadForm) and takes over its controls.
		/// </summary>
		private void OpenForm(object sender, EventArgs e)
		{
			openFileDialog.InitialDirectory = VmEnvironment.GetWorkingPath("");
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			Form form;
			try
			{
				form = Vm.LoadForm(openFileDialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Form not loaded");
				return;
			}
			ClearSurface();
			surface.ClientSize = form.ClientSize;
			surface.Name = form.Name;
			surface.Text = form.Text;
			Control[] controls = new Control[form.Controls.Count];
			form.Controls.CopyTo(controls, 0);
			foreach (Control control in controls)
			{
				form.Controls.Remove(control);
				AddDesigned(control);
			}
			form.Dispose();
			SetFile(openFileDialog.FileName);
			SelectControl(surface);
		}

		private void SaveForm(object sender, EventArgs e)
		{
			if (filePath == null)
			{
				SaveFormAs(sender, e);
				return;
			}
			WriteForm(filePath);
		}

		private void SaveFormAs(object sender, EventArgs e)
		{
			if (filePath != null)
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(filePath);
				saveFileDialog.FileName = Path.GetFileName(filePath);
			}
			else
			{
				saveFileDialog.InitialDirectory = VmEnvironment.GetWorkingPath("");
				saveFileDialog.FileName = surface.Name + ".xml";
			}
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			if (saveFileDialog.FileName.Length == 0)
				return;
			WriteForm(saveFileDialog.FileName);
			SetFile(saveFileDialog.FileName);
		}

		private void SetFile(string path)
		{
			filePath = path;
			Text = "Form Designer - " + Path.GetFileName(path);
		}

		/// <summary>
		/// Writes the form in FormDescription's format: a Form element with name, text, width and
		/// height (the client area), holding one Control element per control with its type, name,
		/// text, x, y, width and height. Types of System.Windows.Forms are written without their
		/// namespace.
		/// </summary>
		private void WriteForm(string path)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(path, settings))
			{
				writer.WriteStartElement("Form");
				writer.WriteAttributeString("name", surface.Name);
				writer.WriteAttributeString("text", surface.Text);
				WriteNumber(writer, "width", surface.ClientSize.Width);
				WriteNumber(writer, "height", surface.ClientSize.Height);
				// Controls are kept front to back, and a reader adding them in file order stacks
				// them the same way.
				foreach (Control control in surface.Controls)
				{
					Type type = control.GetType();
					writer.WriteStartElement("Control");
					writer.WriteAttributeString("type", type.Namespace == "System.Windows.Forms" ? type.Name : type.FullName);
					writer.WriteAttributeString("name", control.Name);
					writer.WriteAttributeString("text", control.Text);
					WriteNumber(writer, "x", control.Left);
					WriteNumber(writer, "y", control.Top);
					WriteNumber(writer, "width", control.Width);
					WriteNumber(writer, "height", control.Height);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}

		private static void WriteNumber(XmlWriter writer, string name, int value)
		{
			writer.WriteAttributeString(name, value.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// With a tool picked, a click on the form places a new control there; otherwise it
		/// selects the form, and a press on its bottom-right corner starts sizing it.
		/// </summary>
		private void OnSurfaceMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			if (toolbox.SelectedItem != null)
			{
				Control control = NewControl(toolbox.SelectedItem.ToString());
				control.Location = e.Location;
				AddDesigned(control);
				control.BringToFront();
				toolbox.ClearSelected();
				SelectControl(control);
				return;
			}
			SelectControl(surface);
			if (InGrip(surface, e.Location))
				StartDrag(surface, true);
		}

		private void OnControlMouseDown(object sender, MouseEventArgs e)
		{
			Control control = (Control)sender;
			SelectControl(control);
			if (e.Button == MouseButtons.Left)
				StartDrag(control, InGrip(control, e.Location));
		}

		private static bool InGrip(Control control, Point p)
		{
			return p.X >= control.ClientSize.Width - grip && p.Y >= control.ClientSize.Height - grip;
		}

		private void StartDrag(Control control, bool resize)
		{
			dragged = control;
			resizing = resize;
			dragStart = Control.MousePosition;
			dragBounds = control.Bounds;
		}

		private void OnDesignMouseMove(object sender, MouseEventArgs e)
		{
			if (dragged == null)
				return;
			Point now = Control.MousePosition;
			int dx = now.X - dragStart.X;
			int dy = now.Y - dragStart.Y;
			if (resizing)
			{
				dragged.Size = new Size(Math.Max(grip * 2, dragBounds.Width + dx), Math.Max(grip * 2, dragBounds.Height + dy));
			}
			else
			{
				// A control stays within the form's top-left corner.
				dragged.Location = new Point(Math.Max(0, dragBounds.X + dx), Math.Max(0, dragBounds.Y + dy));
			}
			surface.Invalidate();
		}

		private void OnDesignMouseUp(object sender, MouseEventArgs e)
		{
			dragged = null;
		}

		/// <summary>
		/// A control of the given System.Windows.Forms type, named after its type with the first
		/// number not in use, e.g. "button1".
		/// </summary>
		private Control NewControl(string typeName)
		{
			Type type = typeof(Control).Assembly.GetType("System.Windows.Forms." + typeName);
			Control control = (Control)Activator.CreateInstance(type);
			string stem = typeName.Substring(0, 1).ToLowerInvariant() + typeName.Substring(1);
			int n = 1;
			while (surface.Controls.ContainsKey(stem + n))
				n++;
			control.Name = stem + n;
			if (!(control is TextBox) && !(control is ListBox))
				control.Text = control.Name;
			return control;
		}

		/// <summary>
		/// Puts a control on the form and lets the mouse select, move and size it.
		/// </summary>
		private void AddDesigned(Control control)
		{
			control.TabStop = false;
			control.MouseDown += new MouseEventHandler(this.OnControlMouseDown);
			control.MouseMove += new MouseEventHandler(this.OnDesignMouseMove);
			control.MouseUp += new MouseEventHandler(this.OnDesignMouseUp);
			surface.Controls.Add(control);
		}

		private void SelectControl(Control control)
		{
			selected = control;
			showing = true;
			nameText.Text = control.Name;
			textText.Text = control.Text;
			showing = false;
			deleteButton.Enabled = control != surface;
			surface.Invalidate();
		}

		private void NameEdited(object sender, EventArgs e)
		{
			if (showing || selected == null)
				return;
			selected.Name = nameText.Text;
		}

		private void TextEdited(object sender, EventArgs e)
		{
			if (showing || selected == null)
				return;
			selected.Text = textText.Text;
		}

		private void DeleteSelected(object sender, EventArgs e)
		{
			if (selected == null || selected == surface)
				return;
			Control control = selected;
			surface.Controls.Remove(control);
			control.Dispose();
			SelectControl(surface);
		}

		/// <summary>
		/// Frames the selected control.
		/// </summary>
		private void OnSurfacePaint(object sender, PaintEventArgs e)
		{
			if (selected == null || selected == surface)
				return;
			Rectangle frame = selected.Bounds;
			frame.Inflate(2, 2);
			e.Graphics.DrawRectangle(Pens.Blue, frame);
		}
	}
}
