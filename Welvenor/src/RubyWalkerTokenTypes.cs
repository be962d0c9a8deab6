/*
 * Holds integer token-type codes as public constants, one name per code, for other code to compare
 * token or tree-node types against. All values are distinct and rise from 1 to 249, with 2 and 152
 * left unassigned. Because each is a const, its value is copied into every assembly that uses it
 * when that assembly is compiled, so changing a number here requires recompiling all of its users.
 */
namespace Welvenor {
	/// <summary>
	/// The class declares no instance members, so the codes are read through the type name, as in
	/// RubyWalkerTokenTypes.EOF.
	/// </summary>
	public class RubyWalkerTokenTypes {
		/// <summary>
		/// EOF is 1 and END_OF_FILE further down is 118; they are separate codes, so a test against
		/// one does not match the other.
		/// </summary>
		public const int EOF = 1;
		/// <summary>
		/// No constant takes the value 2, so the numbering jumps from EOF straight to 3 here.
		/// </summary>
		public const int NULL_TREE_LOOKAHEAD = 3;
		/// <summary>
		/// From here the values rise by one per line up to 151; inserting a name inside this run
		/// without renumbering every later name would give two names the same value and break
		/// switch statements over them.
		/// </summary>
		public const int LBRACK_ARRAY_ACCESS = 4;
		public const int LCURLY_BLOCK = 5;
		public const int COMMA_BETWEEN_UNDEF_PARAMETERS = 6;
		public const int LEADING_COLON2 = 7;
		/// <summary>
		/// A plain operator and its _ASSIGN form are separate codes: MOD_ASSIGN is 8 and MOD is 9,
		/// LEFT_SHIFT_ASSIGN is 10 and LEFT_SHIFT is 11.
		/// </summary>
		public const int MOD_ASSIGN = 8;
		public const int MOD = 9;
		public const int LEFT_SHIFT_ASSIGN = 10;
		public const int LEFT_SHIFT = 11;
		public const int FUNCTION = 12;
		/// <summary>
		/// In this run FLOAT is 13, while FLOAT_WITH_LEADING_DOT below is 105, so a check for one
		/// float code does not match the other.
		/// </summary>
		public const int FLOAT = 13;
		public const int QUESTION = 14;
		public const int EXCLUSIVE_RANGE = 15;
		public const int INCLUSIVE_RANGE = 16;
		/// <summary>
		/// UNARY_PLUS (17) and UNARY_MINUS (18) differ from PLUS (37) and MINUS (38), so a sign and
		/// its binary form compare unequal.
		/// </summary>
		public const int UNARY_PLUS = 17;
		public const int UNARY_MINUS = 18;
		public const int REST_ARG_PREFIX = 19;
		public const int BLOCK_ARG_PREFIX = 20;
		public const int DIV_ASSIGN = 21;
		public const int DIV = 22;
		public const int DOT = 23;
		public const int SINGLE_QUOTA = 24;
		public const int W_ARRAY = 25;
		public const int LPAREN = 26;
		public const int RPAREN = 27;
		public const int LBRACK = 28;
		public const int RBRACK = 29;
		/// <summary>
		/// LCURLY_HASH (30) and LCURLY_BLOCK (5) are distinct codes, and so are LBRACK (28) and
		/// LBRACK_ARRAY_ACCESS (4).
		/// </summary>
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
		/// SEMI, LINE_BREAK, PURE_LINE_BREAK and LINE_FEED take four consecutive codes, 70 through
		/// 73, each matched on its own.
		/// </summary>
		public const int SEMI = 70;
		public const int LINE_BREAK = 71;
		public const int PURE_LINE_BREAK = 72;
		public const int LINE_FEED = 73;
		public const int REGEX = 74;
		public const int REGEX_MODIFIER = 75;
		public const int STRING = 76;
		public const int COMMAND_OUTPUT = 77;
		public const int DOUBLE_QUOTA_STRING_LITERAL = 78;
		public const int SINGLE_QUOTA_STRING_LITERAL = 79;
		public const int COMMAND_OUTPUT_STRING_LITERAL = 80;
		public const int EXPRESSION_SUBSTITUTION = 81;
		public const int SPECIAL_STRING = 82;
		public const int STRING_CONTENT = 83;
		/// <summary>
		/// HERE_DOC_BEGIN, HERE_DOC_CONTENT and HERE_DOC_DELIMITER take the adjacent codes 84, 85
		/// and 86.
		/// </summary>
		public const int HERE_DOC_BEGIN = 84;
		public const int HERE_DOC_CONTENT = 85;
		public const int HERE_DOC_DELIMITER = 86;
		public const int RDOC = 87;
		public const int ANYTHING_OTHER_THAN_LINE_FEED = 88;
		public const int LINE = 89;
		public const int ESC = 90;
		public const int SYMBOL = 91;
		public const int IDENTIFIER = 92;
		public const int FIRST_ALIAS_PARAMETER = 93;
		public const int SECOND_ALIAS_PARAMETER = 94;
		public const int UNDEF_PARAMETER = 95;
		public const int OPERATOR_AS_METHODNAME = 96;
		public const int IDENTIFIER_CONSTANT_AND_KEYWORD = 97;
		public const int NAME_SUFFIX = 98;
		/// <summary>
		/// These three names are spelled as shown, so code that uses them must use the same
		/// spelling; the codes are 99, 100 and 101.
		/// </summary>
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
		public const int COMMENT = 114;
		public const int WHITE_SPACE_CHAR = 115;
		public const int WHITE_SPACE = 116;
		public const int LINE_CONTINUATION = 117;
		public const int END_OF_FILE = 118;
		public const int RPAREN_IN_METHOD_DEFINATION = 119;
		/// <summary>
		/// The five _MODIFIER codes, 120 through 124, are distinct from LITERAL_if (144),
		/// LITERAL_unless (146), LITERAL_while (161), LITERAL_until (154) and LITERAL_rescue (140).
		/// </summary>
		public const int IF_MODIFIER = 120;
		public const int UNLESS_MODIFIER = 121;
		public const int WHILE_MODIFIER = 122;
		public const int UNTIL_MODIFIER = 123;
		public const int RESCUE_MODIFIER = 124;
		/// <summary>
		/// Each LITERAL_ name from 125 through 165 has its own code; C# names are case-sensitive,
		/// so LITERAL_BEGIN (155) and LITERAL_begin (143) are distinct, as are LITERAL_END (159)
		/// and LITERAL_end (133).
		/// </summary>
		public const int LITERAL_nil = 125;
		public const int LITERAL_true = 126;
		public const int LITERAL_false = 127;
		public const int LITERAL___FILE__ = 128;
		public const int LITERAL___LINE__ = 129;
		public const int CONSTANT_FUNCTION = 130;
		public const int LITERAL_self = 131;
		public const int LITERAL_super = 132;
		public const int LITERAL_end = 133;
		public const int LITERAL_return = 134;
		public const int LITERAL_break = 135;
		public const int LITERAL_next = 136;
		public const int LITERAL_retry = 137;
		public const int LITERAL_yield = 138;
		public const int LITERAL_redo = 139;
		public const int LITERAL_rescue = 140;
		public const int LITERAL_else = 141;
		public const int LITERAL_ensure = 142;
		public const int LITERAL_begin = 143;
		public const int LITERAL_if = 144;
		public const int LITERAL_elsif = 145;
		public const int LITERAL_unless = 146;
		public const int LITERAL_case = 147;
		public const int LITERAL_and = 148;
		public const int LITERAL_def = 149;
		public const int LITERAL_in = 150;
		public const int LITERAL_or = 151;
		/// <summary>
		/// After LITERAL_or at 151 the next value is 153; no name in this class holds 152.
		/// </summary>
		public const int LITERAL_module = 153;
		public const int LITERAL_until = 154;
		public const int LITERAL_BEGIN = 155;
		public const int LITERAL_do = 156;
		public const int LITERAL_then = 157;
		public const int LITERAL_when = 158;
		public const int LITERAL_END = 159;
		public const int LITERAL_for = 160;
		public const int LITERAL_while = 161;
		public const int LITERAL_alias = 162;
		public const int LITERAL_class = 163;
		public const int LITERAL_not = 164;
		public const int LITERAL_undef = 165;
		/// <summary>
		/// From 166 the values again rise by one per line without gaps up to 249, the largest code
		/// in this class.
		/// </summary>
		public const int DO_IN_CONDITION = 166;
		public const int PARAMETERS = 167;
		public const int ARRAY_CONST = 168;
		public const int ARRAY_LIST = 169;
		public const int INDEX_OP = 170;
		public const int ARRAY_INIT = 171;
		/// <summary>
		/// BREAK (172) is a different code from LITERAL_break (135), and CONTINUE (189) is a
		/// different code from LITERAL_next (136).
		/// </summary>
		public const int BREAK = 172;
		public const int IDENT = 173;
		public const int LITERAL_var = 174;
		public const int CASE_GROUP = 175;
		public const int LITERAL_default = 176;
		public const int LITERAL_catch = 177;
		public const int CLASS_BLOCK = 178;
		public const int CLASS_DEF = 179;
		public const int NUM_INT = 180;
		public const int CHR_LIT = 181;
		public const int STR_LIT = 182;
		public const int NUM_DOUBLE = 183;
		/// <summary>
		/// FALSE (184) and TRUE (185) differ from LITERAL_false (127) and LITERAL_true (126); NULL
		/// (186) and NIL (187) differ from each other and from LITERAL_nil (125).
		/// </summary>
		public const int FALSE = 184;
		public const int TRUE = 185;
		public const int NULL = 186;
		public const int NIL = 187;
		public const int UNDEFINED = 188;
		public const int CONTINUE = 189;
		public const int CTOR_CALL = 190;
		public const int SUPER_CTOR_CALL = 191;
		public const int CTOR_DEF = 192;
		public const int DO = 193;
		public const int ELIST = 194;
		public const int EMPTY_STAT = 195;
		public const int BSR = 196;
		public const int BSR_ASSIGN = 197;
		/// <summary>
		/// GTE (198), GTHAN (199), LTE (203) and LTHAN (204) do not equal GREATER_OR_EQUAL (47),
		/// GREATER_THAN (41), LESS_OR_EQUAL (48) or LESS_THAN (40).
		/// </summary>
		public const int GTE = 198;
		public const int GTHAN = 199;
		public const int INSTANCEOF = 200;
		/// <summary>
		/// LAND (201) and LOR (202) are separate from LOGICAL_AND (56) and LOGICAL_OR (57), and
		/// both pairs are separate from LITERAL_and (148) and LITERAL_or (151).
		/// </summary>
		public const int LAND = 201;
		public const int LOR = 202;
		public const int LTE = 203;
		public const int LTHAN = 204;
		/// <summary>
		/// SL (205) and SR (207) are separate from LEFT_SHIFT (11) and RIGHT_SHIFT (54), and each
		/// _ASSIGN form here is one higher than its base: SL_ASSIGN is 206.
		/// </summary>
		public const int SL = 205;
		public const int SL_ASSIGN = 206;
		public const int SR = 207;
		public const int SR_ASSIGN = 208;
		public const int DEC = 209;
		public const int INC = 210;
		/// <summary>
		/// LNOT (211) differs from NOT (35) and LITERAL_not (164).
		/// </summary>
		public const int LNOT = 211;
		public const int POST_DEC = 212;
		public const int POST_INC = 213;
		public const int EXPR = 214;
		public const int EXTENDS_CLAUSE = 215;
		public const int FOR = 216;
		public const int FOR_INIT = 217;
		public const int FOR_CONDITION = 218;
		public const int FOR_ITERATOR = 219;
		public const int FUNCTION_CALL = 220;
		public const int METHOD_DEF = 221;
		public const int BLOCK_DEF = 222;
		public const int BLOCK_ARGS = 223;
		public const int CLASS_EXPR = 224;
		/// <summary>
		/// IF (225) differs from LITERAL_if (144) and IF_MODIFIER (120).
		/// </summary>
		public const int IF = 225;
		public const int INCLUDE = 226;
		public const int LABELED_STAT = 227;
		public const int LOADER_STAT = 228;
		public const int MAPS_CLAUSE = 229;
		public const int LITERAL_const = 230;
		public const int LITERAL_static = 231;
		public const int MODIFIERS = 232;
		public const int ARRAY_DECLARATOR = 233;
		public const int NEW_EXPR = 234;
		public const int PACKAGE_DEF = 235;
		public const int PAREN_EXPR = 236;
		public const int PARAMETER_DEF = 237;
		public const int PRIMITIVE_DEF = 238;
		public const int SUPER = 239;
		public const int THIS = 240;
		public const int RETURN = 241;
		public const int SLIST = 242;
		public const int STATIC_INIT = 243;
		public const int SYMBOL_CONST = 244;
		public const int SWITCH = 245;
		public const int LITERAL_try = 246;
		public const int LITERAL_finally = 247;
		public const int VARIABLE_DEF = 248;
		/// <summary>
		/// WHILE, at 249, is the highest code in this class; it differs from LITERAL_while (161)
		/// and WHILE_MODIFIER (122).
		/// </summary>
		public const int WHILE = 249;
	}
}
