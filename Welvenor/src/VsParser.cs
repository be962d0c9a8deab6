/*
 * Turns a token stream into an ANTLR 2 abstract syntax tree for a small language with packages,
 * includes, classes, functions, statements and expressions, reading at most two tokens ahead. Each
 * rule method clears returnAST, takes a pooled ASTPair as its working tree, matches tokens,
 * attaches whatever the sub-rules leave in returnAST, and hands its own tree back through
 * returnAST before returning the pair to the pool. Callers must read returnAST right after each
 * sub-rule call, because the next call overwrites it. Syntactic predicates raise
 * inputState.guessing, and every guarded tree action is skipped while it is above zero. start is
 * the entry point, and expressions descend through one method per precedence level.
 */
namespace Welvenor {
/// <summary>
/// The lookahead buffer behind LA and LT, inputState, astFactory and returnAST all come from
/// antlr.LLkParser. This class adds one public method per grammar rule plus the token tables.
/// Because returnAST and inputState are instance fields that every rule reads and writes, calls on
/// one instance must not overlap.
/// </summary>
public class VsParser : antlr.LLkParser {
	/// <summary>
	/// Token type codes shared by the token stream and the tree nodes. Each value is also an index
	/// into tokenNames_ and a bit position in the token-set bitmaps. Values from ARRAY_CONST (112)
	/// on are mostly node types given through setType or create, but PACKAGE is also matched as an
	/// input token. Renumbering any constant means changing tokenNames_, the bitmaps and
	/// setMaxNodeType together.
	/// </summary>
	public const int EOF = 1;
	public const int NULL_TREE_LOOKAHEAD = 3;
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
	public const int WS = 101;
	public const int SL_COMMENT = 102;
	public const int ML_COMMENT = 103;
	public const int CHR_LIT = 104;
	public const int STR_LIT = 105;
	public const int IDENT = 106;
	public const int NUM_INT = 107;
	public const int ESC = 108;
	public const int EXPONENT = 109;
	public const int FLOAT_SUFFIX = 110;
	public const int HEX_DIGIT = 111;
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
	
	/// <summary>
	/// Every constructor runs this. tokenNames lets error messages print names such as "while" or
	/// SEMI instead of bare numbers. initializeFactory makes sure astFactory exists before any rule
	/// creates a node, since every rule calls astFactory directly.
	/// </summary>
	protected void initialize()
	{
		tokenNames = tokenNames_;
		initializeFactory();
	}
	
	/// <summary>
	/// k is the lookahead depth behind LA and LT. The rules read at most LA(2), and the public
	/// constructors fix k at 2 to match.
	/// </summary>
	protected VsParser(antlr.TokenBuffer tokenBuf, int k) : base(tokenBuf,k)
	{
		initialize();
	}
	
	/// <summary>
	/// Takes an existing token buffer and uses the two-token lookahead that the rule methods are
	/// written for.
	/// </summary>
	public VsParser(antlr.TokenBuffer tokenBuf) : this(tokenBuf,2)
	{
	}
	
	protected VsParser(antlr.TokenStream lexer, int k) : base(lexer,k)
	{
		initialize();
	}
	
	/// <summary>
	/// Takes a token stream, typically a lexer, and wraps it with lookahead depth 2.
	/// </summary>
	public VsParser(antlr.TokenStream lexer) : this(lexer,2)
	{
	}
	
	/// <summary>
	/// Shares input state with another parser so both read the same token buffer; lookahead is
	/// again 2.
	/// </summary>
	public VsParser(antlr.ParserSharedInputState state) : base(state,2)
	{
		initialize();
	}
	
	/// <summary>
	/// Entry rule for a whole source. It accepts an optional package line first, then include
	/// lines, then any mix of statements and class definitions, then end of input. The result in
	/// returnAST is a flat chain of top-level siblings, for example PACKAGE_DEF, INCLUDE,
	/// LOADER_STAT, CLASS_DEF, and it is null for an input that is only EOF. Only packageDefinition
	/// and includeDefinition recover from their own errors; every other RecognitionException
	/// propagates out of start to the caller.
	/// </summary>
	public  void start() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		// The ASTPair comes from a shared pool and goes back through PutInstance at the end of the
		// rule. An exception skips that line and leaves the pair out of the pool.
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST start_AST = null;
		
		// The first switch only checks that the first token can begin a source. EOF is listed so
		// that an empty input is accepted, and PACKAGE alone selects the branch that parses a
		// package line first.
		switch ( LA(1) )
		{
		case EOF:
		case BREAK:
		case CLASS:
		case CONTINUE:
		case DO:
		case FALSE:
		case FOR:
		case FUNCTION:
		case IF:
		case INCLUDE:
		case NEW:
		case NIL:
		case NULL:
		case NUM_DOUBLE:
		case RETURN:
		case STATIC:
		case SUPER:
		case SWITCH:
		case THIS:
		case TRUE:
		case TRY:
		case UNDEFINED:
		case VAR:
		case WHILE:
		case SHARP:
		case LPAREN:
		case LBRACK:
		case LNOT:
		case BNOT:
		case PLUS:
		case INC:
		case MINUS:
		case DEC:
		case SEMI:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case NUM_INT:
		{
			{ // ( ... )*
			for (;;)
			{
				// Includes are collected only here, ahead of the first statement or class. The
				// later loop has no INCLUDE case, so an include placed after any statement leaves
				// INCLUDE unconsumed, and match(EOF) then throws.
				if ((LA(1) == INCLUDE))
				{
					includeDefinition();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					break;
				}
				
			}
			}    // ( ... )*
			break;
		}
		// A package line, when present, must be the very first item. Include lines may follow it,
		// but a second package line reaches match(EOF) and fails.
		case PACKAGE:
		{
			packageDefinition();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			{ // ( ... )*
			for (;;)
			{
				if ((LA(1) == INCLUDE))
				{
					includeDefinition();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					break;
				}
				
			}
			}    // ( ... )*
			break;
		}
		default:
		{
			// Any other first token, for example ELSE or RCURLY, throws before anything is
			// consumed.
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		{ // ( ... )*
		// Each pass parses one top-level item. Statement-starting tokens wrap the statement in
		// LOADER_STAT, and CLASS starts a class definition. Any other token ends the loop, so
		// match(EOF) can report whatever is left.
		for (;;)
		{
			switch ( LA(1) )
			{
			case BREAK:
			case CONTINUE:
			case DO:
			case FALSE:
			case FOR:
			case FUNCTION:
			case IF:
			case NEW:
			case NIL:
			case NULL:
			case NUM_DOUBLE:
			case RETURN:
			case STATIC:
			case SUPER:
			case SWITCH:
			case THIS:
			case TRUE:
			case TRY:
			case UNDEFINED:
			case VAR:
			case WHILE:
			case SHARP:
			case LPAREN:
			case LBRACK:
			case LNOT:
			case BNOT:
			case PLUS:
			case INC:
			case MINUS:
			case DEC:
			case SEMI:
			case CHR_LIT:
			case STR_LIT:
			case IDENT:
			case NUM_INT:
			{
				loaderStatement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				continue;
			}
			case CLASS:
			{
				classDefinition();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				continue;
			}
			default:
			{
				break;
			}
			}
			break;
		}
		}    // ( ... )*
		// Requiring EOF turns trailing tokens into an error instead of letting them be silently
		// ignored.
		match(EOF);
		// start never makes a root. currentAST.root is therefore the first top-level node, and the
		// others hang off it as next siblings.
		start_AST = (antlr.collections.AST)currentAST.root;
		returnAST = start_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "package" name SEMI into PACKAGE_DEF, whose single child is the DOT tree from
	/// identifier, for example PACKAGE_DEF(DOT(a, b)). The SEMI is dropped. Unlike most rules, this
	/// one catches and reports its own syntax errors.
	/// </summary>
	public  void packageDefinition() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST packageDefinition_AST = null;
		antlr.IToken  p = null;
		antlr.collections.AST p_AST = null;
		
		try {      // for error handling
			p = LT(1);
			p_AST = (antlr.collections.AST)astFactory.create(p);
			// The PACKAGE token node becomes the root before the token is matched. It is then
			// retyped, so the node keeps the token's text but reports PACKAGE_DEF.
			astFactory.makeASTRoot(currentAST, p_AST);
			match(PACKAGE);
			if (0 == inputState.guessing)
			{
				p_AST.setType(PACKAGE_DEF);
			}
			identifier();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			match(SEMI);
			packageDefinition_AST = (antlr.collections.AST)currentAST.root;
		}
		catch (antlr.RecognitionException ex) {
			// Outside a predicate the error is reported, and recover skips input up to a token in
			// tokenSet_0_, letting start carry on with the next item. Inside a predicate it is
			// rethrown, so the guess fails instead of being repaired.
			if (0 == inputState.guessing)
			{
				reportError(ex);
				recover(ex,tokenSet_0_);
			}
			else
			{
				throw ex;
			}
		}
		// If the error struck before the tree was finished, packageDefinition_AST is still null
		// and returnAST is null.
		returnAST = packageDefinition_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "include" STR_LIT SEMI and rebuilds it as a fresh INCLUDE node whose only child is
	/// the string literal. The keyword's own node and the SEMI are dropped. For example, "include"
	/// "util" SEMI becomes INCLUDE("util"). Errors are handled like those in packageDefinition,
	/// with the same recovery set.
	/// </summary>
	public  void includeDefinition() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST includeDefinition_AST = null;
		antlr.IToken  inc = null;
		antlr.collections.AST inc_AST = null;
		antlr.IToken  file = null;
		antlr.collections.AST file_AST = null;
		
		try {      // for error handling
			inc = LT(1);
			inc_AST = (antlr.collections.AST)astFactory.create(inc);
			astFactory.makeASTRoot(currentAST, inc_AST);
			match(INCLUDE);
			if (0 == inputState.guessing)
			{
				inc_AST.setType(INCLUDE);
			}
			// The file name must be a string literal. An identifier or any other token here raises
			// the error that the catch below reports.
			file = LT(1);
			file_AST = (antlr.collections.AST)astFactory.create(file);
			astFactory.addASTChild(currentAST, file_AST);
			match(STR_LIT);
			match(SEMI);
			if (0 == inputState.guessing)
			{
				includeDefinition_AST = (antlr.collections.AST)currentAST.root;
				// make hangs file_AST under a newly created INCLUDE node, which replaces the
				// working root that still held the keyword node.
				includeDefinition_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(INCLUDE,"INCLUDE")).add(file_AST));
				currentAST.root = includeDefinition_AST;
				// Pointing child at the first child and advancing to the end keeps the ASTPair
				// rule that child is the last node under root. Any later addASTChild on this pair
				// relies on that.
				if (((null != includeDefinition_AST) && (null != includeDefinition_AST.getFirstChild())))
					currentAST.child = includeDefinition_AST.getFirstChild();
				else
					currentAST.child = includeDefinition_AST;
				currentAST.advanceChildToEnd();
			}
			includeDefinition_AST = (antlr.collections.AST)currentAST.root;
		}
		catch (antlr.RecognitionException ex) {
			if (0 == inputState.guessing)
			{
				reportError(ex);
				recover(ex,tokenSet_0_);
			}
			else
			{
				throw ex;
			}
		}
		returnAST = includeDefinition_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "class" name, an optional "extends" part, an optional "maps" part and a body into
	/// CLASS_DEF(name, EXTENDS_CLAUSE?, MAPS_CLAUSE?, CLASS_BLOCK). The CLASS keyword node is
	/// created but never attached. A missing clause leaves null in returnAST, and make skips null
	/// entries, so CLASS_DEF has two to four children. Consumers must tell the clauses apart by
	/// node type, not by position. Errors propagate to start.
	/// </summary>
	public  void classDefinition() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST classDefinition_AST = null;
		antlr.collections.AST e_AST = null;
		antlr.collections.AST m_AST = null;
		antlr.collections.AST b_AST = null;
		antlr.collections.AST tmp1_AST = null;
		tmp1_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(CLASS);
		antlr.collections.AST tmp2_AST = null;
		tmp2_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(IDENT);
		// Each sub-rule result is copied out of returnAST straight away, because the next sub-rule
		// call resets returnAST to null before it does anything else.
		extendsClause();
		if (0 == inputState.guessing)
		{
			e_AST = (antlr.collections.AST)returnAST;
		}
		mapsClause();
		if (0 == inputState.guessing)
		{
			m_AST = (antlr.collections.AST)returnAST;
		}
		classBlock();
		if (0 == inputState.guessing)
		{
			b_AST = (antlr.collections.AST)returnAST;
		}
		if (0 == inputState.guessing)
		{
			classDefinition_AST = (antlr.collections.AST)currentAST.root;
			// Example: "class" A "extends" B LCURLY RCURLY yields CLASS_DEF(A, EXTENDS_CLAUSE(B),
			// CLASS_BLOCK).
			classDefinition_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(5)).add(astFactory.create(CLASS_DEF,"CLASS_DEF")).add(tmp2_AST).add(e_AST).add(m_AST).add(b_AST));
			currentAST.root = classDefinition_AST;
			if (((null != classDefinition_AST) && (null != classDefinition_AST.getFirstChild())))
				currentAST.child = classDefinition_AST.getFirstChild();
			else
				currentAST.child = classDefinition_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = classDefinition_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps one top-level statement in LOADER_STAT. For a "var" declaration, returnAST holds a
	/// chain of VARIABLE_DEF siblings, and make keeps the whole chain, so "var" a COMMA b SEMI
	/// becomes LOADER_STAT(VARIABLE_DEF, VARIABLE_DEF).
	/// </summary>
	public  void loaderStatement() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST loaderStatement_AST = null;
		antlr.collections.AST s_AST = null;
		
