/*
 * Shows the class hierarchy under a root VClass as a tree, with the instance methods and
 * class-side methods (from GetClass()) of the selected class in two tabbed lists and source text
 * in an editor. Selecting a tree node sets shownClass, rebuilds both name-to-function maps and
 * lists, and shows the class text; picking a list entry looks the function up by its item text and
 * shows that method's text. Context-menu actions confirm through Prompter or Notifier dialogs,
 * change the class or method, then refresh through DoClassLoad or ShowMethodList. Saving parses
 * the editor text either as whole class definitions or as members wrapped in the shown class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Welvenor
{
	public partial class ClassBrowser : Form
	{
		#region Fields

		/// <summary>
		/// Maps each instance-list item's text to its function, so a selected string can be turned
		/// back into a VFunction; refilled on every ShowMethodList.
		/// </summary>
		Dictionary<string, VFunction> instMethodNames;
		/// <summary>
		/// Same as instMethodNames, but for the Class tab, filled from the metaclass's methods.
		/// </summary>
		Dictionary<string, VFunction> classMethodNames;
		VClass rootClass;
		TreeNode rootNode;
		/// <summary>
		/// The class whose methods are listed; DoClassLoad uses it to pick which tree node to
		/// reselect after a rebuild.
		/// </summary>
		VClass shownClass;
		TreeNode selectedNode;

		#endregion

		#region Constructors

		public ClassBrowser(VClass root)
		{
			InitializeComponent();
			// Must come after InitializeComponent, since it edits the context menu of the
			// methodText control created there.
			CustomInit();
			// Starting at the root means the first load selects the root node.
			shownClass = rootClass = root;
            instMethodNames = new Dictionary<string, VFunction>();
            classMethodNames = new Dictionary<string, VFunction>();
		}

		private void CustomInit()
		{
			// Updating the context menu because that's all
			// the designer will let me do.
			methodText.ContextMenuStrip.Items.Insert(0, textSep1MI);
			// Inserting at index 0 twice in reverse order yields Save, then the separator, then
			// the editor's existing items.
			methodText.ContextMenuStrip.Items.Insert(0, saveMI);
		}

		#endregion

		/// <summary>
		/// Initialize the class tree when the form loads
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			DoClassLoad();
		}

		/// <summary>
		/// Create the class tree for display
		/// </summary>
		void DoClassLoad()
		{
			classTree.Nodes.Clear();
			// Cleared so that only a match found by AddSubclassNodes in this pass is kept.
			selectedNode = null;
			rootNode = new TreeNode(rootClass.GetName());
			rootNode.Tag = rootClass;
			classTree.Nodes.Add(rootNode);
			AddSubclassNodes(rootClass, rootNode);
			// No subclass matched shownClass (it is the root, or no longer in the tree), so the
			// root is selected.
			if (selectedNode == null) {
				selectedNode = rootNode;
			} 
			// Setting the selection raises AfterSelect, which runs OnTreeSelected to fill the text
			// and method lists.
			classTree.SelectedNode = selectedNode;
		}

		/// <summary>
		/// Recursively add a node for each subclass of cls under the given tree node
		/// </summary>
		void AddSubclassNodes(VClass cls, TreeNode node)
		{
			foreach (VClass child in cls.Subclasses()) {
				var newNode = new TreeNode(child.GetName());
				// Remembers the node for the shown class so the rebuilt tree reselects it.
				if (child == shownClass) selectedNode = newNode;
				newNode.Tag = child;
				node.Nodes.Add(newNode);
				AddSubclassNodes(child, newNode);
			}
		}

		/// <summary>
		/// Show the text and the methods of the selected class.
		/// </summary>
		void OnTreeSelected(object sender, TreeViewEventArgs e)
		{
			var cls = e.Node.Tag as VClass;
			if (cls == null) return;
			ShowClassText(cls);
			ShowMethodList(cls);
		}

		/// <summary>
		/// Fill the methods list with the names of the methods
		/// </summary>
		void ShowMethodList(VClass cls)
		{
			if (cls == null) return;
			instMethodNames.Clear();
			classMethodNames.Clear();
			shownClass = cls;
			// Instance methods come from the class itself; class-side methods come from GetClass()
			// below.
			var methods = shownClass.Methods();
			instMethodsList.Items.Clear();
			foreach (var meth in methods) {
				// The indexer overwrites, so a repeated key keeps the last function while the list
				// still shows the name twice.
				instMethodNames[meth.Key] = meth.Value;
				instMethodsList.Items.Add(meth.Key);
			}
			methods = shownClass.GetClass().Methods();
			classMethodsList.Items.Clear();
			foreach (var meth in methods) {
				classMethodNames[meth.Key] = meth.Value;
				classMethodsList.Items.Add(meth.Key);
			}
		}

		/// <summary>
		/// Show the class text in the text box
		/// </summary>
		void ShowClassText(VClass cls)
		{
			StringWriter sw = new StringWriter();
			sw.WriteLine(cls.HeaderString());
			string str = cls.GetClass().MethodsString();
			// Each method block is added, indented two spaces, only when non-empty, so a class
			// with no methods prints just its header and the closing brace.
			if (str.Length > 0) {
				sw.WriteLine("  " + str);
			}
			str = cls.MethodsString();
			if (str.Length > 0) {
				sw.WriteLine("  " + str);
			}
			sw.WriteLine("}");
			methodText.Text = sw.ToString();
		}

		/// <summary>
		/// Show the selected method lext in the text box
		/// </summary>
		void OnMethodSelected(object sender, EventArgs e)
		{
			if (instMethodsList.SelectedItems.Count == 0) return;
			VFunction func;
			// An item text missing from the map leaves the editor unchanged.
			if (!instMethodNames.TryGetValue(instMethodsList.SelectedItem.ToString(), out func)) return;
			var method = shownClass.FindMethod(func);
			if (method != null) {
				methodText.Text = method.GetText();
			}
		}

		void OnClassMethodSelected(object sender, EventArgs e)
		{
			if (classMethodsList.SelectedItems.Count == 0) return;
			VFunction func;
			if (!classMethodNames.TryGetValue(classMethodsList.SelectedItem.ToString(), out func)) return;
			var method = shownClass.GetClass().FindMethod(func);
			if (method != null) {
				methodText.Text = method.GetText();
			}
		}

		void MethodTemplate(object sender, EventArgs e)
		{
			if (shownClass == null) return;
			string cname = shownClass.GetName();
			methodText.Text = UI.MethodTemplate(cname);
		}

		void RenameClass(object sender, EventArgs e)
		{
			if (shownClass == null) return;
			string origname = shownClass.GetName();
			var prmpt = new Prompter("Rename class", origname);
			prmpt.ShowDialog();
			if (prmpt.Ok()) {
				// The class is looked up again by name, then registered under its new name before
				// the tree is rebuilt.
				VClass cls = (VClass)UI.FindClass(origname);
				cls.SetName(prmpt.Value());
				UI.SetGlobal(cls.GetName(), cls);
				DoClassLoad();
			}
		}

		void RemoveClass(object sender, EventArgs e)
		{
			if (shownClass == null) return;
			string origname = shownClass.GetName();
			var notify = new Notifier("Remove class", origname);
			notify.ShowDialog();
			if (notify.Ok()) {
				VClass cls = (VClass)UI.FindClass(origname);
				cls.RemoveClass();
				// Moving to the superclass makes the rebuilt tree select the parent of the removed
				// class.
				shownClass = (VClass)cls.GetSuperclass();
				DoClassLoad();
			}
		}

		void OnMethodTabSelected(object sender, EventArgs e)
		{
			// SelectedIndex is 0 for the Instance tab, so true is passed only when the Class tab
			// is shown.
			methodText.Text = UI.ClassMethodTemplate(methodsTabs.SelectedIndex > 0);
		}

		void RenameMethod(object sender, EventArgs e)
		{
			if (shownClass == null) return;
			if (methodsTabs.SelectedIndex == 0) {
				VFunction ifunc;
				if (instMethodsList.SelectedItem == null) return;
				if (!instMethodNames.TryGetValue(instMethodsList.SelectedItem.ToString(), out ifunc)) return;
				var method = shownClass.FindMethod(ifunc);
				if (method == null) return;
				var mname = method.GetName();
				// Only the part before the first '(' is offered, so a name like "area(w,h)" opens
				// the prompt with "area".
				var prmpt = new Prompter("Rename method", mname.Split('(')[0]);
				prmpt.ShowDialog();
				if (prmpt.Ok()) {
					// Removed before renaming and added back afterwards, so it is stored again
					// under its new name.
					shownClass.RemoveMethod(ifunc);
					method.SetName(prmpt.Value());
					shownClass.AddMethod(method);
					ShowMethodList(shownClass);
					instMethodsList.SelectedItem = method.GetName();
				}
			} else {
				VFunction ifunc;
				if (classMethodsList.SelectedItem == null) return;
				if (!classMethodNames.TryGetValue(classMethodsList.SelectedItem.ToString(), out ifunc)) return;
				var method = shownClass.GetClass().FindMethod(ifunc);
				if (method == null) return;
				var mname = method.GetName();
				var prmpt = new Prompter("Rename method", mname.Split('(')[0]);
				prmpt.ShowDialog();
				if (prmpt.Ok()) {
					shownClass.GetClass().RemoveMethod(ifunc);
					method.SetName(prmpt.Value());
					shownClass.AddMethod(method);
					ShowMethodList(shownClass);
					classMethodsList.SelectedItem = method.GetName();
				}
			}
		}

		void RemoveMethod(object sender, EventArgs e)
		{
			if (shownClass == null) return;
			if (methodsTabs.SelectedIndex == 0) {
				VFunction ifunc;
				if (instMethodsList.SelectedItem == null) return;
				if (!instMethodNames.TryGetValue(instMethodsList.SelectedItem.ToString(), out ifunc)) return;
				var method = shownClass.FindMethod(ifunc);
				if (method == null) return;
				var mname = method.GetName();
				var notify = new Notifier("Remove method", mname);
				notify.ShowDialog();
				if (notify.Ok()) {
					shownClass.RemoveMethod(ifunc);
					ShowMethodList(shownClass);
				}
			} else {
				VFunction ifunc;
				if (classMethodsList.SelectedItem == null) return;
				if (!classMethodNames.TryGetValue(classMethodsList.SelectedItem.ToString(), out ifunc)) return;
				var method = shownClass.GetClass().FindMethod(ifunc);
				if (method == null) return;
				var mname = method.GetName();
				var notify = new Notifier("Remove method", mname);
				notify.ShowDialog();
				if (notify.Ok()) {
					shownClass.GetClass().RemoveMethod(ifunc);
					ShowMethodList(shownClass);
				}
			}
		}

		void SaveText(object sender, EventArgs e)
		{
			if (shownClass == null) return;
			string txt = methodText.Text.Trim();
			// Only text beginning with one of these keywords is parsed; anything else is ignored
			// without a message.
			if (txt.StartsWith("class ")) {
				// A complete class def, we hope
				DefineCompleteClasses(txt);
			} else if (txt.StartsWith("function ") ||
			           txt.StartsWith("primitive ") ||
			           txt.StartsWith("static ")) {
				// Assume part of a class def
				DefineClassParts(txt);
			}
		}

		/// <summary>
		/// Parse and pply the given text (should be a complete
		/// class definition).
		/// </summary>
		void DefineCompleteClasses(string text)
		{
			// Reset before parsing, so the class read afterwards is the one set by this parse.
			Vm.defineResultClass = null;
			if (!new Parser().StatementCheck(text)) {
				new Notifier("Compile error", Vm.ExceptionMessage()).ShowDialog();
				return;
			}
			shownClass = Vm.defineResultClass;
			DoClassLoad();
		}

		/// <summary>
		/// Parse and add the given text to the current class.
		/// </summary>
		void DefineClassParts(string text)
		{
			string cname = shownClass.GetName();
			var sw = new StringWriter();
			// Wraps the members in the shown class, so "function f() {...}" on class Foo compiles
			// as "class Foo{", the text, then "}".
			sw.WriteLine("class " + cname + "{");
			sw.WriteLine(text);
			sw.WriteLine("}");
			var func = new Parser().CompileSource(sw.ToString(), false);
			if (func != null) {
				shownClass.AddMethod(func);
				ShowMethodList(shownClass);
				// Static members are listed under the Class tab (index 1), others under the
				// Instance tab (index 0); the new entry is then selected by name.
				if (func.isStatic) {
					methodsTabs.SelectedIndex = 1;
					classMethodsList.SelectedItem = func.GetName();
				} else {
					methodsTabs.SelectedIndex = 0;
					instMethodsList.SelectedItem = func.GetName();
				}
			} else {
				new Notifier("Compile error", Vm.ExceptionMessage()).ShowDialog();
			}
		}

		void methodText_BreakpointAdded(object sender, Fireball.Syntax.RowEventArgs e)
		{
			int line = e.Row.Index;
		}

		void methodText_BreakpointRemoved(object sender, Fireball.Syntax.RowEventArgs e)
		{
			int line = e.Row.Index;
		}
	}
}
