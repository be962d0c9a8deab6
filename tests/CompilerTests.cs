using System;
using System.IO;
using Welvenor;
using Xunit;
using static Welvenor.Tests.VmFixture;

namespace Welvenor.Tests
{
	/// <summary>
	/// Vs source compiles into methods installed in their class, snippets into a method
	/// that answers its last statement, and bad source installs nothing.
	/// </summary>
	public class CompilerTests : IClassFixture<VmFixture>
	{
		readonly VmFixture vm;

		public CompilerTests(VmFixture fixture)
		{
			vm = fixture;
		}

		const string TallySource =
			"class Tally extends Object {\n" +
			"\tvar count, step;\n" +
			"\tstatic var created;\n" +
			"\tstatic function make(start) {\n" +
			"\t\tvar c = new Tally();\n" +
			"\t\tc.init(start);\n" +
			"\t\treturn c;\n" +
			"\t}\n" +
			"\tfunction init(start) {\n" +
			"\t\tcount = start;\n" +
			"\t\tstep = 1;\n" +
			"\t\treturn this;\n" +
			"\t}\n" +
			"\tfunction countTo(limit) {\n" +
			"\t\tvar n = 0;\n" +
			"\t\twhile (count < limit) { count = count + step; n++; }\n" +
			"\t\tfor (var i = 0; i < 3; i++) { n = n + 10; }\n" +
			"\t\tif (n == 0) { return nil; } else { return n; }\n" +
			"\t}\n" +
			"\tfunction apply(fn) { return fn.value(count); }\n" +
			"\tfunction literals() { return [1 2.5 'c' \"s\" #sym (3 4)]; }\n" +
			"\tprimitive text() { \"System.Object ToString\" }\n" +
			"}\n";

		[Fact]
		public void ClassSourceInstallsItsMethods()
		{
			Assert.True(new Parser().StatementCheck(TallySource), Vm.ExceptionMessage());

			VClass tally = z_hs_z.FindClass("Tally");
			z_hn_z countTo = tally.FindMethod(z_hs_z.Intern("countTo:1"));
			Assert.Equal(1, countTo.z_afg_z());
			Assert.StartsWith("function countTo(limit) {", countTo.GetText());
			Assert.EndsWith("else { return n; }\n\t}", countTo.GetText());
			Assert.NotNull(tally.FindMethod(z_hs_z.Intern("text:0")).primitiveMethod);
			Assert.Null(tally.FindMethod(z_hs_z.Intern("make:1")));
			Assert.Equal("static function make(start) {\n\t\tvar c = new Tally();\n\t\tc.init(start);\n\t\treturn c;\n\t}",
				tally.GetClass().FindMethod(z_hs_z.Intern("make:1")).GetText());

			// while, n++, for and if/else; a closure called with an argument; the literals.
			Assert.Equal(33, Run("var c = Tally.make(1); c.countTo(4)"));
			Assert.Equal(8, Run("var c = Tally.make(5); c.apply(function(x) { return x + 3; })"));
			object[] literals = (object[])Run("var c = Tally.make(0); c.literals()");
			Assert.Equal(new object[] { 1, 2.5m, 'c', "s", z_hs_z.Intern("sym"), new object[] { 3, 4 } }, literals);

			// Removing a method answers it, also when it was never looked up.
			z_hn_z text = tally.FindMethod(z_hs_z.Intern("text:0"));
			Assert.Same(text, tally.RemoveMethod(z_hs_z.Intern("text:0")));
		}

		/// <summary>
		/// Builds a method that answers one expression through the node factory, as the walkers do,
		/// compiles it and runs it.
		/// </summary>
		static object RunNodes(Func<ParseNodeFactory, ParseNode> expression)
		{
			ParseNodeFactory f = new ParseNodeFactory(z_hs_z.Root(), "");
			MethodNode method = (MethodNode)f.CreateMethodNode(false, "nodes", new ParseNode[0], new ParseNode[0], "", new[] { f.CreateReturnNode(expression(f)) }, false);
			method.AddReturn();
			return ProcessScheduler.ExecuteMethod(method.Compile(false, "")).ClrObject();
		}

		[Fact]
		public void InlinedIfNilAnswersTheBlockOrTheReceiver()
		{
			Func<object, Func<ParseNodeFactory, ParseNode>> ifNil = receiver => f => f.CreateMessageNode(
				f.GetCompilerUtil().LiteralOperand(VObject.FromClrObject(receiver)), "ifNil:",
				new[] { f.CreateBlockNode(new ParseNode[0], new ParseNode[] { f.GetCompilerUtil().LiteralOperand(VObject.FromClrObject(3)) }, false) },
				f.GetMsgIfNil_());
			Assert.Equal(3, RunNodes(ifNil(null)));
			Assert.Equal(5, RunNodes(ifNil(5)));
		}

		[Fact]
		public void PerformWithArgumentsOfNoSymbolGoesToTheReceiver()
		{
			Assert.True(new Parser().StatementCheck("class Performer extends Object {\n}\n"), Vm.ExceptionMessage());
			VClass performer = z_hs_z.FindClass("Performer");
			ParseNodeFactory f = new ParseNodeFactory(performer, "");
			MethodNode answer = (MethodNode)f.CreateMethodNode(false, "perform:withArguments:", new[] { f.CreateTempNode("a", 0), f.CreateTempNode("b", 0) },
				new ParseNode[0], "", new[] { f.CreateReturnNode(f.GetCompilerUtil().z_sh_z("self")) }, false);
			answer.AddReturn();
			performer.AddMethod(answer.Compile(false, ""));

			VObject instance = performer.NewInstance();
			Assert.Same(instance, RunNodes(g => g.CreateMessageNode(g.GetCompilerUtil().LiteralOperand(instance), "perform:withArguments::2",
				new ParseNode[] { g.GetCompilerUtil().LiteralOperand(VObject.FromClrObject("x")), g.GetCompilerUtil().LiteralOperand(VObject.FromClrObject(5)) }, g.GetMsgNormal())));
		}

		[Fact]
		public void SnippetAnswersItsLastStatement()
		{
			z_hn_z method = new Parser().CompileSnippet("var a = 6; a = a + 1; a * 6");
			Assert.NotNull(method);
			Assert.Equal(42, ProcessScheduler.ExecuteMethod(method).ClrObject());
			// A snippet is compiled without installing its wrapper method anywhere.
			Assert.Null(z_hs_z.FindClass("Object").FindMethod(z_hs_z.Intern("_dummy:0")));
		}

		[Fact]
		public void StoredSourceIsFiledOut()
		{
			string method = "function area() {\n\t\treturn w * h;\n\t}";
			Assert.True(new Parser().StatementCheck("class Shape extends Object {\n\tvar w, h;\n\tstatic var made;\n\t" + method + "\n}\n"), Vm.ExceptionMessage());
			// What the class browser shows
			Assert.Equal(method + "\n", z_hs_z.FindClass("Shape").MethodsString());
			string path = Path.Combine(vm.Dir, "out.vs");
			Assert.Equal(true, VeFileIO.FileOut(path));
			Assert.Contains("class Shape extends Object {\nstatic var made;\nvar w, h;\n" + method + "\n}", File.ReadAllText(path));
		}

		[Fact]
		public void BadSourceInstallsNothing()
		{
			Assert.Null(new Parser().CompileSource("class Unfinished extends Object {\n\tfunction ok() { return 1; }\n\tfunction bad( { }\n}\n", true));
			Assert.Contains("line 3", Vm.ExceptionMessage());
			Assert.Null(z_hs_z.FindClass("Unfinished"));
		}
	}
}
