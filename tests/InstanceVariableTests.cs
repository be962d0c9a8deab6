using Welvenor;
using Xunit;
using static Welvenor.Tests.VmFixture;

namespace Welvenor.Tests
{
	/// <summary>
	/// Objects of a class defined by file-in, made with new on a start without an image, keep their
	/// fields, also through an image save and load; so do a dictionary and a list their entries, and
	/// a method its literal array.
	/// </summary>
	public class InstanceVariableTests : IClassFixture<VmFixture>
	{
		const string CellSource =
			"class Cell extends Object {\n" +
			"\tvar n;\n" +
			"\tfunction init(x) { n = x; return this; }\n" +
			"\tfunction get() { return n; }\n" +
			"\tfunction pair() { return [1 \"s\"]; }\n" +
			"}\n" +
			"class Dictionary extends Object {\n" +
			"\tstatic primitive make() { \"Welvenor.VDictionary .ctor\" }\n" +
			"\tprimitive atPut(k, v) { \"Welvenor.VDictionary AtPut object object\" }\n" +
			"\tprimitive at(k) { \"Welvenor.VDictionary At object\" }\n" +
			"}\n" +
			"class List {\n" +
			"\tstatic primitive make() { \"Welvenor.VList .ctor\" }\n" +
			"\tprimitive add(x) { \"Welvenor.VList Add object\" }\n" +
			"\tprimitive at(i) { \"Welvenor.VList At int\" }\n" +
			"}\n";

		public InstanceVariableTests(VmFixture fixture)
		{
			Assert.True(new Parser().StatementCheck(CellSource), Vm.ExceptionMessage());
		}

		[Fact]
		public void FieldsKeepTheirValuesThroughTheImage()
		{
			Assert.Equal(9, Run("var c = new Cell(); c.init(9); c.get()"));
			Assert.Equal(7, Run("Kept = new Cell(); Kept.init(7); Kept.get()"));
			Assert.Equal(5, Run("Table = Dictionary.make(); Table.atPut(\"n\", 5); Table.at(\"n\")"));
			Assert.Equal("four", Run("Items = List.make(); Items.add(4); Items.add(\"four\"); Items.at(1)"));

			Vm.Save();
			Vm.Shutdown();
			Vm.Initialize();
			Assert.Equal(7, Run("Kept.get()"));
			Assert.Equal(new object[] { 1, "s" }, Run("Kept.pair()"));
			Assert.Equal(5, Run("Table.at(\"n\")"));
			Assert.Equal(4, Run("Items.at(0)"));
			Assert.Equal("four", Run("Items.at(1)"));
		}
	}
}
