using Welvenor;
using Xunit;
using static Welvenor.Tests.VmFixture;

namespace Welvenor.Tests
{
	/// <summary>
	/// Class-side variables keep their values between calls and through an image save and load;
	/// a text that does not parse reports the parser's message.
	/// </summary>
	public class StaticVariableTests : IClassFixture<VmFixture>
	{
		const string CounterSource =
			"class Counter extends Object {\n" +
			"\tstatic var count;\n" +
			"\tstatic function reset() { count = 0; return count; }\n" +
			"\tstatic function bump() { count = count + 1; return count; }\n" +
			"}\n";

		public StaticVariableTests(VmFixture fixture)
		{
			Assert.True(new Parser().StatementCheck(CounterSource), Vm.ExceptionMessage());
		}

		[Fact]
		public void StaticVariableKeepsItsValueThroughTheImage()
		{
			Run("Counter.reset()");
			Assert.Equal(1, Run("Counter.bump()"));
			Assert.Equal(2, Run("Counter.bump()"));

			Vm.Save();
			Vm.Shutdown();
			Vm.Initialize();
			Assert.Equal(3, Run("Counter.bump()"));
		}

		[Fact]
		public void TextThatDoesNotParseReportsTheParserMessage()
		{
			object result = null;
			string err = null;
			Assert.False(Vm.Eval("x = (1 +", ref result, ref err));
			Assert.NotNull(err);
			Assert.NotEqual("The text does not compile", err);
		}
	}
}
