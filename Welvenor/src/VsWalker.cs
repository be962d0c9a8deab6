/*
 * Walks a syntax tree of ANTLR AST nodes from the top down and, for each construct it recognises,
 * asks a VsFactory to build the matching VsNode, class member or loader statement. Each rule
 * method takes the current node, checks its type with match, walks its children, and then stores
 * the node after what it consumed in the inherited retTree_ field. The caller reads retTree_
 * straight away, and it is the only state the rules share. Entry is start, which takes an optional
 * package, then includes, then classes and loader statements. Statements pass through statement
 * into stmtList, singleStmt or stmtOrStmtList, which sort the factory's nodes into temporaries and
 * executable statements before the factory builds blocks from them.
 */
namespace  Welvenor {
using System;
using antlr.collections.impl;
using Hashtable=System.Collections.Hashtable;
using IDictionary=System.Collections.IDictionary;
using List=System.Collections.Generic.List<VsNode>;

/// <summary>
/// Rule methods mirror the node shapes of the tree. A rule that builds something returns it, while
/// the void rules only walk and check shape, or call the factory for its side effects.
/// </summary>
public 	class VsWalker : antlr.TreeParser
 {
		/// <summary>
		/// Node type codes. Every tree walked here must use these same codes, and tokenNames_ is
		/// indexed by them, so each constant equals the position of its name in that array: AS is
		/// 4, and tokenNames_[4] holds the name for as.
		/// </summary>
		public const int EOF=1;
		/// <summary>
		/// NULL_TREE_LOOKAHEAD is the type of ASTNULL, the sentinel the rules swap in for a missing
		/// node. The many case 3 labels below match it, meaning no child is left at that point.
		/// </summary>
		public const int NULL_TREE_LOOKAHEAD=3;
		public const int AS=4;
		public const int BREAK=5;
		public const int CASE=6;
		public const int CATCH=7;
		public const int CLASS=8;
		public const int CONTINUE=9;
		public const int DEFAULT=10;
		public const int DO=11;
		public const int DOT=12;
		public const int DYNAMIC=13;
		public const int ELSE=14;
		public const int ENUM=15;
		public const int EXTENDS=16;
		public const int FALSE=17;
		public const int FINALLY=18;
		public const int FOR=19;
		public const int FUNCTION=20;
		public const int GET=21;
		public const int GOTO=22;
		public const int HANDLER=23;
		public const int IF=24;
		public const int IN=25;
		public const int INCLUDE=26;
		public const int INSTANCEOF=27;
		public const int IS=28;
		public const int MAPS=29;
		public const int NAMESPACE=30;
		public const int NEW=31;
		public const int NIL=32;
		public const int NULL=33;
		public const int NUM_DOUBLE=34;
		public const int NUM_FLT=35;
		public const int NUM_LONG=36;
		public const int PRIMITIVE=37;
		public const int PUBLIC=38;
		public const int RETURN=39;
		public const int SET=40;
		public const int STATIC=41;
		public const int SUPER=42;
		public const int SWITCH=43;
		public const int THIS=44;
		public const int THROW=45;
		public const int TRUE=46;
		public const int TRY=47;
		public const int TYPEOF=48;
		public const int UNDEFINED=49;
		public const int USE=50;
		public const int VAR=51;
		public const int WHILE=52;
		public const int WITH=53;
		public const int SHARP=54;
		public const int DOLLAR=55;
		public const int QUESTION=56;
		public const int LPAREN=57;
		public const int RPAREN=58;
		public const int LBRACK=59;
		public const int RBRACK=60;
		public const int LCURLY=61;
		public const int RCURLY=62;
		public const int COLON=63;
		public const int COMMA=64;
		public const int ASSIGN=65;
		public const int EQUAL=66;
		public const int LNOT=67;
		public const int BNOT=68;
		public const int NOT_EQUAL=69;
		public const int DIV=70;
		public const int DIV_ASSIGN=71;
		public const int PLUS=72;
		public const int PLUS_ASSIGN=73;
		public const int INC=74;
		public const int MINUS=75;
		public const int MINUS_ASSIGN=76;
		public const int DEC=77;
		public const int STAR=78;
		public const int STAR_ASSIGN=79;
		public const int MOD=80;
		public const int MOD_ASSIGN=81;
		public const int SR=82;
		public const int SR_ASSIGN=83;
		public const int BSR=84;
		public const int BSR_ASSIGN=85;
		public const int GTE=86;
		public const int GTHAN=87;
		public const int SL=88;
		public const int SL_ASSIGN=89;
		public const int LTE=90;
		public const int LTHAN=91;
		public const int BXOR=92;
		public const int BXOR_ASSIGN=93;
		public const int BOR=94;
		public const int BOR_ASSIGN=95;
		public const int LOR=96;
		public const int BAND=97;
		public const int BAND_ASSIGN=98;
		public const int LAND=99;
		public const int SEMI=100;
		public const int WS=101;
		public const int SL_COMMENT=102;
		public const int ML_COMMENT=103;
		public const int CHR_LIT=104;
		public const int STR_LIT=105;
		public const int IDENT=106;
		public const int NUM_INT=107;
		public const int ESC=108;
		public const int EXPONENT=109;
		public const int FLOAT_SUFFIX=110;
		public const int HEX_DIGIT=111;
		public const int ARRAY_CONST=112;
		public const int ARRAY_DECLARATOR=113;
		public const int ARRAY_INIT=114;
		public const int ARRAY_LIST=115;
		public const int CASE_GROUP=116;
		public const int CLASS_BLOCK=117;
		public const int CLASS_DEF=118;
		public const int CLASS_EXPR=119;
		public const int CTOR_CALL=120;
		public const int CTOR_DEF=121;
		public const int ELIST=122;
		public const int EMPTY_STAT=123;
		public const int EXPR=124;
		public const int EXTENDS_CLAUSE=125;
		public const int FOR_CONDITION=126;
		public const int FOR_INIT=127;
		public const int FOR_ITERATOR=128;
		public const int FUNCTION_ARGS=129;
		public const int FUNCTION_CALL=130;
		public const int FUNCTION_EXPR=131;
		public const int INDEX_OP=132;
		public const int LABELED_STAT=133;
		public const int LOADER_STAT=134;
		public const int MAPS_CLAUSE=135;
		public const int METHOD_DEF=136;
		public const int MODIFIERS=137;
		public const int NEW_EXPR=138;
		public const int PACKAGE_DEF=139;
		public const int PARAMETER_DEF=140;
		public const int PARAMETERS=141;
		public const int PAREN_EXPR=142;
		public const int POST_DEC=143;
		public const int POST_INC=144;
		public const int PRIMITIVE_DEF=145;
		public const int RETURN_EXPR=146;
		public const int SLIST=147;
		public const int STATIC_INIT=148;
		public const int SYMBOL_CONST=149;
		public const int SUPER_CTOR_CALL=150;
		public const int TYPE=151;
		public const int UNARY_MINUS=152;
		public const int UNARY_PLUS=153;
		public const int VARIABLE_DEF=154;
		public const int PACKAGE=155;
		public const int LITERAL_const=156;
	/// <summary>
	/// Installs tokenNames_ so that the base parser's error messages can name node types by text
	/// instead of by number.
	/// </summary>
	public VsWalker()
	{
		tokenNames = tokenNames_;
	}

