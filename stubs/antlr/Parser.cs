// A small stand-in for the ANTLR 2.7 C# runtime, written from this project's callers (the generated
// parsers, lexers and tree walkers). This file holds tokens, the token buffer, the parser base
// LLkParser and the tree walker base TreeParser.

namespace Antlr.Runtime { }

namespace antlr
{
	using System;
	using System.Collections.Generic;
	using antlr.collections;
	using antlr.collections.impl;

	public interface IToken
	{
		int Type { get; set; }
		string getText();
		void setText(string text);
		/// <summary>1-based line of the token's first character.</summary>
		int getLine();
		void setLine(int line);
		/// <summary>1-based column of the token's first character.</summary>
		int getColumn();
		void setColumn(int column);
	}

	/// <summary>
	/// A token: type, text and start position. EOF_TYPE is 1, the EOF constant of every parser.
	/// </summary>
	public class Token : IToken
	{
		public const int INVALID_TYPE = 0;
		public const int EOF_TYPE = 1;
		/// <summary>A lexer rule returning this type makes no token.</summary>
		public const int SKIP = -1;

		private int type;
		private string text;
		private int line;
		private int column;

		public Token(int type, string text)
		{
			this.type = type;
			this.text = text;
		}

		public int Type
		{
			get { return type; }
			set { type = value; }
		}

		public string getText()
		{
			return text;
		}

		public void setText(string text)
		{
			this.text = text;
		}

		public int getLine()
		{
			return line;
		}

		public void setLine(int line)
		{
			this.line = line;
		}

		public int getColumn()
		{
			return column;
		}

		public void setColumn(int column)
		{
			this.column = column;
		}
	}

	public class CommonToken : Token
	{
		public CommonToken(int type, string text) : base(type, text)
		{
		}
	}

	/// <summary>
	/// A source of tokens. At end of input it keeps returning tokens of type Token.EOF_TYPE.
	/// </summary>
	public interface TokenStream
	{
		IToken nextToken();
	}

	/// <summary>
	/// The parser's lookahead over a TokenStream. Tokens are kept, so mark and rewind work across
	/// any distance.
	/// </summary>
	public class TokenBuffer
	{
		private TokenStream input;
		private List<IToken> tokens = new List<IToken>();
		private int pos;

		public TokenBuffer(TokenStream input)
		{
			this.input = input;
		}

		/// <summary>The i-th token ahead, 1-based.</summary>
		public IToken LT(int i)
		{
			int at = pos + i - 1;
			while (tokens.Count <= at)
			{
				// Past the end the last EOF token stands for every further one.
				IToken last = tokens.Count > 0 ? tokens[tokens.Count - 1] : null;
				tokens.Add(last != null && last.Type == Token.EOF_TYPE ? last : input.nextToken());
			}
			return tokens[at];
		}

		public int LA(int i)
		{
			return LT(i).Type;
		}

		public void consume()
		{
			LT(1);
			pos++;
		}

		public int mark()
		{
			return pos;
		}

		public void rewind(int mark)
		{
			pos = mark;
		}
	}

	/// <summary>
	/// What parsers sharing one input share: the token buffer and the guessing depth (above zero
	/// while a syntactic predicate is on trial).
	/// </summary>
	public class ParserSharedInputState
	{
		public TokenBuffer input;
		public int guessing;
		public string filename;

		public ParserSharedInputState(TokenBuffer input)
		{
			this.input = input;
		}
	}

	/// <summary>
	/// The base of the generated parsers. Each rule leaves its tree in returnAST.
	/// </summary>
	public class LLkParser
	{
		protected ParserSharedInputState inputState;
		protected string[] tokenNames;
		protected AST returnAST;
		protected ASTFactory astFactory;

		public LLkParser(ParserSharedInputState state, int k)
		{
			inputState = state;
		}

		public LLkParser(TokenBuffer input, int k) : this(new ParserSharedInputState(input), k)
		{
		}

		public LLkParser(TokenStream lexer, int k) : this(new TokenBuffer(lexer), k)
		{
		}

		public int LA(int i)
		{
			return inputState.input.LA(i);
		}

		public IToken LT(int i)
		{
			return inputState.input.LT(i);
		}

		/// <summary>Consumes the next token if it has the type, else throws.</summary>
		public void match(int type)
		{
			if (LA(1) != type)
				throw new MismatchedTokenException(tokenNames, LT(1), type, getFilename());
			inputState.input.consume();
		}

		public int mark()
		{
			return inputState.input.mark();
		}

		public void rewind(int mark)
		{
			inputState.input.rewind(mark);
		}

		public AST getAST()
		{
			return returnAST;
		}

		public ASTFactory getASTFactory()
		{
			return astFactory;
		}

		public string getFilename()
		{
			return inputState.filename;
		}

		public virtual void reportError(RecognitionException ex)
		{
			Console.Error.WriteLine(ex.Message);
		}

		/// <summary>Skips tokens up to one in the follow set, or to end of input.</summary>
		public virtual void recover(RecognitionException ex, BitSet follow)
		{
			while (LA(1) != Token.EOF_TYPE && !follow.member(LA(1)))
				inputState.input.consume();
		}
	}

	/// <summary>
	/// The base of the generated tree walkers. Each rule leaves the next node to walk in retTree_.
	/// </summary>
	public class TreeParser
	{
		/// <summary>
		/// Stands for "no node" so that Type can be read; its type 3 is NULL_TREE_LOOKAHEAD.
		/// </summary>
		protected static readonly AST ASTNULL = makeASTNULL();

		protected AST retTree_;
		protected string[] tokenNames;

		private static AST makeASTNULL()
		{
			CommonAST node = new CommonAST();
			node.initialize(3, "<ASTNULL>");
			return node;
		}

		/// <summary>Throws unless the node is a real node of the type; it does not advance.</summary>
		protected void match(AST node, int type)
		{
			if (node == null || node == ASTNULL || node.Type != type)
				throw new MismatchedTokenException(tokenNames, node, type);
		}

		public virtual void reportError(RecognitionException ex)
		{
			Console.Error.WriteLine(ex.Message);
		}
	}
}
