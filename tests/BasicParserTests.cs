using System.Collections.Generic;
using System.IO;
using antlr;
using antlr.collections;
using Xunit;

namespace Welvenor.Tests
{
	/// <summary>
	/// Basic source through the project's BasicLexer and BasicParser.
	/// </summary>
	public class BasicParserTests
	{
		private static AST Parse(string source)
		{
			BasicParser parser = new BasicParser(new BasicLexer(new StringReader(source)));
			parser.start();
			return parser.getAST();
		}

		private static List<AST> Children(AST node)
		{
			List<AST> list = new List<AST>();
			for (AST c = node.getFirstChild(); c != null; c = c.getNextSibling())
				list.Add(c);
			return list;
		}

		/// <summary>The token nodes under a node, left to right.</summary>
		private static List<AST> Leaves(AST node)
		{
			List<AST> list = new List<AST>();
			foreach (AST c in Children(node))
			{
				if (c.getFirstChild() == null)
					list.Add(c);
				else
					list.AddRange(Leaves(c));
			}
			return list;
		}

		[Fact]
		public void ParsesStatementsIntoTree()
		{
			AST root = Parse("Dim x\nx = 1 + 2\nMsgBox x\n");

			Assert.Equal(BasicParser.ZZ_START_ZZ, root.Type);
			Assert.Null(root.getNextSibling());
			List<AST> statements = Children(root);
			Assert.Equal(3, statements.Count);
			int[] kinds = { BasicParser.ZZ_DIM_STMT_ZZ, BasicParser.ZZ_ASSIGN_STMT_ZZ, BasicParser.ZZ_MSGBOX_STMT_ZZ };
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(BasicParser.ZZ_STMT_ZZ, statements[i].Type);
				AST simple = statements[i].getFirstChild();
				Assert.Equal(BasicParser.ZZ_SIMPLE_STMT_ZZ, simple.Type);
				Assert.Equal(kinds[i], simple.getFirstChild().Type);
			}

			AST assign = statements[1].getFirstChild().getFirstChild();
			List<AST> sides = Children(assign);
			Assert.Equal(BasicParser.ZZ_ASSIGN_LHS_ZZ, sides[0].Type);
			Assert.Equal(BasicParser.ZZ_ASSIGN_RHS_ZZ, sides[1].Type);
			List<AST> tokens = Leaves(assign);
			Assert.Equal(new[] { "x", "1", "+", "2" }, tokens.ConvertAll(t => t.getText()));
			Assert.Equal(new[] { BasicParser.ZZ_Identifier_ZZ, BasicParser.ZZ_LitInt_ZZ, BasicParser.ZZ_OpPlus_ZZ, BasicParser.ZZ_LitInt_ZZ },
				tokens.ConvertAll(t => t.Type));
			LineNumberAST plus = (LineNumberAST)tokens[2];
			Assert.Equal(2, plus.Line);
			Assert.Equal(7, plus.Column);

			Assert.Equal(new[] { "x" }, Leaves(statements[2]).ConvertAll(t => t.getText()));
		}

		[Fact]
		public void SyntaxErrorReportsPositionAndToken()
		{
			MismatchedTokenException ex = Assert.Throws<MismatchedTokenException>(() => Parse("Dim x\nDim 5\n"));

			Assert.StartsWith("line 2:5: ", ex.Message);
			Assert.Contains("ZZ_Identifier_ZZ", ex.Message);
			Assert.EndsWith("found '5'", ex.Message);
		}
	}
}
