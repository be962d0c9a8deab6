using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// The object model as start-up builds it: a cold start through Vm.LoadStartupFile (which
	/// bootstraps through SystemInitializer). Each test starts in its own empty startup directory
	/// (the field Vm's start sets) with an empty system dictionary, as a fresh process has.
	/// </summary>
	public class ObjectModelTests : IDisposable
	{
		readonly string dir;
		readonly string savedStartupDirectory;

		public ObjectModelTests()
		{
			dir = Path.Combine(Path.GetTempPath(), "welvenor-om-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			savedStartupDirectory = z_hs_z.startupDir;
			z_hs_z.startupDir = dir;
			Vm.SystemDictionary().Clear();
		}

		public void Dispose()
		{
			z_hs_z.startupDir = savedStartupDirectory;
			Directory.Delete(dir, true);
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
			Assert.Same(Vm.NilObject(), z_hs_z.GetGlobal("nil"));
			Assert.Same(z_hs_z.FindClass("True"), Vm.TrueObject().GetClass());
			Assert.Same(z_hs_z.FindClass("False"), Vm.FalseObject().GetClass());
			Assert.Same(Vm.TrueObject(), z_hs_z.GetGlobal("true"));
			VObject[] ints = { Vm.MinusOneObject(), Vm.ZeroObject(), Vm.OneObject(), Vm.TwoObject() };
			Assert.Equal(new[] { -1, 0, 1, 2 }, ints.Select(i => i.IntGet()));
			Assert.All(ints, i => Assert.Same(integer, i.GetClass()));
			Assert.Same(z_hs_z.Intern("doesNotUnderstand:"), z_hs_z.doesNotUnderstandSelector);
		}

		[Fact]
		public void ColdStartFilesInTheStartupSource()
		{
			File.WriteAllText(Path.Combine(dir, VeBase.defaultPath1), "class OmWidget extends Object {\n function f() { return 1; }\n}\n");

			Vm.LoadStartupFile();

			VClass widget = z_hs_z.FindClass("OmWidget");
			Assert.NotNull(widget);
			Assert.Same(z_hs_z.Root(), widget.GetSuperclass());
			Assert.Equal(new[] { "f()" }, Names(widget.Methods()));
		}
	}
}
