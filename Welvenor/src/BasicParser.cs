/*
 * Parses a token stream of statements and expressions into an antlr abstract syntax tree, using
 * two tokens of lookahead. start is the entry rule: it skips leading ZZ_Eol_ZZ tokens and then
 * calls statement repeatedly, and statement dispatches to simpleStatement or blockStatement. Those
 * rules descend through the statement rules into the expression chain expr, relEqvExpr,
 * relXorExpr, relOrExpr, relAndExpr, compExpr, strcatExpr, addSubExpr, modExpr, intDivExpr,
 * mulDivExpr, expExpr, unaryExpr and primary. Each rule leaves its tree in the inherited returnAST
 * field, which the caller reads at once and appends to its own ASTPair, and most rules wrap their
 * children in a node of one of the upper ZZ_..._ZZ types. Syntactic predicates mark the input,
 * trial-parse with inputState.guessing raised so no wrapper trees are built, and rewind before the
 * real parse.
 */
namespace  Welvenor 
{


using antlr;
using antlr.collections;
using TokenBuffer              = antlr.TokenBuffer;
using Token                    = antlr.Token;
using TokenStream              = antlr.TokenStream;
using RecognitionException     = antlr.RecognitionException;
using ANTLRException           = antlr.ANTLRException;
using NoViableAltException     = antlr.NoViableAltException;
using ASTArray                 = antlr.collections.impl.ASTArray;
using BitSet                   = antlr.collections.impl.BitSet;
/// <summary>
/// LLkParser supplies LA, LT, match, mark, rewind, inputState, astFactory and the single returnAST
/// field that every rule here writes. Because returnAST is one shared field, a caller must read it
/// straight after each rule call, before the next call replaces it; every call site below does this
/// through astFactory.addASTChild.
/// </summary>
public 	class BasicParser : antlr.LLkParser
 {
	/// <summary>
	/// Token type numbers shared with the token source. Each value is also an index into
	/// tokenNames_, so the two must stay in step: ZZ_Identifier_ZZ is 89, and tokenNames_[89] is
	/// its name.
	/// </summary>
	public const int EOF=1;
	public const int NULL_TREE_LOOKAHEAD=3;
	public const int ZZ_NextToken_ZZ=4;
	public const int ZZ_CharAlpha_ZZ=5;
	public const int ZZ_CharColon_ZZ=6;
	public const int ZZ_CharComma_ZZ=7;
	public const int ZZ_CharCr_ZZ=8;
	public const int ZZ_CharDigit_ZZ=9;
	public const int ZZ_CharDot_ZZ=10;
	public const int ZZ_CharLb_ZZ=11;
	public const int ZZ_CharLf_ZZ=12;
	public const int ZZ_CharLower_ZZ=13;
	public const int ZZ_CharLp_ZZ=14;
	public const int ZZ_CharRb_ZZ=15;
	public const int ZZ_CharRp_ZZ=16;
	public const int ZZ_CharUnderscore_ZZ=17;
	public const int ZZ_OpAnd_ZZ=18;
	public const int ZZ_OpAssign_ZZ=19;
	public const int ZZ_OpConcat_ZZ=20;
	public const int ZZ_OpDiv_ZZ=21;
	public const int ZZ_OpEq_ZZ=22;
	public const int ZZ_OpEqv_ZZ=23;
	public const int ZZ_OpGe_ZZ=24;
	public const int ZZ_OpGt_ZZ=25;
	public const int ZZ_OpIntDiv_ZZ=26;
	public const int ZZ_OpIs_ZZ=27;
	public const int ZZ_OpLe_ZZ=28;
	public const int ZZ_OpLt_ZZ=29;
	public const int ZZ_OpMinus_ZZ=30;
	public const int ZZ_OpMod_ZZ=31;
	public const int ZZ_OpMult_ZZ=32;
	public const int ZZ_OpNot_ZZ=33;
	public const int ZZ_OpNeq_ZZ=34;
	public const int ZZ_OpOr_ZZ=35;
	public const int ZZ_OpPlus_ZZ=36;
	public const int ZZ_OpPow_ZZ=37;
	public const int ZZ_OpXor_ZZ=38;
	public const int ZZ_KwdCall_ZZ=39;
	public const int ZZ_KwdCase_ZZ=40;
	public const int ZZ_KwdConst_ZZ=41;
	public const int ZZ_KwdDefault_ZZ=42;
	public const int ZZ_KwdDim_ZZ=43;
	public const int ZZ_KwdDo_ZZ=44;
	public const int ZZ_KwdEach_ZZ=45;
	public const int ZZ_KwdElse_ZZ=46;
	public const int ZZ_KwdElseIf_ZZ=47;
	public const int ZZ_KwdEnd_ZZ=48;
	public const int ZZ_KwdErase_ZZ=49;
	public const int ZZ_KwdError_ZZ=50;
	public const int ZZ_KwdExit_ZZ=51;
	public const int ZZ_KwdFalse_ZZ=52;
	public const int ZZ_KwdFor_ZZ=53;
	public const int ZZ_KwdForm_ZZ=54;
	public const int ZZ_KwdFunction_ZZ=55;
	public const int ZZ_KwdGlobal_ZZ=56;
	public const int ZZ_KwdGoto_ZZ=57;
	public const int ZZ_KwdIf_ZZ=58;
	public const int ZZ_KwdIn_ZZ=59;
	public const int ZZ_KwdInclude_ZZ=60;
	public const int ZZ_KwdLoop_ZZ=61;
	public const int ZZ_KwdMapfun_ZZ=62;
	public const int ZZ_KwdMsgbox_ZZ=63;
	public const int ZZ_KwdNew_ZZ=64;
	public const int ZZ_KwdNext_ZZ=65;
	public const int ZZ_KwdNothing_ZZ=66;
	public const int ZZ_KwdNull_ZZ=67;
	public const int ZZ_KwdOn_ZZ=68;
	public const int ZZ_KwdProgram_ZZ=69;
	public const int ZZ_KwdRedim_ZZ=70;
	public const int ZZ_KwdResume_ZZ=71;
	public const int ZZ_KwdSelect_ZZ=72;
	public const int ZZ_KwdSet_ZZ=73;
	public const int ZZ_KwdStep_ZZ=74;
	public const int ZZ_KwdSub_ZZ=75;
	public const int ZZ_KwdThen_ZZ=76;
	/// <summary>
	/// From here to ZZ_WHILE_WEND_STMT_ZZ the types are never matched from input. Rules pass them
	/// to astFactory.create to make wrapper nodes, so a tree walker can tell a ZZ_STMT_ZZ node from
	/// a ZZ_EXPR_ZZ node by type alone.
	/// </summary>
	public const int ZZ_KwdTo_ZZ=77;
	public const int ZZ_KwdTrue_ZZ=78;
	public const int ZZ_KwdUntil_ZZ=79;
	public const int ZZ_KwdWend_ZZ=80;
	public const int ZZ_KwdWhile_ZZ=81;
	public const int ZZ_KwdWith_ZZ=82;
	public const int ZZ_LitDate_ZZ=83;
	public const int ZZ_LitDec_ZZ=84;
	public const int ZZ_LitInt_ZZ=85;
	public const int ZZ_LitStr_ZZ=86;
	public const int ZZ_Comment_ZZ=87;
	public const int ZZ_Eol_ZZ=88;
	public const int ZZ_Identifier_ZZ=89;
	public const int ZZ_Label_ZZ=90;
	public const int ZZ_LineCont_ZZ=91;
	public const int ZZ_Ws_ZZ=92;
	public const int ZZ_ADD_SUB_EXPR_ZZ=93;
	public const int ZZ_ADD_SUB_RHS_ZZ=94;
	public const int ZZ_ASSIGN_LHS_ZZ=95;
	public const int ZZ_ASSIGN_RHS_ZZ=96;
	public const int ZZ_ASSIGN_STMT_ZZ=97;
	public const int ZZ_BLOCK_STMT_ZZ=98;
	public const int ZZ_CALL_STMT_ZZ=99;
	public const int ZZ_COMP_EXPR_ZZ=100;
	public const int ZZ_COMP_RHS_ZZ=101;
	public const int ZZ_CONST_STMT_ZZ=102;
	public const int ZZ_DIM_STMT_ZZ=103;
	public const int ZZ_DO_STMT_ZZ=104;
	public const int ZZ_DO_STMT_1_ZZ=105;
	public const int ZZ_DO_STMT_2_ZZ=106;
	public const int ZZ_DO_STMT_COND_ZZ=107;
	public const int ZZ_ELSE_IF_STMT_ZZ=108;
	public const int ZZ_ELSE_STMT_ZZ=109;
	public const int ZZ_ERROR_STMT_ZZ=110;
	public const int ZZ_EXIT_STMT_ZZ=111;
	public const int ZZ_EXP_EXPR_ZZ=112;
	public const int ZZ_EXP_RHS_ZZ=113;
	public const int ZZ_EXPR_ZZ=114;
	public const int ZZ_EXPR_LIST_ZZ=115;
	public const int ZZ_FOR_EACH_STMT_ZZ=116;
	public const int ZZ_FOR_LIMIT_ZZ=117;
	public const int ZZ_FOR_STEP_ZZ=118;
	public const int ZZ_FOR_TO_STMT_ZZ=119;
	public const int ZZ_FORM_STMT_ZZ=120;
	public const int ZZ_FORMAL_ARG_LIST_ZZ=121;
	public const int ZZ_FUNCTION_STMT_ZZ=122;
	public const int ZZ_GLOBAL_STMT_ZZ=123;
	public const int ZZ_GOTO_STMT_ZZ=124;
	public const int ZZ_IDENTIFIER_ZZ=125;
	public const int ZZ_IF_THEN_ELSE_STMT_ZZ=126;
	public const int ZZ_INCLUDE_STMT_ZZ=127;
	public const int ZZ_INDEX_EXPR_ZZ=128;
	public const int ZZ_INDEX_LIST_ZZ=129;
	public const int ZZ_INDEXED_ID_ZZ=130;
	public const int ZZ_INT_DIV_EXPR_ZZ=131;
	public const int ZZ_INT_DIV_RHS_ZZ=132;
	public const int ZZ_LABEL_STMT_ZZ=133;
	public const int ZZ_LOGIC_EXPR_ZZ=134;
	public const int ZZ_MAPFUN_SPEC_ZZ=135;
	public const int ZZ_MAPFUN_STMT_ZZ=136;
	public const int ZZ_MAPFUN_TYPE_ZZ=137;
	public const int ZZ_MOD_EXPR_ZZ=138;
	public const int ZZ_MOD_RHS_ZZ=139;
	public const int ZZ_MSGBOX_STMT_ZZ=140;
	public const int ZZ_MUL_DIV_EXPR_ZZ=141;
	public const int ZZ_MUL_DIV_RHS_ZZ=142;
	public const int ZZ_NEW_EXPR_ZZ=143;
	public const int ZZ_PRIMARY_ZZ=144;
	public const int ZZ_PRIMARY_BOOLEAN_ZZ=145;
	public const int ZZ_PRIMARY_DATE_ZZ=146;
	public const int ZZ_PRIMARY_DEC_ZZ=147;
	public const int ZZ_PRIMARY_ID_ZZ=148;
	public const int ZZ_PRIMARY_INT_ZZ=149;
	public const int ZZ_PRIMARY_NOTHING_ZZ=150;
	public const int ZZ_PRIMARY_NULL_ZZ=151;
	public const int ZZ_PRIMARY_STR_ZZ=152;
	public const int ZZ_REL_AND_EXPR_ZZ=153;
	public const int ZZ_REL_AND_RHS_ZZ=154;
	public const int ZZ_REL_EQV_EXPR_ZZ=155;
	public const int ZZ_REL_EQV_RHS_ZZ=156;
	public const int ZZ_REL_OR_EXPR_ZZ=157;
	public const int ZZ_REL_OR_RHS_ZZ=158;
	public const int ZZ_REL_XOR_EXPR_ZZ=159;
	public const int ZZ_REL_XOR_RHS_ZZ=160;
	public const int ZZ_RESUME_NEXT_ZZ=161;
	public const int ZZ_SELECT_CASE_ELSE_ZZ=162;
	public const int ZZ_SELECT_CASE_LIST_ZZ=163;
	public const int ZZ_SELECT_CASE_RULE_ZZ=164;
	public const int ZZ_SELECT_CASE_STMT_ZZ=165;
	public const int ZZ_SIMPLE_STMT_ZZ=166;
	public const int ZZ_START_ZZ=167;
	public const int ZZ_STMT_ZZ=168;
	public const int ZZ_STRCAT_EXPR_ZZ=169;
	public const int ZZ_STRCAT_RHS_ZZ=170;
	public const int ZZ_SUB_STMT_ZZ=171;
	public const int ZZ_UNARY_EXPR_ZZ=172;
	public const int ZZ_UNARY_MINUS_ZZ=173;
	public const int ZZ_UNARY_NOT_ZZ=174;
	public const int ZZ_UNARY_PLUS_ZZ=175;
	public const int ZZ_WHILE_WEND_STMT_ZZ=176;
	
	/// <summary>
	/// Every constructor reaches this, either directly or by chaining. It installs tokenNames_ so
	/// that error messages show names instead of numbers. It then sets up astFactory, which every
	/// rule uses, so it must run before any rule is called.
	/// </summary>
	protected void initialize()
	{
		tokenNames = tokenNames_;
		initializeFactory();
	}
	
	/// <summary>
	/// k is the lookahead depth. The rules read at most LA(2), and the public constructors pass 2.
	/// </summary>
	protected BasicParser( TokenBuffer tokenBuf,
	                      int k
	                    ) : base( tokenBuf, k )
	{
		initialize();
	}
	
	/// <summary>
	/// Public form with the lookahead fixed at two tokens.
	/// </summary>
	public BasicParser( TokenBuffer tokenBuf
	                  ) : this( tokenBuf, 2 )
	{
	}
	
	protected BasicParser( TokenStream lexer,
	                      int k
	                    ) : base( lexer, k )
	{
		initialize();
	}
	
	/// <summary>
	/// Same as the TokenBuffer form, but reads tokens straight from a TokenStream with two tokens
	/// of lookahead.
	/// </summary>
	public BasicParser( TokenStream lexer
	                  ) : this( lexer, 2 )
	{
	}
	
	/// <summary>
	/// Shares the input position and guessing counter held in state with any other parser built on
	/// the same object. Lookahead is fixed at 2 here as well.
	/// </summary>
	public BasicParser( ParserSharedInputState state
	                  ) : base( state, 2 )
	{
		initialize();
	}
	
	/// <summary>
	/// Entry rule. It builds a ZZ_START_ZZ node whose children are one ZZ_STMT_ZZ subtree per
	/// parsed statement, and leaves it in returnAST for the caller to fetch.
	/// </summary>
	public void start() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		// The pair is borrowed with GetInstance and handed back with PutInstance at the end of the
		// rule. Its root collects this rule's sibling list, and its child tracks the last sibling
		// so that addASTChild can append after it.
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST start_AST = null;
		
