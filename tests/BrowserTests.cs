using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Welvenor;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// The class browser (Tools > Class browser) and the file browser (File > File browser),
	/// driven through their lists, text and context menus.
	/// </summary>
	public class BrowserTests : IClassFixture<WindowManager>, IDisposable
	{
		static int serial;
		readonly Ide ide = new Ide();
		// A class name of this test's own, since classes stay globals when the VM restarts.
		readonly string shape = "Shape" + Interlocked.Increment(ref serial);

		public void Dispose() { ide.Dispose(); }

		#region Class browser

		ClassBrowser OpenClassBrowser(string more = "")
		{
			Ide.Define(
				"class " + shape + " extends Object {\n" +
				"\tfunction area() { return 0; }\n" +
				"\tstatic function sides() { return 4; }\n" +
				"}\n" + more);
			ide.Click(ide.Window, "classBrowser");
			return ide.Tool<ClassBrowser>();
		}

		static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text == text) return node;
				TreeNode found = Find(node.Nodes, text);
				if (found != null) return found;
			}
			return null;
		}

		string PathOf(Form browser, string tree, string text)
		{
			return ide.On(() => { TreeNode node = Find(Ide.Field<TreeView>(browser, tree).Nodes, text); return node == null ? null : node.FullPath; });
		}

		string Selected(Form browser, string tree)
		{
			return ide.On(() => Ide.Field<TreeView>(browser, tree).SelectedNode.FullPath);
		}

		void Select(Form browser, string tree, string text)
		{
			ide.On(() => { TreeView view = Ide.Field<TreeView>(browser, tree); view.SelectedNode = Find(view.Nodes, text); });
		}

		void SelectMethod(ClassBrowser cb, bool classSide, string name)
		{
			ide.On(() =>
			{
				Ide.Field<TabControl>(cb, "methodsTabs").SelectedIndex = classSide ? 1 : 0;
				Ide.Field<ListBox>(cb, classSide ? "classMethodsList" : "instMethodsList").SelectedItem = name;
			});
		}

		string[] Items(Form browser, string list)
		{
			return ide.On(() => Ide.Field<ListBox>(browser, list).Items.Cast<object>().Select(i => i.ToString()).ToArray());
		}

		string Text(Form browser, string editor)
		{
			return ide.On(() => Ide.Field<EditCtl>(browser, editor).Text);
		}

		void Edit(Form browser, string editor, string text)
		{
			ide.On(() => { Ide.Field<EditCtl>(browser, editor).Text = text; });
		}

		void Menu(Form browser, string item)
		{
			ide.Click(browser, item);
			ide.Settle();
		}

		z_hn_z MethodOf(VBehavior behavior, string selector)
		{
			return behavior.FindMethod(z_hs_z.Intern(selector));
		}

		[Fact]
		public void ClassTreeShowsTheHierarchyFromTheRoot()
		{
			ClassBrowser cb = OpenClassBrowser("class " + shape + "Square extends " + shape + " {\n}\n");
			Assert.Equal("Object", Selected(cb, "classTree"));
			Assert.Equal(@"Object\Behavior\Class", PathOf(cb, "classTree", "Class"));
			Assert.Equal(@"Object\" + shape + @"\" + shape + "Square", PathOf(cb, "classTree", shape + "Square"));
		}

		[Fact]
		public void SelectingAClassShowsItsTextAndMethods()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			string text = Text(cb, "methodText");
			Assert.StartsWith("class " + shape + " extends Object {", text);
			Assert.Contains("static function sides() { return 4; }", text);
			Assert.Contains("function area() { return 0; }", text);
			Assert.Equal(new[] { "area()" }, Items(cb, "instMethodsList"));
			Assert.Equal(new[] { "sides()" }, Items(cb, "classMethodsList"));
		}

		[Fact]
		public void SelectingAMethodShowsItsSource()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			SelectMethod(cb, false, "area()");
			Assert.Equal("function area() { return 0; }", Text(cb, "methodText"));
			SelectMethod(cb, true, "sides()");
			Assert.Equal("static function sides() { return 4; }", Text(cb, "methodText"));
		}

		[Fact]
		public void SavingAnEditedMethodInstallsIt()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			SelectMethod(cb, true, "sides()");
			Edit(cb, "methodText", "static function sides() { return 5; }");
			Menu(cb, "saveMI");
			Assert.Equal(new[] { "sides()" }, Items(cb, "classMethodsList"));
			Assert.Equal(5, Ide.Eval(shape + ".sides()"));
		}

		[Fact]
		public void SavingClassTextRedefinesTheClass()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			Edit(cb, "methodText", "class " + shape + " extends Magnitude {\n\tstatic function sides() { return 3; }\n}");
			Menu(cb, "saveMI");
			Assert.Equal(@"Object\Magnitude\" + shape, Selected(cb, "classTree"));
			Assert.Equal(3, Ide.Eval(shape + ".sides()"));
		}

		[Fact]
		public void AddSubclassDefinesTheClassFromTheTemplate()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			Menu(cb, "addSubclassMI");
			Assert.Equal("class NewClass extends " + shape + " {\n}\n", Text(cb, "methodText"));
			Edit(cb, "methodText", Text(cb, "methodText").Replace("NewClass", shape + "Circle"));
			Menu(cb, "saveMI");
			Assert.Equal(@"Object\" + shape + @"\" + shape + "Circle", Selected(cb, "classTree"));
			Assert.Same(z_hs_z.FindClass(shape), z_hs_z.FindClass(shape + "Circle").GetSuperclass());
		}

		[Fact]
		public void RenameClassRenamesItInTheTreeAndTheGlobals()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			VClass cls = z_hs_z.FindClass(shape);
			ide.Click(cb, "renameMI");
			ide.Answer(shape + "Renamed");
			Assert.Null(z_hs_z.FindClass(shape));
			Assert.Same(cls, z_hs_z.FindClass(shape + "Renamed"));
			Assert.Null(PathOf(cb, "classTree", shape));
			Assert.Equal(@"Object\" + shape + "Renamed", PathOf(cb, "classTree", shape + "Renamed"));
		}

		[Fact]
		public void RemoveClassRemovesItAndShowsTheSuperclass()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			ide.Click(cb, "removeClassMI");
			ide.Answer(null);
			Assert.Null(z_hs_z.FindClass(shape));
			Assert.Null(PathOf(cb, "classTree", shape));
			Assert.Equal("Object", Selected(cb, "classTree"));
		}

		[Fact]
		public void AddMethodInstallsTheMethodWrittenOverTheTemplate()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			Menu(cb, "addMethodMI");
			Assert.Equal("function newMethod() {\n}\n", Text(cb, "methodText"));
			Edit(cb, "methodText", "function perimeter() { return 8; }");
			Menu(cb, "saveMI");
			Assert.Equal(new[] { "area()", "perimeter()" }, Items(cb, "instMethodsList").OrderBy(s => s));
			Assert.Equal("function perimeter() { return 8; }", MethodOf(z_hs_z.FindClass(shape), "perimeter:0").GetText());
		}

		[Fact]
		public void RenameMethodInstallsItUnderTheNewName()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			SelectMethod(cb, true, "sides()");
			ide.Click(cb, "renameMethodMI");
			Assert.Equal("sides", ide.Offered(ide.Dialog()));
			ide.Answer("corners");
			Assert.Equal(new[] { "corners()" }, Items(cb, "classMethodsList"));
			Assert.Null(MethodOf(z_hs_z.FindClass(shape).GetClass(), "sides:0"));
			Assert.Equal(4, Ide.Eval(shape + ".corners()"));
		}

		[Fact]
		public void RemoveMethodRemovesIt()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			SelectMethod(cb, false, "area()");
			ide.Click(cb, "removeMethodMI");
			ide.Answer(null);
			Assert.Empty(Items(cb, "instMethodsList"));
			Assert.Null(MethodOf(z_hs_z.FindClass(shape), "area:0"));
		}

		[Fact]
		public void SavingTextThatDoesNotCompileReportsItAndChangesNothing()
		{
			ClassBrowser cb = OpenClassBrowser();
			Select(cb, "classTree", shape);
			SelectMethod(cb, false, "area()");
			Edit(cb, "methodText", "function area() { return 0 + ; }");
			ide.Click(cb, "saveMI");
			Assert.StartsWith("line 2:", ide.Message(ide.Dialog()));
			ide.Answer(null);
			Assert.Equal("function area() { return 0 + ; }", Text(cb, "methodText"));
			Assert.Equal("function area() { return 0; }", MethodOf(z_hs_z.FindClass(shape), "area:0").GetText());

			Edit(cb, "methodText", "class " + shape + "Bad extends " + shape + " {\n\tfunction f( { }\n}");
			ide.Click(cb, "saveMI");
			Assert.StartsWith("line 2:", ide.Message(ide.Dialog()));
			ide.Answer(null);
			Assert.Null(z_hs_z.FindClass(shape + "Bad"));
			Assert.Equal(@"Object\" + shape, Selected(cb, "classTree"));
			Assert.StartsWith("class " + shape + "Bad", Text(cb, "methodText"));
		}

		#endregion

		#region File browser

		string InScripts(string name)
		{
			return Path.Combine(ide.Dir, "Scripts", name);
		}

		FileBrowser OpenFileBrowser()
		{
			File.WriteAllText(InScripts("a.vs"), "first");
			File.WriteAllText(InScripts("b.vs"), "second");
			Directory.CreateDirectory(InScripts("lib"));
			File.WriteAllText(InScripts("lib/c.vs"), "third");
			ide.Click(ide.Window, "fileBrowser");
			FileBrowser fb = ide.Tool<FileBrowser>();
			Select(fb, "directoryTree", "Scripts");
			return fb;
		}

		void SelectFile(FileBrowser fb, string name)
		{
			ide.On(() => { Ide.Field<ListBox>(fb, "fileList").SelectedItem = name; });
		}

		[Fact]
		public void FileBrowserShowsTheScriptsTreeAndFileList()
		{
			Directory.CreateDirectory(InScripts("lib.old"));
			File.WriteAllText(InScripts("lib.old/d.vs"), "fourth");
			FileBrowser fb = OpenFileBrowser();
			Assert.Equal("Scripts/lib", PathOf(fb, "directoryTree", "lib"));
			Assert.Equal(new[] { "a.vs", "b.vs" }, Items(fb, "fileList"));
			Select(fb, "directoryTree", "lib");
			Assert.Equal(new[] { "c.vs" }, Items(fb, "fileList"));
			Select(fb, "directoryTree", "lib.old");
			Assert.Equal(new[] { "d.vs" }, Items(fb, "fileList"));
		}

		[Fact]
		public void SelectingAFileShowsIt()
		{
			FileBrowser fb = OpenFileBrowser();
			SelectFile(fb, "b.vs");
			Assert.Equal("second", Text(fb, "fileText"));
		}

		[Fact]
		public void SaveWritesTheEditedFile()
		{
			FileBrowser fb = OpenFileBrowser();
			SelectFile(fb, "a.vs");
			Edit(fb, "fileText", "changed");
			Menu(fb, "saveMI");
			Assert.Equal("changed", File.ReadAllText(InScripts("a.vs")));
		}

		[Fact]
		public void NewFileCreatesAnEmptyFile()
		{
			FileBrowser fb = OpenFileBrowser();
			ide.Click(fb, "newMI");
			ide.Answer("d.vs");
			Assert.Equal("", File.ReadAllText(InScripts("d.vs")));
			Assert.Equal(new[] { "a.vs", "b.vs", "d.vs" }, Items(fb, "fileList"));

			// Without a selected folder there is nowhere to put the file, so nothing is asked.
			Select(fb, "directoryTree", null);
			ide.Click(fb, "newMI");
			ide.Settle();
			Assert.DoesNotContain(ide.OpenForms(), f => f.Modal);
			Assert.True(ide.Running());
		}

		[Fact]
		public void RenameFileMovesIt()
		{
			FileBrowser fb = OpenFileBrowser();
			SelectFile(fb, "a.vs");
			ide.Click(fb, "renameMI");
			ide.Answer("e.vs");
			Assert.False(File.Exists(InScripts("a.vs")));
			Assert.Equal("first", File.ReadAllText(InScripts("e.vs")));
			Assert.Equal(new[] { "b.vs", "e.vs" }, Items(fb, "fileList"));
		}

		[Fact]
		public void DeleteFileDeletesItOnceConfirmed()
		{
			FileBrowser fb = OpenFileBrowser();
			SelectFile(fb, "b.vs");
			ide.Click(fb, "deleteMI");
			Assert.Equal("Delete b.vs?", ide.Message(ide.Dialog()));
			ide.Answer(null);
			Assert.False(File.Exists(InScripts("b.vs")));
			Assert.Equal(new[] { "a.vs" }, Items(fb, "fileList"));
		}

		[Fact]
		public void AddSubdirectoryCreatesItInTheSelectedFolder()
		{
			FileBrowser fb = OpenFileBrowser();
			Select(fb, "directoryTree", "lib");
			ide.Click(fb, "addSubdirectoryMI");
			ide.Answer("docs");
			Assert.True(Directory.Exists(InScripts("lib/docs")));
			Assert.True(ide.Running());
			Assert.Equal("Scripts/lib/docs", PathOf(fb, "directoryTree", "docs"));
		}

		[Fact]
		public void RenameDirectoryMovesIt()
		{
			FileBrowser fb = OpenFileBrowser();
			Select(fb, "directoryTree", "lib");
			ide.Click(fb, "renameDirectoryMI");
			ide.Answer("src");
			Assert.Equal("third", File.ReadAllText(InScripts("src/c.vs")));
			Assert.False(Directory.Exists(InScripts("lib")));
			Assert.True(ide.Running());
			Assert.Equal("Scripts/src", PathOf(fb, "directoryTree", "src"));
		}

		[Fact]
		public void DeleteDirectoryDeletesItOnceConfirmed()
		{
			FileBrowser fb = OpenFileBrowser();
			Select(fb, "directoryTree", "lib");
			ide.Click(fb, "deleteDirectoryMI");
			Assert.Equal("Delete lib?", ide.Message(ide.Dialog()));
			ide.Answer(null);
			Assert.False(Directory.Exists(InScripts("lib")));
			Assert.True(ide.Running());
			Assert.Null(PathOf(fb, "directoryTree", "lib"));
		}

		#endregion
	}
}
