/*
 * Assigns a fixed integer code to each token and tree-node kind of one grammar, so the pieces that
 * scan, parse and walk it can pass kinds around as plain ints. The codes are EOF = 1 and
 * NULL_TREE_LOOKAHEAD = 3, then 4 through 176 with no gaps and no repeats; 2 is not used. Every
 * member is a C# const, so each value is copied into the calling code when that code is compiled,
 * and changing a number here only reaches callers after they are rebuilt. From 6 upward the same
 * numbers mean different kinds in SmalltalkTokenTypes, so codes from the two classes must never be
 * compared with each other.
 */
namespace Welvenor
{
/// <summary>
/// Holds constants only; they are read through the type name, as in BasicTokenTypes.ZZ_Eol_ZZ.
/// </summary>
public class BasicTokenTypes
{
	/// <summary>
	/// EOF and NULL_TREE_LOOKAHEAD have the same values, 1 and 3, as in SmalltalkTokenTypes, and so
	/// do the codes 4 and 5 below.
	/// </summary>
	public const int EOF = 1;
	public const int NULL_TREE_LOOKAHEAD = 3;
	/// <summary>
	/// From 4 upward each member takes the next integer in the order listed, so the last member,
	/// ZZ_WHILE_WEND_STMT_ZZ, holds the highest code, 176.
	/// </summary>
	public const int ZZ_NextToken_ZZ = 4;
	/// <summary>
	/// Codes 5 to 17 form the Char group, sorted by the part after Char.
	/// </summary>
	public const int ZZ_CharAlpha_ZZ = 5;
	public const int ZZ_CharColon_ZZ = 6;
	public const int ZZ_CharComma_ZZ = 7;
	public const int ZZ_CharCr_ZZ = 8;
	public const int ZZ_CharDigit_ZZ = 9;
	public const int ZZ_CharDot_ZZ = 10;
	public const int ZZ_CharLb_ZZ = 11;
	public const int ZZ_CharLf_ZZ = 12;
	public const int ZZ_CharLower_ZZ = 13;
	public const int ZZ_CharLp_ZZ = 14;
	public const int ZZ_CharRb_ZZ = 15;
	public const int ZZ_CharRp_ZZ = 16;
	public const int ZZ_CharUnderscore_ZZ = 17;
	/// <summary>
	/// Codes 18 to 38 form the Op group, 39 to 82 the Kwd group, and 83 to 86 the Lit group; the
	/// Kwd group is sorted by name, from Call to With.
	/// </summary>
	public const int ZZ_OpAnd_ZZ = 18;
	public const int ZZ_OpAssign_ZZ = 19;
	public const int ZZ_OpConcat_ZZ = 20;
	public const int ZZ_OpDiv_ZZ = 21;
	public const int ZZ_OpEq_ZZ = 22;
	public const int ZZ_OpEqv_ZZ = 23;
	public const int ZZ_OpGe_ZZ = 24;
	public const int ZZ_OpGt_ZZ = 25;
	public const int ZZ_OpIntDiv_ZZ = 26;
	public const int ZZ_OpIs_ZZ = 27;
	public const int ZZ_OpLe_ZZ = 28;
	public const int ZZ_OpLt_ZZ = 29;
	public const int ZZ_OpMinus_ZZ = 30;
	public const int ZZ_OpMod_ZZ = 31;
	public const int ZZ_OpMult_ZZ = 32;
	public const int ZZ_OpNot_ZZ = 33;
	public const int ZZ_OpNeq_ZZ = 34;
	public const int ZZ_OpOr_ZZ = 35;
	public const int ZZ_OpPlus_ZZ = 36;
	public const int ZZ_OpPow_ZZ = 37;
	public const int ZZ_OpXor_ZZ = 38;
	public const int ZZ_KwdCall_ZZ = 39;
	public const int ZZ_KwdCase_ZZ = 40;
	public const int ZZ_KwdConst_ZZ = 41;
	public const int ZZ_KwdDefault_ZZ = 42;
	public const int ZZ_KwdDim_ZZ = 43;
	public const int ZZ_KwdDo_ZZ = 44;
	public const int ZZ_KwdEach_ZZ = 45;
	public const int ZZ_KwdElse_ZZ = 46;
	public const int ZZ_KwdElseIf_ZZ = 47;
	public const int ZZ_KwdEnd_ZZ = 48;
	public const int ZZ_KwdErase_ZZ = 49;
	public const int ZZ_KwdError_ZZ = 50;
	public const int ZZ_KwdExit_ZZ = 51;
	public const int ZZ_KwdFalse_ZZ = 52;
	public const int ZZ_KwdFor_ZZ = 53;
	public const int ZZ_KwdForm_ZZ = 54;
	public const int ZZ_KwdFunction_ZZ = 55;
	public const int ZZ_KwdGlobal_ZZ = 56;
	public const int ZZ_KwdGoto_ZZ = 57;
	public const int ZZ_KwdIf_ZZ = 58;
	public const int ZZ_KwdIn_ZZ = 59;
	public const int ZZ_KwdInclude_ZZ = 60;
	public const int ZZ_KwdLoop_ZZ = 61;
	public const int ZZ_KwdMapfun_ZZ = 62;
	public const int ZZ_KwdMsgbox_ZZ = 63;
	public const int ZZ_KwdNew_ZZ = 64;
	public const int ZZ_KwdNext_ZZ = 65;
	public const int ZZ_KwdNothing_ZZ = 66;
	public const int ZZ_KwdNull_ZZ = 67;
	public const int ZZ_KwdOn_ZZ = 68;
	public const int ZZ_KwdProgram_ZZ = 69;
	public const int ZZ_KwdRedim_ZZ = 70;
	public const int ZZ_KwdResume_ZZ = 71;
	public const int ZZ_KwdSelect_ZZ = 72;
	public const int ZZ_KwdSet_ZZ = 73;
	public const int ZZ_KwdStep_ZZ = 74;
	public const int ZZ_KwdSub_ZZ = 75;
	public const int ZZ_KwdThen_ZZ = 76;
	public const int ZZ_KwdTo_ZZ = 77;
	public const int ZZ_KwdTrue_ZZ = 78;
	public const int ZZ_KwdUntil_ZZ = 79;
	public const int ZZ_KwdWend_ZZ = 80;
	public const int ZZ_KwdWhile_ZZ = 81;
	public const int ZZ_KwdWith_ZZ = 82;
	public const int ZZ_LitDate_ZZ = 83;
	public const int ZZ_LitDec_ZZ = 84;
	public const int ZZ_LitInt_ZZ = 85;
	public const int ZZ_LitStr_ZZ = 86;
	/// <summary>
	/// Codes 87 to 92 are the last mixed-case names; from 93 on, every name between the ZZ_ markers
	/// is upper case.
	/// </summary>
	public const int ZZ_Comment_ZZ = 87;
	public const int ZZ_Eol_ZZ = 88;
	public const int ZZ_Identifier_ZZ = 89;
	public const int ZZ_Label_ZZ = 90;
	public const int ZZ_LineCont_ZZ = 91;
	public const int ZZ_Ws_ZZ = 92;
	/// <summary>
	/// Codes 93 to 176 are sorted by name, with an underscore ranked ahead of letters:
	/// ZZ_EXP_RHS_ZZ at 113 comes before ZZ_EXPR_ZZ at 114, and ZZ_FOR_TO_STMT_ZZ at 119 comes
	/// before ZZ_FORM_STMT_ZZ at 120.
	/// </summary>
	public const int ZZ_ADD_SUB_EXPR_ZZ = 93;
	public const int ZZ_ADD_SUB_RHS_ZZ = 94;
	public const int ZZ_ASSIGN_LHS_ZZ = 95;
	public const int ZZ_ASSIGN_RHS_ZZ = 96;
	public const int ZZ_ASSIGN_STMT_ZZ = 97;
	public const int ZZ_BLOCK_STMT_ZZ = 98;
	public const int ZZ_CALL_STMT_ZZ = 99;
	public const int ZZ_COMP_EXPR_ZZ = 100;
	public const int ZZ_COMP_RHS_ZZ = 101;
	public const int ZZ_CONST_STMT_ZZ = 102;
	public const int ZZ_DIM_STMT_ZZ = 103;
	public const int ZZ_DO_STMT_ZZ = 104;
	public const int ZZ_DO_STMT_1_ZZ = 105;
	public const int ZZ_DO_STMT_2_ZZ = 106;
	public const int ZZ_DO_STMT_COND_ZZ = 107;
	public const int ZZ_ELSE_IF_STMT_ZZ = 108;
	public const int ZZ_ELSE_STMT_ZZ = 109;
	public const int ZZ_ERROR_STMT_ZZ = 110;
	public const int ZZ_EXIT_STMT_ZZ = 111;
	public const int ZZ_EXP_EXPR_ZZ = 112;
	public const int ZZ_EXP_RHS_ZZ = 113;
	public const int ZZ_EXPR_ZZ = 114;
	public const int ZZ_EXPR_LIST_ZZ = 115;
	public const int ZZ_FOR_EACH_STMT_ZZ = 116;
	public const int ZZ_FOR_LIMIT_ZZ = 117;
	public const int ZZ_FOR_STEP_ZZ = 118;
	public const int ZZ_FOR_TO_STMT_ZZ = 119;
	public const int ZZ_FORM_STMT_ZZ = 120;
	public const int ZZ_FORMAL_ARG_LIST_ZZ = 121;
	public const int ZZ_FUNCTION_STMT_ZZ = 122;
	public const int ZZ_GLOBAL_STMT_ZZ = 123;
	public const int ZZ_GOTO_STMT_ZZ = 124;
	/// <summary>
	/// ZZ_IDENTIFIER_ZZ (125) and ZZ_Identifier_ZZ (89) differ only in letter case but are separate
	/// codes, so code that tests for one never matches the other.
	/// </summary>
	public const int ZZ_IDENTIFIER_ZZ = 125;
	public const int ZZ_IF_THEN_ELSE_STMT_ZZ = 126;
	public const int ZZ_INCLUDE_STMT_ZZ = 127;
	public const int ZZ_INDEX_EXPR_ZZ = 128;
	public const int ZZ_INDEX_LIST_ZZ = 129;
	public const int ZZ_INDEXED_ID_ZZ = 130;
	public const int ZZ_INT_DIV_EXPR_ZZ = 131;
	public const int ZZ_INT_DIV_RHS_ZZ = 132;
	public const int ZZ_LABEL_STMT_ZZ = 133;
	public const int ZZ_LOGIC_EXPR_ZZ = 134;
	public const int ZZ_MAPFUN_SPEC_ZZ = 135;
	public const int ZZ_MAPFUN_STMT_ZZ = 136;
	public const int ZZ_MAPFUN_TYPE_ZZ = 137;
	public const int ZZ_MOD_EXPR_ZZ = 138;
	public const int ZZ_MOD_RHS_ZZ = 139;
	public const int ZZ_MSGBOX_STMT_ZZ = 140;
	public const int ZZ_MUL_DIV_EXPR_ZZ = 141;
	public const int ZZ_MUL_DIV_RHS_ZZ = 142;
	public const int ZZ_NEW_EXPR_ZZ = 143;
	public const int ZZ_PRIMARY_ZZ = 144;
	public const int ZZ_PRIMARY_BOOLEAN_ZZ = 145;
	public const int ZZ_PRIMARY_DATE_ZZ = 146;
	public const int ZZ_PRIMARY_DEC_ZZ = 147;
	public const int ZZ_PRIMARY_ID_ZZ = 148;
	public const int ZZ_PRIMARY_INT_ZZ = 149;
	public const int ZZ_PRIMARY_NOTHING_ZZ = 150;
	public const int ZZ_PRIMARY_NULL_ZZ = 151;
	public const int ZZ_PRIMARY_STR_ZZ = 152;
	public const int ZZ_REL_AND_EXPR_ZZ = 153;
	public const int ZZ_REL_AND_RHS_ZZ = 154;
	public const int ZZ_REL_EQV_EXPR_ZZ = 155;
	public const int ZZ_REL_EQV_RHS_ZZ = 156;
	public const int ZZ_REL_OR_EXPR_ZZ = 157;
	public const int ZZ_REL_OR_RHS_ZZ = 158;
	public const int ZZ_REL_XOR_EXPR_ZZ = 159;
	public const int ZZ_REL_XOR_RHS_ZZ = 160;
	public const int ZZ_RESUME_NEXT_ZZ = 161;
	public const int ZZ_SELECT_CASE_ELSE_ZZ = 162;
	public const int ZZ_SELECT_CASE_LIST_ZZ = 163;
	public const int ZZ_SELECT_CASE_RULE_ZZ = 164;
	public const int ZZ_SELECT_CASE_STMT_ZZ = 165;
	public const int ZZ_SIMPLE_STMT_ZZ = 166;
	public const int ZZ_START_ZZ = 167;
	public const int ZZ_STMT_ZZ = 168;
	public const int ZZ_STRCAT_EXPR_ZZ = 169;
	public const int ZZ_STRCAT_RHS_ZZ = 170;
	public const int ZZ_SUB_STMT_ZZ = 171;
	public const int ZZ_UNARY_EXPR_ZZ = 172;
	public const int ZZ_UNARY_MINUS_ZZ = 173;
	public const int ZZ_UNARY_NOT_ZZ = 174;
	public const int ZZ_UNARY_PLUS_ZZ = 175;
	public const int ZZ_WHILE_WEND_STMT_ZZ = 176;
}
}
