/*
 * Numbers every token and tree-node kind used by a walker over syntax trees for a class-based
 * scripting language with functions, namespaces, try and catch, and C-style operators. Terminal
 * kinds cover keywords, punctuation, operators and literals, while kinds from 112 upward label
 * tree shapes such as class, method and parameter definitions that stand for more than one source
 * token. The values overlap those of BasicLexerTokenTypes with different meanings, for example 4
 * is AS here but ZZ_NextToken_ZZ there, so a kind code is only meaningful against the table that
 * produced it.
 */
namespace Welvenor
{
	public class VsWalkerTokenTypes
	{
		/// <summary>
		/// End of input is 1 and 2 is unassigned, the same as in the other token table; user kinds
		/// start at 4.
		/// </summary>
		public const int EOF = 1;
		public const int NULL_TREE_LOOKAHEAD = 3;
		/// <summary>
		/// Kinds 4 to 53 are mostly keywords, listed by name, with DOT and the NUM_DOUBLE, NUM_FLT
		/// and NUM_LONG number kinds mixed in among them.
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
		/// Punctuation and operator kinds run 54 to 100, and each compound assignment directly
		/// follows its plain operator, for example DIV 70 and DIV_ASSIGN 71.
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
		/// <summary>
		/// Logical not and bitwise not have separate kinds, as do the logical and bitwise forms of
		/// and and or further down.
		/// </summary>
		public const int LNOT = 67;
		public const int BNOT = 68;
		public const int NOT_EQUAL = 69;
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
		/// Whitespace and the single-line and multi-line comment forms take 101 to 103.
		/// </summary>
		public const int WS = 101;
		public const int SL_COMMENT = 102;
		public const int ML_COMMENT = 103;
		/// <summary>
		/// Character and string literals, identifiers and integer numbers take 104 to 107; the
		/// other numeric kinds sit earlier, at 34 to 36.
		/// </summary>
		public const int CHR_LIT = 104;
		public const int STR_LIT = 105;
		public const int IDENT = 106;
		public const int NUM_INT = 107;
		public const int ESC = 108;
		public const int EXPONENT = 109;
		public const int FLOAT_SUFFIX = 110;
		public const int HEX_DIGIT = 111;
		/// <summary>
		/// From here to 156 the kinds name tree nodes rather than source text, running from
		/// ARRAY_CONST to LITERAL_const.
		/// </summary>
		public const int ARRAY_CONST = 112;
		public const int ARRAY_DECLARATOR = 113;
		public const int ARRAY_INIT = 114;
		public const int ARRAY_LIST = 115;
		public const int CASE_GROUP = 116;
		public const int CLASS_BLOCK = 117;
		public const int CLASS_DEF = 118;
		public const int CLASS_EXPR = 119;
		public const int CTOR_CALL = 120;
		public const int CTOR_DEF = 121;
		public const int ELIST = 122;
		public const int EMPTY_STAT = 123;
		public const int EXPR = 124;
		public const int EXTENDS_CLAUSE = 125;
		public const int FOR_CONDITION = 126;
		public const int FOR_INIT = 127;
		public const int FOR_ITERATOR = 128;
		public const int FUNCTION_ARGS = 129;
		public const int FUNCTION_CALL = 130;
		public const int FUNCTION_EXPR = 131;
		public const int INDEX_OP = 132;
		public const int LABELED_STAT = 133;
		public const int LOADER_STAT = 134;
		public const int MAPS_CLAUSE = 135;
		public const int METHOD_DEF = 136;
		public const int MODIFIERS = 137;
		public const int NEW_EXPR = 138;
		public const int PACKAGE_DEF = 139;
		public const int PARAMETER_DEF = 140;
		public const int PARAMETERS = 141;
		public const int PAREN_EXPR = 142;
		public const int POST_DEC = 143;
		public const int POST_INC = 144;
		public const int PRIMITIVE_DEF = 145;
		public const int RETURN_EXPR = 146;
		public const int SLIST = 147;
		public const int STATIC_INIT = 148;
		public const int SYMBOL_CONST = 149;
		public const int SUPER_CTOR_CALL = 150;
		public const int TYPE = 151;
		public const int UNARY_MINUS = 152;
		public const int UNARY_PLUS = 153;
		public const int VARIABLE_DEF = 154;
		public const int PACKAGE = 155;
		public const int LITERAL_const = 156;
	}
}
