using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Welvenor
{
	/// <summary>
	/// Reads a form file as written by the form designer: a small XML document whose root is the
	/// form and whose elements are its controls, each with its type, name, text, location and
	/// size. A control element may hold further control elements (its children). For example:
	/// <code>
	/// &lt;Form name="Login" text="Log in" width="300" height="160"&gt;
	///   &lt;Control type="Label" name="userLabel" text="User" x="10" y="12" width="60" height="20" /&gt;
	///   &lt;Control type="TextBox" name="user" text="" x="80" y="10" width="190" height="20" /&gt;
	///   &lt;Control type="Button" name="ok" text="OK" x="195" y="90" width="75" height="25" /&gt;
	/// &lt;/Form&gt;
	/// </code>
	/// A type without a namespace is taken from System.Windows.Forms; any other type is looked up
	/// by its full name. Missing attributes keep the control's defaults.
	/// </summary>
	public class FormDescription
	{
		public static Form LoadForm(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement root = doc.DocumentElement;

			Form form = new Form();
			Apply(form, root);
			if (root.HasAttribute("width") && root.HasAttribute("height"))
			{
				// Width and height of a form give its client area.
				form.ClientSize = form.Size;
			}
			AddControls(form, root);
			return form;
		}

		private static void AddControls(Control parent, XmlElement element)
		{
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child == null || child.Name != "Control")
					continue;
				Control control = CreateControl(child.GetAttribute("type"));
				Apply(control, child);
				parent.Controls.Add(control);
				AddControls(control, child);
			}
		}

		private static Control CreateControl(string typeName)
		{
			Type type = null;
			if (typeName.IndexOf('.') < 0)
				type = typeof(Control).Assembly.GetType("System.Windows.Forms." + typeName);
			if (type == null)
				type = TypeResolver.FindType(typeName);
			if (type == null || !typeof(Control).IsAssignableFrom(type))
				throw new VmException("form control type " + typeName + " not found");
			return (Control)Activator.CreateInstance(type);
		}

		private static void Apply(Control control, XmlElement element)
		{
			if (element.HasAttribute("name"))
				control.Name = element.GetAttribute("name");
			if (element.HasAttribute("text"))
				control.Text = element.GetAttribute("text");
			control.Location = new Point(Number(element, "x", control.Left), Number(element, "y", control.Top));
			control.Size = new Size(Number(element, "width", control.Width), Number(element, "height", control.Height));
		}

		private static int Number(XmlElement element, string name, int defaultValue)
		{
			if (!element.HasAttribute(name))
				return defaultValue;
			return Int32.Parse(element.GetAttribute(name), System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
