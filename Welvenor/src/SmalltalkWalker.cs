/*
 * Walks an ANTLR tree for one Smalltalk method and rebuilds it as ParseNode objects through the
 * ParseNodeFactory passed to every rule. start expects a METHOD node and runs the pattern,
 * temporaries, primitive and statement rules in the order the children appear. Each rule matches
 * one node type, descends into its children, and hands the next unread sibling back through the
 * inherited retTree_ field, which the caller must copy into its own cursor before calling the next
 * rule. Message rules take an already built receiver and wrap it, so a chain nests left to right,
 * and MsgType tags each message by its full selector. The m_level field tracks block depth during
 * the walk and is passed to the factory with each variable and temp name.
 */
namespace Welvenor {

using System;
using System.Collections.Generic;

using antlr;
using antlr.collections;
using antlr.collections.impl;


/// <summary>
/// Each rule method takes the node to start at, returns what it built, and leaves retTree_ on the
/// first sibling it did not consume.
/// </summary>
public class SmalltalkWalker : antlr.TreeParser
{
	/// <summary>
	/// Token type numbers carried by the tree's nodes; the rules switch on these values. EOF and
	/// NULL_TREE_LOOKAHEAD use new to hide the inherited members of the same name.
	/// </summary>
	public new const int EOF = 1;
	public new const int NULL_TREE_LOOKAHEAD = 3;
	public const int NextToken = 4;
	public const int CharAlpha = 5;
	public const int CharAnd = 6;
	public const int CharAt = 7;
	public const int CharBang = 8;
	public const int CharBar = 9;
	public const int CharCaret = 10;
	public const int CharColon = 11;
	public const int CharComma = 12;
	public const int CharCr = 13;
	public const int CharDblQuote = 14;
	public const int CharDigit = 15;
	public const int CharDiv = 16;
	public const int CharDollar = 17;
	public const int CharEqual = 18;
	public const int CharExp = 19;
	public const int CharFf = 20;
	public const int CharGreater = 21;
	public const int CharLBracket = 22;
	public const int CharLess = 23;
	public const int CharLf = 24;
	public const int CharLower = 25;
	public const int CharLParen = 26;
	public const int CharMinus = 27;
	public const int CharMod = 28;
	public const int CharNonAlpha = 29;
	public const int CharNot = 30;
	public const int CharPercent = 31;
	public const int CharPeriod = 32;
	public const int CharPlus = 33;
	public const int CharRadix = 34;
	public const int CharRBracket = 35;
	public const int CharRParen = 36;
	public const int CharSemi = 37;
	public const int CharSharp = 38;
	public const int CharSp = 39;
	public const int CharSQuote = 40;
	public const int CharStar = 41;
	public const int CharTab = 42;
	public const int CharUpper = 43;
	/// <summary>
	/// Of the lexer token types from 44 to 64, only Keyword is matched below, as the keyword parts
	/// of a method pattern.
	/// </summary>
	public const int LitChar = 44;
	public const int LitDec = 45;
	public const int LitDecExp = 46;
	public const int LitFalse = 47;
	public const int LitInt = 48;
	public const int LitIntBas = 49;
	public const int LitNil = 50;
	public const int LitSelf = 51;
	public const int LitStr1 = 52;
	public const int LitStr2 = 53;
	public const int LitSuper = 54;
	public const int LitTrue = 55;
	public const int Assign = 56;
	public const int Comment = 57;
	public const int Identifier = 58;
	public const int Keyword = 59;
	public const int KeywordSeq = 60;
	public const int Op = 61;
	public const int OpSeq = 62;
	public const int Primitive = 63;
	public const int Ws = 64;
	/// <summary>
	/// Tree node kinds from 65 up are what the rules match. LIT_SYMBOL is never matched; it is only
	/// passed to the factory as a literal kind.
	/// </summary>
	public const int ASSIGNMENT = 65;
	public const int BINARY_MESSAGE = 66;
	public const int BINARY_OPERAND = 67;
	public const int BINARY_PATTERN = 68;
	public const int BINARY_SELECTOR = 69;
	public const int BLOCK = 70;
	public const int BLOCK_ARGS = 71;
	public const int CASCADED_MESSAGES = 72;
	public const int EXPRESSION = 73;
	public const int KEYWORD = 74;
	public const int KEYWORD_MESSAGE = 75;
	public const int KEYWORD_PATTERN = 76;
	public const int KEYWORD_SELECTOR = 77;
	public const int LIT_ARRAY = 78;
	public const int LIT_CHAR = 79;
	public const int LIT_DEC = 80;
	public const int LIT_INT = 81;
	public const int LIT_STR = 82;
	public const int LIT_SYMBOL = 83;
	public const int METHOD = 84;
	public const int NUMBER_CONSTANT = 85;
	public const int PRIMITIVE = 86;
	public const int RESERVED_SYMBOL = 87;
	public const int PSEUDO_RECEIVER = 88;
	public const int RETURN = 89;
	public const int SHARP_CONSTANT = 90;
	public const int TEMP_NAME = 91;
	public const int TEMPORARIES = 92;
	public const int UNARY_MESSAGE = 93;
	public const int UNARY_PATTERN = 94;
	public const int UNARY_SELECTOR = 95;
	public const int VARIABLE_NAME = 96;
	public const int LitIntRadixed = 97;

  /// <summary>
  /// Block nesting depth during the walk. block raises it before reading block arguments and
  /// statements and lowers it afterwards, and variableNode and tempNode pass it to the factory. It
  /// starts at 0 for a new walker, and start does not reset it.
  /// </summary>
  int m_level;