	/// <summary>
	/// Walks the top-level sibling list in a fixed order: at most one PACKAGE_DEF, then a run of
	/// INCLUDE nodes, then CLASS_DEF and LOADER_STAT nodes mixed in any order. An INCLUDE that
	/// comes after a class or loader statement ends the second loop. start then returns normally
	/// with retTree_ pointing at that INCLUDE rather than throwing.
	/// </summary>
	public void start(antlr.collections.AST _t,
		VsFactory f
	) {
		
		{
		// A null root means an empty tree. Swapping in ASTNULL lets _t.Type be read, and its type
		// matches case 3 below, so an empty input is accepted and yields nothing.
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case PACKAGE_DEF:
		{
			packageDefinition(_t);
			_t = retTree_;
			break;
		}
		// No package here. The listed types are the ones that may begin what follows, so the walk
		// goes on to the loops without consuming a node; any other type throws
		// NoViableAltException.
		case 3:
		case INCLUDE:
		case CLASS_DEF:
		case LOADER_STAT:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		{ // ( ... )*
		// Includes are handled first, so f.Include has run for each of them before the first
		// ClassBegin or LoaderStatement call.
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==INCLUDE)) {
				includeDefinition(_t,f);
				_t = retTree_;
			}
			else {
				goto _loop3;
			}
			
		}
		_loop3:;
		} // ( ... )*
		{ // ( ... )*
		// Classes and loader statements go to the factory in tree order. The loop ends at the
		// first node of any other type, which includes ASTNULL at the end of the list.
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			switch ( _t.Type ) {
			case CLASS_DEF:
			{
				classDefinition(_t,f);
				_t = retTree_;
				break;
			}
			case LOADER_STAT:
			{
				loaderStatement(_t,f);
				_t = retTree_;
				break;
			}
			default:
			{
				goto _loop7;
			}
			}
		}
		_loop7:;
		} // ( ... )*
		retTree_ = _t;
	}
	
	/// <summary>
	/// Consumes a PACKAGE_DEF subtree and checks that its child is a plain or dotted identifier.
	/// Nothing is sent to the factory.
	/// </summary>
	public void packageDefinition(antlr.collections.AST _t) {
		
		// Walk shape used throughout: remember the subtree root, match its type, step into its
		// first child, walk the children, then go back to the root and on to its next sibling.
		// This way the caller resumes after the whole subtree, however many children were left
		// unvisited.
		antlr.collections.AST __t19 = _t;
		match(_t,PACKAGE_DEF);
		_t = _t.getFirstChild();
		identifier(_t);
		_t = retTree_;
		_t = __t19;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Passes the text of the INCLUDE node's first child to f.Include. The child's type is not
	/// checked, and only a missing child throws MismatchedTokenException.
	/// </summary>
	public void includeDefinition(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST i = null;
		antlr.collections.AST __t21 = _t;
		match(_t,INCLUDE);
		_t = _t.getFirstChild();
		i = _t;
		if ( _t==null ) throw new antlr.MismatchedTokenException();
		_t = _t.getNextSibling();
		_t = __t21;
		_t = _t.getNextSibling();
		
		f.Include(i.getText());
		
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks CLASS_DEF in this order: a name node, an optional EXTENDS_CLAUSE, an optional
	/// MAPS_CLAUSE, then the CLASS_BLOCK. aclass and amap stay null when their clause is absent,
	/// while a present extends clause always yields a string through identifierOrNil.
	/// </summary>
	public void classDefinition(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST id = null;
		string aclass = null;
		string amap = null;
		antlr.collections.AST __t23 = _t;
		match(_t,CLASS_DEF);
		_t = _t.getFirstChild();
		id = _t;
		if ( _t==null ) throw new antlr.MismatchedTokenException();
		_t = _t.getNextSibling();
		{
		if ( _t==null ) _t=ASTNULL;
		// A CLASS_BLOCK or MAPS_CLAUSE here means there is no extends clause, so nothing is
		// consumed. Any other type throws.
		switch ( _t.Type ) {
		case EXTENDS_CLAUSE:
		{
			aclass = extendsClause(_t);
			_t = retTree_;
			break;
		}
		case CLASS_BLOCK:
		case MAPS_CLAUSE:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		{
		// Only CLASS_BLOCK may follow the maps clause. So if an EXTENDS_CLAUSE comes after a
		// MAPS_CLAUSE, it reaches classBlock, whose match throws.
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case MAPS_CLAUSE:
		{
			amap = mapsClause(_t);
			_t = retTree_;
			break;
		}
		case CLASS_BLOCK:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		
		// ClassBegin must come before classBlock and ClassEnd after it, because the block's
		// members reach the factory between the two calls, for example through AddClsVar and
		// CreateMethod. If classBlock throws, ClassEnd is never called.
		f.ClassBegin(id.getText(), aclass, amap);
		
		classBlock(_t,f);
		_t = retTree_;
		
		f.ClassEnd();
		
		_t = __t23;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks a LOADER_STAT that wraps exactly one statement and hands the built node to
	/// f.LoaderStatement. For break, continue, do, switch, try and labeled statements, statement
	/// returns null, and that null is what gets passed on.
	/// </summary>
	public void loaderStatement(antlr.collections.AST _t,
		VsFactory f
	) {
		
		VsNode a2 = null;
		antlr.collections.AST __t25 = _t;
		match(_t,LOADER_STAT);
		_t = _t.getFirstChild();
		// Reset is called before the statement is walked, not after. So whatever it clears is
		// cleared before any node of this statement is built.
		f.Reset();
		a2=statement(_t,f);
		_t = retTree_;
		_t = __t25;
		_t = _t.getNextSibling();
		
		f.LoaderStatement(a2);
		
		retTree_ = _t;
	}
	
	/// <summary>
	/// Turns each PARAMETER_DEF child of a PARAMETERS node into f.VariableDef(false, name, null)
	/// and appends it to args in tree order. An empty PARAMETERS leaves args unchanged. The loop
	/// stops at the first child of another type, and any children after it are passed over when the
	/// cursor goes back to the PARAMETERS root.
	/// </summary>
	public void argList(antlr.collections.AST _t,
		VsFactory f, List args
	) {
		
		string arg = "";
		antlr.collections.AST __t336 = _t;
		match(_t,PARAMETERS);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==PARAMETER_DEF)) {
				arg=parmDef(_t);
				_t = retTree_;
				
				args.Add(f.VariableDef(false, arg, null));
				
			}
			else {
				goto _loop340;
			}
			
		}
		_loop340:;
		} // ( ... )*
		_t = __t336;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Returns the text of the IDENT child of a PARAMETER_DEF. Any children after the IDENT are not
	/// visited, because the cursor jumps back to the PARAMETER_DEF and on to its sibling.
	/// </summary>
	public string  parmDef(antlr.collections.AST _t) {
		 string plist ;
		
		plist = "";
		antlr.collections.AST __t344 = _t;
		match(_t,PARAMETER_DEF);
		_t = _t.getFirstChild();
		antlr.collections.AST id = _t;
		match(_t,IDENT);
		_t = _t.getNextSibling();
		_t = __t344;
		_t = _t.getNextSibling();
		
		plist = id.getText();
		
		retTree_ = _t;
		return plist;
	}
	
	/// <summary>
	/// Builds an array constant from the shape ARRAY_CONST, then ARRAY_LIST, then the element
	/// constants. The source set here is the ARRAY_LIST node. When arrayConst is reached through
	/// constant, that caller then replaces the source with the ARRAY_CONST node itself.
	/// </summary>
	public VsNode  arrayConst(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		antlr.collections.AST s1 = null;
		List list = new List();
		
		antlr.collections.AST __t330 = _t;
		match(_t,ARRAY_CONST);
		_t = _t.getFirstChild();
		
		// ASTNULL is turned back into null, so SetSource never receives the sentinel. The same
		// mapping appears before every SetSource below.
		s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		arrayList(_t,f, list);
		_t = retTree_;
		
		node = f.ArrayConstant(list.ToArray());
		node.SetSource(s1);
		
		_t = __t330;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Appends one node per child to list while the child's type is in tokenSet_0_. Each element
	/// goes through constant, so nested ARRAY_CONST or SYMBOL_CONST elements recurse. The first
	/// child outside the set ends the list.
	/// </summary>
	public void arrayList(antlr.collections.AST _t,
		VsFactory f, List list
	) {
		
		VsNode expr = null;
		antlr.collections.AST __t332 = _t;
		match(_t,ARRAY_LIST);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((tokenSet_0_.member(_t.Type))) {
				expr=constant(_t,f);
				_t = retTree_;
				
				list.Add(expr);
				
			}
			else {
				goto _loop334;
			}
			
		}
		_loop334:;
		} // ( ... )*
		_t = __t332;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds a constant node. For literal tokens, the node's own type is passed to f.Constant with
	/// its text, so a STR_LIT node gives f.Constant(STR_LIT, text). SYMBOL_CONST and ARRAY_CONST
	/// are handed to their own rules and then given the outer node as source.
	/// </summary>
	public VsNode  constant(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST lit = null;
		antlr.collections.AST s1 = null;
		int litType;
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case NUM_INT:
		case CHR_LIT:
		case STR_LIT:
		case NUM_DOUBLE:
		case FALSE:
		case TRUE:
		case NULL:
		case NIL:
		case UNDEFINED:
		{
			lit = _t;
			litType = _t.Type;
			// match receives the type just read from the same node, so it passes for every listed
			// case.
			match(_t,litType);
			_t = _t.getNextSibling();
			
			node = f.Constant(litType, lit.getText());
			node.SetSource(lit);
			
			break;
		}
		case SYMBOL_CONST:
		{
			
			s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
			
			node=symbolConst(_t,f);
			_t = retTree_;
			
			// symbolConst has already set the IDENT child as source. This call overrides it with
			// the SYMBOL_CONST node, so a symbol reached through constant reports the outer node
			// as its source.
			node.SetSource(s1);
			
			break;
		}
		case ARRAY_CONST:
		{
			
			s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
			
			node=arrayConst(_t,f);
			_t = retTree_;
			
			node.SetSource(s1);
			
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Walks an INDEX_OP subtree. First the indexed operand goes through expr, then the index goes
	/// through expression, which requires an EXPR wrapper. Each result gets its own first node as
	/// source.
	/// </summary>
	public void arrayIndex(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST s1 = null;
		antlr.collections.AST s2 = null;
		VsNode node = null;
		antlr.collections.AST __t294 = _t;
		match(_t,INDEX_OP);
		_t = _t.getFirstChild();
		
		s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		node=expr(_t,f);
		_t = retTree_;
		
		node.SetSource(s1);
		
		
		s2 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		node=expression(_t,f);
		_t = retTree_;
		
		node.SetSource(s2);
		
		_t = __t294;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Main expression dispatcher. Operator nodes recurse into expr for each child in tree order
	/// and pass their own token type to the factory: one child goes to Operator1, two to Operator2,
	/// three (QUESTION) to Operator3. For example, PLUS(IDENT a, NUM_INT 1) gives a as the variable
	/// node for a, b as the constant node for 1, then f.Operator2(PLUS, a, b). Children are read
	/// bare, so an EXPR node nested inside throws NoViableAltException.
	/// </summary>
	public VsNode  expr(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		// Null becomes ASTNULL, which no case lists. So a missing operand throws
		// NoViableAltException rather than a NullReferenceException.
		if ( _t==null ) _t=ASTNULL;
		VsNode a, b, c;
		{
		switch ( _t.Type ) {
		// Each unary form passes its own token code, so a prefix DEC and a POST_DEC reach
		// Operator1 as different operators.
		case DEC:
		{
			antlr.collections.AST __t300 = _t;
			match(_t,DEC);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t300;
			_t = _t.getNextSibling();
			node = f.Operator1(DEC, a);
			break;
		}
		// Assignment is built like any other binary operator. Its left child is walked with expr
		// just like the right one, so this rule accepts any expression form as the target.
		case ASSIGN:
		{
			antlr.collections.AST __t301 = _t;
			match(_t,ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t301;
			_t = _t.getNextSibling();
			node = f.Operator2(ASSIGN, a, b);
			break;
		}
		case DIV:
		{
			antlr.collections.AST __t345 = _t;
			match(_t,DIV);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t345;
			_t = _t.getNextSibling();
			node = f.Operator2(DIV, a, b);
			break;
		}
		case DIV_ASSIGN:
		{
			antlr.collections.AST __t302 = _t;
			match(_t,DIV_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t302;
			_t = _t.getNextSibling();
			node = f.Operator2(DIV_ASSIGN, a, b);
			break;
		}
		// The condition, the then-value and the else-value are walked in that order and passed as
		// a, b and c.
		case QUESTION:
		{
			antlr.collections.AST __t303 = _t;
			match(_t,QUESTION);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			c=expr(_t,f);
			_t = retTree_;
			_t = __t303;
			_t = _t.getNextSibling();
			node = f.Operator3(QUESTION, a, b, c);
			break;
		}
		case INSTANCEOF:
		{
			antlr.collections.AST __t346 = _t;
			match(_t,INSTANCEOF);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t346;
			_t = _t.getNextSibling();
			node = f.Operator2(INSTANCEOF, a, b);
			break;
		}
		case LOR:
		{
			antlr.collections.AST __t304 = _t;
			match(_t,LOR);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t304;
			_t = _t.getNextSibling();
			node = f.Operator2(LOR, a, b);
			break;
		}
		case LAND:
		{
			antlr.collections.AST __t305 = _t;
			match(_t,LAND);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t305;
			_t = _t.getNextSibling();
			node = f.Operator2(LAND, a, b);
			break;
		}
		case BOR:
		{
			antlr.collections.AST __t306 = _t;
			match(_t,BOR);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t306;
			_t = _t.getNextSibling();
			node = f.Operator2(BOR, a, b);
			break;
		}
		case BOR_ASSIGN:
		{
			antlr.collections.AST __t307 = _t;
			match(_t,BOR_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t307;
			_t = _t.getNextSibling();
			node = f.Operator2(BOR_ASSIGN, a, b);
			break;
		}
		case BXOR:
		{
			antlr.collections.AST __t308 = _t;
			match(_t,BXOR);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t308;
			_t = _t.getNextSibling();
			node = f.Operator2(BXOR, a, b);
			break;
		}
		case BXOR_ASSIGN:
		{
			antlr.collections.AST __t309 = _t;
			match(_t,BXOR_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t309;
			_t = _t.getNextSibling();
			node = f.Operator2(BXOR_ASSIGN, a, b);
			break;
		}
		case BAND:
		{
			antlr.collections.AST __t310 = _t;
			match(_t,BAND);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t310;
			_t = _t.getNextSibling();
			node = f.Operator2(BAND, a, b);
			break;
		}
		case BAND_ASSIGN:
		{
			antlr.collections.AST __t311 = _t;
			match(_t,BAND_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t311;
			_t = _t.getNextSibling();
			node = f.Operator2(BAND_ASSIGN, a, b);
			break;
		}
		case NOT_EQUAL:
		{
			antlr.collections.AST __t312 = _t;
			match(_t,NOT_EQUAL);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t312;
			_t = _t.getNextSibling();
			node = f.Operator2(NOT_EQUAL, a, b);
			break;
		}
		case EQUAL:
		{
			antlr.collections.AST __t313 = _t;
			match(_t,EQUAL);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t313;
			_t = _t.getNextSibling();
			node = f.Operator2(EQUAL, a, b);
			break;
		}
		case SL:
		{
			antlr.collections.AST __t314 = _t;
			match(_t,SL);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t314;
			_t = _t.getNextSibling();
			node = f.Operator2(SL, a, b);
			break;
		}
		case SL_ASSIGN:
		{
			antlr.collections.AST __t315 = _t;
			match(_t,SL_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t315;
			_t = _t.getNextSibling();
			node = f.Operator2(SL_ASSIGN, a, b);
			break;
		}
		case BSR:
		{
			antlr.collections.AST __t316 = _t;
			match(_t,BSR);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t316;
			_t = _t.getNextSibling();
			node = f.Operator2(BSR, a, b);
			break;
		}
		case BSR_ASSIGN:
		{
			antlr.collections.AST __t317 = _t;
			match(_t,BSR_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t317;
			_t = _t.getNextSibling();
			node = f.Operator2(BSR_ASSIGN, a, b);
			break;
		}
		case SR:
		{
			antlr.collections.AST __t318 = _t;
			match(_t,SR);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t318;
			_t = _t.getNextSibling();
			node = f.Operator2(SR, a, b);
			break;
		}
		case SR_ASSIGN:
		{
			antlr.collections.AST __t319 = _t;
			match(_t,SR_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t319;
			_t = _t.getNextSibling();
			node = f.Operator2(SR_ASSIGN, a, b);
			break;
		}
		case GTE:
		{
			antlr.collections.AST __t320 = _t;
			match(_t,GTE);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t320;
			_t = _t.getNextSibling();
			node = f.Operator2(GTE, a, b);
			break;
		}
		case GTHAN:
		{
			antlr.collections.AST __t321 = _t;
			match(_t,GTHAN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t321;
			_t = _t.getNextSibling();
			node = f.Operator2(GTHAN, a, b);
			break;
		}
		case LTE:
		{
			antlr.collections.AST __t322 = _t;
			match(_t,LTE);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t322;
			_t = _t.getNextSibling();
			node = f.Operator2(LTE, a, b);
			break;
		}
		case LTHAN:
		{
			antlr.collections.AST __t323 = _t;
			match(_t,LTHAN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t323;
			_t = _t.getNextSibling();
			node = f.Operator2(LTHAN, a, b);
			break;
		}
		case PLUS:
		{
			antlr.collections.AST __t324 = _t;
			match(_t,PLUS);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t324;
			_t = _t.getNextSibling();
			node = f.Operator2(PLUS, a, b);
			break;
		}
		case PLUS_ASSIGN:
		{
			antlr.collections.AST __t325 = _t;
			match(_t,PLUS_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t325;
			_t = _t.getNextSibling();
			node = f.Operator2(PLUS_ASSIGN, a, b);
			break;
		}
		case MINUS:
		{
			antlr.collections.AST __t326 = _t;
			match(_t,MINUS);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t326;
			_t = _t.getNextSibling();
			node = f.Operator2(MINUS, a, b);
			break;
		}
		case MINUS_ASSIGN:
		{
			antlr.collections.AST __t327 = _t;
			match(_t,MINUS_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t327;
			_t = _t.getNextSibling();
			node = f.Operator2(MINUS_ASSIGN, a, b);
			break;
		}
		case MOD:
		{
			antlr.collections.AST __t328 = _t;
			match(_t,MOD);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t328;
			_t = _t.getNextSibling();
			node = f.Operator2(MOD, a, b);
			break;
		}
		case MOD_ASSIGN:
		{
			antlr.collections.AST __t329 = _t;
			match(_t,MOD_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t329;
			_t = _t.getNextSibling();
			node = f.Operator2(MOD_ASSIGN, a, b);
			break;
		}
		case STAR:
		{
			antlr.collections.AST __t336 = _t;
			match(_t,STAR);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t336;
			_t = _t.getNextSibling();
			node = f.Operator2(STAR, a, b);
			break;
		}
		case STAR_ASSIGN:
		{
			antlr.collections.AST __t337 = _t;
			match(_t,STAR_ASSIGN);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			b=expr(_t,f);
			_t = retTree_;
			_t = __t337;
			_t = _t.getNextSibling();
			node = f.Operator2(STAR_ASSIGN, a, b);
			break;
		}
		case BNOT:
		{
			antlr.collections.AST __t338 = _t;
			match(_t,BNOT);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t338;
			_t = _t.getNextSibling();
			node = f.Operator1(BNOT, a);
			break;
		}
		case LNOT:
		{
			antlr.collections.AST __t339 = _t;
			match(_t,LNOT);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t339;
			_t = _t.getNextSibling();
			node = f.Operator1(LNOT, a);
			break;
		}
		case INC:
		{
			antlr.collections.AST __t340 = _t;
			match(_t,INC);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t340;
			_t = _t.getNextSibling();
			node = f.Operator1(INC, a);
			break;
		}
		case POST_DEC:
		{
			antlr.collections.AST __t341 = _t;
			match(_t,POST_DEC);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t341;
			_t = _t.getNextSibling();
			node = f.Operator1(POST_DEC, a);
			break;
		}
		case POST_INC:
		{
			antlr.collections.AST __t342 = _t;
			match(_t,POST_INC);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t342;
			_t = _t.getNextSibling();
			node = f.Operator1(POST_INC, a);
			break;
		}
		case UNARY_MINUS:
		{
			antlr.collections.AST __t343 = _t;
			match(_t,UNARY_MINUS);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t343;
			_t = _t.getNextSibling();
			node = f.Operator1(UNARY_MINUS, a);
			break;
		}
		case UNARY_PLUS:
		{
			antlr.collections.AST __t344 = _t;
			match(_t,UNARY_PLUS);
			_t = _t.getFirstChild();
			a=expr(_t,f);
			_t = retTree_;
			_t = __t344;
			_t = _t.getNextSibling();
			node = f.Operator1(UNARY_PLUS, a);
			break;
		}
		case PAREN_EXPR:
		{
			// Parentheses leave no node of their own. parenExpr returns the inner expression's
			// node, so grouping survives only as tree shape.
			node=parenExpr(_t,f);
			_t = retTree_;
			break;
		}
		// Leaf and primary forms are delegated to primaryExpr. SUPER is not accepted here; it is
		// reachable only as a receiver.
		case NEW_EXPR:
		case SYMBOL_CONST:
		case ARRAY_CONST:
		case CLASS_EXPR:
		case FUNCTION_CALL:
		case FUNCTION_EXPR:
		case NUM_INT:
		case CHR_LIT:
		case STR_LIT:
		case IDENT:
		case NUM_DOUBLE:
		case FALSE:
		case TRUE:
		case NULL:
		case NIL:
		case UNDEFINED:
		case THIS:
		{
			node=primaryExpr(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Unwraps an EXPR node by walking its first child with expr and returning that child's node.
	/// Siblings after the first child are not visited.
	/// </summary>
	public VsNode  expression(antlr.collections.AST _t,
		 VsFactory f 
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST __t296 = _t;
		match(_t,EXPR);
		_t = _t.getFirstChild();
			node=expr(_t,f);
		_t = retTree_;
		_t = __t296;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Walks each ARRAY_INIT or EXPR child of an ARRAY_INIT in turn and sets each result's source
	/// to its child node. top is overwritten on every pass, so it ends up holding the node from the
	/// last child, or null when the initializer has no children.
	/// </summary>
	public VsNode  arrayInitializer(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode top ;
		
		top = null;
		
		
			antlr.collections.AST s1 = null;
		
		
		antlr.collections.AST __t289 = _t;
		match(_t,ARRAY_INIT);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==ARRAY_INIT||_t.Type==EXPR)) {
				
				s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
				
				top=initializer(_t,f);
				_t = retTree_;
				
				top.SetSource(s1);
				
			}
			else {
				goto _loop291;
			}
			
		}
		_loop291:;
		} // ( ... )*
		_t = __t289;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return top;
	}
	
	/// <summary>
	/// Chooses between a plain EXPR and a nested ARRAY_INIT. It serves both variable initializers
	/// and the elements of an ARRAY_INIT, which is what makes array initializers nest.
	/// </summary>
	public VsNode  initializer(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case EXPR:
		{
			node=expression(_t,f);
			_t = retTree_;
			break;
		}
		case ARRAY_INIT:
		{
			node=arrayInitializer(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Checks a BREAK node with an optional IDENT label. Nothing is built, so statement returns
	/// null for a break.
	/// </summary>
	public void breakStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t199 = _t;
		match(_t,BREAK);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case IDENT:
		{
			match(_t,IDENT);
			_t = _t.getNextSibling();
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t199;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Accepts only a VAR node and steps past it. Reached from type.
	/// </summary>
	public void builtInType(antlr.collections.AST _t) {
		
		match(_t,VAR);
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks a CASE_GROUP: one or more CASE or DEFAULT labels, then an SLIST body. _cnt219 counts
	/// the labels, so a group whose first child is neither CASE nor DEFAULT throws. Once at least
	/// one label has been read, any other type ends the label loop and goes to stmtBlock.
	/// </summary>
	public void caseGroup(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST z1 = null;
		antlr.collections.AST z2 = null;
		VsNode node2 = null;
		antlr.collections.AST __t214 = _t;
		match(_t,CASE_GROUP);
		_t = _t.getFirstChild();
		{ // ( ... )+
		int _cnt219=0;
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			switch ( _t.Type ) {
			case CASE:
			{
				antlr.collections.AST __t220 = _t;
				match(_t,CASE);
				_t = _t.getFirstChild();
				
				z1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
				
				node2=expression(_t,f);
				_t = retTree_;
				
				node2.SetSource(z1);
				
				_t = __t220;
				_t = _t.getNextSibling();
				break;
			}
			case DEFAULT:
			{
				match(_t,DEFAULT);
				_t = _t.getNextSibling();
				break;
			}
			default:
			{
				if (_cnt219 >= 1) { goto _loop219; } else {throw new antlr.NoViableAltException(_t);}
			}
			}
			_cnt219++;
		}
		_loop219:;
		}  // ( ... )+
		
		z2 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		node2=stmtBlock(_t,f);
		_t = retTree_;
		
		node2.SetSource(z2);
		
		_t = __t214;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Collects each child of an SLIST as a statement, in order, while its type is in tokenSet_1_,
	/// and returns f.CreateBlock(stmts). Unlike stmtList, it does not split out temps, and it adds
	/// each result exactly as statement returned it.
	/// </summary>
	public VsBlock  stmtBlock(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsBlock node ;
		
		node = null;
		
		VsNode stmt;
		List stmts = new List();
		
		antlr.collections.AST __t223 = _t;
		match(_t,SLIST);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((tokenSet_1_.member(_t.Type))) {
				stmt=statement(_t,f);
				_t = retTree_;
				
				stmts.Add(stmt);
				
			}
			else {
				goto _loop225;
			}
			
		}
		_loop225:;
		} // ( ... )*
		
		node = f.CreateBlock(stmts);
		
		_t = __t223;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Walks a CATCH: a PARAMETER_DEF for the caught value, then an SLIST body whose block gets the
	/// SLIST node as source.
	/// </summary>
	public void catchClause(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST z1 = null;
		VsNode node = null;
		antlr.collections.AST __t205 = _t;
		match(_t,CATCH);
		_t = _t.getFirstChild();
		parmDef(_t);
		_t = retTree_;
		
				z1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		node=stmtBlock(_t,f);
		_t = retTree_;
		
		node.SetSource(z1);
		
		_t = __t205;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks the members of a CLASS_BLOCK, in any order, until a child of another type appears.
	/// Constructors, methods, primitives, static initialisers and class variables all run inside
	/// the ClassBegin/ClassEnd pair that classDefinition places around this call.
	/// </summary>
	public void classBlock(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST s1 = null;
		VsNode node = null;
		antlr.collections.AST __t209 = _t;
		match(_t,CLASS_BLOCK);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			switch ( _t.Type ) {
			case CTOR_DEF:
			{
				ctorDef(_t,f);
				_t = retTree_;
				break;
			}
			case METHOD_DEF:
			{
				node=functionDef(_t,f);
				_t = retTree_;
				break;
			}
			case PRIMITIVE_DEF:
			{
				node=primitiveDef(_t,f);
				_t = retTree_;
				break;
			}
			case STATIC_INIT:
			{
				staticInit(_t,f);
				_t = retTree_;
				break;
			}
			case VARIABLE_DEF:
			{
				
				s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
				
				node=variableDef(_t,f);
				_t = retTree_;
				
				// AddClsVar is called before SetSource, so the VARIABLE_DEF source is attached
				// only after the node has been registered.
				f.AddClsVar(node);
				node.SetSource(s1);
				
				break;
			}
			default:
			{
				goto _loop212;
			}
			}
		}
		_loop212:;
		} // ( ... )*
		_t = __t209;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks a CTOR_DEF in this order: MODIFIERS, then one node that is skipped without a type
	/// check (only its absence throws), then PARAMETERS, whose names go into plist, then an
	/// optional SLIST body.
	/// </summary>
	public void ctorDef(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST s1 = null;
		VsNode node = null;
		
		System.Collections.Generic.List<string> plist = new System.Collections.Generic.List<string>();
		
		antlr.collections.AST __t202 = _t;
		match(_t,CTOR_DEF);
		_t = _t.getFirstChild();
		modifiers(_t);
		_t = retTree_;
		if ( _t==null ) throw new antlr.MismatchedTokenException();
		_t = _t.getNextSibling();
		parmList(_t,plist);
		_t = retTree_;
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case SLIST:
		{
			
				s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
			
			node=stmtBlock(_t,f);
			_t = retTree_;
			
				node.SetSource(s1);
			
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t202;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds a method from the METHOD_DEF children in fixed order: MODIFIERS, FUNCTION, the IDENT
	/// name, PARAMETERS, then the SLIST body. Parameters come from argList, and stmtList splits the
	/// body into temps2 and stmts. All of these go to f.CreateMethod, together with the MODIFIERS,
	/// FUNCTION, IDENT and SLIST nodes as s1 to s4.
	/// </summary>
	public VsNode  functionDef(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST s1 = null;
		antlr.collections.AST s2 = null;
		antlr.collections.AST s3 = null;
		antlr.collections.AST s4 = null;
		// This runs before the METHOD_DEF node is even matched, so the factory has already been
		// reset if the match throws.
		f.Reset();
		bool [] mods;
		List args = new System.Collections.Generic.List<VsNode>();
		List temps2 = new System.Collections.Generic.List<VsNode>();
		List stmts = new System.Collections.Generic.List<VsNode>();
		
		
		antlr.collections.AST __t231 = _t;
		match(_t,METHOD_DEF);
		_t = _t.getFirstChild();
		
				s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		mods=modifiers(_t);
		_t = retTree_;
		// mods[1] is the STATIC flag set by modifier. Reset(true) follows the plain Reset above,
		// so a static method gets both calls, and both happen before any parameter or body node is
		// built.
		if (mods[1]) f.Reset(true);
		s2 = _t;
		match(_t,FUNCTION);
		_t = _t.getNextSibling();
		s3 = _t;
		match(_t,IDENT);
		_t = _t.getNextSibling();
		argList(_t,f, args);
		_t = retTree_;
		
				s4 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		stmtList(_t, f, temps2, stmts);
		_t = retTree_;
		
		node = f.CreateMethod(s1, s2, mods[1], s3.getText(), args, temps2, stmts, s4);
		
		_t = __t231;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Builds a primitive member from MODIFIERS, PRIMITIVE, the IDENT name, PARAMETERS, STR_LIT and
	/// RCURLY, all required and in that order. Only the plain Reset runs here, and the STATIC flag
	/// reaches f.PrimitiveDef as mods[1].
	/// </summary>
	public VsNode  primitiveDef(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST s1 = null;
		antlr.collections.AST s2 = null;
		antlr.collections.AST s3 = null;
		antlr.collections.AST s4 = null;
		antlr.collections.AST s5 = null;
		f.Reset();
		bool [] mods;
		List args = new System.Collections.Generic.List<VsNode>();
		
		
		antlr.collections.AST __t237 = _t;
		match(_t,PRIMITIVE_DEF);
		_t = _t.getFirstChild();
		
				s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		mods=modifiers(_t);
		_t = retTree_;
		s2 = _t;
		match(_t,PRIMITIVE);
		_t = _t.getNextSibling();
		s3 = _t;
		match(_t,IDENT);
		_t = _t.getNextSibling();
		argList(_t,f, args);
		_t = retTree_;
		s4 = _t;
		match(_t,STR_LIT);
		_t = _t.getNextSibling();
		s5 = _t;
		match(_t,RCURLY);
		_t = _t.getNextSibling();
		
		// A primitive has no body. The primitive text comes from the STR_LIT token's text, and
		// the closing RCURLY node is passed whole.
		node = f.PrimitiveDef(s1, s2, mods[1], s3.getText(), args, s4.getText(), s5);
		
		_t = __t237;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Walks the SLIST inside a STATIC_INIT through stmtBlock.
	/// </summary>
	public void staticInit(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t226 = _t;
		match(_t,STATIC_INIT);
		_t = _t.getFirstChild();
		stmtBlock(_t,f);
		_t = retTree_;
		_t = __t226;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds a variable definition from VARIABLE_DEF: MODIFIERS, an IDENT, then an optional ASSIGN
	/// subtree. The result is f.VariableDef(static flag, name, initializer), with a null
	/// initializer when no ASSIGN follows the name.
	/// </summary>
	public VsNode  variableDef(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		 VsNode node2 = null;node = null;
		
		antlr.collections.AST s1 = null;
		bool [] mods;
		
		antlr.collections.AST __t233 = _t;
		match(_t,VARIABLE_DEF);
		_t = _t.getFirstChild();
		mods=modifiers(_t);
		_t = retTree_;
		s1 = _t;
		match(_t,IDENT);
		_t = _t.getNextSibling();
		node2=varInitializer(_t,f);
		_t = retTree_;
		_t = __t233;
		_t = _t.getNextSibling();
		node = f.VariableDef(mods[1], s1.getText(), node2);
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Returns the superclass name: the IDENT's text, or "nil" when the child is NIL or missing.
	/// </summary>
	public string  extendsClause(antlr.collections.AST _t) {
		 string adef ;
		
		adef = "";
		antlr.collections.AST __t236 = _t;
		match(_t,EXTENDS_CLAUSE);
		_t = _t.getFirstChild();
		adef=identifierOrNil(_t);
		_t = retTree_;
		_t = __t236;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return adef;
	}
	
	/// <summary>
	/// Returns the name that typeName assembles from the children of a MAPS_CLAUSE.
	/// </summary>
	public string  mapsClause(antlr.collections.AST _t) {
		 string adef ;
		
		adef = "";
		antlr.collections.AST __t238 = _t;
		match(_t,MAPS_CLAUSE);
		_t = _t.getFirstChild();
		adef=typeName(_t);
		_t = retTree_;
		_t = __t238;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return adef;
	}
	
	/// <summary>
	/// Builds f.Constant(SYMBOL_CONST, text) from the first child, whatever that child's type, and
	/// sets the child as source.
	/// </summary>
	public VsNode  symbolConst(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST id = null;
		antlr.collections.AST __t242 = _t;
		match(_t,SYMBOL_CONST);
		_t = _t.getFirstChild();
		id = _t;
		if ( _t==null ) throw new antlr.MismatchedTokenException();
		_t = _t.getNextSibling();
		
			node = f.Constant(SYMBOL_CONST, id.getText());
		node.SetSource(id);
		
		_t = __t242;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Checks a CONTINUE node with an optional IDENT label. Nothing is built, so statement returns
	/// null for a continue.
	/// </summary>
	public void continueStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t201 = _t;
		match(_t,CONTINUE);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case IDENT:
		{
			match(_t,IDENT);
			_t = _t.getNextSibling();
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t201;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks either a CTOR_CALL, which holds only arguments, or a SUPER_CTOR_CALL, which holds
	/// arguments alone or a primary expression followed by arguments. Arguments are collected into
	/// args. A node is returned only in that second SUPER_CTOR_CALL form; in every other case the
	/// result is null.
	/// </summary>
	public VsNode  ctorCall(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		
		List args = new System.Collections.Generic.List<VsNode>();
		
		
		if ( _t==null ) _t=ASTNULL;
		antlr.collections.AST s1 = null;
		switch ( _t.Type ) {
		case CTOR_CALL:
		{
			antlr.collections.AST __t204 = _t;
			match(_t,CTOR_CALL);
			_t = _t.getFirstChild();
			elist(_t,f, args);
			_t = retTree_;
			_t = __t204;
			_t = _t.getNextSibling();
			break;
		}
		case SUPER_CTOR_CALL:
		{
			antlr.collections.AST __t205 = _t;
			match(_t,SUPER_CTOR_CALL);
			_t = _t.getFirstChild();
			{
			if ( _t==null ) _t=ASTNULL;
			switch ( _t.Type ) {
			case ELIST:
			{
				elist(_t,f, args);
				_t = retTree_;
				break;
			}
			case NEW_EXPR:
			case SYMBOL_CONST:
			case ARRAY_CONST:
			case CLASS_EXPR:
			case FUNCTION_CALL:
			case FUNCTION_EXPR:
			case NUM_INT:
			case CHR_LIT:
			case STR_LIT:
			case IDENT:
			case NUM_DOUBLE:
			case FALSE:
			case TRUE:
			case NULL:
			case NIL:
			case UNDEFINED:
			case THIS:
			{
				
				s1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
				
				node=primaryExpr(_t,f);
				_t = retTree_;
				elist(_t,f, args);
				_t = retTree_;
				
				node.SetSource(s1);
				
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(_t);
			}
			}
			}
			_t = __t205;
			_t = _t.getNextSibling();
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Appends one node per EXPR child of an ELIST, in order, and an empty ELIST leaves args
	/// unchanged. The first child that is not an EXPR stops the loop, and any children after it are
	/// passed over when the cursor goes back to the ELIST root.
	/// </summary>
	public void elist(antlr.collections.AST _t,
		 VsFactory f 
, List args
	) {
		
		VsNode node = null;
		antlr.collections.AST __t283 = _t;
		match(_t,ELIST);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==EXPR)) {
				node=expression(_t,f);
				_t = retTree_;
				
				args.Add(node);
				
			}
			else {
				goto _loop292;
			}
			
		}
		_loop292:;
		} // ( ... )*
		_t = __t283;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Dispatches the leaf and call forms. Literals and constants go to constant, THIS to thisVar,
	/// IDENT to variable, and CLASS_EXPR, NEW_EXPR, FUNCTION_CALL and FUNCTION_EXPR to their own
	/// rules. Each branch returns its sub-rule's node unchanged.
	/// </summary>
	public VsNode  primaryExpr(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case NUM_INT:
		case CHR_LIT:
		case STR_LIT:
		case NUM_DOUBLE:
		case FALSE:
		case TRUE:
		case NULL:
		case NIL:
		case UNDEFINED:
		case SYMBOL_CONST:
		case ARRAY_CONST:
		{
			node=constant(_t,f);
			_t = retTree_;
			break;
		}
		case THIS:
		{
			node=thisVar(_t,f);
			_t = retTree_;
			break;
		}
		case IDENT:
		{
			node=variable(_t,f);
			_t = retTree_;
			break;
		}
		case CLASS_EXPR:
		{
			node=classExpr(_t,f);
			_t = retTree_;
			break;
		}
		case NEW_EXPR:
		{
			node=newExpr(_t,f);
			_t = retTree_;
			break;
		}
		case FUNCTION_CALL:
		{
			node=functionCall(_t,f);
			_t = retTree_;
			break;
		}
		case FUNCTION_EXPR:
		{
			node=functionExpr(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Returns a two-slot flag array that modifier fills from the MODIFIERS children: index 1 for
	/// STATIC, index 0 for const. An empty MODIFIERS leaves both false, a repeated modifier just
	/// stays true, and static followed by const gives {true, true}.
	/// </summary>
	public bool[]  modifiers(antlr.collections.AST _t) {
		 bool[] arr ;
		
		 arr = new bool[2];
		
		antlr.collections.AST __t247 = _t;
		match(_t,MODIFIERS);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==STATIC||_t.Type==LITERAL_const)) {
				modifier(_t, arr);
				_t = retTree_;
			}
			else {
				goto _loop248;
			}
			
		}
		_loop248:;
		} // ( ... )*
		_t = __t247;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return arr;
	}
	
	/// <summary>
	/// Works like argList but collects only the parameter names as strings and never calls the
	/// factory.
	/// </summary>
	public void parmList(antlr.collections.AST _t,
		 System.Collections.Generic.List<string> plist 
	) {
		
		string arg = "";
		antlr.collections.AST __t336 = _t;
		match(_t,PARAMETERS);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==PARAMETER_DEF)) {
				arg=parmDef(_t);
				_t = retTree_;
				plist.Add(arg);
			}
			else {
				goto _loop339;
			}
			
		}
		_loop339:;
		} // ( ... )*
		_t = __t336;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks a DO node: the body statement first, then the EXPR condition, setting a source on
	/// each. It returns nothing, so statement yields null for a do loop.
	/// </summary>
	public void doStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST z1 = null;
		antlr.collections.AST z2 = null;
		VsNode node2 = null;
		antlr.collections.AST __t202 = _t;
		match(_t,DO);
		_t = _t.getFirstChild();
		
		z1 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		node2=statement(_t,f);
		_t = retTree_;
		
		node2.SetSource(z1);
		
		
		z2 = (_t == ASTNULL) ? null : (antlr.collections.AST)_t;
		
		node2=expression(_t,f);
		_t = retTree_;
		
			node2.SetSource(z2);
		
		_t = __t202;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Dispatches one statement node. Only variable, expression, for, if, return, while and empty
	/// statements return a node. Break, continue, do, switch, try and labeled statements are walked
	/// for shape only and leave node null, and stmtList and singleStmt check for that null.
	/// </summary>
	public VsNode  statement(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case VARIABLE_DEF:
		{
			node=varStmt(_t,f);
			_t = retTree_;
			break;
		}
		case EXPR:
		{
			node=expressionStmt(_t,f);
			_t = retTree_;
			break;
		}
		case BREAK:
		{
			breakStmt(_t,f);
			_t = retTree_;
			break;
		}
		case CONTINUE:
		{
			continueStmt(_t,f);
			_t = retTree_;
			break;
		}
		case DO:
		{
			doStmt(_t,f);
			_t = retTree_;
			break;
		}
		case FOR:
		{
			node=forStmt(_t,f);
			_t = retTree_;
			break;
		}
		case IF:
		{
			node=ifStmt(_t,f);
			_t = retTree_;
			break;
		}
		case RETURN:
		{
			node=returnStmt(_t,f);
			_t = retTree_;
			break;
		}
		case SWITCH:
		{
			switchStmt(_t,f);
			_t = retTree_;
			break;
		}
		case TRY:
		{
			tryBlock(_t,f);
			_t = retTree_;
			break;
		}
		case WHILE:
		{
			node=whileStmt(_t,f);
			_t = retTree_;
			break;
		}
		case EMPTY_STAT:
		{
			emptyStmt(_t,f);
			_t = retTree_;
			node = f.Constant(NIL, "nil");  // a statement that does nothing
			break;
		}
		case LABELED_STAT:
		{
			labeledStmt(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return node;
	}
	
	public void emptyStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		
		match(_t,EMPTY_STAT);
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// An expression statement is just its EXPR subtree, and the node from expression is returned
	/// as the statement.
	/// </summary>
	public VsNode  expressionStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		node=expression(_t,f);
		_t = retTree_;
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Returns "nil" unless the node is an IDENT, in which case it returns the IDENT's text. A NIL
	/// node is consumed, while a missing node (case 3) consumes nothing. So an extends clause
	/// naming nil and an empty EXTENDS_CLAUSE both give "nil".
	/// </summary>
	public string  identifierOrNil(antlr.collections.AST _t) {
		 string p ;
		
		p = "nil";
		antlr.collections.AST id=null;
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case NIL:
		{
			match(_t,NIL);
			_t = _t.getNextSibling();
			break;
		}
		case IDENT:
		{
			id = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			p=id.getText();
			break;
		}
		case 3:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return p;
	}
	
	/// <summary>
	/// Walks the four children of FOR in fixed order: FOR_INIT, FOR_CONDITION, FOR_ITERATOR, then
	/// the body. Each of the first three may be empty. The init is either an ELIST, whose
	/// expressions go into temps, or one or more VARIABLE_DEF nodes, and node4 keeps only the last
	/// of those. ncond stays null when there is no condition, step receives the iterator
	/// expressions, and all of them go to f.CreateFor with the body block.
	/// </summary>
	public VsNode  forStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		VsNode ncond = null;
		VsNode node3 = null;
		VsNode node4 = null;
		
		List step = new System.Collections.Generic.List<VsNode>();
		List temps = new System.Collections.Generic.List<VsNode>();
		
		antlr.collections.AST __t262 = _t;
		match(_t,FOR);
		_t = _t.getFirstChild();
		antlr.collections.AST __t267 = _t;
		match(_t,FOR_INIT);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case ELIST:
		{
			elist(_t,f, temps);
			_t = retTree_;
			break;
		}
		case VARIABLE_DEF:
		{
			{ // ( ... )+
			int _cnt270=0;
			for (;;) {
				if ( _t==null ) _t=ASTNULL;
				if ((_t.Type==VARIABLE_DEF)) {
					node4=variableDef(_t,f);
					_t = retTree_;
				}
				else {
					if (_cnt270 >= 1) { goto _loop270; } else {throw new antlr.NoViableAltException(_t);}
				}
				
				_cnt270++;
			}
			_loop270:;
			}  // ( ... )+
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t267;
		_t = _t.getNextSibling();
		antlr.collections.AST __t268 = _t;
		match(_t,FOR_CONDITION);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case EXPR:
		{
			ncond=expression(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t268;
		_t = _t.getNextSibling();
		antlr.collections.AST __t269 = _t;
		match(_t,FOR_ITERATOR);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case ELIST:
		{
			elist(_t,f, step);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t269;
		_t = _t.getNextSibling();
		node3=stmtOrStmtList(_t,f);
		_t = retTree_;
		_t = __t262;
		_t = _t.getNextSibling();
		
		node = f.CreateFor(node4, temps, ncond, step, node3);
		
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Turns either a single statement or an SLIST into a block. Both paths sort results into temps
	/// and stmts by the same rule, so a body such as x++ gives one entry in stmts and an empty
	/// temps.
	/// </summary>
	public VsNode  stmtOrStmtList(antlr.collections.AST _t,
		 VsFactory f 
	) {
		 VsNode node ;
		
		node = null;
		
		List temps = new System.Collections.Generic.List<VsNode>();
		List stmts = new System.Collections.Generic.List<VsNode>();
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case BREAK:
		case CONTINUE:
		case DO:
		case FOR:
		case IF:
		case RETURN:
		case SWITCH:
		case TRY:
		case WHILE:
		case EMPTY_STAT:
		case EXPR:
		case LABELED_STAT:
		case VARIABLE_DEF:
		{
			singleStmt(_t,f, temps, stmts);
			_t = retTree_;
			break;
		}
		case SLIST:
		{
			stmtList(_t,f, temps, stmts);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		
		// The block's first argument is a new empty list; in functionExpr that slot carries the
		// parameters.
		node = f.CreateBlock(new System.Collections.Generic.List<VsNode>(), temps, stmts);
		
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Builds a call from the FUNCTION_CALL children in order: receiver, selector IDENT, then
	/// ELIST. For FUNCTION_CALL(IDENT obj, IDENT foo, ELIST with two EXPR children), it calls
	/// f.CreateFnCall with the variable node for obj, "foo" and an array of the two argument nodes.
	/// </summary>
	public VsNode  functionCall(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		VsNode rec = null;
		List args = new System.Collections.Generic.List<VsNode>();
		string fn = "";
		
		antlr.collections.AST __t243 = _t;
		match(_t,FUNCTION_CALL);
		_t = _t.getFirstChild();
		rec=receiver(_t,f);
		_t = retTree_;
		fn=selector(_t);
		_t = retTree_;
		elist(_t,f, args);
		_t = retTree_;
		
		node = f.CreateFnCall(rec, fn, args.ToArray());
		
		_t = __t243;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Accepts only an IDENT, THIS, SUPER or a parenthesized expression as the target of a call or
	/// class expression. Only the IDENT form gets a source node here.
	/// </summary>
	public VsNode  receiver(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		if ( _t==null ) _t=ASTNULL;
		antlr.collections.AST c = null;
		switch ( _t.Type ) {
		case IDENT:
		{
			c = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			node = f.Variable(c.getText()); node.SetSource(c);
			break;
		}
		case THIS:
		{
			match(_t,THIS);
			_t = _t.getNextSibling();
			node = f.ThisVar();
			break;
		}
		case SUPER:
		{
			match(_t,SUPER);
			_t = _t.getNextSibling();
			node = f.SuperVar();
			break;
		}
		case PAREN_EXPR:
		{
			node=parenExpr(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Returns the method name, which must be the IDENT that comes directly after the receiver.
	/// </summary>
	public string  selector(antlr.collections.AST _t) {
		 string s ;
		
		s = "";
		
		antlr.collections.AST i = null;
		
		i = _t;
		match(_t,IDENT);
		_t = _t.getNextSibling();
		
		s = i.getText();
		
		retTree_ = _t;
		return s;
	}
	
	/// <summary>
	/// Walks an SLIST and sorts each statement. A VARIABLE_DEF whose node the factory reports as a
	/// temp goes into temps; every other statement goes into stmts in tree order. A null result
	/// from statement, meaning an unsupported statement kind, goes to Vm.Error and is not added.
	/// </summary>
	public void stmtList(antlr.collections.AST _t,
		VsFactory f, List temps, List stmts
	) {
		
		VsNode node = null;
		antlr.collections.AST __t245 = _t;
		match(_t,SLIST);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((tokenSet_1_.member(_t.Type))) {
				// s1 keeps the statement's own tree node, so the VARIABLE_DEF test checks the tree
				// node's type rather than the built node.
				antlr.collections.AST s1 = _t;
				node=statement(_t,f);
				_t = retTree_;
				
				// Statements the factory marks as temps are moved to a separate list. Order is
				// kept within each list but not between the two. For example, a temp declared
				// after a statement still ends up in temps. A later reference to the temp is the
				// same node, but it is a statement.
				if (node == null) Vm.Error("break, continue, do, switch, try and labels are not supported");
				else if (node.IsTemp() && s1.Type == VARIABLE_DEF) 
				{	// an initialiser runs where the var stands
					temps.Add(node);
					// For a temp whose z_ub_z() is non-null, stmts gets Operator2(ASSIGN, node,
					// node.z_ub_z()) at the statement's position. When z_ub_z() is null, only
					// temps grows.
					if (node.z_ub_z() != null)
						stmts.Add(f.Operator2(ASSIGN, node, node.z_ub_z()));
				}
				else
					stmts.Add(node);
				
			}
			else {
				goto _loop246;
			}
			
		}
		_loop246:;
		} // ( ... )*
		_t = __t245;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds an anonymous function as a block. The optional FUNCTION_ARGS names become parameter
	/// definitions, and the SLIST body is sorted into temps and stmts; all three go to
	/// f.CreateBlock(args, temps, stmts). Without FUNCTION_ARGS, args stays empty.
	/// </summary>
	public VsNode  functionExpr(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		List args = new System.Collections.Generic.List<VsNode>();
		List stmts = new System.Collections.Generic.List<VsNode>();
		List temps = new System.Collections.Generic.List<VsNode>();
		
		antlr.collections.AST __t234 = _t;
		match(_t,FUNCTION_EXPR);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case FUNCTION_ARGS:
		{
			functionArgs(_t,f, args);
			_t = retTree_;
			break;
		}
		case SLIST:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		stmtList(_t,f, temps, stmts);
		_t = retTree_;
		
		node = f.CreateBlock(args, temps, stmts);
		
		_t = __t234;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Each IDENT child becomes f.VariableDef(false, name, null), the same form argList builds for
	/// method parameters.
	/// </summary>
	public void functionArgs(antlr.collections.AST _t,
		 VsFactory f 
, List args
	) {
		
		antlr.collections.AST s1 = null;
		antlr.collections.AST __t230 = _t;
		match(_t,FUNCTION_ARGS);
		_t = _t.getFirstChild();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==IDENT)) {
				s1 = _t;
				match(_t,IDENT);
				_t = _t.getNextSibling();
				args.Add(f.VariableDef(false, s1.getText(), null));
			}
			else {
				goto _loop236;
			}
			
		}
		_loop236:;
		} // ( ... )*
		_t = __t230;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds f.ClassExpr from the receiver inside CLASS_EXPR, so the same four receiver forms are
	/// accepted here.
	/// </summary>
	public VsNode  classExpr(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		VsNode rec;
		antlr.collections.AST __t219 = _t;
		match(_t,CLASS_EXPR);
		_t = _t.getFirstChild();
		rec=receiver(_t,f);
		_t = retTree_;
		
		node = f.ClassExpr(rec);
		
		_t = __t219;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Builds a dotted name from a left-nested DOT tree. For a.b.c, shaped DOT(DOT(a, b), c), the
	/// inner call returns "a.b" and the outer one appends '.' and "c", giving "a.b.c".
	/// </summary>
	public string  identifier(antlr.collections.AST _t) {
		 string p ;
		
		p = "";
		antlr.collections.AST i=null;
		antlr.collections.AST i2=null;
		
		if ( _t==null ) _t=ASTNULL;
		string str1;
		switch ( _t.Type ) {
		case IDENT:
		{
			i = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			p=i.getText();
			break;
		}
		case DOT:
		{
			str1 = "";
			antlr.collections.AST __t352 = _t;
			match(_t,DOT);
			_t = _t.getFirstChild();
			str1=identifier(_t);
			_t = retTree_;
			i2 = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			_t = __t352;
			_t = _t.getNextSibling();
			p=str1 + '.' + i2.getText();
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return p;
	}
	
	/// <summary>
	/// Works like identifier, but the last segment may be a STAR, and that segment is joined with
	/// '/' instead of '.'. So DOT(DOT(a, b), c) gives "a.b/c", and a single IDENT gives its own
	/// text unchanged.
	/// </summary>
	public string  identifierStar(antlr.collections.AST _t,
		 VsFactory f 
	) {
		 string p ;
		
		p = "";
		antlr.collections.AST accTree=null;
		
		if ( _t==null ) _t=ASTNULL;
		string str1, str2;
		switch ( _t.Type ) {
		case IDENT:
		{
			accTree = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			p=accTree.getText();
			break;
		}
		case DOT:
		{
			str1 = "";
						str2 = "";
			antlr.collections.AST __t356 = _t;
			match(_t,DOT);
			_t = _t.getFirstChild();
			str1=identifier(_t);
			_t = retTree_;
			str2=starOrIdent(_t);
			_t = retTree_;
			_t = __t356;
			_t = _t.getNextSibling();
			p=str1 + "/" + str2;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return p;
	}
	
	/// <summary>
	/// Returns the text of the IDENT or STAR node; it is the last segment that identifierStar
	/// joins.
	/// </summary>
	public string  starOrIdent(antlr.collections.AST _t) {
		 string p ;
		
		p = "";
		antlr.collections.AST i=null;
		antlr.collections.AST s=null;
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case IDENT:
		{
			i = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			p=i.getText();
			break;
		}
		case STAR:
		{
			s = _t;
			match(_t,STAR);
			_t = _t.getNextSibling();
			p=s.getText();
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return p;
	}
	
	/// <summary>
	/// Builds f.CreateIf(condition, then-block, else-block). Both branches go through
	/// stmtOrStmtList, so each becomes a block even when written as a single statement. node2 stays
	/// null when there is no third child.
	/// </summary>
	public VsNode  ifStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		VsNode nCond, node1, node2 = null;
		
		antlr.collections.AST __t216 = _t;
		match(_t,IF);
		_t = _t.getFirstChild();
		nCond=expression(_t,f);
		_t = retTree_;
		node1=stmtOrStmtList(_t,f);
		_t = retTree_;
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case BREAK:
		case CONTINUE:
		case DO:
		case FOR:
		case IF:
		case RETURN:
		case SWITCH:
		case TRY:
		case WHILE:
		case EMPTY_STAT:
		case EXPR:
		case LABELED_STAT:
		case SLIST:
		case VARIABLE_DEF:
		{
			node2=stmtOrStmtList(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t216;
		_t = _t.getNextSibling();
		node = f.CreateIf(nCond, node1, node2);
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Checks the label IDENT and walks the labeled statement. Nothing is built, so statement
	/// returns null for it.
	/// </summary>
	public void labeledStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t240 = _t;
		match(_t,LABELED_STAT);
		_t = _t.getFirstChild();
		match(_t,IDENT);
		_t = _t.getNextSibling();
		statement(_t,f);
		_t = retTree_;
		_t = __t240;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Joins a run of sibling nodes: an IDENT, then any number of pairs of a separator node and an
	/// IDENT, with each separator's text placed between the names and nothing else added. Siblings
	/// with the texts "a", "-" and "b" give "a-b".
	/// </summary>
	public string  typeName(antlr.collections.AST _t) {
		 string p ;
		
		p = "";
		antlr.collections.AST i=null;
		antlr.collections.AST o=null;
		antlr.collections.AST i2=null;
		
		i = _t;
		match(_t,IDENT);
		_t = _t.getNextSibling();
		p=i.getText();
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			// Any real node type, from 4 up to LITERAL_const, counts as a separator; only ASTNULL
			// at the end of the list stops the loop. Two IDENTs in a row therefore read as
			// separator plus name, and the node after a separator must be an IDENT or match
			// throws.
			if (((_t.Type >= 4 && _t.Type <= LITERAL_const))) {
				o=_t;
				_t = _t == ASTNULL ? null : _t.getNextSibling();
				i2 = _t;
				match(_t,IDENT);
				_t = _t.getNextSibling();
				p+=o.getText() + i2.getText();
			}
			else {
				goto _loop265;
			}
			
		}
		_loop265:;
		} // ( ... )*
		retTree_ = _t;
		return p;
	}
	
	/// <summary>
	/// Sets b[1] for STATIC and b[0] for const. The caller owns the array and reads it only after
	/// every modifier has been walked.
	/// </summary>
	public void modifier(antlr.collections.AST _t,
		 bool[] b 
	) {
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case STATIC:
		{
			match(_t,STATIC);
			_t = _t.getNextSibling();
			b[1]=true;
			break;
		}
		case LITERAL_const:
		{
			match(_t,LITERAL_const);
			_t = _t.getNextSibling();
			b[0]=true;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks nested ARRAY_DECLARATOR nodes, each with an optional size EXPR, recursing into the
	/// inner declarator before reading this level's size. Nothing is built.
	/// </summary>
	public void newArrayDeclarator(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t250 = _t;
		match(_t,ARRAY_DECLARATOR);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case ARRAY_DECLARATOR:
		{
			newArrayDeclarator(_t,f);
			_t = retTree_;
			break;
		}
		case 3:
		case EXPR:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case EXPR:
		{
			expression(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t250;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds f.CreateNewInstance(class name, arguments). The name is the first child's text, read
	/// without a type check, and the arguments come from the ELIST that must follow it.
	/// </summary>
	public VsNode  newExpr(antlr.collections.AST _t,
		 VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST id = null;
		List args = new System.Collections.Generic.List<VsNode>();
		
		antlr.collections.AST __t252 = _t;
		match(_t,NEW_EXPR);
		_t = _t.getFirstChild();
		id = _t;
		if ( _t==null ) throw new antlr.MismatchedTokenException();
		_t = _t.getNextSibling();
		elist(_t,f, args );
		_t = retTree_;
		
		node = f.CreateNewInstance(id.getText(), args.ToArray());
		
		_t = __t252;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Returns the inner node unchanged, so PAREN_EXPR(PLUS(a, b)) yields the Operator2 node for
	/// PLUS itself.
	/// </summary>
	public VsNode  parenExpr(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST __t250 = _t;
		match(_t,PAREN_EXPR);
		_t = _t.getFirstChild();
		node=expr(_t,f);
		_t = retTree_;
		_t = __t250;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Consumes a THIS subtree and returns f.ThisVar(), passing over any children of the THIS node.
	/// </summary>
	public VsNode  thisVar(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST __t254 = _t;
		match(_t,THIS);
		_t = _t.getFirstChild();
		node = f.ThisVar();
		_t = __t254;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Builds f.Variable(name) for a bare IDENT and records that IDENT as the node's source.
	/// </summary>
	public VsNode  variable(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST id = null;
		id = _t;
		match(_t,IDENT);
		_t = _t.getNextSibling();
		
		node = f.Variable(id.getText());
		node.SetSource(id);
		
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Builds f.CreateReturn with the returned expression's node, or with null for a bare return.
	/// </summary>
	public VsNode  returnStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		VsNode p = null;
		antlr.collections.AST __t203 = _t;
		match(_t,RETURN);
		_t = _t.getFirstChild();
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case EXPR:
		{
			p=expression(_t,f);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		node = f.CreateReturn(p);
		_t = __t203;
		_t = _t.getNextSibling();
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Applies the same temp and statement sorting as stmtList to one statement that has no SLIST
	/// around it. So a loop body of x = 1 and one of { x = 1 } are sorted alike.
	/// </summary>
	public void singleStmt(antlr.collections.AST _t,
		 VsFactory f 
, List temps, List stmts
	) {
		
		antlr.collections.AST s1 = _t;
		VsNode node = statement(_t, f); _t = retTree_;
		if (node == null) Vm.Error("break, continue, do, switch, try and labels are not supported");
		else if (node.IsTemp() && s1.Type == VARIABLE_DEF) 
		{	// an initialiser runs where the var stands
			temps.Add(node);
			if (node.z_ub_z() != null)
				stmts.Add(f.Operator2(ASSIGN, node, node.z_ub_z()));
		}
		else
			stmts.Add(node);
		
		retTree_ = _t;
	}
	
	/// <summary>
	/// A variable statement is just variableDef. Whether it becomes a temp is decided later by
	/// stmtList or singleStmt.
	/// </summary>
	public VsNode  varStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		node=variableDef(_t,f);
		_t = retTree_;
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Walks the switch value and each CASE_GROUP in turn. Nothing is built, so statement returns
	/// null for a switch.
	/// </summary>
	public void switchStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t212 = _t;
		match(_t,SWITCH);
		_t = _t.getFirstChild();
		expression(_t,f);
		_t = retTree_;
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==CASE_GROUP)) {
				caseGroup(_t,f);
				_t = retTree_;
			}
			else {
				goto _loop217;
			}
			
		}
		_loop217:;
		} // ( ... )*
		_t = __t212;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Walks the TRY body, any number of CATCH clauses, then an optional FINALLY. Anything else
	/// after the catches throws. Nothing is built.
	/// </summary>
	public void tryBlock(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t206 = _t;
		match(_t,TRY);
		_t = _t.getFirstChild();
		stmtBlock(_t,f);
		_t = retTree_;
		{ // ( ... )*
		for (;;) {
			if ( _t==null ) _t=ASTNULL;
			if ((_t.Type==CATCH)) {
				catchClause(_t,f);
				_t = retTree_;
			}
			else {
				goto _loop207;
			}
			
		}
		_loop207:;
		} // ( ... )*
		{
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case 3:
		{
			break;
		}
		case FINALLY:
		{
			antlr.collections.AST __t208 = _t;
			match(_t,FINALLY);
			_t = _t.getFirstChild();
			stmtBlock(_t,f);
			_t = retTree_;
			_t = __t208;
			_t = _t.getNextSibling();
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		}
		_t = __t206;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds f.CreateWhile(condition, body block). The body always becomes a block because it goes
	/// through stmtOrStmtList.
	/// </summary>
	public VsNode  whileStmt(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		VsNode nCond; VsNode node2;
		
		antlr.collections.AST __t211 = _t;
		match(_t,WHILE);
		_t = _t.getFirstChild();
		nCond=expression(_t,f);
		_t = retTree_;
		node2=stmtOrStmtList(_t,f);
		_t = retTree_;
		_t = __t211;
		_t = _t.getNextSibling();
		node = f.CreateWhile(nCond, node2);
		retTree_ = _t;
		return node;
	}
	
	public void superVar(antlr.collections.AST _t,
		VsFactory f
	) {
		
		antlr.collections.AST __t255 = _t;
		match(_t,SUPER);
		_t = _t.getFirstChild();
		f.SuperVar();
		_t = __t255;
		_t = _t.getNextSibling();
		retTree_ = _t;
	}
	
	/// <summary>
	/// Accepts a plain or dotted name, or VAR.
	/// </summary>
	public void type(antlr.collections.AST _t) {
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case DOT:
		case IDENT:
		{
			identifier(_t);
			_t = retTree_;
			break;
		}
		case VAR:
		{
			builtInType(_t);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
	}
	
	/// <summary>
	/// Accepts an IDENT preceded by any number of LBRACK siblings, recursing once per LBRACK. For
	/// example, LBRACK, LBRACK, IDENT consumes all three nodes.
	/// </summary>
	public void variableDeclarator(antlr.collections.AST _t) {
		
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case IDENT:
		{
			match(_t,IDENT);
			_t = _t.getNextSibling();
			break;
		}
		case LBRACK:
		{
			match(_t,LBRACK);
			_t = _t.getNextSibling();
			variableDeclarator(_t);
			_t = retTree_;
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
	}
	
	/// <summary>
	/// Reads the optional ASSIGN that follows a variable's name. With an ASSIGN, its first child
	/// goes through initializer and the cursor moves past the ASSIGN. With no node left (case 3),
	/// null is returned and nothing is consumed.
	/// </summary>
	public VsNode  varInitializer(antlr.collections.AST _t,
		VsFactory f
	) {
		 VsNode node ;
		
		node = null;
		
		antlr.collections.AST __t251 = _t;
		if ( _t==null ) _t=ASTNULL;
		switch ( _t.Type ) {
		case ASSIGN:
		{
			match(_t,ASSIGN);
			_t = _t.getFirstChild();
			node=initializer(_t,f);
			_t = retTree_;
			_t = __t251;
			_t = _t.getNextSibling();
			break;
		}
		case 3:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(_t);
		}
		}
		retTree_ = _t;
		return node;
	}
	
	/// <summary>
	/// Builds the words for tokenSet_0_. ANTLR's BitSet reads bit n as token type n, 64 types to
	/// each long, so extra trailing zero words change nothing.
	/// </summary>
	private static long[] mk_tokenSet_0_() {
		long[] data = {633348762501120L, 293569604616192L, 2097152L, 0L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Display names indexed by node type code. Entries 0 and 2 have no constant above; every other
	/// entry lines up with its constant, ending with const at LITERAL_const, 156.
	/// </summary>
	public static readonly string[] tokenNames_ = new string[] {
		"\"<0>\"",
		"\"EOF\"",
		"\"<2>\"",
		"\"NULL_TREE_LOOKAHEAD\"",
		"\"as\"",
		"\"break\"",
		"\"case\"",
		"\"catch\"",
		"\"class\"",
		"\"continue\"",
		"\"default\"",
		"\"do\"",
		"\"DOT\"",
		"\"dynamic\"",
		"\"else\"",
		"\"enum\"",
		"\"extends\"",
		"\"false\"",
		"\"finally\"",
		"\"for\"",
		"\"function\"",
		"\"get\"",
		"\"goto\"",
		"\"handler\"",
		"\"if\"",
		"\"in\"",
		"\"include\"",
		"\"instanceof\"",
		"\"is\"",
		"\"maps\"",
		"\"namespace\"",
		"\"new\"",
		"\"nil\"",
		"\"null\"",
		"\"NUM_DOUBLE\"",
		"\"NUM_FLT\"",
		"\"NUM_LONG\"",
		"\"primitive\"",
		"\"public\"",
		"\"return\"",
		"\"set\"",
		"\"static\"",
		"\"super\"",
		"\"switch\"",
		"\"this\"",
		"\"throw\"",
		"\"true\"",
		"\"try\"",
		"\"typeof\"",
		"\"undefined\"",
		"\"use\"",
		"\"var\"",
		"\"while\"",
		"\"with\"",
		"\"SHARP\"",
		"\"DOLLAR\"",
		"\"QUESTION\"",
		"\"LPAREN\"",
		"\"RPAREN\"",
		"\"LBRACK\"",
		"\"RBRACK\"",
		"\"LCURLY\"",
		"\"RCURLY\"",
		"\"COLON\"",
		"\"COMMA\"",
		"\"ASSIGN\"",
		"\"EQUAL\"",
		"\"LNOT\"",
		"\"BNOT\"",
		"\"NOT_EQUAL\"",
		"\"DIV\"",
		"\"DIV_ASSIGN\"",
		"\"PLUS\"",
		"\"PLUS_ASSIGN\"",
		"\"INC\"",
		"\"MINUS\"",
		"\"MINUS_ASSIGN\"",
		"\"DEC\"",
		"\"STAR\"",
		"\"STAR_ASSIGN\"",
		"\"MOD\"",
		"\"MOD_ASSIGN\"",
		"\"SR\"",
		"\"SR_ASSIGN\"",
		"\"BSR\"",
		"\"BSR_ASSIGN\"",
		"\"GTE\"",
		"\"GTHAN\"",
		"\"SL\"",
		"\"SL_ASSIGN\"",
		"\"LTE\"",
		"\"LTHAN\"",
		"\"BXOR\"",
		"\"BXOR_ASSIGN\"",
		"\"BOR\"",
		"\"BOR_ASSIGN\"",
		"\"LOR\"",
		"\"BAND\"",
		"\"BAND_ASSIGN\"",
		"\"LAND\"",
		"\"SEMI\"",
		"\"WS\"",
		"\"SL_COMMENT\"",
		"\"ML_COMMENT\"",
		"\"CHR_LIT\"",
		"\"STR_LIT\"",
		"\"IDENT\"",
		"\"NUM_INT\"",
		"\"ESC\"",
		"\"EXPONENT\"",
		"\"FLOAT_SUFFIX\"",
		"\"HEX_DIGIT\"",
		"\"ARRAY_CONST\"",
		"\"ARRAY_DECLARATOR\"",
		"\"ARRAY_INIT\"",
		"\"ARRAY_LIST\"",
		"\"CASE_GROUP\"",
		"\"CLASS_BLOCK\"",
		"\"CLASS_DEF\"",
		"\"CLASS_EXPR\"",
		"\"CTOR_CALL\"",
		"\"CTOR_DEF\"",
		"\"ELIST\"",
		"\"EMPTY_STAT\"",
		"\"EXPR\"",
		"\"EXTENDS_CLAUSE\"",
		"\"FOR_CONDITION\"",
		"\"FOR_INIT\"",
		"\"FOR_ITERATOR\"",
		"\"FUNCTION_ARGS\"",
		"\"FUNCTION_CALL\"",
		"\"FUNCTION_EXPR\"",
		"\"INDEX_OP\"",
		"\"LABELED_STAT\"",
		"\"LOADER_STAT\"",
		"\"MAPS_CLAUSE\"",
		"\"METHOD_DEF\"",
		"\"MODIFIERS\"",
		"\"NEW_EXPR\"",
		"\"PACKAGE_DEF\"",
		"\"PARAMETER_DEF\"",
		"\"PARAMETERS\"",
		"\"PAREN_EXPR\"",
		"\"POST_DEC\"",
		"\"POST_INC\"",
		"\"PRIMITIVE_DEF\"",
		"\"RETURN_EXPR\"",
		"\"SLIST\"",
		"\"STATIC_INIT\"",
		"\"SYMBOL_CONST\"",
		"\"SUPER_CTOR_CALL\"",
		"\"TYPE\"",
		"\"UNARY_MINUS\"",
		"\"UNARY_PLUS\"",
		"\"VARIABLE_DEF\"",
		"\"PACKAGE\"",
		"\"const\""
	};
	
	/// <summary>
	/// arrayList uses this membership test to decide whether the next child is another array
	/// element.
	/// </summary>
	public static readonly BitSet tokenSet_0_ = new BitSet(mk_tokenSet_0_());
	/// <summary>
	/// Words for tokenSet_1_, laid out the same way as those for tokenSet_0_.
	/// </summary>
	private static long[] mk_tokenSet_1_() {
		long[] data = {4653682981866016L, 1729382256910270464L, 67108896L, 0L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// stmtBlock and stmtList use this set to decide whether the next child of an SLIST starts
	/// another statement. The first child outside it ends the list.
	/// </summary>
	public static readonly BitSet tokenSet_1_ = new BitSet(mk_tokenSet_1_());
	
	}
}
