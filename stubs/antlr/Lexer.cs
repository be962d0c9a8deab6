// A small stand-in for the ANTLR 2.7 C# runtime, written from this project's callers (BasicLexer,
// and a lexer may build on it the same way). This file holds the character input and the lexer base
// CharScanner.

namespace antlr
{
	using System;
	using System.IO;
	using System.Text;
	using antlr.collections.impl;

	/// <summary>
	/// A character source with lookahead. Characters read are kept, so mark and rewind work across
	/// any distance. Past the end, LA gives CharScanner.EOF_CHAR.
	/// </summary>
	public abstract class InputBuffer
	{
		private StringBuilder chars = new StringBuilder();
		private int pos;
		private bool atEnd;

		/// <summary>The next character, or -1 at end of input.</summary>
		protected abstract int read();

		/// <summary>The i-th character ahead, 1-based.</summary>
		public char LA(int i)
		{
			int at = pos + i - 1;
			while (chars.Length <= at && !atEnd)
			{
				int c;
				try
				{
					c = read();
				}
				catch (IOException io)
				{
					throw new CharStreamIOException(io);
				}
				if (c < 0)
					atEnd = true;
				else
					chars.Append((char)c);
			}
			return at < chars.Length ? chars[at] : CharScanner.EOF_CHAR;
		}

		public void consume()
		{
			LA(1);
			if (pos < chars.Length)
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

	public class CharBuffer : InputBuffer
	{
		private TextReader reader;

		public CharBuffer(TextReader reader)
		{
			this.reader = reader;
		}

		protected override int read()
		{
			return reader.Read();
		}
	}

	/// <summary>Reads one byte as one character.</summary>
	public class ByteBuffer : InputBuffer
	{
		private Stream stream;

		public ByteBuffer(Stream stream)
		{
			this.stream = stream;
		}

		protected override int read()
		{
			return stream.ReadByte();
		}
	}

	/// <summary>
	/// What lexers sharing one input share: the characters, the guessing depth (above zero while a
	/// syntactic predicate is on trial), the current position and the start of the current token.
	/// </summary>
	public class LexerSharedInputState
	{
		public InputBuffer input;
		public int guessing;
		public string filename;
		public int line = 1;
		public int column = 1;
		public int tokenStartLine = 1;
		public int tokenStartColumn = 1;

		public LexerSharedInputState(InputBuffer input)
		{
			this.input = input;
		}
	}

	/// <summary>
	/// The base of the generated lexers. The rules match characters into text; nextToken turns
	/// that into tokens.
	/// </summary>
	public abstract class CharScanner : TokenStream
	{
		public const char EOF_CHAR = (char)0xFFFF;

		protected LexerSharedInputState inputState;
		/// <summary>The text of the token being matched, in the original case.</summary>
		protected StringBuilder text = new StringBuilder();
		/// <summary>The token the last rule made; null when it asked for SKIP.</summary>
		protected IToken returnToken_;
		/// <summary>Always equal to LA(1) and LA(2).</summary>
		protected char cached_LA1;
		protected char cached_LA2;
		protected bool caseSensitiveLiterals = true;
		protected System.Collections.Hashtable literals;
		private bool caseSensitive = true;

		public CharScanner(LexerSharedInputState state)
		{
			inputState = state;
			refreshCache();
		}

		public abstract IToken nextToken();

		/// <summary>
		/// The i-th character ahead; lower-cased when the lexer is not case-sensitive.
		/// </summary>
		public char LA(int i)
		{
			char c = inputState.input.LA(i);
			return caseSensitive ? c : char.ToLowerInvariant(c);
		}

		private void refreshCache()
		{
			cached_LA1 = LA(1);
			cached_LA2 = LA(2);
		}

		public void setCaseSensitive(bool value)
		{
			caseSensitive = value;
			refreshCache();
		}

		/// <summary>
		/// Takes one character. Only outside a predicate trial is it added to the text (as
		/// written) and counted in the column; a trial is rewound and then matched again for real.
		/// </summary>
		public void consume()
		{
			if (inputState.guessing == 0)
			{
				text.Append(inputState.input.LA(1));
				inputState.column++;
			}
			inputState.input.consume();
			refreshCache();
		}

		public int mark()
		{
			return inputState.input.mark();
		}

		public void rewind(int mark)
		{
			inputState.input.rewind(mark);
			refreshCache();
		}

		public void match(char c)
		{
			if (cached_LA1 != c)
				throw mismatch("'" + c + "'");
			consume();
		}

		public void match(string s)
		{
			foreach (char c in s)
				match(c);
		}

		public void match(BitSet set)
		{
			if (!set.member(cached_LA1))
				throw mismatch("a character of a set");
			consume();
		}

		public void matchRange(char low, char high)
		{
			if (cached_LA1 < low || cached_LA1 > high)
				throw mismatch("'" + low + "'..'" + high + "'");
			consume();
		}

		private RecognitionException mismatch(string expected)
		{
			string found = cached_LA1 == EOF_CHAR ? "end of input" : "'" + cached_LA1 + "'";
			return new RecognitionException("expecting " + expected + ", found " + found, getFilename(), getLine(), getColumn());
		}

		public void newline()
		{
			inputState.line++;
			inputState.column = 1;
		}

		/// <summary>Empties the text and records the current position as the next token's start.</summary>
		public void resetText()
		{
			text.Length = 0;
			inputState.tokenStartLine = inputState.line;
			inputState.tokenStartColumn = inputState.column;
		}

		/// <summary>A token of the type at the start position saved by resetText; the caller sets its text.</summary>
		public IToken makeToken(int type)
		{
			IToken token = new CommonToken(type, null);
			token.setLine(inputState.tokenStartLine);
			token.setColumn(inputState.tokenStartColumn);
			return token;
		}

		public virtual void uponEOF()
		{
		}

		public string getFilename()
		{
			return inputState.filename;
		}

		public int getLine()
		{
			return inputState.line;
		}

		public int getColumn()
		{
			return inputState.column;
		}
	}
}