  /// <summary>
  /// Picks the message kind by exact match on the whole selector string, so "ifTrue:ifFalse:" gets
  /// GetMsgIfTrue_IfFalse_, while "ifTrue:" alone gets GetMsgIfTrue_. Any selector not listed,
  /// including every binary selector, gets GetMsgNormal. A different keyword order is a separate
  /// case, for example "ifFalse:ifTrue:".
  /// </summary>
  int MsgType(string selector, ParseNodeFactory f) {
    switch (selector) {
    case "ifTrue:"          : return f.GetMsgIfTrue_();          
    case "ifFalse:"         : return f.GetMsgIfFalse_();         
    case "ifTrue:ifFalse:"  : return f.GetMsgIfTrue_IfFalse_();  
    case "ifFalse:ifTrue:"  : return f.GetMsgIfFalse_IfTrue_();  
    case "and:"             : return f.GetMsgAnd_();             
    case "or:"              : return f.GetMsgOr_();              
    case "whileFalse:"      : return f.GetMsgWhileFalse_();      
    case "whileTrue:"       : return f.GetMsgWhileTrue_();      
    case "whileFalse"       : return f.GetMsgWhileFalse();       
    case "whileTrue"        : return f.GetMsgWhileTrue();        
    case "to:do:"           : return f.GetMsgTo_Do_();           
    case "to:by:do:"        : return f.GetMsgTo_By_Do_();        
    case "caseOf:"          : return f.GetMsgCaseOf_();          
    case "caseOf:otherwise:": return f.GetMsgCaseOf_Otherwise_();
    case "ifNil:"           : return f.GetMsgIfNil_();           
    case "ifNotNil:"        : return f.GetMsgIfNotNil_();        
    case "ifNil:ifNotNil:"  : return f.GetMsgIfNil_IfNotNil_();  
    case "ifNotNil:ifNil:"  : return f.GetMsgIfNotNil_IfNil_();  
    default                 : return f.GetMsgNormal();           
    }
  }
  
	/// <summary>
	/// Gives the base TreeParser the name table indexed by token type, which it uses when it
	/// reports errors.
	/// </summary>
	public SmalltalkWalker()
	{
		tokenNames = tokenNames_;
	}

