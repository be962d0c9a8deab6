using System.Collections.Generic;
using System.IO;
using System.Linq;
using antlr.collections;
using Welvenor;
using Xunit;

namespace Welvenor.Tests
{
	public class VsParserTests
	{
		private static AST Parse(string source)
		{
			VsParser parser = new VsParser(new VsLexer(new StringReader(source + "\n")));
			parser.start();
			return parser.getAST();
		}

		// Every node of the tree and its siblings, in document order.
		private static List<AST> Nodes(AST node)
		{
			List<AST> nodes = new List<AST>();
			for (; node != null; node = node.getNextSibling())
			{
				nodes.Add(node);
				nodes.AddRange(Nodes(node.getFirstChild()));
			}
			return nodes;
		}

		[Fact]
		public void ParsesVsSource()
		{
			string source =
				"include \"Base.vs\";\n" +
				"class Counter extends Object {\n" +
				"\tvar count; // instance side\n" +
				"\tstatic var created;\n" +
				"\tfunction countTo(limit, step) {\n" +
				"\t\twhile (count < limit) { count = count + step * 2; }\n" +
				"\t\t/* a comment\n\t\t   over two lines */\n" +
				"\t\tif (count == limit) { return #done; } else { return 'c'; }\n" +
				"\t}\n" +
				"\tstatic primitive println(anObject) { \"Welvenor.Vm PrintLn object\" }\n" +
				"}\n" +
				"Demo = Counter.apply(function(x) { return x >= 2.5; });";
			AST tree = Parse(source);
			List<AST> nodes = Nodes(tree);

			Assert.Equal(VsParser.INCLUDE, tree.Type);
			Assert.Equal("\"Base.vs\"", tree.getFirstChild().getText());
			AST classDef = tree.getNextSibling();
			Assert.Equal(VsParser.CLASS_DEF, classDef.Type);
			Assert.Equal("Counter", classDef.getFirstChild().getText());
			Assert.Equal(VsParser.LOADER_STAT, classDef.getNextSibling().Type);

			// "static var created": a VARIABLE_DEF whose MODIFIERS hold the static keyword.
			AST created = nodes.First(n => n.Type == VsParser.IDENT && n.getText() == "created");
			AST staticVar = nodes.First(n => n.Type == VsParser.VARIABLE_DEF && n.getFirstChild().getNextSibling() == created);
			Assert.Equal("static", staticVar.getFirstChild().getFirstChild().getText());

			AST method = nodes.First(n => n.Type == VsParser.METHOD_DEF);
			Assert.Equal("countTo", method.getFirstChild().getNextSibling().getNextSibling().getText());
			Assert.Equal(2, Nodes(method.getFirstChild()).Count(n => n.Type == VsParser.PARAMETER_DEF));
			AST ifNode = nodes.First(n => n.Type == VsParser.IF);
			Assert.Equal(VsParser.SLIST, ifNode.getFirstChild().getNextSibling().getNextSibling().Type);	// else part
			Assert.Contains(nodes, n => n.Type == VsParser.PLUS);
			Assert.Contains(nodes, n => n.Type == VsParser.STAR);
			Assert.Contains(nodes, n => n.Type == VsParser.FUNCTION_EXPR);
			Assert.Equal("\"Welvenor.Vm PrintLn object\"", nodes.First(n => n.Type == VsParser.PRIMITIVE_DEF)
				.getFirstChild().getNextSibling().getNextSibling().getNextSibling().getNextSibling().getText());

			Assert.Equal("done", nodes.First(n => n.Type == VsParser.SYMBOL_CONST).getFirstChild().getText());
			Assert.Equal("'c'", nodes.First(n => n.Type == VsParser.CHR_LIT).getText());
			Assert.Equal("2", nodes.First(n => n.Type == VsParser.NUM_INT).getText());
			Assert.Equal("2.5", nodes.First(n => n.Type == VsParser.NUM_DOUBLE).getText());
			Assert.Equal(">=", nodes.First(n => n.Type == VsParser.GTE).getText());

			// Positions are 1-based and a tab is one column; lines inside the comment are counted.
			antlr.LineNumberAST whileNode = (antlr.LineNumberAST)nodes.First(n => n.Type == VsParser.WHILE);
			Assert.Equal(6, whileNode.Line);
			Assert.Equal(3, whileNode.Column);
			Assert.Equal(9, ((antlr.LineNumberAST)ifNode).Line);
		}

		[Fact]
		public void ReportsLexicalError()
		{
			antlr.TokenStreamException e = Assert.ThrowsAny<antlr.TokenStreamException>(
				() => Parse("class A {\n\tvar s;\n}\nX = \"open;"));
			Assert.StartsWith("line 4:5: unterminated string", e.Message);
		}
	}
}
