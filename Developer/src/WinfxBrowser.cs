using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// Tools → Winfx Browser: the .NET types that scripts can map classes to and bind primitives
	/// to. The tree holds the assemblies the interpreter knows (those TypeResolver registers are
	/// loaded into AssemblyLoader's list; ones that are absent, like WPF under Mono, are skipped), their
	/// namespaces and their public types; the list shows the selected type's constructors,
	/// methods, properties and events.
	/// </summary>
	public class WinfxBrowser : Form
	{
		private SplitContainer split;
		private TreeView typeTree;
		private ListView memberList;
		private ColumnHeader kindColumn;
		private ColumnHeader memberColumn;

		public WinfxBrowser()
		{
			InitializeComponent();
			LoadAssemblies();
		}

		private void InitializeComponent()
		{
			this.split = new SplitContainer();
			this.typeTree = new TreeView();
			this.memberList = new ListView();
			this.kindColumn = new ColumnHeader();
			this.memberColumn = new ColumnHeader();
			this.split.Panel1.SuspendLayout();
			this.split.Panel2.SuspendLayout();
			this.split.SuspendLayout();
			this.SuspendLayout();
			// 
			// split
			// 
			this.split.Dock = DockStyle.Fill;
			this.split.Name = "split";
			this.split.Panel1.Controls.Add(this.typeTree);
			this.split.Panel2.Controls.Add(this.memberList);
			this.split.Size = new Size(692, 450);
			this.split.SplitterDistance = 260;
			this.split.TabIndex = 0;
			// 
			// typeTree
			// 
			this.typeTree.Dock = DockStyle.Fill;
			this.typeTree.HideSelection = false;
			this.typeTree.Name = "typeTree";
			this.typeTree.TabIndex = 0;
			this.typeTree.BeforeExpand += new TreeViewCancelEventHandler(this.OnBeforeExpand);
			this.typeTree.AfterSelect += new TreeViewEventHandler(this.OnTypeSelected);
			// 
			// memberList
			// 
			this.memberList.Columns.AddRange(new ColumnHeader[] {
									this.kindColumn,
									this.memberColumn});
			this.memberList.Dock = DockStyle.Fill;
			this.memberList.FullRowSelect = true;
			this.memberList.Name = "memberList";
			this.memberList.TabIndex = 0;
			this.memberList.View = View.Details;
			// 
			// kindColumn
			// 
			this.kindColumn.Text = "Kind";
			this.kindColumn.Width = 80;
			// 
			// memberColumn
			// 
			this.memberColumn.Text = "Member";
			this.memberColumn.Width = 340;
			// 
			// WinfxBrowser
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(692, 450);
			this.Controls.Add(this.split);
			this.Name = "WinfxBrowser";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Winfx Browser";
			this.split.Panel1.ResumeLayout(false);
			this.split.Panel2.ResumeLayout(false);
			this.split.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// One node per known assembly, sorted by name. Namespaces and types are filled in when a
		/// node is first expanded, because the system assemblies hold thousands of types.
		/// </summary>
		private void LoadAssemblies()
		{
			// Before the interpreter has booted, its assemblies are registered here the way Boot
			// does it.
			if (!Vm.IsInitialized())
				TypeResolver.Initialize();

			List<Assembly> assemblies = new List<Assembly>(AssemblyLoader.Instance().LoadedAssemblies());
			assemblies.Sort(delegate(Assembly a, Assembly b) { return string.Compare(a.GetName().Name, b.GetName().Name, StringComparison.OrdinalIgnoreCase); });

			typeTree.BeginUpdate();
			typeTree.Nodes.Clear();
			foreach (Assembly assembly in assemblies)
			{
				TreeNode node = new TreeNode(assembly.GetName().Name);
				node.Tag = assembly;
				node.Nodes.Add(new TreeNode());
				typeTree.Nodes.Add(node);
			}
			typeTree.EndUpdate();
		}

		/// <summary>
		/// An assembly node gets its namespaces, each holding its types; a node that was expanded
		/// before is left as it is.
		/// </summary>
		private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			Assembly assembly = e.Node.Tag as Assembly;
			// Until then the node holds one empty placeholder, which makes it expandable.
			if (assembly == null || e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Text.Length != 0)
				return;

			SortedDictionary<string, List<Type>> namespaces = new SortedDictionary<string, List<Type>>(StringComparer.Ordinal);
			foreach (Type type in PublicTypes(assembly))
			{
				string ns = type.Namespace == null ? "" : type.Namespace;
				List<Type> types;
				if (!namespaces.TryGetValue(ns, out types))
				{
					types = new List<Type>();
					namespaces[ns] = types;
				}
				types.Add(type);
			}

			typeTree.BeginUpdate();
			e.Node.Nodes.Clear();
			foreach (KeyValuePair<string, List<Type>> entry in namespaces)
			{
				TreeNode nsNode = new TreeNode(entry.Key.Length == 0 ? "(global)" : entry.Key);
				entry.Value.Sort(delegate(Type a, Type b) { return string.CompareOrdinal(a.FullName, b.FullName); });
				foreach (Type type in entry.Value)
				{
					TreeNode typeNode = new TreeNode(TypeName(type));
					typeNode.Tag = type;
					nsNode.Nodes.Add(typeNode);
				}
				e.Node.Nodes.Add(nsNode);
			}
			typeTree.EndUpdate();
		}

		/// <summary>
		/// The public types of an assembly; types that cannot be loaded are left out.
		/// </summary>
		private static IEnumerable<Type> PublicTypes(Assembly assembly)
		{
			Type[] types;
			try
			{
				types = assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				types = ex.Types;
			}
			catch (Exception)
			{
				types = new Type[0];
			}
			foreach (Type type in types)
			{
				if (type != null && type.IsVisible)
					yield return type;
			}
		}

		/// <summary>
		/// The type's name within its namespace, e.g. "Form" or "Control+ControlCollection".
		/// </summary>
		private static string TypeName(Type type)
		{
			if (type.Namespace == null)
				return type.FullName;
			return type.FullName.Substring(type.Namespace.Length + 1);
		}

		private void OnTypeSelected(object sender, TreeViewEventArgs e)
		{
			Type type = e.Node.Tag as Type;
			if (type == null)
				return;
			ShowMembers(type);
		}

		/// <summary>
		/// Lists the public constructors, methods (property and event accessors left out),
		/// properties and events of the type, each group sorted by name.
		/// </summary>
		private void ShowMembers(Type type)
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
			memberList.BeginUpdate();
			memberList.Items.Clear();
			try
			{
				foreach (ConstructorInfo ctor in type.GetConstructors(flags))
					AddMember("Constructor", type.Name + "(" + Parameters(ctor) + ")");

				List<string> names = new List<string>();
				foreach (MethodInfo method in type.GetMethods(flags))
				{
					if (method.IsSpecialName)
						continue;
					names.Add((method.IsStatic ? "static " : "") + method.ReturnType.Name + " " + method.Name + "(" + Parameters(method) + ")");
				}
				AddMembers("Method", names);

				names.Clear();
				foreach (PropertyInfo property in type.GetProperties(flags))
					names.Add(property.PropertyType.Name + " " + property.Name);
				AddMembers("Property", names);

				names.Clear();
				foreach (EventInfo evt in type.GetEvents(flags))
					names.Add(evt.EventHandlerType.Name + " " + evt.Name);
				AddMembers("Event", names);
			}
			catch (Exception ex)
			{
				// A member whose types cannot be loaded stops the listing there.
				AddMember("Error", ex.Message);
			}
			memberList.EndUpdate();
		}

		private void AddMembers(string kind, List<string> names)
		{
			names.Sort(delegate(string a, string b) { return string.CompareOrdinal(MemberName(a), MemberName(b)); });
			foreach (string name in names)
				AddMember(kind, name);
		}

		/// <summary>
		/// The member name within a listed signature, used for sorting: the word before "(" or,
		/// without one, the last word.
		/// </summary>
		private static string MemberName(string signature)
		{
			int end = signature.IndexOf('(');
			if (end < 0)
				end = signature.Length;
			int start = signature.LastIndexOf(' ', end - 1) + 1;
			return signature.Substring(start, end - start);
		}

		private void AddMember(string kind, string text)
		{
			ListViewItem item = new ListViewItem(kind);
			item.SubItems.Add(text);
			memberList.Items.Add(item);
		}

		private static string Parameters(MethodBase method)
		{
			ParameterInfo[] parms = method.GetParameters();
			string[] parts = new string[parms.Length];
			for (int i = 0; i < parms.Length; i++)
				parts[i] = parms[i].ParameterType.Name + " " + parms[i].Name;
			return string.Join(", ", parts);
		}
	}
}