		{
			// Blank lines before the first statement are consumed here and never reach the tree.
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop1_breakloop;
				}
				
			}
			_loop1_breakloop:			;
		} // ( ... )*
		{ // ( ... )*
			for (;;)
			{
				// tokenSet_0_ is the same statement-start test used by every block body. A token
				// outside it ends the loop without error and is left unconsumed. This rule never
				// matches EOF, so input after that point is not examined here.
				if ((tokenSet_0_.member(LA(1))))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop3_breakloop;
				}
				
			}
			_loop3_breakloop:			;
		}    // ( ... )*
		// Wrapping is skipped while a predicate is guessing (guessing above zero), because that
		// input will be rewound and parsed again.
		if ( 0 == inputState.guessing )
		{
			start_AST = currentAST.root;
			// astFactory.make treats the first array element as root and the rest as its children.
			// The sibling list gathered in currentAST.root therefore becomes the children of a new
			// ZZ_START_ZZ node. With no statements the list is null, and the node is made with no
			// children.
			start_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_START_ZZ, "ZZ_START_ZZ")).add(start_AST));
			currentAST.root = start_AST;
			// The pair is reset so that root is the new node and child is its first child, or the
			// node itself when it has none. advanceChildToEnd then walks child to the last
			// sibling, so any later append lands after the existing children.
			if ( (null != start_AST) && (null != start_AST.getFirstChild()) )
				currentAST.child = start_AST.getFirstChild();
			else
				currentAST.child = start_AST;
			currentAST.advanceChildToEnd();
		}
		// This sits outside the guessing check so that returnAST is assigned on every path,
		// including while guessing.
		start_AST = currentAST.root;
		returnAST = start_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Chooses on the first token only. The first case list goes to simpleStatement, the second to
	/// blockStatement, and any other token raises NoViableAltException carrying that token and the
	/// file name. Either result is wrapped in one ZZ_STMT_ZZ node, so the caller gets one child per
	/// statement.
	/// </summary>
	protected void statement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST statement_AST = null;
		
		switch ( LA(1) )
		{
		// Operators, literals, ZZ_CharLp_ZZ and ZZ_Identifier_ZZ appear here because
		// simpleStatement also accepts a bare expression, an assignment or a call. ZZ_KwdFor_ZZ is
		// absent because it always opens a block.
		case ZZ_CharLp_ZZ:
		case ZZ_OpMinus_ZZ:
		case ZZ_OpPlus_ZZ:
		case ZZ_OpNot_ZZ:
		case ZZ_KwdDim_ZZ:
		case ZZ_KwdExit_ZZ:
		case ZZ_KwdFalse_ZZ:
		case ZZ_KwdGlobal_ZZ:
		case ZZ_KwdGoto_ZZ:
		case ZZ_KwdInclude_ZZ:
		case ZZ_KwdMsgbox_ZZ:
		case ZZ_KwdNothing_ZZ:
		case ZZ_KwdNull_ZZ:
		case ZZ_KwdOn_ZZ:
		case ZZ_KwdTrue_ZZ:
		case ZZ_LitDate_ZZ:
		case ZZ_LitDec_ZZ:
		case ZZ_LitInt_ZZ:
		case ZZ_LitStr_ZZ:
		case ZZ_Identifier_ZZ:
		case ZZ_Label_ZZ:
		case ZZ_KwdConst_ZZ:
		{
			simpleStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdDo_ZZ:
		case ZZ_KwdFor_ZZ:
		case ZZ_KwdForm_ZZ:
		case ZZ_KwdFunction_ZZ:
		case ZZ_KwdIf_ZZ:
		case ZZ_KwdMapfun_ZZ:
		case ZZ_KwdSelect_ZZ:
		case ZZ_KwdSub_ZZ:
		case ZZ_KwdWhile_ZZ:
		{
			blockStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0 == inputState.guessing )
		{
			statement_AST = currentAST.root;
			statement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_STMT_ZZ, "ZZ_STMT_ZZ")).add(statement_AST));
			currentAST.root = statement_AST;
			if ( (null != statement_AST) && (null != statement_AST.getFirstChild()) )
				currentAST.child = statement_AST.getFirstChild();
			else
				currentAST.child = statement_AST;
			currentAST.advanceChildToEnd();
		}
		statement_AST = currentAST.root;
		returnAST = statement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds a ZZ_ADD_SUB_EXPR_ZZ node holding the first modExpr, followed by one
	/// ZZ_ADD_SUB_RHS_ZZ per further term, all as siblings. The list is flat and ordered left to
	/// right. For a ZZ_OpPlus_ZZ b ZZ_OpMinus_ZZ c there are three children: the ZZ_MOD_EXPR_ZZ for
	/// a, then two ZZ_ADD_SUB_RHS_ZZ nodes, each holding its operator token and operand. Grouping
	/// is left to whatever walks the tree.
	/// </summary>
	protected void addSubExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST addSubExpr_AST = null;
		
		modExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				// A ZZ_OpPlus_ZZ or ZZ_OpMinus_ZZ continues the sum only when the token after it
				// is in tokenSet_1_. simpleStatement uses the same set to accept the first token
				// of a bare expression, so the operator must be followed by something that can
				// begin an operand.
				if (((LA(1)==ZZ_OpMinus_ZZ || LA(1)==ZZ_OpPlus_ZZ) && (tokenSet_1_.member(LA(2)))))
				{
					addSubRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop11_breakloop;
				}
				
			}
			_loop11_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			addSubExpr_AST = currentAST.root;
			addSubExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ADD_SUB_EXPR_ZZ, "ZZ_ADD_SUB_EXPR_ZZ")).add(addSubExpr_AST));
			currentAST.root = addSubExpr_AST;
			if ( (null != addSubExpr_AST) && (null != addSubExpr_AST.getFirstChild()) )
				currentAST.child = addSubExpr_AST.getFirstChild();
			else
				currentAST.child = addSubExpr_AST;
			currentAST.advanceChildToEnd();
		}
		addSubExpr_AST = currentAST.root;
		returnAST = addSubExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_MOD_EXPR_ZZ holds the first intDivExpr and a ZZ_MOD_RHS_ZZ for each further ZZ_OpMod_ZZ
	/// operand. addSubExpr calls this rule and this rule calls intDivExpr, so ZZ_OpMod_ZZ binds
	/// looser than integer division and tighter than addition and subtraction.
	/// </summary>
	protected void modExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST modExpr_AST = null;
		
		intDivExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpMod_ZZ))
				{
					modRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop14_breakloop;
				}
				
			}
			_loop14_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			modExpr_AST = currentAST.root;
			modExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MOD_EXPR_ZZ, "ZZ_MOD_EXPR_ZZ")).add(modExpr_AST));
			currentAST.root = modExpr_AST;
			if ( (null != modExpr_AST) && (null != modExpr_AST.getFirstChild()) )
				currentAST.child = modExpr_AST.getFirstChild();
			else
				currentAST.child = modExpr_AST;
			currentAST.advanceChildToEnd();
		}
		modExpr_AST = currentAST.root;
		returnAST = modExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// One ZZ_ADD_SUB_RHS_ZZ node type serves both signs, so this rule keeps the operator token as
	/// the first child and the modExpr operand second. The Mod, integer-division, power,
	/// concatenation and logical right-hand rules drop their operator instead.
	/// </summary>
	protected void addSubRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST addSubRhs_AST = null;
		
		{
			switch ( LA(1) )
			{
			case ZZ_OpPlus_ZZ:
			{
				antlr.collections.AST tmp13_AST = null;
				tmp13_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp13_AST);
				match(ZZ_OpPlus_ZZ);
				break;
			}
			case ZZ_OpMinus_ZZ:
			{
				antlr.collections.AST tmp14_AST = null;
				tmp14_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp14_AST);
				match(ZZ_OpMinus_ZZ);
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		modExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			addSubRhs_AST = currentAST.root;
			addSubRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ADD_SUB_RHS_ZZ, "ZZ_ADD_SUB_RHS_ZZ")).add(addSubRhs_AST));
			currentAST.root = addSubRhs_AST;
			if ( (null != addSubRhs_AST) && (null != addSubRhs_AST.getFirstChild()) )
				currentAST.child = addSubRhs_AST.getFirstChild();
			else
				currentAST.child = addSubRhs_AST;
			currentAST.advanceChildToEnd();
		}
		addSubRhs_AST = currentAST.root;
		returnAST = addSubRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds the assignment target: the primaryId subtree under ZZ_ASSIGN_LHS_ZZ. The
	/// ZZ_OpAssign_ZZ token is matched but not kept, so the assignment shows in the tree only
	/// through the node types.
	/// </summary>
	protected void assignLhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST assignLhs_AST = null;
		
		primaryId();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(ZZ_OpAssign_ZZ);
		if ( 0 == inputState.guessing )
		{
			assignLhs_AST = currentAST.root;
			assignLhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ASSIGN_LHS_ZZ, "ZZ_ASSIGN_LHS_ZZ")).add(assignLhs_AST));
			currentAST.root = assignLhs_AST;
			if ( (null != assignLhs_AST) && (null != assignLhs_AST.getFirstChild()) )
				currentAST.child = assignLhs_AST.getFirstChild();
			else
				currentAST.child = assignLhs_AST;
			currentAST.advanceChildToEnd();
		}
		assignLhs_AST = currentAST.root;
		returnAST = assignLhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Chooses between an indexed name and a plain one. An identifier followed by ZZ_CharLb_ZZ goes
	/// to indexedId. An identifier followed by a token in tokenSet_2_ goes to identifier. Anything
	/// else raises NoViableAltException. Both results are wrapped in ZZ_PRIMARY_ID_ZZ, whose single
	/// child is either ZZ_INDEXED_ID_ZZ or ZZ_IDENTIFIER_ZZ.
	/// </summary>
	protected void primaryId() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryId_AST = null;
		
		bool synPredMatched23 = false;
		if (((LA(1)==ZZ_Identifier_ZZ) && (LA(2)==ZZ_CharLb_ZZ)))
		{
			// This is a syntactic predicate. mark records the input position, and guessing is
			// raised so that the matches consume tokens without wrapping trees. A
			// RecognitionException only clears the flag. rewind then returns to the mark, so the
			// real parse below starts at the same identifier whichever branch is chosen. guessing
			// is lowered afterwards, back to the outer level, which may itself be above zero
			// inside another predicate.
			int _m23 = mark();
			synPredMatched23 = true;
			inputState.guessing++;
			try {
				{
					match(ZZ_Identifier_ZZ);
					match(ZZ_CharLb_ZZ);
				}
			}
			catch (RecognitionException)
			{
				synPredMatched23 = false;
			}
			rewind(_m23);
			inputState.guessing--;
		}
		if ( synPredMatched23 )
		{
			indexedId();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
		}
		else if ((LA(1)==ZZ_Identifier_ZZ) && (tokenSet_2_.member(LA(2)))) {
			identifier();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
		}
		else
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		
		if ( 0 == inputState.guessing )
		{
			primaryId_AST = currentAST.root;
			primaryId_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_ID_ZZ, "ZZ_PRIMARY_ID_ZZ")).add(primaryId_AST));
			currentAST.root = primaryId_AST;
			if ( (null != primaryId_AST) && (null != primaryId_AST.getFirstChild()) )
				currentAST.child = primaryId_AST.getFirstChild();
			else
				currentAST.child = primaryId_AST;
			currentAST.advanceChildToEnd();
		}
		primaryId_AST = currentAST.root;
		returnAST = primaryId_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdNew_ZZ starts a newExpr, and the listed literal, operator, parenthesis and identifier
	/// tokens start an expr. Either result sits under ZZ_ASSIGN_RHS_ZZ. No expression rule accepts
	/// ZZ_KwdNew_ZZ, so a newExpr can only be the whole right side of an assignment.
	/// </summary>
	protected void assignRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST assignRhs_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_KwdNew_ZZ:
		{
			newExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_CharLp_ZZ:
		case ZZ_OpMinus_ZZ:
		case ZZ_OpPlus_ZZ:
		case ZZ_OpNot_ZZ:
		case ZZ_KwdFalse_ZZ:
		case ZZ_KwdNothing_ZZ:
		case ZZ_KwdNull_ZZ:
		case ZZ_KwdTrue_ZZ:
		case ZZ_LitDate_ZZ:
		case ZZ_LitDec_ZZ:
		case ZZ_LitInt_ZZ:
		case ZZ_LitStr_ZZ:
		case ZZ_Identifier_ZZ:
		{
			expr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0 == inputState.guessing )
		{
			assignRhs_AST = currentAST.root;
			assignRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ASSIGN_RHS_ZZ, "ZZ_ASSIGN_RHS_ZZ")).add(assignRhs_AST));
			currentAST.root = assignRhs_AST;
			if ( (null != assignRhs_AST) && (null != assignRhs_AST.getFirstChild()) )
				currentAST.child = assignRhs_AST.getFirstChild();
			else
				currentAST.child = assignRhs_AST;
			currentAST.advanceChildToEnd();
		}
		assignRhs_AST = currentAST.root;
		returnAST = assignRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Drops ZZ_KwdNew_ZZ and keeps the single following ZZ_KwdForm_ZZ or identifier token as the
	/// only child of ZZ_NEW_EXPR_ZZ. No argument list is parsed after it.
	/// </summary>
	protected void newExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST newExpr_AST = null;
		
		match(ZZ_KwdNew_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_KwdForm_ZZ:
			{
				antlr.collections.AST tmp17_AST = null;
				tmp17_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp17_AST);
				match(ZZ_KwdForm_ZZ);
				break;
			}
			case ZZ_Identifier_ZZ:
			{
				antlr.collections.AST tmp18_AST = null;
				tmp18_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp18_AST);
				match(ZZ_Identifier_ZZ);
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		if ( 0 == inputState.guessing )
		{
			newExpr_AST = currentAST.root;
			newExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_NEW_EXPR_ZZ, "ZZ_NEW_EXPR_ZZ")).add(newExpr_AST));
			currentAST.root = newExpr_AST;
			if ( (null != newExpr_AST) && (null != newExpr_AST.getFirstChild()) )
				currentAST.child = newExpr_AST.getFirstChild();
			else
				currentAST.child = newExpr_AST;
			currentAST.advanceChildToEnd();
		}
		newExpr_AST = currentAST.root;
		returnAST = newExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps a relEqvExpr, the loosest expression level, in ZZ_EXPR_ZZ. logicExpr does the same
	/// with ZZ_LOGIC_EXPR_ZZ. exprList, indexList, parenthesised primaries and bare expression
	/// statements call relEqvExpr directly, so they get neither wrapper.
	/// </summary>
	protected void expr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST expr_AST = null;
		
		relEqvExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			expr_AST = currentAST.root;
			expr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_EXPR_ZZ, "ZZ_EXPR_ZZ")).add(expr_AST));
			currentAST.root = expr_AST;
			if ( (null != expr_AST) && (null != expr_AST.getFirstChild()) )
				currentAST.child = expr_AST.getFirstChild();
			else
				currentAST.child = expr_AST;
			currentAST.advanceChildToEnd();
		}
		expr_AST = currentAST.root;
		returnAST = expr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reached only after simpleStatement's predicate has trial-parsed a primaryId followed by
	/// ZZ_OpAssign_ZZ. assignLhs then parses those same tokens again for real. The tree is a
	/// ZZ_ASSIGN_STMT_ZZ node with a ZZ_ASSIGN_LHS_ZZ child followed by a ZZ_ASSIGN_RHS_ZZ child.
	/// </summary>
	protected void assignStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST assignStatement_AST = null;
		
		assignLhs();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		assignRhs();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			assignStatement_AST = currentAST.root;
			assignStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ASSIGN_STMT_ZZ, "ZZ_ASSIGN_STMT_ZZ")).add(assignStatement_AST));
			currentAST.root = assignStatement_AST;
			if ( (null != assignStatement_AST) && (null != assignStatement_AST.getFirstChild()) )
				currentAST.child = assignStatement_AST.getFirstChild();
			else
				currentAST.child = assignStatement_AST;
			currentAST.advanceChildToEnd();
		}
		assignStatement_AST = currentAST.root;
		returnAST = assignStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Dispatches block constructs on their opening keyword and wraps the result in one
	/// ZZ_BLOCK_STMT_ZZ node. ZZ_KwdFor_ZZ is the one opener that also needs the second token, so
	/// it has no case of its own and falls to default.
	/// </summary>
	protected void blockStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST blockStatement_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_KwdDo_ZZ:
		{
			doStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdForm_ZZ:
		{
			formStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdFunction_ZZ:
		{
			functionStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdIf_ZZ:
		{
			ifThenElseStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdMapfun_ZZ:
		{
			mapfunStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdSelect_ZZ:
		{
			selectCaseStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdSub_ZZ:
		{
			subStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdWhile_ZZ:
		{
			whileWendStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		default:
			// ZZ_KwdEach_ZZ after ZZ_KwdFor_ZZ selects forEachStatement, and an identifier selects
			// forToStatement. Any other second token raises NoViableAltException.
			if ((LA(1)==ZZ_KwdFor_ZZ) && (LA(2)==ZZ_KwdEach_ZZ)) {
				forEachStatement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else if ((LA(1)==ZZ_KwdFor_ZZ) && (LA(2)==ZZ_Identifier_ZZ)) {
				forToStatement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
		else
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		break; }
		if ( 0 == inputState.guessing )
		{
			blockStatement_AST = currentAST.root;
			blockStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_BLOCK_STMT_ZZ, "ZZ_BLOCK_STMT_ZZ")).add(blockStatement_AST));
			currentAST.root = blockStatement_AST;
			if ( (null != blockStatement_AST) && (null != blockStatement_AST.getFirstChild()) )
				currentAST.child = blockStatement_AST.getFirstChild();
			else
				currentAST.child = blockStatement_AST;
			currentAST.advanceChildToEnd();
		}
		blockStatement_AST = currentAST.root;
		returnAST = blockStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Two loop forms share ZZ_KwdDo_ZZ. If it is followed by ZZ_KwdUntil_ZZ or ZZ_KwdWhile_ZZ, the
	/// condition comes first and doStatement1 parses it. If it is followed by ZZ_CharColon_ZZ or
	/// ZZ_Eol_ZZ, the body comes first and doStatement2 expects the condition after ZZ_KwdLoop_ZZ.
	/// Either result sits under ZZ_DO_STMT_ZZ.
	/// </summary>
	protected void doStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST doStatement_AST = null;
		
		bool synPredMatched54 = false;
		// The range test covers token types 79 to 81, which also takes in ZZ_KwdWend_ZZ (80). The
		// predicate's switch accepts only 79 and 81. A ZZ_KwdWend_ZZ therefore throws inside the
		// guess, the flag drops to false, and the second test runs; that test needs
		// ZZ_CharColon_ZZ or ZZ_Eol_ZZ, so NoViableAltException follows.
		if (((LA(1)==ZZ_KwdDo_ZZ) && ((LA(2) >= ZZ_KwdUntil_ZZ && LA(2) <= ZZ_KwdWhile_ZZ))))
		{
			int _m54 = mark();
			synPredMatched54 = true;
			inputState.guessing++;
			try {
				{
					match(ZZ_KwdDo_ZZ);
					{
						switch ( LA(1) )
						{
						case ZZ_KwdUntil_ZZ:
						{
							match(ZZ_KwdUntil_ZZ);
							break;
						}
						case ZZ_KwdWhile_ZZ:
						{
							match(ZZ_KwdWhile_ZZ);
							break;
						}
						default:
						{
							throw new NoViableAltException(LT(1), getFilename());
						}
						 }
					}
				}
			}
			catch (RecognitionException)
			{
				synPredMatched54 = false;
			}
			rewind(_m54);
			inputState.guessing--;
		}
		if ( synPredMatched54 )
		{
			doStatement1();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
		}
		else
		{
			bool synPredMatched57 = false;
			// This guess matches only ZZ_KwdDo_ZZ, which LA(1) has already confirmed. The choice
			// therefore rests on the LA(2) test in the same condition.
			if (((LA(1)==ZZ_KwdDo_ZZ) && (LA(2)==ZZ_CharColon_ZZ||LA(2)==ZZ_Eol_ZZ)))
			{
				int _m57 = mark();
				synPredMatched57 = true;
				inputState.guessing++;
				try {
					{
						match(ZZ_KwdDo_ZZ);
					}
				}
				catch (RecognitionException)
				{
					synPredMatched57 = false;
				}
				rewind(_m57);
				inputState.guessing--;
			}
			if ( synPredMatched57 )
			{
				doStatement2();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
		}
		
		if ( 0 == inputState.guessing )
		{
			doStatement_AST = currentAST.root;
			doStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_DO_STMT_ZZ, "ZZ_DO_STMT_ZZ")).add(doStatement_AST));
			currentAST.root = doStatement_AST;
			if ( (null != doStatement_AST) && (null != doStatement_AST.getFirstChild()) )
				currentAST.child = doStatement_AST.getFirstChild();
			else
				currentAST.child = doStatement_AST;
			currentAST.advanceChildToEnd();
		}
		doStatement_AST = currentAST.root;
		returnAST = doStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps the loop variable token, the collection expr and the body statements. The
	/// ZZ_KwdFor_ZZ, ZZ_KwdEach_ZZ, ZZ_KwdIn_ZZ and ZZ_KwdNext_ZZ tokens are dropped. statementEnd
	/// and nextClause add no nodes, so the children are the identifier, the ZZ_EXPR_ZZ node, then
	/// the ZZ_STMT_ZZ nodes.
	/// </summary>
	protected void forEachStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST forEachStatement_AST = null;
		
		match(ZZ_KwdFor_ZZ);
		match(ZZ_KwdEach_ZZ);
		antlr.collections.AST tmp20_AST = null;
		tmp20_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp20_AST);
		match(ZZ_Identifier_ZZ);
		match(ZZ_KwdIn_ZZ);
		expr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				// The second operand is the constant true, so only LA(1) decides. The body ends at
				// the first token tokenSet_0_ rejects, and nextClause then requires that token to
				// be ZZ_KwdNext_ZZ.
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop63_breakloop;
				}
				
			}
			_loop63_breakloop:			;
		}    // ( ... )*
		nextClause();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			// Eol tokens after the closing keyword are consumed here rather than by statementEnd.
			// A block therefore needs no terminator after it, and blank lines that follow it are
			// absorbed.
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop65_breakloop;
				}
				
			}
			_loop65_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			forEachStatement_AST = currentAST.root;
			forEachStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_FOR_EACH_STMT_ZZ, "ZZ_FOR_EACH_STMT_ZZ")).add(forEachStatement_AST));
			currentAST.root = forEachStatement_AST;
			if ( (null != forEachStatement_AST) && (null != forEachStatement_AST.getFirstChild()) )
				currentAST.child = forEachStatement_AST.getFirstChild();
			else
				currentAST.child = forEachStatement_AST;
			currentAST.advanceChildToEnd();
		}
		forEachStatement_AST = currentAST.root;
		returnAST = forEachStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds a counted loop. The children are the loop variable token, the start ZZ_EXPR_ZZ,
	/// ZZ_FOR_LIMIT_ZZ and ZZ_FOR_STEP_ZZ, then the body statements. forStep makes its node even
	/// when there is no step clause, so when not guessing the body always begins at the fifth
	/// child.
	/// </summary>
	protected void forToStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST forToStatement_AST = null;
		
		match(ZZ_KwdFor_ZZ);
		antlr.collections.AST tmp23_AST = null;
		tmp23_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp23_AST);
		match(ZZ_Identifier_ZZ);
		// ZZ_OpAssign_ZZ is required between the loop variable and the start value, and it is not
		// kept.
		match(ZZ_OpAssign_ZZ);
		expr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		forLimit();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		forStep();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop71_breakloop;
				}
				
			}
			_loop71_breakloop:			;
		}    // ( ... )*
		nextClause();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop73_breakloop;
				}
				
			}
			_loop73_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			forToStatement_AST = currentAST.root;
			forToStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_FOR_TO_STMT_ZZ, "ZZ_FOR_TO_STMT_ZZ")).add(forToStatement_AST));
			currentAST.root = forToStatement_AST;
			if ( (null != forToStatement_AST) && (null != forToStatement_AST.getFirstChild()) )
				currentAST.child = forToStatement_AST.getFirstChild();
			else
				currentAST.child = forToStatement_AST;
			currentAST.advanceChildToEnd();
		}
		forToStatement_AST = currentAST.root;
		returnAST = forToStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The name token after ZZ_KwdForm_ZZ is the first child, followed by the body's ZZ_STMT_ZZ
	/// subtrees. The statementEnd after the name is required. The ZZ_KwdEnd_ZZ ZZ_KwdForm_ZZ pair
	/// closes the block and is not kept.
	/// </summary>
	protected void formStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST formStatement_AST = null;
		
		match(ZZ_KwdForm_ZZ);
		antlr.collections.AST tmp26_AST = null;
		tmp26_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp26_AST);
		match(ZZ_Identifier_ZZ);
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop78_breakloop;
				}
				
			}
			_loop78_breakloop:			;
		}    // ( ... )*
		// The body loop stops at the first token tokenSet_0_ rejects. That token must be
		// ZZ_KwdEnd_ZZ, followed by ZZ_KwdForm_ZZ, or match throws a RecognitionException.
		match(ZZ_KwdEnd_ZZ);
		match(ZZ_KwdForm_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop81_breakloop;
				}
				
			}
			_loop81_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			formStatement_AST = currentAST.root;
			formStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_FORM_STMT_ZZ, "ZZ_FORM_STMT_ZZ")).add(formStatement_AST));
			currentAST.root = formStatement_AST;
			if ( (null != formStatement_AST) && (null != formStatement_AST.getFirstChild()) )
				currentAST.child = formStatement_AST.getFirstChild();
			else
				currentAST.child = formStatement_AST;
			currentAST.advanceChildToEnd();
		}
		formStatement_AST = currentAST.root;
		returnAST = formStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The name token is the first child. A formalArgList follows when the next token is
	/// ZZ_CharLp_ZZ. A name followed directly by ZZ_Eol_ZZ or ZZ_CharColon_ZZ means no argument
	/// list, and then ZZ_FORMAL_ARG_LIST_ZZ is absent rather than present and empty. Any other
	/// token raises NoViableAltException before the body is read.
	/// </summary>
	protected void functionStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST functionStatement_AST = null;
		
		match(ZZ_KwdFunction_ZZ);
		antlr.collections.AST tmp29_AST = null;
		tmp29_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp29_AST);
		match(ZZ_Identifier_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_CharLp_ZZ:
			{
				formalArgList();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_Eol_ZZ:
			case ZZ_CharColon_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop86_breakloop;
				}
				
			}
			_loop86_breakloop:			;
		}    // ( ... )*
		match(ZZ_KwdEnd_ZZ);
		match(ZZ_KwdFunction_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop88_breakloop;
				}
				
			}
			_loop88_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			functionStatement_AST = currentAST.root;
			functionStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_FUNCTION_STMT_ZZ, "ZZ_FUNCTION_STMT_ZZ")).add(functionStatement_AST));
			currentAST.root = functionStatement_AST;
			if ( (null != functionStatement_AST) && (null != functionStatement_AST.getFirstChild()) )
				currentAST.child = functionStatement_AST.getFirstChild();
			else
				currentAST.child = functionStatement_AST;
			currentAST.advanceChildToEnd();
		}
		functionStatement_AST = currentAST.root;
		returnAST = functionStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The condition is a logicExpr, and ZZ_KwdThen_ZZ is dropped. After it comes either a
	/// statementEnd plus statements, or nothing when ZZ_KwdElse_ZZ, ZZ_KwdElseIf_ZZ or ZZ_KwdEnd_ZZ
	/// follows at once. A statement cannot follow ZZ_KwdThen_ZZ directly; it needs a ZZ_Eol_ZZ or
	/// ZZ_CharColon_ZZ first, or NoViableAltException is raised.
	/// </summary>
	protected void ifThenElseStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST ifThenElseStatement_AST = null;
		
		match(ZZ_KwdIf_ZZ);
		logicExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(ZZ_KwdThen_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_Eol_ZZ:
			case ZZ_CharColon_ZZ:
			{
				{
					statementEnd();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
					{ // ( ... )*
						for (;;)
						{
							if ((tokenSet_0_.member(LA(1))) && (true))
							{
								statement();
								if (0 == inputState.guessing)
								{
									astFactory.addASTChild(currentAST, returnAST);
								}
							}
							else
							{
								goto _loop95_breakloop;
							}
							
						}
						_loop95_breakloop:						;
					}    // ( ... )*
				}
				break;
			}
			case ZZ_KwdElse_ZZ:
			case ZZ_KwdElseIf_ZZ:
			case ZZ_KwdEnd_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		{ // ( ... )*
			// Each ZZ_KwdElseIf_ZZ adds one ZZ_ELSE_IF_STMT_ZZ child, in source order.
			for (;;)
			{
				if ((LA(1)==ZZ_KwdElseIf_ZZ))
				{
					elseIfStatement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop93_breakloop;
				}
				
			}
			_loop93_breakloop:			;
		}    // ( ... )*
		// After the ZZ_KwdElseIf_ZZ branches, only ZZ_KwdElse_ZZ or ZZ_KwdEnd_ZZ may come. The
		// optional else branch is parsed before the required ZZ_KwdEnd_ZZ ZZ_KwdIf_ZZ pair.
		switch ( LA(1) )
		{
		case ZZ_KwdElse_ZZ:
		{
			elseStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdEnd_ZZ:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		match(ZZ_KwdEnd_ZZ);
		match(ZZ_KwdIf_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop98_breakloop;
				}
				
			}
			_loop98_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			ifThenElseStatement_AST = currentAST.root;
			ifThenElseStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_IF_THEN_ELSE_STMT_ZZ, "ZZ_IF_THEN_ELSE_STMT_ZZ")).add(ifThenElseStatement_AST));
			currentAST.root = ifThenElseStatement_AST;
			if ( (null != ifThenElseStatement_AST) && (null != ifThenElseStatement_AST.getFirstChild()) )
				currentAST.child = ifThenElseStatement_AST.getFirstChild();
			else
				currentAST.child = ifThenElseStatement_AST;
			currentAST.advanceChildToEnd();
		}
		ifThenElseStatement_AST = currentAST.root;
		returnAST = ifThenElseStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads a name, an optional formalArgList, a statementEnd, exactly one mapfunSpec, another
	/// statementEnd, then ZZ_KwdEnd_ZZ ZZ_KwdMapfun_ZZ. There is no statement body, so
	/// ZZ_MAPFUN_STMT_ZZ holds only the name token, the optional ZZ_FORMAL_ARG_LIST_ZZ and one
	/// ZZ_MAPFUN_SPEC_ZZ.
	/// </summary>
	protected void mapfunStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST mapfunStatement_AST = null;
		
		match(ZZ_KwdMapfun_ZZ);
		antlr.collections.AST tmp35_AST = null;
		tmp35_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp35_AST);
		match(ZZ_Identifier_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_CharLp_ZZ:
			{
				formalArgList();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_Eol_ZZ:
			case ZZ_CharColon_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		mapfunSpec();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(ZZ_KwdEnd_ZZ);
		match(ZZ_KwdMapfun_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop108_breakloop;
				}
				
			}
			_loop108_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			mapfunStatement_AST = currentAST.root;
			mapfunStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MAPFUN_STMT_ZZ, "ZZ_MAPFUN_STMT_ZZ")).add(mapfunStatement_AST));
			currentAST.root = mapfunStatement_AST;
			if ( (null != mapfunStatement_AST) && (null != mapfunStatement_AST.getFirstChild()) )
				currentAST.child = mapfunStatement_AST.getFirstChild();
			else
				currentAST.child = mapfunStatement_AST;
			currentAST.advanceChildToEnd();
		}
		mapfunStatement_AST = currentAST.root;
		returnAST = mapfunStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads the tested expr, a statementEnd, any number of case rules, an optional else rule, and
	/// ZZ_KwdEnd_ZZ ZZ_KwdSelect_ZZ. The children are the ZZ_EXPR_ZZ node, then the
	/// ZZ_SELECT_CASE_RULE_ZZ nodes, then at most one ZZ_SELECT_CASE_ELSE_ZZ.
	/// </summary>
	protected void selectCaseStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST selectCaseStatement_AST = null;
		
		match(ZZ_KwdSelect_ZZ);
		match(ZZ_KwdCase_ZZ);
		expr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				// A ZZ_KwdCase_ZZ starts another rule only when the next token is in the range 84
				// to 86. That range is ZZ_LitDec_ZZ, ZZ_LitInt_ZZ and ZZ_LitStr_ZZ, the same three
				// that selectCaseList accepts. Any other second token, such as ZZ_KwdElse_ZZ or
				// ZZ_LitDate_ZZ, ends the loop. The switch below then sends it to selectCaseElse,
				// which requires ZZ_KwdElse_ZZ.
				if ((LA(1)==ZZ_KwdCase_ZZ) && ((LA(2) >= ZZ_LitDec_ZZ && LA(2) <= ZZ_LitStr_ZZ)))
				{
					selectCaseRule();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop114_breakloop;
				}
				
			}
			_loop114_breakloop:			;
		}    // ( ... )*
		switch ( LA(1) )
		{
		case ZZ_KwdCase_ZZ:
		{
			selectCaseElse();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdEnd_ZZ:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		match(ZZ_KwdEnd_ZZ);
		match(ZZ_KwdSelect_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop118_breakloop;
				}
				
			}
			_loop118_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			selectCaseStatement_AST = currentAST.root;
			selectCaseStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_SELECT_CASE_STMT_ZZ, "ZZ_SELECT_CASE_STMT_ZZ")).add(selectCaseStatement_AST));
			currentAST.root = selectCaseStatement_AST;
			if ( (null != selectCaseStatement_AST) && (null != selectCaseStatement_AST.getFirstChild()) )
				currentAST.child = selectCaseStatement_AST.getFirstChild();
			else
				currentAST.child = selectCaseStatement_AST;
			currentAST.advanceChildToEnd();
		}
		selectCaseStatement_AST = currentAST.root;
		returnAST = selectCaseStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parsed the same way as functionStatement: a name, an optional formalArgList, and a body. It
	/// is closed by ZZ_KwdEnd_ZZ ZZ_KwdSub_ZZ and wrapped in ZZ_SUB_STMT_ZZ.
	/// </summary>
	protected void subStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST subStatement_AST = null;
		
		match(ZZ_KwdSub_ZZ);
		antlr.collections.AST tmp37_AST = null;
		tmp37_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp37_AST);
		match(ZZ_Identifier_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_CharLp_ZZ:
			{
				formalArgList();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_Eol_ZZ:
			case ZZ_CharColon_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop125_breakloop;
				}
				
			}
			_loop125_breakloop:			;
		}    // ( ... )*
		match(ZZ_KwdEnd_ZZ);
		match(ZZ_KwdSub_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop127_breakloop;
				}
				
			}
			_loop127_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			subStatement_AST = currentAST.root;
			subStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_SUB_STMT_ZZ, "ZZ_SUB_STMT_ZZ")).add(subStatement_AST));
			currentAST.root = subStatement_AST;
			if ( (null != subStatement_AST) && (null != subStatement_AST.getFirstChild()) )
				currentAST.child = subStatement_AST.getFirstChild();
			else
				currentAST.child = subStatement_AST;
			currentAST.advanceChildToEnd();
		}
		subStatement_AST = currentAST.root;
		returnAST = subStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The condition is a logicExpr, followed by a statementEnd and the body. The loop closes with
	/// ZZ_KwdWend_ZZ and any trailing Eol tokens. The opening and closing keywords are not kept, so
	/// the children are ZZ_LOGIC_EXPR_ZZ followed by the ZZ_STMT_ZZ nodes.
	/// </summary>
	protected void whileWendStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST whileWendStatement_AST = null;
		
		match(ZZ_KwdWhile_ZZ);
		logicExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop135_breakloop;
				}
				
			}
			_loop135_breakloop:			;
		}    // ( ... )*
		match(ZZ_KwdWend_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop137_breakloop;
				}
				
			}
			_loop137_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			whileWendStatement_AST = currentAST.root;
			whileWendStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_WHILE_WEND_STMT_ZZ, "ZZ_WHILE_WEND_STMT_ZZ")).add(whileWendStatement_AST));
			currentAST.root = whileWendStatement_AST;
			if ( (null != whileWendStatement_AST) && (null != whileWendStatement_AST.getFirstChild()) )
				currentAST.child = whileWendStatement_AST.getFirstChild();
			else
				currentAST.child = whileWendStatement_AST;
			currentAST.advanceChildToEnd();
		}
		whileWendStatement_AST = currentAST.root;
		returnAST = whileWendStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads a name followed by parentheses. The name token is kept and the parentheses are
	/// dropped, so empty parentheses give ZZ_CALL_STMT_ZZ with only the name as child. Both
	/// simpleStatement and primary use this rule, so the same tree shape serves a call statement
	/// and a call inside an expression.
	/// </summary>
	protected void callStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST callStatement_AST = null;
		
		antlr.collections.AST tmp39_AST = null;
		tmp39_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp39_AST);
		match(ZZ_Identifier_ZZ);
		match(ZZ_CharLp_ZZ);
		{
			// An exprList is started only by tokens that can begin an expression. ZZ_CharRp_ZZ
			// means no arguments, and any other token raises NoViableAltException.
			switch ( LA(1) )
			{
			case ZZ_CharLp_ZZ:
			case ZZ_OpMinus_ZZ:
			case ZZ_OpPlus_ZZ:
			case ZZ_OpNot_ZZ:
			case ZZ_KwdFalse_ZZ:
			case ZZ_KwdNothing_ZZ:
			case ZZ_KwdNull_ZZ:
			case ZZ_KwdTrue_ZZ:
			case ZZ_LitDate_ZZ:
			case ZZ_LitDec_ZZ:
			case ZZ_LitInt_ZZ:
			case ZZ_LitStr_ZZ:
			case ZZ_Identifier_ZZ:
			{
				exprList();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_CharRp_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		match(ZZ_CharRp_ZZ);
		if ( 0 == inputState.guessing )
		{
			callStatement_AST = currentAST.root;
			callStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_CALL_STMT_ZZ, "ZZ_CALL_STMT_ZZ")).add(callStatement_AST));
			currentAST.root = callStatement_AST;
			if ( (null != callStatement_AST) && (null != callStatement_AST.getFirstChild()) )
				currentAST.child = callStatement_AST.getFirstChild();
			else
				currentAST.child = callStatement_AST;
			currentAST.advanceChildToEnd();
		}
		callStatement_AST = currentAST.root;
		returnAST = callStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads relEqvExpr items separated by ZZ_CharComma_ZZ, which are dropped. The items become
	/// siblings under ZZ_EXPR_LIST_ZZ. At least one item is required. callStatement checks for
	/// empty parentheses before calling; msgboxStatement does not, so it always needs at least one
	/// argument.
	/// </summary>
	protected void exprList() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST exprList_AST = null;
		
		relEqvExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_CharComma_ZZ))
				{
					match(ZZ_CharComma_ZZ);
					relEqvExpr();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop143_breakloop;
				}
				
			}
			_loop143_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			exprList_AST = currentAST.root;
			exprList_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_EXPR_LIST_ZZ, "ZZ_EXPR_LIST_ZZ")).add(exprList_AST));
			currentAST.root = exprList_AST;
			if ( (null != exprList_AST) && (null != exprList_AST.getFirstChild()) )
				currentAST.child = exprList_AST.getFirstChild();
			else
				currentAST.child = exprList_AST;
			currentAST.advanceChildToEnd();
		}
		exprList_AST = currentAST.root;
		returnAST = exprList_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds the comparison level, which sits between relAndExpr and strcatExpr. It reads a first
	/// strcatExpr and then adds one ZZ_COMP_RHS_ZZ per comparison while LA(1) is in tokenSet_3_.
	/// Comparisons chain flatly: a, ZZ_OpLt_ZZ, b, ZZ_OpLt_ZZ, c gives three siblings, the
	/// strcatExpr for a and two ZZ_COMP_RHS_ZZ nodes.
	/// </summary>
	protected void compExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST compExpr_AST = null;
		
		strcatExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_3_.member(LA(1))))
				{
					compRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop148_breakloop;
				}
				
			}
			_loop148_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			compExpr_AST = currentAST.root;
			compExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_COMP_EXPR_ZZ, "ZZ_COMP_EXPR_ZZ")).add(compExpr_AST));
			currentAST.root = compExpr_AST;
			if ( (null != compExpr_AST) && (null != compExpr_AST.getFirstChild()) )
				currentAST.child = compExpr_AST.getFirstChild();
			else
				currentAST.child = compExpr_AST;
			currentAST.advanceChildToEnd();
		}
		compExpr_AST = currentAST.root;
		returnAST = compExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads a first addSubExpr, then a ZZ_STRCAT_RHS_ZZ for each ZZ_OpConcat_ZZ operand. This
	/// level sits below comparisons and above addition, so each sum is complete before it is
	/// concatenated.
	/// </summary>
	protected void strcatExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST strcatExpr_AST = null;
		
		addSubExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpConcat_ZZ))
				{
					strcatRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop151_breakloop;
				}
				
			}
			_loop151_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			strcatExpr_AST = currentAST.root;
			strcatExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_STRCAT_EXPR_ZZ, "ZZ_STRCAT_EXPR_ZZ")).add(strcatExpr_AST));
			currentAST.root = strcatExpr_AST;
			if ( (null != strcatExpr_AST) && (null != strcatExpr_AST.getFirstChild()) )
				currentAST.child = strcatExpr_AST.getFirstChild();
			else
				currentAST.child = strcatExpr_AST;
			currentAST.advanceChildToEnd();
		}
		strcatExpr_AST = currentAST.root;
		returnAST = strcatExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// One node type covers all seven operator tokens in this switch, including ZZ_OpIs_ZZ. The
	/// operator is therefore kept as the first child, and the strcatExpr operand follows it.
	/// ZZ_OpEq_ZZ here is a separate token type from the ZZ_OpAssign_ZZ used by assignments.
	/// </summary>
	protected void compRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST compRhs_AST = null;
		
		{
			switch ( LA(1) )
			{
			case ZZ_OpLt_ZZ:
			{
				antlr.collections.AST tmp46_AST = null;
				tmp46_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp46_AST);
				match(ZZ_OpLt_ZZ);
				break;
			}
			case ZZ_OpGt_ZZ:
			{
				antlr.collections.AST tmp47_AST = null;
				tmp47_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp47_AST);
				match(ZZ_OpGt_ZZ);
				break;
			}
			case ZZ_OpLe_ZZ:
			{
				antlr.collections.AST tmp48_AST = null;
				tmp48_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp48_AST);
				match(ZZ_OpLe_ZZ);
				break;
			}
			case ZZ_OpGe_ZZ:
			{
				antlr.collections.AST tmp49_AST = null;
				tmp49_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp49_AST);
				match(ZZ_OpGe_ZZ);
				break;
			}
			case ZZ_OpEq_ZZ:
			{
				antlr.collections.AST tmp50_AST = null;
				tmp50_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp50_AST);
				match(ZZ_OpEq_ZZ);
				break;
			}
			case ZZ_OpNeq_ZZ:
			{
				antlr.collections.AST tmp51_AST = null;
				tmp51_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp51_AST);
				match(ZZ_OpNeq_ZZ);
				break;
			}
			case ZZ_OpIs_ZZ:
			{
				antlr.collections.AST tmp52_AST = null;
				tmp52_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp52_AST);
				match(ZZ_OpIs_ZZ);
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		strcatExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			compRhs_AST = currentAST.root;
			compRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_COMP_RHS_ZZ, "ZZ_COMP_RHS_ZZ")).add(compRhs_AST));
			currentAST.root = compRhs_AST;
			if ( (null != compRhs_AST) && (null != compRhs_AST.getFirstChild()) )
				currentAST.child = compRhs_AST.getFirstChild();
			else
				currentAST.child = compRhs_AST;
			currentAST.advanceChildToEnd();
		}
		compRhs_AST = currentAST.root;
		returnAST = compRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads one name, then ZZ_OpAssign_ZZ, which is dropped, then an expr. The node holds the name
	/// token and a ZZ_EXPR_ZZ. Each ZZ_KwdConst_ZZ declares exactly one name.
	/// </summary>
	protected void constStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST constStatement_AST = null;
		
		match(ZZ_KwdConst_ZZ);
		antlr.collections.AST tmp54_AST = null;
		tmp54_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp54_AST);
		match(ZZ_Identifier_ZZ);
		match(ZZ_OpAssign_ZZ);
		expr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			constStatement_AST = currentAST.root;
			constStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_CONST_STMT_ZZ, "ZZ_CONST_STMT_ZZ")).add(constStatement_AST));
			currentAST.root = constStatement_AST;
			if ( (null != constStatement_AST) && (null != constStatement_AST.getFirstChild()) )
				currentAST.child = constStatement_AST.getFirstChild();
			else
				currentAST.child = constStatement_AST;
			currentAST.advanceChildToEnd();
		}
		constStatement_AST = currentAST.root;
		returnAST = constStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// identifierList adds its tokens with no wrapper, so the children of ZZ_DIM_STMT_ZZ are the
	/// identifier tokens themselves. Two names separated by a comma give two children. No bounds or
	/// brackets are accepted after a name.
	/// </summary>
	protected void dimStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST dimStatement_AST = null;
		
		match(ZZ_KwdDim_ZZ);
		identifierList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			dimStatement_AST = currentAST.root;
			dimStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_DIM_STMT_ZZ, "ZZ_DIM_STMT_ZZ")).add(dimStatement_AST));
			currentAST.root = dimStatement_AST;
			if ( (null != dimStatement_AST) && (null != dimStatement_AST.getFirstChild()) )
				currentAST.child = dimStatement_AST.getFirstChild();
			else
				currentAST.child = dimStatement_AST;
			currentAST.advanceChildToEnd();
		}
		dimStatement_AST = currentAST.root;
		returnAST = dimStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds only a sibling list of identifier tokens, with the commas dropped and no wrapping
	/// node. returnAST is the first identifier, and addASTChild in the caller attaches the whole
	/// linked list. Used by dimStatement, globalStatement and formalArgList.
	/// </summary>
	protected void identifierList() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST identifierList_AST = null;
		
		antlr.collections.AST tmp56_AST = null;
		tmp56_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp56_AST);
		match(ZZ_Identifier_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_CharComma_ZZ))
				{
					match(ZZ_CharComma_ZZ);
					antlr.collections.AST tmp57_AST = null;
					tmp57_AST = astFactory.create(LT(1));
					astFactory.addASTChild(currentAST, tmp57_AST);
					match(ZZ_Identifier_ZZ);
				}
				else
				{
					goto _loop160_breakloop;
				}
				
			}
			_loop160_breakloop:			;
		}    // ( ... )*
		identifierList_AST = currentAST.root;
		returnAST = identifierList_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The condition comes before the body: the children are ZZ_DO_STMT_COND_ZZ followed by the
	/// ZZ_STMT_ZZ nodes. ZZ_KwdLoop_ZZ ends the body and is not kept.
	/// </summary>
	protected void doStatement1() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST doStatement1_AST = null;
		
		match(ZZ_KwdDo_ZZ);
		doStatementCond();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop165_breakloop;
				}
				
			}
			_loop165_breakloop:			;
		}    // ( ... )*
		match(ZZ_KwdLoop_ZZ);
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop167_breakloop;
				}
				
			}
			_loop167_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			doStatement1_AST = currentAST.root;
			doStatement1_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_DO_STMT_1_ZZ, "ZZ_DO_STMT_1_ZZ")).add(doStatement1_AST));
			currentAST.root = doStatement1_AST;
			if ( (null != doStatement1_AST) && (null != doStatement1_AST.getFirstChild()) )
				currentAST.child = doStatement1_AST.getFirstChild();
			else
				currentAST.child = doStatement1_AST;
			currentAST.advanceChildToEnd();
		}
		doStatement1_AST = currentAST.root;
		returnAST = doStatement1_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The condition follows ZZ_KwdLoop_ZZ, so it is the last child, after the ZZ_STMT_ZZ nodes.
	/// The condition is required here: a ZZ_KwdLoop_ZZ followed by anything other than
	/// ZZ_KwdUntil_ZZ or ZZ_KwdWhile_ZZ raises NoViableAltException in doStatementCond.
	/// </summary>
	protected void doStatement2() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST doStatement2_AST = null;
		
		match(ZZ_KwdDo_ZZ);
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop170_breakloop;
				}
				
			}
			_loop170_breakloop:			;
		}    // ( ... )*
		match(ZZ_KwdLoop_ZZ);
		doStatementCond();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					goto _loop172_breakloop;
				}
				
			}
			_loop172_breakloop:			;
		} // ( ... )*
		if ( 0 == inputState.guessing )
		{
			doStatement2_AST = currentAST.root;
			doStatement2_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_DO_STMT_2_ZZ, "ZZ_DO_STMT_2_ZZ")).add(doStatement2_AST));
			currentAST.root = doStatement2_AST;
			if ( (null != doStatement2_AST) && (null != doStatement2_AST.getFirstChild()) )
				currentAST.child = doStatement2_AST.getFirstChild();
			else
				currentAST.child = doStatement2_AST;
			currentAST.advanceChildToEnd();
		}
		doStatement2_AST = currentAST.root;
		returnAST = doStatement2_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps the ZZ_KwdUntil_ZZ or ZZ_KwdWhile_ZZ token as the first child, so a tree walker can
	/// tell the two senses apart. The logicExpr follows it as the second child.
	/// </summary>
	protected void doStatementCond() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST doStatementCond_AST = null;
		
		{
			switch ( LA(1) )
			{
			case ZZ_KwdUntil_ZZ:
			{
				antlr.collections.AST tmp59_AST = null;
				tmp59_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp59_AST);
				match(ZZ_KwdUntil_ZZ);
				break;
			}
			case ZZ_KwdWhile_ZZ:
			{
				antlr.collections.AST tmp60_AST = null;
				tmp60_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp60_AST);
				match(ZZ_KwdWhile_ZZ);
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		logicExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			doStatementCond_AST = currentAST.root;
			doStatementCond_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_DO_STMT_COND_ZZ, "ZZ_DO_STMT_COND_ZZ")).add(doStatementCond_AST));
			currentAST.root = doStatementCond_AST;
			if ( (null != doStatementCond_AST) && (null != doStatementCond_AST.getFirstChild()) )
				currentAST.child = doStatementCond_AST.getFirstChild();
			else
				currentAST.child = doStatementCond_AST;
			currentAST.advanceChildToEnd();
		}
		doStatementCond_AST = currentAST.root;
		returnAST = doStatementCond_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// A statement ends with either a single ZZ_CharColon_ZZ or one or more ZZ_Eol_ZZ read by eols.
	/// Neither path creates a node, so callers that append returnAST add nothing. Any other token
	/// raises NoViableAltException, which makes a terminator mandatory after every simple
	/// statement, including one that ends the input.
	/// </summary>
	protected void statementEnd() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST statementEnd_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_CharColon_ZZ:
		{
			match(ZZ_CharColon_ZZ);
			statementEnd_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case ZZ_Eol_ZZ:
		{
			eols();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statementEnd_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = statementEnd_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Same shape as expr, but tagged ZZ_LOGIC_EXPR_ZZ. It is used for the conditions of
	/// ifThenElseStatement, elseIfStatement, whileWendStatement and doStatementCond, so a walker
	/// can find those by type.
	/// </summary>
	protected void logicExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST logicExpr_AST = null;
		
		relEqvExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			logicExpr_AST = currentAST.root;
			logicExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_LOGIC_EXPR_ZZ, "ZZ_LOGIC_EXPR_ZZ")).add(logicExpr_AST));
			currentAST.root = logicExpr_AST;
			if ( (null != logicExpr_AST) && (null != logicExpr_AST.getFirstChild()) )
				currentAST.child = logicExpr_AST.getFirstChild();
			else
				currentAST.child = logicExpr_AST;
			currentAST.advanceChildToEnd();
		}
		logicExpr_AST = currentAST.root;
		returnAST = logicExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The body is chosen the way ifThenElseStatement chooses its then-branch: a statementEnd plus
	/// statements, or nothing when ZZ_KwdEnd_ZZ follows immediately. ZZ_KwdElseIf_ZZ is not
	/// accepted here, so one appearing after ZZ_KwdElse_ZZ raises NoViableAltException.
	/// </summary>
	protected void elseStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST elseStatement_AST = null;
		
		match(ZZ_KwdElse_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_Eol_ZZ:
			case ZZ_CharColon_ZZ:
			{
				{
					statementEnd();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
					{ // ( ... )*
						for (;;)
						{
							if ((tokenSet_0_.member(LA(1))) && (true))
							{
								statement();
								if (0 == inputState.guessing)
								{
									astFactory.addASTChild(currentAST, returnAST);
								}
							}
							else
							{
								goto _loop180_breakloop;
							}
							
						}
						_loop180_breakloop:						;
					}    // ( ... )*
				}
				break;
			}
			case ZZ_KwdEnd_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		if ( 0 == inputState.guessing )
		{
			elseStatement_AST = currentAST.root;
			elseStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ELSE_STMT_ZZ, "ZZ_ELSE_STMT_ZZ")).add(elseStatement_AST));
			currentAST.root = elseStatement_AST;
			if ( (null != elseStatement_AST) && (null != elseStatement_AST.getFirstChild()) )
				currentAST.child = elseStatement_AST.getFirstChild();
			else
				currentAST.child = elseStatement_AST;
			currentAST.advanceChildToEnd();
		}
		elseStatement_AST = currentAST.root;
		returnAST = elseStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdElseIf_ZZ and ZZ_KwdThen_ZZ are dropped, leaving a ZZ_LOGIC_EXPR_ZZ followed by any
	/// body statements. The body may be empty when another ZZ_KwdElseIf_ZZ, a ZZ_KwdElse_ZZ or
	/// ZZ_KwdEnd_ZZ follows ZZ_KwdThen_ZZ directly.
	/// </summary>
	protected void elseIfStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST elseIfStatement_AST = null;
		
		match(ZZ_KwdElseIf_ZZ);
		logicExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(ZZ_KwdThen_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_Eol_ZZ:
			case ZZ_CharColon_ZZ:
			{
				{
					statementEnd();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
					{ // ( ... )*
						for (;;)
						{
							if ((tokenSet_0_.member(LA(1))) && (true))
							{
								statement();
								if (0 == inputState.guessing)
								{
									astFactory.addASTChild(currentAST, returnAST);
								}
							}
							else
							{
								goto _loop184_breakloop;
							}
							
						}
						_loop184_breakloop:						;
					}    // ( ... )*
				}
				break;
			}
			case ZZ_KwdElse_ZZ:
			case ZZ_KwdElseIf_ZZ:
			case ZZ_KwdEnd_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		if ( 0 == inputState.guessing )
		{
			elseIfStatement_AST = currentAST.root;
			elseIfStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ELSE_IF_STMT_ZZ, "ZZ_ELSE_IF_STMT_ZZ")).add(elseIfStatement_AST));
			currentAST.root = elseIfStatement_AST;
			if ( (null != elseIfStatement_AST) && (null != elseIfStatement_AST.getFirstChild()) )
				currentAST.child = elseIfStatement_AST.getFirstChild();
			else
				currentAST.child = elseIfStatement_AST;
			currentAST.advanceChildToEnd();
		}
		elseIfStatement_AST = currentAST.root;
		returnAST = elseIfStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdOn_ZZ and ZZ_KwdError_ZZ are both dropped. Outside guessing, ZZ_ERROR_STMT_ZZ gets
	/// exactly one child, either ZZ_RESUME_NEXT_ZZ or ZZ_GOTO_STMT_ZZ.
	/// </summary>
	protected void errorStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST errorStatement_AST = null;
		
		match(ZZ_KwdOn_ZZ);
		match(ZZ_KwdError_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_KwdResume_ZZ:
			{
				resumeNext();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_KwdGoto_ZZ:
			{
				gotoStatement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		if ( 0 == inputState.guessing )
		{
			errorStatement_AST = currentAST.root;
			errorStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_ERROR_STMT_ZZ, "ZZ_ERROR_STMT_ZZ")).add(errorStatement_AST));
			currentAST.root = errorStatement_AST;
			if ( (null != errorStatement_AST) && (null != errorStatement_AST.getFirstChild()) )
				currentAST.child = errorStatement_AST.getFirstChild();
			else
				currentAST.child = errorStatement_AST;
			currentAST.advanceChildToEnd();
		}
		errorStatement_AST = currentAST.root;
		returnAST = errorStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps the ZZ_KwdResume_ZZ token and drops ZZ_KwdNext_ZZ, so ZZ_RESUME_NEXT_ZZ has one child.
	/// </summary>
	protected void resumeNext() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST resumeNext_AST = null;
		
		antlr.collections.AST tmp65_AST = null;
		tmp65_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp65_AST);
		match(ZZ_KwdResume_ZZ);
		match(ZZ_KwdNext_ZZ);
		if ( 0 == inputState.guessing )
		{
			resumeNext_AST = currentAST.root;
			resumeNext_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_RESUME_NEXT_ZZ, "ZZ_RESUME_NEXT_ZZ")).add(resumeNext_AST));
			currentAST.root = resumeNext_AST;
			if ( (null != resumeNext_AST) && (null != resumeNext_AST.getFirstChild()) )
				currentAST.child = resumeNext_AST.getFirstChild();
			else
				currentAST.child = resumeNext_AST;
			currentAST.advanceChildToEnd();
		}
		resumeNext_AST = currentAST.root;
		returnAST = resumeNext_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Only the identifier after ZZ_KwdGoto_ZZ is kept. A plain goto statement and the one inside
	/// errorStatement therefore both give ZZ_GOTO_STMT_ZZ with the target name as its only child.
	/// </summary>
	protected void gotoStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST gotoStatement_AST = null;
		
		match(ZZ_KwdGoto_ZZ);
		antlr.collections.AST tmp68_AST = null;
		tmp68_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp68_AST);
		match(ZZ_Identifier_ZZ);
		if ( 0 == inputState.guessing )
		{
			gotoStatement_AST = currentAST.root;
			gotoStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_GOTO_STMT_ZZ, "ZZ_GOTO_STMT_ZZ")).add(gotoStatement_AST));
			currentAST.root = gotoStatement_AST;
			if ( (null != gotoStatement_AST) && (null != gotoStatement_AST.getFirstChild()) )
				currentAST.child = gotoStatement_AST.getFirstChild();
			else
				currentAST.child = gotoStatement_AST;
			currentAST.advanceChildToEnd();
		}
		gotoStatement_AST = currentAST.root;
		returnAST = gotoStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdExit_ZZ must be followed by one of five tokens: ZZ_KwdDo_ZZ, ZZ_KwdFor_ZZ,
	/// ZZ_KwdFunction_ZZ, ZZ_KwdProgram_ZZ or ZZ_KwdSub_ZZ. That token is kept as the only child so
	/// the walker knows which construct to leave. Any other token, such as ZZ_KwdWhile_ZZ, raises
	/// NoViableAltException.
	/// </summary>
	protected void exitStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST exitStatement_AST = null;
		
		match(ZZ_KwdExit_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_KwdDo_ZZ:
			{
				antlr.collections.AST tmp70_AST = null;
				tmp70_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp70_AST);
				match(ZZ_KwdDo_ZZ);
				break;
			}
			case ZZ_KwdFor_ZZ:
			{
				antlr.collections.AST tmp71_AST = null;
				tmp71_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp71_AST);
				match(ZZ_KwdFor_ZZ);
				break;
			}
			case ZZ_KwdFunction_ZZ:
			{
				antlr.collections.AST tmp72_AST = null;
				tmp72_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp72_AST);
				match(ZZ_KwdFunction_ZZ);
				break;
			}
			case ZZ_KwdProgram_ZZ:
			{
				antlr.collections.AST tmp73_AST = null;
				tmp73_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp73_AST);
				match(ZZ_KwdProgram_ZZ);
				break;
			}
			case ZZ_KwdSub_ZZ:
			{
				antlr.collections.AST tmp74_AST = null;
				tmp74_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp74_AST);
				match(ZZ_KwdSub_ZZ);
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		if ( 0 == inputState.guessing )
		{
			exitStatement_AST = currentAST.root;
			exitStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_EXIT_STMT_ZZ, "ZZ_EXIT_STMT_ZZ")).add(exitStatement_AST));
			currentAST.root = exitStatement_AST;
			if ( (null != exitStatement_AST) && (null != exitStatement_AST.getFirstChild()) )
				currentAST.child = exitStatement_AST.getFirstChild();
			else
				currentAST.child = exitStatement_AST;
			currentAST.advanceChildToEnd();
		}
		exitStatement_AST = currentAST.root;
		returnAST = exitStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads a first unaryExpr, then a ZZ_EXP_RHS_ZZ per ZZ_OpPow_ZZ operand, as a flat list.
	/// Prefix operators are parsed below this level, so a leading ZZ_OpMinus_ZZ binds to its
	/// operand before the power applies. With minus, 2, power, 2 as input, the first child is the
	/// ZZ_UNARY_EXPR_ZZ holding ZZ_UNARY_MINUS_ZZ, and the ZZ_EXP_RHS_ZZ holds the second 2.
	/// </summary>
	protected void expExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST expExpr_AST = null;
		
		unaryExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpPow_ZZ))
				{
					expRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop202_breakloop;
				}
				
			}
			_loop202_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			expExpr_AST = currentAST.root;
			expExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_EXP_EXPR_ZZ, "ZZ_EXP_EXPR_ZZ")).add(expExpr_AST));
			currentAST.root = expExpr_AST;
			if ( (null != expExpr_AST) && (null != expExpr_AST.getFirstChild()) )
				currentAST.child = expExpr_AST.getFirstChild();
			else
				currentAST.child = expExpr_AST;
			currentAST.advanceChildToEnd();
		}
		expExpr_AST = currentAST.root;
		returnAST = expExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpMinus_ZZ, ZZ_OpNot_ZZ and ZZ_OpPlus_ZZ each apply to a primary rather than to another
	/// unaryExpr. Two prefix operators in a row therefore raise NoViableAltException in primary.
	/// ZZ_OpNot_ZZ sits at this tight level, so it covers only the single primary after it, not a
	/// following comparison.
	/// </summary>
	protected void unaryExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST unaryExpr_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_OpMinus_ZZ:
		{
			unaryMinus();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_OpNot_ZZ:
		{
			unaryNot();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_OpPlus_ZZ:
		{
			unaryPlus();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_CharLp_ZZ:
		case ZZ_KwdFalse_ZZ:
		case ZZ_KwdNothing_ZZ:
		case ZZ_KwdNull_ZZ:
		case ZZ_KwdTrue_ZZ:
		case ZZ_LitDate_ZZ:
		case ZZ_LitDec_ZZ:
		case ZZ_LitInt_ZZ:
		case ZZ_LitStr_ZZ:
		case ZZ_Identifier_ZZ:
		{
			primary();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0 == inputState.guessing )
		{
			unaryExpr_AST = currentAST.root;
			unaryExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_UNARY_EXPR_ZZ, "ZZ_UNARY_EXPR_ZZ")).add(unaryExpr_AST));
			currentAST.root = unaryExpr_AST;
			if ( (null != unaryExpr_AST) && (null != unaryExpr_AST.getFirstChild()) )
				currentAST.child = unaryExpr_AST.getFirstChild();
			else
				currentAST.child = unaryExpr_AST;
			currentAST.advanceChildToEnd();
		}
		unaryExpr_AST = currentAST.root;
		returnAST = unaryExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The ZZ_OpPow_ZZ token is dropped. The operand is a unaryExpr, so an exponent may carry its
	/// own prefix sign.
	/// </summary>
	protected void expRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST expRhs_AST = null;
		
		match(ZZ_OpPow_ZZ);
		unaryExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			expRhs_AST = currentAST.root;
			expRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_EXP_RHS_ZZ, "ZZ_EXP_RHS_ZZ")).add(expRhs_AST));
			currentAST.root = expRhs_AST;
			if ( (null != expRhs_AST) && (null != expRhs_AST.getFirstChild()) )
				currentAST.child = expRhs_AST.getFirstChild();
			else
				currentAST.child = expRhs_AST;
			currentAST.advanceChildToEnd();
		}
		expRhs_AST = currentAST.root;
		returnAST = expRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds the loosest binary level: a first relXorExpr, then a ZZ_REL_EQV_RHS_ZZ per
	/// ZZ_OpEqv_ZZ operand. The logical levels nest relEqvExpr, relXorExpr, relOrExpr, relAndExpr
	/// from loosest to tightest. Each level calls the next one for both its first operand and its
	/// right-hand sides.
	/// </summary>
	protected void relEqvExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relEqvExpr_AST = null;
		
		relXorExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpEqv_ZZ))
				{
					relEqvRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop206_breakloop;
				}
				
			}
			_loop206_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			relEqvExpr_AST = currentAST.root;
			relEqvExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_EQV_EXPR_ZZ, "ZZ_REL_EQV_EXPR_ZZ")).add(relEqvExpr_AST));
			currentAST.root = relEqvExpr_AST;
			if ( (null != relEqvExpr_AST) && (null != relEqvExpr_AST.getFirstChild()) )
				currentAST.child = relEqvExpr_AST.getFirstChild();
			else
				currentAST.child = relEqvExpr_AST;
			currentAST.advanceChildToEnd();
		}
		relEqvExpr_AST = currentAST.root;
		returnAST = relEqvExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Closes a for loop. ZZ_KwdNext_ZZ followed by an identifier takes both tokens. ZZ_KwdNext_ZZ
	/// followed by a token in tokenSet_4_ takes ZZ_KwdNext_ZZ alone. No node is built either way,
	/// so the identifier is not compared with the loop variable here and leaves no trace in the
	/// tree.
	/// </summary>
	protected void nextClause() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST nextClause_AST = null;
		
		bool synPredMatched238 = false;
		// The guess matches only the two tokens the condition has just tested, so it chooses the
		// same way as that condition.
		if (((LA(1)==ZZ_KwdNext_ZZ) && (LA(2)==ZZ_Identifier_ZZ)))
		{
			int _m238 = mark();
			synPredMatched238 = true;
			inputState.guessing++;
			try {
				{
					match(ZZ_KwdNext_ZZ);
					match(ZZ_Identifier_ZZ);
				}
			}
			catch (RecognitionException)
			{
				synPredMatched238 = false;
			}
			rewind(_m238);
			inputState.guessing--;
		}
		if ( synPredMatched238 )
		{
			match(ZZ_KwdNext_ZZ);
			match(ZZ_Identifier_ZZ);
			nextClause_AST = (antlr.collections.AST)currentAST.root;
		}
		else if ((LA(1)==ZZ_KwdNext_ZZ) && (tokenSet_4_.member(LA(2)))) {
			match(ZZ_KwdNext_ZZ);
			nextClause_AST = (antlr.collections.AST)currentAST.root;
		}
		else
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		
		returnAST = nextClause_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdTo_ZZ is required and dropped. The limit expression sits under ZZ_FOR_LIMIT_ZZ.
	/// </summary>
	protected void forLimit() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST forLimit_AST = null;
		
		match(ZZ_KwdTo_ZZ);
		expr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			forLimit_AST = currentAST.root;
			forLimit_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_FOR_LIMIT_ZZ, "ZZ_FOR_LIMIT_ZZ")).add(forLimit_AST));
			currentAST.root = forLimit_AST;
			if ( (null != forLimit_AST) && (null != forLimit_AST.getFirstChild()) )
				currentAST.child = forLimit_AST.getFirstChild();
			else
				currentAST.child = forLimit_AST;
			currentAST.advanceChildToEnd();
		}
		forLimit_AST = currentAST.root;
		returnAST = forLimit_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The step clause is optional. ZZ_KwdStep_ZZ followed by an expr gives ZZ_FOR_STEP_ZZ with
	/// that ZZ_EXPR_ZZ as child. A ZZ_Eol_ZZ or ZZ_CharColon_ZZ means no step; it is left for
	/// statementEnd, and the ZZ_FOR_STEP_ZZ node is still made, with no children. Any other token
	/// raises NoViableAltException.
	/// </summary>
	protected void forStep() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST forStep_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_KwdStep_ZZ:
		{
			match(ZZ_KwdStep_ZZ);
			expr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_Eol_ZZ:
		case ZZ_CharColon_ZZ:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0 == inputState.guessing )
		{
			forStep_AST = currentAST.root;
			forStep_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_FOR_STEP_ZZ, "ZZ_FOR_STEP_ZZ")).add(forStep_AST));
			currentAST.root = forStep_AST;
			if ( (null != forStep_AST) && (null != forStep_AST.getFirstChild()) )
				currentAST.child = forStep_AST.getFirstChild();
			else
				currentAST.child = forStep_AST;
			currentAST.advanceChildToEnd();
		}
		forStep_AST = currentAST.root;
		returnAST = forStep_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads parameter names inside parentheses for functionStatement, subStatement and
	/// mapfunStatement. The names from identifierList become direct children, and the parentheses
	/// are dropped. Empty parentheses give ZZ_FORMAL_ARG_LIST_ZZ with no children. Only plain
	/// identifiers are accepted between the commas.
	/// </summary>
	protected void formalArgList() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST formalArgList_AST = null;
		
		match(ZZ_CharLp_ZZ);
		{
			switch ( LA(1) )
			{
			case ZZ_Identifier_ZZ:
			{
				identifierList();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_CharRp_ZZ:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		match(ZZ_CharRp_ZZ);
		if ( 0 == inputState.guessing )
		{
			formalArgList_AST = currentAST.root;
			formalArgList_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_FORMAL_ARG_LIST_ZZ, "ZZ_FORMAL_ARG_LIST_ZZ")).add(formalArgList_AST));
			currentAST.root = formalArgList_AST;
			if ( (null != formalArgList_AST) && (null != formalArgList_AST.getFirstChild()) )
				currentAST.child = formalArgList_AST.getFirstChild();
			else
				currentAST.child = formalArgList_AST;
			currentAST.advanceChildToEnd();
		}
		formalArgList_AST = currentAST.root;
		returnAST = formalArgList_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parsed exactly like dimStatement but tagged ZZ_GLOBAL_STMT_ZZ. The identifier tokens are its
	/// direct children.
	/// </summary>
	protected void globalStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST globalStatement_AST = null;
		
		match(ZZ_KwdGlobal_ZZ);
		identifierList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			globalStatement_AST = currentAST.root;
			globalStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_GLOBAL_STMT_ZZ, "ZZ_GLOBAL_STMT_ZZ")).add(globalStatement_AST));
			currentAST.root = globalStatement_AST;
			if ( (null != globalStatement_AST) && (null != globalStatement_AST.getFirstChild()) )
				currentAST.child = globalStatement_AST.getFirstChild();
			else
				currentAST.child = globalStatement_AST;
			currentAST.advanceChildToEnd();
		}
		globalStatement_AST = currentAST.root;
		returnAST = globalStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps one identifier token in ZZ_IDENTIFIER_ZZ. Only primaryId and indexedId use this rule.
	/// Declarations, loop variables and call names add the bare token instead, so a walker meets
	/// names in both shapes.
	/// </summary>
	protected void identifier() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST identifier_AST = null;
		
		antlr.collections.AST tmp97_AST = null;
		tmp97_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp97_AST);
		match(ZZ_Identifier_ZZ);
		if ( 0 == inputState.guessing )
		{
			identifier_AST = currentAST.root;
			identifier_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_IDENTIFIER_ZZ, "ZZ_IDENTIFIER_ZZ")).add(identifier_AST));
			currentAST.root = identifier_AST;
			if ( (null != identifier_AST) && (null != identifier_AST.getFirstChild()) )
				currentAST.child = identifier_AST.getFirstChild();
			else
				currentAST.child = identifier_AST;
			currentAST.advanceChildToEnd();
		}
		identifier_AST = currentAST.root;
		returnAST = identifier_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdInclude_ZZ must be followed by exactly one ZZ_LitStr_ZZ token. That token is kept as
	/// the only child, and the keyword is dropped.
	/// </summary>
	protected void includeStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST includeStatement_AST = null;
		
		match(ZZ_KwdInclude_ZZ);
		antlr.collections.AST tmp98_AST = null;
		tmp98_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp98_AST);
		match(ZZ_LitStr_ZZ);
		if ( 0 == inputState.guessing )
		{
			includeStatement_AST = currentAST.root;
			includeStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_INCLUDE_STMT_ZZ, "ZZ_INCLUDE_STMT_ZZ")).add(includeStatement_AST));
			currentAST.root = includeStatement_AST;
			if ( (null != includeStatement_AST) && (null != includeStatement_AST.getFirstChild()) )
				currentAST.child = includeStatement_AST.getFirstChild();
			else
				currentAST.child = includeStatement_AST;
			currentAST.advanceChildToEnd();
		}
		includeStatement_AST = currentAST.root;
		returnAST = includeStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_CharLb_ZZ and ZZ_CharRb_ZZ are dropped, leaving ZZ_INDEX_EXPR_ZZ with a single
	/// ZZ_INDEX_LIST_ZZ child.
	/// </summary>
	protected void indexExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST indexExpr_AST = null;
		
		match(ZZ_CharLb_ZZ);
		indexList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(ZZ_CharRb_ZZ);
		if ( 0 == inputState.guessing )
		{
			indexExpr_AST = currentAST.root;
			indexExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_INDEX_EXPR_ZZ, "ZZ_INDEX_EXPR_ZZ")).add(indexExpr_AST));
			currentAST.root = indexExpr_AST;
			if ( (null != indexExpr_AST) && (null != indexExpr_AST.getFirstChild()) )
				currentAST.child = indexExpr_AST.getFirstChild();
			else
				currentAST.child = indexExpr_AST;
			currentAST.advanceChildToEnd();
		}
		indexExpr_AST = currentAST.root;
		returnAST = indexExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Same comma-separated shape as exprList, but tagged ZZ_INDEX_LIST_ZZ. At least one index is
	/// required: empty brackets reach unaryExpr with ZZ_CharRb_ZZ and raise NoViableAltException
	/// there.
	/// </summary>
	protected void indexList() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST indexList_AST = null;
		
		relEqvExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_CharComma_ZZ))
				{
					match(ZZ_CharComma_ZZ);
					relEqvExpr();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop254_breakloop;
				}
				
			}
			_loop254_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			indexList_AST = currentAST.root;
			indexList_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_INDEX_LIST_ZZ, "ZZ_INDEX_LIST_ZZ")).add(indexList_AST));
			currentAST.root = indexList_AST;
			if ( (null != indexList_AST) && (null != indexList_AST.getFirstChild()) )
				currentAST.child = indexList_AST.getFirstChild();
			else
				currentAST.child = indexList_AST;
			currentAST.advanceChildToEnd();
		}
		indexList_AST = currentAST.root;
		returnAST = indexList_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads a name followed by exactly one bracket group, giving ZZ_INDEXED_ID_ZZ with a
	/// ZZ_IDENTIFIER_ZZ child and a ZZ_INDEX_EXPR_ZZ child. Several indexes go inside one bracket
	/// group as a comma list; a second bracket group is not read by this rule.
	/// </summary>
	protected void indexedId() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST indexedId_AST = null;
		
		identifier();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		indexExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			indexedId_AST = currentAST.root;
			indexedId_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_INDEXED_ID_ZZ, "ZZ_INDEXED_ID_ZZ")).add(indexedId_AST));
			currentAST.root = indexedId_AST;
			if ( (null != indexedId_AST) && (null != indexedId_AST.getFirstChild()) )
				currentAST.child = indexedId_AST.getFirstChild();
			else
				currentAST.child = indexedId_AST;
			currentAST.advanceChildToEnd();
		}
		indexedId_AST = currentAST.root;
		returnAST = indexedId_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds the integer-division level, between modExpr and mulDivExpr. It reads a first
	/// mulDivExpr, then a ZZ_INT_DIV_RHS_ZZ per ZZ_OpIntDiv_ZZ operand.
	/// </summary>
	protected void intDivExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST intDivExpr_AST = null;
		
		mulDivExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpIntDiv_ZZ))
				{
					intDivRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop213_breakloop;
				}
				
			}
			_loop213_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			intDivExpr_AST = currentAST.root;
			intDivExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_INT_DIV_EXPR_ZZ, "ZZ_INT_DIV_EXPR_ZZ")).add(intDivExpr_AST));
			currentAST.root = intDivExpr_AST;
			if ( (null != intDivExpr_AST) && (null != intDivExpr_AST.getFirstChild()) )
				currentAST.child = intDivExpr_AST.getFirstChild();
			else
				currentAST.child = intDivExpr_AST;
			currentAST.advanceChildToEnd();
		}
		intDivExpr_AST = currentAST.root;
		returnAST = intDivExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads a first expExpr, then a ZZ_MUL_DIV_RHS_ZZ per ZZ_OpMult_ZZ or ZZ_OpDiv_ZZ operand.
	/// This level is called from intDivExpr, so multiplication and division bind tighter than
	/// integer division.
	/// </summary>
	protected void mulDivExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST mulDivExpr_AST = null;
		
		expExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpDiv_ZZ||LA(1)==ZZ_OpMult_ZZ))
				{
					mulDivRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop216_breakloop;
				}
				
			}
			_loop216_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			mulDivExpr_AST = currentAST.root;
			mulDivExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MUL_DIV_EXPR_ZZ, "ZZ_MUL_DIV_EXPR_ZZ")).add(mulDivExpr_AST));
			currentAST.root = mulDivExpr_AST;
			if ( (null != mulDivExpr_AST) && (null != mulDivExpr_AST.getFirstChild()) )
				currentAST.child = mulDivExpr_AST.getFirstChild();
			else
				currentAST.child = mulDivExpr_AST;
			currentAST.advanceChildToEnd();
		}
		mulDivExpr_AST = currentAST.root;
		returnAST = mulDivExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpIntDiv_ZZ is dropped because the node type already names the operation. The mulDivExpr
	/// operand is kept.
	/// </summary>
	protected void intDivRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST intDivRhs_AST = null;
		
		match(ZZ_OpIntDiv_ZZ);
		mulDivExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			intDivRhs_AST = currentAST.root;
			intDivRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_INT_DIV_RHS_ZZ, "ZZ_INT_DIV_RHS_ZZ")).add(intDivRhs_AST));
			currentAST.root = intDivRhs_AST;
			if ( (null != intDivRhs_AST) && (null != intDivRhs_AST.getFirstChild()) )
				currentAST.child = intDivRhs_AST.getFirstChild();
			else
				currentAST.child = intDivRhs_AST;
			currentAST.advanceChildToEnd();
		}
		intDivRhs_AST = currentAST.root;
		returnAST = intDivRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// A ZZ_Label_ZZ token on its own forms a statement, and the token is kept under
	/// ZZ_LABEL_STMT_ZZ. Like every simple statement it still needs a statementEnd after it.
	/// </summary>
	protected void labelStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST labelStatement_AST = null;
		
		antlr.collections.AST tmp107_AST = null;
		tmp107_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp107_AST);
		match(ZZ_Label_ZZ);
		if ( 0 == inputState.guessing )
		{
			labelStatement_AST = currentAST.root;
			labelStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_LABEL_STMT_ZZ, "ZZ_LABEL_STMT_ZZ")).add(labelStatement_AST));
			currentAST.root = labelStatement_AST;
			if ( (null != labelStatement_AST) && (null != labelStatement_AST.getFirstChild()) )
				currentAST.child = labelStatement_AST.getFirstChild();
			else
				currentAST.child = labelStatement_AST;
			currentAST.advanceChildToEnd();
		}
		labelStatement_AST = currentAST.root;
		returnAST = labelStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads a dotted mapfunType, then one bare identifier token, then further dotted mapfunTypes
	/// while identifiers follow. For a, dot, b, x, c, dot, d: the first call takes a, dot, b; x is
	/// added as a bare token; the loop sees c and calls mapfunType for c, dot, d; the loop stops at
	/// the next statementEnd.
	/// </summary>
	protected void mapfunSpec() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST mapfunSpec_AST = null;
		
		mapfunType();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		antlr.collections.AST tmp108_AST = null;
		tmp108_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp108_AST);
		match(ZZ_Identifier_ZZ);
		{ // ( ... )*
			for (;;)
			{
				// Any identifier here starts another mapfunType. A second undotted name therefore
				// fails inside mapfunType, which requires at least one ZZ_CharDot_ZZ.
				if ((LA(1)==ZZ_Identifier_ZZ))
				{
					mapfunType();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop221_breakloop;
				}
				
			}
			_loop221_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			mapfunSpec_AST = currentAST.root;
			mapfunSpec_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MAPFUN_SPEC_ZZ, "ZZ_MAPFUN_SPEC_ZZ")).add(mapfunSpec_AST));
			currentAST.root = mapfunSpec_AST;
			if ( (null != mapfunSpec_AST) && (null != mapfunSpec_AST.getFirstChild()) )
				currentAST.child = mapfunSpec_AST.getFirstChild();
			else
				currentAST.child = mapfunSpec_AST;
			currentAST.advanceChildToEnd();
		}
		mapfunSpec_AST = currentAST.root;
		returnAST = mapfunSpec_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads an identifier followed by one or more ZZ_CharDot_ZZ and identifier pairs. Every token
	/// is kept, dots included. The counter enforces the one-or-more rule: a plain identifier leaves
	/// _cnt226 at 0 and raises NoViableAltException.
	/// </summary>
	protected void mapfunType() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST mapfunType_AST = null;
		
		antlr.collections.AST tmp109_AST = null;
		tmp109_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp109_AST);
		match(ZZ_Identifier_ZZ);
		{ // ( ... )+
			int _cnt226=0;
			for (;;)
			{
				if ((LA(1)==ZZ_CharDot_ZZ))
				{
					antlr.collections.AST tmp110_AST = null;
					tmp110_AST = astFactory.create(LT(1));
					astFactory.addASTChild(currentAST, tmp110_AST);
					match(ZZ_CharDot_ZZ);
					antlr.collections.AST tmp111_AST = null;
					tmp111_AST = astFactory.create(LT(1));
					astFactory.addASTChild(currentAST, tmp111_AST);
					match(ZZ_Identifier_ZZ);
				}
				else
				{
					if (_cnt226 >= 1) { goto _loop226_breakloop; }
					else { throw new NoViableAltException(LT(1), getFilename()); }
				}
				
				_cnt226++;
			}
			_loop226_breakloop:			;
		}    // ( ... )+
		if ( 0 == inputState.guessing )
		{
			mapfunType_AST = currentAST.root;
			mapfunType_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MAPFUN_TYPE_ZZ, "ZZ_MAPFUN_TYPE_ZZ")).add(mapfunType_AST));
			currentAST.root = mapfunType_AST;
			if ( (null != mapfunType_AST) && (null != mapfunType_AST.getFirstChild()) )
				currentAST.child = mapfunType_AST.getFirstChild();
			else
				currentAST.child = mapfunType_AST;
			currentAST.advanceChildToEnd();
		}
		mapfunType_AST = currentAST.root;
		returnAST = mapfunType_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpMod_ZZ is dropped, and the intDivExpr operand is kept under ZZ_MOD_RHS_ZZ.
	/// </summary>
	protected void modRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST modRhs_AST = null;
		
		match(ZZ_OpMod_ZZ);
		intDivExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			modRhs_AST = currentAST.root;
			modRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MOD_RHS_ZZ, "ZZ_MOD_RHS_ZZ")).add(modRhs_AST));
			currentAST.root = modRhs_AST;
			if ( (null != modRhs_AST) && (null != modRhs_AST.getFirstChild()) )
				currentAST.child = modRhs_AST.getFirstChild();
			else
				currentAST.child = modRhs_AST;
			currentAST.advanceChildToEnd();
		}
		modRhs_AST = currentAST.root;
		returnAST = modRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdMsgbox_ZZ is followed by a required exprList, with no parentheses of its own. The
	/// keyword is dropped, so ZZ_MSGBOX_STMT_ZZ has a single ZZ_EXPR_LIST_ZZ child.
	/// </summary>
	protected void msgboxStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST msgboxStatement_AST = null;
		
		match(ZZ_KwdMsgbox_ZZ);
		exprList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			msgboxStatement_AST = currentAST.root;
			msgboxStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MSGBOX_STMT_ZZ, "ZZ_MSGBOX_STMT_ZZ")).add(msgboxStatement_AST));
			currentAST.root = msgboxStatement_AST;
			if ( (null != msgboxStatement_AST) && (null != msgboxStatement_AST.getFirstChild()) )
				currentAST.child = msgboxStatement_AST.getFirstChild();
			else
				currentAST.child = msgboxStatement_AST;
			currentAST.advanceChildToEnd();
		}
		msgboxStatement_AST = currentAST.root;
		returnAST = msgboxStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpMult_ZZ or ZZ_OpDiv_ZZ is kept as the first child, because one node type covers both.
	/// The expExpr operand follows it.
	/// </summary>
	protected void mulDivRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST mulDivRhs_AST = null;
		
		{
			switch ( LA(1) )
			{
			case ZZ_OpMult_ZZ:
			{
				antlr.collections.AST tmp113_AST = null;
				tmp113_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp113_AST);
				match(ZZ_OpMult_ZZ);
				break;
			}
			case ZZ_OpDiv_ZZ:
			{
				antlr.collections.AST tmp114_AST = null;
				tmp114_AST = astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp114_AST);
				match(ZZ_OpDiv_ZZ);
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		expExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			mulDivRhs_AST = currentAST.root;
			mulDivRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_MUL_DIV_RHS_ZZ, "ZZ_MUL_DIV_RHS_ZZ")).add(mulDivRhs_AST));
			currentAST.root = mulDivRhs_AST;
			if ( (null != mulDivRhs_AST) && (null != mulDivRhs_AST.getFirstChild()) )
				currentAST.child = mulDivRhs_AST.getFirstChild();
			else
				currentAST.child = mulDivRhs_AST;
			currentAST.advanceChildToEnd();
		}
		mulDivRhs_AST = currentAST.root;
		returnAST = mulDivRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The smallest expression unit, always wrapped in ZZ_PRIMARY_ZZ. Literal and constant tokens
	/// go to their own rules. ZZ_CharLp_ZZ opens a relEqvExpr whose parentheses are dropped, so
	/// grouping shows only as a nested ZZ_REL_EQV_EXPR_ZZ under ZZ_PRIMARY_ZZ. An identifier is
	/// decided by the second token.
	/// </summary>
	protected void primary() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primary_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_KwdFalse_ZZ:
		case ZZ_KwdTrue_ZZ:
		{
			primaryBoolean();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_LitDate_ZZ:
		{
			primaryDate();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_LitDec_ZZ:
		{
			primaryDec();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_LitInt_ZZ:
		{
			primaryInt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdNothing_ZZ:
		{
			primaryNothing();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdNull_ZZ:
		{
			primaryNull();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_LitStr_ZZ:
		{
			primaryStr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_CharLp_ZZ:
		{
			match(ZZ_CharLp_ZZ);
			relEqvExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			match(ZZ_CharRp_ZZ);
			break;
		}
		default:
		{
			// A name followed by ZZ_CharLp_ZZ is always read as a call, never as a variable
			// followed by a parenthesised expression.
			bool synPredMatched248 = false;
			if (((LA(1)==ZZ_Identifier_ZZ) && (LA(2)==ZZ_CharLp_ZZ)))
			{
				int _m248 = mark();
				synPredMatched248 = true;
				inputState.guessing++;
				try {
					{
						match(ZZ_Identifier_ZZ);
						match(ZZ_CharLp_ZZ);
					}
				}
				catch (RecognitionException)
				{
					synPredMatched248 = false;
				}
				rewind(_m248);
				inputState.guessing--;
			}
			if ( synPredMatched248 )
			{
				callStatement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else if ((LA(1)==ZZ_Identifier_ZZ) && (tokenSet_5_.member(LA(2)))) {
				primaryId();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			break;
		}
		 }
		if ( 0 == inputState.guessing )
		{
			primary_AST = currentAST.root;
			primary_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_ZZ, "ZZ_PRIMARY_ZZ")).add(primary_AST));
			currentAST.root = primary_AST;
			if ( (null != primary_AST) && (null != primary_AST.getFirstChild()) )
				currentAST.child = primary_AST.getFirstChild();
			else
				currentAST.child = primary_AST;
			currentAST.advanceChildToEnd();
		}
		primary_AST = currentAST.root;
		returnAST = primary_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps the ZZ_KwdFalse_ZZ or ZZ_KwdTrue_ZZ token, so the value is read from the child's type
	/// under ZZ_PRIMARY_BOOLEAN_ZZ.
	/// </summary>
	protected void primaryBoolean() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryBoolean_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_KwdFalse_ZZ:
		{
			antlr.collections.AST tmp120_AST = null;
			tmp120_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp120_AST);
			match(ZZ_KwdFalse_ZZ);
			break;
		}
		case ZZ_KwdTrue_ZZ:
		{
			antlr.collections.AST tmp121_AST = null;
			tmp121_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp121_AST);
			match(ZZ_KwdTrue_ZZ);
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0 == inputState.guessing )
		{
			primaryBoolean_AST = currentAST.root;
			primaryBoolean_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_BOOLEAN_ZZ, "ZZ_PRIMARY_BOOLEAN_ZZ")).add(primaryBoolean_AST));
			currentAST.root = primaryBoolean_AST;
			if ( (null != primaryBoolean_AST) && (null != primaryBoolean_AST.getFirstChild()) )
				currentAST.child = primaryBoolean_AST.getFirstChild();
			else
				currentAST.child = primaryBoolean_AST;
			currentAST.advanceChildToEnd();
		}
		primaryBoolean_AST = currentAST.root;
		returnAST = primaryBoolean_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The ZZ_LitDate_ZZ token is kept as the only child. Its text carries the value, which this
	/// parser does not convert.
	/// </summary>
	protected void primaryDate() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryDate_AST = null;
		
		antlr.collections.AST tmp122_AST = null;
		tmp122_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp122_AST);
		match(ZZ_LitDate_ZZ);
		if ( 0 == inputState.guessing )
		{
			primaryDate_AST = currentAST.root;
			primaryDate_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_DATE_ZZ, "ZZ_PRIMARY_DATE_ZZ")).add(primaryDate_AST));
			currentAST.root = primaryDate_AST;
			if ( (null != primaryDate_AST) && (null != primaryDate_AST.getFirstChild()) )
				currentAST.child = primaryDate_AST.getFirstChild();
			else
				currentAST.child = primaryDate_AST;
			currentAST.advanceChildToEnd();
		}
		primaryDate_AST = currentAST.root;
		returnAST = primaryDate_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The ZZ_LitDec_ZZ token is kept unconverted as the only child. selectCaseList also calls this
	/// rule directly, without the ZZ_PRIMARY_ZZ wrapper.
	/// </summary>
	protected void primaryDec() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryDec_AST = null;
		
		antlr.collections.AST tmp123_AST = null;
		tmp123_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp123_AST);
		match(ZZ_LitDec_ZZ);
		if ( 0 == inputState.guessing )
		{
			primaryDec_AST = currentAST.root;
			primaryDec_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_DEC_ZZ, "ZZ_PRIMARY_DEC_ZZ")).add(primaryDec_AST));
			currentAST.root = primaryDec_AST;
			if ( (null != primaryDec_AST) && (null != primaryDec_AST.getFirstChild()) )
				currentAST.child = primaryDec_AST.getFirstChild();
			else
				currentAST.child = primaryDec_AST;
			currentAST.advanceChildToEnd();
		}
		primaryDec_AST = currentAST.root;
		returnAST = primaryDec_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The ZZ_LitInt_ZZ token is kept unconverted as the only child. selectCaseList uses this rule
	/// as well.
	/// </summary>
	protected void primaryInt() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryInt_AST = null;
		
		antlr.collections.AST tmp124_AST = null;
		tmp124_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp124_AST);
		match(ZZ_LitInt_ZZ);
		if ( 0 == inputState.guessing )
		{
			primaryInt_AST = currentAST.root;
			primaryInt_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_INT_ZZ, "ZZ_PRIMARY_INT_ZZ")).add(primaryInt_AST));
			currentAST.root = primaryInt_AST;
			if ( (null != primaryInt_AST) && (null != primaryInt_AST.getFirstChild()) )
				currentAST.child = primaryInt_AST.getFirstChild();
			else
				currentAST.child = primaryInt_AST;
			currentAST.advanceChildToEnd();
		}
		primaryInt_AST = currentAST.root;
		returnAST = primaryInt_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdNothing_ZZ is matched but not kept, so ZZ_PRIMARY_NOTHING_ZZ has no children and its
	/// type alone carries the meaning.
	/// </summary>
	protected void primaryNothing() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryNothing_AST = null;
		
		match(ZZ_KwdNothing_ZZ);
		if ( 0 == inputState.guessing )
		{
			primaryNothing_AST = currentAST.root;
			primaryNothing_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_NOTHING_ZZ, "ZZ_PRIMARY_NOTHING_ZZ")).add(primaryNothing_AST));
			currentAST.root = primaryNothing_AST;
			if ( (null != primaryNothing_AST) && (null != primaryNothing_AST.getFirstChild()) )
				currentAST.child = primaryNothing_AST.getFirstChild();
			else
				currentAST.child = primaryNothing_AST;
			currentAST.advanceChildToEnd();
		}
		primaryNothing_AST = currentAST.root;
		returnAST = primaryNothing_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// As with primaryNothing, ZZ_KwdNull_ZZ is matched but not kept, so ZZ_PRIMARY_NULL_ZZ is a
	/// childless node.
	/// </summary>
	protected void primaryNull() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryNull_AST = null;
		
		match(ZZ_KwdNull_ZZ);
		if ( 0 == inputState.guessing )
		{
			primaryNull_AST = currentAST.root;
			primaryNull_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_NULL_ZZ, "ZZ_PRIMARY_NULL_ZZ")).add(primaryNull_AST));
			currentAST.root = primaryNull_AST;
			if ( (null != primaryNull_AST) && (null != primaryNull_AST.getFirstChild()) )
				currentAST.child = primaryNull_AST.getFirstChild();
			else
				currentAST.child = primaryNull_AST;
			currentAST.advanceChildToEnd();
		}
		primaryNull_AST = currentAST.root;
		returnAST = primaryNull_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The ZZ_LitStr_ZZ token is kept unconverted as the only child. selectCaseList uses this rule
	/// as well.
	/// </summary>
	protected void primaryStr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST primaryStr_AST = null;
		
		antlr.collections.AST tmp127_AST = null;
		tmp127_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp127_AST);
		match(ZZ_LitStr_ZZ);
		if ( 0 == inputState.guessing )
		{
			primaryStr_AST = currentAST.root;
			primaryStr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_PRIMARY_STR_ZZ, "ZZ_PRIMARY_STR_ZZ")).add(primaryStr_AST));
			currentAST.root = primaryStr_AST;
			if ( (null != primaryStr_AST) && (null != primaryStr_AST.getFirstChild()) )
				currentAST.child = primaryStr_AST.getFirstChild();
			else
				currentAST.child = primaryStr_AST;
			currentAST.advanceChildToEnd();
		}
		primaryStr_AST = currentAST.root;
		returnAST = primaryStr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// The tightest logical level. It reads a first compExpr, then a ZZ_REL_AND_RHS_ZZ per
	/// ZZ_OpAnd_ZZ operand. Comparisons are parsed below it, so each comparison is complete before
	/// ZZ_OpAnd_ZZ combines them.
	/// </summary>
	protected void relAndExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relAndExpr_AST = null;
		
		compExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpAnd_ZZ))
				{
					relAndRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop257_breakloop;
				}
				
			}
			_loop257_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			relAndExpr_AST = currentAST.root;
			relAndExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_AND_EXPR_ZZ, "ZZ_REL_AND_EXPR_ZZ")).add(relAndExpr_AST));
			currentAST.root = relAndExpr_AST;
			if ( (null != relAndExpr_AST) && (null != relAndExpr_AST.getFirstChild()) )
				currentAST.child = relAndExpr_AST.getFirstChild();
			else
				currentAST.child = relAndExpr_AST;
			currentAST.advanceChildToEnd();
		}
		relAndExpr_AST = currentAST.root;
		returnAST = relAndExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpAnd_ZZ is dropped, and the compExpr operand is kept.
	/// </summary>
	protected void relAndRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relAndRhs_AST = null;
		
		match(ZZ_OpAnd_ZZ);
		compExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			relAndRhs_AST = currentAST.root;
			relAndRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_AND_RHS_ZZ, "ZZ_REL_AND_RHS_ZZ")).add(relAndRhs_AST));
			currentAST.root = relAndRhs_AST;
			if ( (null != relAndRhs_AST) && (null != relAndRhs_AST.getFirstChild()) )
				currentAST.child = relAndRhs_AST.getFirstChild();
			else
				currentAST.child = relAndRhs_AST;
			currentAST.advanceChildToEnd();
		}
		relAndRhs_AST = currentAST.root;
		returnAST = relAndRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Sits between relEqvExpr and relOrExpr. It reads a first relOrExpr, then a ZZ_REL_XOR_RHS_ZZ
	/// per ZZ_OpXor_ZZ operand.
	/// </summary>
	protected void relXorExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relXorExpr_AST = null;
		
		relOrExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpXor_ZZ))
				{
					relXorRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop210_breakloop;
				}
				
			}
			_loop210_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			relXorExpr_AST = currentAST.root;
			relXorExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_XOR_EXPR_ZZ, "ZZ_REL_XOR_EXPR_ZZ")).add(relXorExpr_AST));
			currentAST.root = relXorExpr_AST;
			if ( (null != relXorExpr_AST) && (null != relXorExpr_AST.getFirstChild()) )
				currentAST.child = relXorExpr_AST.getFirstChild();
			else
				currentAST.child = relXorExpr_AST;
			currentAST.advanceChildToEnd();
		}
		relXorExpr_AST = currentAST.root;
		returnAST = relXorExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpEqv_ZZ is dropped, and the relXorExpr operand is kept.
	/// </summary>
	protected void relEqvRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relEqvRhs_AST = null;
		
		match(ZZ_OpEqv_ZZ);
		relXorExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			relEqvRhs_AST = currentAST.root;
			relEqvRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_EQV_RHS_ZZ, "ZZ_REL_EQV_RHS_ZZ")).add(relEqvRhs_AST));
			currentAST.root = relEqvRhs_AST;
			if ( (null != relEqvRhs_AST) && (null != relEqvRhs_AST.getFirstChild()) )
				currentAST.child = relEqvRhs_AST.getFirstChild();
			else
				currentAST.child = relEqvRhs_AST;
			currentAST.advanceChildToEnd();
		}
		relEqvRhs_AST = currentAST.root;
		returnAST = relEqvRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Sits between relXorExpr and relAndExpr. It reads a first relAndExpr, then a ZZ_REL_OR_RHS_ZZ
	/// per ZZ_OpOr_ZZ operand.
	/// </summary>
	protected void relOrExpr() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relOrExpr_AST = null;
		
		relAndExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_OpOr_ZZ))
				{
					relOrRhs();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop261_breakloop;
				}
				
			}
			_loop261_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			relOrExpr_AST = currentAST.root;
			relOrExpr_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_OR_EXPR_ZZ, "ZZ_REL_OR_EXPR_ZZ")).add(relOrExpr_AST));
			currentAST.root = relOrExpr_AST;
			if ( (null != relOrExpr_AST) && (null != relOrExpr_AST.getFirstChild()) )
				currentAST.child = relOrExpr_AST.getFirstChild();
			else
				currentAST.child = relOrExpr_AST;
			currentAST.advanceChildToEnd();
		}
		relOrExpr_AST = currentAST.root;
		returnAST = relOrExpr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpOr_ZZ is dropped, and the relAndExpr operand is kept.
	/// </summary>
	protected void relOrRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relOrRhs_AST = null;
		
		match(ZZ_OpOr_ZZ);
		relAndExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			relOrRhs_AST = currentAST.root;
			relOrRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_OR_RHS_ZZ, "ZZ_REL_OR_RHS_ZZ")).add(relOrRhs_AST));
			currentAST.root = relOrRhs_AST;
			if ( (null != relOrRhs_AST) && (null != relOrRhs_AST.getFirstChild()) )
				currentAST.child = relOrRhs_AST.getFirstChild();
			else
				currentAST.child = relOrRhs_AST;
			currentAST.advanceChildToEnd();
		}
		relOrRhs_AST = currentAST.root;
		returnAST = relOrRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpXor_ZZ is dropped, and the relOrExpr operand is kept.
	/// </summary>
	protected void relXorRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST relXorRhs_AST = null;
		
		match(ZZ_OpXor_ZZ);
		relOrExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			relXorRhs_AST = currentAST.root;
			relXorRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_REL_XOR_RHS_ZZ, "ZZ_REL_XOR_RHS_ZZ")).add(relXorRhs_AST));
			currentAST.root = relXorRhs_AST;
			if ( (null != relXorRhs_AST) && (null != relXorRhs_AST.getFirstChild()) )
				currentAST.child = relXorRhs_AST.getFirstChild();
			else
				currentAST.child = relXorRhs_AST;
			currentAST.advanceChildToEnd();
		}
		relXorRhs_AST = currentAST.root;
		returnAST = relXorRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Both ZZ_KwdCase_ZZ and ZZ_KwdElse_ZZ are dropped, followed by a statementEnd and the body.
	/// selectCaseStatement chooses this rule on LA(1) alone. Any ZZ_KwdCase_ZZ that failed the
	/// literal test lands here and must be followed by ZZ_KwdElse_ZZ.
	/// </summary>
	protected void selectCaseElse() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST selectCaseElse_AST = null;
		
		match(ZZ_KwdCase_ZZ);
		match(ZZ_KwdElse_ZZ);
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop122_breakloop;
				}
				
			}
			_loop122_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			selectCaseElse_AST = currentAST.root;
			selectCaseElse_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_SELECT_CASE_ELSE_ZZ, "ZZ_SELECT_CASE_ELSE_ZZ")).add(selectCaseElse_AST));
			currentAST.root = selectCaseElse_AST;
			if ( (null != selectCaseElse_AST) && (null != selectCaseElse_AST.getFirstChild()) )
				currentAST.child = selectCaseElse_AST.getFirstChild();
			else
				currentAST.child = selectCaseElse_AST;
			currentAST.advanceChildToEnd();
		}
		selectCaseElse_AST = currentAST.root;
		returnAST = selectCaseElse_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads one or more integer, decimal or string literals separated by commas. Each literal is
	/// wrapped by its own primary rule but not by ZZ_PRIMARY_ZZ. Identifiers, expressions and date
	/// literals are not accepted as case values.
	/// </summary>
	protected void selectCaseList() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST selectCaseList_AST = null;
		
		{
			switch ( LA(1) )
			{
			case ZZ_LitInt_ZZ:
			{
				primaryInt();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_LitDec_ZZ:
			{
				primaryDec();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case ZZ_LitStr_ZZ:
			{
				primaryStr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==ZZ_CharComma_ZZ))
				{
					match(ZZ_CharComma_ZZ);
					{
						switch ( LA(1) )
						{
						case ZZ_LitInt_ZZ:
						{
							primaryInt();
							if (0 == inputState.guessing)
							{
								astFactory.addASTChild(currentAST, returnAST);
							}
							break;
						}
						case ZZ_LitDec_ZZ:
						{
							primaryDec();
							if (0 == inputState.guessing)
							{
								astFactory.addASTChild(currentAST, returnAST);
							}
							break;
						}
						case ZZ_LitStr_ZZ:
						{
							primaryStr();
							if (0 == inputState.guessing)
							{
								astFactory.addASTChild(currentAST, returnAST);
							}
							break;
						}
						default:
						{
							throw new NoViableAltException(LT(1), getFilename());
						}
						 }
					}
				}
				else
				{
					goto _loop127_breakloop;
				}
				
			}
			_loop127_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			selectCaseList_AST = currentAST.root;
			selectCaseList_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_SELECT_CASE_LIST_ZZ, "ZZ_SELECT_CASE_LIST_ZZ")).add(selectCaseList_AST));
			currentAST.root = selectCaseList_AST;
			if ( (null != selectCaseList_AST) && (null != selectCaseList_AST.getFirstChild()) )
				currentAST.child = selectCaseList_AST.getFirstChild();
			else
				currentAST.child = selectCaseList_AST;
			currentAST.advanceChildToEnd();
		}
		selectCaseList_AST = currentAST.root;
		returnAST = selectCaseList_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_KwdCase_ZZ is dropped, leaving the ZZ_SELECT_CASE_LIST_ZZ and then the body's ZZ_STMT_ZZ
	/// nodes. The body ends at the first token tokenSet_0_ rejects. selectCaseStatement then
	/// expects that token to be the next ZZ_KwdCase_ZZ or ZZ_KwdEnd_ZZ.
	/// </summary>
	protected void selectCaseRule() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST selectCaseRule_AST = null;
		
		match(ZZ_KwdCase_ZZ);
		selectCaseList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_0_.member(LA(1))) && (true))
				{
					statement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					goto _loop130_breakloop;
				}
				
			}
			_loop130_breakloop:			;
		}    // ( ... )*
		if ( 0 == inputState.guessing )
		{
			selectCaseRule_AST = currentAST.root;
			selectCaseRule_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_SELECT_CASE_RULE_ZZ, "ZZ_SELECT_CASE_RULE_ZZ")).add(selectCaseRule_AST));
			currentAST.root = selectCaseRule_AST;
			if ( (null != selectCaseRule_AST) && (null != selectCaseRule_AST.getFirstChild()) )
				currentAST.child = selectCaseRule_AST.getFirstChild();
			else
				currentAST.child = selectCaseRule_AST;
			currentAST.advanceChildToEnd();
		}
		selectCaseRule_AST = currentAST.root;
		returnAST = selectCaseRule_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses single-line statements and wraps them in ZZ_SIMPLE_STMT_ZZ, each followed by a
	/// required statementEnd. Keyword-led forms are chosen on LA(1). A statement that starts
	/// otherwise is resolved in order. If a primaryId followed by ZZ_OpAssign_ZZ trial-parses, it
	/// is an assignment. Otherwise, if ZZ_CharLp_ZZ follows the identifier, it is a call. Otherwise
	/// it is a bare relEqvExpr, provided LA(1) and LA(2) fit tokenSet_1_ and tokenSet_6_.
	/// </summary>
	protected void simpleStatement() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST simpleStatement_AST = null;
		
		switch ( LA(1) )
		{
		case ZZ_KwdConst_ZZ:
		{
			constStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdDim_ZZ:
		{
			dimStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdExit_ZZ:
		{
			exitStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdGlobal_ZZ:
		{
			globalStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdGoto_ZZ:
		{
			gotoStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdInclude_ZZ:
		{
			includeStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdOn_ZZ:
		{
			errorStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_KwdMsgbox_ZZ:
		{
			msgboxStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case ZZ_Label_ZZ:
		{
			labelStatement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		default:
		{
			bool synPredMatched135 = false;
			// The guess parses the whole target, brackets and index expressions included, so an
			// indexed target is recognised before ZZ_OpAssign_ZZ. For x, ZZ_CharLb_ZZ, i,
			// ZZ_CharRb_ZZ, ZZ_OpPlus_ZZ, 1 the guess fails at the missing ZZ_OpAssign_ZZ and
			// rewinds. The call test is skipped because LA(2) is ZZ_CharLb_ZZ, and the token sets
			// then decide whether the input is taken as an expression.
			if (((LA(1)==ZZ_Identifier_ZZ) && (LA(2)==ZZ_CharLb_ZZ||LA(2)==ZZ_OpAssign_ZZ)))
			{
				int _m135 = mark();
				synPredMatched135 = true;
				inputState.guessing++;
				try {
					{
						primaryId();
						match(ZZ_OpAssign_ZZ);
					}
				}
				catch (RecognitionException)
				{
					synPredMatched135 = false;
				}
				rewind(_m135);
				inputState.guessing--;
			}
			if ( synPredMatched135 )
			{
				assignStatement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				bool synPredMatched137 = false;
				if (((LA(1)==ZZ_Identifier_ZZ) && (LA(2)==ZZ_CharLp_ZZ)))
				{
					int _m137 = mark();
					synPredMatched137 = true;
					inputState.guessing++;
					try {
						{
							match(ZZ_Identifier_ZZ);
							match(ZZ_CharLp_ZZ);
						}
					}
					catch (RecognitionException)
					{
						synPredMatched137 = false;
					}
					rewind(_m137);
					inputState.guessing--;
				}
				if ( synPredMatched137 )
				{
					callStatement();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else if ((tokenSet_1_.member(LA(1))) && (tokenSet_6_.member(LA(2)))) {
					relEqvExpr();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					throw new NoViableAltException(LT(1), getFilename());
				}
			}
			break;
		}
		 }
		// Every branch shares this terminator, the keyword-led ones included.
		statementEnd();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			simpleStatement_AST = currentAST.root;
			simpleStatement_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_SIMPLE_STMT_ZZ, "ZZ_SIMPLE_STMT_ZZ")).add(simpleStatement_AST));
			currentAST.root = simpleStatement_AST;
			if ( (null != simpleStatement_AST) && (null != simpleStatement_AST.getFirstChild()) )
				currentAST.child = simpleStatement_AST.getFirstChild();
			else
				currentAST.child = simpleStatement_AST;
			currentAST.advanceChildToEnd();
		}
		simpleStatement_AST = currentAST.root;
		returnAST = simpleStatement_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads one or more ZZ_Eol_ZZ tokens, none of which is kept. The counter _cnt141 turns zero
	/// matches into NoViableAltException, but statementEnd only calls this rule after seeing
	/// ZZ_Eol_ZZ.
	/// </summary>
	protected void eols() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST eols_AST = null;
		
		{ // ( ... )+
			int _cnt141=0;
			for (;;)
			{
				if ((LA(1)==ZZ_Eol_ZZ))
				{
					match(ZZ_Eol_ZZ);
				}
				else
				{
					if (_cnt141 >= 1) { goto _loop141_breakloop; }
					else { throw new NoViableAltException(LT(1), getFilename()); }
				}
				
				_cnt141++;
			}
			_loop141_breakloop:			;
		}    // ( ... )+
		eols_AST = (antlr.collections.AST)currentAST.root;
		returnAST = eols_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpConcat_ZZ is dropped, and the addSubExpr operand is kept.
	/// </summary>
	protected void strcatRhs() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST strcatRhs_AST = null;
		
		match(ZZ_OpConcat_ZZ);
		addSubExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			strcatRhs_AST = currentAST.root;
			strcatRhs_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_STRCAT_RHS_ZZ, "ZZ_STRCAT_RHS_ZZ")).add(strcatRhs_AST));
			currentAST.root = strcatRhs_AST;
			if ( (null != strcatRhs_AST) && (null != strcatRhs_AST.getFirstChild()) )
				currentAST.child = strcatRhs_AST.getFirstChild();
			else
				currentAST.child = strcatRhs_AST;
			currentAST.advanceChildToEnd();
		}
		strcatRhs_AST = currentAST.root;
		returnAST = strcatRhs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpMinus_ZZ is dropped; the ZZ_UNARY_MINUS_ZZ type marks the negation, with the primary as
	/// its only child.
	/// </summary>
	protected void unaryMinus() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST unaryMinus_AST = null;
		
		match(ZZ_OpMinus_ZZ);
		primary();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			unaryMinus_AST = currentAST.root;
			unaryMinus_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_UNARY_MINUS_ZZ, "ZZ_UNARY_MINUS_ZZ")).add(unaryMinus_AST));
			currentAST.root = unaryMinus_AST;
			if ( (null != unaryMinus_AST) && (null != unaryMinus_AST.getFirstChild()) )
				currentAST.child = unaryMinus_AST.getFirstChild();
			else
				currentAST.child = unaryMinus_AST;
			currentAST.advanceChildToEnd();
		}
		unaryMinus_AST = currentAST.root;
		returnAST = unaryMinus_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpNot_ZZ is dropped; ZZ_UNARY_NOT_ZZ holds only the primary it applies to.
	/// </summary>
	protected void unaryNot() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST unaryNot_AST = null;
		
		match(ZZ_OpNot_ZZ);
		primary();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			unaryNot_AST = currentAST.root;
			unaryNot_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_UNARY_NOT_ZZ, "ZZ_UNARY_NOT_ZZ")).add(unaryNot_AST));
			currentAST.root = unaryNot_AST;
			if ( (null != unaryNot_AST) && (null != unaryNot_AST.getFirstChild()) )
				currentAST.child = unaryNot_AST.getFirstChild();
			else
				currentAST.child = unaryNot_AST;
			currentAST.advanceChildToEnd();
		}
		unaryNot_AST = currentAST.root;
		returnAST = unaryNot_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// ZZ_OpPlus_ZZ is dropped; ZZ_UNARY_PLUS_ZZ holds only its primary.
	/// </summary>
	protected void unaryPlus() //throws RecognitionException, TokenStreamException
		
	{
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		antlr.collections.AST unaryPlus_AST = null;
		
		match(ZZ_OpPlus_ZZ);
		primary();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if ( 0 == inputState.guessing )
		{
			unaryPlus_AST = currentAST.root;
			unaryPlus_AST = (antlr.collections.AST)astFactory.make( (new ASTArray(2)).add(astFactory.create(ZZ_UNARY_PLUS_ZZ, "ZZ_UNARY_PLUS_ZZ")).add(unaryPlus_AST));
			currentAST.root = unaryPlus_AST;
			if ( (null != unaryPlus_AST) && (null != unaryPlus_AST.getFirstChild()) )
				currentAST.child = unaryPlus_AST.getFirstChild();
			else
				currentAST.child = unaryPlus_AST;
			currentAST.advanceChildToEnd();
		}
		unaryPlus_AST = currentAST.root;
		returnAST = unaryPlus_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps a factory that is already assigned, or else makes a default ASTFactory. In both cases
	/// it registers the node type range on the factory.
	/// </summary>
	private void initializeFactory()
	{
		if (astFactory == null)
		{
			astFactory = new ASTFactory();
		}
		initializeASTFactory( astFactory );
	}
	
	/// <summary>
	/// Static, so it can prepare any factory, not only this parser's. ZZ_WHILE_WEND_STMT_ZZ is the
	/// highest type number, so setting it as the maximum node type covers every token and wrapper
	/// type used here.
	/// </summary>
	static public void initializeASTFactory( ASTFactory factory )
	{
		factory.setMaxNodeType(ZZ_WHILE_WEND_STMT_ZZ);
	}
	
	/// <summary>
	/// Display names indexed by token type, which the runtime uses in error messages. Entries 0 and
	/// 2 have no constant and hold placeholders. The verbatim strings keep their surrounding double
	/// quotes in the stored names. A new token type needs its name inserted at the index equal to
	/// its constant.
	/// </summary>
	public static readonly string[] tokenNames_ = new string[] {
		@"""<0>""",
		@"""EOF""",
		@"""<2>""",
		@"""NULL_TREE_LOOKAHEAD""",
		@"""ZZ_NextToken_ZZ""",
		@"""ZZ_CharAlpha_ZZ""",
		@"""ZZ_CharColon_ZZ""",
		@"""ZZ_CharComma_ZZ""",
		@"""ZZ_CharCr_ZZ""",
		@"""ZZ_CharDigit_ZZ""",
		@"""ZZ_CharDot_ZZ""",
		@"""ZZ_CharLb_ZZ""",
		@"""ZZ_CharLf_ZZ""",
		@"""ZZ_CharLower_ZZ""",
		@"""ZZ_CharLp_ZZ""",
		@"""ZZ_CharRb_ZZ""",
		@"""ZZ_CharRp_ZZ""",
		@"""ZZ_CharUnderscore_ZZ""",
		@"""ZZ_OpAnd_ZZ""",
		@"""ZZ_OpAssign_ZZ""",
		@"""ZZ_OpConcat_ZZ""",
		@"""ZZ_OpDiv_ZZ""",
		@"""ZZ_OpEq_ZZ""",
		@"""ZZ_OpEqv_ZZ""",
		@"""ZZ_OpGe_ZZ""",
		@"""ZZ_OpGt_ZZ""",
		@"""ZZ_OpIntDiv_ZZ""",
		@"""ZZ_OpIs_ZZ""",
		@"""ZZ_OpLe_ZZ""",
		@"""ZZ_OpLt_ZZ""",
		@"""ZZ_OpMinus_ZZ""",
		@"""ZZ_OpMod_ZZ""",
		@"""ZZ_OpMult_ZZ""",
		@"""ZZ_OpNot_ZZ""",
		@"""ZZ_OpNeq_ZZ""",
		@"""ZZ_OpOr_ZZ""",
		@"""ZZ_OpPlus_ZZ""",
		@"""ZZ_OpPow_ZZ""",
		@"""ZZ_OpXor_ZZ""",
		@"""ZZ_KwdCall_ZZ""",
		@"""ZZ_KwdCase_ZZ""",
		@"""ZZ_KwdConst_ZZ""",
		@"""ZZ_KwdDefault_ZZ""",
		@"""ZZ_KwdDim_ZZ""",
		@"""ZZ_KwdDo_ZZ""",
		@"""ZZ_KwdEach_ZZ""",
		@"""ZZ_KwdElse_ZZ""",
		@"""ZZ_KwdElseIf_ZZ""",
		@"""ZZ_KwdEnd_ZZ""",
		@"""ZZ_KwdErase_ZZ""",
		@"""ZZ_KwdError_ZZ""",
		@"""ZZ_KwdExit_ZZ""",
		@"""ZZ_KwdFalse_ZZ""",
		@"""ZZ_KwdFor_ZZ""",
		@"""ZZ_KwdForm_ZZ""",
		@"""ZZ_KwdFunction_ZZ""",
		@"""ZZ_KwdGlobal_ZZ""",
		@"""ZZ_KwdGoto_ZZ""",
		@"""ZZ_KwdIf_ZZ""",
		@"""ZZ_KwdIn_ZZ""",
		@"""ZZ_KwdInclude_ZZ""",
		@"""ZZ_KwdLoop_ZZ""",
		@"""ZZ_KwdMapfun_ZZ""",
		@"""ZZ_KwdMsgbox_ZZ""",
		@"""ZZ_KwdNew_ZZ""",
		@"""ZZ_KwdNext_ZZ""",
		@"""ZZ_KwdNothing_ZZ""",
		@"""ZZ_KwdNull_ZZ""",
		@"""ZZ_KwdOn_ZZ""",
		@"""ZZ_KwdProgram_ZZ""",
		@"""ZZ_KwdRedim_ZZ""",
		@"""ZZ_KwdResume_ZZ""",
		@"""ZZ_KwdSelect_ZZ""",
		@"""ZZ_KwdSet_ZZ""",
		@"""ZZ_KwdStep_ZZ""",
		@"""ZZ_KwdSub_ZZ""",
		@"""ZZ_KwdThen_ZZ""",
		@"""ZZ_KwdTo_ZZ""",
		@"""ZZ_KwdTrue_ZZ""",
		@"""ZZ_KwdUntil_ZZ""",
		@"""ZZ_KwdWend_ZZ""",
		@"""ZZ_KwdWhile_ZZ""",
		@"""ZZ_KwdWith_ZZ""",
		@"""ZZ_LitDate_ZZ""",
		@"""ZZ_LitDec_ZZ""",
		@"""ZZ_LitInt_ZZ""",
		@"""ZZ_LitStr_ZZ""",
		@"""ZZ_Comment_ZZ""",
		@"""ZZ_Eol_ZZ""",
		@"""ZZ_Identifier_ZZ""",
		@"""ZZ_Label_ZZ""",
		@"""ZZ_LineCont_ZZ""",
		@"""ZZ_Ws_ZZ""",
		@"""ZZ_ADD_SUB_EXPR_ZZ""",
		@"""ZZ_ADD_SUB_RHS_ZZ""",
		@"""ZZ_ASSIGN_LHS_ZZ""",
		@"""ZZ_ASSIGN_RHS_ZZ""",
		@"""ZZ_ASSIGN_STMT_ZZ""",
		@"""ZZ_BLOCK_STMT_ZZ""",
		@"""ZZ_CALL_STMT_ZZ""",
		@"""ZZ_COMP_EXPR_ZZ""",
		@"""ZZ_COMP_RHS_ZZ""",
		@"""ZZ_CONST_STMT_ZZ""",
		@"""ZZ_DIM_STMT_ZZ""",
		@"""ZZ_DO_STMT_ZZ""",
		@"""ZZ_DO_STMT_1_ZZ""",
		@"""ZZ_DO_STMT_2_ZZ""",
		@"""ZZ_DO_STMT_COND_ZZ""",
		@"""ZZ_ELSE_IF_STMT_ZZ""",
		@"""ZZ_ELSE_STMT_ZZ""",
		@"""ZZ_ERROR_STMT_ZZ""",
		@"""ZZ_EXIT_STMT_ZZ""",
		@"""ZZ_EXP_EXPR_ZZ""",
		@"""ZZ_EXP_RHS_ZZ""",
		@"""ZZ_EXPR_ZZ""",
		@"""ZZ_EXPR_LIST_ZZ""",
		@"""ZZ_FOR_EACH_STMT_ZZ""",
		@"""ZZ_FOR_LIMIT_ZZ""",
		@"""ZZ_FOR_STEP_ZZ""",
		@"""ZZ_FOR_TO_STMT_ZZ""",
		@"""ZZ_FORM_STMT_ZZ""",
		@"""ZZ_FORMAL_ARG_LIST_ZZ""",
		@"""ZZ_FUNCTION_STMT_ZZ""",
		@"""ZZ_GLOBAL_STMT_ZZ""",
		@"""ZZ_GOTO_STMT_ZZ""",
		@"""ZZ_IDENTIFIER_ZZ""",
		@"""ZZ_IF_THEN_ELSE_STMT_ZZ""",
		@"""ZZ_INCLUDE_STMT_ZZ""",
		@"""ZZ_INDEX_EXPR_ZZ""",
		@"""ZZ_INDEX_LIST_ZZ""",
		@"""ZZ_INDEXED_ID_ZZ""",
		@"""ZZ_INT_DIV_EXPR_ZZ""",
		@"""ZZ_INT_DIV_RHS_ZZ""",
		@"""ZZ_LABEL_STMT_ZZ""",
		@"""ZZ_LOGIC_EXPR_ZZ""",
		@"""ZZ_MAPFUN_SPEC_ZZ""",
		@"""ZZ_MAPFUN_STMT_ZZ""",
		@"""ZZ_MAPFUN_TYPE_ZZ""",
		@"""ZZ_MOD_EXPR_ZZ""",
		@"""ZZ_MOD_RHS_ZZ""",
		@"""ZZ_MSGBOX_STMT_ZZ""",
		@"""ZZ_MUL_DIV_EXPR_ZZ""",
		@"""ZZ_MUL_DIV_RHS_ZZ""",
		@"""ZZ_NEW_EXPR_ZZ""",
		@"""ZZ_PRIMARY_ZZ""",
		@"""ZZ_PRIMARY_BOOLEAN_ZZ""",
		@"""ZZ_PRIMARY_DATE_ZZ""",
		@"""ZZ_PRIMARY_DEC_ZZ""",
		@"""ZZ_PRIMARY_ID_ZZ""",
		@"""ZZ_PRIMARY_INT_ZZ""",
		@"""ZZ_PRIMARY_NOTHING_ZZ""",
		@"""ZZ_PRIMARY_NULL_ZZ""",
		@"""ZZ_PRIMARY_STR_ZZ""",
		@"""ZZ_REL_AND_EXPR_ZZ""",
		@"""ZZ_REL_AND_RHS_ZZ""",
		@"""ZZ_REL_EQV_EXPR_ZZ""",
		@"""ZZ_REL_EQV_RHS_ZZ""",
		@"""ZZ_REL_OR_EXPR_ZZ""",
		@"""ZZ_REL_OR_RHS_ZZ""",
		@"""ZZ_REL_XOR_EXPR_ZZ""",
		@"""ZZ_REL_XOR_RHS_ZZ""",
		@"""ZZ_RESUME_NEXT_ZZ""",
		@"""ZZ_SELECT_CASE_ELSE_ZZ""",
		@"""ZZ_SELECT_CASE_LIST_ZZ""",
		@"""ZZ_SELECT_CASE_RULE_ZZ""",
		@"""ZZ_SELECT_CASE_STMT_ZZ""",
		@"""ZZ_SIMPLE_STMT_ZZ""",
		@"""ZZ_START_ZZ""",
		@"""ZZ_STMT_ZZ""",
		@"""ZZ_STRCAT_EXPR_ZZ""",
		@"""ZZ_STRCAT_RHS_ZZ""",
		@"""ZZ_SUB_STMT_ZZ""",
		@"""ZZ_UNARY_EXPR_ZZ""",
		@"""ZZ_UNARY_MINUS_ZZ""",
		@"""ZZ_UNARY_NOT_ZZ""",
		@"""ZZ_UNARY_PLUS_ZZ""",
		@"""ZZ_WHILE_WEND_STMT_ZZ"""
	};
	
	/// <summary>
	/// Each long holds 64 membership bits, so BitSet.member(t) tests bit t mod 64 of word t / 64,
	/// and four words cover types 0 to 255. This set is the statement-start test used by start and
	/// by every block body loop.
	/// </summary>
	static long[] mk_tokenSet_0_()
	{
		long[] data = { -2884526895645310976L, 108677404L, 0L, 0L};
		return data;
	}
	public static readonly BitSet tokenSet_0_ = new BitSet(mk_tokenSet_0_());
	/// <summary>
	/// Used by simpleStatement to admit the first token of a bare expression, and by addSubExpr to
	/// check the token after a sign.
	/// </summary>
	static long[] mk_tokenSet_1_()
	{
		long[] data = { 4503678010540032L, 41435148L, 0L, 0L};
		return data;
	}
	public static readonly BitSet tokenSet_1_ = new BitSet(mk_tokenSet_1_());
	/// <summary>
	/// Tested on the token after an identifier in primaryId to accept a plain name.
	/// </summary>
	static long[] mk_tokenSet_2_()
	{
		long[] data = { -578189734338248510L, 125533470L, 0L, 0L};
		return data;
	}
	public static readonly BitSet tokenSet_2_ = new BitSet(mk_tokenSet_2_());
	/// <summary>
	/// Has three words, so it covers types 0 to 191. compExpr tests LA(1) against it to decide
	/// whether another comparison follows.
	/// </summary>
	static long[] mk_tokenSet_3_()
	{
		long[] data = { 18173919232L, 0L, 0L};
		return data;
	}
	public static readonly BitSet tokenSet_3_ = new BitSet(mk_tokenSet_3_());
	/// <summary>
	/// Tested on the token after ZZ_KwdNext_ZZ in nextClause when no identifier follows it.
	/// </summary>
	static long[] mk_tokenSet_4_()
	{
		long[] data = { -578190205710745598L, 125520158L, 0L, 0L};
		return data;
	}
	public static readonly BitSet tokenSet_4_ = new BitSet(mk_tokenSet_4_());
	/// <summary>
	/// Tested on the token after an identifier in primary to route it to primaryId.
	/// </summary>
	static long[] mk_tokenSet_5_()
	{
		long[] data = { -578189734338770750L, 125533470L, 0L, 0L};
		return data;
	}
	public static readonly BitSet tokenSet_5_ = new BitSet(mk_tokenSet_5_());
	/// <summary>
	/// Tested on LA(2) in simpleStatement, together with tokenSet_1_ on LA(1), before a bare
	/// relEqvExpr is parsed as a statement.
	/// </summary>
	static long[] mk_tokenSet_6_()
	{
		long[] data = { 4504149382416448L, 58212364L, 0L, 0L};
		return data;
	}
	public static readonly BitSet tokenSet_6_ = new BitSet(mk_tokenSet_6_());
	
}
}
