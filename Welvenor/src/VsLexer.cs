using System;
using System.Collections.Generic;
using System.IO;
using static Welvenor.VsLexerTokenTypes;

namespace Welvenor
{
	/// <summary>
	/// The lexer of the Vs language: it turns script text into the tokens VsParser reads, numbered
	/// as in VsLexerTokenTypes. Whitespace and comments are skipped. Every token carries the 1-based
	/// line and column of its first character, a tab counting as one column, because
	/// ParseNode.ExtractSource cuts method texts out of the source with these positions. At the end
	/// of the text it returns EOF, as often as it is asked.
	/// </summary>
	public class VsLexer : antlr.TokenStream
	{
		/// <summary>
		/// Only the words the parser matches are reserved; the other lower-case names of the
		/// vocabulary (as, get, set, in, is, with, use, ...) stay identifiers. "package" lies
		/// outside the lexer vocabulary, but the parser's start rule matches it as PACKAGE.
		/// </summary>
		private static readonly Dictionary<string, int> keywords = new Dictionary<string, int>
		{
			{ "break", BREAK }, { "case", CASE }, { "catch", CATCH }, { "class", CLASS },
			{ "continue", CONTINUE }, { "default", DEFAULT }, { "do", DO }, { "else", ELSE },
			{ "extends", EXTENDS }, { "false", FALSE }, { "finally", FINALLY }, { "for", FOR },
			{ "function", FUNCTION }, { "if", IF }, { "include", INCLUDE },
			{ "instanceof", INSTANCEOF }, { "maps", MAPS }, { "new", NEW }, { "nil", NIL },
			{ "null", NULL }, { "primitive", PRIMITIVE }, { "return", RETURN }, { "static", STATIC },
			{ "super", SUPER }, { "switch", SWITCH }, { "this", THIS }, { "true", TRUE },
			{ "try", TRY }, { "undefined", UNDEFINED }, { "var", VAR }, { "while", WHILE },
			{ "package", VsTokenTypes.PACKAGE },
		};

		/// <summary>
		/// Operators and punctuation. The longest one that fits is taken, so ">>>=" wins over
		/// ">>>", ">>" and ">". "/" never starts a comment here: comments are skipped before.
		/// </summary>
		private static readonly Dictionary<string, int> operators = new Dictionary<string, int>
		{
			{ "#", SHARP }, { "$", DOLLAR }, { "?", QUESTION }, { "(", LPAREN }, { ")", RPAREN },
			{ "[", LBRACK }, { "]", RBRACK }, { "{", LCURLY }, { "}", RCURLY }, { ":", COLON },
			{ ",", COMMA }, { ".", DOT }, { ";", SEMI }, { "=", ASSIGN }, { "==", EQUAL },
			{ "!", LNOT }, { "~", BNOT }, { "!=", NOT_EQUAL }, { "/", DIV }, { "/=", DIV_ASSIGN },
			{ "+", PLUS }, { "+=", PLUS_ASSIGN }, { "++", INC }, { "-", MINUS },
			{ "-=", MINUS_ASSIGN }, { "--", DEC }, { "*", STAR }, { "*=", STAR_ASSIGN },
			{ "%", MOD }, { "%=", MOD_ASSIGN }, { ">>", SR }, { ">>=", SR_ASSIGN }, { ">>>", BSR },
			{ ">>>=", BSR_ASSIGN }, { ">=", GTE }, { ">", GTHAN }, { "<<", SL },
			{ "<<=", SL_ASSIGN }, { "<=", LTE }, { "<", LTHAN }, { "^", BXOR },
			{ "^=", BXOR_ASSIGN }, { "|", BOR }, { "|=", BOR_ASSIGN }, { "||", LOR },
			{ "&", BAND }, { "&=", BAND_ASSIGN }, { "&&", LAND },
		};

		private const int longestOperator = 4;

		private TextReader reader;
		// The whole text, read at the first nextToken; pos indexes the next character.
		private string source;
		private int pos;
		// Line and column of source[pos].
		private int line = 1;
		private int column = 1;

		public VsLexer(TextReader reader)
		{
			this.reader = reader;
		}

		/// <summary>
		/// Returns the next token. Errors (a stray character, an unterminated string, character
		/// literal or comment) come as a TokenStreamRecognitionException whose message starts
		/// with "line L:C: ", the position where the faulty token starts.
		/// </summary>
		public antlr.IToken nextToken()
		{
			if (source == null)
				source = reader.ReadToEnd();
			SkipWhitespaceAndComments();

			int startLine = line;
			int startColumn = column;
			int start = pos;
			if (pos >= source.Length)
				return MakeToken(antlr.Token.EOF_TYPE, "", startLine, startColumn);

			char c = source[pos];
			int type;
			if (IsIdentStart(c))
				type = Identifier(start);
			else if (IsDigit(c))
				type = Number();
			else if (c == '"')
				type = StringLiteral(startLine, startColumn);
			else if (c == '\'')
				type = CharLiteral(startLine, startColumn);
			else
				type = Operator(startLine, startColumn);
			return MakeToken(type, source.Substring(start, pos - start), startLine, startColumn);
		}

