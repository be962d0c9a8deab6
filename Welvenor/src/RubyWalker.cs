/*
 * Walks an ANTLR tree that a parser has already built and turns it into calls on an OpFactory,
 * which builds VistaExpression objects for classes, methods, statements and expressions. Each rule
 * method gets the current node and checks its token type with match or a switch. It then descends
 * into the node's children and, when done, stores the node after it in retTree_, which the caller
 * reads back before going on. Entry is start, which walks an optional package, then includes, then
 * class definitions and loader statements; class walking brackets each class's members between
 * ClassBegin and ClassEnd. Statement lists sort factory results into temporaries and ordinary
 * statements, and report statement kinds for which no expression is built.
 */
using System;
using antlr;
using antlr.collections.impl;
using Welvenor;
namespace Welvenor
{
	/// <summary>
	/// Tree parser whose constants are the type codes carried by the nodes it walks; every switch
	/// below compares a node's Type against them, so each value here must equal the code set on the
	/// tree's nodes.
	/// </summary>
	public  class RubyWalker : TreeParser
	{
		/// <summary>
		/// Each constant is a node type code, and tokenNames_ at the end is indexed by the same
		/// values, so renumbering a constant also means moving its name in that table.
		/// </summary>
		public const int EOF = 1;
		public const int NULL_TREE_LOOKAHEAD = 3;
		public const int LBRACK_ARRAY_ACCESS = 4;
		public const int LCURLY_BLOCK = 5;
		public const int COMMA_BETWEEN_UNDEF_PARAMETERS = 6;
		public const int LEADING_COLON2 = 7;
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
		public const int IF_MODIFIER = 120;
		public const int UNLESS_MODIFIER = 121;
		public const int WHILE_MODIFIER = 122;
		public const int UNTIL_MODIFIER = 123;
		public const int RESCUE_MODIFIER = 124;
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
		/// The codes skip from 151 to 153, yet tokenNames_ still holds a name at index 152, so the
		/// name table stays aligned with these values by index.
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
		public const int DO_IN_CONDITION = 166;
		public const int PARAMETERS = 167;
		public const int ARRAY_CONST = 168;
		public const int ARRAY_LIST = 169;
		public const int INDEX_OP = 170;
		public const int ARRAY_INIT = 171;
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
		public const int GTE = 198;
		public const int GTHAN = 199;
		public const int INSTANCEOF = 200;
		public const int LAND = 201;
		public const int LOR = 202;
		public const int LTE = 203;
		public const int LTHAN = 204;
		public const int SL = 205;
		public const int SL_ASSIGN = 206;
		public const int SR = 207;
		public const int SR_ASSIGN = 208;
		public const int DEC = 209;
		public const int INC = 210;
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
		public const int WHILE = 249;
		
