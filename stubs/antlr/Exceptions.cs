// A small stand-in for the ANTLR 2.7 C# runtime, written from this project's callers (the generated
// parsers, lexers and tree walkers). This file holds the exceptions. RecognitionException is what
// the generated code catches for syntax errors and failed predicates; the TokenStream and CharStream
// exceptions are separate branches for the lexer's input and output.

namespace antlr
{
	using System;
	using System.IO;
	using antlr.collections;

	public class ANTLRException : Exception
	{
		public ANTLRException(string message) : base(message)
		{
		}

		public ANTLRException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	/// <summary>
	/// A syntax error. The message starts with the position when one is known:
	/// "file:line 3:7: expecting ...".
	/// </summary>
	public class RecognitionException : ANTLRException
	{
		public RecognitionException(string message) : base(message)
		{
		}

		public RecognitionException(string message, string fileName, int line, int column)
			: base(At(fileName, line, column) + message)
		{
		}

		private static string At(string fileName, int line, int column)
		{
			string at = fileName != null ? fileName + ":" : "";
			if (line > 0)
				at += "line " + line + ":" + column + ": ";
			else if (at.Length > 0)
				at += " ";
			return at;
		}

		protected static string Describe(IToken token)
		{
			if (token == null || token.Type == Token.EOF_TYPE)
				return "end of input";
			return "'" + token.getText() + "'";
		}

		protected static string Describe(AST node)
		{
			if (node == null || node.Type == 3)
				return "end of subtree";
			return "'" + node.getText() + "'";
		}

		protected static string Name(string[] tokenNames, int type)
		{
			if (tokenNames != null && type >= 0 && type < tokenNames.Length)
				return tokenNames[type];
			return "<" + type + ">";
		}
	}

	public class MismatchedTokenException : RecognitionException
	{
		public MismatchedTokenException() : base("mismatched tree node")
		{
		}

		public MismatchedTokenException(string[] tokenNames, IToken token, int expecting, string fileName)
			: base("expecting " + Name(tokenNames, expecting) + ", found " + Describe(token),
				fileName, token.getLine(), token.getColumn())
		{
		}

		public MismatchedTokenException(string[] tokenNames, AST node, int expecting)
			: base("expecting " + Name(tokenNames, expecting) + ", found " + Describe(node))
		{
		}
	}

	public class NoViableAltException : RecognitionException
	{
		public NoViableAltException(IToken token, string fileName)
			: base("unexpected " + Describe(token), fileName, token.getLine(), token.getColumn())
		{
		}

		public NoViableAltException(AST node) : base("unexpected node " + Describe(node))
		{
		}
	}

	public class NoViableAltForCharException : RecognitionException
	{
		public NoViableAltForCharException(char c, string fileName, int line, int column)
			: base("unexpected " + (c == CharScanner.EOF_CHAR ? "end of input" : "character '" + c + "'"),
				fileName, line, column)
		{
		}
	}

	/// <summary>A failed semantic predicate.</summary>
	public class SemanticException : RecognitionException
	{
		public SemanticException(string message) : base(message)
		{
		}
	}

	/// <summary>An error of a token stream, passed from the lexer to the parser.</summary>
	public class TokenStreamException : ANTLRException
	{
		public TokenStreamException(string message) : base(message)
		{
		}

		public TokenStreamException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	public class TokenStreamIOException : TokenStreamException
	{
		public TokenStreamIOException(IOException io) : base(io.Message, io)
		{
		}
	}

	/// <summary>A lexical error; the RecognitionException is the InnerException.</summary>
	public class TokenStreamRecognitionException : TokenStreamException
	{
		public TokenStreamRecognitionException(RecognitionException ex) : base(ex.Message, ex)
		{
		}
	}

	public class CharStreamException : ANTLRException
	{
		public CharStreamException(string message) : base(message)
		{
		}
	}

	public class CharStreamIOException : CharStreamException
	{
		public IOException io;

		public CharStreamIOException(IOException io) : base(io.Message)
		{
			this.io = io;
		}
	}
}
