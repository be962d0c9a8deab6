/*
 * Assigns integer kind codes to the tokens of a lexer whose keyword set includes Dim, Redim, Wend
 * and Msgbox: character classes, operators, keywords, literals, and trivia such as comments, line
 * ends, line continuations and whitespace. Code that reads tokens compares their type against
 * these constants, so the numbers, not the names, are what has to stay consistent between producer
 * and consumer.
 */
namespace Welvenor
{
	public class BasicLexerTokenTypes
	{
		/// <summary>
		/// End of input is kind 1, and the value 2 is left unassigned in this table.
		/// </summary>
		public const int EOF = 1;
		/// <summary>
		/// Reserved value 3; user-defined kinds begin at 4, just after it.
		/// </summary>
		public const int NULL_TREE_LOOKAHEAD = 3;
		/// <summary>
		/// First user-defined kind; the rest follow without gaps up to 92.
		/// </summary>
		public const int ZZ_NextToken_ZZ = 4;
		/// <summary>
		/// Character-class kinds occupy 5 to 17, in alphabetical order of their names rather than
		/// by character code.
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
		/// Operator kinds occupy 18 to 38, so their numeric order carries no meaning about
		/// precedence.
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
		/// <summary>
		/// Keyword kinds occupy 39 to 82, in alphabetical order of their names.
		/// </summary>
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
		/// <summary>
		/// Literal kinds for dates, decimals, integers and strings take 83 to 86.
		/// </summary>
		public const int ZZ_LitDate_ZZ = 83;
		public const int ZZ_LitDec_ZZ = 84;
		public const int ZZ_LitInt_ZZ = 85;
		public const int ZZ_LitStr_ZZ = 86;
		/// <summary>
		/// The last six kinds, 87 to 92, cover comments, line ends, identifiers, labels, line
		/// continuations and whitespace.
		/// </summary>
		public const int ZZ_Comment_ZZ = 87;
		public const int ZZ_Eol_ZZ = 88;
		public const int ZZ_Identifier_ZZ = 89;
		public const int ZZ_Label_ZZ = 90;
		public const int ZZ_LineCont_ZZ = 91;
		public const int ZZ_Ws_ZZ = 92;
	}
}