		private static antlr.IToken MakeToken(int type, string text, int line, int column)
		{
			antlr.IToken token = new antlr.CommonToken(type, text);
			token.setLine(line);
			token.setColumn(column);
			return token;
		}

		/// <summary>
		/// A lexical error goes to the parser as a TokenStreamException, which no parser rule
		/// catches, so it ends the parse; the RecognitionException inside gives the position.
		/// </summary>
		private static antlr.TokenStreamException Error(string message, int line, int column)
		{
			return new antlr.TokenStreamRecognitionException(
				new antlr.RecognitionException(message, null, line, column));
		}

		/// <summary>
		/// The character n places ahead, or '\0' past the end of the text.
		/// </summary>
		private char Peek(int n)
		{
			return pos + n < source.Length ? source[pos + n] : '\0';
		}

		/// <summary>
		/// Moves past one character. A newline starts the next line at column 1; any other
		/// character, a tab or a carriage return as well, takes one column.
		/// </summary>
		private void Advance()
		{
			if (source[pos] == '\n')
			{
				line++;
				column = 1;
			}
			else
				column++;
			pos++;
		}

		private static bool IsIdentStart(char c)
		{
			return c == '_' || char.IsLetter(c);
		}

		private static bool IsDigit(char c)
		{
			return c >= '0' && c <= '9';
		}

		/// <summary>
		/// Skips blanks, line ends, "// ..." up to the end of the line and "/* ... */"
		/// (lines are counted inside).
		/// </summary>
		private void SkipWhitespaceAndComments()
		{
			while (pos < source.Length)
			{
				char c = source[pos];
				if (char.IsWhiteSpace(c))
					Advance();
				else if (c == '/' && Peek(1) == '/')
				{
					while (pos < source.Length && source[pos] != '\n')
						Advance();
				}
				else if (c == '/' && Peek(1) == '*')
				{
					int startLine = line;
					int startColumn = column;
					Advance();
					Advance();
					while (!(Peek(0) == '*' && Peek(1) == '/'))
					{
						if (pos >= source.Length)
							throw Error("unterminated comment", startLine, startColumn);
						Advance();
					}
					Advance();
					Advance();
				}
				else
					return;
			}
		}

		/// <summary>
		/// Letters, digits and '_', not starting with a digit. A reserved word gives its keyword
		/// type instead of IDENT; '$' is a token of its own and no part of a name.
		/// </summary>
		private int Identifier(int start)
		{
			while (pos < source.Length && (IsIdentStart(source[pos]) || IsDigit(source[pos])))
				Advance();
			int type;
			if (keywords.TryGetValue(source.Substring(start, pos - start), out type))
				return type;
			return IDENT;
		}

		/// <summary>
		/// Decimal digits give NUM_INT (read with int.Parse); digits '.' digits give NUM_DOUBLE
		/// (read with decimal.Parse). A '.' not followed by a digit is left for DOT, so "3.x"
		/// is three tokens.
		/// </summary>
		private int Number()
		{
			while (IsDigit(Peek(0)))
				Advance();
			if (Peek(0) != '.' || !IsDigit(Peek(1)))
				return NUM_INT;
			Advance();
			while (IsDigit(Peek(0)))
				Advance();
			return NUM_DOUBLE;
		}

		/// <summary>
		/// A string in double quotes on one line. The text keeps the quotes and any backslash
		/// escape as written (a backslash only keeps the next character from ending the string);
		/// the factories strip the quotes.
		/// </summary>
		private int StringLiteral(int startLine, int startColumn)
		{
			Advance();
			while (Peek(0) != '"')
			{
				if (pos >= source.Length || Peek(0) == '\n' || Peek(0) == '\r')
					throw Error("unterminated string literal", startLine, startColumn);
				if (Peek(0) == '\\' && Peek(1) != '\n' && Peek(1) != '\r' && Peek(1) != '\0')
					Advance();
				Advance();
			}
			Advance();
			return STR_LIT;
		}

		/// <summary>
		/// A character literal: one character, or a backslash and one character, in single
		/// quotes. The text keeps the quotes; ParseNodeFactory takes the character at index 1.
		/// </summary>
		private int CharLiteral(int startLine, int startColumn)
		{
			Advance();
			char c = Peek(0);
			if (pos >= source.Length || c == '\'' || c == '\n' || c == '\r')
				throw Error("bad character literal", startLine, startColumn);
			if (c == '\\' && Peek(1) != '\n' && Peek(1) != '\r' && Peek(1) != '\0')
				Advance();
			Advance();
			if (Peek(0) != '\'')
				throw Error("unterminated character literal", startLine, startColumn);
			Advance();
			return CHR_LIT;
		}

		/// <summary>
		/// The longest operator that starts here; anything else is a stray character.
		/// </summary>
		private int Operator(int startLine, int startColumn)
		{
			for (int length = Math.Min(longestOperator, source.Length - pos); length > 0; length--)
			{
				int type;
				if (operators.TryGetValue(source.Substring(pos, length), out type))
				{
					for (int i = 0; i < length; i++)
						Advance();
					return type;
				}
			}
			throw new antlr.TokenStreamRecognitionException(
				new antlr.NoViableAltForCharException(source[pos], null, startLine, startColumn));
		}
	}
}
