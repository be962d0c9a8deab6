/*
 * Holds the integer ids for Ruby token types as public constants, one per lexical or keyword
 * token, numbered from 1 to 166 with 2 and 152 left unnamed. Because they are const, their values
 * are copied at compile time into any code that uses them, so renumbering one means rebuilding
 * every user. Each value must stay distinct, or token comparisons could no longer tell the kinds
 * apart.
 */
namespace Welvenor {
     public class RubyTokenTypes {
        // container for token type ID's

        public const int EOF = 1;
        /// <summary>
        /// No constant is given the value 2; the numbering jumps from EOF at 1 to 3.
        /// </summary>
        public const int NULL_TREE_LOOKAHEAD = 3;
        public const int LBRACK_ARRAY_ACCESS = 4;
        public const int LCURLY_BLOCK = 5;
        public const int COMMA_BETWEEN_UNDEF_PARAMETERS = 6;
        public const int LEADING_COLON2 = 7;
        /// <summary>
        /// Each compound assignment sits just before its operator, as MOD_ASSIGN 8 before MOD 9 and
        /// LEFT_SHIFT_ASSIGN 10 before LEFT_SHIFT 11. DIV_ASSIGN and DIV follow the same pattern at
        /// 21 and 22.
        /// </summary>
        public const int MOD_ASSIGN = 8;
        public const int MOD = 9;
        public const int LEFT_SHIFT_ASSIGN = 10;
        public const int LEFT_SHIFT = 11;
        public const int FUNCTION = 12;
        public const int FLOAT = 13;
        public const int QUESTION = 14;
        public const int EXCLUSIVE_RANGE = 15;
        /// <summary>
        /// The two range operators have separate ids, 15 and 16, so a check for one never matches
        /// the other.
        /// </summary>
        public const int INCLUSIVE_RANGE = 16;
        /// <summary>
        /// The unary signs have ids of their own, apart from the binary PLUS at 37 and MINUS at 38.
        /// </summary>
        public const int UNARY_PLUS = 17;
        public const int UNARY_MINUS = 18;
        public const int REST_ARG_PREFIX = 19;
        public const int BLOCK_ARG_PREFIX = 20;
        public const int DIV_ASSIGN = 21;
        public const int DIV = 22;
        public const int DOT = 23;
        /// <summary>
        /// Names are used exactly as spelled here, including QUOTA and VARIBLE, since every
        /// reference must match them character for character.
        /// </summary>
        public const int SINGLE_QUOTA = 24;
        public const int W_ARRAY = 25;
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
        /// <summary>
        /// The remaining compound assignments, 59 to 68, form one run separate from their
        /// operators, which sit at 37 to 57.
        /// </summary>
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
        /// Statement separators and line-break kinds take 70 to 73, each with its own id.
        /// </summary>
        public const int SEMI = 70;
        public const int LINE_BREAK = 71;
        public const int PURE_LINE_BREAK = 72;
        public const int LINE_FEED = 73;
        public const int REGEX = 74;
        public const int REGEX_MODIFIER = 75;
        /// <summary>
        /// String-related tokens take 76 to 86, with the here-document begin, content and delimiter
        /// at 84 to 86.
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
        /// <summary>
        /// Number tokens and their parts run from 103 to 113, the prefixed literals each paired
        /// with a content id, as OCTAL 107 with OCTAL_CONTENT 108.
        /// </summary>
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
        /// <summary>
        /// END_OF_FILE at 118 is distinct from EOF at 1, so code testing one value does not catch
        /// the other.
        /// </summary>
        public const int END_OF_FILE = 118;
        public const int RPAREN_IN_METHOD_DEFINATION = 119;
        /// <summary>
        /// Statement modifiers take 120 to 124, separate from the keyword tokens such as LITERAL_if
        /// at 144 and LITERAL_while at 161.
        /// </summary>
        public const int IF_MODIFIER = 120;
        public const int UNLESS_MODIFIER = 121;
        public const int WHILE_MODIFIER = 122;
        public const int UNTIL_MODIFIER = 123;
        public const int RESCUE_MODIFIER = 124;
        /// <summary>
        /// Keyword literals run from 125 to 165, broken by CONSTANT_FUNCTION at 130.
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
        /// The value 152 is skipped between LITERAL_or and LITERAL_module.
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
        /// At 166 this is the highest id, distinct from LITERAL_do at 156.
        /// </summary>
        public const int DO_IN_CONDITION = 166;
    }
 
}