		/// <summary>
		/// Hands the base TreeParser the name table indexed by these type codes.
		/// </summary>
		public RubyWalker()
		{
			tokenNames = tokenNames_;
		}
		/// <summary>
		/// Entry rule: the node passed is the first top-level node, and the walk goes on along its
		/// siblings. An optional PACKAGE_DEF comes first, then any number of INCLUDE nodes, then
		/// CLASS_DEF and LOADER_STAT nodes in any mix. Every include must come before the first
		/// class or loader statement, because the include loop is never re-entered.
		/// </summary>
		public void start(antlr.collections.AST _t,
			 OpFactory  f
		)
		{
			// A missing tree becomes ASTNULL, whose type is NULL_TREE_LOOKAHEAD. An empty input
			// therefore falls into the do-nothing case instead of failing on a null reference.
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case PACKAGE_DEF:
			{
				packageDefinition(_t);
				// Every rule leaves the next unconsumed sibling in retTree_, so the caller must
				// reload _t from it after each call, or it would walk the same node twice.
				_t = retTree_;
				break;
			}
			// These types begin the later loops, so they mean there is no package and nothing is
			// consumed here; any other first node type throws.
			case NULL_TREE_LOOKAHEAD:
			case CLASS_DEF:
			case INCLUDE:
			case LOADER_STAT:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			{	// ( ... )*
				// Stops at the first node that is not INCLUDE; each pass hands one include's text
				// to the factory before the next sibling is examined.
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type != INCLUDE)
						break;
					includeDefinition(_t, f);
					_t = retTree_;
				}
			}    // ( ... )*
			{	// ( ... )*
				// Class definitions and loader statements may alternate freely; the loop ends at
				// the first node of any other type, and that node is left unconsumed.
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type == CLASS_DEF)
					{
						classDefinition(_t, f);
						_t = retTree_;
					}
					else if (_t.Type == LOADER_STAT)
					{
						loaderStatement(_t, f);
						_t = retTree_;
					}
					else
					{
						break;
					}
				}
			}    // ( ... )*
			// Leaves the first unconsumed top-level node in retTree_; start itself does not check
			// whether anything remains after it.
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks a PACKAGE_DEF node whose first child is a plain or dotted identifier, then returns
		/// to the package node and leaves its sibling in retTree_.
		/// </summary>
		public void packageDefinition(antlr.collections.AST _t) 			//throws RecognitionException
{
			// This is the pattern used throughout: remember the root, descend to its first child,
			// walk the children a rule expects, restore the root, and step to its sibling. Any
			// extra children after the ones read are skipped, because the walk resumes from the
			// root's sibling.
			antlr.collections.AST __t65 = _t;
			match(_t,PACKAGE_DEF);
			_t = _t.getFirstChild();
			identifier(_t);
			_t = retTree_;
			
			_t = __t65;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Reads the first child of an INCLUDE node as raw text and passes it to Include on the
		/// factory; the child only has to exist, and its type is not checked.
		/// </summary>
		public void includeDefinition(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			antlr.collections.AST i = null;
			
			antlr.collections.AST __t67 = _t;
			match(_t,INCLUDE);
			_t = _t.getFirstChild();
			i = _t;
			// A missing child is reported as a mismatch here, so the getText call below never runs
			// on null.
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			
			_t = __t67;
			_t = _t.getNextSibling();
			// Include runs only after the node has been fully walked, so a throw earlier in this
			// method means the factory never sees the include.
			f.Include(i.getText());
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks CLASS_DEF. The first child is the class name, followed by an optional
		/// EXTENDS_CLAUSE, then an optional MAPS_CLAUSE, and then a required CLASS_BLOCK.
		/// </summary>
		public void classDefinition(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			antlr.collections.AST c = null;
			
			string ext = null;
			string map = null;
			
			antlr.collections.AST __t69 = _t;
			match(_t,CLASS_DEF);
			_t = _t.getFirstChild();
			c = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			{
				// Without an extends clause ext stays null. An extends clause holding NIL or
				// nothing yields the text "nil" from identifierOrNil, so the factory can receive
				// either null or "nil".
				if (_t == null)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case EXTENDS_CLAUSE:
				{
					ext = extendsClause(_t);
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
					throw new NoViableAltException(_t);
				}
				}
			}
			{
				if (_t == null)
					_t = ASTNULL;
				// An extends clause placed after the maps clause is not accepted: classBlock would
				// then be handed the EXTENDS_CLAUSE node, and its match throws.
				switch ( _t.Type )
				{
				case MAPS_CLAUSE:
				{
					map = mapsClause(_t);
					_t = retTree_;
					break;
				}
				case CLASS_BLOCK:
				{
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
			}
			// ClassBegin runs before any member is walked and ClassEnd after the last one, so
			// member calls such as AddClsVar fall between them. If classBlock throws, ClassEnd is
			// not reached.
			f.ClassBegin(c.getText(), ext, map);
			classBlock(_t, f);
			_t = retTree_;
			f.ClassEnd();
			
			_t = __t69;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks a LOADER_STAT wrapping one statement and passes the built expression to
		/// LoaderStatement. For kinds that statement does not build, the factory receives null.
		/// </summary>
		public void loaderStatement(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			VistaExpression stmt = null;
			
			antlr.collections.AST __t71 = _t;
			match(_t,LOADER_STAT);
			_t = _t.getFirstChild();
			stmt = statement(_t, f);
			_t = retTree_;
			
			_t = __t71;
			_t = _t.getNextSibling();
			f.LoaderStatement(stmt);
			retTree_ = _t;
		}
		
		/// <summary>
		/// Appends each PARAMETER_DEF under a PARAMETERS node, in order, to the caller's list. Each
		/// becomes a VariableDef with false in the slot that variableDef fills from the static
		/// flag, and no initializer. Zero parameters leave the list unchanged.
		/// </summary>
		public void argList(antlr.collections.AST _t,
			 OpFactory f,
			 System.Collections.Generic.List<VistaExpression> args
		) 													//throws RecognitionException
{
			string pName = "";
			antlr.collections.AST __t74 = _t;
			match(_t,PARAMETERS);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type != PARAMETER_DEF)
						break;
					pName = parmDef(_t);
					_t = retTree_;
					args.Add(f.VariableDef(false, pName, null));
				}
			}    // ( ... )*
			
			_t = __t74;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Returns the text of the IDENT that must be the first child of a PARAMETER_DEF; any later
		/// children are skipped when the walk moves to the sibling.
		/// </summary>
		public string  parmDef(antlr.collections.AST _t) 			//throws RecognitionException
{
			string name = "";
			
			antlr.collections.AST i_t = null;
			
			antlr.collections.AST __t79 = _t;
			match(_t,PARAMETER_DEF);
			_t = _t.getFirstChild();
			i_t = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			
			_t = __t79;
			_t = _t.getNextSibling();
			name = i_t.getText();
			retTree_ = _t;
			return name;
		}
		
		/// <summary>
		/// Builds an array constant from the ARRAY_LIST child: the elements are collected in order
		/// into cl and handed to ArrayConstant as an array.
		/// </summary>
		public VistaExpression  arrayConst(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			VistaExpression e = null;
			
			antlr.collections.AST first = null;
			System.Collections.Generic.List<VistaExpression> cl = new System.Collections.Generic.List<VistaExpression>();
			
			antlr.collections.AST __t87 = _t;
			match(_t,ARRAY_CONST);
			_t = _t.getFirstChild();
			// The sentinel is never recorded as a source position. If the child is missing, SetSource
			// receives null instead of ASTNULL.
			first = (_t == ASTNULL) ? null : _t;
			arrayList(_t, f, cl);
			_t = retTree_;
			// An ARRAY_LIST with no elements gives ArrayConstant an empty array rather than null.
			e = f.ArrayConstant(cl.ToArray());
			e.SetSource(first);
			_t = __t87;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return e;
		}
		
		/// <summary>
		/// Appends one built constant per child while the child's type is in tokenSet_0_. The first
		/// child outside the set ends the loop, and any children after it are skipped.
		/// </summary>
		public void arrayList(antlr.collections.AST _t,
			 OpFactory f,
			 System.Collections.Generic.List<VistaExpression> list
		) 									//throws RecognitionException
{
			VistaExpression element = null;
			
			antlr.collections.AST __t93 = _t;
			match(_t,ARRAY_LIST);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					// tokenSet_0_ is an ANTLR BitSet over long words: type t is a member when bit
					// t mod 64 of word t / 64 is set.
					if (!tokenSet_0_.member(_t.Type))
						break;
					element = constant(_t, f);
					_t = retTree_;
					list.Add(element);
				}
			}    // ( ... )*
			
			_t = __t93;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Turns a literal node into a factory constant, passing the node's own type code and raw
		/// text so the factory can tell the literal kinds apart; symbols and arrays go through
		/// their own rules.
		/// </summary>
		public VistaExpression   constant(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression constant = null;

			antlr.collections.AST numInt = null;
			antlr.collections.AST chrLit = null;
			antlr.collections.AST strLit = null;
			antlr.collections.AST numDouble = null;
			antlr.collections.AST false_t = null;
			antlr.collections.AST true_t = null;
			antlr.collections.AST null_t = null;
			antlr.collections.AST nil = null;
			antlr.collections.AST undefined = null;
			
			antlr.collections.AST symb = null;
			antlr.collections.AST arr = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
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
				if (null == _t)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case NUM_INT:
				{
					numInt = _t;
					match(_t,NUM_INT);
					_t = _t.getNextSibling();
					// The walker does not convert the text. For example, a NUM_INT node with text
					// 42 becomes Constant(NUM_INT, "42").
					constant = f.Constant(NUM_INT, numInt.getText());
					constant.SetSource(numInt);
					break;
				}
				case CHR_LIT:
				{
					chrLit = _t;
					match(_t,CHR_LIT);
					_t = _t.getNextSibling();
					constant = f.Constant(CHR_LIT, chrLit.getText());
					constant.SetSource(chrLit);
					break;
				}
				case STR_LIT:
				{
					strLit = _t;
					match(_t,STR_LIT);
					_t = _t.getNextSibling();
					constant = f.Constant(STR_LIT, strLit.getText());
					constant.SetSource(strLit);
					break;
				}
				case NUM_DOUBLE:
				{
					numDouble = _t;
					match(_t,NUM_DOUBLE);
					_t = _t.getNextSibling();
					constant = f.Constant(NUM_DOUBLE, numDouble.getText());
					constant.SetSource(numDouble);
					break;
				}
				case FALSE:
				{
					false_t = _t;
					match(_t,FALSE);
					_t = _t.getNextSibling();
					constant = f.Constant(FALSE, false_t.getText());
					constant.SetSource(false_t);
					break;
				}
				case TRUE:
				{
					true_t = _t;
					match(_t,TRUE);
					_t = _t.getNextSibling();
					constant = f.Constant(TRUE, true_t.getText());
					constant.SetSource(true_t);
					break;
				}
				case NULL:
				{
					null_t = _t;
					match(_t,NULL);
					_t = _t.getNextSibling();
					constant = f.Constant(NULL, null_t.getText());
					constant.SetSource(null_t);
					break;
				}
				case NIL:
				{
					nil = _t;
					match(_t,NIL);
					_t = _t.getNextSibling();
					constant = f.Constant(NIL, nil.getText());
					constant.SetSource(nil);
					break;
				}
				case UNDEFINED:
				{
					undefined = _t;
					match(_t,UNDEFINED);
					_t = _t.getNextSibling();
					constant = f.Constant(UNDEFINED, undefined.getText());
					constant.SetSource(undefined);
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
				break;
			}
			// symbolConst has already attached the name node as source; this call then sets the
			// source again, this time with the SYMBOL_CONST node itself.
			case SYMBOL_CONST:
			{
				symb = (_t == ASTNULL) ? null : _t;
				constant = symbolConst(_t, f);
				_t = retTree_;
				constant.SetSource(symb);
				break;
			}
			case ARRAY_CONST:
			{
				// arrayConst attaches its ARRAY_LIST child as source; the ARRAY_CONST node is
				// passed to SetSource after that.
				arr = (_t == ASTNULL) ? null : _t;
				constant = arrayConst(_t, f);
				_t = retTree_;
				constant.SetSource(arr);
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return constant;
		}
		
		/// <summary>
		/// Walks INDEX_OP: the first child is any expression form, and the second must be an EXPR
		/// node. Each built expression gets its source node attached, and the method returns
		/// nothing.
		/// </summary>
		public void arrayIndex(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			antlr.collections.AST wrapRoot = null;
			antlr.collections.AST indexWrapper = null;
			VistaExpression qualifier = null;

			antlr.collections.AST __t176 = _t;
			match(_t,INDEX_OP);
			_t = _t.getFirstChild();
			// A missing first child reaches expr as null, which expr turns into ASTNULL and
			// rejects with NoViableAltException.
			wrapRoot = (_t == ASTNULL) ? null : _t;
			qualifier = expr(_t, f);
			_t = retTree_;
			
			qualifier.SetSource(wrapRoot);
			
			indexWrapper = (_t == ASTNULL) ? null : _t;
			
			qualifier = expression(_t, f);
			_t = retTree_;
			
			qualifier.SetSource(indexWrapper);
			
			_t = __t176;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Central expression rule. Each operator node's own type code is passed to the factory, so
		/// the factory decides what each operator means. Binary operators walk two children left to
		/// right, unary ones one child, QUESTION three, and leaf kinds go to primaryExpr.
		/// </summary>
		public VistaExpression  expr(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			VistaExpression o = null;
			
			VistaExpression a1;
			VistaExpression b;
			VistaExpression c;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case ASSIGN:
			{
				antlr.collections.AST __t106 = _t;
				match(_t,ASSIGN);
				_t = _t.getFirstChild();
				// The second operand is read from the retTree_ left by the first call, so the
				// order of the two calls fixes which child is which. Example: ASSIGN(IDENT a,
				// PLUS(IDENT b, NUM_INT 1)) becomes Operator2(ASSIGN, a, Operator2(PLUS, b, 1)).
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				// Restoring the root before stepping to its sibling skips any extra children after
				// the two operands.
				_t = __t106;
				_t = _t.getNextSibling();
				o = f.Operator2(ASSIGN, a1, b);
				break;
			}
			case BAND:
			{
				antlr.collections.AST __t108 = _t;
				match(_t,BAND);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t108;
				_t = _t.getNextSibling();
				o = f.Operator2(BAND, a1, b);
				break;
			}
			// Compound assignments reach the factory under their own code, such as BAND_ASSIGN;
			// the walker does not rewrite them into an assignment of a binary operation.
			case BAND_ASSIGN:
			{
				antlr.collections.AST __t110 = _t;
				match(_t,BAND_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t110;
				_t = _t.getNextSibling();
				o = f.Operator2(BAND_ASSIGN, a1, b);
				break;
			}
			case BOR:
			{
				antlr.collections.AST __t112 = _t;
				match(_t,BOR);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t112;
				_t = _t.getNextSibling();
				o = f.Operator2(BOR, a1, b);
				break;
			}
			case BOR_ASSIGN:
			{
				antlr.collections.AST __t114 = _t;
				match(_t,BOR_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t114;
				_t = _t.getNextSibling();
				o = f.Operator2(BOR_ASSIGN, a1, b);
				break;
			}
			case BXOR:
			{
				antlr.collections.AST __t116 = _t;
				match(_t,BXOR);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t116;
				_t = _t.getNextSibling();
				o = f.Operator2(BXOR, a1, b);
				break;
			}
			case BXOR_ASSIGN:
			{
				antlr.collections.AST __t118 = _t;
				match(_t,BXOR_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t118;
				_t = _t.getNextSibling();
				o = f.Operator2(BXOR_ASSIGN, a1, b);
				break;
			}
			case DIV:
			{
				antlr.collections.AST __t120 = _t;
				match(_t,DIV);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t120;
				_t = _t.getNextSibling();
				o = f.Operator2(DIV, a1, b);
				break;
			}
			case DIV_ASSIGN:
			{
				antlr.collections.AST __t122 = _t;
				match(_t,DIV_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t122;
				_t = _t.getNextSibling();
				o = f.Operator2(DIV_ASSIGN, a1, b);
				break;
			}
			case EQUAL:
			{
				antlr.collections.AST __t124 = _t;
				match(_t,EQUAL);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t124;
				_t = _t.getNextSibling();
				o = f.Operator2(EQUAL, a1, b);
				break;
			}
			case MINUS:
			{
				antlr.collections.AST __t126 = _t;
				match(_t,MINUS);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t126;
				_t = _t.getNextSibling();
				o = f.Operator2(MINUS, a1, b);
				break;
			}
			case MINUS_ASSIGN:
			{
				antlr.collections.AST __t128 = _t;
				match(_t,MINUS_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t128;
				_t = _t.getNextSibling();
				o = f.Operator2(MINUS_ASSIGN, a1, b);
				break;
			}
			case MOD:
			{
				antlr.collections.AST __t130 = _t;
				match(_t,MOD);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t130;
				_t = _t.getNextSibling();
				o = f.Operator2(MOD, a1, b);
				break;
			}
			case MOD_ASSIGN:
			{
				antlr.collections.AST __t132 = _t;
				match(_t,MOD_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t132;
				_t = _t.getNextSibling();
				o = f.Operator2(MOD_ASSIGN, a1, b);
				break;
			}
			case NOT_EQUAL:
			{
				antlr.collections.AST __t134 = _t;
				match(_t,NOT_EQUAL);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t134;
				_t = _t.getNextSibling();
				o = f.Operator2(NOT_EQUAL, a1, b);
				break;
			}
			case PLUS:
			{
				antlr.collections.AST __t136 = _t;
				match(_t,PLUS);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t136;
				_t = _t.getNextSibling();
				o = f.Operator2(PLUS, a1, b);
				break;
			}
			case PLUS_ASSIGN:
			{
				antlr.collections.AST __t138 = _t;
				match(_t,PLUS_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t138;
				_t = _t.getNextSibling();
				o = f.Operator2(PLUS_ASSIGN, a1, b);
				break;
			}
			case STAR:
			{
				antlr.collections.AST __t140 = _t;
				match(_t,STAR);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t140;
				_t = _t.getNextSibling();
				o = f.Operator2(STAR, a1, b);
				break;
			}
			case STAR_ASSIGN:
			{
				antlr.collections.AST __t142 = _t;
				match(_t,STAR_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t142;
				_t = _t.getNextSibling();
				o = f.Operator2(STAR_ASSIGN, a1, b);
				break;
			}
			// The unary forms start here: only the first child is read, and Operator1 gets it
			// together with the operator's code.
			case BNOT:
			{
				antlr.collections.AST __t144 = _t;
				match(_t,BNOT);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t144;
				_t = _t.getNextSibling();
				o = f.Operator1(BNOT, a1);
				break;
			}
			case UNARY_MINUS:
			{
				antlr.collections.AST __t155 = _t;
				match(_t,UNARY_MINUS);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t155;
				_t = _t.getNextSibling();
				o = f.Operator1(UNARY_MINUS, a1);
				break;
			}
			case UNARY_PLUS:
			{
				antlr.collections.AST __t157 = _t;
				match(_t,UNARY_PLUS);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t157;
				_t = _t.getNextSibling();
				o = f.Operator1(UNARY_PLUS, a1);
				break;
			}
			// The three children go to Operator3 as the first, second and third child in tree
			// order.
			case QUESTION:
			{
				antlr.collections.AST __t104 = _t;
				match(_t,QUESTION);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				c = expr(_t, f);
				_t = retTree_;
				_t = __t104;
				_t = _t.getNextSibling();
				o = f.Operator3(QUESTION, a1, b, c);
				break;
			}
			case LTHAN:
			{
				antlr.collections.AST __t146 = _t;
				match(_t,LTHAN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t146;
				_t = _t.getNextSibling();
				o = f.Operator2(LTHAN, a1, b);
				break;
			}
			case LTE:
			{
				antlr.collections.AST __t148 = _t;
				match(_t,LTE);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t148;
				_t = _t.getNextSibling();
				o = f.Operator2(LTE, a1, b);
				break;
			}
			case SL:
			{
				antlr.collections.AST __t151 = _t;
				match(_t,SL);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t151;
				_t = _t.getNextSibling();
				o = f.Operator2(SL, a1, b);
				break;
			}
			case SL_ASSIGN:
			{
				antlr.collections.AST __t153 = _t;
				match(_t,SL_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t153;
				_t = _t.getNextSibling();
				o = f.Operator2(SL_ASSIGN, a1, b);
				break;
			}
			case SR:
			{
				antlr.collections.AST __t158 = _t;
				match(_t,SR);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t158;
				_t = _t.getNextSibling();
				o = f.Operator2(SR, a1, b);
				break;
			}
			case SR_ASSIGN:
			{
				antlr.collections.AST __t160 = _t;
				match(_t,SR_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t160;
				_t = _t.getNextSibling();
				o = f.Operator2(SR_ASSIGN, a1, b);
				break;
			}
			case GTE:
			{
				antlr.collections.AST __t162 = _t;
				match(_t,GTE);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t162;
				_t = _t.getNextSibling();
				o = f.Operator2(GTE, a1, b);
				break;
			}
			case GTHAN:
			{
				antlr.collections.AST __t164 = _t;
				match(_t,GTHAN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t164;
				_t = _t.getNextSibling();
				o = f.Operator2(GTHAN, a1, b);
				break;
			}
			case INSTANCEOF:
			{
				antlr.collections.AST __t166 = _t;
				match(_t,INSTANCEOF);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t166;
				_t = _t.getNextSibling();
				o = f.Operator2(INSTANCEOF, a1, b);
				break;
			}
			case LAND:
			{
				antlr.collections.AST __t168 = _t;
				match(_t,LAND);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t168;
				_t = _t.getNextSibling();
				o = f.Operator2(LAND, a1, b);
				break;
			}
			case LOR:
			{
				antlr.collections.AST __t170 = _t;
				match(_t,LOR);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t170;
				_t = _t.getNextSibling();
				o = f.Operator2(LOR, a1, b);
				break;
			}
			case BSR:
			{
				antlr.collections.AST __t188 = _t;
				match(_t,BSR);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t188;
				_t = _t.getNextSibling();
				o = f.Operator2(BSR, a1, b);
				break;
			}
			case BSR_ASSIGN:
			{
				antlr.collections.AST __t190 = _t;
				match(_t,BSR_ASSIGN);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				b = expr(_t, f);
				_t = retTree_;
				_t = __t190;
				_t = _t.getNextSibling();
				o = f.Operator2(BSR_ASSIGN, a1, b);
				break;
			}
			// Prefix and postfix forms reach the factory with the same single operand and differ
			// only in code: INC versus POST_INC, and DEC versus POST_DEC.
			case INC:
			{
				antlr.collections.AST __t178 = _t;
				match(_t,INC);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t178;
				_t = _t.getNextSibling();
				o = f.Operator1(INC, a1);
				break;
			}
			case DEC:
			{
				antlr.collections.AST __t180 = _t;
				match(_t,DEC);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t180;
				_t = _t.getNextSibling();
				o = f.Operator1(DEC, a1);
				break;
			}
			case POST_INC:
			{
				antlr.collections.AST __t182 = _t;
				match(_t,POST_INC);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t182;
				_t = _t.getNextSibling();
				o = f.Operator1(POST_INC, a1);
				break;
			}
			case POST_DEC:
			{
				antlr.collections.AST __t184 = _t;
				match(_t,POST_DEC);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t184;
				_t = _t.getNextSibling();
				o = f.Operator1(POST_DEC, a1);
				break;
			}
			case LNOT:
			{
				antlr.collections.AST __t186 = _t;
				match(_t,LNOT);
				_t = _t.getFirstChild();
				a1 = expr(_t, f);
				_t = retTree_;
				_t = __t186;
				_t = _t.getNextSibling();
				o = f.Operator1(LNOT, a1);
				break;
			}
			// This case list must stay in step with primaryExpr's switch. A type listed here but
			// not there throws inside primaryExpr, and a type missing here never reaches
			// primaryExpr from expr.
			case SYMBOL_CONST:
			case ARRAY_CONST:
			case IDENT:
			case NUM_INT:
			case CHR_LIT:
			case STR_LIT:
			case NUM_DOUBLE:
			case FALSE:
			case TRUE:
			case NULL:
			case NIL:
			case UNDEFINED:
			case FUNCTION_CALL:
			case BLOCK_DEF:
			case CLASS_EXPR:
			case NEW_EXPR:
			case THIS:
			{
				o = primaryExpr(_t, f);
				_t = retTree_;
				break;
			}
			// Any other node type throws, including a missing operand that was turned into
			// ASTNULL; expr has no default value.
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return o;
		}
		
		/// <summary>
		/// Unwraps an EXPR node: only its first child is walked by expr, and any further children
		/// are skipped when the walk resumes at the EXPR's sibling.
		/// </summary>
		public VistaExpression  expression(antlr.collections.AST _t,
			 OpFactory f
		) 						//throws RecognitionException
			{
			VistaExpression expression = null;
			
			antlr.collections.AST __t174 = _t;
			match(_t,EXPR);
			_t = _t.getFirstChild();
			expression = expr(_t, f);
			_t = retTree_;
			_t = __t174;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return expression;
		}
		
		/// <summary>
		/// Walks nested ARRAY_INIT or EXPR children. Each one is built and gets its source, but
		/// only the last result is returned, and an ARRAY_INIT with no children returns null.
		/// </summary>
		public VistaExpression   arrayInitializer(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			VistaExpression e = null;
			
			antlr.collections.AST a_t = null;
			
			antlr.collections.AST __t101 = _t;
			match(_t,ARRAY_INIT);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type != ARRAY_INIT && _t.Type != EXPR)
						break;
					a_t = (_t == ASTNULL) ? null : _t;
					e = initializer(_t, f);
					_t = retTree_;
					e.SetSource(a_t);
				}
			}    // ( ... )*
			_t = __t101;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return e;
		}
		
		/// <summary>
		/// Chooses by node type between a nested array initializer and a wrapped expression; any
		/// other type, including a missing node, throws.
		/// </summary>
		public VistaExpression  initializer(antlr.collections.AST _t,
			 OpFactory f
		)							//throws RecognitionException
			{
			VistaExpression ret = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case ARRAY_INIT:
			{
				ret = arrayInitializer(_t, f);
				_t = retTree_;
				break;
			}
			case EXPR:
			{
				ret = expression(_t, f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return ret;
		}
		
		/// <summary>
		/// Checks a BREAK node that may carry one IDENT child and builds nothing, so statement
		/// returns null for it.
		/// </summary>
		public void breakStmt(antlr.collections.AST _t,
			 OpFactory f
		) 												//throws RecognitionException
{
			antlr.collections.AST __t48 = _t;
			match(_t,BREAK);
			_t = _t.getFirstChild();
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			// No child means the BREAK carries no IDENT, and nothing is consumed.
			case NULL_TREE_LOOKAHEAD:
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
				throw new NoViableAltException(_t);
			}
			}

			_t = __t48;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Accepts only the var keyword node and builds nothing. Being a leaf, it steps to the
		/// node's own sibling without restoring a root.
		/// </summary>
		public void builtInType(antlr.collections.AST _t) 			//throws RecognitionException
{
			match(_t,LITERAL_var);
			_t = _t.getNextSibling();
			
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks a CASE_GROUP: one or more case or default labels, then a statement block. Each
		/// case expression is built and gets its source node, and the block is built through
		/// stmtBlock; nothing is returned.
		/// </summary>
		public void caseGroup(antlr.collections.AST _t,
			 OpFactory f
		) 										//throws RecognitionException
{
			antlr.collections.AST x = null;
			antlr.collections.AST stmtBlock1 = null;
			VistaExpression caseExpr = null;
			
			antlr.collections.AST __t88 = _t;
			match(_t,CASE_GROUP);
			_t = _t.getFirstChild();
			{	// ( ... )+
				// _cnt90 counts labels. An unknown node before any label throws, while one after
				// at least one label ends the loop and is taken as the block.
				int _cnt90 = 0;
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type == LITERAL_case)
					{
						antlr.collections.AST __t89 = _t;
						match(_t,LITERAL_case);
						_t = _t.getFirstChild();
						x = (_t == ASTNULL) ? null : _t;
						
						caseExpr = expression(_t, f);
						_t = retTree_;
						
						caseExpr.SetSource(x);
						
						_t = __t89;
						_t = _t.getNextSibling();
					}
					else if (_t.Type == LITERAL_default)
					{
						match(_t,LITERAL_default);
						_t = _t.getNextSibling();
					}
					else if (_cnt90 >= 1)
					{
						break;
					}
					else
					{
						throw new NoViableAltException(_t);
					}
					_cnt90++;
				}
			}    // ( ... )+
			stmtBlock1 = (_t == ASTNULL) ? null : _t;
			
			StmtBlockOp block = stmtBlock(_t, f);
			_t = retTree_;
			
			block.SetSource(stmtBlock1);
			
			_t = __t88;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Builds a block from an SLIST by walking each child whose type is in tokenSet_1_ with
		/// statement. Every result is added, including null for kinds statement does not build.
		/// </summary>
		public StmtBlockOp  stmtBlock(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			StmtBlockOp b = null;
			
			VistaExpression s;
			
			System.Collections.Generic.List<VistaExpression> stmts = new System.Collections.Generic.List<VistaExpression>();
			
			antlr.collections.AST __t98 = _t;
			match(_t,SLIST);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (!tokenSet_1_.member(_t.Type))
						break;
					s = statement(_t, f);
					_t = retTree_;
					stmts.Add(s);
				}
			}    // ( ... )*
			
			// Unlike stmtList, there is no temps split here: the one-argument CreateBlock receives
			// every statement result in source order.
			b = f.CreateBlock(stmts);
			
			_t = __t98;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return b;
		}
		
		/// <summary>
		/// Walks a catch node: the PARAMETER_DEF is read with parmDef, then the SLIST that follows
		/// is built as a block with its source set. No factory result leaves this method.
		/// </summary>
		public void catchClause(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			antlr.collections.AST stmtBlock8 = null;
			StmtBlockOp block = null;
			
			antlr.collections.AST __t72 = _t;
			match(_t,LITERAL_catch);
			_t = _t.getFirstChild();
			parmDef(_t);
			_t = retTree_;
			
			stmtBlock8 = (_t == ASTNULL) ? null : _t;
			
			block = stmtBlock(_t, f);
			_t = retTree_;
			
			block.SetSource(stmtBlock8);
			
			_t = __t72;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks CLASS_BLOCK members in any order until a child of another type appears. That child
		/// and anything after it are passed over without error, because the walk then resumes from
		/// CLASS_BLOCK's sibling.
		/// </summary>
		public void classBlock(antlr.collections.AST _t,
			 OpFactory f
		) 										//throws RecognitionException
{
			antlr.collections.AST x = null;
			VistaExpression vl = null;
			
			antlr.collections.AST __t24 = _t;
			match(_t,CLASS_BLOCK);
			_t = _t.getFirstChild();
			{	// ( ... )*
				bool done = false;
				while (!done)
				{
					if (_t == null)
						_t = ASTNULL;
					switch ( _t.Type )
					{
					case CTOR_DEF:
					{
						ctorDef(_t, f);
						_t = retTree_;
						break;
					}
					case METHOD_DEF:
					{
						functionDef(_t, f);
						_t = retTree_;
						break;
					}
					case PRIMITIVE_DEF:
					{
						primitiveDef(_t, f);
						_t = retTree_;
						break;
					}
					case STATIC_INIT:
					{
						staticInit(_t, f);
						_t = retTree_;
						break;
					}
					// For a variable member, the built definition goes to AddClsVar first, and
					// only then is its source node attached.
					case VARIABLE_DEF:
					{
						x = (_t == ASTNULL) ? null : _t;
						
						vl = variableDef(_t, f);
						_t = retTree_;
						
						f.AddClsVar(vl);
						vl.SetSource(x);
						break;
					}
					default:
					{
						done = true;
						break;
					}
					}
				}
			}    // ( ... )*
			_t = __t24;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks CTOR_DEF: modifiers, one further node that is stepped over unread, a PARAMETERS
		/// list collected as plain names, and an optional SLIST body. Only the body reaches the
		/// factory, and nothing is returned.
		/// </summary>
		public void ctorDef(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			antlr.collections.AST x = null;
			StmtBlockOp stmts = null;
			System.Collections.Generic.List<string> parameters = new System.Collections.Generic.List<string>();
			
			antlr.collections.AST __t56 = _t;
			match(_t,CTOR_DEF);
			_t = _t.getFirstChild();
			modifiers(_t);
			_t = retTree_;
			// The node after MODIFIERS must exist, but its type and text are not examined.
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			parmList(_t, parameters);
			_t = retTree_;
			{
				if (_t == null)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case NULL_TREE_LOOKAHEAD:
				{
					break;
				}
				case SLIST:
				{
					x = (_t == ASTNULL) ? null : _t;
					
					stmts = stmtBlock(_t, f);
					_t = retTree_;
					
					stmts.SetSource(x);
					
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
			}
			_t = __t56;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks METHOD_DEF, whose children are MODIFIERS, a return type node, a name node,
		/// PARAMETERS and an SLIST body, in that order, and hands them all to CreateMethod.
		/// </summary>
		public VistaExpression  functionDef(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			VistaExpression func = null;
			
			antlr.collections.AST modifiersNode = null;
			antlr.collections.AST retType = null;
			antlr.collections.AST fnName = null;
			antlr.collections.AST stmtBlockWrapper = null;
			
			// Reset is called before anything else, so every factory call made while walking the
			// parameters and body comes after it.
			f.Reset();
			bool[] md;
			
			System.Collections.Generic.List<VistaExpression> parList = new System.Collections.Generic.List<VistaExpression>();
			System.Collections.Generic.List<VistaExpression> temps = new System.Collections.Generic.List<VistaExpression>();
			System.Collections.Generic.List<VistaExpression> stmts = new System.Collections.Generic.List<VistaExpression>();
			
			antlr.collections.AST __t28 = _t;
			match(_t,METHOD_DEF);
			_t = _t.getFirstChild();
			// The MODIFIERS node and, later, the SLIST node are passed to the factory as nodes,
			// alongside the flags and statements read from them.
			modifiersNode = (_t == ASTNULL) ? null : _t;

			md = modifiers(_t);
			_t = retTree_;
			
			// The return type and name are taken by position, with only a presence check; their
			// node types are not matched.
			retType = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();

			fnName = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			
			argList(_t, f, parList);
			_t = retTree_;
			
			stmtBlockWrapper = (_t == ASTNULL) ? null : _t;
			
			// Body statements are sorted into temps and stmts by IsTemp, and unbuilt statement
			// kinds are reported through Vm.Error inside stmtList.
			stmtList(_t, f, temps, stmts);
			_t = retTree_;
			
			// md[1] is the flag modifier sets for static. For example, MODIFIERS(static) gives md
			// = {false, true}, so true is passed here.
			func = f.CreateMethod(modifiersNode, retType, md[1], fnName.getText(), parList, temps, stmts, stmtBlockWrapper);
			
	        _t = __t28;
	        _t = _t.getNextSibling();
	        retTree_ = _t;

	        return func;
		}
		
		/// <summary>
		/// Walks PRIMITIVE_DEF: modifiers, a return type node, a name node and PARAMETERS, then two
		/// more positional nodes. PrimitiveDef gets the first of those two as annType's text and
		/// the second as the annValue node.
		/// </summary>
		public VistaExpression  primitiveDef(antlr.collections.AST _t,
			 OpFactory f
		) 												//throws RecognitionException
{
			VistaExpression ret = null;
			
			antlr.collections.AST x = null;
			antlr.collections.AST rt = null;
			antlr.collections.AST l = null;
			antlr.collections.AST annType = null;
			antlr.collections.AST annValue = null;
			bool[] md;
			System.Collections.Generic.List<VistaExpression> _parList = new System.Collections.Generic.List<VistaExpression>();
			
			antlr.collections.AST __t38 = _t;
			match(_t,PRIMITIVE_DEF);
			_t = _t.getFirstChild();
			x = (_t == ASTNULL) ? null : _t;
			md = modifiers(_t);
			_t = retTree_;
			
			rt = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			
			l = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			
			argList(_t, f, _parList);
			_t = retTree_;
			
			annType = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			
			annValue = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			
			ret = f.PrimitiveDef(x, rt, md[1], l.getText(), _parList, annType.getText(), annValue);
			
			_t = __t38;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return ret;
		}
		
		/// <summary>
		/// Walks a STATIC_INIT whose first child is an SLIST. The block is built, but no result is
		/// handed back to classBlock.
		/// </summary>
		public void staticInit(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			antlr.collections.AST __t44 = _t;
			match(_t,STATIC_INIT);
			_t = _t.getFirstChild();
			stmtBlock(_t, f);
			_t = retTree_;
			_t = __t44;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}

		/// <summary>
		/// Walks VARIABLE_DEF: MODIFIERS, an identifier node read by its text, and an optional
		/// ASSIGN initializer. It builds a definition whose static flag is md[1] and whose
		/// initializer is null when none is present.
		/// </summary>
		public VistaExpression  variableDef(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression varList = null;
			
			antlr.collections.AST identifierAST = null;
			bool[] md;
			VistaExpression varInitializerNode = null;
			
			antlr.collections.AST __t52 = _t;
			match(_t,VARIABLE_DEF);
			_t = _t.getFirstChild();
			md = modifiers(_t);
			_t = retTree_;
			
			// The identifier is taken by position; only its presence is checked, not its type.
			identifierAST = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();

			// varInitializer accepts either no further child or an ASSIGN; any other third child
			// throws.
			varInitializerNode = varInitializer(_t, f);
			_t = retTree_;
			
			_t = __t52;
			_t = _t.getNextSibling();
			
			varList = f.VariableDef(md[1], identifierAST.getText(), varInitializerNode);
			
			retTree_ = _t;
			return varList;
		}
		
		/// <summary>
		/// Returns the superclass text from an EXTENDS_CLAUSE, or "nil" when the clause holds NIL
		/// or nothing.
		/// </summary>
		public string  extendsClause(antlr.collections.AST _t) 			//throws RecognitionException
{
			string e = "";
			
			antlr.collections.AST __t71 = _t;
			match(_t,EXTENDS_CLAUSE);
			_t = _t.getFirstChild();
			e = identifierOrNil(_t);
			_t = retTree_;
			_t = __t71;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return e;
		}
		
		/// <summary>
		/// Returns the type name under MAPS_CLAUSE as typeName builds it, with the separators' text
		/// kept.
		/// </summary>
		public string  mapsClause(antlr.collections.AST _t) 			//throws RecognitionException
{
			string t = "";
			
			antlr.collections.AST __t75 = _t;
			match(_t,MAPS_CLAUSE);
			_t = _t.getFirstChild();
			t = typeName(_t);
			_t = retTree_;
			_t = __t75;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return t;
		}
		
		/// <summary>
		/// Takes the first child of SYMBOL_CONST, of any type, and builds a constant with code
		/// SYMBOL_CONST and that child's text.
		/// </summary>
		public VistaExpression  symbolConst(antlr.collections.AST _t,
			 OpFactory f
		) 							//throws RecognitionException
			
		{
			VistaExpression sc = null;
			
			antlr.collections.AST symbolName = null;
			
			antlr.collections.AST __t96 = _t;
			match(_t,SYMBOL_CONST);
			_t = _t.getFirstChild();
			symbolName = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();

			sc = f.Constant(SYMBOL_CONST, symbolName.getText());
			sc.SetSource(symbolName);
			// The name node is attached as source here, and constant then sets the source again
			// with the outer node.
			_t = __t96;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return sc;
		}
		
		/// <summary>
		/// Same shape as breakStmt, for CONTINUE: an optional IDENT child is consumed and nothing
		/// is built.
		/// </summary>
		public void continueStmt(antlr.collections.AST _t,
			 OpFactory f
		) 												//throws RecognitionException
{
			antlr.collections.AST __t50 = _t;
			match(_t,CONTINUE);
			_t = _t.getFirstChild();
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case NULL_TREE_LOOKAHEAD:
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
				throw new NoViableAltException(_t);
			}
			}
			_t = __t50;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Handles CTOR_CALL with an ELIST, and SUPER_CTOR_CALL with either an ELIST alone or a
		/// primary expression followed by an ELIST. Only the primary-expression form sets the
		/// returned value; the other forms return null, and the arguments are collected but not
		/// given to the factory here.
		/// </summary>
		public VistaExpression  ctorCall(antlr.collections.AST _t,
			 OpFactory f
		) 							//throws RecognitionException
			{
			VistaExpression ctor = null;
			
			antlr.collections.AST pSuper = null;
			System.Collections.Generic.List<VistaExpression> _args = new System.Collections.Generic.List<VistaExpression>();
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case CTOR_CALL:
			{
				antlr.collections.AST __t58 = _t;
				match(_t,CTOR_CALL);
				_t = _t.getFirstChild();
				elist(_t, f, _args);
				_t = retTree_;
				_t = __t58;
				_t = _t.getNextSibling();
				break;
			}
			case SUPER_CTOR_CALL:
			{
				antlr.collections.AST __t60 = _t;
				match(_t,SUPER_CTOR_CALL);
				_t = _t.getFirstChild();

				if (null == _t)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case ELIST:
				{
					elist(_t, f, _args);
					_t = retTree_;
					break;
				}
				case SYMBOL_CONST:
				case ARRAY_CONST:
				case IDENT:
				case NUM_INT:
				case CHR_LIT:
				case STR_LIT:
				case NUM_DOUBLE:
				case FALSE:
				case TRUE:
				case NULL:
				case NIL:
				case UNDEFINED:
				case FUNCTION_CALL:
				case BLOCK_DEF:
				case CLASS_EXPR:
				case NEW_EXPR:
				case THIS:
				{
					pSuper = (_t == ASTNULL) ? null : _t;
					ctor = primaryExpr(_t, f);
					_t = retTree_;
					// In this form the ELIST must come right after the primary expression, or
					// elist's match throws.
					elist(_t, f, _args);
					_t = retTree_;
					ctor.SetSource(pSuper);
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
				_t = __t60;
				_t = _t.getNextSibling();
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return ctor;
		}
		
		/// <summary>
		/// Appends one built expression per EXPR child, in order, to the caller's list. The first
		/// non-EXPR child ends the loop, and an empty ELIST adds nothing.
		/// </summary>
		public void elist(antlr.collections.AST _t,
			 OpFactory f,
			 System.Collections.Generic.List<VistaExpression> args
		) 								//throws RecognitionException
{
			VistaExpression arg = null;
			
			antlr.collections.AST __t62 = _t;
			match(_t,ELIST);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type != EXPR)
						break;
					arg = expression(_t, f);
					_t = retTree_;
					args.Add(arg);
				}
			}    // ( ... )*
			_t = __t62;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Dispatches primary forms by node type. Literals, symbols and array constants go to
		/// constant, identifiers to variable, and the block, class, new, this and call forms each
		/// go to their own rule.
		/// </summary>
		public VistaExpression  primaryExpr(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			VistaExpression e = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case SYMBOL_CONST:
			case ARRAY_CONST:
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
				e = constant(_t, f);
				_t = retTree_;
				break;
			}
			case BLOCK_DEF:
			{
				e = blockExpr(_t, f);
				_t = retTree_;
				break;
			}
			case CLASS_EXPR:
			{
				e = classExpr(_t, f);
				_t = retTree_;
				break;
			}
			case NEW_EXPR:
			{
				e = newExpr(_t, f);
				_t = retTree_;
				break;
			}
			case THIS:
			{
				e = thisVar(_t, f);
				_t = retTree_;
				break;
			}
			case IDENT:
			{
				e = variable(_t, f);
				_t = retTree_;
				break;
			}
			case FUNCTION_CALL:
			{
				e = functionCall(_t, f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return e;
		}		

		/// <summary>
		/// Returns flags read from MODIFIERS children: index 0 is set by const and index 1 by
		/// static. Both start false, so no modifier children give {false, false}, and a repeated
		/// modifier just leaves its flag true.
		/// </summary>
		public bool[] modifiers(antlr.collections.AST _t)
			//throws RecognitionException
		{
			bool[] b = new bool[2];
			antlr.collections.AST __t42 = _t;
			match(_t,MODIFIERS);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					// The first child that is neither const nor static ends the loop, and the
					// remaining children are skipped.
					if (_t.Type != LITERAL_const && _t.Type != LITERAL_static)
						break;
					modifier(_t, b);
					_t = retTree_;
				}
			}    // ( ... )*
			_t = __t42;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return b;
		}
		
		/// <summary>
		/// Like argList, but keeps only the parameter names as strings, and the factory is not
		/// called.
		/// </summary>
		public void  parmList(antlr.collections.AST _t,
			 System.Collections.Generic.List<string> plist)
			//throws RecognitionException
		{
			string x = "";
			
			antlr.collections.AST __t38 = _t;
			match(_t,PARAMETERS);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type != PARAMETER_DEF)
						break;
					x = parmDef(_t);
					_t = retTree_;
					plist.Add(x);
				}
			}    // ( ... )*
			_t = __t38;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks DO: a statement child, then an EXPR child, each built and given its source node.
		/// part is reused for both, so neither result leaves the method, and statement returns null
		/// for DO.
		/// </summary>
		public void doStmt(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			antlr.collections.AST s = null;
			antlr.collections.AST e = null;
			VistaExpression part = null;
			
			antlr.collections.AST __t46 = _t;
			match(_t,DO);
			_t = _t.getFirstChild();
			s = (_t == ASTNULL) ? null : _t;
			
			part = statement(_t, f);
			_t = retTree_;
			
			part.SetSource(s);
			
			e = (_t == ASTNULL) ? null : _t;
			
			part = expression(_t, f);
			_t = retTree_;

			part.SetSource(e);

			_t = __t46;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Dispatches a statement node by type. Variable definitions, expression statements, if,
		/// for, while and return yield a built expression. Try, labeled, empty, continue, break,
		/// switch and do are walked but leave stmt null, which stmtList and singleStmt report
		/// through Vm.Error.
		/// </summary>
		public VistaExpression  statement(antlr.collections.AST _t,
			 OpFactory f
		) 							//throws RecognitionException
			
		{
			VistaExpression stmt = null;

			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case VARIABLE_DEF:
			{
				stmt = varStmt(_t, f);
				_t = retTree_;
				break;
			}
			// Here an EXPR node is the whole statement; expressionStmt unwraps it through
			// expression.
			case EXPR:
			{
				stmt = expressionStmt(_t, f);
				_t = retTree_;
				break;
			}
			case IF:
			{
				stmt = ifStmt(_t, f);
				_t = retTree_;
				break;
			}
			case FOR:
			{
				stmt = forStmt(_t, f);
				_t = retTree_;
				break;
			}
			case WHILE:
			{
				stmt = whileStmt(_t, f);
				_t = retTree_;
				break;
			}
			case LITERAL_try:
			{
				tryBlock(_t, f);
				_t = retTree_;
				break;
			}
			case LABELED_STAT:
			{
				labeledStmt(_t, f);
				_t = retTree_;
				break;
			}
			case EMPTY_STAT:
			{
				emptyStmt(_t, f);
				_t = retTree_;
				break;
			}
			case RETURN:
			{
				stmt = returnStmt(_t, f);
				_t = retTree_;
				break;
			}
			case CONTINUE:
			{
				continueStmt(_t, f);
				_t = retTree_;
				break;
			}
			case BREAK:
			{
				breakStmt(_t, f);
				_t = retTree_;
				break;
			}
			case SWITCH:
			{
				switchStmt(_t, f);
				_t = retTree_;
				break;
			}
			case DO:
			{
				doStmt(_t, f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return stmt;
		}
		
		/// <summary>
		/// Consumes an EMPTY_STAT leaf and moves to its sibling, building nothing.
		/// </summary>
		public void emptyStmt(antlr.collections.AST _t,
			 OpFactory f
		) 											//throws RecognitionException
{
			match(_t,EMPTY_STAT);
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Passes straight through to expression, so the node must be EXPR or expression's match
		/// throws.
		/// </summary>
		public VistaExpression    expressionStmt(antlr.collections.AST _t,
			 OpFactory f
		) 											//throws RecognitionException
{
			VistaExpression expr1 = null;
			
			expr1 = expression(_t, f);
			_t = retTree_;

			retTree_ = _t;
			return expr1;
		}
		
		/// <summary>
		/// Starts from "nil", so a NIL child and a missing child both return that text, while an
		/// IDENT returns its own text. Example: an IDENT child with text Base gives "Base".
		/// </summary>
		public string  identifierOrNil(antlr.collections.AST _t) 		//throws RecognitionException
{
			string e = "nil";
			
			antlr.collections.AST w = null;

			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case IDENT:
			{
				w = _t;
				match(_t,IDENT);
				_t = _t.getNextSibling();
				e = w.getText();
				break;
			}
			case NIL:
			{
				match(_t,NIL);
				_t = _t.getNextSibling();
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
			retTree_ = _t;
			return e;
		}
		
		/// <summary>
		/// Walks FOR, whose first three children must be FOR_INIT, FOR_CONDITION and FOR_ITERATOR
		/// in that order, followed by the body.
		/// </summary>
		public VistaExpression  forStmt(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression forStmt1 = null;
			VistaExpression forCond = null;
			VistaExpression forBlock = null;
			VistaExpression varList = null;
			
			System.Collections.Generic.List<VistaExpression> init = new System.Collections.Generic.List<VistaExpression>();
			System.Collections.Generic.List<VistaExpression> iter = new System.Collections.Generic.List<VistaExpression>();
			
			antlr.collections.AST __t132 = _t;
			match(_t,FOR);
			_t = _t.getFirstChild();
			
			antlr.collections.AST __t134 = _t;
			match(_t,FOR_INIT);
			_t = _t.getFirstChild();
			if (null == _t)
				_t = ASTNULL;
			// FOR_INIT holds an ELIST of expressions, nothing, or one or more variable
			// definitions. When it holds several definitions, each is built but only the last is
			// kept in varList.
			switch ( _t.Type )
			{
			case ELIST:
			{
				elist(_t, f, init);
				_t = retTree_;
				break;
			}
			case NULL_TREE_LOOKAHEAD:
			{
				break;
			}
			case VARIABLE_DEF:
			{
				// _cnt137 requires at least one VARIABLE_DEF; after that, the first child of
				// another type ends the loop.
				int _cnt137 = 0;
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type == VARIABLE_DEF)
					{
						varList = variableDef(_t, f);
						_t = retTree_;
					}
					else if (_cnt137 >= 1)
					{
						break;
					}
					else
					{
						throw new NoViableAltException(_t);
					}
					_cnt137++;
				}
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			_t = __t134;
			_t = _t.getNextSibling();
			
			antlr.collections.AST __t139 = _t;
			match(_t,FOR_CONDITION);
			_t = _t.getFirstChild();
			if (null == _t)
				_t = ASTNULL;
			// A missing condition leaves forCond null for CreateFor.
			switch ( _t.Type )
			{
			case EXPR:
			{
				forCond = expression(_t, f);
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
			_t = __t139;
			_t = _t.getNextSibling();
			
			antlr.collections.AST __t141 = _t;
			match(_t,FOR_ITERATOR);
			_t = _t.getFirstChild();
			{
				if (null == _t)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case ELIST:
				{
					elist(_t, f, iter);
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
			_t = __t141;
			_t = _t.getNextSibling();
			
			// The body may be one statement or an SLIST; stmtOrStmtList wraps either form into a
			// block.
			forBlock = stmtOrStmtList(_t, f);
			_t = retTree_;
			
			_t = __t132;
			_t = _t.getNextSibling();
			
			// CreateFor receives varList (null unless FOR_INIT held definitions), the init
			// expressions, the condition or null, the iterator expressions, and the body block.
			forStmt1 = f.CreateFor(varList, init, forCond, iter, forBlock);
			
			retTree_ = _t;
			return forStmt1;
		}
		
		/// <summary>
		/// Builds an argument-free block from either one statement or an SLIST, sorting results
		/// into temps and stmts. Its case list is statement's list plus SLIST and must stay aligned
		/// with it.
		/// </summary>
		public VistaExpression stmtOrStmtList(antlr.collections.AST _t,
			 OpFactory f
		) 							//throws RecognitionException
			
		{
			VistaExpression ret = null;

			System.Collections.Generic.List<VistaExpression> temps = new System.Collections.Generic.List<VistaExpression>();
			System.Collections.Generic.List<VistaExpression> stmts = new System.Collections.Generic.List<VistaExpression>();
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case VARIABLE_DEF:
			case EXPR:
			case EMPTY_STAT:
			case IF:
			case FOR:
			case WHILE:
			case LABELED_STAT:
			case RETURN:
			case SWITCH:
			case LITERAL_try:
			case CONTINUE:
			case BREAK:
			case DO:
			{
				singleStmt(_t, f, temps, stmts);
				_t = retTree_;
				break;
			}
			case SLIST:
			{
				stmtList(_t, f, temps, stmts);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			// The fresh empty list fills the argument slot that blockExpr fills from BLOCK_ARGS.
			ret = f.CreateBlock(new System.Collections.Generic.List<VistaExpression>(), temps, stmts);
			retTree_ = _t;
			return ret;
		}
		
		/// <summary>
		/// Walks FUNCTION_CALL as receiver, selector name and ELIST of arguments, in that order.
		/// Example: children IDENT x, IDENT foo and ELIST(EXPR(NUM_INT 1)) give
		/// CreateFnCall(Variable("x"), "foo", [Constant(NUM_INT, "1")]).
		/// </summary>
		public VistaExpression  functionCall(antlr.collections.AST _t,
			 OpFactory f
		) 												//throws RecognitionException
{
			VistaExpression call = null;
			VistaExpression recver2 = null;
			var args = new System.Collections.Generic.List<VistaExpression>();
			string mname = "";

			antlr.collections.AST __t112 = _t;
			match(_t,FUNCTION_CALL);
			_t = _t.getFirstChild();
			recver2 = receiver(_t, f);
			_t = retTree_;
			mname = selector(_t);
			_t = retTree_;
			elist(_t, f, args);
			_t = retTree_;
			
			call = f.CreateFnCall(recver2, mname, args.ToArray());
			
			_t = __t112;
			_t = _t.getNextSibling();
			
			retTree_ = _t;
			return call;
		}
		
		/// <summary>
		/// The receiver is super, this, a named variable with its source set, or a parenthesized
		/// expression; any other node type throws, so a literal cannot be a receiver here.
		/// </summary>
		public VistaExpression   receiver(antlr.collections.AST _t,
			 OpFactory f
		) 											//throws RecognitionException
{
			VistaExpression e = null;
			antlr.collections.AST i = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case SUPER:
			case THIS:
			case IDENT:
			{
				if (null == _t)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case SUPER:
				{
					match(_t,SUPER);
					_t = _t.getNextSibling();
					e = f.SuperVar();
					break;
				}
				case THIS:
				{
					match(_t,THIS);
					_t = _t.getNextSibling();
					e = f.ThisVar();
					break;
				}
				case IDENT:
				{
					i = _t;
					match(_t,IDENT);
					_t = _t.getNextSibling();
					e = f.Variable(i.getText());
					e.SetSource(i);
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
				break;
			}
			case PAREN_EXPR:
			{
				e = parenExpr(_t, f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			
			return e;
		}
		
		/// <summary>
		/// The selector must be a single IDENT leaf, and its text becomes the method name.
		/// </summary>
		public string  selector(antlr.collections.AST _t) 			//throws RecognitionException
{
			string name = "";
			antlr.collections.AST i = null;
			
			i = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			name = i.getText();
			retTree_ = _t;
			return name;
		}
		
		/// <summary>
		/// Walks an SLIST's children while their type is in tokenSet_1_, building each with
		/// statement. Results whose IsTemp is true go to temps and the rest to stmts, both in
		/// source order.
		/// </summary>
		public void stmtList(antlr.collections.AST _t,
			 OpFactory f,
			 System.Collections.Generic.List<VistaExpression> temps,
			 System.Collections.Generic.List<VistaExpression> stmts
		) 								//throws RecognitionException
{
			VistaExpression s;
			
			antlr.collections.AST __t98 = _t;
			match(_t,SLIST);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (!tokenSet_1_.member(_t.Type))
						break;
					s = statement(_t, f);
					_t = retTree_;
					
					// A null result marks a statement kind that statement walks but does not
					// build; it is reported through Vm.Error and added to neither list.
					if (s == null) Vm.Error("break, continue, do, switch, try, labels and empty statements are not supported");
					else if (s.IsTemp()) temps.Add(s);
					else            stmts.Add(s);
				}
			}    // ( ... )*
			_t = __t98;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Builds a block expression from BLOCK_DEF. No children give an empty block, BLOCK_ARGS
		/// must be followed by an SLIST, and a lone SLIST gives a block without arguments.
		/// </summary>
		public VistaExpression  blockExpr(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression block = null;
			System.Collections.Generic.List<VistaExpression> args = new System.Collections.Generic.List<VistaExpression>();
			System.Collections.Generic.List<VistaExpression> stmts = new System.Collections.Generic.List<VistaExpression>();
			System.Collections.Generic.List<VistaExpression> temps = new System.Collections.Generic.List<VistaExpression>();
			
			antlr.collections.AST __t200 = _t;
			match(_t,BLOCK_DEF);
			_t = _t.getFirstChild();
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case NULL_TREE_LOOKAHEAD:
			{
				break;
			}
			case BLOCK_ARGS:
			{
				blockArgs(_t, f, args);
				_t = retTree_;
				stmtList(_t, f, temps, stmts);
				_t = retTree_;
				break;
			}
			case SLIST:
			{
				stmtList(_t, f, temps, stmts);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			// The same CreateBlock overload as stmtOrStmtList is used, with args filled from
			// BLOCK_ARGS instead of left empty.
			block = f.CreateBlock(args, temps, stmts);
			_t = __t200;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return block;
		}
		
		/// <summary>
		/// Each IDENT child becomes a VariableDef with false and no initializer, as argList does
		/// for parameters; the first non-IDENT child ends the list.
		/// </summary>
		public void blockArgs(antlr.collections.AST _t,
			 OpFactory f,
			 System.Collections.Generic.List<VistaExpression> args
		) 								//throws RecognitionException
{
			antlr.collections.AST i = null;
			
			antlr.collections.AST __t202 = _t;
			match(_t,BLOCK_ARGS);
			_t = _t.getFirstChild();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type != IDENT)
						break;
					i = _t;
					match(_t,IDENT);
					_t = _t.getNextSibling();
					args.Add(f.VariableDef(false, i.getText(), null));
				}
			}    // ( ... )*
			_t = __t202;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Builds a class expression from the receiver that is the first child of CLASS_EXPR;
		/// receiver's type rules apply to that child.
		/// </summary>
		public VistaExpression  classExpr(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression cls = null;
			VistaExpression recv;
			
			antlr.collections.AST __t204 = _t;
			match(_t,CLASS_EXPR);
			_t = _t.getFirstChild();
			recv = receiver(_t, f);
			_t = retTree_;
			cls = f.ClassExpr(recv);
			_t = __t204;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return cls;
		}
		
		/// <summary>
		/// Builds a dotted name from nested DOT nodes by recursing into the left child. Example:
		/// DOT(DOT(IDENT a, IDENT b), IDENT c) first gives "a.b", then "a.b.c".
		/// </summary>
		public string   identifier(antlr.collections.AST _t) 		//throws RecognitionException
{
			string ns = "";
			antlr.collections.AST i = null;
			antlr.collections.AST j = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case DOT:
			{
				string left = "";
				antlr.collections.AST __t12 = _t;
				match(_t,DOT);
				_t = _t.getFirstChild();
				left = identifier(_t);
				_t = retTree_;
				j = _t;
				match(_t,IDENT);
				_t = _t.getNextSibling();
				_t = __t12;
				_t = _t.getNextSibling();
				ns = left + "." + j.getText();
				break;
			}
			case IDENT:
			{
				i = _t;
				match(_t,IDENT);
				_t = _t.getNextSibling();
				ns = i.getText();
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return ns;
		}
		
		public string   identifierStar(antlr.collections.AST _t,
			 OpFactory f
		) 						//throws RecognitionException
		{
			string ns = "";
			antlr.collections.AST i = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case DOT:
			{
				string left = "";
				string right = "";
				antlr.collections.AST __t1 = _t;
				match(_t,DOT);
				_t = _t.getFirstChild();
				left = identifier(_t);
				_t = retTree_;
				right = starOrIdent(_t);
				_t = retTree_;
				_t = __t1;
				_t = _t.getNextSibling();
				ns = left + "/" + right;
				break;
			}
			case IDENT:
			{
				i = _t;
				match(_t,IDENT);
				_t = _t.getNextSibling();
				ns = i.getText();
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return ns;
		}
		
		/// <summary>
		/// Returns the text of either an IDENT or a STAR leaf; any other type throws.
		/// </summary>
		public string   starOrIdent(antlr.collections.AST _t) 			//throws RecognitionException
{
			string ns = "";
			antlr.collections.AST i = null;
			antlr.collections.AST s = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case IDENT:
			{
				i = _t;
				match(_t,IDENT);
				_t = _t.getNextSibling();
				ns = i.getText();
				break;
			}
			case STAR:
			{
				s = _t;
				match(_t,STAR);
				_t = _t.getNextSibling();
				ns = s.getText();
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return ns;
		}
		
		/// <summary>
		/// Walks IF: an EXPR condition, a then part, and an optional else part, each part being one
		/// statement or an SLIST. elseBlock stays null when there is no third child.
		/// </summary>
		public VistaExpression  ifStmt(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression if_stmt = null;
			VistaExpression cond = null;
			VistaExpression thenBlock = null;
			VistaExpression elseBlock = null;
			
			antlr.collections.AST __t67 = _t;
			match(_t,IF);
			_t = _t.getFirstChild();
			
			cond = expression(_t, f);
			_t = retTree_;
			
			thenBlock = stmtOrStmtList(_t, f);
			_t = retTree_;
			
			{	// ( ... )?
				if (null == _t)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				// The accepted types are stmtOrStmtList's list, so the two must stay aligned, or
				// an else part will throw in one place or the other.
				case VARIABLE_DEF:
				case EXPR:
				case SLIST:
				case EMPTY_STAT:
				case IF:
				case FOR:
				case WHILE:
				case LABELED_STAT:
				case RETURN:
				case SWITCH:
				case LITERAL_try:
				case CONTINUE:
				case BREAK:
				case DO:
				{
					elseBlock = stmtOrStmtList(_t, f);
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

			if_stmt = f.CreateIf(cond, thenBlock, elseBlock);
			
			_t = __t67;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return if_stmt;
		}
		
		/// <summary>
		/// Consumes the IDENT label and walks the statement that follows it. The inner result is
		/// not returned, so statement yields null for a labeled statement.
		/// </summary>
		public void  labeledStmt(antlr.collections.AST _t,
			 OpFactory f
		) 							//throws RecognitionException
{
			antlr.collections.AST __t79 = _t;
			match(_t,LABELED_STAT);
			_t = _t.getFirstChild();
			match(_t,IDENT);
			_t = _t.getNextSibling();
			
			statement(_t, f);
			_t = retTree_;
			_t = __t79;
			_t = _t.getNextSibling();
			
			retTree_ = _t;
		}
		
		/// <summary>
		/// Builds a name from an IDENT followed by any number of separator and IDENT pairs, keeping
		/// each separator's own text. Any node whose type lies between LBRACK_ARRAY_ACCESS and
		/// WHILE counts as a separator, so the loop stops only at a type outside that range, such
		/// as ASTNULL at the end. Example: IDENT a, DOT ".", IDENT b gives "a.b".
		/// </summary>
		public string  typeName(antlr.collections.AST _t) 						//throws RecognitionException
{
			string n = "";
			antlr.collections.AST i = null;
			antlr.collections.AST sep = null;
			antlr.collections.AST j = null;
			
			i = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			n = i.getText();
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type < LBRACK_ARRAY_ACCESS || _t.Type > WHILE)
						break;
					sep = _t;
					_t = _t.getNextSibling();
					j = _t;
					// A separator must be followed by an IDENT, or match throws.
					match(_t,IDENT);
					_t = _t.getNextSibling();
					n = n + sep.getText() + j.getText();
				}
			}    // ( ... )*
			
			retTree_ = _t;
			
			return n;
		}
		
		/// <summary>
		/// Sets b[0] for const and b[1] for static in the array owned by modifiers, whose loop has
		/// already limited the node to these two types.
		/// </summary>
		public void  modifier(antlr.collections.AST _t,
			bool[] b) 							//throws RecognitionException
{
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case LITERAL_const:
			{
				match(_t,LITERAL_const);
				_t = _t.getNextSibling();
				b[0] = true;
				break;
			}
			case LITERAL_static:
			{
				match(_t,LITERAL_static);
				_t = _t.getNextSibling();
				b[1] = true;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks a possibly nested ARRAY_DECLARATOR: an optional inner declarator, then an optional
		/// EXPR. The expression is built, but nothing is returned.
		/// </summary>
		public void  newArrayDeclarator(antlr.collections.AST _t,
			 OpFactory f) 					//throws RecognitionException
{
			antlr.collections.AST __t18 = _t;
			match(_t,ARRAY_DECLARATOR);
			_t = _t.getFirstChild();
			{
				if (null == _t)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case NULL_TREE_LOOKAHEAD:
				case EXPR:
				{
					break;
				}
				case ARRAY_DECLARATOR:
				{
					newArrayDeclarator(_t, f);
					_t = retTree_;
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
			}
			{
				if (null == _t)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case NULL_TREE_LOOKAHEAD:
				{
					break;
				}
				case EXPR:
				{
					expression(_t, f);
					_t = retTree_;
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
			}
			_t = __t18;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Takes the first child's text as the type name, whatever its node type, and the following
		/// ELIST as the arguments passed to CreateNewInstance.
		/// </summary>
		public VistaExpression  newExpr(antlr.collections.AST _t,
			 OpFactory f
		) 							//throws RecognitionException
			
		{
			VistaExpression newExpr1 = null;
			antlr.collections.AST type = null;
			System.Collections.Generic.List<VistaExpression> args = new System.Collections.Generic.List<VistaExpression> ();
			
			antlr.collections.AST __t20 = _t;
			match(_t,NEW_EXPR);
			_t = _t.getFirstChild();
			
			type = _t;
			if (null == _t)
				throw new MismatchedTokenException();
			_t = _t.getNextSibling();
			elist(_t, f, args);
			_t = retTree_;
			
			newExpr1 = f.CreateNewInstance(type.getText(), args.ToArray());
			
			_t = __t20;
			_t = _t.getNextSibling();
			
			retTree_ = _t;
			
			return newExpr1;
		}
		
		public VistaExpression  parenExpr(antlr.collections.AST _t,
			 OpFactory f
		) 							//throws RecognitionException
			
		{
			VistaExpression expr1 = null;
			
			antlr.collections.AST __t22 = _t;
			match(_t,PAREN_EXPR);
			_t = _t.getFirstChild();
			expr1 = expr(_t, f);
			_t = retTree_;
			_t = __t22;
			_t = _t.getNextSibling();
			
			retTree_ = _t;
			return expr1;
		}
		
		/// <summary>
		/// Matches THIS and takes the factory's this value; any children of the THIS node are
		/// skipped.
		/// </summary>
		public VistaExpression  thisVar(antlr.collections.AST _t,
			 OpFactory f
		) 										//throws RecognitionException
{
			VistaExpression thisVar_z = null;
			
			antlr.collections.AST __t28 = _t;
			match(_t,THIS);
			_t = _t.getFirstChild();
			thisVar_z = f.ThisVar();
			_t = __t28;
			_t = _t.getNextSibling();
			retTree_ = _t;
			return thisVar_z;
		}
		
		/// <summary>
		/// Builds a variable reference from an IDENT leaf's text and attaches the leaf as its
		/// source.
		/// </summary>
		public VistaExpression   variable(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression v = null;
			antlr.collections.AST i = null;
			
			i = _t;
			match(_t,IDENT);
			_t = _t.getNextSibling();
			v = f.Variable(i.getText());
			
			v.SetSource(i);
			
			retTree_ = _t;
			
			return v;
		}
		
		/// <summary>
		/// Handles a return with an optional EXPR value; CreateReturn gets null when the RETURN
		/// node has no child.
		/// </summary>
		public VistaExpression  returnStmt(antlr.collections.AST _t,
			 OpFactory f
		) 						//throws RecognitionException
			
		{
			VistaExpression retStmt = null;
			VistaExpression value = null;
			
			antlr.collections.AST __t29 = _t;
			match(_t,RETURN);
			_t = _t.getFirstChild();
			if (null == _t)
				_t = ASTNULL;
			
			switch ( _t.Type )
			{
			case NULL_TREE_LOOKAHEAD:
			{
				break;
			}
			case EXPR:
			{
				value = expression(_t, f);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retStmt = f.CreateReturn(value);
			_t = __t29;
			_t = _t.getNextSibling();
			retTree_ = _t;
			
			return retStmt;
		}
		
		/// <summary>
		/// Applies stmtList's sorting to a single statement node; it is used when a body is not an
		/// SLIST.
		/// </summary>
		public void singleStmt(antlr.collections.AST _t,
			 OpFactory f,
			 System.Collections.Generic.List<VistaExpression> temps,
			 System.Collections.Generic.List<VistaExpression> stmts
		) 								//throws RecognitionException
{
			VistaExpression s = statement(_t, f);
			_t = retTree_;
			
			if (s == null) Vm.Error("break, continue, do, switch, try, labels and empty statements are not supported");
			else if (s.IsTemp()) temps.Add(s);
			else            stmts.Add(s);
			
			retTree_ = _t;
		}
		
		/// <summary>
		/// A variable definition used as a statement; the definition itself is the statement's
		/// value.
		/// </summary>
		public VistaExpression  varStmt(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			VistaExpression varStmt1 = null;
			
			varStmt1 = variableDef(_t, f);
			_t = retTree_;

			retTree_ = _t;

			return varStmt1;
		}

		/// <summary>
		/// Walks SWITCH: an EXPR child, then zero or more CASE_GROUP children. The built parts are
		/// not combined, and statement returns null for SWITCH.
		/// </summary>
		public void  switchStmt(antlr.collections.AST _t,
			 OpFactory f) 					//throws RecognitionException
{
			antlr.collections.AST __t102 = _t;
			match(_t,SWITCH);
			_t = _t.getFirstChild();
			expression(_t, f);
			_t = retTree_;
			{	// ( ... )*
				for (;;)
				{
					if (null == _t)
						_t = ASTNULL;
					if (_t.Type != CASE_GROUP)
						break;
					caseGroup(_t, f);
					_t = retTree_;
				}
			}    // ( ... )*
			_t = __t102;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks try: an SLIST, any number of catch children, then an optional finally with its own
		/// SLIST. Each block is built, but nothing is returned.
		/// </summary>
		public void  tryBlock(antlr.collections.AST _t,
			 OpFactory f) 				//throws RecognitionException
{
			antlr.collections.AST __t74 = _t;
			match(_t,LITERAL_try);
			_t = _t.getFirstChild();
			
			stmtBlock(_t, f);
			_t = retTree_;
			{	// ( ... )*
				for (;;)
				{
					if (_t == null)
						_t = ASTNULL;
					if (_t.Type != LITERAL_catch)
						break;
					catchClause(_t, f);
					_t = retTree_;
				}
			}    // ( ... )*
			{	// ( ... )?
				// After the catch clauses, only finally or nothing may follow; any other child
				// throws.
				if (_t == null)
					_t = ASTNULL;
				switch ( _t.Type )
				{
				case NULL_TREE_LOOKAHEAD:
				{
					break;
				}
				case LITERAL_finally:
				{
					antlr.collections.AST __t80 = _t;
					match(_t,LITERAL_finally);
					_t = _t.getFirstChild();
					stmtBlock(_t, f);
					_t = retTree_;
					_t = __t80;
					_t = _t.getNextSibling();
					break;
				}
				default:
				{
					throw new NoViableAltException(_t);
				}
				}
			}
			
			_t = __t74;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Walks WHILE as an EXPR condition and a body of one statement or an SLIST, then builds
		/// the loop from them.
		/// </summary>
		public VistaExpression  whileStmt(antlr.collections.AST _t,
			 OpFactory f) 				//throws RecognitionException
			
		{
			VistaExpression whileStmt = null;
			
			VistaExpression cond = null;
			VistaExpression stmtList = null;
			
			antlr.collections.AST __t105 = _t;
			match(_t,WHILE);
			_t = _t.getFirstChild();
			
			cond = expression(_t, f);
			_t = retTree_;
			
			stmtList = stmtOrStmtList(_t, f);
			_t = retTree_;
			
			_t = __t105;
			_t = _t.getNextSibling();
			
			whileStmt = f.CreateWhile(cond, stmtList);
			
			retTree_ = _t;
			return whileStmt;
		}
		
		/// <summary>
		/// Matches SUPER and calls SuperVar on the factory, but the result does not leave this
		/// method; receiver calls SuperVar for itself.
		/// </summary>
		public void    superVar(antlr.collections.AST _t,
			 OpFactory f
		) 								//throws RecognitionException
{
			antlr.collections.AST __t30 = _t;
			match(_t,SUPER);
			_t = _t.getFirstChild();
			f.SuperVar();
			_t = __t30;
			_t = _t.getNextSibling();
			retTree_ = _t;
		}
		
		/// <summary>
		/// Accepts a plain or dotted identifier, or the var keyword, without building anything.
		/// </summary>
		public void    type(antlr.collections.AST _t) 								//throws RecognitionException
{
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case DOT:
			case IDENT:
			{
				identifier(_t);
				_t = retTree_;
				break;
			}
			case LITERAL_var:
			{
				builtInType(_t);
				_t = retTree_;
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
		}

		/// <summary>
		/// Accepts an IDENT preceded by any number of LBRACK siblings, each handled by recursing on
		/// the next sibling; for example, LBRACK, LBRACK, IDENT is consumed as three siblings.
		/// </summary>
		public void    variableDeclarator(antlr.collections.AST _t) 											//throws RecognitionException
{
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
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
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
		}
		
		/// <summary>
		/// Returns null when the slot is empty, and the initializer found under ASSIGN otherwise.
		/// </summary>
		public VistaExpression   varInitializer(antlr.collections.AST _t,
			 OpFactory f
		) 									//throws RecognitionException
{
			VistaExpression i = null;
			
			if (null == _t)
				_t = ASTNULL;
			switch ( _t.Type )
			{
			case NULL_TREE_LOOKAHEAD:
			{
				break;
			}
			case ASSIGN:
			{
				antlr.collections.AST __t54 = _t;
				match(_t,ASSIGN);
				_t = _t.getFirstChild();
				i = initializer(_t, f);
				_t = retTree_;
				_t = __t54;
				_t = _t.getNextSibling();
				break;
			}
			default:
			{
				throw new NoViableAltException(_t);
			}
			}
			retTree_ = _t;
			return i;
		}
		
		/// <summary>
		/// Supplies the words for tokenSet_0_: eight 64-bit words covering type codes 0 through
		/// 511. A set bit lets arrayList take that type as another element, so changing the
		/// constants means recomputing these words.
		/// </summary>
		private static long[] mk_tokenSet_0_()
{
			long[] data = new long[8];
			data[0]=0L;
			data[1]=0L;
			data[2]=2301340509097951232L;
			data[3]=4503599627370496L;
			data[4]=0L;
			data[5]=0L;
			data[6]=0L;
			data[7]=0L;
			return data;
		}
		/// <summary>
		/// Supplies the words for tokenSet_1_, the types on which stmtList and stmtBlock keep
		/// calling statement. A type not set here ends those loops even where statement could
		/// handle it.
		/// </summary>
		private static long[] mk_tokenSet_1_()
{
			long[] data = new long[8];
			data[0]=0L;
			data[1]=0L;
			data[2]=2305860601399738368L;
			data[3]=243757372802072586L;
			data[4]=0L;
			data[5]=0L;
			data[6]=0L;
			data[7]=0L;
			return data;
		}
		
		/// <summary>
		/// Holds display names indexed by type code, including entries for codes that have no
		/// constant here, so entry n must describe code n.
		/// </summary>
		public static readonly string[] tokenNames_ = new string[] {
			"\"<0>\"", "\"EOF\"", "\"<2>\"", "\"NULL_TREE_LOOKAHEAD\"", "\"LBRACK_ARRAY_ACCESS\"", "\"LCURLY_BLOCK\"", "\"COMMA_BETWEEN_UNDEF_PARAMETERS\"", "\"LEADING_COLON2\"",
			"\"MOD_ASSIGN\"", "\"MOD\"", "\"LEFT_SHIFT_ASSIGN\"", "\"LEFT_SHIFT\"", "\"FUNCTION\"", "\"FLOAT\"", "\"QUESTION\"", "\"EXCLUSIVE_RANGE\"",
			"\"INCLUSIVE_RANGE\"", "\"UNARY_PLUS\"", "\"UNARY_MINUS\"", "\"REST_ARG_PREFIX\"", "\"BLOCK_ARG_PREFIX\"", "\"DIV_ASSIGN\"", "\"DIV\"", "\"DOT\"",
			"\"SINGLE_QUOTA\"", "\"W_ARRAY\"", "\"LPAREN\"", "\"RPAREN\"", "\"LBRACK\"", "\"RBRACK\"", "\"LCURLY_HASH\"", "\"RCURLY\"",
			"\"COMMA\"", "\"COLON\"", "\"COLON2\"", "\"NOT\"", "\"BNOT\"", "\"PLUS\"", "\"MINUS\"", "\"STAR\"",
			"\"LESS_THAN\"", "\"GREATER_THAN\"", "\"BXOR\"", "\"BOR\"", "\"BAND\"", "\"POWER\"", "\"COMPARE\"", "\"GREATER_OR_EQUAL\"",
			"\"LESS_OR_EQUAL\"", "\"EQUAL\"", "\"CASE_EQUAL\"", "\"NOT_EQUAL\"", "\"MATCH\"", "\"NOT_MATCH\"", "\"RIGHT_SHIFT\"", "\"ASSOC\"",
			"\"LOGICAL_AND\"", "\"LOGICAL_OR\"", "\"ASSIGN\"", "\"PLUS_ASSIGN\"", "\"MINUS_ASSIGN\"", "\"STAR_ASSIGN\"", "\"POWER_ASSIGN\"", "\"BAND_ASSIGN\"",
			"\"BXOR_ASSIGN\"", "\"BOR_ASSIGN\"", "\"RIGHT_SHIFT_ASSIGN\"", "\"LOGICAL_AND_ASSIGN\"", "\"LOGICAL_OR_ASSIGN\"", "\"UNARY_PLUS_MINUS_METHOD_NAME\"", "\"SEMI\"", "\"LINE_BREAK\"",
			"\"PURE_LINE_BREAK\"", "\"LINE_FEED\"", "\"REGEX\"", "\"REGEX_MODIFIER\"", "\"STRING\"", "\"COMMAND_OUTPUT\"", "\"DOUBLE_QUOTA_STRING_LITERAL\"", "\"SINGLE_QUOTA_STRING_LITERAL\"",
			"\"COMMAND_OUTPUT_STRING_LITERAL\"", "\"EXPRESSION_SUBSTITUTION\"", "\"SPECIAL_STRING\"", "\"STRING_CONTENT\"", "\"HERE_DOC_BEGIN\"", "\"HERE_DOC_CONTENT\"", "\"HERE_DOC_DELIMITER\"", "\"RDOC\"",
			"\"ANYTHING_OTHER_THAN_LINE_FEED\"", "\"LINE\"", "\"ESC\"", "\"SYMBOL\"", "\"IDENTIFIER\"", "\"FIRST_ALIAS_PARAMETER\"", "\"SECOND_ALIAS_PARAMETER\"", "\"UNDEF_PARAMETER\"",
			"\"OPERATOR_AS_METHODNAME\"", "\"IDENTIFIER_CONSTANT_AND_KEYWORD\"", "\"NAME_SUFFIX\"", "\"GLOBAL_VARIBLE\"", "\"INSTANCE_VARIBLE\"", "\"CLASS_VARIBLE\"", "\"CONSTANT\"", "\"INTEGER\"",
			"\"UNDER_SCORE\"", "\"FLOAT_WITH_LEADING_DOT\"", "\"NON_ZERO_DECIMAL\"", "\"OCTAL\"", "\"OCTAL_CONTENT\"", "\"HEX\"", "\"HEX_CONTENT\"", "\"BINARY\"",
			"\"BINARY_CONTENT\"", "\"EXPONENT\"", "\"COMMENT\"", "\"WHITE_SPACE_CHAR\"", "\"WHITE_SPACE\"", "\"LINE_CONTINUATION\"", "\"END_OF_FILE\"", "\"RPAREN_IN_METHOD_DEFINATION\"",
			"\"IF_MODIFIER\"", "\"UNLESS_MODIFIER\"", "\"WHILE_MODIFIER\"", "\"UNTIL_MODIFIER\"", "\"RESCUE_MODIFIER\"", "\"nil\"", "\"true\"", "\"false\"",
			"\"__FILE__\"", "\"__LINE__\"", "\"CONSTANT_FUNCTION\"", "\"self\"", "\"super\"", "\"end\"", "\"return\"", "\"break\"",
			"\"next\"", "\"retry\"", "\"yield\"", "\"redo\"", "\"rescue\"", "\"else\"", "\"ensure\"", "\"begin\"",
			"\"if\"", "\"elsif\"", "\"unless\"", "\"case\"", "\"and\"", "\"def\"", "\"in\"", "\"or\"",
			"\"defined?\"", "\"module\"", "\"until\"", "\"BEGIN\"", "\"do\"", "\"then\"", "\"when\"", "\"END\"",
			"\"for\"", "\"while\"", "\"alias\"", "\"class\"", "\"not\"", "\"undef\"", "\"DO_IN_CONDITION\"", "\"PARAMETERS\"",
			"\"ARRAY_CONST\"", "\"ARRAY_LIST\"", "\"INDEX_OP\"", "\"ARRAY_INIT\"", "\"BREAK\"", "\"IDENT\"", "\"var\"", "\"CASE_GROUP\"",
			"\"default\"", "\"catch\"", "\"CLASS_BLOCK\"", "\"CLASS_DEF\"", "\"NUM_INT\"", "\"CHR_LIT\"", "\"STR_LIT\"", "\"NUM_DOUBLE\"",
			"\"FALSE\"", "\"TRUE\"", "\"NULL\"", "\"NIL\"", "\"UNDEFINED\"", "\"CONTINUE\"", "\"CTOR_CALL\"", "\"SUPER_CTOR_CALL\"",
			"\"CTOR_DEF\"", "\"DO\"", "\"ELIST\"", "\"EMPTY_STAT\"", "\"BSR\"", "\"BSR_ASSIGN\"", "\"GTE\"", "\"GTHAN\"",
			"\"INSTANCEOF\"", "\"LAND\"", "\"LOR\"", "\"LTE\"", "\"LTHAN\"", "\"SL\"", "\"SL_ASSIGN\"", "\"SR\"",
			"\"SR_ASSIGN\"", "\"DEC\"", "\"INC\"", "\"LNOT\"", "\"POST_DEC\"", "\"POST_INC\"", "\"EXPR\"", "\"EXTENDS_CLAUSE\"",
			"\"FOR\"", "\"FOR_INIT\"", "\"FOR_CONDITION\"", "\"FOR_ITERATOR\"", "\"FUNCTION_CALL\"", "\"METHOD_DEF\"", "\"BLOCK_DEF\"", "\"BLOCK_ARGS\"",
			"\"CLASS_EXPR\"", "\"IF\"", "\"INCLUDE\"", "\"LABELED_STAT\"", "\"LOADER_STAT\"", "\"MAPS_CLAUSE\"", "\"const\"", "\"static\"",
			"\"MODIFIERS\"", "\"ARRAY_DECLARATOR\"", "\"NEW_EXPR\"", "\"PACKAGE_DEF\"", "\"PAREN_EXPR\"", "\"PARAMETER_DEF\"", "\"PRIMITIVE_DEF\"", "\"SUPER\"",
			"\"THIS\"", "\"RETURN\"", "\"SLIST\"", "\"STATIC_INIT\"", "\"SYMBOL_CONST\"", "\"SWITCH\"", "\"try\"", "\"finally\"",
			"\"VARIABLE_DEF\"", "\"WHILE\""
		};
		/// <summary>
		/// These static fields are set in textual order after tokenNames_, each building a BitSet
		/// from the words its mk_ method returns.
		/// </summary>
		public static readonly antlr.collections.impl.BitSet tokenSet_0_ = new antlr.collections.impl.BitSet(mk_tokenSet_0_());
		public static readonly antlr.collections.impl.BitSet tokenSet_1_ = new antlr.collections.impl.BitSet(mk_tokenSet_1_());
	}
}