	/// <summary>
	/// Entry point for one method tree. It returns null if the walk fails before CreateMethodNode
	/// is reached. The three lists are filled by the rules it calls, not returned from them.
	/// </summary>
	public  ParseNode  start(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			// The rules fill these lists in place. args and temps keep source order, so argument i
			// of the method pattern is args[i].
			List<ParseNode> stmts = new List<ParseNode>(); List<ParseNode> temps = new List<ParseNode>(); List<ParseNode> args = new List<ParseNode>();
			string nm = ""; string primStr = "";
			bool hasReturnStmt = false;
			
			// Saves the METHOD node so the walk can return to it after the children and step to
			// its sibling. Every rule that owns a node does the same save, descend and restore.
			AST __t458 = _t;
			match(_t,METHOD);
			_t = _t.getFirstChild();
			// The child order is fixed: pattern first, then optional temporaries, then an optional
			// primitive, then statements. Calling these out of order would make the optional rules
			// see node types they reject.
			nm=nameAndArgs(_t,f,args);
			_t = retTree_;
			temporaries(_t,f,temps);
			_t = retTree_;
			primStr=primitive(_t);
			_t = retTree_;
			hasReturnStmt=statements(_t,f,stmts);
			_t = retTree_;
			_t = __t458;
			_t = _t.getNextSibling();
			// primStr is "" when there is no primitive. hasReturnStmt is true if any top-level
			// statement reported true from z_pp_z.
			self = f.CreateMethodNode(false, nm, args.ToArray(), temps.ToArray(), primStr, stmts.ToArray(), hasReturnStmt);
		}
		catch (RecognitionException ex) {
			// Recovery used by every rule: the error is reported, the cursor moves one sibling
			// past the failing node, and the partly built result is returned instead of the
			// exception.
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		// The caller reads this right after the call; the next rule call overwrites it.
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Returns the selector and appends the argument variables to args. A unary pattern adds no
	/// arguments, a binary pattern adds one, and a keyword pattern adds one per keyword.
	/// </summary>
	public  string  nameAndArgs(AST _t,
		ParseNodeFactory f, List<ParseNode> args
	) //throws RuntimeException
{
		string nm = ""; AST kwTok = null;		
		
		try {      // for error handling
			// A missing node becomes ASTNULL so its Type can be read at the end of a child list
			// without a null check at each test.
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case UNARY_PATTERN:
			{
				AST __t460 = _t;
				match(_t,UNARY_PATTERN);
				_t = _t.getFirstChild();
				nm=unarySelector(_t);
				_t = retTree_;
				_t = __t460;
				_t = _t.getNextSibling();
				break;
			}
			case BINARY_PATTERN:
			{
				ParseNode arg=null;
				AST __t461 = _t;
				match(_t,BINARY_PATTERN);
				_t = _t.getFirstChild();
				nm=binarySelector(_t);
				_t = retTree_;
				arg=variableNode(_t,f);
				_t = retTree_;
				_t = __t461;
				_t = _t.getNextSibling();
				args.Add(arg);
				break;
			}
			case KEYWORD_PATTERN:
			{
				ParseNode arg=null;
				AST __t462 = _t;
				match(_t,KEYWORD_PATTERN);
				_t = _t.getFirstChild();
				{ // ( ... )*
					// Zero keyword pairs are accepted here, which gives nm "" and no arguments.
					for (;;) {
						if (_t == null) _t = ASTNULL;
						if ((_t.Type==Keyword)) {
							kwTok = _t;
							match(_t,Keyword);
							_t = _t.getNextSibling();
							arg=variableNode(_t,f);
							_t = retTree_;
							// Keyword texts are joined with no separator, so texts "at:" and
							// "put:" give "at:put:", with args in the same order.
							nm += kwTok.getText(); args.Add(arg);
						}
						else {
							break;
						}
						
					}
				} // ( ... )*
				_t = __t462;
				_t = _t.getNextSibling();
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return nm;
	}
	
	/// <summary>
	/// Optional TEMPORARIES node. Each VARIABLE_NAME child is added to temps at the current
	/// m_level.
	/// </summary>
	public  void temporaries(AST _t,
		ParseNodeFactory f, List<ParseNode> temps
	) //throws RuntimeException
{
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case TEMPORARIES:
			{
				ParseNode v=null;
				AST __t466 = _t;
				match(_t,TEMPORARIES);
				_t = _t.getFirstChild();
				{ // ( ... )*
					for (;;) {
						if (_t == null) _t = ASTNULL;
						if ((_t.Type==VARIABLE_NAME)) {
							v=variableNode(_t,f);
							_t = retTree_;
							temps.Add(v);
						}
						else {
							break;
						}
						
					}
				} // ( ... )*
				_t = __t466;
				_t = _t.getNextSibling();
				break;
			}
			// These are the node types that may follow the temporaries, or the end of the list.
			// Not having temporaries is accepted only when one of them comes next; anything else
			// throws.
			case NULL_TREE_LOOKAHEAD:
			case ASSIGNMENT:
			case EXPRESSION:
			case PRIMITIVE:
			case RETURN:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
	}
	
	/// <summary>
	/// Optional PRIMITIVE node. It returns "" when the node is absent, and that "" reaches
	/// CreateMethodNode.
	/// </summary>
	public  string  primitive(AST _t) //throws RuntimeException
{
		string primStr = "";  AST strTok = null;		
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case PRIMITIVE:
			{
				AST __t470 = _t;
				match(_t,PRIMITIVE);
				_t = _t.getFirstChild();
				strTok = _t;
				// A PRIMITIVE node with no child cannot be read, so this throws instead of
				// dereferencing null.
				if (null == _t) throw new MismatchedTokenException();
				_t = _t.getNextSibling();
				primStr = strTok.getText();
				// Drops the first 11 characters of the token text, then strips any run of '<',
				// space, quote and '>' characters from both ends. A text shorter than 11
				// characters makes Substring throw ArgumentOutOfRangeException, which the
				// RecognitionException handler does not catch.
				char[] charsToTrim = {'<',' ','\'','>'}; primStr = primStr.Substring(11).Trim(charsToTrim);
				_t = __t470;
				_t = _t.getNextSibling();
				break;
			}
			case NULL_TREE_LOOKAHEAD:
			case ASSIGNMENT:
			case EXPRESSION:
			case RETURN:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return primStr;
	}
	
	/// <summary>
	/// Walks statements until it meets a node that is not an assignment, expression or return. An
	/// empty body yields an empty list and false.
	/// </summary>
	public  bool  statements(AST _t,
		ParseNodeFactory f, List<ParseNode> stmts
	) //throws RuntimeException
{
		bool hasReturnStmt = false;
		
		try {      // for error handling
			{ // ( ... )*
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if (((_t.Type==ASSIGNMENT || _t.Type==EXPRESSION || _t.Type==RETURN))) {
						ParseNode stmt=statement(_t,f);
						_t = retTree_;
						// The flag is ORed in, so a single statement whose z_pp_z returns true
						// makes the result true, whatever follows.
						hasReturnStmt |= stmt.z_pp_z();stmts.Add(stmt);
					}
					else {
						break;
					}
					
				}
			} // ( ... )*
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return hasReturnStmt;
	}
	
	/// <summary>
	/// Returns the text of the UNARY_SELECTOR node's only child.
	/// </summary>
	public  string  unarySelector(AST _t) //throws RuntimeException
{
		// It starts as null, not "", so a failure before the token is read returns null. The
		// binary and keyword selector rules return "" in that case.
		string nm = null; AST tok = null;
		
		try {      // for error handling
			AST __t476 = _t;
			match(_t,UNARY_SELECTOR);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t476;
			_t = _t.getNextSibling();
			nm = tok.getText();
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return nm;
	}
	
	/// <summary>
	/// Returns the text of the BINARY_SELECTOR node's only child. It is used for binary patterns,
	/// binary messages and symbols.
	/// </summary>
	public  string  binarySelector(AST _t) //throws RuntimeException
{
		string nm = ""; AST tok = null;
		
		try {      // for error handling
			AST __t484 = _t;
			match(_t,BINARY_SELECTOR);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t484;
			_t = _t.getNextSibling();
			nm = tok.getText();
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return nm;
	}
	
	/// <summary>
	/// Builds a variable node from the name under a VARIABLE_NAME node, tagged with the current
	/// block depth. Its callers are method arguments, temporaries, assignment targets and
	/// primaries.
	/// </summary>
	public  ParseNode  variableNode(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST nm = null;
		
		try {      // for error handling
			AST __t464 = _t;
			match(_t,VARIABLE_NAME);
			_t = _t.getFirstChild();
			nm = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t464;
			_t = _t.getNextSibling();
			self = f.CreateVariableNode(nm.getText(), m_level);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// The grammar allows one or more target names, as in a := b := expr. Each name gets its own
	/// assignment node, nested so the rightmost name is assigned first.
	/// </summary>
	public  ParseNode  assignment(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			// For "a := b := 3", vns is [a, b]. The loop below first wraps 3 as Assign(b, 3), then
			// wraps that result as Assign(a, Assign(b, 3)).
			ParseNode vn = null; ParseNode exp = null; List<ParseNode> vns = new List<ParseNode>();
			AST __t488 = _t;
			match(_t,ASSIGNMENT);
			_t = _t.getFirstChild();
			{ // ( ... )+
				int _cnt490 = 0;
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if ((_t.Type==VARIABLE_NAME)) {
						vn=variableNode(_t,f);
						_t = retTree_;
						vns.Add(vn);
					}
					else {
						// An ASSIGNMENT node with no VARIABLE_NAME child fails here before any
						// expression is read.
						if (_cnt490 >= 1) { break; } else { throw new NoViableAltException(_t);}
					}
					
					_cnt490++;
				}
			}  // ( ... )+
			// The value must be an EXPRESSION node. expression matches nothing else.
			exp=expression(_t,f);
			_t = retTree_;
			_t = __t488;
			_t = _t.getNextSibling();
			self = exp;
			for (int i = vns.Count - 1; i >= 0; i--) {
				self = f.CreateAssignmentNode(vns[i], self);
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Reads a primary, then an optional message chain, then an optional cascade. For a bare
	/// primary, self stays null and the primary itself is returned.
	/// </summary>
	public  ParseNode  expression(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			ParseNode x = null;
			AST __t501 = _t;
			match(_t,EXPRESSION);
			_t = _t.getFirstChild();
			x=primary(_t,f);
			_t = retTree_;
			if (_t == null) _t = ASTNULL;
			// Only a message node or the end of the children may follow the primary. Any other
			// type throws.
			switch ( _t.Type ) {
			case UNARY_MESSAGE:
			case BINARY_MESSAGE:
			case KEYWORD_MESSAGE:
			{
				self=messages(_t,f,x);
				_t = retTree_;
				{
					if (_t == null) _t = ASTNULL;
					switch ( _t.Type ) {
					case CASCADED_MESSAGES:
					{
						// The cascade's receiver is the receiver of the first chain's last message,
						// which the cascade evaluates once. The first chain's last message is
						// passed in as the first cascade entry.
						self=cascades(_t,f,self.DetachReceiver(),self);
						_t = retTree_;
						break;
					}
					case NULL_TREE_LOOKAHEAD:
					{
						break;
					}
					default:
					{
						throw new NoViableAltException(_t);
					}
					}
				}
				break;
			}
			case NULL_TREE_LOOKAHEAD:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			_t = __t501;
			_t = _t.getNextSibling();
			// This fallback applies only when no message followed. If messages failed and returned
			// null, the primary is returned instead.
			if (self == null) self = x;
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Chooses between the two statement forms by node type. statement uses it, and so does primary
	/// for a nested assignment or expression.
	/// </summary>
	public  ParseNode  assignmentOrExpression(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode x = null;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case ASSIGNMENT:
			{
				x=assignment(_t,f);
				_t = retTree_;
				break;
			}
			case EXPRESSION:
			{
				x=expression(_t,f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return x;
	}
	
	/// <summary>
	/// Builds one binary message on the given receiver with exactly one argument, the operand. The
	/// result becomes the receiver of the next message in a chain.
	/// </summary>
	public  ParseNode  binaryMessage(AST _t,
		ParseNodeFactory f, ParseNode rcvr
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			ParseNode x;
			List<ParseNode> args = new List<ParseNode>();
			string nm = "";
			
			AST __t490 = _t;
			match(_t,BINARY_MESSAGE);
			_t = _t.getFirstChild();
			nm=binarySelector(_t);
			_t = retTree_;
			x=binaryOperand(_t,f);
			_t = retTree_;
			_t = __t490;
			_t = _t.getNextSibling();
			// The args list always holds one element here.
			args.Add(x); self = f.CreateMessageNode(rcvr, nm, args.ToArray(), MsgType(nm, f));
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// A binary argument is a primary followed by any number of unary messages. For "b size + 1",
	/// the operand of + is built from the BINARY_OPERAND node holding b and size, giving size(b).
	/// </summary>
	public  ParseNode  binaryOperand(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			AST __t492 = _t;
			match(_t,BINARY_OPERAND);
			_t = _t.getFirstChild();
			self=primary(_t,f);
			_t = retTree_;
			{ // ( ... )*
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if ((_t.Type==UNARY_MESSAGE)) {
						self=unaryMessage(_t,f,self);
						_t = retTree_;
					}
					else {
						break;
					}
					
				}
			} // ( ... )*
			_t = __t492;
			_t = _t.getNextSibling();
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Dispatches on the node kind of a receiver or operand: variable, literal, pseudo-receiver,
	/// block, or a nested assignment or expression.
	/// </summary>
	public  ParseNode  primary(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode x = null;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case VARIABLE_NAME:
			{
				x=variableNode(_t,f);
				_t = retTree_;
				break;
			}
			case NUMBER_CONSTANT:
			case LIT_CHAR:
			case RESERVED_SYMBOL:
			case LIT_STR:
			case SHARP_CONSTANT:
			{
				x=literal(_t,f);
				_t = retTree_;
				break;
			}
			case PSEUDO_RECEIVER:
			{
				x=pseudoReceiver(_t,f);
				_t = retTree_;
				break;
			}
			case BLOCK:
			{
				x=block(_t,f);
				_t = retTree_;
				break;
			}
			// A nested ASSIGNMENT or EXPRESSION node is handled as its own tree, so grouping in
			// the tree decides evaluation order.
			case ASSIGNMENT:
			case EXPRESSION:
			{
				x=assignmentOrExpression(_t,f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return x;
	}
	
	/// <summary>
	/// Wraps the receiver in a message with no arguments. self starts as rcvr, so a failure before
	/// the node is made returns the receiver unchanged.
	/// </summary>
	public  ParseNode  unaryMessage(AST _t,
		ParseNodeFactory f, ParseNode rcvr
	) //throws RuntimeException
{
		ParseNode self = rcvr;
		
		try {      // for error handling
			string nm = ""; List<ParseNode> args = new List<ParseNode>();
			
			AST __t498 = _t;
			match(_t,UNARY_MESSAGE);
			_t = _t.getFirstChild();
			nm=unarySelector(_t);
			_t = retTree_;
			_t = __t498;
			_t = _t.getNextSibling();
			self = f.CreateMessageNode(self, nm, args.ToArray(), MsgType(nm, f));
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Text of a KEYWORD_SELECTOR node. It is reached only from litSymbol, for symbol literals.
	/// </summary>
	public  string  keywordSelector(AST _t) //throws RuntimeException
{
		string nm = ""; AST tok = null;
		
		try {      // for error handling
			AST __t513 = _t;
			match(_t,KEYWORD_SELECTOR);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t513;
			_t = _t.getNextSibling();
			nm = tok.getText();
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return nm;
	}
	
	/// <summary>
	/// Collects block arguments and statements one level deeper than the enclosing code, then
	/// builds a block node. Block arguments go into the factory's temps slot.
	/// </summary>
	public  ParseNode  block(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			List<ParseNode> temps = new List<ParseNode>(); List<ParseNode> stmts = new List<ParseNode>();
			bool hasReturnStmt = false;
			
			AST __t515 = _t;
			match(_t,BLOCK);
			_t = _t.getFirstChild();
			// Raised before blockArgs, so block arguments and every name inside the block get the
			// inner depth. A block nested in a top-level block gets depth 2 when the walker starts
			// from 0.
			++m_level;
			blockArgs(_t,f,temps);
			_t = retTree_;
			hasReturnStmt=statements(_t,f,stmts);
			_t = retTree_;
			--m_level;
			_t = __t515;
			_t = _t.getNextSibling();
			self = f.CreateBlockNode(temps.ToArray(), stmts.ToArray(), hasReturnStmt);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Optional BLOCK_ARGS node. As with temporaries, its absence is accepted only when a statement
	/// node or the end of the list comes next.
	/// </summary>
	public  void blockArgs(AST _t,
		ParseNodeFactory f, List<ParseNode> args
	) //throws RuntimeException
{
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case BLOCK_ARGS:
			{
				AST __t521 = _t;
				match(_t,BLOCK_ARGS);
				_t = _t.getFirstChild();
				blockArgs2(_t,f,args);
				_t = retTree_;
				_t = __t521;
				_t = _t.getNextSibling();
				break;
			}
			case NULL_TREE_LOOKAHEAD:
			case ASSIGNMENT:
			case EXPRESSION:
			case RETURN:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
	}
	
	/// <summary>
	/// Reads consecutive TEMP_NAME nodes into args and stops at the first other type. It reads none
	/// if the list is empty.
	/// </summary>
	public  void blockArgs2(AST _t,
		ParseNodeFactory f, List<ParseNode> args
	) //throws RuntimeException
{
		
		try {      // for error handling
			ParseNode v=null;
			{ // ( ... )*
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if ((_t.Type==TEMP_NAME)) {
						v=tempNode(_t,f);
						_t = retTree_;
						args.Add(v);
					}
					else {
						break;
					}
					
				}
			} // ( ... )*
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
	}
	
	/// <summary>
	/// Like variableNode, but for TEMP_NAME nodes, and it builds through CreateTempNode at the
	/// current depth.
	/// </summary>
	public  ParseNode  tempNode(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST nm = null;
		
		try {      // for error handling
			AST __t527 = _t;
			match(_t,TEMP_NAME);
			_t = _t.getFirstChild();
			nm = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t527;
			_t = _t.getNextSibling();
			self = f.CreateTempNode(nm.getText(), m_level);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Builds one cascade node whose entries are the first chain's last message, passed in as msg,
	/// followed by each cascaded message. For "x foo; bar; baz" the entries are foo, bar and baz,
	/// three in all, sharing one receiver.
	/// </summary>
	public  ParseNode  cascades(AST _t,
		ParseNodeFactory f, ParseNode rcvr, ParseNode msg
	) //throws RuntimeException
{
		ParseNode self = msg;
		
		try {      // for error handling
			// The first entry goes in before the walk, so the cascade always has at least two
			// entries when cascadedMessages succeeds.
			List<ParseNode> msgs = new List<ParseNode>(); msgs.Add(msg);
			
			AST __t514 = _t;
			match(_t,CASCADED_MESSAGES);
			_t = _t.getFirstChild();
			cascadedMessages(_t,f,rcvr,msgs);
			_t = retTree_;
			_t = __t514;
			_t = _t.getNextSibling();
			// On failure self is still msg, so the caller gets the uncascaded message back.
			self = f.CreateCascadeNode(rcvr, msgs.ToArray());
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Needs at least one cascaded message. Each is built against the same rcvr, never against the
	/// previous message's result, and leaves its receiver to the cascade.
	/// </summary>
	public  void cascadedMessages(AST _t,
		ParseNodeFactory f, ParseNode rcvr, List<ParseNode> msgs
	) //throws RuntimeException
{
		
		try {      // for error handling
			ParseNode node = null;
			{ // ( ... )+
				int _cnt520 = 0;
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if (((_t.Type==BINARY_MESSAGE || _t.Type==KEYWORD_MESSAGE || _t.Type==UNARY_MESSAGE))) {
						node=message(_t,f,rcvr);
						_t = retTree_;
						node.DetachReceiver();
						msgs.Add(node);
					}
					else {
						if (_cnt520 >= 1) { break; } else { throw new NoViableAltException(_t);}
					}
					
					_cnt520++;
				}
			}  // ( ... )+
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
	}
	
	/// <summary>
	/// Builds exactly one message of any of the three kinds on rcvr. On failure it returns rcvr
	/// unchanged.
	/// </summary>
	public  ParseNode  message(AST _t,
		ParseNodeFactory f, ParseNode rcvr
	) //throws RuntimeException
{
		ParseNode self = rcvr;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case UNARY_MESSAGE:
			{
				self=unaryMessage(_t,f,self);
				_t = retTree_;
				break;
			}
			case BINARY_MESSAGE:
			{
				self=binaryMessage(_t,f,self);
				_t = retTree_;
				break;
			}
			case KEYWORD_MESSAGE:
			{
				self=keywordMessage(_t,f,self);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Accepts three chain shapes: one or more unary messages, then any binary messages, then at
	/// most one keyword message; one or more binary messages, then at most one keyword message; or
	/// a single keyword message. Each message takes the previous result as receiver, so "x foo + 2
	/// at: 1" becomes at:(+(foo(x), 2), 1).
	/// </summary>
	public  ParseNode  messages(AST _t,
		ParseNodeFactory f, ParseNode rcvr
	) //throws RuntimeException
{
		ParseNode self = rcvr;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case UNARY_MESSAGE:
			{
				{ // ( ... )+
					int _cnt530 = 0;
					for (;;) {
						if (_t == null) _t = ASTNULL;
						if ((_t.Type==UNARY_MESSAGE)) {
							self=unaryMessage(_t,f,self);
							_t = retTree_;
						}
						else {
							if (_cnt530 >= 1) { break; } else { throw new NoViableAltException(_t);}
						}
						
						_cnt530++;
					}
				}  // ( ... )+
				{ // ( ... )*
					for (;;) {
						if (_t == null) _t = ASTNULL;
						if ((_t.Type==BINARY_MESSAGE)) {
							self=binaryMessage(_t,f,self);
							_t = retTree_;
						}
						else {
							break;
						}
						
					}
				} // ( ... )*
				{
					if (_t == null) _t = ASTNULL;
					// After the unary and binary parts only a keyword message, a cascade or the
					// end may follow. A cascade is left for expression to read.
					switch ( _t.Type ) {
					case KEYWORD_MESSAGE:
					{
						self=keywordMessage(_t,f,self);
						_t = retTree_;
						break;
					}
					case NULL_TREE_LOOKAHEAD:
					case CASCADED_MESSAGES:
					{
						break;
					}
					default:
					{
						throw new NoViableAltException(_t);
					}
					}
				}
				break;
			}
			case BINARY_MESSAGE:
			{
				{ // ( ... )+
					int _cnt534 = 0;
					for (;;) {
						if (_t == null) _t = ASTNULL;
						if ((_t.Type==BINARY_MESSAGE)) {
							self=binaryMessage(_t,f,self);
							_t = retTree_;
						}
						else {
							if (_cnt534 >= 1) { break; } else { throw new NoViableAltException(_t);}
						}
						
						_cnt534++;
					}
				}  // ( ... )+
				{
					if (_t == null) _t = ASTNULL;
					switch ( _t.Type ) {
					case KEYWORD_MESSAGE:
					{
						self=keywordMessage(_t,f,self);
						_t = retTree_;
						break;
					}
					case NULL_TREE_LOOKAHEAD:
					case CASCADED_MESSAGES:
					{
						break;
					}
					default:
					{
						throw new NoViableAltException(_t);
					}
					}
				}
				break;
			}
			case KEYWORD_MESSAGE:
			{
				self=keywordMessage(_t,f,self);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Text of one KEYWORD node's child, such as one part of a keyword message selector.
	/// </summary>
	public  string  keyword(AST _t) //throws RuntimeException
{
		string kw = ""; AST tok = null;
		
		try {      // for error handling
			AST __t511 = _t;
			match(_t,KEYWORD);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t511;
			_t = _t.getNextSibling();
			kw = tok.getText();
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return kw;
	}
	
	/// <summary>
	/// Builds one keyword message. The selector is the joined keyword parts and the arguments
	/// follow keyword order.
	/// </summary>
	public  ParseNode  keywordMessage(AST _t,
		ParseNodeFactory f, ParseNode rcvr
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			List<ParseNode> args = new List<ParseNode>(); string nm = "";
			
			AST __t536 = _t;
			match(_t,KEYWORD_MESSAGE);
			_t = _t.getFirstChild();
			nm=keywordMessage2(_t,f,args);
			_t = retTree_;
			_t = __t536;
			_t = _t.getNextSibling();
			// MsgType sees the full joined selector, so "to:" and "do:" together select
			// GetMsgTo_Do_, not two separate kinds.
			self = f.CreateMessageNode(rcvr, nm, args.ToArray(), MsgType(nm, f));
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// It needs at least one keyword and operand pair. Each pair appends to nm and args, which
	/// keeps them in step: the ith keyword goes with args[i].
	/// </summary>
	public  string  keywordMessage2(AST _t,
		ParseNodeFactory f, List<ParseNode> args
	) //throws RuntimeException
{
		string nm = "";
		
		try {      // for error handling
			string kw=""; ParseNode x = null;
			{ // ( ... )+
				int _cnt539 = 0;
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if ((_t.Type==KEYWORD)) {
						kw=keyword(_t);
						_t = retTree_;
						x=keywordOperand(_t,f);
						_t = retTree_;
						// With keyword texts "to:", "by:" and "do:", nm grows from "to:" to
						// "to:by:" to "to:by:do:", and args gets three entries.
						nm += kw; args.Add(x);
					}
					else {
						if (_cnt539 >= 1) { break; } else { throw new NoViableAltException(_t);}
					}
					
					_cnt539++;
				}
			}  // ( ... )+
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return nm;
	}
	
	/// <summary>
	/// A keyword argument is a binary operand followed by any binary messages. It has no wrapping
	/// node, so it starts at the BINARY_OPERAND sibling. In "a at: b size + 1" the argument becomes
	/// +(size(b), 1).
	/// </summary>
	public  ParseNode  keywordOperand(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			self=binaryOperand(_t,f);
			_t = retTree_;
			{ // ( ... )*
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if ((_t.Type==BINARY_MESSAGE)) {
						self=binaryMessage(_t,f,self);
						_t = retTree_;
					}
					else {
						break;
					}
					
				}
			} // ( ... )*
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Dispatches on the five literal node kinds a primary can hold. Symbols and literal arrays
	/// both arrive as SHARP_CONSTANT.
	/// </summary>
	public  ParseNode  literal(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case LIT_CHAR:
			{
				self=litChar(_t,f);
				_t = retTree_;
				break;
			}
			case LIT_STR:
			{
				self=litStr(_t,f);
				_t = retTree_;
				break;
			}
			case NUMBER_CONSTANT:
			{
				self=litNum(_t,f);
				_t = retTree_;
				break;
			}
			case RESERVED_SYMBOL:
			{
				self=reservedSymbol(_t,f);
				_t = retTree_;
				break;
			}
			case SHARP_CONSTANT:
			{
				self=sharpConstant(_t,f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Passes the raw token text and this walker's LIT_CHAR number to the factory, which decides
	/// how to read it. The string, symbol, integer, decimal, reserved and pseudo-receiver literals
	/// follow the same pattern.
	/// </summary>
	public  ParseNode  litChar(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST tok = null;
		
		try {      // for error handling
			AST __t548 = _t;
			match(_t,LIT_CHAR);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t548;
			_t = _t.getNextSibling();
			self = f.CreateLiteralNode(tok.getText(), LIT_CHAR);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// A NUMBER_CONSTANT node wraps exactly one LIT_INT or LIT_DEC node.
	/// </summary>
	public  ParseNode  litNum(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			AST __t556 = _t;
			match(_t,NUMBER_CONSTANT);
			_t = _t.getFirstChild();
			self=litIntOrDec(_t,f);
			_t = retTree_;
			_t = __t556;
			_t = _t.getNextSibling();
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Raw token text, tagged RESERVED_SYMBOL for the factory.
	/// </summary>
	public  ParseNode  reservedSymbol(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST tok = null;
		
		try {      // for error handling
			AST __t550 = _t;
			match(_t,RESERVED_SYMBOL);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t550;
			_t = _t.getNextSibling();
			self = f.CreateLiteralNode(tok.getText(), RESERVED_SYMBOL);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Raw string token text, tagged LIT_STR.
	/// </summary>
	public  ParseNode  litStr(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST tok = null;
		
		try {      // for error handling
			AST __t546 = _t;
			match(_t,LIT_STR);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t546;
			_t = _t.getNextSibling();
			self = f.CreateLiteralNode(tok.getText(), LIT_STR);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Unwraps SHARP_CONSTANT and hands its one child to sharpLiteral.
	/// </summary>
	public  ParseNode  sharpConstant(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			AST __t558 = _t;
			match(_t,SHARP_CONSTANT);
			_t = _t.getFirstChild();
			self=sharpLiteral(_t,f);
			_t = retTree_;
			_t = __t558;
			_t = _t.getNextSibling();
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Picks the integer or decimal rule by child type. Any other type throws NoViableAltException.
	/// </summary>
	public  ParseNode  litIntOrDec(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case LIT_INT:
			{
				self=litInt(_t,f);
				_t = retTree_;
				break;
			}
			case LIT_DEC:
			{
				self=litDec(_t,f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Raw integer token text, tagged LIT_INT.
	/// </summary>
	public  ParseNode  litInt(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST tok = null;
		
		try {      // for error handling
			AST __t574 = _t;
			match(_t,LIT_INT);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t574;
			_t = _t.getNextSibling();
			self = f.CreateLiteralNode(tok.getText(), LIT_INT);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Raw decimal token text, tagged LIT_DEC.
	/// </summary>
	public  ParseNode  litDec(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST tok = null;
		
		try {      // for error handling
			AST __t576 = _t;
			match(_t,LIT_DEC);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t576;
			_t = _t.getNextSibling();
			self = f.CreateLiteralNode(tok.getText(), LIT_DEC);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// A symbol or a literal array. litArrayElement calls it directly for nested symbols and
	/// arrays, with no SHARP_CONSTANT node around them.
	/// </summary>
	public  ParseNode  sharpLiteral(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case BINARY_SELECTOR:
			case UNARY_SELECTOR:
			case KEYWORD_SELECTOR:
			{
				self=litSymbol(_t,f);
				_t = retTree_;
				break;
			}
			case LIT_ARRAY:
			{
				AST __t587 = _t;
				match(_t,LIT_ARRAY);
				_t = _t.getFirstChild();
				// litArray walks the LIT_ARRAY node's children. An empty node gives a literal
				// array with no elements.
				self=litArray(_t,f);
				_t = retTree_;
				_t = __t587;
				_t = _t.getNextSibling();
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Uses the selector's text as the symbol name, so the symbol for the keyword selector node
	/// holding "at:put:" is built from that same string.
	/// </summary>
	public  ParseNode  litSymbol(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			string nm = "";
			{
				if (_t == null) _t = ASTNULL;
				switch ( _t.Type ) {
				case BINARY_SELECTOR:
				{
					nm=binarySelector(_t);
					_t = retTree_;
					break;
				}
				case KEYWORD_SELECTOR:
				{
					nm=keywordSelector(_t);
					_t = retTree_;
					break;
				}
				case UNARY_SELECTOR:
				{
					nm=unarySelector(_t);
					_t = retTree_;
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
			}
			self = f.CreateLiteralNode(nm, LIT_SYMBOL);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Collects elements until the current node's type is not in tokenSet_0_, including at the end
	/// of the list. The loop never fails on its own, so no elements is a valid result.
	/// </summary>
	public  ParseNode  litArray(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			List<ParseNode> array = new List<ParseNode>(); ParseNode x = null;
			{ // ( ... )*
				for (;;) {
					if (_t == null) _t = ASTNULL;
					if ((tokenSet_0_.member(_t.Type))) {
						x=litArrayElement(_t,f);
						_t = retTree_;
						array.Add(x);
					}
					else {
						break;
					}
					
				}
			} // ( ... )*
			self = f.CreateLiteralArray(array.ToArray());
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Array elements may be characters, strings, numbers, reserved symbols, bare selectors or
	/// nested arrays. Nested arrays recurse through sharpLiteral and litArray to any depth.
	/// </summary>
	public  ParseNode  litArrayElement(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case LIT_CHAR:
			{
				self=litChar(_t,f);
				_t = retTree_;
				break;
			}
			case LIT_STR:
			{
				self=litStr(_t,f);
				_t = retTree_;
				break;
			}
			case NUMBER_CONSTANT:
			{
				self=litNum(_t,f);
				_t = retTree_;
				break;
			}
			case RESERVED_SYMBOL:
			{
				self=reservedSymbol(_t,f);
				_t = retTree_;
				break;
			}
			case BINARY_SELECTOR:
			case KEYWORD_SELECTOR:
			case LIT_ARRAY:
			case UNARY_SELECTOR:
			{
				self=sharpLiteral(_t,f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// Raw token text, tagged PSEUDO_RECEIVER for the factory.
	/// </summary>
	public  ParseNode  pseudoReceiver(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;  AST tok = null;
		
		try {      // for error handling
			AST __t569 = _t;
			match(_t,PSEUDO_RECEIVER);
			_t = _t.getFirstChild();
			tok = _t;
			if (null == _t) throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			_t = __t569;
			_t = _t.getNextSibling();
			self = f.CreateLiteralNode(tok.getText(), PSEUDO_RECEIVER);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// A RETURN node holds one EXPRESSION child, never a bare assignment. Its value is wrapped by
	/// CreateReturnNode.
	/// </summary>
	public  ParseNode  returnExpression(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode self = null;
		
		try {      // for error handling
			ParseNode x = null;
			AST __t570 = _t;
			match(_t,RETURN);
			_t = _t.getFirstChild();
			x=expression(_t,f);
			_t = retTree_;
			_t = __t570;
			_t = _t.getNextSibling();
			self = f.CreateReturnNode(x);
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return self;
	}
	
	/// <summary>
	/// One statement of a method or block body. RETURN goes to returnExpression, and the other two
	/// kinds go to assignmentOrExpression.
	/// </summary>
	public  ParseNode  statement(AST _t,
		ParseNodeFactory f
	) //throws RuntimeException
{
		ParseNode n = null;
		
		try {      // for error handling
			if (_t == null) _t = ASTNULL;
			switch ( _t.Type ) {
			case ASSIGNMENT:
			case EXPRESSION:
			{
				n=assignmentOrExpression(_t,f);
				_t = retTree_;
				break;
			}
			case RETURN:
			{
				n=returnExpression(_t,f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
		}
		catch (RecognitionException ex) {
			reportError(ex);
			if (null != _t) {
				_t = _t.getNextSibling();
			}
		}
		retTree_ = _t;
		return n;
	}
	
	
	/// <summary>
	/// Display names indexed by token type, so each string sits at the index equal to its constant,
	/// ending with LitIntRadixed at 97. Indices 0 and 2 have no constant and carry only numbered
	/// names.
	/// </summary>
	public static readonly string[] tokenNames_ = new string[] {
		@"""<0>""",
		@"""EOF""",
		@"""<2>""",
		@"""NULL_TREE_LOOKAHEAD""",
		@"""NextToken""",
		@"""CharAlpha""",
		@"""CharAnd""",
		@"""CharAt""",
		@"""CharBang""",
		@"""CharBar""",
		@"""CharCaret""",
		@"""CharColon""",
		@"""CharComma""",
		@"""CharCr""",
		@"""CharDblQuote""",
		@"""CharDigit""",
		@"""CharDiv""",
		@"""CharDollar""",
		@"""CharEqual""",
		@"""CharExp""",
		@"""CharFf""",
		@"""CharGreater""",
		@"""CharLBracket""",
		@"""CharLess""",
		@"""CharLf""",
		@"""CharLower""",
		@"""CharLParen""",
		@"""CharMinus""",
		@"""CharMod""",
		@"""CharNonAlpha""",
		@"""CharNot""",
		@"""CharPercent""",
		@"""CharPeriod""",
		@"""CharPlus""",
		@"""CharRadix""",
		@"""CharRBracket""",
		@"""CharRParen""",
		@"""CharSemi""",
		@"""CharSharp""",
		@"""CharSp""",
		@"""CharSQuote""",
		@"""CharStar""",
		@"""CharTab""",
		@"""CharUpper""",
		@"""LitChar""",
		@"""LitDec""",
		@"""LitDecExp""",
		@"""LitFalse""",
		@"""LitInt""",
		@"""LitIntBas""",
		@"""LitNil""",
		@"""LitSelf""",
		@"""LitStr1""",
		@"""LitStr2""",
		@"""LitSuper""",
		@"""LitTrue""",
		@"""Assign""",
		@"""Comment""",
		@"""Identifier""",
		@"""Keyword""",
		@"""KeywordSeq""",
		@"""Op""",
		@"""OpSeq""",
		@"""Primitive""",
		@"""Ws""",
		@"""ASSIGNMENT""",
		@"""BINARY_MESSAGE""",
		@"""BINARY_OPERAND""",
		@"""BINARY_PATTERN""",
		@"""BINARY_SELECTOR""",
		@"""BLOCK""",
		@"""BLOCK_ARGS""",
		@"""CASCADED_MESSAGES""",
		@"""EXPRESSION""",
		@"""KEYWORD""",
		@"""KEYWORD_MESSAGE""",
		@"""KEYWORD_PATTERN""",
		@"""KEYWORD_SELECTOR""",
		@"""LIT_ARRAY""",
		@"""LIT_CHAR""",
		@"""LIT_DEC""",
		@"""LIT_INT""",
		@"""LIT_STR""",
		@"""LIT_SYMBOL""",
		@"""METHOD""",
		@"""NUMBER_CONSTANT""",
		@"""PRIMITIVE""",
		@"""RESERVED_SYMBOL""",
		@"""PSEUDO_RECEIVER""",
		@"""RETURN""",
		@"""SHARP_CONSTANT""",
		@"""TEMP_NAME""",
		@"""TEMPORARIES""",
		@"""UNARY_MESSAGE""",
		@"""UNARY_PATTERN""",
		@"""UNARY_SELECTOR""",
		@"""VARIABLE_NAME""",
		@"""LitIntRadixed"""
	};
	
	/// <summary>
	/// Builds the word array behind tokenSet_0_. Only the second of the four words is nonzero.
	/// </summary>
	private static long[] mk_tokenSet_0_() {
		long[] data = new long[4];
		data[1]=2158288928L;
		return data;
	}
	/// <summary>
	/// Built once when the class is initialized. litArray tests membership in this set to decide
	/// whether another element follows.
	/// </summary>
	public static readonly BitSet tokenSet_0_ = new BitSet(mk_tokenSet_0_());
	
}
}
