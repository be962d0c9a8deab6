using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// The object model and the image as start-up and the IDE's class browser reach them: a cold start
	/// through Vm.LoadStartupFile (which bootstraps through SystemInitializer), Vm.Save and a later
	/// start that loads the image, and the class operations ClassBrowser calls. Each test starts in
	/// its own empty startup directory (the field Vm's start sets) with an empty system dictionary,
	/// as a fresh process has.
	/// </summary>
	public class ObjectModelTests : IDisposable
	{
		const string Shapes =
			"class OmShape extends Object {\n" +
			" var sides;\n" +
			" function area() { return 0; }\n" +
			" function grow(by) { return by; }\n" +
			" static function make() { return 1; }\n" +
			"}\n" +
			"class OmSquare extends OmShape {\n" +
			" function side() { return 1; }\n" +
			"}\n";

		readonly string dir;
		readonly string savedStartupDirectory;

		public ObjectModelTests()
		{
			dir = Path.Combine(Path.GetTempPath(), "welvenor-om-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			savedStartupDirectory = z_hs_z.z_abw_z;
			z_hs_z.z_abw_z = dir;
			Vm.SystemDictionary().Clear();
		}

		public void Dispose()
		{
			z_hs_z.z_abw_z = savedStartupDirectory;
			Directory.Delete(dir, true);
		}

		static void Define(string source)
		{
			Assert.True(new z_im_z().z_ze_z(source), "compile failed: " + Vm.ExceptionMessage());
		}

		static string[] Names(KeyValuePair<string, z_gs_z>[] methods)
		{
			return methods.Select(m => m.Key).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}

		[Fact]
		public void ColdStartBuildsTheClassHierarchyAndValueGlobals()
		{
			Vm.LoadStartupFile();

			VClass obj = z_hs_z.Root();
			Assert.Same(z_hs_z.FindClass("Object"), obj);
			Assert.Null(obj.GetSuperclass());
			VClass integer = z_hs_z.FindClass("Integer");
			Assert.Equal(new[] { "Number", "Magnitude", "Object" },
				new[] { integer.GetSuperclass(), integer.GetSuperclass().GetSuperclass(),
					integer.GetSuperclass().GetSuperclass().GetSuperclass() }.Select(c => c.GetName()));
			Assert.Contains(z_hs_z.FindClass("Boolean"), obj.Subclasses());
			// Each class has its own metaclass, an instance of MetaClass; the metaclass chain follows
			// the class chain and Object's metaclass inherits from Class.
			Assert.IsType<z_avs_z>(integer.GetClass());
			Assert.Same(z_hs_z.FindClass("MetaClass"), integer.GetClass().GetClass());
			Assert.Same(integer.GetSuperclass().GetClass(), integer.GetClass().GetSuperclass());
			Assert.Same(z_hs_z.FindClass("Class"), obj.GetClass().GetSuperclass());

			Assert.Same(z_hs_z.FindClass("UndefinedObject"), Vm.NilObject().GetClass());
			Assert.Same(Vm.NilObject(), z_hs_z.z_hv_z("nil"));
			Assert.Same(z_hs_z.FindClass("True"), Vm.TrueObject().GetClass());
			Assert.Same(z_hs_z.FindClass("False"), Vm.FalseObject().GetClass());
			Assert.Same(Vm.TrueObject(), z_hs_z.z_hv_z("true"));
			VObject[] ints = { Vm.MinusOneObject(), Vm.ZeroObject(), Vm.OneObject(), Vm.TwoObject() };
			Assert.Equal(new[] { -1, 0, 1, 2 }, ints.Select(i => i.IntGet()));
			Assert.All(ints, i => Assert.Same(integer, i.GetClass()));
			Assert.Same(z_hs_z.z_rk_z("doesNotUnderstand:"), z_hs_z.z_aed_z);
		}

		[Fact]
		public void ColdStartFilesInTheStartupSource()
		{
			File.WriteAllText(Path.Combine(dir, z_pw_z.defaultPath1), "class OmWidget extends Object {\n function f() { return 1; }\n}\n");

			Vm.LoadStartupFile();

			VClass widget = z_hs_z.FindClass("OmWidget");
			Assert.NotNull(widget);
			Assert.Same(z_hs_z.Root(), widget.GetSuperclass());
			Assert.Equal(new[] { "f()" }, Names(widget.Methods()));
		}

		[Fact]
		public void SavedImageComesBackOnTheNextStart()
		{
			Vm.LoadStartupFile();
			Define(Shapes);

			Vm.Save();

			byte[] image = File.ReadAllBytes(Path.Combine(dir, z_pw_z.defaultImagePath));
			Assert.Equal(z_pw_z.vistaSignature, Encoding.ASCII.GetString(image, 0, z_pw_z.vistaSignature.Length));
			// The next start runs in a fresh application domain, so none of this process's static
			// image is left when Vm.LoadStartupFile reads the file back.
			AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
			setup.ApplicationBase = Path.GetDirectoryName(typeof(ObjectModelTests).Assembly.Location);
			AppDomain next = AppDomain.CreateDomain("next start", null, setup);
			try {
				next.SetData("dir", dir);
				next.DoCallBack(StartAndCheckLoadedImage);
				Assert.Equal("", (string)next.GetData("failures"));
			} finally {
				AppDomain.Unload(next);
			}
		}

		static void StartAndCheckLoadedImage()
		{
			var failures = new StringBuilder();
			Action<bool, string> check = (ok, what) => { if (!ok) failures.AppendLine(what); };
			try {
				z_hs_z.z_abw_z = (string)AppDomain.CurrentDomain.GetData("dir");
				Vm.LoadStartupFile();

				VClass shape = z_hs_z.FindClass("OmShape");
				VClass square = z_hs_z.FindClass("OmSquare");
				check(shape != null && square != null, "classes defined before the save are missing");
				check(shape.GetSuperclass() == z_hs_z.Root() && z_hs_z.Root().GetName() == "Object", "OmShape is not under Object");
				check(square.GetSuperclass() == shape && shape.Subclasses().Contains(square), "OmSquare is not under OmShape");
				check(string.Join(",", Names(shape.Methods())) == "area(),grow(arg1)", "instance methods: " + string.Join(",", Names(shape.Methods())));
				check(string.Join(",", Names(shape.GetClass().Methods())) == "make()", "class methods: " + string.Join(",", Names(shape.GetClass().Methods())));
				// Symbols interned after the load must be the ones the restored method tables use.
				check(square.LookupMethod("grow:1") != null, "grow:1 not found through the restored symbol table");
				check(Vm.NilObject().GetClass() == z_hs_z.FindClass("UndefinedObject"), "nil");
				check(Vm.OneObject().IntGet() == 1 && Vm.OneObject().GetClass() == z_hs_z.FindClass("Integer"), "one");
				check(Vm.StdSelectorAdd() == z_hs_z.z_rk_z("+:1"), "std selector +");
			} catch (Exception e) {
				failures.AppendLine(e.ToString());
			}
			AppDomain.CurrentDomain.SetData("failures", failures.ToString());
		}

		[Fact]
		public void BrowserShowsSubclassesMethodsAndClassText()
		{
			Vm.LoadStartupFile();
			Define(Shapes);
			VClass shape = z_hs_z.FindClass("OmShape");

			Assert.Contains(shape, z_hs_z.Root().Subclasses());
			Assert.Equal(new[] { z_hs_z.FindClass("OmSquare") }, shape.Subclasses());
			Assert.Equal(new[] { "area()", "grow(arg1)" }, Names(shape.Methods()));
			Assert.Equal(new[] { "make()" }, Names(shape.GetClass().Methods()));
			// The list entry's symbol is what FindMethod / GetMethod are handed back.
			z_gs_z grow = shape.Methods().Single(m => m.Key == "grow(arg1)").Value;
			Assert.Equal("function grow(by) { return by; }", shape.FindMethod(grow).z_hp_z());
			Assert.Equal("class OmShape extends Object {", shape.HeaderString());
			Assert.Equal("function area() { return 0; }\nfunction grow(by) { return by; }\n", shape.MethodsString().Replace("\r\n", "\n"));
			Assert.Equal("static function make() { return 1; }\n", shape.GetClass().MethodsString().Replace("\r\n", "\n"));
		}

		[Fact]
		public void BrowserRenamesAndRemovesMethods()
		{
			Vm.LoadStartupFile();
			Define(Shapes);
			VClass shape = z_hs_z.FindClass("OmShape");
			VClass square = z_hs_z.FindClass("OmSquare");
			z_gs_z area = z_hs_z.z_rk_z("area:0");
			z_gs_z make = z_hs_z.z_rk_z("make:0");
			// Sends to the subclass have cached the inherited methods on both sides.
			Assert.NotNull(square.LookupMethod(area));
			Assert.NotNull(square.GetClass().LookupMethod(make));

			// Rename as ClassBrowser.RenameMethod does: remove, SetName, add back through the class.
			z_hn_z method = shape.FindMethod(area);
			shape.RemoveMethod(area);
			method.SetName("perimeter");
			shape.AddMethod(method);
			z_hn_z classMethod = shape.GetClass().FindMethod(make);
			shape.GetClass().RemoveMethod(make);
			classMethod.SetName("create");
			shape.AddMethod(classMethod);

			Assert.Equal(new[] { "grow(arg1)", "perimeter()" }, Names(shape.Methods()));
			Assert.Equal(new[] { "create()" }, Names(shape.GetClass().Methods()));
			Assert.Equal("function perimeter() { return 0; }", shape.FindMethod(z_hs_z.z_rk_z("perimeter:0")).z_hp_z());
			Assert.Same(classMethod, square.GetClass().LookupMethod("create:0"));
			Assert.Null(square.LookupMethod(area));
			Assert.Null(square.GetClass().LookupMethod(make));

			shape.RemoveMethod(z_hs_z.z_rk_z("grow:1"));
			Assert.Equal(new[] { "perimeter()" }, Names(shape.Methods()));
			Assert.Null(square.LookupMethod("grow:1"));
		}

		[Fact]
		public void BrowserRenamesAndRemovesClasses()
		{
			Vm.LoadStartupFile();
			Define(Shapes);
			VClass shape = z_hs_z.FindClass("OmShape");
			VClass square = z_hs_z.FindClass("OmSquare");

			// Rename as ClassBrowser.RenameClass does: SetName, then store the global under the new name.
			shape.SetName("OmFigure");
			z_hs_z.z_hx_z(shape.GetName(), shape);
			Assert.Null(z_hs_z.FindClass("OmShape"));
			Assert.Same(shape, z_hs_z.FindClass("OmFigure"));
			Assert.Equal("class OmSquare extends OmFigure {", square.HeaderString());
			Assert.Equal("OmFigure class", shape.GetClass().GetName());

			// A class object no longer registered under its name removes nothing of the class that
			// holds that name now.
			VClass stale = VClass.CreateUnregistered("OmFigure", new string[0], new string[0]);
			stale.RemoveClass();
			Assert.Same(shape, z_hs_z.FindClass("OmFigure"));
			Assert.Null(z_hs_z.FindClass("OmNoSuchClass"));

			// A class with subclasses leaves the tree and the globals; its subclasses stay below it,
			// so the browser's tree no longer reaches them.
			shape.RemoveClass();
			Assert.Null(z_hs_z.FindClass("OmFigure"));
			Assert.DoesNotContain(shape, z_hs_z.Root().Subclasses());
			Assert.Same(shape, square.GetSuperclass());
		}

		[Fact]
		public void BrowserTemplatesCompileIntoTheShownClass()
		{
			Vm.LoadStartupFile();
			Define(Shapes);
			VClass shape = z_hs_z.FindClass("OmShape");

			// ClassBrowser.DefineCompleteClasses: the subclass template names the new class.
			Vm.defineResultClass = null;
			new z_im_z().z_in_z(z_hs_z.MethodTemplate("OmShape").Trim(), true);
			VClass made = z_hs_z.FindClass("NewClass");
			Assert.NotNull(made);
			Assert.Same(made, Vm.defineResultClass);
			Assert.Same(shape, made.GetSuperclass());

			// ClassBrowser.DefineClassParts: the method template wrapped in the shown class's header,
			// compiled without installing, then added to the class.
			var sw = new StringWriter();
			sw.WriteLine("class OmShape{");
			sw.WriteLine(z_hs_z.ClassMethodTemplate(true).Trim());
			sw.WriteLine("}");
			z_hn_z func = new z_im_z().z_in_z(sw.ToString(), false);
			Assert.NotNull(func);
			Assert.True(func.z_io_z);
			Assert.Equal(new[] { "make()" }, Names(shape.GetClass().Methods()));
			shape.AddMethod(func);
			Assert.Equal(new[] { "make()", "newMethod()" }, Names(shape.GetClass().Methods()));
			Assert.Equal(new[] { "area()", "grow(arg1)" }, Names(shape.Methods()));
		}
	}
}