		statement();
		if (0 == inputState.guessing)
		{
			s_AST = (antlr.collections.AST)returnAST;
		}
		if (0 == inputState.guessing)
		{
			loaderStatement_AST = (antlr.collections.AST)currentAST.root;
			// make walks the next-sibling links of each child it adds, which is why a multi-node
			// statement result ends up entirely under LOADER_STAT.
			loaderStatement_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(LOADER_STAT,"LOADER_STAT")).add(s_AST));
			currentAST.root = loaderStatement_AST;
			if (((null != loaderStatement_AST) && (null != loaderStatement_AST.getFirstChild())))
				currentAST.child = loaderStatement_AST.getFirstChild();
			else
				currentAST.child = loaderStatement_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = loaderStatement_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative PLUS and MINUS trees over multiplicativeExpr operands. makeASTRoot
	/// turns each operator into a new root whose first child is the tree built so far. So a MINUS b
	/// PLUS c becomes PLUS(MINUS(a, b), c). Also, 1 PLUS 2 STAR 3 becomes PLUS(1, STAR(2, 3)),
	/// because the operands come from the tighter rule.
	/// </summary>
	public  void additiveExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST additiveExpr_AST = null;
		
		multiplicativeExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			// The loop runs only while the next token is PLUS or MINUS. Any other token ends this
			// precedence level and leaves the token for the rules above.
			if ((LA(1) == PLUS || LA(1) == MINUS))
			{
				{
					switch ( LA(1) )
					{
					case PLUS:
					{
						antlr.collections.AST tmp3_AST = null;
						tmp3_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp3_AST);
						match(PLUS);
						break;
					}
					case MINUS:
					{
						antlr.collections.AST tmp4_AST = null;
						tmp4_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp4_AST);
						match(MINUS);
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				multiplicativeExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		additiveExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = additiveExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Uses the same scheme for STAR, DIV and MOD over unaryExpr, so these bind tighter than PLUS
	/// and MINUS. For example, a DIV b MOD c becomes MOD(DIV(a, b), c).
	/// </summary>
	public  void multiplicativeExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST multiplicativeExpr_AST = null;
		
		unaryExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			// The loop continues while LA(1) is in tokenSet_1_, and the switch inside then picks
			// the operator node. A set member other than STAR, DIV or MOD would reach the default
			// and throw NoViableAltException.
			if ((tokenSet_1_.member(LA(1))))
			{
				{
					switch ( LA(1) )
					{
					case STAR:
					{
						antlr.collections.AST tmp5_AST = null;
						tmp5_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp5_AST);
						match(STAR);
						break;
					}
					case DIV:
					{
						antlr.collections.AST tmp6_AST = null;
						tmp6_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp6_AST);
						match(DIV);
						break;
					}
					case MOD:
					{
						antlr.collections.AST tmp7_AST = null;
						tmp7_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp7_AST);
						match(MOD);
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				unaryExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		multiplicativeExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = multiplicativeExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative BAND chains over equalityExpr, so a BAND b BAND c gives BAND(BAND(a,
	/// b), c). This level sits between BXOR and EQUAL in precedence.
	/// </summary>
	public  void andExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST andExpr_AST = null;
		
		equalityExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == BAND))
			{
				antlr.collections.AST tmp8_AST = null;
				tmp8_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp8_AST);
				match(BAND);
				equalityExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		andExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = andExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative EQUAL and NOT_EQUAL chains over relationalExpr, so a EQUAL b
	/// NOT_EQUAL c becomes NOT_EQUAL(EQUAL(a, b), c).
	/// </summary>
	public  void equalityExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST equalityExpr_AST = null;
		
		relationalExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == EQUAL || LA(1) == NOT_EQUAL))
			{
				{
					switch ( LA(1) )
					{
					case EQUAL:
					{
						antlr.collections.AST tmp9_AST = null;
						tmp9_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp9_AST);
						match(EQUAL);
						break;
					}
					case NOT_EQUAL:
					{
						antlr.collections.AST tmp10_AST = null;
						tmp10_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp10_AST);
						match(NOT_EQUAL);
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				relationalExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		equalityExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = equalityExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the arguments between the parentheses of a call; the caller matches both parentheses.
	/// A non-empty list comes from expressionList as ELIST(EXPR, ...). An empty list, seen as
	/// RPAREN, still yields a bare ELIST node outside predicates. Call, constructor-call and "new"
	/// trees therefore always carry an argument-list child.
	/// </summary>
	public  void argList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST argList_AST = null;
		
		// These case labels are the tokens that can start an expression. The same list guards
		// initializer, forCond, forInit, forIter, returnStmt and newArrayDeclarator, and unaryExpr
		// splits it. A new expression-starting token has to be added to each of them.
		switch ( LA(1) )
		{
		case NIL:
		case TRUE:
		case FALSE:
		case INC:
		case DEC:
		case BNOT:
		case FUNCTION:
		case SHARP:
		case NEW:
		case MINUS:
		case PLUS:
		case LNOT:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case LPAREN:
		case NUM_INT:
		case LBRACK:
		{
			expressionList();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case RPAREN:
		{
			if (0 == inputState.guessing)
			{
				argList_AST = (antlr.collections.AST)currentAST.root;
				argList_AST = (antlr.collections.AST)astFactory.create(ELIST,"ELIST");
				currentAST.root = argList_AST;
				if (((null != argList_AST) && (null != argList_AST.getFirstChild())))
					currentAST.child = argList_AST.getFirstChild();
				else
					currentAST.child = argList_AST;
				currentAST.advanceChildToEnd();
			}
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		argList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = argList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses comma-separated expressions, each already wrapped in EXPR by expression, and gathers
	/// them under one ELIST; the commas are matched and dropped. For example, a COMMA b PLUS 1
	/// becomes ELIST(EXPR(a), EXPR(PLUS(b, 1))).
	/// </summary>
	public  void expressionList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST expressionList_AST = null;
		
		expression();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == COMMA))
			{
				match(COMMA);
				expression();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		if (0 == inputState.guessing)
		{
			expressionList_AST = (antlr.collections.AST)currentAST.root;
			// Before this rewrite the expressions sit as a sibling chain headed by
			// currentAST.root. make keeps the siblings that follow that head, so all of them
			// become children of ELIST.
			expressionList_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(ELIST,"ELIST")).add(expressionList_AST));
			currentAST.root = expressionList_AST;
			if (((null != expressionList_AST) && (null != expressionList_AST.getFirstChild())))
				currentAST.child = expressionList_AST.getFirstChild();
			else
				currentAST.child = expressionList_AST;
			currentAST.advanceChildToEnd();
		}
		expressionList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = expressionList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a bracketed literal array into ARRAY_CONST(ARRAY_LIST(...)), dropping the brackets.
	/// Elements are not comma-separated: arrayList stops at a COMMA, and match(RBRACK) then throws.
	/// </summary>
	public  void arrayConst() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST arrayConst_AST = null;
		antlr.collections.AST l_AST = null;
		
		match(LBRACK);
		arrayList();
		if (0 == inputState.guessing)
		{
			l_AST = (antlr.collections.AST)returnAST;
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RBRACK);
		if (0 == inputState.guessing)
		{
			arrayConst_AST = (antlr.collections.AST)currentAST.root;
			// l_AST was also attached to the working tree, but this rewrite replaces that tree
			// with a new ARRAY_CONST root holding the list.
			arrayConst_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(ARRAY_CONST,"ARRAY_CONST")).add(l_AST));
			currentAST.root = arrayConst_AST;
			if (((null != arrayConst_AST) && (null != arrayConst_AST.getFirstChild())))
				currentAST.child = arrayConst_AST.getFirstChild();
			else
				currentAST.child = arrayConst_AST;
			currentAST.advanceChildToEnd();
		}
		arrayConst_AST = (antlr.collections.AST)currentAST.root;
		returnAST = arrayConst_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses zero or more elements, up to the first token that cannot start one. Literals and
	/// nested bracket arrays come through constant, a bare identifier becomes SYMBOL_CONST, and a
	/// parenthesised run becomes a nested ARRAY_CONST. The closing RBRACK or RPAREN is left for the
	/// caller. An empty list still yields an ARRAY_LIST node with no children.
	/// </summary>
	public  void arrayList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST arrayList_AST = null;
		
		{ // ( ... )*
		for (;;)
		{
			// Each case ends in continue, so the loop keeps taking elements. Only the default case
			// breaks out of the switch and then, through the break after it, out of the loop.
			switch ( LA(1) )
			{
			case NIL:
			case TRUE:
			case FALSE:
			case NULL:
			case NUM_DOUBLE:
			case UNDEFINED:
			case SHARP:
			case CHR_LIT:
			case STR_LIT:
			case NUM_INT:
			case LBRACK:
			{
				constant();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				continue;
			}
			case IDENT:
			{
				arrayInnerSymbol();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				continue;
			}
			case LPAREN:
			{
				arrayInnerList();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				continue;
			}
			default:
			{
				break;
			}
			}
			break;
		}
		}    // ( ... )*
		// Example: 1 foo LPAREN 2 3 RPAREN becomes ARRAY_LIST(1, SYMBOL_CONST(foo),
		// ARRAY_CONST(ARRAY_LIST(2, 3))).
		if (0 == inputState.guessing)
		{
			arrayList_AST = (antlr.collections.AST)currentAST.root;
			arrayList_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(ARRAY_LIST,"ARRAY_LIST")).add(arrayList_AST));
			currentAST.root = arrayList_AST;
			if (((null != arrayList_AST) && (null != arrayList_AST.getFirstChild())))
				currentAST.child = arrayList_AST.getFirstChild();
			else
				currentAST.child = arrayList_AST;
			currentAST.advanceChildToEnd();
		}
		arrayList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = arrayList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Inside an array constant a bare identifier is read as a symbol, giving SYMBOL_CONST(name).
	/// This is the same shape that symbolConst builds for SHARP name in ordinary expressions.
	/// </summary>
	public  void arrayInnerSymbol() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST arrayInnerSymbol_AST = null;
		antlr.IToken  symbolid = null;
		antlr.collections.AST symbolid_AST = null;
		
		symbolid = LT(1);
		symbolid_AST = (antlr.collections.AST)astFactory.create(symbolid);
		astFactory.addASTChild(currentAST, symbolid_AST);
		match(IDENT);
		if (0 == inputState.guessing)
		{
			arrayInnerSymbol_AST = (antlr.collections.AST)currentAST.root;
			arrayInnerSymbol_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(SYMBOL_CONST,"SYMBOL_CONST")).add(symbolid_AST));
			currentAST.root = arrayInnerSymbol_AST;
			if (((null != arrayInnerSymbol_AST) && (null != arrayInnerSymbol_AST.getFirstChild())))
				currentAST.child = arrayInnerSymbol_AST.getFirstChild();
			else
				currentAST.child = arrayInnerSymbol_AST;
			currentAST.advanceChildToEnd();
		}
		arrayInnerSymbol_AST = (antlr.collections.AST)currentAST.root;
		returnAST = arrayInnerSymbol_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a parenthesised run of elements inside an array constant. It builds exactly the
	/// ARRAY_CONST(ARRAY_LIST(...)) shape of a bracketed array, so both spellings of a nested list
	/// produce the same tree.
	/// </summary>
	public  void arrayInnerList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST arrayInnerList_AST = null;
		antlr.collections.AST l_AST = null;
		
		match(LPAREN);
		arrayList();
		if (0 == inputState.guessing)
		{
			l_AST = (antlr.collections.AST)returnAST;
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		if (0 == inputState.guessing)
		{
			arrayInnerList_AST = (antlr.collections.AST)currentAST.root;
			arrayInnerList_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(ARRAY_CONST,"ARRAY_CONST")).add(l_AST));
			currentAST.root = arrayInnerList_AST;
			if (((null != arrayInnerList_AST) && (null != arrayInnerList_AST.getFirstChild())))
				currentAST.child = arrayInnerList_AST.getFirstChild();
			else
				currentAST.child = arrayInnerList_AST;
			currentAST.advanceChildToEnd();
		}
		arrayInnerList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = arrayInnerList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a literal value. Number, character and string literals, "true", "false", "nil",
	/// "null" and "undefined" become leaf nodes that keep their own token type. SHARP starts a
	/// symbol constant and LBRACK starts a literal array.
	/// </summary>
	public  void constant() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST constant_AST = null;
		
		switch ( LA(1) )
		{
		case NUM_INT:
		{
			antlr.collections.AST tmp15_AST = null;
			tmp15_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp15_AST);
			match(NUM_INT);
			// Each branch reads constant_AST from currentAST.root straight away, so the single
			// leaf or subtree is what the rule returns.
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NUM_DOUBLE:
		{
			antlr.collections.AST tmp16_AST = null;
			tmp16_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp16_AST);
			match(NUM_DOUBLE);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case CHR_LIT:
		{
			antlr.collections.AST tmp17_AST = null;
			tmp17_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp17_AST);
			match(CHR_LIT);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case STR_LIT:
		{
			antlr.collections.AST tmp18_AST = null;
			tmp18_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp18_AST);
			match(STR_LIT);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case TRUE:
		{
			antlr.collections.AST tmp19_AST = null;
			tmp19_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp19_AST);
			match(TRUE);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case FALSE:
		{
			antlr.collections.AST tmp20_AST = null;
			tmp20_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp20_AST);
			match(FALSE);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NIL:
		{
			antlr.collections.AST tmp21_AST = null;
			tmp21_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp21_AST);
			match(NIL);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NULL:
		{
			antlr.collections.AST tmp22_AST = null;
			tmp22_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp22_AST);
			match(NULL);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case UNDEFINED:
		{
			antlr.collections.AST tmp23_AST = null;
			tmp23_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp23_AST);
			match(UNDEFINED);
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case SHARP:
		{
			symbolConst();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case LBRACK:
		{
			arrayConst();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			constant_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = constant_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a brace initializer. The LCURLY token becomes the root, retyped ARRAY_INIT, and each
	/// element is an initializer child; the commas and RCURLY are dropped. Empty braces give an
	/// ARRAY_INIT with no children, and one trailing COMMA before RCURLY is accepted. Nested braces
	/// give nested ARRAY_INIT nodes.
	/// </summary>
	public  void arrayInitializer() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST arrayInitializer_AST = null;
		antlr.IToken  lc = null;
		antlr.collections.AST lc_AST = null;
		
		lc = LT(1);
		lc_AST = (antlr.collections.AST)astFactory.create(lc);
		astFactory.makeASTRoot(currentAST, lc_AST);
		match(LCURLY);
		if (0 == inputState.guessing)
		{
			lc_AST.setType(ARRAY_INIT);
		}
		{
			switch ( LA(1) )
			{
			case NIL:
			case TRUE:
			case FALSE:
			case INC:
			case DEC:
			case BNOT:
			case FUNCTION:
			case SHARP:
			case NEW:
			case MINUS:
			case PLUS:
			case LNOT:
			case THIS:
			case SUPER:
			case NUM_DOUBLE:
			case NULL:
			case UNDEFINED:
			case CHR_LIT:
			case STR_LIT:
			case IDENT:
			case LPAREN:
			case NUM_INT:
			case LCURLY:
			case LBRACK:
			{
				initializer();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				{ // ( ... )*
				for (;;)
				{
					// A COMMA counts as a separator only when the token after it is in
					// tokenSet_2_. Otherwise the loop stops, and the switch below takes the COMMA
					// as the optional trailing one before RCURLY.
					if ((LA(1) == COMMA) && (tokenSet_2_.member(LA(2))))
					{
						match(COMMA);
						initializer();
						if (0 == inputState.guessing)
						{
							astFactory.addASTChild(currentAST, returnAST);
						}
					}
					else
					{
						break;
					}
					
				}
				}    // ( ... )*
				{
					switch ( LA(1) )
					{
					case COMMA:
					{
						match(COMMA);
						break;
					}
					case RCURLY:
					{
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				break;
			}
			case RCURLY:
			{
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		match(RCURLY);
		arrayInitializer_AST = (antlr.collections.AST)currentAST.root;
		returnAST = arrayInitializer_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses an element or a variable's initial value. It is either a full expression wrapped in
	/// EXPR or, when the next token is LCURLY, a nested brace initializer. Only this rule and
	/// arrayInitializer accept LCURLY here, so brace lists appear only after ASSIGN in a
	/// declaration or nested inside another brace list.
	/// </summary>
	public  void initializer() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST initializer_AST = null;
		
		switch ( LA(1) )
		{
		case NIL:
		case TRUE:
		case FALSE:
		case INC:
		case DEC:
		case BNOT:
		case FUNCTION:
		case SHARP:
		case NEW:
		case MINUS:
		case PLUS:
		case LNOT:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case LPAREN:
		case NUM_INT:
		case LBRACK:
		{
			expression();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			initializer_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case LCURLY:
		{
			arrayInitializer();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			initializer_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = initializer_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a conditionalExpr and, if an assignment operator follows, makes that operator the
	/// root over it and recurses for the right side. Assignment is therefore right-associative: a
	/// ASSIGN b PLUS_ASSIGN c becomes ASSIGN(a, PLUS_ASSIGN(b, c)). The left side can be any
	/// conditionalExpr; nothing here checks that it can be assigned to.
	/// </summary>
	public  void assignmentExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST assignmentExpr_AST = null;
		
		conditionalExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{
			switch ( LA(1) )
			{
			case ASSIGN:
			case PLUS_ASSIGN:
			case MINUS_ASSIGN:
			case STAR_ASSIGN:
			case DIV_ASSIGN:
			case MOD_ASSIGN:
			case SR_ASSIGN:
			case BSR_ASSIGN:
			case SL_ASSIGN:
			case BXOR_ASSIGN:
			case BOR_ASSIGN:
			case BAND_ASSIGN:
			{
				{
					switch ( LA(1) )
					{
					case ASSIGN:
					{
						antlr.collections.AST tmp26_AST = null;
						tmp26_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp26_AST);
						match(ASSIGN);
						break;
					}
					case PLUS_ASSIGN:
					{
						antlr.collections.AST tmp27_AST = null;
						tmp27_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp27_AST);
						match(PLUS_ASSIGN);
						break;
					}
					case MINUS_ASSIGN:
					{
						antlr.collections.AST tmp28_AST = null;
						tmp28_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp28_AST);
						match(MINUS_ASSIGN);
						break;
					}
					case STAR_ASSIGN:
					{
						antlr.collections.AST tmp29_AST = null;
						tmp29_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp29_AST);
						match(STAR_ASSIGN);
						break;
					}
					case DIV_ASSIGN:
					{
						antlr.collections.AST tmp30_AST = null;
						tmp30_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp30_AST);
						match(DIV_ASSIGN);
						break;
					}
					case MOD_ASSIGN:
					{
						antlr.collections.AST tmp31_AST = null;
						tmp31_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp31_AST);
						match(MOD_ASSIGN);
						break;
					}
					case SR_ASSIGN:
					{
						antlr.collections.AST tmp32_AST = null;
						tmp32_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp32_AST);
						match(SR_ASSIGN);
						break;
					}
					case BSR_ASSIGN:
					{
						antlr.collections.AST tmp33_AST = null;
						tmp33_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp33_AST);
						match(BSR_ASSIGN);
						break;
					}
					case SL_ASSIGN:
					{
						antlr.collections.AST tmp34_AST = null;
						tmp34_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp34_AST);
						match(SL_ASSIGN);
						break;
					}
					case BXOR_ASSIGN:
					{
						antlr.collections.AST tmp35_AST = null;
						tmp35_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp35_AST);
						match(BXOR_ASSIGN);
						break;
					}
					case BOR_ASSIGN:
					{
						antlr.collections.AST tmp36_AST = null;
						tmp36_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp36_AST);
						match(BOR_ASSIGN);
						break;
					}
					case BAND_ASSIGN:
					{
						antlr.collections.AST tmp37_AST = null;
						tmp37_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp37_AST);
						match(BAND_ASSIGN);
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				assignmentExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			// Without an operator, the next token must be one that can close or separate an
			// expression. Anything else throws at once instead of returning.
			case RPAREN:
			case RBRACK:
			case RCURLY:
			case COLON:
			case COMMA:
			case SEMI:
			{
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		assignmentExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = assignmentExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the QUESTION ... COLON form. QUESTION becomes the root with the condition, the
	/// then-value and the else-value as its three children, and the COLON is dropped. The middle
	/// part is an assignmentExpr and the last part recurses into conditionalExpr, so a QUESTION b
	/// COLON c QUESTION d COLON e nests to the right as QUESTION(a, b, QUESTION(c, d, e)).
	/// </summary>
	public  void conditionalExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST conditionalExpr_AST = null;
		
		logicalOrExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{
			switch ( LA(1) )
			{
			case QUESTION:
			{
				antlr.collections.AST tmp38_AST = null;
				tmp38_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp38_AST);
				match(QUESTION);
				assignmentExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				match(COLON);
				conditionalExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			// The assignment operators are listed among the allowed followers because a
			// conditionalExpr is the left side that assignmentExpr builds on.
			case RPAREN:
			case RBRACK:
			case RCURLY:
			case COLON:
			case COMMA:
			case ASSIGN:
			case DIV_ASSIGN:
			case PLUS_ASSIGN:
			case MINUS_ASSIGN:
			case STAR_ASSIGN:
			case MOD_ASSIGN:
			case SR_ASSIGN:
			case BSR_ASSIGN:
			case SL_ASSIGN:
			case BXOR_ASSIGN:
			case BOR_ASSIGN:
			case BAND_ASSIGN:
			case SEMI:
			{
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		conditionalExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = conditionalExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "break" with an optional label. BREAK is the root, and the label identifier, when
	/// present, is its only child. The SEMI is required and dropped.
	/// </summary>
	public  void breakStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST breakStmt_AST = null;
		antlr.collections.AST tmp39_AST = null;
		tmp39_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp39_AST);
		match(BREAK);
		{
			switch ( LA(1) )
			{
			case SEMI:
			{
				break;
			}
			case IDENT:
			{
				antlr.collections.AST tmp40_AST = null;
				tmp40_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp40_AST);
				match(IDENT);
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		match(SEMI);
		breakStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = breakStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses one label of a switch. "case" expression COLON gives CASE(EXPR) with CASE as root.
	/// "default" COLON adds DEFAULT as a plain leaf with no children. The COLON is required in both
	/// forms and dropped.
	/// </summary>
	public  void caseExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST caseExpr_AST = null;
		
		switch ( LA(1) )
		{
		case CASE:
		{
			antlr.collections.AST tmp41_AST = null;
			tmp41_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp41_AST);
			match(CASE);
			expression();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case DEFAULT:
		{
			antlr.collections.AST tmp42_AST = null;
			tmp42_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp42_AST);
			match(DEFAULT);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		match(COLON);
		caseExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = caseExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps a full assignment expression in an EXPR node, so every complete expression —
	/// statement, condition, argument, index or initializer value — has one EXPR root. parenExpr
	/// and the middle of conditionalExpr call assignmentExpr directly, so those subexpressions have
	/// no EXPR node of their own.
	/// </summary>
	public  void expression() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST expression_AST = null;
		
		assignmentExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if (0 == inputState.guessing)
		{
			expression_AST = (antlr.collections.AST)currentAST.root;
			expression_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(EXPR,"EXPR")).add(((antlr.collections.AST) expression_AST)));
			currentAST.root = expression_AST;
			if (((null != expression_AST) && (null != expression_AST.getFirstChild())))
				currentAST.child = expression_AST.getFirstChild();
			else
				currentAST.child = expression_AST;
			currentAST.advanceChildToEnd();
		}
		expression_AST = (antlr.collections.AST)currentAST.root;
		returnAST = expression_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses one or more consecutive labels followed by the statements they share, as
	/// CASE_GROUP(label, ..., SLIST). For example, "case" 1 COLON "case" 2 COLON x ASSIGN 1 SEMI
	/// gives CASE_GROUP(CASE(EXPR), CASE(EXPR), SLIST(EXPR)). switchStmt calls this rule only when
	/// LA(1) is CASE or DEFAULT.
	/// </summary>
	public  void caseGroup() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST caseGroup_AST = null;
		
		{ // ( ... )+
		int _cnt472 = 0;
		for (;;)
		{
			// _cnt472 counts the labels taken. With none, the else branch throws, which makes at
			// least one label mandatory. A label is accepted only if the token after CASE or
			// DEFAULT is in tokenSet_3_.
			if ((LA(1) == CASE || LA(1) == DEFAULT) && (tokenSet_3_.member(LA(2))))
			{
				caseExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				if (_cnt472 >= 1) { break; } else { throw new antlr.NoViableAltException(LT(1), getFilename()); }
			}
			
			_cnt472++;
		}
		}    // ( ... )+
		caseStmtList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		if (0 == inputState.guessing)
		{
			caseGroup_AST = (antlr.collections.AST)currentAST.root;
			caseGroup_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(CASE_GROUP,"CASE_GROUP")).add(caseGroup_AST));
			currentAST.root = caseGroup_AST;
			if (((null != caseGroup_AST) && (null != caseGroup_AST.getFirstChild())))
				currentAST.child = caseGroup_AST.getFirstChild();
			else
				currentAST.child = caseGroup_AST;
			currentAST.advanceChildToEnd();
		}
		caseGroup_AST = (antlr.collections.AST)currentAST.root;
		returnAST = caseGroup_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Gathers the statements of one case group under an SLIST, even when there are none. A label
	/// that falls through to the next one still gets an empty SLIST child. The rule stops at the
	/// first token outside tokenSet_4_ and leaves it for switchStmt.
	/// </summary>
	public  void caseStmtList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST caseStmtList_AST = null;
		
		{ // ( ... )*
		for (;;)
		{
			if ((tokenSet_4_.member(LA(1))))
			{
				statement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		if (0 == inputState.guessing)
		{
			caseStmtList_AST = (antlr.collections.AST)currentAST.root;
			caseStmtList_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(SLIST,"SLIST")).add(caseStmtList_AST));
			currentAST.root = caseStmtList_AST;
			if (((null != caseStmtList_AST) && (null != caseStmtList_AST.getFirstChild())))
				currentAST.child = caseStmtList_AST.getFirstChild();
			else
				currentAST.child = caseStmtList_AST;
			currentAST.advanceChildToEnd();
		}
		caseStmtList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = caseStmtList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Dispatches on the first token to the statement rules; keyword-led statements are chosen by
	/// LA(1) alone. Expression statements and labelled statements can both start with an
	/// identifier, so the default branch also reads LA(2) and tests the expression form before the
	/// label form.
	/// </summary>
	public  void statement() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST statement_AST = null;
		
		switch ( LA(1) )
		{
		case BREAK:
		{
			breakStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case CONTINUE:
		{
			continueStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case DO:
		{
			doStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case FOR:
		{
			forStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case IF:
		{
			ifStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case RETURN:
		{
			returnStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case SWITCH:
		{
			switchStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case TRY:
		{
			tryBlock();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case STATIC:
		case VAR:
		{
			varStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			// varStmt does not consume the SEMI itself, because forInit reuses it where the for
			// header supplies its own. Here the SEMI is matched and dropped, and the statement's
			// tree is the chain of VARIABLE_DEF nodes.
			match(SEMI);
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case SEMI:
		{
			emptyStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case WHILE:
		{
			whileStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			statement_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			// An expression statement is chosen when LA(1) is in tokenSet_5_ and LA(2) in
			// tokenSet_6_. Only if that fails is IDENT followed by COLON taken as a label.
			if ((tokenSet_5_.member(LA(1))) && (tokenSet_6_.member(LA(2))))
			{
				expressionStmt();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				statement_AST = (antlr.collections.AST)currentAST.root;
			}
			else if ((LA(1) == IDENT) && (LA(2) == COLON)) {
				labeledStmt();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				statement_AST = (antlr.collections.AST)currentAST.root;
			}
			else
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			
			break;
		}
		 }
		returnAST = statement_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "catch" LPAREN name RPAREN block. CATCH is the root, with PARAMETER_DEF(name) and the
	/// block's SLIST as children. The parameter is a bare identifier with no type, and the
	/// parentheses are dropped.
	/// </summary>
	public  void catchClause() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST catchClause_AST = null;
		antlr.collections.AST tmp46_AST = null;
		tmp46_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp46_AST);
		match(CATCH);
		match(LPAREN);
		parmDef();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		stmtList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		catchClause_AST = (antlr.collections.AST)currentAST.root;
		returnAST = catchClause_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps one parameter name as PARAMETER_DEF(IDENT). During a predicate no tree is built, and
	/// returnAST stays null.
	/// </summary>
	public  void parmDef() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST parmDef_AST = null;
		antlr.IToken  id = null;
		antlr.collections.AST id_AST = null;
		
		id = LT(1);
		id_AST = (antlr.collections.AST)astFactory.create(id);
		match(IDENT);
		if (0 == inputState.guessing)
		{
			parmDef_AST = (antlr.collections.AST)currentAST.root;
			parmDef_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(PARAMETER_DEF,"PARAMETER_DEF")).add(id_AST));
			currentAST.root = parmDef_AST;
			if (((null != parmDef_AST) && (null != parmDef_AST.getFirstChild())))
				currentAST.child = parmDef_AST.getFirstChild();
			else
				currentAST.child = parmDef_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = parmDef_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a braced block. The LCURLY token becomes the root, retyped SLIST, and each statement
	/// becomes a child. The RCURLY token node is also kept as the last child, so code walking SLIST
	/// children meets an RCURLY node after the final statement. constructorBody and
	/// functionExprStmts build SLISTs without it.
	/// </summary>
	public  void stmtList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST stmtList_AST = null;
		antlr.IToken  s = null;
		antlr.collections.AST s_AST = null;
		
		s = LT(1);
		s_AST = (antlr.collections.AST)astFactory.create(s);
		astFactory.makeASTRoot(currentAST, s_AST);
		match(LCURLY);
		if (0 == inputState.guessing)
		{
			s_AST.setType(SLIST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((tokenSet_4_.member(LA(1))))
			{
				statement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		antlr.collections.AST tmp50_AST = null;
		tmp50_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp50_AST);
		match(RCURLY);
		stmtList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = stmtList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a class body between braces. Stray SEMI tokens are skipped, each member comes from
	/// classField, and all members are gathered under CLASS_BLOCK while the braces are dropped. The
	/// loop stops at any token that cannot start a member, so match(RCURLY) reports unexpected
	/// content. An empty body gives CLASS_BLOCK with no children.
	/// </summary>
	public  void classBlock() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST classBlock_AST = null;
		
		match(LCURLY);
		{ // ( ... )*
		for (;;)
		{
			switch ( LA(1) )
			{
			case SEMI:
			{
				// A SEMI between members is consumed and discarded, so empty members leave no
				// trace in the tree.
				match(SEMI);
				continue;
			}
			case FUNCTION:
			case STATIC:
			case PRIMITIVE:
			case IDENT:
			case VAR:
			{
				classField();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				continue;
			}
			default:
			{
				break;
			}
			}
			break;
		}
		}    // ( ... )*
		match(RCURLY);
		if (0 == inputState.guessing)
		{
			classBlock_AST = (antlr.collections.AST)currentAST.root;
			classBlock_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(CLASS_BLOCK,"CLASS_BLOCK")).add(classBlock_AST));
			currentAST.root = classBlock_AST;
			if (((null != classBlock_AST) && (null != classBlock_AST.getFirstChild())))
				currentAST.child = classBlock_AST.getFirstChild();
			else
				currentAST.child = classBlock_AST;
			currentAST.advanceChildToEnd();
		}
		classBlock_AST = (antlr.collections.AST)currentAST.root;
		returnAST = classBlock_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses one class member. The first branch reads an optional "static" into MODIFIERS and then
	/// picks the member by the token now in front. An identifier starts a constructor, "function" a
	/// method, "primitive" a primitive definition, and "var" a variable list. The modifier tree is
	/// passed into the sub-rule and ends up inside the member's own tree, and the member's result
	/// replaces the working tree.
	/// </summary>
	public  void classField() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST classField_AST = null;
		antlr.collections.AST mod_AST = null;
		antlr.collections.AST c_AST = null;
		antlr.collections.AST e_AST = null;
		antlr.collections.AST f_AST = null;
		antlr.collections.AST i_AST = null;
		antlr.collections.AST si_AST = null;
		
		// The order of tests matters: "static" followed by LCURLY must fail this LA(1)/LA(2) test,
		// so that the else-if can treat it as a static initializer block.
		if ((tokenSet_7_.member(LA(1))) && (tokenSet_8_.member(LA(2))))
		{
			staticmod();
			if (0 == inputState.guessing)
			{
				mod_AST = (antlr.collections.AST)returnAST;
			}
			{
				// LA(1) is read after staticmod has run, so a "static" keyword, when present, has
				// already been consumed.
				switch ( LA(1) )
				{
				case IDENT:
				{
					// Any member that begins with an identifier is taken as a constructor. Nothing
					// here compares the name with the class name.
					ctorDef(mod_AST);
					if (0 == inputState.guessing)
					{
						c_AST = (antlr.collections.AST)returnAST;
					}
					if (0 == inputState.guessing)
					{
						classField_AST = (antlr.collections.AST)currentAST.root;
						classField_AST = c_AST;
						currentAST.root = classField_AST;
						if (((null != classField_AST) && (null != classField_AST.getFirstChild())))
							currentAST.child = classField_AST.getFirstChild();
						else
							currentAST.child = classField_AST;
						currentAST.advanceChildToEnd();
					}
					break;
				}
				case FUNCTION:
				{
					functionDef(mod_AST);
					if (0 == inputState.guessing)
					{
						e_AST = (antlr.collections.AST)returnAST;
					}
					if (0 == inputState.guessing)
					{
						classField_AST = (antlr.collections.AST)currentAST.root;
						classField_AST = e_AST;
						currentAST.root = classField_AST;
						if (((null != classField_AST) && (null != classField_AST.getFirstChild())))
							currentAST.child = classField_AST.getFirstChild();
						else
							currentAST.child = classField_AST;
						currentAST.advanceChildToEnd();
					}
					break;
				}
				case PRIMITIVE:
				{
					primitiveDef(mod_AST);
					if (0 == inputState.guessing)
					{
						f_AST = (antlr.collections.AST)returnAST;
					}
					if (0 == inputState.guessing)
					{
						classField_AST = (antlr.collections.AST)currentAST.root;
						classField_AST = f_AST;
						currentAST.root = classField_AST;
						if (((null != classField_AST) && (null != classField_AST.getFirstChild())))
							currentAST.child = classField_AST.getFirstChild();
						else
							currentAST.child = classField_AST;
						currentAST.advanceChildToEnd();
					}
					break;
				}
				case VAR:
				{
					// variableDef returns one VARIABLE_DEF per declarator as a sibling chain, so
					// "var" a COMMA b SEMI contributes two members to CLASS_BLOCK.
					variableDef(mod_AST);
					if (0 == inputState.guessing)
					{
						i_AST = (antlr.collections.AST)returnAST;
					}
					if (0 == inputState.guessing)
					{
						classField_AST = (antlr.collections.AST)currentAST.root;
						classField_AST = i_AST;
						currentAST.root = classField_AST;
						if (((null != classField_AST) && (null != classField_AST.getFirstChild())))
							currentAST.child = classField_AST.getFirstChild();
						else
							currentAST.child = classField_AST;
						currentAST.advanceChildToEnd();
					}
					break;
				}
				default:
				{
					throw new antlr.NoViableAltException(LT(1), getFilename());
				}
				 }
			}
		}
		else if ((LA(1) == STATIC) && (LA(2) == LCURLY)) {
			// The static initializer's STATIC_INIT tree becomes the member directly; no MODIFIERS
			// node is built for it.
			staticInit();
			if (0 == inputState.guessing)
			{
				si_AST = (antlr.collections.AST)returnAST;
			}
			if (0 == inputState.guessing)
			{
				classField_AST = (antlr.collections.AST)currentAST.root;
				classField_AST = si_AST;
				currentAST.root = classField_AST;
				if (((null != classField_AST) && (null != classField_AST.getFirstChild())))
					currentAST.child = classField_AST.getFirstChild();
				else
					currentAST.child = classField_AST;
				currentAST.advanceChildToEnd();
			}
		}
		else
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		
		returnAST = classField_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the optional "extends" part. With it, EXTENDS_CLAUSE holds the base name, "nil", or
	/// nothing when "maps" or LCURLY follows directly. Without it, returnAST stays null and
	/// classDefinition omits the clause. The EXTENDS keyword node is created but dropped.
	/// </summary>
	public  void extendsClause() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST extendsClause_AST = null;
		antlr.collections.AST r_AST = null;
		
		switch ( LA(1) )
		{
		case EXTENDS:
		{
			antlr.collections.AST tmp52_AST = null;
			tmp52_AST = (antlr.collections.AST)astFactory.create(LT(1));
			match(EXTENDS);
			identifierOrNil();
			if (0 == inputState.guessing)
			{
				r_AST = (antlr.collections.AST)returnAST;
			}
			if (0 == inputState.guessing)
			{
				extendsClause_AST = (antlr.collections.AST)currentAST.root;
				extendsClause_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(EXTENDS_CLAUSE,"EXTENDS_CLAUSE")).add(r_AST));
				currentAST.root = extendsClause_AST;
				if (((null != extendsClause_AST) && (null != extendsClause_AST.getFirstChild())))
					currentAST.child = extendsClause_AST.getFirstChild();
				else
					currentAST.child = extendsClause_AST;
				currentAST.advanceChildToEnd();
			}
			break;
		}
		case MAPS:
		case LCURLY:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = extendsClause_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the optional "maps" part, giving MAPS_CLAUSE whose children are the flat chain from
	/// typeName. For example, "maps" A DOT B yields MAPS_CLAUSE(A, DOT, B). When "maps" is absent,
	/// the only token accepted next is LCURLY.
	/// </summary>
	public  void mapsClause() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST mapsClause_AST = null;
		antlr.collections.AST r_AST = null;
		
		switch ( LA(1) )
		{
		case MAPS:
		{
			antlr.collections.AST tmp53_AST = null;
			tmp53_AST = (antlr.collections.AST)astFactory.create(LT(1));
			match(MAPS);
			typeName();
			if (0 == inputState.guessing)
			{
				r_AST = (antlr.collections.AST)returnAST;
			}
			if (0 == inputState.guessing)
			{
				mapsClause_AST = (antlr.collections.AST)currentAST.root;
				mapsClause_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(MAPS_CLAUSE,"MAPS_CLAUSE")).add(r_AST));
				currentAST.root = mapsClause_AST;
				if (((null != mapsClause_AST) && (null != mapsClause_AST.getFirstChild())))
					currentAST.child = mapsClause_AST.getFirstChild();
				else
					currentAST.child = mapsClause_AST;
				currentAST.advanceChildToEnd();
			}
			break;
		}
		case LCURLY:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = mapsClause_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses receiver DOT "class" as CLASS_EXPR(receiver), dropping the DOT and CLASS tokens.
	/// primaryExpr reaches this rule only through a syntactic predicate that tries it first.
	/// </summary>
	public  void classExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST classExpr_AST = null;
		antlr.collections.AST r_AST = null;
		
		receiver();
		if (0 == inputState.guessing)
		{
			r_AST = (antlr.collections.AST)returnAST;
		}
		antlr.collections.AST tmp54_AST = null;
		tmp54_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(DOT);
		antlr.collections.AST tmp55_AST = null;
		tmp55_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(CLASS);
		if (0 == inputState.guessing)
		{
			classExpr_AST = (antlr.collections.AST)currentAST.root;
			classExpr_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(CLASS_EXPR,"CLASS_EXPR")).add(r_AST));
			currentAST.root = classExpr_AST;
			if (((null != classExpr_AST) && (null != classExpr_AST.getFirstChild())))
				currentAST.child = classExpr_AST.getFirstChild();
			else
				currentAST.child = classExpr_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = classExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the object in a call or class expression. "super", "this" or a single identifier
	/// becomes a leaf, and a parenthesised expression becomes PAREN_EXPR. Dotted paths are not
	/// receivers, so for a DOT b DOT c LPAREN the call guess fails at the second DOT.
	/// </summary>
	public  void receiver() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST receiver_AST = null;
		
		switch ( LA(1) )
		{
		case SUPER:
		{
			antlr.collections.AST tmp56_AST = null;
			tmp56_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp56_AST);
			match(SUPER);
			receiver_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case THIS:
		{
			antlr.collections.AST tmp57_AST = null;
			tmp57_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp57_AST);
			match(THIS);
			receiver_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case IDENT:
		{
			antlr.collections.AST tmp58_AST = null;
			tmp58_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp58_AST);
			match(IDENT);
			receiver_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case LPAREN:
		{
			parenExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			receiver_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = receiver_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative LOR chains over logicalAndExpr. This is the loosest binary operator,
	/// sitting just below QUESTION in precedence.
	/// </summary>
	public  void logicalOrExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST logicalOrExpr_AST = null;
		
		logicalAndExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == LOR))
			{
				antlr.collections.AST tmp59_AST = null;
				tmp59_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp59_AST);
				match(LOR);
				logicalAndExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		logicalOrExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = logicalOrExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses SHARP followed by an identifier. The SHARP node is briefly added and then discarded
	/// by the rewrite, leaving SYMBOL_CONST(name).
	/// </summary>
	public  void symbolConst() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST symbolConst_AST = null;
		antlr.IToken  symbolid = null;
		antlr.collections.AST symbolid_AST = null;
		antlr.collections.AST tmp60_AST = null;
		tmp60_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp60_AST);
		match(SHARP);
		symbolid = LT(1);
		symbolid_AST = (antlr.collections.AST)astFactory.create(symbolid);
		astFactory.addASTChild(currentAST, symbolid_AST);
		match(IDENT);
		if (0 == inputState.guessing)
		{
			symbolConst_AST = (antlr.collections.AST)currentAST.root;
			symbolConst_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(SYMBOL_CONST,"SYMBOL_CONST")).add(symbolid_AST));
			currentAST.root = symbolConst_AST;
			if (((null != symbolConst_AST) && (null != symbolConst_AST.getFirstChild())))
				currentAST.child = symbolConst_AST.getFirstChild();
			else
				currentAST.child = symbolConst_AST;
			currentAST.advanceChildToEnd();
		}
		symbolConst_AST = (antlr.collections.AST)currentAST.root;
		returnAST = symbolConst_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a constructor block. LCURLY is retyped SLIST and made the root, an optional "this" or
	/// "super" call may come first, and statements follow. RCURLY is matched but not kept as a
	/// child. The explicit call is recognised only as the very first item, by SUPER or THIS with
	/// LPAREN right after.
	/// </summary>
	public  void constructorBody() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST constructorBody_AST = null;
		antlr.IToken  lc = null;
		antlr.collections.AST lc_AST = null;
		
		lc = LT(1);
		lc_AST = (antlr.collections.AST)astFactory.create(lc);
		astFactory.makeASTRoot(currentAST, lc_AST);
		match(LCURLY);
		if (0 == inputState.guessing)
		{
			lc_AST.setType(SLIST);
		}
		{
			// Without the call, LA(1) and LA(2) must lie in tokenSet_9_ and tokenSet_10_, or the
			// rule throws here. The empty else-if body means nothing is parsed on that path.
			if (((LA(1) == SUPER) || (LA(1) == THIS)) && (LA(2) == LPAREN))
			{
				explicitConstructorInvocation();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else if ((tokenSet_9_.member(LA(1))) && (tokenSet_10_.member(LA(2)))) {
			}
			else
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			
		}
		{ // ( ... )*
		for (;;)
		{
			if ((tokenSet_4_.member(LA(1))))
			{
				statement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		match(RCURLY);
		constructorBody_AST = (antlr.collections.AST)currentAST.root;
		returnAST = constructorBody_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "this" or "super" with an argument list and a SEMI. The keyword is dropped, and the
	/// LPAREN token becomes the root, retyped CTOR_CALL or SUPER_CTOR_CALL, with the ELIST as its
	/// child. For example, "super" LPAREN x RPAREN SEMI gives SUPER_CTOR_CALL(ELIST(EXPR(x))). The
	/// SEMI is required.
	/// </summary>
	public  void explicitConstructorInvocation() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST explicitConstructorInvocation_AST = null;
		antlr.IToken  lp1 = null;
		antlr.collections.AST lp1_AST = null;
		antlr.IToken  lp2 = null;
		antlr.collections.AST lp2_AST = null;
		
		switch ( LA(1) )
		{
		case THIS:
		{
			match(THIS);
			lp1 = LT(1);
			lp1_AST = (antlr.collections.AST)astFactory.create(lp1);
			astFactory.makeASTRoot(currentAST, lp1_AST);
			match(LPAREN);
			argList();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			match(RPAREN);
			match(SEMI);
			if (0 == inputState.guessing)
			{
				lp1_AST.setType(CTOR_CALL);
			}
			explicitConstructorInvocation_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case SUPER:
		{
			match(SUPER);
			lp2 = LT(1);
			lp2_AST = (antlr.collections.AST)astFactory.create(lp2);
			astFactory.makeASTRoot(currentAST, lp2_AST);
			match(LPAREN);
			argList();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			match(RPAREN);
			match(SEMI);
			if (0 == inputState.guessing)
			{
				lp2_AST.setType(SUPER_CTOR_CALL);
			}
			explicitConstructorInvocation_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = explicitConstructorInvocation_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Uses the same layout as breakStmt: a CONTINUE root, an optional label child, and a required
	/// SEMI that is dropped.
	/// </summary>
	public  void continueStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST continueStmt_AST = null;
		antlr.collections.AST tmp66_AST = null;
		tmp66_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp66_AST);
		match(CONTINUE);
		{
			switch ( LA(1) )
			{
			case SEMI:
			{
				break;
			}
			case IDENT:
			{
				antlr.collections.AST tmp67_AST = null;
				tmp67_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp67_AST);
				match(IDENT);
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		match(SEMI);
		continueStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = continueStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the name and parameter list of a constructor and returns them as two siblings, IDENT
	/// then PARAMETERS, with no root. ctorDef's make keeps both because it follows sibling links.
	/// </summary>
	public  void ctorHead() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST ctorHead_AST = null;
		
		antlr.collections.AST tmp69_AST = null;
		tmp69_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp69_AST);
		match(IDENT);
		match(LPAREN);
		parmList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		ctorHead_AST = (antlr.collections.AST)currentAST.root;
		returnAST = ctorHead_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses comma-separated parameter names under PARAMETERS. An empty list, seen as RPAREN,
	/// still gives an empty PARAMETERS node outside predicates. The closing RPAREN is left for the
	/// caller.
	/// </summary>
	public  void parmList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST parmList_AST = null;
		
		switch ( LA(1) )
		{
		case RPAREN:
		{
			break;
		}
		case IDENT:
		{
			parmDef();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			{ // ( ... )*
			for (;;)
			{
				if ((LA(1) == COMMA))
				{
					match(COMMA);
					parmDef();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
				}
				else
				{
					break;
				}
				
			}
			}    // ( ... )*
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		if (0 == inputState.guessing)
		{
			parmList_AST = (antlr.collections.AST)currentAST.root;
			parmList_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(PARAMETERS,"PARAMETERS")).add(parmList_AST));
			currentAST.root = parmList_AST;
			if (((null != parmList_AST) && (null != parmList_AST.getFirstChild())))
				currentAST.child = parmList_AST.getFirstChild();
			else
				currentAST.child = parmList_AST;
			currentAST.advanceChildToEnd();
		}
		parmList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = parmList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses zero or more LBRACK RBRACK pairs. Each LBRACK becomes ARRAY_DECLARATOR over what came
	/// before, so two pairs give ARRAY_DECLARATOR(ARRAY_DECLARATOR). With no pairs, returnAST is
	/// null.
	/// </summary>
	public  void declaratorBrackets() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST declaratorBrackets_AST = null;
		antlr.IToken  lb = null;
		antlr.collections.AST lb_AST = null;
		
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == LBRACK))
			{
				lb = LT(1);
				lb_AST = (antlr.collections.AST)astFactory.create(lb);
				astFactory.makeASTRoot(currentAST, lb_AST);
				match(LBRACK);
				if (0 == inputState.guessing)
				{
					lb_AST.setType(ARRAY_DECLARATOR);
				}
				match(RBRACK);
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		declaratorBrackets_AST = (antlr.collections.AST)currentAST.root;
		returnAST = declaratorBrackets_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "do" body "while" LPAREN condition RPAREN SEMI. DO is the root, with the body first
	/// and the EXPR condition second; the WHILE token, parentheses and SEMI are dropped.
	/// </summary>
	public  void doStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST doStmt_AST = null;
		antlr.collections.AST tmp70_AST = null;
		tmp70_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp70_AST);
		match(DO);
		statement();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(WHILE);
		match(LPAREN);
		expression();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		match(SEMI);
		doStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = doStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// After one shiftExpr, the next token picks the form once. It is either a chain of LTHAN,
	/// GTHAN, LTE and GTE, left-associative with each operator the root over the previous result,
	/// or a single "instanceof" name, giving INSTANCEOF(left, name). Because the choice is made
	/// only once, the two forms cannot be combined in one relational expression. A token in neither
	/// list throws.
	/// </summary>
	public  void relationalExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST relationalExpr_AST = null;
		
		shiftExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{
			switch ( LA(1) )
			{
			case QUESTION:
			case RPAREN:
			case RBRACK:
			case RCURLY:
			case COLON:
			case COMMA:
			case ASSIGN:
			case EQUAL:
			case NOT_EQUAL:
			case DIV_ASSIGN:
			case PLUS_ASSIGN:
			case MINUS_ASSIGN:
			case STAR_ASSIGN:
			case MOD_ASSIGN:
			case SR_ASSIGN:
			case BSR_ASSIGN:
			case GTE:
			case GTHAN:
			case SL_ASSIGN:
			case LTE:
			case LTHAN:
			case BXOR:
			case BXOR_ASSIGN:
			case BOR:
			case BOR_ASSIGN:
			case LOR:
			case BAND:
			case BAND_ASSIGN:
			case LAND:
			case SEMI:
			{
				{ // ( ... )*
				for (;;)
				{
					// tokenSet_11_ decides whether another comparison follows, and the switch
					// inside then builds the operator node.
					if ((tokenSet_11_.member(LA(1))))
					{
						{
							switch ( LA(1) )
							{
							case LTHAN:
							{
								antlr.collections.AST tmp72_AST = null;
								tmp72_AST = (antlr.collections.AST)astFactory.create(LT(1));
								astFactory.makeASTRoot(currentAST, tmp72_AST);
								match(LTHAN);
								break;
							}
							case GTHAN:
							{
								antlr.collections.AST tmp73_AST = null;
								tmp73_AST = (antlr.collections.AST)astFactory.create(LT(1));
								astFactory.makeASTRoot(currentAST, tmp73_AST);
								match(GTHAN);
								break;
							}
							case LTE:
							{
								antlr.collections.AST tmp74_AST = null;
								tmp74_AST = (antlr.collections.AST)astFactory.create(LT(1));
								astFactory.makeASTRoot(currentAST, tmp74_AST);
								match(LTE);
								break;
							}
							case GTE:
							{
								antlr.collections.AST tmp75_AST = null;
								tmp75_AST = (antlr.collections.AST)astFactory.create(LT(1));
								astFactory.makeASTRoot(currentAST, tmp75_AST);
								match(GTE);
								break;
							}
							default:
							{
								throw new antlr.NoViableAltException(LT(1), getFilename());
							}
							 }
						}
						shiftExpr();
						if (0 == inputState.guessing)
						{
							astFactory.addASTChild(currentAST, returnAST);
						}
					}
					else
					{
						break;
					}
					
				}
				}    // ( ... )*
				break;
			}
			// The type after "instanceof" is a single identifier. Dotted names are not accepted
			// here.
			case INSTANCEOF:
			{
				antlr.collections.AST tmp76_AST = null;
				tmp76_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp76_AST);
				match(INSTANCEOF);
				antlr.collections.AST tmp77_AST = null;
				tmp77_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp77_AST);
				match(IDENT);
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		relationalExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = relationalExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative BXOR chains over andExpr, between BOR and BAND in precedence.
	/// </summary>
	public  void exclusiveOrExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST exclusiveOrExpr_AST = null;
		
		andExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == BXOR))
			{
				antlr.collections.AST tmp78_AST = null;
				tmp78_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp78_AST);
				match(BXOR);
				andExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		exclusiveOrExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = exclusiveOrExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses an expression followed by a required SEMI. The tree is the EXPR from expression, and
	/// the SEMI is dropped.
	/// </summary>
	public  void expressionStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST expressionStmt_AST = null;
		
		expression();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(SEMI);
		expressionStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = expressionStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the base name after "extends": an identifier or "nil" as a leaf, or nothing when
	/// "maps" or LCURLY follows. In that last case currentAST.root is still null, and so is
	/// returnAST.
	/// </summary>
	public  void identifierOrNil() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST identifierOrNil_AST = null;
		
		switch ( LA(1) )
		{
		case IDENT:
		{
			antlr.collections.AST tmp80_AST = null;
			tmp80_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp80_AST);
			match(IDENT);
			identifierOrNil_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NIL:
		{
			antlr.collections.AST tmp81_AST = null;
			tmp81_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp81_AST);
			match(NIL);
			identifierOrNil_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case MAPS:
		case LCURLY:
		{
			identifierOrNil_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = identifierOrNil_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Reads an optional "static" keyword. Outside predicates it always yields a MODIFIERS node,
	/// empty when "static" is absent, so member and variable trees keep a modifiers child in a
	/// fixed place. It consumes nothing unless LA(1) is STATIC, and throws for any token that
	/// cannot follow a modifier.
	/// </summary>
	public  void staticmod() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST staticmod_AST = null;
		antlr.IToken  s = null;
		antlr.collections.AST s_AST = null;
		
		switch ( LA(1) )
		{
		case STATIC:
		{
			s = LT(1);
			s_AST = (antlr.collections.AST)astFactory.create(s);
			astFactory.addASTChild(currentAST, s_AST);
			match(STATIC);
			break;
		}
		case FUNCTION:
		case IDENT:
		case PRIMITIVE:
		case VAR:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		if (0 == inputState.guessing)
		{
			staticmod_AST = (antlr.collections.AST)currentAST.root;
			staticmod_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(MODIFIERS,"MODIFIERS")).add(staticmod_AST));
			currentAST.root = staticmod_AST;
			if (((null != staticmod_AST) && (null != staticmod_AST.getFirstChild())))
				currentAST.child = staticmod_AST.getFirstChild();
			else
				currentAST.child = staticmod_AST;
			currentAST.advanceChildToEnd();
		}
		staticmod_AST = (antlr.collections.AST)currentAST.root;
		returnAST = staticmod_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a constructor into CTOR_DEF(MODIFIERS, name, PARAMETERS, SLIST). The mod tree from
	/// classField is attached directly, not copied, so it must not already be part of another tree.
	/// </summary>
	public  void ctorDef(
		antlr.collections.AST mod
	) //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST ctorDef_AST = null;
		antlr.collections.AST h_AST = null;
		antlr.collections.AST c_AST = null;
		
		ctorHead();
		if (0 == inputState.guessing)
		{
			h_AST = (antlr.collections.AST)returnAST;
		}
		constructorBody();
		if (0 == inputState.guessing)
		{
			c_AST = (antlr.collections.AST)returnAST;
		}
		if (0 == inputState.guessing)
		{
			ctorDef_AST = (antlr.collections.AST)currentAST.root;
			ctorDef_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(4)).add(astFactory.create(CTOR_DEF,"CTOR_DEF")).add(mod).add(h_AST).add(c_AST));
			currentAST.root = ctorDef_AST;
			if (((null != ctorDef_AST) && (null != ctorDef_AST.getFirstChild())))
				currentAST.child = ctorDef_AST.getFirstChild();
			else
				currentAST.child = ctorDef_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = ctorDef_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a method into METHOD_DEF(MODIFIERS, FUNCTION, name, PARAMETERS, SLIST). The
	/// "function" keyword node is kept as the second child. The body comes from stmtList and so
	/// ends with its RCURLY node. For example, "static" "function" f LPAREN a RPAREN with the body
	/// "return" a SEMI gives METHOD_DEF(MODIFIERS(STATIC), FUNCTION, f,
	/// PARAMETERS(PARAMETER_DEF(a)), SLIST(RETURN(EXPR(a)), RCURLY)).
	/// </summary>
	public  void functionDef(
		antlr.collections.AST mod
	) //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST functionDef_AST = null;
		antlr.IToken  fn = null;
		antlr.collections.AST fn_AST = null;
		antlr.collections.AST pl_AST = null;
		antlr.collections.AST sl_AST = null;
		
		fn = LT(1);
		fn_AST = (antlr.collections.AST)astFactory.create(fn);
		match(FUNCTION);
		antlr.collections.AST tmp86_AST = null;
		tmp86_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(IDENT);
		match(LPAREN);
		parmList();
		if (0 == inputState.guessing)
		{
			pl_AST = (antlr.collections.AST)returnAST;
		}
		match(RPAREN);
		stmtList();
		if (0 == inputState.guessing)
		{
			sl_AST = (antlr.collections.AST)returnAST;
		}
		if (0 == inputState.guessing)
		{
			functionDef_AST = (antlr.collections.AST)currentAST.root;
			functionDef_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(6)).add(astFactory.create(METHOD_DEF,"METHOD_DEF")).add(mod).add(fn_AST).add(tmp86_AST).add(pl_AST).add(sl_AST));
			currentAST.root = functionDef_AST;
			if (((null != functionDef_AST) && (null != functionDef_AST.getFirstChild())))
				currentAST.child = functionDef_AST.getFirstChild();
			else
				currentAST.child = functionDef_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = functionDef_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "primitive" name LPAREN params RPAREN LCURLY STR_LIT RCURLY; the body must be exactly
	/// one string literal. The tree is PRIMITIVE_DEF(MODIFIERS, PRIMITIVE, name, PARAMETERS,
	/// STR_LIT, RCURLY): the LCURLY is dropped while the RCURLY node is kept last.
	/// </summary>
	public  void primitiveDef(
		antlr.collections.AST mod
	) //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST primitiveDef_AST = null;
		antlr.IToken  fn = null;
		antlr.collections.AST fn_AST = null;
		antlr.collections.AST pl_AST = null;
		antlr.IToken  sl = null;
		antlr.collections.AST sl_AST = null;
		antlr.IToken  el = null;
		antlr.collections.AST el_AST = null;
		
		fn = LT(1);
		fn_AST = (antlr.collections.AST)astFactory.create(fn);
		match(PRIMITIVE);
		antlr.collections.AST tmp88_AST = null;
		tmp88_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(IDENT);
		match(LPAREN);
		parmList();
		if (0 == inputState.guessing)
		{
			pl_AST = (antlr.collections.AST)returnAST;
		}
		match(RPAREN);
		match(LCURLY);
		sl = LT(1);
		sl_AST = (antlr.collections.AST)astFactory.create(sl);
		match(STR_LIT);
		el = LT(1);
		el_AST = (antlr.collections.AST)astFactory.create(el);
		match(RCURLY);
		if (0 == inputState.guessing)
		{
			primitiveDef_AST = (antlr.collections.AST)currentAST.root;
			primitiveDef_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(7)).add(astFactory.create(PRIMITIVE_DEF,"PRIMITIVE_DEF")).add(mod).add(fn_AST).add(tmp88_AST).add(pl_AST).add(sl_AST).add(el_AST));
			currentAST.root = primitiveDef_AST;
			if (((null != primitiveDef_AST) && (null != primitiveDef_AST.getFirstChild())))
				currentAST.child = primitiveDef_AST.getFirstChild();
			else
				currentAST.child = primitiveDef_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = primitiveDef_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a "var" declaration inside a class. The VAR keyword and the required SEMI are
	/// dropped, and the result is the sibling chain of VARIABLE_DEF nodes from variableDefinitions,
	/// one per name.
	/// </summary>
	public  void variableDef(
		antlr.collections.AST mod
	) //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST variableDef_AST = null;
		antlr.collections.AST v_AST = null;
		
		match(VAR);
		variableDefinitions(mod);
		if (0 == inputState.guessing)
		{
			v_AST = (antlr.collections.AST)returnAST;
		}
		antlr.collections.AST tmp95_AST = null;
		tmp95_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(SEMI);
		if (0 == inputState.guessing)
		{
			variableDef_AST = (antlr.collections.AST)currentAST.root;
			variableDef_AST = v_AST;
			currentAST.root = variableDef_AST;
			if (((null != variableDef_AST) && (null != variableDef_AST.getFirstChild())))
				currentAST.child = variableDef_AST.getFirstChild();
			else
				currentAST.child = variableDef_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = variableDef_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "static" followed by a block as STATIC_INIT(SLIST). The STATIC keyword node is
	/// dropped, and the SLIST comes from stmtList, so it keeps its RCURLY child.
	/// </summary>
	public  void staticInit() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST staticInit_AST = null;
		antlr.collections.AST s_AST = null;
		antlr.collections.AST tmp96_AST = null;
		tmp96_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(STATIC);
		stmtList();
		if (0 == inputState.guessing)
		{
			s_AST = (antlr.collections.AST)returnAST;
		}
		if (0 == inputState.guessing)
		{
			staticInit_AST = (antlr.collections.AST)currentAST.root;
			staticInit_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(STATIC_INIT,"STATIC_INIT")).add(s_AST));
			currentAST.root = staticInit_AST;
			if (((null != staticInit_AST) && (null != staticInit_AST.getFirstChild())))
				currentAST.child = staticInit_AST.getFirstChild();
			else
				currentAST.child = staticInit_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = staticInit_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps a lone SEMI as a leaf, retyped EMPTY_STAT, so it still appears among the children of a
	/// statement list.
	/// </summary>
	public  void emptyStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST emptyStmt_AST = null;
		antlr.IToken  s = null;
		antlr.collections.AST s_AST = null;
		
		s = LT(1);
		s_AST = (antlr.collections.AST)astFactory.create(s);
		astFactory.addASTChild(currentAST, s_AST);
		match(SEMI);
		if (0 == inputState.guessing)
		{
			s_AST.setType(EMPTY_STAT);
		}
		emptyStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = emptyStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a "finally" block as FINALLY with the block's SLIST as its only child.
	/// </summary>
	public  void finallyClause() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST finallyClause_AST = null;
		antlr.collections.AST tmp97_AST = null;
		tmp97_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp97_AST);
		match(FINALLY);
		stmtList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		finallyClause_AST = (antlr.collections.AST)currentAST.root;
		returnAST = finallyClause_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the condition part of a for header: FOR_CONDITION with the EXPR child, or with no
	/// child when the part is empty. Outside predicates the node is always present, which keeps the
	/// for node's children in a fixed order.
	/// </summary>
	public  void forCond() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST forCond_AST = null;
		
		switch ( LA(1) )
		{
		case NIL:
		case TRUE:
		case FALSE:
		case INC:
		case DEC:
		case BNOT:
		case FUNCTION:
		case SHARP:
		case NEW:
		case MINUS:
		case PLUS:
		case LNOT:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case LPAREN:
		case NUM_INT:
		case LBRACK:
		{
			expression();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case SEMI:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		if (0 == inputState.guessing)
		{
			forCond_AST = (antlr.collections.AST)currentAST.root;
			forCond_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(FOR_CONDITION,"FOR_CONDITION")).add(forCond_AST));
			currentAST.root = forCond_AST;
			if (((null != forCond_AST) && (null != forCond_AST.getFirstChild())))
				currentAST.child = forCond_AST.getFirstChild();
			else
				currentAST.child = forCond_AST;
			currentAST.advanceChildToEnd();
		}
		forCond_AST = (antlr.collections.AST)currentAST.root;
		returnAST = forCond_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the init part of a for header under FOR_INIT: an expression list (ELIST), a "var"
	/// declaration (a VARIABLE_DEF chain, all kept by make), or nothing. The SEMI after it belongs
	/// to forStmt.
	/// </summary>
	public  void forInit() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST forInit_AST = null;
		
		switch ( LA(1) )
		{
		case NIL:
		case TRUE:
		case FALSE:
		case INC:
		case DEC:
		case BNOT:
		case FUNCTION:
		case SHARP:
		case NEW:
		case MINUS:
		case PLUS:
		case LNOT:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case LPAREN:
		case NUM_INT:
		case LBRACK:
		{
			expressionList();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case STATIC:
		case VAR:
		{
			varStmt();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case SEMI:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		if (0 == inputState.guessing)
		{
			forInit_AST = (antlr.collections.AST)currentAST.root;
			forInit_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(FOR_INIT,"FOR_INIT")).add(forInit_AST));
			currentAST.root = forInit_AST;
			if (((null != forInit_AST) && (null != forInit_AST.getFirstChild())))
				currentAST.child = forInit_AST.getFirstChild();
			else
				currentAST.child = forInit_AST;
			currentAST.advanceChildToEnd();
		}
		forInit_AST = (antlr.collections.AST)currentAST.root;
		returnAST = forInit_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses an optional "static", "var" and the declarators, without the closing SEMI. statement
	/// and forInit share it, and each matches what follows. The VAR keyword node is dropped, and
	/// the modifiers tree is copied into every VARIABLE_DEF.
	/// </summary>
	public  void varStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST varStmt_AST = null;
		antlr.collections.AST s_AST = null;
		antlr.collections.AST v_AST = null;
		
		staticmod();
		if (0 == inputState.guessing)
		{
			s_AST = (antlr.collections.AST)returnAST;
		}
		antlr.collections.AST tmp100_AST = null;
		tmp100_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(VAR);
		variableDefinitions(s_AST);
		if (0 == inputState.guessing)
		{
			v_AST = (antlr.collections.AST)returnAST;
		}
		if (0 == inputState.guessing)
		{
			varStmt_AST = (antlr.collections.AST)currentAST.root;
			varStmt_AST = v_AST;
			currentAST.root = varStmt_AST;
			if (((null != varStmt_AST) && (null != varStmt_AST.getFirstChild())))
				currentAST.child = varStmt_AST.getFirstChild();
			else
				currentAST.child = varStmt_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = varStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the update part of a for header under FOR_ITERATOR: an ELIST, or nothing when RPAREN
	/// follows at once.
	/// </summary>
	public  void forIter() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST forIter_AST = null;
		
		switch ( LA(1) )
		{
		case NIL:
		case TRUE:
		case FALSE:
		case INC:
		case DEC:
		case BNOT:
		case FUNCTION:
		case SHARP:
		case NEW:
		case MINUS:
		case PLUS:
		case LNOT:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case LPAREN:
		case NUM_INT:
		case LBRACK:
		{
			expressionList();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case RPAREN:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		if (0 == inputState.guessing)
		{
			forIter_AST = (antlr.collections.AST)currentAST.root;
			forIter_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(FOR_ITERATOR,"FOR_ITERATOR")).add(forIter_AST));
			currentAST.root = forIter_AST;
			if (((null != forIter_AST) && (null != forIter_AST.getFirstChild())))
				currentAST.child = forIter_AST.getFirstChild();
			else
				currentAST.child = forIter_AST;
			currentAST.advanceChildToEnd();
		}
		forIter_AST = (antlr.collections.AST)currentAST.root;
		returnAST = forIter_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "for" LPAREN init SEMI condition SEMI update RPAREN body. FOR is the root, with
	/// FOR_INIT, FOR_CONDITION, FOR_ITERATOR and the body as children in that order. Each header
	/// part always yields its wrapper node, so consumers can find them by position. For example,
	/// "for" with three empty parts and the body x INC SEMI gives FOR(FOR_INIT, FOR_CONDITION,
	/// FOR_ITERATOR, EXPR(POST_INC(x))).
	/// </summary>
	public  void forStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST forStmt_AST = null;
		antlr.collections.AST init_AST = null;
		antlr.collections.AST cond_AST = null;
		antlr.collections.AST iter_AST = null;
		antlr.collections.AST tmp101_AST = null;
		tmp101_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp101_AST);
		match(FOR);
		match(LPAREN);
		forInit();
		if (0 == inputState.guessing)
		{
			init_AST = (antlr.collections.AST)returnAST;
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(SEMI);
		forCond();
		if (0 == inputState.guessing)
		{
			cond_AST = (antlr.collections.AST)returnAST;
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(SEMI);
		forIter();
		if (0 == inputState.guessing)
		{
			iter_AST = (antlr.collections.AST)returnAST;
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		stmtOrStmtList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		forStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = forStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses receiver DOT name LPAREN args RPAREN as FUNCTION_CALL(receiver, name, ELIST),
	/// dropping the DOT and parentheses. A call always has a receiver: a bare name followed by
	/// LPAREN does not reach this rule.
	/// </summary>
	public  void functionCall() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST functionCall_AST = null;
		antlr.collections.AST r_AST = null;
		antlr.IToken  fn = null;
		antlr.collections.AST fn_AST = null;
		antlr.collections.AST a_AST = null;
		
		receiver();
		if (0 == inputState.guessing)
		{
			r_AST = (antlr.collections.AST)returnAST;
		}
		match(DOT);
		fn = LT(1);
		fn_AST = (antlr.collections.AST)astFactory.create(fn);
		match(IDENT);
		match(LPAREN);
		argList();
		if (0 == inputState.guessing)
		{
			a_AST = (antlr.collections.AST)returnAST;
		}
		match(RPAREN);
		if (0 == inputState.guessing)
		{
			functionCall_AST = (antlr.collections.AST)currentAST.root;
			functionCall_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(4)).add(astFactory.create(FUNCTION_CALL,"FUNCTION_CALL")).add(r_AST).add(fn_AST).add(a_AST));
			currentAST.root = functionCall_AST;
			if (((null != functionCall_AST) && (null != functionCall_AST.getFirstChild())))
				currentAST.child = functionCall_AST.getFirstChild();
			else
				currentAST.child = functionCall_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = functionCall_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses an anonymous function as FUNCTION_EXPR(FUNCTION_ARGS, SLIST). With no parameters,
	/// functionExprArgs returns null, make skips it, and FUNCTION_EXPR has only the SLIST, so
	/// consumers must check the first child's type. Both braces are matched here and neither is
	/// kept.
	/// </summary>
	public  void functionExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST functionExpr_AST = null;
		antlr.IToken  fn = null;
		antlr.collections.AST fn_AST = null;
		antlr.collections.AST a_AST = null;
		antlr.collections.AST sl_AST = null;
		
		fn = LT(1);
		fn_AST = (antlr.collections.AST)astFactory.create(fn);
		match(FUNCTION);
		match(LPAREN);
		functionExprArgs();
		if (0 == inputState.guessing)
		{
			a_AST = (antlr.collections.AST)returnAST;
		}
		match(RPAREN);
		match(LCURLY);
		functionExprStmts();
		if (0 == inputState.guessing)
		{
			sl_AST = (antlr.collections.AST)returnAST;
		}
		match(RCURLY);
		if (0 == inputState.guessing)
		{
			functionExpr_AST = (antlr.collections.AST)currentAST.root;
			functionExpr_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(3)).add(astFactory.create(FUNCTION_EXPR,"FUNCTION_EXPR")).add(a_AST).add(sl_AST));
			currentAST.root = functionExpr_AST;
			if (((null != functionExpr_AST) && (null != functionExpr_AST.getFirstChild())))
				currentAST.child = functionExpr_AST.getFirstChild();
			else
				currentAST.child = functionExpr_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = functionExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the parameter names of an anonymous function under FUNCTION_ARGS. The outer loop
	/// repeats while another identifier follows, so names may be separated by COMMA or simply
	/// placed side by side: a COMMA b c gives FUNCTION_ARGS(a, b, c). With RPAREN next, no node is
	/// built and returnAST is null.
	/// </summary>
	public  void functionExprArgs() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST functionExprArgs_AST = null;
		
		switch ( LA(1) )
		{
		case RPAREN:
		{
			break;
		}
		case IDENT:
		{
			{ // ( ... )+
			int _cnt624 = 0;
			for (;;)
			{
				if ((LA(1) == IDENT))
				{
					antlr.collections.AST tmp104_AST = null;
					tmp104_AST = (antlr.collections.AST)astFactory.create(LT(1));
					astFactory.addASTChild(currentAST, tmp104_AST);
					match(IDENT);
					{ // ( ... )*
					for (;;)
					{
						if ((LA(1) == COMMA))
						{
							match(COMMA);
							antlr.collections.AST tmp105_AST = null;
							tmp105_AST = (antlr.collections.AST)astFactory.create(LT(1));
							astFactory.addASTChild(currentAST, tmp105_AST);
							match(IDENT);
						}
						else
						{
							break;
						}
						
					}
					}    // ( ... )*
				}
				else
				{
					// _cnt624 makes at least one name group mandatory on this branch, although the
					// switch already guarantees the first token is IDENT.
					if (_cnt624 >= 1) { break; } else { throw new antlr.NoViableAltException(LT(1), getFilename()); }
				}
				
				_cnt624++;
			}
			}    // ( ... )+
			if (0 == inputState.guessing)
			{
				functionExprArgs_AST = (antlr.collections.AST)currentAST.root;
				functionExprArgs_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(FUNCTION_ARGS,"FUNCTION_ARGS")).add(functionExprArgs_AST));
				currentAST.root = functionExprArgs_AST;
				if (((null != functionExprArgs_AST) && (null != functionExprArgs_AST.getFirstChild())))
					currentAST.child = functionExprArgs_AST.getFirstChild();
				else
					currentAST.child = functionExprArgs_AST;
				currentAST.advanceChildToEnd();
			}
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		functionExprArgs_AST = (antlr.collections.AST)currentAST.root;
		returnAST = functionExprArgs_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Gathers the statements of an anonymous function body under an SLIST, which is empty if there
	/// are none. Unlike stmtList it has no RCURLY child, because functionExpr matches the braces
	/// itself.
	/// </summary>
	public  void functionExprStmts() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST functionExprStmts_AST = null;
		
		{ // ( ... )*
		for (;;)
		{
			if ((tokenSet_4_.member(LA(1))))
			{
				statement();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		if (0 == inputState.guessing)
		{
			functionExprStmts_AST = (antlr.collections.AST)currentAST.root;
			functionExprStmts_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(SLIST,"SLIST")).add(functionExprStmts_AST));
			currentAST.root = functionExprStmts_AST;
			if (((null != functionExprStmts_AST) && (null != functionExprStmts_AST.getFirstChild())))
				currentAST.child = functionExprStmts_AST.getFirstChild();
			else
				currentAST.child = functionExprStmts_AST;
			currentAST.advanceChildToEnd();
		}
		functionExprStmts_AST = (antlr.collections.AST)currentAST.root;
		returnAST = functionExprStmts_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the dotted name on the package line as left-nested DOT trees: a DOT b DOT c gives
	/// DOT(DOT(a, b), c).
	/// </summary>
	public  void identifier() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST identifier_AST = null;
		
		antlr.collections.AST tmp107_AST = null;
		tmp107_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp107_AST);
		match(IDENT);
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == DOT))
			{
				antlr.collections.AST tmp108_AST = null;
				tmp108_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp108_AST);
				match(DOT);
				antlr.collections.AST tmp109_AST = null;
				tmp109_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp109_AST);
				match(IDENT);
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		identifier_AST = (antlr.collections.AST)currentAST.root;
		returnAST = identifier_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a dotted name that may end in DOT STAR. The LA(2) check lets the loop stop at a DOT
	/// that is followed by STAR, which the switch then takes as DOT(name, STAR). After the name,
	/// only that ending or end of input is accepted; any other token throws.
	/// </summary>
	public  void identifierStar() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST identifierStar_AST = null;
		
		antlr.collections.AST tmp111_AST = null;
		tmp111_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp111_AST);
		match(IDENT);
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == DOT) && (LA(2) == IDENT))
			{
				antlr.collections.AST tmp112_AST = null;
				tmp112_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp112_AST);
				match(DOT);
				antlr.collections.AST tmp113_AST = null;
				tmp113_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp113_AST);
				match(IDENT);
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		{
			switch ( LA(1) )
			{
			case EOF:
			{
				break;
			}
			case DOT:
			{
				antlr.collections.AST tmp114_AST = null;
				tmp114_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp114_AST);
				match(DOT);
				antlr.collections.AST tmp115_AST = null;
				tmp115_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp115_AST);
				match(STAR);
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		identifierStar_AST = (antlr.collections.AST)currentAST.root;
		returnAST = identifierStar_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "if" LPAREN condition RPAREN then-part, with an optional "else" part. IF is the root,
	/// with EXPR, the then-branch and the optional else-branch as children. The ELSE keyword and
	/// parentheses are dropped, so an else branch shows only as a third child.
	/// </summary>
	public  void ifStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST ifStmt_AST = null;
		antlr.collections.AST tmp116_AST = null;
		tmp116_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp116_AST);
		match(IF);
		match(LPAREN);
		expression();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		stmtOrStmtList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{
			// An ELSE is taken as soon as it appears with a token from tokenSet_12_ after it, so
			// in nested ifs it binds to the innermost one. Without ELSE, LA(1) and LA(2) must fit
			// tokenSet_13_ and tokenSet_14_, or the rule throws.
			if ((LA(1) == ELSE) && (tokenSet_12_.member(LA(2))))
			{
				match(ELSE);
				stmtOrStmtList();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else if ((tokenSet_13_.member(LA(1))) && (tokenSet_14_.member(LA(2)))) {
			}
			else
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			
		}
		ifStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = ifStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the body of "if", "for" and "while": either one statement or a braced block from
	/// stmtList, which keeps its RCURLY child. The case list is the statement-start tokens plus
	/// LCURLY.
	/// </summary>
	public  void stmtOrStmtList() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST stmtOrStmtList_AST = null;
		
		switch ( LA(1) )
		{
		case NIL:
		case TRUE:
		case FALSE:
		case INC:
		case DEC:
		case FUNCTION:
		case SHARP:
		case NEW:
		case MINUS:
		case PLUS:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case BNOT:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case NUM_INT:
		case LPAREN:
		case LNOT:
		case BREAK:
		case CONTINUE:
		case DO:
		case FOR:
		case IF:
		case LBRACK:
		case RETURN:
		case SWITCH:
		case TRY:
		case WHILE:
		case STATIC:
		case VAR:
		case IDENT:
		case SEMI:
		{
			statement();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case LCURLY:
		{
			stmtList();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		stmtOrStmtList_AST = (antlr.collections.AST)currentAST.root;
		returnAST = stmtOrStmtList_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative BOR chains over exclusiveOrExpr, below LAND and above BXOR in
	/// precedence.
	/// </summary>
	public  void inclusiveOrExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST inclusiveOrExpr_AST = null;
		
		exclusiveOrExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == BOR))
			{
				antlr.collections.AST tmp117_AST = null;
				tmp117_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp117_AST);
				match(BOR);
				exclusiveOrExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		inclusiveOrExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = inclusiveOrExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a label, a COLON and a statement. The label identifier is added first, and the COLON
	/// then becomes the root, retyped LABELED_STAT, so the tree is LABELED_STAT(label, statement).
	/// </summary>
	public  void labeledStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST labeledStmt_AST = null;
		antlr.IToken  c = null;
		antlr.collections.AST c_AST = null;
		antlr.collections.AST tmp118_AST = null;
		tmp118_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp118_AST);
		match(IDENT);
		c = LT(1);
		c_AST = (antlr.collections.AST)astFactory.create(c);
		astFactory.makeASTRoot(currentAST, c_AST);
		match(COLON);
		if (0 == inputState.guessing)
		{
			c_AST.setType(LABELED_STAT);
		}
		statement();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		labeledStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = labeledStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative LAND chains over inclusiveOrExpr, so a LAND b LAND c gives
	/// LAND(LAND(a, b), c).
	/// </summary>
	public  void logicalAndExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST logicalAndExpr_AST = null;
		
		inclusiveOrExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == LAND))
			{
				antlr.collections.AST tmp119_AST = null;
				tmp119_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp119_AST);
				match(LAND);
				inclusiveOrExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		logicalAndExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = logicalAndExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the type name for "maps": identifiers joined by DOT or PLUS, kept as one flat sibling
	/// chain with the separators included rather than nested. For example, A DOT B PLUS C gives A,
	/// DOT, B, PLUS, C.
	/// </summary>
	public  void typeName() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST typeName_AST = null;
		
		antlr.collections.AST tmp120_AST = null;
		tmp120_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp120_AST);
		match(IDENT);
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == PLUS || LA(1) == DOT))
			{
				{
					switch ( LA(1) )
					{
					case DOT:
					{
						antlr.collections.AST tmp121_AST = null;
						tmp121_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.addASTChild(currentAST, tmp121_AST);
						match(DOT);
						break;
					}
					case PLUS:
					{
						antlr.collections.AST tmp122_AST = null;
						tmp122_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.addASTChild(currentAST, tmp122_AST);
						match(PLUS);
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				antlr.collections.AST tmp123_AST = null;
				tmp123_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp123_AST);
				match(IDENT);
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		typeName_AST = (antlr.collections.AST)currentAST.root;
		returnAST = typeName_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses prefix operators, each as the root over a recursively parsed operand, so several
	/// prefixes nest. INC and DEC keep their own types. MINUS and PLUS are retyped UNARY_MINUS and
	/// UNARY_PLUS so that later stages can tell them from the binary forms. Other
	/// expression-starting tokens go to unaryExprNotPlusMinus.
	/// </summary>
	public  void unaryExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST unaryExpr_AST = null;
		
		switch ( LA(1) )
		{
		case INC:
		{
			antlr.collections.AST tmp124_AST = null;
			tmp124_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp124_AST);
			match(INC);
			unaryExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case DEC:
		{
			antlr.collections.AST tmp125_AST = null;
			tmp125_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp125_AST);
			match(DEC);
			unaryExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case MINUS:
		{
			antlr.collections.AST tmp126_AST = null;
			tmp126_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp126_AST);
			match(MINUS);
			if (0 == inputState.guessing)
			{
				// The retype happens only outside predicates, so a tree built during a guess would
				// still say MINUS. No such tree is kept, because guesses are always rewound.
				tmp126_AST.setType(UNARY_MINUS);
			}
			unaryExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case PLUS:
		{
			antlr.collections.AST tmp127_AST = null;
			tmp127_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp127_AST);
			match(PLUS);
			if (0 == inputState.guessing)
			{
				tmp127_AST.setType(UNARY_PLUS);
			}
			unaryExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NIL:
		case TRUE:
		case FALSE:
		case FUNCTION:
		case SHARP:
		case NEW:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case NUM_INT:
		case LPAREN:
		case LBRACK:
		case LNOT:
		case BNOT:
		{
			unaryExprNotPlusMinus();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = unaryExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses one or more bracket pairs, each with an optional size expression. Each LBRACK becomes
	/// an ARRAY_DECLARATOR root over what came before, so LBRACK 2 RBRACK LBRACK RBRACK gives
	/// ARRAY_DECLARATOR(ARRAY_DECLARATOR(EXPR(2))). At least one pair is required, enforced by
	/// _cnt648.
	/// </summary>
	public  void newArrayDeclarator() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST newArrayDeclarator_AST = null;
		antlr.IToken  lb = null;
		antlr.collections.AST lb_AST = null;
		
		{ // ( ... )+
		int _cnt648 = 0;
		for (;;)
		{
			if ((LA(1) == LBRACK))
			{
				lb = LT(1);
				lb_AST = (antlr.collections.AST)astFactory.create(lb);
				astFactory.makeASTRoot(currentAST, lb_AST);
				match(LBRACK);
				if (0 == inputState.guessing)
				{
					lb_AST.setType(ARRAY_DECLARATOR);
				}
				{
					switch ( LA(1) )
					{
					case NIL:
					case TRUE:
					case FALSE:
					case INC:
					case DEC:
					case BNOT:
					case FUNCTION:
					case SHARP:
					case NEW:
					case MINUS:
					case PLUS:
					case LNOT:
					case THIS:
					case SUPER:
					case NUM_DOUBLE:
					case NULL:
					case UNDEFINED:
					case CHR_LIT:
					case STR_LIT:
					case IDENT:
					case LPAREN:
					case NUM_INT:
					case LBRACK:
					{
						expression();
						if (0 == inputState.guessing)
						{
							astFactory.addASTChild(currentAST, returnAST);
						}
						break;
					}
					case RBRACK:
					{
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				match(RBRACK);
			}
			else
			{
				if (_cnt648 >= 1) { break; } else { throw new antlr.NoViableAltException(LT(1), getFilename()); }
			}
			
			_cnt648++;
		}
		}    // ( ... )+
		newArrayDeclarator_AST = (antlr.collections.AST)currentAST.root;
		returnAST = newArrayDeclarator_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "new" name LPAREN args RPAREN as NEW_EXPR(name, ELIST). The type is a single
	/// identifier, and NEW and the parentheses are dropped.
	/// </summary>
	public  void newExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST newExpr_AST = null;
		antlr.IToken  t = null;
		antlr.collections.AST t_AST = null;
		antlr.collections.AST n_AST = null;
		
		match(NEW);
		t = LT(1);
		t_AST = (antlr.collections.AST)astFactory.create(t);
		match(IDENT);
		match(LPAREN);
		argList();
		if (0 == inputState.guessing)
		{
			n_AST = (antlr.collections.AST)returnAST;
		}
		match(RPAREN);
		if (0 == inputState.guessing)
		{
			newExpr_AST = (antlr.collections.AST)currentAST.root;
			newExpr_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(3)).add(astFactory.create(NEW_EXPR,"NEW_EXPR")).add(t_AST).add(n_AST));
			currentAST.root = newExpr_AST;
			if (((null != newExpr_AST) && (null != newExpr_AST.getFirstChild())))
				currentAST.child = newExpr_AST.getFirstChild();
			else
				currentAST.child = newExpr_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = newExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a parenthesised expression as PAREN_EXPR(inner tree). The inner assignmentExpr is not
	/// wrapped in EXPR, and the PAREN_EXPR node records the grouping that the parentheses gave.
	/// </summary>
	public  void parenExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST parenExpr_AST = null;
		antlr.collections.AST e_AST = null;
		antlr.collections.AST tmp128_AST = null;
		tmp128_AST = (antlr.collections.AST)astFactory.create(LT(1));
		match(LPAREN);
		assignmentExpr();
		if (0 == inputState.guessing)
		{
			e_AST = (antlr.collections.AST)returnAST;
		}
		match(RPAREN);
		if (0 == inputState.guessing)
		{
			parenExpr_AST = (antlr.collections.AST)currentAST.root;
			parenExpr_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(2)).add(astFactory.create(PAREN_EXPR,"PAREN_EXPR")).add(e_AST));
			currentAST.root = parenExpr_AST;
			if (((null != parenExpr_AST) && (null != parenExpr_AST.getFirstChild())))
				currentAST.child = parenExpr_AST.getFirstChild();
			else
				currentAST.child = parenExpr_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = parenExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a primary expression followed by any number of index suffixes, each making INDEX_OP
	/// the root over what came before, and then at most one INC or DEC. For example, a LBRACK 1
	/// RBRACK LBRACK 2 RBRACK INC gives POST_INC(INDEX_OP(INDEX_OP(a, EXPR(1)), EXPR(2))).
	/// </summary>
	public  void postfixExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST postfixExpr_AST = null;
		antlr.IToken  lb = null;
		antlr.collections.AST lb_AST = null;
		antlr.IToken  inc = null;
		antlr.collections.AST inc_AST = null;
		antlr.IToken  dec = null;
		antlr.collections.AST dec_AST = null;
		
		primaryExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == LBRACK))
			{
				lb = LT(1);
				lb_AST = (antlr.collections.AST)astFactory.create(lb);
				astFactory.makeASTRoot(currentAST, lb_AST);
				match(LBRACK);
				if (0 == inputState.guessing)
				{
					lb_AST.setType(INDEX_OP);
				}
				expression();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				match(RBRACK);
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		{
			// INC and DEC here are retyped POST_INC and POST_DEC, keeping them distinct from the
			// prefix forms in unaryExpr. Any token outside this list, after the primary and its
			// indexes, throws here.
			switch ( LA(1) )
			{
			case INC:
			{
				inc = LT(1);
				inc_AST = (antlr.collections.AST)astFactory.create(inc);
				astFactory.makeASTRoot(currentAST, inc_AST);
				match(INC);
				if (0 == inputState.guessing)
				{
					inc_AST.setType(POST_INC);
				}
				break;
			}
			case DEC:
			{
				dec = LT(1);
				dec_AST = (antlr.collections.AST)astFactory.create(dec);
				astFactory.makeASTRoot(currentAST, dec_AST);
				match(DEC);
				if (0 == inputState.guessing)
				{
					dec_AST.setType(POST_DEC);
				}
				break;
			}
			case INSTANCEOF:
			case QUESTION:
			case RPAREN:
			case RBRACK:
			case RCURLY:
			case COLON:
			case COMMA:
			case ASSIGN:
			case EQUAL:
			case NOT_EQUAL:
			case DIV:
			case DIV_ASSIGN:
			case PLUS:
			case PLUS_ASSIGN:
			case MINUS:
			case MINUS_ASSIGN:
			case STAR:
			case STAR_ASSIGN:
			case MOD:
			case MOD_ASSIGN:
			case SR:
			case SR_ASSIGN:
			case BSR:
			case BSR_ASSIGN:
			case GTE:
			case GTHAN:
			case SL:
			case SL_ASSIGN:
			case LTE:
			case LTHAN:
			case BXOR:
			case BXOR_ASSIGN:
			case BOR:
			case BOR_ASSIGN:
			case LOR:
			case BAND:
			case BAND_ASSIGN:
			case LAND:
			case SEMI:
			{
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		postfixExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = postfixExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the atoms of an expression. "function", literal tokens and "new" are picked by LA(1)
	/// alone. Everything else goes through ordered tests: first whether receiver DOT "class"
	/// parses, then whether a parenthesised expression parses, then variableOrFuncall. A successful
	/// guess means the same tokens are parsed twice, once without trees and once for real.
	/// </summary>
	public  void primaryExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST primaryExpr_AST = null;
		
		switch ( LA(1) )
		{
		case FUNCTION:
		{
			functionExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			primaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NIL:
		case TRUE:
		case FALSE:
		case SHARP:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case NUM_INT:
		case LBRACK:
		{
			constant();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			primaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NEW:
		{
			newExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			primaryExpr_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			bool synPredMatched713 = false;
			if (((tokenSet_15_.member(LA(1))) && (tokenSet_16_.member(LA(2)))))
			{
				// mark records the stream position, and guessing++ turns off the guarded tree
				// actions. classExpr is then tried. A RecognitionException only marks the guess as
				// failed, and rewind returns to the mark whatever the outcome, so the guess
				// consumes nothing.
				int _m713 = mark();
				synPredMatched713 = true;
				inputState.guessing++;
				try {
					{
						classExpr();
					}
				}
				catch (antlr.RecognitionException) {
					synPredMatched713 = false;
				}
				rewind(_m713);
				inputState.guessing--;
			}
			if ( synPredMatched713 )
			{
				// The guess succeeded, so classExpr runs again with guessing back at its previous
				// level and now builds its tree.
				classExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				primaryExpr_AST = (antlr.collections.AST)currentAST.root;
			}
			else {
				bool synPredMatched715 = false;
				// The parenthesised form is guessed only when LA(1) is LPAREN and LA(2) can start
				// an expression; the guess then has to reach the closing RPAREN.
				if (((LA(1) == LPAREN) && (tokenSet_5_.member(LA(2)))))
				{
					int _m715 = mark();
					synPredMatched715 = true;
					inputState.guessing++;
					try {
						{
							parenExpr();
						}
					}
					catch (antlr.RecognitionException) {
						synPredMatched715 = false;
					}
					rewind(_m715);
					inputState.guessing--;
				}
				if ( synPredMatched715 )
				{
					parenExpr();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
					primaryExpr_AST = (antlr.collections.AST)currentAST.root;
				}
				else if ((tokenSet_15_.member(LA(1))) && (tokenSet_17_.member(LA(2)))) {
					variableOrFuncall();
					if (0 == inputState.guessing)
					{
						astFactory.addASTChild(currentAST, returnAST);
					}
					primaryExpr_AST = (antlr.collections.AST)currentAST.root;
				}
				else
				{
					throw new antlr.NoViableAltException(LT(1), getFilename());
				}
			}
			break;
		}
		}
		returnAST = primaryExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Decides between a call and a plain name. A guess scans receiver DOT name LPAREN without
	/// building trees, and if it succeeds the tokens are reparsed by functionCall. Otherwise "this"
	/// alone becomes a leaf, or an identifier starts a dotted variable, each only when LA(2) is in
	/// the matching set. "super" not followed by a call fits neither branch and throws.
	/// </summary>
	public  void variableOrFuncall() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST variableOrFuncall_AST = null;
		
		bool synPredMatched629 = false;
		if (((tokenSet_15_.member(LA(1))) && (tokenSet_16_.member(LA(2)))))
		{
			int _m629 = mark();
			synPredMatched629 = true;
			inputState.guessing++;
			try {
				{
					// The guess stops at LPAREN; the arguments are not checked until functionCall
					// parses them for real.
					receiver();
					match(DOT);
					match(IDENT);
					match(LPAREN);
				}
			}
			catch (antlr.RecognitionException) {
				synPredMatched629 = false;
			}
			rewind(_m629);
			inputState.guessing--;
		}
		if ( synPredMatched629 )
		{
			functionCall();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			variableOrFuncall_AST = (antlr.collections.AST)currentAST.root;
		}
		else if ((LA(1) == THIS) && (tokenSet_18_.member(LA(2)))) {
			thisVar();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			variableOrFuncall_AST = (antlr.collections.AST)currentAST.root;
		}
		else if ((LA(1) == IDENT) && (tokenSet_19_.member(LA(2)))) {
			variable();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			variableOrFuncall_AST = (antlr.collections.AST)currentAST.root;
		}
		else
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		
		returnAST = variableOrFuncall_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds left-associative SL, SR and BSR chains over additiveExpr, with tokenSet_20_ deciding
	/// whether another operator follows. This level sits between relational and additive in
	/// precedence.
	/// </summary>
	public  void shiftExpr() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST shiftExpr_AST = null;
		
		additiveExpr();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((tokenSet_20_.member(LA(1))))
			{
				{
					switch ( LA(1) )
					{
					case SL:
					{
						antlr.collections.AST tmp130_AST = null;
						tmp130_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp130_AST);
						match(SL);
						break;
					}
					case SR:
					{
						antlr.collections.AST tmp131_AST = null;
						tmp131_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp131_AST);
						match(SR);
						break;
					}
					case BSR:
					{
						antlr.collections.AST tmp132_AST = null;
						tmp132_AST = (antlr.collections.AST)astFactory.create(LT(1));
						astFactory.makeASTRoot(currentAST, tmp132_AST);
						match(BSR);
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				additiveExpr();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		shiftExpr_AST = (antlr.collections.AST)currentAST.root;
		returnAST = shiftExpr_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "return" with an optional value. RETURN is the root with an optional EXPR child, and
	/// the SEMI is required and dropped, so a bare return gives a RETURN leaf.
	/// </summary>
	public  void returnStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST returnStmt_AST = null;
		antlr.collections.AST tmp133_AST = null;
		tmp133_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp133_AST);
		match(RETURN);
		{
			switch ( LA(1) )
			{
			case NIL:
			case TRUE:
			case FALSE:
			case INC:
			case DEC:
			case BNOT:
			case FUNCTION:
			case SHARP:
			case NEW:
			case MINUS:
			case PLUS:
			case LNOT:
			case THIS:
			case SUPER:
			case NUM_DOUBLE:
			case NULL:
			case UNDEFINED:
			case CHR_LIT:
			case STR_LIT:
			case IDENT:
			case LPAREN:
			case NUM_INT:
			case LBRACK:
			{
				expression();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			case SEMI:
			{
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		match(SEMI);
		returnStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = returnStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "switch". SWITCH is the root, with the EXPR subject followed by one CASE_GROUP per
	/// run of labels. The parentheses and braces are dropped, and a body with no labels gives
	/// SWITCH(EXPR) alone.
	/// </summary>
	public  void switchStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST switchStmt_AST = null;
		antlr.collections.AST tmp134_AST = null;
		tmp134_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp134_AST);
		match(SWITCH);
		match(LPAREN);
		expression();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		match(LCURLY);
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == CASE || LA(1) == DEFAULT))
			{
				caseGroup();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		match(RCURLY);
		switchStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = switchStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "try". TRY is the root, with the block's SLIST, zero or more catch clauses and an
	/// optional finally clause as children in source order. Neither catch nor finally is required.
	/// </summary>
	public  void tryBlock() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST tryBlock_AST = null;
		antlr.collections.AST tmp135_AST = null;
		tmp135_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp135_AST);
		match(TRY);
		stmtList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == CATCH))
			{
				catchClause();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		{
			// Without "finally", the next token must be one listed here as able to follow a try
			// statement; otherwise the rule throws.
			switch ( LA(1) )
			{
			case EOF:
			case BREAK:
			case CASE:
			case CLASS:
			case CONTINUE:
			case DEFAULT:
			case DO:
			case ELSE:
			case FALSE:
			case FOR:
			case FUNCTION:
			case IF:
			case NEW:
			case NIL:
			case NULL:
			case NUM_DOUBLE:
			case RETURN:
			case STATIC:
			case SUPER:
			case SWITCH:
			case THIS:
			case TRUE:
			case TRY:
			case UNDEFINED:
			case VAR:
			case WHILE:
			case SHARP:
			case LPAREN:
			case LBRACK:
			case RCURLY:
			case LNOT:
			case BNOT:
			case PLUS:
			case INC:
			case MINUS:
			case DEC:
			case SEMI:
			case CHR_LIT:
			case STR_LIT:
			case IDENT:
			case NUM_INT:
			{
				break;
			}
			case FINALLY:
			{
				finallyClause();
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
		tryBlock_AST = (antlr.collections.AST)currentAST.root;
		returnAST = tryBlock_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "while" LPAREN condition RPAREN body. WHILE is the root with the EXPR condition and
	/// the body as children, and the parentheses are dropped.
	/// </summary>
	public  void whileStmt() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST whileStmt_AST = null;
		antlr.collections.AST tmp136_AST = null;
		tmp136_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.makeASTRoot(currentAST, tmp136_AST);
		match(WHILE);
		match(LPAREN);
		expression();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		match(RPAREN);
		stmtOrStmtList();
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		whileStmt_AST = (antlr.collections.AST)currentAST.root;
		returnAST = whileStmt_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses "super" followed by DOT name steps as left-nested DOT trees: "super" DOT a DOT b
	/// gives DOT(DOT(SUPER, a), b).
	/// </summary>
	public  void superVar() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST superVar_AST = null;
		
		antlr.collections.AST tmp137_AST = null;
		tmp137_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp137_AST);
		match(SUPER);
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == DOT))
			{
				antlr.collections.AST tmp138_AST = null;
				tmp138_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp138_AST);
				match(DOT);
				antlr.collections.AST tmp139_AST = null;
				tmp139_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp139_AST);
				match(IDENT);
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		superVar_AST = (antlr.collections.AST)currentAST.root;
		returnAST = superVar_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a lone "this" as a leaf. variableOrFuncall picks it when LA(2) is in tokenSet_18_.
	/// </summary>
	public  void thisVar() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST thisVar_AST = null;
		
		antlr.collections.AST tmp140_AST = null;
		tmp140_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp140_AST);
		match(THIS);
		thisVar_AST = (antlr.collections.AST)currentAST.root;
		returnAST = thisVar_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Makes BNOT and LNOT the roots over a full unaryExpr, so they may be followed by further
	/// prefix operators, MINUS included. All other starting tokens go to postfixExpr.
	/// </summary>
	public  void unaryExprNotPlusMinus() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST unaryExprNotPlusMinus_AST = null;
		
		switch ( LA(1) )
		{
		case BNOT:
		{
			antlr.collections.AST tmp141_AST = null;
			tmp141_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp141_AST);
			match(BNOT);
			unaryExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExprNotPlusMinus_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case LNOT:
		{
			antlr.collections.AST tmp142_AST = null;
			tmp142_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp142_AST);
			match(LNOT);
			unaryExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExprNotPlusMinus_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		case NIL:
		case TRUE:
		case FALSE:
		case FUNCTION:
		case SHARP:
		case NEW:
		case THIS:
		case SUPER:
		case NUM_DOUBLE:
		case NULL:
		case UNDEFINED:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case LPAREN:
		case NUM_INT:
		case LBRACK:
		{
			postfixExpr();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			unaryExprNotPlusMinus_AST = (antlr.collections.AST)currentAST.root;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = unaryExprNotPlusMinus_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses an identifier with DOT name steps as left-nested DOT trees: a DOT b DOT c gives
	/// DOT(DOT(a, b), c).
	/// </summary>
	public  void variable() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST variable_AST = null;
		
		antlr.collections.AST tmp143_AST = null;
		tmp143_AST = (antlr.collections.AST)astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp143_AST);
		match(IDENT);
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == DOT))
			{
				antlr.collections.AST tmp144_AST = null;
				tmp144_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.makeASTRoot(currentAST, tmp144_AST);
				match(DOT);
				antlr.collections.AST tmp145_AST = null;
				tmp145_AST = (antlr.collections.AST)astFactory.create(LT(1));
				astFactory.addASTChild(currentAST, tmp145_AST);
				match(IDENT);
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		variable_AST = (antlr.collections.AST)currentAST.root;
		returnAST = variable_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses comma-separated declarators, each producing its own VARIABLE_DEF, and returns them as
	/// a flat sibling chain. The modifiers tree is copied with dupTree for every declarator. An AST
	/// node has a single next-sibling link, and make sets that link when it attaches mod, so
	/// sharing one mod node among several VARIABLE_DEFs would rewire the earlier ones.
	/// </summary>
	public  void variableDefinitions(
		antlr.collections.AST mod
	) //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST variableDefinitions_AST = null;
		
		variableDeclarator((antlr.collections.AST)getASTFactory().dupTree(mod));
		if (0 == inputState.guessing)
		{
			astFactory.addASTChild(currentAST, returnAST);
		}
		{ // ( ... )*
		for (;;)
		{
			if ((LA(1) == COMMA))
			{
				match(COMMA);
				variableDeclarator((antlr.collections.AST)getASTFactory().dupTree(mod));
				if (0 == inputState.guessing)
				{
					astFactory.addASTChild(currentAST, returnAST);
				}
			}
			else
			{
				break;
			}
			
		}
		}    // ( ... )*
		variableDefinitions_AST = (antlr.collections.AST)currentAST.root;
		returnAST = variableDefinitions_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses one name with optional bracket pairs and an optional initializer into
	/// VARIABLE_DEF(MODIFIERS, name, ASSIGN(initializer)). The ASSIGN child is absent without an
	/// initializer, because varInitializer then returns null and make skips it. For example, x
	/// ASSIGN 1 gives VARIABLE_DEF(MODIFIERS, x, ASSIGN(EXPR(1))).
	/// </summary>
	public  void variableDeclarator(
		antlr.collections.AST mod
	) //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST variableDeclarator_AST = null;
		antlr.IToken  id = null;
		antlr.collections.AST id_AST = null;
		antlr.collections.AST tid_AST = null;
		antlr.collections.AST ie_AST = null;
		
		id = LT(1);
		id_AST = (antlr.collections.AST)astFactory.create(id);
		match(IDENT);
		declaratorBrackets();
		if (0 == inputState.guessing)
		{
			tid_AST = (antlr.collections.AST)returnAST;
		}
		varInitializer();
		if (0 == inputState.guessing)
		{
			ie_AST = (antlr.collections.AST)returnAST;
		}
		if (0 == inputState.guessing)
		{
			variableDeclarator_AST = (antlr.collections.AST)currentAST.root;
			variableDeclarator_AST = (antlr.collections.AST) astFactory.make( (new antlr.ASTArray(4)).add(astFactory.create(VARIABLE_DEF,"VARIABLE_DEF")).add(mod).add(id_AST).add(ie_AST));
			currentAST.root = variableDeclarator_AST;
			if (((null != variableDeclarator_AST) && (null != variableDeclarator_AST.getFirstChild())))
				currentAST.child = variableDeclarator_AST.getFirstChild();
			else
				currentAST.child = variableDeclarator_AST;
			currentAST.advanceChildToEnd();
		}
		returnAST = variableDeclarator_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses ASSIGN followed by an initializer, with ASSIGN as the root. If the next token is
	/// COMMA or SEMI there is no initializer and returnAST is null; any other token throws.
	/// </summary>
	public  void varInitializer() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		antlr.ASTPair currentAST = antlr.ASTPair.GetInstance();
		antlr.collections.AST varInitializer_AST = null;
		
		switch ( LA(1) )
		{
		case ASSIGN:
		{
			antlr.collections.AST tmp146_AST = null;
			tmp146_AST = (antlr.collections.AST)astFactory.create(LT(1));
			astFactory.makeASTRoot(currentAST, tmp146_AST);
			match(ASSIGN);
			initializer();
			if (0 == inputState.guessing)
			{
				astFactory.addASTChild(currentAST, returnAST);
			}
			break;
		}
		case COMMA:
		case SEMI:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		varInitializer_AST = (antlr.collections.AST)currentAST.root;
		returnAST = varInitializer_AST;
		antlr.ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps an astFactory that is already set and creates a default one only when none exists.
	/// Either way, the maximum node type is set afterwards.
	/// </summary>
	private void initializeFactory()
	{
		if (astFactory == null)
		{
			astFactory = new antlr.ASTFactory();
		}
		initializeASTFactory( astFactory );
	}
	/// <summary>
	/// 155 is the value of PACKAGE, the highest token type defined here. It must rise if a constant
	/// with a higher value is added.
	/// </summary>
	static public void initializeASTFactory( antlr.ASTFactory factory )
	{
		factory.setMaxNodeType(155);
	}
	
	/// <summary>
	/// Indexed by token type, so entry n names type n; it must keep the same order as the
	/// constants. Quoted lower-case entries are keyword spellings and appear that way in error
	/// messages. Entries 0 and 2 stand for types that have no constant.
	/// </summary>
	public static readonly string[] tokenNames_ = new string[] {
		@"""<0>""",
		@"""EOF""",
		@"""<2>""",
		@"""NULL_TREE_LOOKAHEAD""",
		@"""as""",
		@"""break""",
		@"""case""",
		@"""catch""",
		@"""class""",
		@"""continue""",
		@"""default""",
		@"""do""",
		@"""DOT""",
		@"""dynamic""",
		@"""else""",
		@"""enum""",
		@"""extends""",
		@"""false""",
		@"""finally""",
		@"""for""",
		@"""function""",
		@"""get""",
		@"""goto""",
		@"""handler""",
		@"""if""",
		@"""in""",
		@"""include""",
		@"""instanceof""",
		@"""is""",
		@"""maps""",
		@"""namespace""",
		@"""new""",
		@"""nil""",
		@"""null""",
		@"""NUM_DOUBLE""",
		@"""NUM_FLT""",
		@"""NUM_LONG""",
		@"""primitive""",
		@"""public""",
		@"""return""",
		@"""set""",
		@"""static""",
		@"""super""",
		@"""switch""",
		@"""this""",
		@"""throw""",
		@"""true""",
		@"""try""",
		@"""typeof""",
		@"""undefined""",
		@"""use""",
		@"""var""",
		@"""while""",
		@"""with""",
		@"""SHARP""",
		@"""DOLLAR""",
		@"""QUESTION""",
		@"""LPAREN""",
		@"""RPAREN""",
		@"""LBRACK""",
		@"""RBRACK""",
		@"""LCURLY""",
		@"""RCURLY""",
		@"""COLON""",
		@"""COMMA""",
		@"""ASSIGN""",
		@"""EQUAL""",
		@"""LNOT""",
		@"""BNOT""",
		@"""NOT_EQUAL""",
		@"""DIV""",
		@"""DIV_ASSIGN""",
		@"""PLUS""",
		@"""PLUS_ASSIGN""",
		@"""INC""",
		@"""MINUS""",
		@"""MINUS_ASSIGN""",
		@"""DEC""",
		@"""STAR""",
		@"""STAR_ASSIGN""",
		@"""MOD""",
		@"""MOD_ASSIGN""",
		@"""SR""",
		@"""SR_ASSIGN""",
		@"""BSR""",
		@"""BSR_ASSIGN""",
		@"""GTE""",
		@"""GTHAN""",
		@"""SL""",
		@"""SL_ASSIGN""",
		@"""LTE""",
		@"""LTHAN""",
		@"""BXOR""",
		@"""BXOR_ASSIGN""",
		@"""BOR""",
		@"""BOR_ASSIGN""",
		@"""LOR""",
		@"""BAND""",
		@"""BAND_ASSIGN""",
		@"""LAND""",
		@"""SEMI""",
		@"""WS""",
		@"""SL_COMMENT""",
		@"""ML_COMMENT""",
		@"""CHR_LIT""",
		@"""STR_LIT""",
		@"""IDENT""",
		@"""NUM_INT""",
		@"""ESC""",
		@"""EXPONENT""",
		@"""FLOAT_SUFFIX""",
		@"""HEX_DIGIT""",
		@"""ARRAY_CONST""",
		@"""ARRAY_DECLARATOR""",
		@"""ARRAY_INIT""",
		@"""ARRAY_LIST""",
		@"""CASE_GROUP""",
		@"""CLASS_BLOCK""",
		@"""CLASS_DEF""",
		@"""CLASS_EXPR""",
		@"""CTOR_CALL""",
		@"""CTOR_DEF""",
		@"""ELIST""",
		@"""EMPTY_STAT""",
		@"""EXPR""",
		@"""EXTENDS_CLAUSE""",
		@"""FOR_CONDITION""",
		@"""FOR_INIT""",
		@"""FOR_ITERATOR""",
		@"""FUNCTION_ARGS""",
		@"""FUNCTION_CALL""",
		@"""FUNCTION_EXPR""",
		@"""INDEX_OP""",
		@"""LABELED_STAT""",
		@"""LOADER_STAT""",
		@"""MAPS_CLAUSE""",
		@"""METHOD_DEF""",
		@"""MODIFIERS""",
		@"""NEW_EXPR""",
		@"""PACKAGE_DEF""",
		@"""PARAMETER_DEF""",
		@"""PARAMETERS""",
		@"""PAREN_EXPR""",
		@"""POST_DEC""",
		@"""POST_INC""",
		@"""PRIMITIVE_DEF""",
		@"""RETURN_EXPR""",
		@"""SLIST""",
		@"""STATIC_INIT""",
		@"""SYMBOL_CONST""",
		@"""SUPER_CTOR_CALL""",
		@"""TYPE""",
		@"""UNARY_MINUS""",
		@"""UNARY_PLUS""",
		@"""VARIABLE_DEF""",
		@"""PACKAGE"""
	};
	
	/// <summary>
	/// Each mk_tokenSet_ method returns four 64-bit words, a bitmap over token types 0 to 255 in
	/// which bit t of word t/64 marks type t. The BitSet built from it answers member(LA(n)). The
	/// words must change along with any renumbering of the token constants.
	/// </summary>
	private static  long[] mk_tokenSet_0_()
	{
		long[] data = new long[]{746153361918266146L, 16561393904920L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Recovery set: packageDefinition and includeDefinition skip input until they reach a token in
	/// it.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_0_ = new antlr.collections.impl.BitSet(mk_tokenSet_0_());
	private static  long[] mk_tokenSet_1_()
	{
		long[] data = new long[]{0L, 81984L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Loop guard in multiplicativeExpr for whether another operator follows.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_1_ = new antlr.collections.impl.BitSet(mk_tokenSet_1_());
	private static  long[] mk_tokenSet_2_()
	{
		long[] data = new long[]{3045088689246044160L, 16492674428184L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// In arrayInitializer, the token after a COMMA must be in this set for the comma to count as a
	/// separator.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_2_ = new antlr.collections.impl.BitSet(mk_tokenSet_2_());
	private static  long[] mk_tokenSet_3_()
	{
		long[] data = new long[]{-8484126356822425600L, 16492674428184L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token test in caseGroup for accepting a CASE or DEFAULT label.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_3_ = new antlr.collections.impl.BitSet(mk_tokenSet_3_());
	private static  long[] mk_tokenSet_4_()
	{
		long[] data = new long[]{746153361851157024L, 16561393904920L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Statement-start set that caseStmtList, stmtList, constructorBody and functionExprStmts use
	/// to decide whether another statement follows.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_4_ = new antlr.collections.impl.BitSet(mk_tokenSet_4_());
	private static  long[] mk_tokenSet_5_()
	{
		long[] data = new long[]{739245680032350208L, 16492674428184L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// First-token test for the expression-statement branch of statement, and second-token test for
	/// the parenthesised-expression guess in primaryExpr.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_5_ = new antlr.collections.impl.BitSet(mk_tokenSet_5_());
	private static  long[] mk_tokenSet_6_()
	{
		long[] data = new long[]{1964224778811346944L, 16630113370110L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token test for choosing an expression statement over a labelled one.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_6_ = new antlr.collections.impl.BitSet(mk_tokenSet_6_());
	private static  long[] mk_tokenSet_7_()
	{
		long[] data = new long[]{2254136276942848L, 4398046511104L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// With tokenSet_8_ for LA(2), picks the modifier-then-member branch of classField over the
	/// static initializer branch.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_7_ = new antlr.collections.impl.BitSet(mk_tokenSet_7_());
	private static  long[] mk_tokenSet_8_()
	{
		long[] data = new long[]{146367125329543168L, 4398046511104L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token half of the classField member test.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_8_ = new antlr.collections.impl.BitSet(mk_tokenSet_8_());
	private static  long[] mk_tokenSet_9_()
	{
		long[] data = new long[]{5357839380278544928L, 16561393904920L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// With tokenSet_10_, the test constructorBody applies when no explicit constructor call starts
	/// the body.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_9_ = new antlr.collections.impl.BitSet(mk_tokenSet_9_());
	private static  long[] mk_tokenSet_10_()
	{
		long[] data = new long[]{-334710411144586720L, 16630113370110L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token half of that constructorBody test.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_10_ = new antlr.collections.impl.BitSet(mk_tokenSet_10_());
	private static  long[] mk_tokenSet_11_()
	{
		long[] data = new long[]{0L, 213909504L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Loop guard in relationalExpr for another comparison operator.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_11_ = new antlr.collections.impl.BitSet(mk_tokenSet_11_());
	private static  long[] mk_tokenSet_12_()
	{
		long[] data = new long[]{3051996371064850976L, 16561393904920L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token test in ifStmt for taking an ELSE branch.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_12_ = new antlr.collections.impl.BitSet(mk_tokenSet_12_());
	private static  long[] mk_tokenSet_13_()
	{
		long[] data = new long[]{5357839380278562658L, 16561393904920L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// With tokenSet_14_, the test ifStmt applies when no ELSE branch is taken.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_13_ = new antlr.collections.impl.BitSet(mk_tokenSet_13_());
	private static  long[] mk_tokenSet_14_()
	{
		long[] data = new long[]{-46480034992594974L, 16630113370111L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token half of the no-else test in ifStmt.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_14_ = new antlr.collections.impl.BitSet(mk_tokenSet_14_());
	private static  long[] mk_tokenSet_15_()
	{
		long[] data = new long[]{144137178308411392L, 4398046511104L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// First-token test for the classExpr and call guesses, and for falling back to
	/// variableOrFuncall in primaryExpr.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_15_ = new antlr.collections.impl.BitSet(mk_tokenSet_15_());
	private static  long[] mk_tokenSet_16_()
	{
		long[] data = new long[]{739245680032354304L, 16492674428184L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token test that must hold before the classExpr guess in primaryExpr and the call
	/// guess in variableOrFuncall are tried.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_16_ = new antlr.collections.impl.BitSet(mk_tokenSet_16_());
	private static  long[] mk_tokenSet_17_()
	{
		long[] data = new long[]{-2359230863464329216L, 16630113370111L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token test for falling back to variableOrFuncall in primaryExpr.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_17_ = new antlr.collections.impl.BitSet(mk_tokenSet_17_());
	private static  long[] mk_tokenSet_18_()
	{
		long[] data = new long[]{-2522015791193260032L, 137438953447L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token test for taking a lone "this" in variableOrFuncall.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_18_ = new antlr.collections.impl.BitSet(mk_tokenSet_18_());
	private static  long[] mk_tokenSet_19_()
	{
		long[] data = new long[]{-2522015791193255936L, 137438953447L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Second-token test for taking a dotted variable in variableOrFuncall.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_19_ = new antlr.collections.impl.BitSet(mk_tokenSet_19_());
	private static  long[] mk_tokenSet_20_()
	{
		long[] data = new long[]{0L, 18087936L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Loop guard in shiftExpr for another SL, SR or BSR operator.
	/// </summary>
	public static readonly antlr.collections.impl.BitSet tokenSet_20_ = new antlr.collections.impl.BitSet(mk_tokenSet_20_());
	
}
}
