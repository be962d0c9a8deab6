/*
 * Defines the integer token type constants of the lexer. EOF is 1, keywords come next, then
 * punctuation and operators, and last whitespace, comments, literals and number parts up to 111.
 * The values 1 through 111 match VsTokenTypes name for name, so a lexer token type compares equal
 * to the same name in that class.
 */
using Antlr.Runtime;

namespace Welvenor {
	/// <summary>
	/// Holds only const ints, and C# compiles their values into each user, so changing a number
	/// means recompiling the code that reads it.
	/// </summary>
	public class VsLexerTokenTypes {
		/// <summary>
		/// EOF is 1 and the numbering skips 2; NULL_TREE_LOOKAHEAD is 3.
		/// </summary>
		public const int EOF = 1;
		public const int NULL_TREE_LOOKAHEAD = 3;
		/// <summary>
		/// The keywords AS through WITH take 4 to 53 in alphabetical order.
		/// </summary>
		public const int AS = 4;
		public const int BREAK = 5;
		public const int CASE = 6;
		public const int CATCH = 7;
		public const int CLASS = 8;
		public const int CONTINUE = 9;
		public const int DEFAULT = 10;
		public const int DO = 11;
		public const int DOT = 12;
		public const int DYNAMIC = 13;
		public const int ELSE = 14;
		public const int ENUM = 15;
		public const int EXTENDS = 16;
		public const int FALSE = 17;
		public const int FINALLY = 18;
		public const int FOR = 19;
		public const int FUNCTION = 20;
		public const int GET = 21;
		public const int GOTO = 22;
		public const int HANDLER = 23;
		public const int IF = 24;
		public const int IN = 25;
		public const int INCLUDE = 26;
		public const int INSTANCEOF = 27;
		public const int IS = 28;
		public const int MAPS = 29;
		public const int NAMESPACE = 30;
		public const int NEW = 31;
		public const int NIL = 32;
		public const int NULL = 33;
		public const int NUM_DOUBLE = 34;
		public const int NUM_FLT = 35;
		public const int NUM_LONG = 36;
		public const int PRIMITIVE = 37;
		public const int PUBLIC = 38;
		public const int RETURN = 39;
		public const int SET = 40;
		public const int STATIC = 41;
		public const int SUPER = 42;
		public const int SWITCH = 43;
		public const int THIS = 44;
		public const int THROW = 45;
		public const int TRUE = 46;
		public const int TRY = 47;
		public const int TYPEOF = 48;
		public const int UNDEFINED = 49;
		public const int USE = 50;
		public const int VAR = 51;
		public const int WHILE = 52;
		public const int WITH = 53;
		/// <summary>
		/// Punctuation and operators start at 54 with SHARP and run to SEMI at 100.
		/// </summary>
		public const int SHARP = 54;
		public const int DOLLAR = 55;
		public const int QUESTION = 56;
		public const int LPAREN = 57;
		public const int RPAREN = 58;
		public const int LBRACK = 59;
		public const int RBRACK = 60;
		public const int LCURLY = 61;
		public const int RCURLY = 62;
		public const int COLON = 63;
		public const int COMMA = 64;
		public const int ASSIGN = 65;
		public const int EQUAL = 66;
		public const int LNOT = 67;
		public const int BNOT = 68;
		public const int NOT_EQUAL = 69;
		/// <summary>
		/// Each compound assignment sits one above its operator. For example, DIV is 70 and
		/// DIV_ASSIGN is 71, and PLUS is 72 and PLUS_ASSIGN is 73.
		/// </summary>
		public const int DIV = 70;
		public const int DIV_ASSIGN = 71;
		public const int PLUS = 72;
		public const int PLUS_ASSIGN = 73;
		public const int INC = 74;
		public const int MINUS = 75;
		public const int MINUS_ASSIGN = 76;
		public const int DEC = 77;
		public const int STAR = 78;
		public const int STAR_ASSIGN = 79;
		public const int MOD = 80;
		public const int MOD_ASSIGN = 81;
		public const int SR = 82;
		public const int SR_ASSIGN = 83;
		public const int BSR = 84;
		public const int BSR_ASSIGN = 85;
		public const int GTE = 86;
		public const int GTHAN = 87;
		public const int SL = 88;
		public const int SL_ASSIGN = 89;
		public const int LTE = 90;
		public const int LTHAN = 91;
		public const int BXOR = 92;
		public const int BXOR_ASSIGN = 93;
		public const int BOR = 94;
		public const int BOR_ASSIGN = 95;
		public const int LOR = 96;
		public const int BAND = 97;
		public const int BAND_ASSIGN = 98;
		public const int LAND = 99;
		public const int SEMI = 100;
		/// <summary>
		/// From 101 on come whitespace, the two comment kinds, character and string literals,
		/// identifiers and integers.
		/// </summary>
		public const int WS = 101;
		public const int SL_COMMENT = 102;
		public const int ML_COMMENT = 103;
		public const int CHR_LIT = 104;
		public const int STR_LIT = 105;
		public const int IDENT = 106;
		public const int NUM_INT = 107;
		/// <summary>
		/// ESC, EXPONENT, FLOAT_SUFFIX and HEX_DIGIT end the set at 111.
		/// </summary>
		public const int ESC = 108;
		public const int EXPONENT = 109;
		public const int FLOAT_SUFFIX = 110;
		public const int HEX_DIGIT = 111;
	}
}
