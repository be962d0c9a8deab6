/*
 * Integer token-type codes for a lexer. They run 1, then 3 to 118, and no constant here has the
 * value 2. They are compile-time constants, so any code that uses them has the numbers built in
 * and must be rebuilt if they are renumbered.
 */
namespace Welvenor
{
	public class RubyLexerTokenTypes
	{
		/// <summary>
		/// EOF and END_OF_FILE are separate codes, 1 and 118.
		/// </summary>
		public const int EOF = 1;
		public const int NULL_TREE_LOOKAHEAD = 3;
		/// <summary>
		/// These four are context-specific forms of plain tokens that have their own codes further
		/// down, such as LBRACK at 28, COMMA at 32 and COLON2 at 34.
		/// </summary>
		public const int LBRACK_ARRAY_ACCESS = 4;
		public const int LCURLY_BLOCK = 5;
		public const int COMMA_BETWEEN_UNDEF_PARAMETERS = 6;
		public const int LEADING_COLON2 = 7;
		/// <summary>
		/// Here an operator-assignment code is one less than its operator: MOD_ASSIGN 8 and MOD 9,
		/// LEFT_SHIFT_ASSIGN 10 and LEFT_SHIFT 11, DIV_ASSIGN 21 and DIV 22. The assignments from
		/// 58 to 68 are listed apart from their operators.
		/// </summary>
		public const int MOD_ASSIGN = 8;
		public const int MOD = 9;
		public const int LEFT_SHIFT_ASSIGN = 10;
		public const int LEFT_SHIFT = 11;
		public const int FUNCTION = 12;
		public const int FLOAT = 13;
		public const int QUESTION = 14;
		public const int EXCLUSIVE_RANGE = 15;
		public const int INCLUSIVE_RANGE = 16;
		public const int UNARY_PLUS = 17;
		public const int UNARY_MINUS = 18;
		public const int REST_ARG_PREFIX = 19;
		public const int BLOCK_ARG_PREFIX = 20;
		public const int DIV_ASSIGN = 21;
		public const int DIV = 22;
		public const int DOT = 23;
		public const int SINGLE_QUOTA = 24;
		public const int W_ARRAY = 25;
		/// <summary>
		/// Punctuation and operator codes run from 26 to 57 in one block, before the assignment
		/// family.
		/// </summary>
		public const int LPAREN = 26;
		public const int RPAREN = 27;
		public const int LBRACK = 28;
		public const int RBRACK = 29;
		public const int LCURLY_HASH = 30;
		public const int RCURLY = 31;
		public const int COMMA = 32;
		public const int COLON = 33;
		public const int COLON2 = 34;
		public const int NOT = 35;
		public const int BNOT = 36;
		public const int PLUS = 37;
		public const int MINUS = 38;
		public const int STAR = 39;
		public const int LESS_THAN = 40;
		public const int GREATER_THAN = 41;
		public const int BXOR = 42;
		public const int BOR = 43;
		public const int BAND = 44;
		public const int POWER = 45;
		public const int COMPARE = 46;
		public const int GREATER_OR_EQUAL = 47;
		public const int LESS_OR_EQUAL = 48;
		public const int EQUAL = 49;
		public const int CASE_EQUAL = 50;
		public const int NOT_EQUAL = 51;
		public const int MATCH = 52;
		public const int NOT_MATCH = 53;
		public const int RIGHT_SHIFT = 54;
		public const int ASSOC = 55;
		public const int LOGICAL_AND = 56;
		public const int LOGICAL_OR = 57;
		public const int ASSIGN = 58;
		public const int PLUS_ASSIGN = 59;
		public const int MINUS_ASSIGN = 60;
		public const int STAR_ASSIGN = 61;
		public const int POWER_ASSIGN = 62;
		public const int BAND_ASSIGN = 63;
		public const int BXOR_ASSIGN = 64;
		public const int BOR_ASSIGN = 65;
		public const int RIGHT_SHIFT_ASSIGN = 66;
		public const int LOGICAL_AND_ASSIGN = 67;
		public const int LOGICAL_OR_ASSIGN = 68;
		public const int UNARY_PLUS_MINUS_METHOD_NAME = 69;
		/// <summary>
		/// The separator and line-end codes are 70 to 73, with SEMI first.
		/// </summary>
		public const int SEMI = 70;
		public const int LINE_BREAK = 71;
		public const int PURE_LINE_BREAK = 72;
		public const int LINE_FEED = 73;
		public const int REGEX = 74;
		public const int REGEX_MODIFIER = 75;
		/// <summary>
		/// String, command-output, substitution and here-document codes share the range 76 to 86.
		/// </summary>
		public const int STRING = 76;
		public const int COMMAND_OUTPUT = 77;
		public const int DOUBLE_QUOTA_STRING_LITERAL = 78;
		public const int SINGLE_QUOTA_STRING_LITERAL = 79;
		public const int COMMAND_OUTPUT_STRING_LITERAL = 80;
		public const int EXPRESSION_SUBSTITUTION = 81;
		public const int SPECIAL_STRING = 82;
		public const int STRING_CONTENT = 83;
		public const int HERE_DOC_BEGIN = 84;
		public const int HERE_DOC_CONTENT = 85;
		public const int HERE_DOC_DELIMITER = 86;
		public const int RDOC = 87;
		public const int ANYTHING_OTHER_THAN_LINE_FEED = 88;
		public const int LINE = 89;
		public const int ESC = 90;
		/// <summary>
		/// Name codes are 91 to 102 and numeric-literal codes are 103 to 113, with each prefixed
		/// base followed by its content code, for example HEX 109 and HEX_CONTENT 110.
		/// </summary>
		public const int SYMBOL = 91;
		public const int IDENTIFIER = 92;
		public const int FIRST_ALIAS_PARAMETER = 93;
		public const int SECOND_ALIAS_PARAMETER = 94;
		public const int UNDEF_PARAMETER = 95;
		public const int OPERATOR_AS_METHODNAME = 96;
		public const int IDENTIFIER_CONSTANT_AND_KEYWORD = 97;
		public const int NAME_SUFFIX = 98;
		public const int GLOBAL_VARIBLE = 99;
		public const int INSTANCE_VARIBLE = 100;
		public const int CLASS_VARIBLE = 101;
		public const int CONSTANT = 102;
		public const int INTEGER = 103;
		public const int UNDER_SCORE = 104;
		public const int FLOAT_WITH_LEADING_DOT = 105;
		public const int NON_ZERO_DECIMAL = 106;
		public const int OCTAL = 107;
		public const int OCTAL_CONTENT = 108;
		public const int HEX = 109;
		public const int HEX_CONTENT = 110;
		public const int BINARY = 111;
		public const int BINARY_CONTENT = 112;
		public const int EXPONENT = 113;
		/// <summary>
		/// Comment, whitespace and line-continuation codes come last, just before END_OF_FILE.
		/// </summary>
		public const int COMMENT = 114;
		public const int WHITE_SPACE_CHAR = 115;
		public const int WHITE_SPACE = 116;
		public const int LINE_CONTINUATION = 117;
		public const int END_OF_FILE = 118;
	}
}
