/*
 * Parses a token stream holding one Smalltalk method (message pattern, optional temporaries,
 * optional primitive, statements) into an antlr abstract syntax tree whose structure is marked by
 * imaginary root nodes such as METHOD, EXPRESSION, BLOCK and KEYWORD_MESSAGE. Parsing starts at
 * method() and descends through recursive rule methods, each of which chooses an alternative from
 * one or two tokens of lookahead and throws NoViableAltException when no alternative fits. Each
 * rule leaves its tree in the inherited returnAST field, and the caller appends that field to its
 * own pooled ASTPair right after the call, so nothing may run between a sub-rule call and that
 * read. While inputState.guessing is above zero, during the assignment lookahead test, subtrees
 * are not linked or wrapped, and the input is rewound afterwards.
 */
using TokenBuffer						= antlr.TokenBuffer;
using TokenStreamException				= antlr.TokenStreamException;
using TokenStreamIOException			= antlr.TokenStreamIOException;
using ANTLRException					= antlr.ANTLRException;
using LLkParser							= antlr.LLkParser;
using Token								= antlr.Token;
using TokenStream						= antlr.TokenStream;
using RecognitionException				= antlr.RecognitionException;
using NoViableAltException				= antlr.NoViableAltException;
using MismatchedTokenException			= antlr.MismatchedTokenException;
using SemanticException					= antlr.SemanticException;
using ParserSharedInputState			= antlr.ParserSharedInputState;
using BitSet							= antlr.collections.impl.BitSet;
using AST								= antlr.collections.AST;
using ASTPair							= antlr.ASTPair;
using ASTFactory						= antlr.ASTFactory;
using ASTArray							= antlr.collections.impl.ASTArray;

namespace  Welvenor 
{
	/// <summary>
	/// Recursive-descent parser that reads up to two tokens ahead when built through the public
	/// constructors; assignmentOrExpression depends on that second token to see an Assign behind an
	/// Identifier.
	/// </summary>
	public class SmalltalkParser : antlr.LLkParser
	{
		/// <summary>
		/// Token type numbers. LA(1) and match() compare incoming tokens against these values, so
		/// the token stream feeding this parser has to emit the same numbers, and each value is
		/// also the index of its name in tokenNames_.
		/// </summary>
		public const int EOF = 1;
		public const int NULL_TREE_LOOKAHEAD = 3;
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
		/// Types from ASSIGNMENT through VARIABLE_NAME label the imaginary root nodes that the rule
		/// methods create with astFactory.create, so a tree consumer tells constructs apart by
		/// these numbers rather than by token text.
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
		/// <summary>
		/// LitIntRadixed comes after the imaginary types and holds the largest value, 97, which is
		/// the limit passed to setMaxNodeType in initializeASTFactory.
		/// </summary>
		public const int LitIntRadixed = 97;
		
	   /// <summary>
	   /// Shared setup for the constructors that go straight to a base constructor: installs the
	   /// name table used in error text and makes sure an AST factory exists before any rule
	   /// creates a node.
	   /// </summary>
	   protected void initialize()
        {
                   tokenNames = tokenNames_;
                   initializeFactory();
        }
		
		/// <summary>
		/// Takes an explicit lookahead depth; it calls initialize itself because it chains directly
		/// to the base constructor.
		/// </summary>
		protected SmalltalkParser(TokenBuffer tokenBuf, int k) : base(tokenBuf,k)
		{
			initialize();
		}
		
		/// <summary>
		/// Fixes lookahead at two tokens. With one token, assignmentOrExpression could not tell an
		/// assignment from a plain expression, because both begin with an Identifier.
		/// </summary>
		public SmalltalkParser(TokenBuffer tokenBuf) : this(tokenBuf,2)
		{
		}
		
		/// <summary>
		/// Same as the buffer form but reads tokens from a lexer stream, with an explicit lookahead
		/// depth.
		/// </summary>
		protected SmalltalkParser(TokenStream lexer, int k) : base(lexer,k)
		{
			initialize();
		}
		
		public SmalltalkParser(TokenStream lexer) : this(lexer,2)
		{
		}
		
		/// <summary>
		/// Starts from an input state that can be shared with another parser, again with two tokens
		/// of lookahead.
		/// </summary>
		public SmalltalkParser(ParserSharedInputState state) : base(state,2)
		{
			initialize();
		}
		
	/// <summary>
	/// Entry rule. Input that is empty (EOF first) produces a null returnAST without raising an
	/// error. Otherwise it parses the pattern and then the body and places both under a METHOD
	/// node, e.g. unary pattern foo with body ^1 gives METHOD(UNARY_PATTERN(UNARY_SELECTOR(foo)),
	/// RETURN(EXPRESSION(NUMBER_CONSTANT(LIT_INT(1))))).
	/// </summary>
	public void method() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST method_AST = null;
		
		// The listed cases are the tokens that can open a message pattern. Anything else, such as
		// a literal or '[', fails here before the body is examined.
		switch ( LA(1) )
		{
		case EOF:
		{
			method_AST = (AST)currentAST.root;
			break;
		}
		case CharBar:
		case CharComma:
		case CharMinus:
		case Identifier:
		case Keyword:
		case OpSeq:
		case Op:
		{
			{
			messagePattern();
			// Children are linked only while no lookahead test is running; this guard recurs after
			// every sub-rule call in this class.
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			method2();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			// Moves the sibling chain collected so far (the pattern followed by whatever method2
			// returned) under a new METHOD node. currentAST.child is then set to the first child
			// and advanced to the last, so any later addition would append to the children instead
			// of replacing the root. Every wrapping rule below repeats these steps with its own
			// root type.
			if ( 0==inputState.guessing )
			{
				method_AST = (AST)currentAST.root;
				method_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(METHOD,"METHOD")).add(method_AST));
				currentAST.root = method_AST;
				if ( (null != method_AST) && (null != method_AST.getFirstChild()) )
					currentAST.child = method_AST.getFirstChild();
				else
					currentAST.child = method_AST;
				currentAST.advanceChildToEnd();
			}
			method_AST = (AST)currentAST.root;
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		// returnAST carries the result to the caller; the pooled ASTPair is released only after
		// its root has been copied out.
		returnAST = method_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Picks the pattern kind from the first token alone and adds no node of its own, so the caller
	/// receives the UNARY_PATTERN, BINARY_PATTERN or KEYWORD_PATTERN tree directly. CharBar,
	/// CharComma and CharMinus are accepted next to Op and OpSeq as binary selector tokens.
	/// </summary>
	protected void messagePattern() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST messagePattern_AST = null;
		
		switch ( LA(1) )
		{
		case Identifier:
		{
			unaryPattern();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			messagePattern_AST = (AST)currentAST.root;
			break;
		}
		case CharBar:
		case CharComma:
		case CharMinus:
		case OpSeq:
		case Op:
		{
			binaryPattern();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			messagePattern_AST = (AST)currentAST.root;
			break;
		}
		case Keyword:
		{
			keywordPattern();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			messagePattern_AST = (AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = messagePattern_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the body after the pattern in a fixed order: optional temporaries, optional
	/// primitive, then statements. A primitive written before the temporaries is therefore
	/// rejected, because the CharBar that follows it is not a valid statement start. No wrapper
	/// node is added, so the caller gets a sibling chain such as TEMPORARIES, PRIMITIVE, then the
	/// statement trees, and an empty body returns null.
	/// </summary>
	protected void method2() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST method2_AST = null;
		
		// In this position a leading CharBar always opens temporaries, because a statement cannot
		// begin with a selector token.
		switch ( LA(1) )
		{
		case CharBar:
		{
			temporaries();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case EOF:
		case CharCaret:
		case CharLBracket:
		case CharLParen:
		case CharSharp:
		case LitChar:
		case LitDec:
		case LitDecExp:
		case LitFalse:
		case LitInt:
		case LitNil:
		case LitSelf:
		case LitStr1:
		case LitStr2:
		case LitSuper:
		case LitTrue:
		case Identifier:
		case LitIntRadixed:
		case Primitive:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		// This list matches the one above minus CharBar and Primitive. A second temporaries block,
		// or a second primitive once the statements begin, falls to default here or in statements
		// and throws.
		switch ( LA(1) )
		{
		case Primitive:
		{
			primitive();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case EOF:
		case CharCaret:
		case CharLBracket:
		case CharLParen:
		case CharSharp:
		case LitChar:
		case LitDec:
		case LitDecExp:
		case LitFalse:
		case LitInt:
		case LitNil:
		case LitSelf:
		case LitStr1:
		case LitStr2:
		case LitSuper:
		case LitTrue:
		case Identifier:
		case LitIntRadixed:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		statements();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		method2_AST = (AST)currentAST.root;
		returnAST = method2_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Matches a bar, one or more names and a closing bar, and places the names under TEMPORARIES
	/// with the bars dropped, e.g. | a b | gives TEMPORARIES(VARIABLE_NAME(a), VARIABLE_NAME(b)).
	/// </summary>
	protected void temporaries() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST temporaries_AST = null;
		
		match(CharBar);
		{ // ( ... )+
			// _cnt238 counts the names read. The loop exits through the label only when at least
			// one name has been seen, so a pair of bars with nothing between them throws
			// NoViableAltException.
			int _cnt238=0;
			for (;;)
			{
				if ((LA(1)==Identifier))
				{
					variableName();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					if (_cnt238 >= 1) { goto _loop238; } else { throw new NoViableAltException(LT(1), getFilename());; }
				}
				
				_cnt238++;
			}
_loop238:;
		}  // ( ... )+
		// Any non-Identifier token ends the loop, so a token other than the closing bar fails at
		// this match with a MismatchedTokenException.
		match(CharBar);
		if ( 0==inputState.guessing )
		{
			temporaries_AST = (AST)currentAST.root;
			temporaries_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(TEMPORARIES,"TEMPORARIES")).add(temporaries_AST));
			currentAST.root = temporaries_AST;
			if ( (null != temporaries_AST) && (null != temporaries_AST.getFirstChild()) )
				currentAST.child = temporaries_AST.getFirstChild();
			else
				currentAST.child = temporaries_AST;
			currentAST.advanceChildToEnd();
		}
		temporaries_AST = (AST)currentAST.root;
		returnAST = temporaries_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Keeps the whole Primitive token as one node under PRIMITIVE; its text is not broken up at
	/// this level.
	/// </summary>
	protected void primitive() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST primitive_AST = null;
		AST tmp2_AST = null;
		// The node is created from LT(1) before match consumes the token, because after match
		// LT(1) would already point at the following token.
		tmp2_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp2_AST);
		match(Primitive);
		if ( 0==inputState.guessing )
		{
			primitive_AST = (AST)currentAST.root;
			primitive_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(PRIMITIVE,"PRIMITIVE")).add(primitive_AST));
			currentAST.root = primitive_AST;
			if ( (null != primitive_AST) && (null != primitive_AST.getFirstChild()) )
				currentAST.child = primitive_AST.getFirstChild();
			else
				currentAST.child = primitive_AST;
			currentAST.advanceChildToEnd();
		}
		primitive_AST = (AST)currentAST.root;
		returnAST = primitive_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Makes the statement list optional. When the next token is EOF or ']', the method returns
	/// null without consuming anything, which is how an empty method body and an empty block []
	/// parse. Any other token outside the start list throws.
	/// </summary>
	protected void statements() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST statements_AST = null;
		
		switch ( LA(1) )
		{
		case CharLParen:
		case CharCaret:
		case CharLBracket:
		case CharSharp:
		case LitChar:
		case LitDec:
		case LitDecExp:
		case LitFalse:
		case LitInt:
		case LitNil:
		case LitSelf:
		case LitStr1:
		case LitStr2:
		case LitSuper:
		case LitTrue:
		case Identifier:
		case LitIntRadixed:
		{
			nonEmptyStatements();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case EOF:
		case CharRBracket:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		statements_AST = (AST)currentAST.root;
		returnAST = statements_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// A unary pattern is just its selector, e.g. size gives UNARY_PATTERN(UNARY_SELECTOR(size)).
	/// </summary>
	protected void unaryPattern() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST unaryPattern_AST = null;
		
		unarySelector();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		if ( 0==inputState.guessing )
		{
			unaryPattern_AST = (AST)currentAST.root;
			unaryPattern_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(UNARY_PATTERN,"UNARY_PATTERN")).add(unaryPattern_AST));
			currentAST.root = unaryPattern_AST;
			if ( (null != unaryPattern_AST) && (null != unaryPattern_AST.getFirstChild()) )
				currentAST.child = unaryPattern_AST.getFirstChild();
			else
				currentAST.child = unaryPattern_AST;
			currentAST.advanceChildToEnd();
		}
		unaryPattern_AST = (AST)currentAST.root;
		returnAST = unaryPattern_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// A binary pattern is a selector token followed by exactly one argument name, giving
	/// BINARY_PATTERN(BINARY_SELECTOR(selector token), VARIABLE_NAME(argument)).
	/// </summary>
	protected void binaryPattern() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST binaryPattern_AST = null;
		
		binarySelector();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		variableName();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		if ( 0==inputState.guessing )
		{
			binaryPattern_AST = (AST)currentAST.root;
			binaryPattern_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(BINARY_PATTERN,"BINARY_PATTERN")).add(binaryPattern_AST));
			currentAST.root = binaryPattern_AST;
			if ( (null != binaryPattern_AST) && (null != binaryPattern_AST.getFirstChild()) )
				currentAST.child = binaryPattern_AST.getFirstChild();
			else
				currentAST.child = binaryPattern_AST;
			currentAST.advanceChildToEnd();
		}
		binaryPattern_AST = (AST)currentAST.root;
		returnAST = binaryPattern_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Reads Keyword/name pairs until the next token is not a Keyword. The keyword tokens stay as
	/// bare nodes, interleaved with the VARIABLE_NAME nodes of their arguments, e.g. two keywords
	/// k1 and k2 with arguments i and v give KEYWORD_PATTERN(k1, VARIABLE_NAME(i), k2,
	/// VARIABLE_NAME(v)). Unlike keywordMessage, no KEYWORD wrapper is placed around each keyword.
	/// </summary>
	protected void keywordPattern() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST keywordPattern_AST = null;
		
		{ // ( ... )+
			int _cnt255=0;
			for (;;)
			{
				if ((LA(1)==Keyword))
				{
					AST tmp5_AST = null;
					tmp5_AST = astFactory.create(LT(1));
					astFactory.addASTChild(currentAST, tmp5_AST);
					match(Keyword);
					variableName();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					// A pattern with no Keyword at all throws here. In practice messagePattern
					// calls this method only when LA(1) is a Keyword.
					if (_cnt255 >= 1) { goto _loop255; } else { throw new NoViableAltException(LT(1), getFilename());; }
				}
				
				_cnt255++;
			}
_loop255:;
		}  // ( ... )+
		if ( 0==inputState.guessing )
		{
			keywordPattern_AST = (AST)currentAST.root;
			keywordPattern_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(KEYWORD_PATTERN,"KEYWORD_PATTERN")).add(keywordPattern_AST));
			currentAST.root = keywordPattern_AST;
			if ( (null != keywordPattern_AST) && (null != keywordPattern_AST.getFirstChild()) )
				currentAST.child = keywordPattern_AST.getFirstChild();
			else
				currentAST.child = keywordPattern_AST;
			currentAST.advanceChildToEnd();
		}
		keywordPattern_AST = (AST)currentAST.root;
		returnAST = keywordPattern_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps a single Identifier token in UNARY_SELECTOR. The same subtree is used for unary
	/// patterns, unary messages and symbols, so only the parent node shows which of these was
	/// parsed.
	/// </summary>
	protected void unarySelector() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST unarySelector_AST = null;
		AST tmp7_AST = null;
		tmp7_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp7_AST);
		match(Identifier);
		if ( 0==inputState.guessing )
		{
			unarySelector_AST = (AST)currentAST.root;
			unarySelector_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(UNARY_SELECTOR,"UNARY_SELECTOR")).add(unarySelector_AST));
			currentAST.root = unarySelector_AST;
			if ( (null != unarySelector_AST) && (null != unarySelector_AST.getFirstChild()) )
				currentAST.child = unarySelector_AST.getFirstChild();
			else
				currentAST.child = unarySelector_AST;
			currentAST.advanceChildToEnd();
		}
		unarySelector_AST = (AST)currentAST.root;
		returnAST = unarySelector_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Accepts any of five token types as a binary selector and wraps that single token in
	/// BINARY_SELECTOR. The child keeps its original token type and text, so the operator can be
	/// read from it later.
	/// </summary>
	protected void binarySelector() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST binarySelector_AST = null;
		
		switch ( LA(1) )
		{
		case CharBar:
		{
			AST tmp9_AST = null;
			tmp9_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp9_AST);
			match(CharBar);
			break;
		}
		case CharComma:
		{
			AST tmp10_AST = null;
			tmp10_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp10_AST);
			match(CharComma);
			break;
		}
		case CharMinus:
		{
			AST tmp11_AST = null;
			tmp11_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp11_AST);
			match(CharMinus);
			break;
		}
		case Op:
		{
			AST tmp12_AST = null;
			tmp12_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp12_AST);
			match(Op);
			break;
		}
		case OpSeq:
		{
			AST tmp13_AST = null;
			tmp13_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp13_AST);
			match(OpSeq);
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0==inputState.guessing )
		{
			binarySelector_AST = (AST)currentAST.root;
			binarySelector_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(BINARY_SELECTOR,"BINARY_SELECTOR")).add(binarySelector_AST));
			currentAST.root = binarySelector_AST;
			if ( (null != binarySelector_AST) && (null != binarySelector_AST.getFirstChild()) )
				currentAST.child = binarySelector_AST.getFirstChild();
			else
				currentAST.child = binarySelector_AST;
			currentAST.advanceChildToEnd();
		}
		binarySelector_AST = (AST)currentAST.root;
		returnAST = binarySelector_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Adds the VARIABLE_NAME layer over the bare Identifier node that identifier() returns.
	/// tempName does the same with TEMP_NAME, so the two results differ only in their root type.
	/// </summary>
	protected void variableName() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST variableName_AST = null;
		
		identifier();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		if ( 0==inputState.guessing )
		{
			variableName_AST = (AST)currentAST.root;
			variableName_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(VARIABLE_NAME,"VARIABLE_NAME")).add(variableName_AST));
			currentAST.root = variableName_AST;
			if ( (null != variableName_AST) && (null != variableName_AST.getFirstChild()) )
				currentAST.child = variableName_AST.getFirstChild();
			else
				currentAST.child = variableName_AST;
			currentAST.advanceChildToEnd();
		}
		variableName_AST = (AST)currentAST.root;
		returnAST = variableName_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses one statement and, through statements(), any statements after it. The result is a
	/// sibling chain with no wrapper of its own.
	/// </summary>
	protected void nonEmptyStatements() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST nonEmptyStatements_AST = null;
		
		switch ( LA(1) )
		{
		// Return statement. The caret is matched but not kept, and the returned expression goes
		// under RETURN. After it, only an optional period is consumed; no further statement is
		// parsed after a return.
		case CharCaret:
		{
			match(CharCaret);
			assignmentOrExpression();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			switch ( LA(1) )
			{
			case CharPeriod:
			{
				match(CharPeriod);
				break;
			}
			case EOF:
			case CharRBracket:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
			if ( 0==inputState.guessing )
			{
				nonEmptyStatements_AST = (AST)currentAST.root;
				// At this point currentAST holds only the expression's tree, so RETURN gets
				// exactly one child.
				nonEmptyStatements_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(RETURN,"RETURN")).add(nonEmptyStatements_AST));
				currentAST.root = nonEmptyStatements_AST;
				if ( (null != nonEmptyStatements_AST) && (null != nonEmptyStatements_AST.getFirstChild()) )
					currentAST.child = nonEmptyStatements_AST.getFirstChild();
				else
					currentAST.child = nonEmptyStatements_AST;
				currentAST.advanceChildToEnd();
			}
			nonEmptyStatements_AST = (AST)currentAST.root;
			break;
		}
		// Plain statement: the expression, then either a period followed by the remaining
		// statements through a recursive statements() call, or EOF or ']' to end the list. The
		// recursion adds no wrapper, so a. b. ^c comes back as the flat chain
		// EXPRESSION(VARIABLE_NAME(a)), EXPRESSION(VARIABLE_NAME(b)),
		// RETURN(EXPRESSION(VARIABLE_NAME(c))). Each further statement adds one level of call
		// depth. A trailing period is allowed because statements() accepts EOF or ']' and returns
		// null.
		case CharLParen:
		case CharLBracket:
		case CharSharp:
		case LitChar:
		case LitDec:
		case LitDecExp:
		case LitFalse:
		case LitInt:
		case LitNil:
		case LitSelf:
		case LitStr1:
		case LitStr2:
		case LitSuper:
		case LitTrue:
		case Identifier:
		case LitIntRadixed:
		{
			assignmentOrExpression();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			switch ( LA(1) )
			{
			case CharPeriod:
			{
				match(CharPeriod);
				statements();
				if (0==inputState.guessing)
				{
					astFactory.addASTChild( currentAST, returnAST );
				}
				break;
			}
			case EOF:
			case CharRBracket:
			{
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
			nonEmptyStatements_AST = (AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = nonEmptyStatements_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Decides between an assignment chain and a plain expression, and returns either an ASSIGNMENT
	/// node or the EXPRESSION tree from expression().
	/// </summary>
	protected void assignmentOrExpression() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST assignmentOrExpression_AST = null;
		
		// Lookahead test: marks the input, raises guessing so that subtrees are not linked, and
		// tries a variable name followed by Assign. It then rewinds to the mark and lowers
		// guessing whether or not the attempt succeeded. A RecognitionException only clears the
		// flag and is not passed on, so a failed attempt costs nothing but the rewind.
		bool synPredMatched246 = false;
		if (((LA(1)==Identifier) && (LA(2)==Assign)))
		{
			int _m246 = mark();
			synPredMatched246 = true;
			inputState.guessing++;
			try {
				{
				variableName();
				match(Assign);
				}
			}
			catch (RecognitionException)
			{
				synPredMatched246 = false;
			}
			rewind(_m246);
			inputState.guessing--;
		}
		if ( synPredMatched246 )
		{
			{ // ( ... )+
				// Consumes every name-then-Assign prefix, so a := b := 3 gives
				// ASSIGNMENT(VARIABLE_NAME(a), VARIABLE_NAME(b),
				// EXPRESSION(NUMBER_CONSTANT(LIT_INT(3)))). The Assign tokens are dropped, which
				// leaves the last child as the value and every earlier child as a target. The
				// two-token test stops at b in a := b foo, because LA(2) there is foo rather than
				// Assign.
				int _cnt248=0;
				for (;;)
				{
					if ((LA(1)==Identifier) && (LA(2)==Assign))
					{
						variableName();
						if (0==inputState.guessing)
						{
							astFactory.addASTChild( currentAST, returnAST );
						}
						match(Assign);
					}
					else
					{
						if (_cnt248 >= 1) { goto _loop248; } else { throw new NoViableAltException(LT(1), getFilename());; }
					}
					
					_cnt248++;
				}
_loop248:;
			}  // ( ... )+
			expression();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			if ( 0==inputState.guessing )
			{
				assignmentOrExpression_AST = (AST)currentAST.root;
				assignmentOrExpression_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(ASSIGNMENT,"ASSIGNMENT")).add(assignmentOrExpression_AST));
				currentAST.root = assignmentOrExpression_AST;
				if ( (null != assignmentOrExpression_AST) && (null != assignmentOrExpression_AST.getFirstChild()) )
					currentAST.child = assignmentOrExpression_AST.getFirstChild();
				else
					currentAST.child = assignmentOrExpression_AST;
				currentAST.advanceChildToEnd();
			}
			assignmentOrExpression_AST = (AST)currentAST.root;
		}
		else if ((tokenSet_0_.member(LA(1))) && (tokenSet_1_.member(LA(2)))) {
			expression();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			assignmentOrExpression_AST = (AST)currentAST.root;
		}
		else
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		
		returnAST = assignmentOrExpression_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Parses a bracketed block into BLOCK, with an optional BLOCK_ARGS first child followed by the
	/// statement trees; the brackets are not kept. [] gives a BLOCK with no children, and [:x | x]
	/// gives BLOCK(BLOCK_ARGS(TEMP_NAME(x)), EXPRESSION(VARIABLE_NAME(x))).
	/// </summary>
	protected void block() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST block_AST = null;
		
		match(CharLBracket);
		// CharColon is the only token that opens block arguments. A bar directly after '[' is in
		// neither list and throws, so a block cannot begin with a temporaries declaration.
		switch ( LA(1) )
		{
		case CharColon:
		{
			blockArgs();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case CharLParen:
		case CharCaret:
		case CharLBracket:
		case CharRBracket:
		case CharSharp:
		case LitChar:
		case LitDec:
		case LitDecExp:
		case LitFalse:
		case LitInt:
		case LitNil:
		case LitSelf:
		case LitStr1:
		case LitStr2:
		case LitSuper:
		case LitTrue:
		case Identifier:
		case LitIntRadixed:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		statements();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		// statements() stops in front of ']' without consuming it, so the closing bracket is
		// matched here and must be present.
		match(CharRBracket);
		if ( 0==inputState.guessing )
		{
			block_AST = (AST)currentAST.root;
			block_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(BLOCK,"BLOCK")).add(block_AST));
			currentAST.root = block_AST;
			if ( (null != block_AST) && (null != block_AST.getFirstChild()) )
				currentAST.child = block_AST.getFirstChild();
			else
				currentAST.child = block_AST;
			currentAST.advanceChildToEnd();
		}
		block_AST = (AST)currentAST.root;
		returnAST = block_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Reads one or more colon/name pairs and then requires the bar that ends the argument list.
	/// The colons and the bar are dropped, e.g. :a :b | gives BLOCK_ARGS(TEMP_NAME(a),
	/// TEMP_NAME(b)).
	/// </summary>
	protected void blockArgs() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST blockArgs_AST = null;
		
		{ // ( ... )+
			int _cnt272=0;
			for (;;)
			{
				if ((LA(1)==CharColon))
				{
					match(CharColon);
					tempName();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					// Zero arguments throws here, although block() only calls this method when the
					// first token is a colon.
					if (_cnt272 >= 1) { goto _loop272; } else { throw new NoViableAltException(LT(1), getFilename());; }
				}
				
				_cnt272++;
			}
_loop272:;
		}  // ( ... )+
		match(CharBar);
		if ( 0==inputState.guessing )
		{
			blockArgs_AST = (AST)currentAST.root;
			blockArgs_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(BLOCK_ARGS,"BLOCK_ARGS")).add(blockArgs_AST));
			currentAST.root = blockArgs_AST;
			if ( (null != blockArgs_AST) && (null != blockArgs_AST.getFirstChild()) )
				currentAST.child = blockArgs_AST.getFirstChild();
			else
				currentAST.child = blockArgs_AST;
			currentAST.advanceChildToEnd();
		}
		blockArgs_AST = (AST)currentAST.root;
		returnAST = blockArgs_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Same layering as variableName, but with TEMP_NAME as the root to mark a block argument.
	/// </summary>
	protected void tempName() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST tempName_AST = null;
		
		identifier();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		if ( 0==inputState.guessing )
		{
			tempName_AST = (AST)currentAST.root;
			tempName_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(TEMP_NAME,"TEMP_NAME")).add(tempName_AST));
			currentAST.root = tempName_AST;
			if ( (null != tempName_AST) && (null != tempName_AST.getFirstChild()) )
				currentAST.child = tempName_AST.getFirstChild();
			else
				currentAST.child = tempName_AST;
			currentAST.advanceChildToEnd();
		}
		tempName_AST = (AST)currentAST.root;
		returnAST = tempName_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Optional cascade tail of an expression. When the next token can end an expression (EOF, '.',
	/// ']' or ')'), it returns null and consumes nothing; any other token throws.
	/// </summary>
	protected void cascades() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST cascades_AST = null;
		
		switch ( LA(1) )
		{
		case CharSemi:
		{
			cascadedMessages();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			cascades_AST = (AST)currentAST.root;
			break;
		}
		case EOF:
		case CharPeriod:
		case CharRBracket:
		case CharRParen:
		{
			cascades_AST = (AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = cascades_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Each ';' is followed by exactly one message from message(), so a cascade part is a single
	/// unary, binary or keyword send and not a chain. In x foo; bar baz, the loop stops at baz,
	/// which the enclosing statement then rejects. The result is CASCADED_MESSAGES with one child
	/// per part.
	/// </summary>
	protected void cascadedMessages() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST cascadedMessages_AST = null;
		
		{ // ( ... )+
			int _cnt279=0;
			for (;;)
			{
				if ((LA(1)==CharSemi))
				{
					match(CharSemi);
					message();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					if (_cnt279 >= 1) { goto _loop279; } else { throw new NoViableAltException(LT(1), getFilename());; }
				}
				
				_cnt279++;
			}
_loop279:;
		}  // ( ... )+
		if ( 0==inputState.guessing )
		{
			cascadedMessages_AST = (AST)currentAST.root;
			cascadedMessages_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(CASCADED_MESSAGES,"CASCADED_MESSAGES")).add(cascadedMessages_AST));
			currentAST.root = cascadedMessages_AST;
			if ( (null != cascadedMessages_AST) && (null != cascadedMessages_AST.getFirstChild()) )
				currentAST.child = cascadedMessages_AST.getFirstChild();
			else
				currentAST.child = cascadedMessages_AST;
			currentAST.advanceChildToEnd();
		}
		cascadedMessages_AST = (AST)currentAST.root;
		returnAST = cascadedMessages_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Chooses the kind of message from its first token and passes the sub-rule's tree up
	/// unchanged.
	/// </summary>
	protected void message() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST message_AST = null;
		
		switch ( LA(1) )
		{
		case Identifier:
		{
			unaryMessage();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case CharBar:
		case CharComma:
		case CharMinus:
		case OpSeq:
		case Op:
		{
			binaryMessage();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case Keyword:
		{
			keywordMessage();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		message_AST = (AST)currentAST.root;
		returnAST = message_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses a receiver and, if a selector token follows, its message chain and optional cascade.
	/// Everything goes under one EXPRESSION node with the receiver as first child. A ';' directly
	/// after the receiver is in neither case list and throws, so a cascade needs at least one
	/// message before it. For example, 3 foo; bar gives EXPRESSION(NUMBER_CONSTANT(LIT_INT(3)),
	/// UNARY_MESSAGE(UNARY_SELECTOR(foo)), CASCADED_MESSAGES(UNARY_MESSAGE(UNARY_SELECTOR(bar)))).
	/// </summary>
	protected void expression() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST expression_AST = null;
		
		primary();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		switch ( LA(1) )
		{
		case CharBar:
		case CharComma:
		case CharMinus:
		case Identifier:
		case Keyword:
		case OpSeq:
		case Op:
		{
			messages();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			// cascades() runs only after messages(), so a cascade always refers back to an
			// expression that already has a message.
			cascades();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case EOF:
		case CharPeriod:
		case CharRBracket:
		case CharRParen:
		{
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0==inputState.guessing )
		{
			expression_AST = (AST)currentAST.root;
			expression_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(EXPRESSION,"EXPRESSION")).add(expression_AST));
			currentAST.root = expression_AST;
			if ( (null != expression_AST) && (null != expression_AST.getFirstChild()) )
				currentAST.child = expression_AST.getFirstChild();
			else
				currentAST.child = expression_AST;
			currentAST.advanceChildToEnd();
		}
		expression_AST = (AST)currentAST.root;
		returnAST = expression_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Parses the atom used as a receiver or operand and adds no wrapper of its own. In the
	/// parenthesised case the ( and ) tokens are dropped and the inner ASSIGNMENT or EXPRESSION
	/// tree takes their place, so grouping shows in the tree only as nesting.
	/// </summary>
	protected void primary() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST primary_AST = null;
		
		switch ( LA(1) )
		{
		case Identifier:
		{
			variableName();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		// self and super are routed to pseudoReceiver rather than to literal, so they appear as
		// PSEUDO_RECEIVER nodes.
		case LitSelf:
		case LitSuper:
		{
			pseudoReceiver();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case CharSharp:
		case LitChar:
		case LitDec:
		case LitDecExp:
		case LitFalse:
		case LitInt:
		case LitNil:
		case LitStr1:
		case LitStr2:
		case LitTrue:
		case LitIntRadixed:
		{
			literal();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case CharLBracket:
		{
			block();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case CharLParen:
		{
			match(CharLParen);
			assignmentOrExpression();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			match(CharRParen);
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		primary_AST = (AST)currentAST.root;
		returnAST = primary_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Encodes Smalltalk precedence through order: all unary messages first, then binary messages,
	/// then at most one keyword message. The three branches allow the sequence to begin at any of
	/// these levels. The sends form a flat sibling chain in send order, e.g. x size, a binary
	/// operator with 1, then max: 5 yields UNARY_MESSAGE, BINARY_MESSAGE, KEYWORD_MESSAGE under the
	/// caller's EXPRESSION.
	/// </summary>
	protected void messages() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST messages_AST = null;
		
		switch ( LA(1) )
		{
		case Identifier:
		{
			{ // ( ... )+
				int _cnt266=0;
				for (;;)
				{
					if ((LA(1)==Identifier))
					{
						unaryMessage();
						if (0==inputState.guessing)
						{
							astFactory.addASTChild( currentAST, returnAST );
						}
					}
					else
					{
						if (_cnt266 >= 1) { goto _loop266; } else { throw new NoViableAltException(LT(1), getFilename());; }
					}
					
					_cnt266++;
				}
_loop266:;
			}  // ( ... )+
{ // ( ... )*
			for (;;)
			{
				// tokenSet_2_ guards the zero-or-more binary run. Any token it admits goes to
				// binaryMessage, where binarySelector accepts only its five token types.
				if ((tokenSet_2_.member(LA(1))))
				{
					binaryMessage();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					goto _loop268;
				}
				
			}
_loop268:;
			} // ( ... )*
			// After the unary and binary runs, only a Keyword or a token that can end the
			// expression may follow. Anything else throws, e.g. a literal that follows a unary
			// message.
			switch ( LA(1) )
			{
			case EOF:
			case CharPeriod:
			case CharRBracket:
			case CharRParen:
			case CharSemi:
			{
				break;
			}
			case Keyword:
			{
				keywordMessage();
				if (0==inputState.guessing)
				{
					astFactory.addASTChild( currentAST, returnAST );
				}
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
			break;
		}
		case CharBar:
		case CharComma:
		case CharMinus:
		case OpSeq:
		case Op:
		{
			{ // ( ... )+
				int _cnt270=0;
				for (;;)
				{
					if ((tokenSet_2_.member(LA(1))))
					{
						binaryMessage();
						if (0==inputState.guessing)
						{
							astFactory.addASTChild( currentAST, returnAST );
						}
					}
					else
					{
						if (_cnt270 >= 1) { goto _loop270; } else { throw new NoViableAltException(LT(1), getFilename());; }
					}
					
					_cnt270++;
				}
_loop270:;
			}  // ( ... )+
			switch ( LA(1) )
			{
			case EOF:
			case CharPeriod:
			case CharRBracket:
			case CharRParen:
			case CharSemi:
			{
				break;
			}
			case Keyword:
			{
				keywordMessage();
				if (0==inputState.guessing)
				{
					astFactory.addASTChild( currentAST, returnAST );
				}
				break;
			}
			default:
			{
				throw new NoViableAltException(LT(1), getFilename());
			}
			 }
			break;
		}
		case Keyword:
		{
			keywordMessage();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		messages_AST = (AST)currentAST.root;
		returnAST = messages_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Places the UNARY_SELECTOR subtree, the same one a unary pattern uses, under UNARY_MESSAGE.
	/// </summary>
	protected void unaryMessage() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST unaryMessage_AST = null;
		
		unarySelector();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		if ( 0==inputState.guessing )
		{
			unaryMessage_AST = (AST)currentAST.root;
			unaryMessage_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(UNARY_MESSAGE,"UNARY_MESSAGE")).add(unaryMessage_AST));
			currentAST.root = unaryMessage_AST;
			if ( (null != unaryMessage_AST) && (null != unaryMessage_AST.getFirstChild()) )
				currentAST.child = unaryMessage_AST.getFirstChild();
			else
				currentAST.child = unaryMessage_AST;
			currentAST.advanceChildToEnd();
		}
		unaryMessage_AST = (AST)currentAST.root;
		returnAST = unaryMessage_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Builds BINARY_MESSAGE(BINARY_SELECTOR(op), BINARY_OPERAND(...)). The operand takes in
	/// trailing unary messages, so in a op b foo the foo goes to b:
	/// BINARY_OPERAND(VARIABLE_NAME(b), UNARY_MESSAGE(...)). Successive binary messages stay
	/// siblings in source order, with no precedence between different operators.
	/// </summary>
	protected void binaryMessage() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST binaryMessage_AST = null;
		
		binarySelector();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		binaryOperand();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		if ( 0==inputState.guessing )
		{
			binaryMessage_AST = (AST)currentAST.root;
			binaryMessage_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(BINARY_MESSAGE,"BINARY_MESSAGE")).add(binaryMessage_AST));
			currentAST.root = binaryMessage_AST;
			if ( (null != binaryMessage_AST) && (null != binaryMessage_AST.getFirstChild()) )
				currentAST.child = binaryMessage_AST.getFirstChild();
			else
				currentAST.child = binaryMessage_AST;
			currentAST.advanceChildToEnd();
		}
		binaryMessage_AST = (AST)currentAST.root;
		returnAST = binaryMessage_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Takes every consecutive keyword/operand pair into one message, so d at: 1 put: 2 becomes one
	/// KEYWORD_MESSAGE with children KEYWORD, operand, KEYWORD, operand rather than two sends.
	/// Operands are not grouped under a node, so a consumer splits the children at each KEYWORD
	/// node.
	/// </summary>
	protected void keywordMessage() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST keywordMessage_AST = null;
		
		{ // ( ... )+
			int _cnt281=0;
			for (;;)
			{
				if ((LA(1)==Keyword))
				{
					keyword();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
					keywordOperand();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					if (_cnt281 >= 1) { goto _loop281; } else { throw new NoViableAltException(LT(1), getFilename());; }
				}
				
				_cnt281++;
			}
_loop281:;
		}  // ( ... )+
		if ( 0==inputState.guessing )
		{
			keywordMessage_AST = (AST)currentAST.root;
			keywordMessage_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(KEYWORD_MESSAGE,"KEYWORD_MESSAGE")).add(keywordMessage_AST));
			currentAST.root = keywordMessage_AST;
			if ( (null != keywordMessage_AST) && (null != keywordMessage_AST.getFirstChild()) )
				currentAST.child = keywordMessage_AST.getFirstChild();
			else
				currentAST.child = keywordMessage_AST;
			currentAST.advanceChildToEnd();
		}
		keywordMessage_AST = (AST)currentAST.root;
		returnAST = keywordMessage_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// A primary followed by zero or more unary messages, all under BINARY_OPERAND. binaryMessage
	/// uses it directly, and it also begins every keyword operand.
	/// </summary>
	protected void binaryOperand() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST binaryOperand_AST = null;
		
		primary();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		{ // ( ... )*
			for (;;)
			{
				if ((LA(1)==Identifier))
				{
					unaryMessage();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					goto _loop274;
				}
				
			}
_loop274:;
		} // ( ... )*
		if ( 0==inputState.guessing )
		{
			binaryOperand_AST = (AST)currentAST.root;
			binaryOperand_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(BINARY_OPERAND,"BINARY_OPERAND")).add(binaryOperand_AST));
			currentAST.root = binaryOperand_AST;
			if ( (null != binaryOperand_AST) && (null != binaryOperand_AST.getFirstChild()) )
				currentAST.child = binaryOperand_AST.getFirstChild();
			else
				currentAST.child = binaryOperand_AST;
			currentAST.advanceChildToEnd();
		}
		binaryOperand_AST = (AST)currentAST.root;
		returnAST = binaryOperand_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps one Keyword token in KEYWORD, which marks where each part of a keyword message begins.
	/// </summary>
	protected void keyword() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST keyword_AST = null;
		AST tmp14_AST = null;
		tmp14_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp14_AST);
		match(Keyword);
		if ( 0==inputState.guessing )
		{
			keyword_AST = (AST)currentAST.root;
			keyword_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(KEYWORD,"KEYWORD")).add(keyword_AST));
			currentAST.root = keyword_AST;
			if ( (null != keyword_AST) && (null != keyword_AST.getFirstChild()) )
				currentAST.child = keyword_AST.getFirstChild();
			else
				currentAST.child = keyword_AST;
			currentAST.advanceChildToEnd();
		}
		keyword_AST = (AST)currentAST.root;
		returnAST = keyword_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// A keyword argument: a BINARY_OPERAND followed by any binary messages, with no wrapper of its
	/// own. at: i plus 1 therefore adds BINARY_OPERAND(VARIABLE_NAME(i)) and a BINARY_MESSAGE as
	/// two separate children of the KEYWORD_MESSAGE. A Keyword token ends the operand and begins
	/// the next part of the enclosing message, so a nested keyword send needs parentheses.
	/// </summary>
	protected void keywordOperand() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST keywordOperand_AST = null;
		
		binaryOperand();
		if (0==inputState.guessing)
		{
			astFactory.addASTChild( currentAST, returnAST );
		}
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_2_.member(LA(1))))
				{
					binaryMessage();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					goto _loop285;
				}
				
			}
_loop285:;
		} // ( ... )*
		keywordOperand_AST = (AST)currentAST.root;
		returnAST = keywordOperand_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Wraps a KeywordSeq token in KEYWORD_SELECTOR. Only symbol() calls this method, so it is
	/// reached after '#' or inside a literal array and never in a message send.
	/// </summary>
	protected void keywordSelector() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST keywordSelector_AST = null;
		AST tmp16_AST = null;
		tmp16_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp16_AST);
		match(KeywordSeq);
		if ( 0==inputState.guessing )
		{
			keywordSelector_AST = (AST)currentAST.root;
			keywordSelector_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(KEYWORD_SELECTOR,"KEYWORD_SELECTOR")).add(keywordSelector_AST));
			currentAST.root = keywordSelector_AST;
			if ( (null != keywordSelector_AST) && (null != keywordSelector_AST.getFirstChild()) )
				currentAST.child = keywordSelector_AST.getFirstChild();
			else
				currentAST.child = keywordSelector_AST;
			currentAST.advanceChildToEnd();
		}
		keywordSelector_AST = (AST)currentAST.root;
		returnAST = keywordSelector_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Wraps a self or super token in PSEUDO_RECEIVER; the child keeps its token type, which tells
	/// the two apart.
	/// </summary>
	protected void pseudoReceiver() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST pseudoReceiver_AST = null;
		
		switch ( LA(1) )
		{
		case LitSelf:
		{
			AST tmp18_AST = null;
			tmp18_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp18_AST);
			match(LitSelf);
			break;
		}
		case LitSuper:
		{
			AST tmp19_AST = null;
			tmp19_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp19_AST);
			match(LitSuper);
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0==inputState.guessing )
		{
			pseudoReceiver_AST = (AST)currentAST.root;
			pseudoReceiver_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(PSEUDO_RECEIVER,"PSEUDO_RECEIVER")).add(pseudoReceiver_AST));
			currentAST.root = pseudoReceiver_AST;
			if ( (null != pseudoReceiver_AST) && (null != pseudoReceiver_AST.getFirstChild()) )
				currentAST.child = pseudoReceiver_AST.getFirstChild();
			else
				currentAST.child = pseudoReceiver_AST;
			currentAST.advanceChildToEnd();
		}
		pseudoReceiver_AST = (AST)currentAST.root;
		returnAST = pseudoReceiver_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Dispatches on the literal's token type and passes the sub-rule's tree up unchanged. nil,
	/// true and false go through reservedSymbol, while self and super never arrive here because
	/// primary handles them.
	/// </summary>
	protected void literal() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST literal_AST = null;
		
		switch ( LA(1) )
		{
		case LitChar:
		{
			litChar();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			literal_AST = (AST)currentAST.root;
			break;
		}
		case LitDec:
		case LitDecExp:
		case LitInt:
		case LitIntRadixed:
		{
			numberConstant();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			literal_AST = (AST)currentAST.root;
			break;
		}
		case LitStr1:
		case LitStr2:
		{
			litStr();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			literal_AST = (AST)currentAST.root;
			break;
		}
		case LitFalse:
		case LitNil:
		case LitTrue:
		{
			reservedSymbol();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			literal_AST = (AST)currentAST.root;
			break;
		}
		case CharSharp:
		{
			sharpConstant();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			literal_AST = (AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = literal_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps one LitChar token in LIT_CHAR.
	/// </summary>
	protected void litChar() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST litChar_AST = null;
		AST tmp21_AST = null;
		tmp21_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp21_AST);
		match(LitChar);
		if ( 0==inputState.guessing )
		{
			litChar_AST = (AST)currentAST.root;
			litChar_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(LIT_CHAR,"LIT_CHAR")).add(litChar_AST));
			currentAST.root = litChar_AST;
			if ( (null != litChar_AST) && (null != litChar_AST.getFirstChild()) )
				currentAST.child = litChar_AST.getFirstChild();
			else
				currentAST.child = litChar_AST;
			currentAST.advanceChildToEnd();
		}
		litChar_AST = (AST)currentAST.root;
		returnAST = litChar_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Puts NUMBER_CONSTANT over every number. Integers and decimals arrive already wrapped in
	/// LIT_INT or LIT_DEC, but scaledDecimal and radixedInteger return the bare token, so the
	/// single child is either one of those wrappers or a LitDecExp or LitIntRadixed token node.
	/// </summary>
	protected void numberConstant() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST numberConstant_AST = null;
		
		switch ( LA(1) )
		{
		case LitDec:
		case LitInt:
		{
			literalIntOrDec();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case LitDecExp:
		{
			scaledDecimal();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case LitIntRadixed:
		{
			radixedInteger();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0==inputState.guessing )
		{
			numberConstant_AST = (AST)currentAST.root;
			numberConstant_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(NUMBER_CONSTANT,"NUMBER_CONSTANT")).add(numberConstant_AST));
			currentAST.root = numberConstant_AST;
			if ( (null != numberConstant_AST) && (null != numberConstant_AST.getFirstChild()) )
				currentAST.child = numberConstant_AST.getFirstChild();
			else
				currentAST.child = numberConstant_AST;
			currentAST.advanceChildToEnd();
		}
		numberConstant_AST = (AST)currentAST.root;
		returnAST = numberConstant_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Both string token types get the same LIT_STR root. The child keeps its own token type, so
	/// the two forms can still be told apart.
	/// </summary>
	protected void litStr() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST litStr_AST = null;
		
		switch ( LA(1) )
		{
		case LitStr1:
		{
			AST tmp22_AST = null;
			tmp22_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp22_AST);
			match(LitStr1);
			break;
		}
		case LitStr2:
		{
			AST tmp23_AST = null;
			tmp23_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp23_AST);
			match(LitStr2);
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0==inputState.guessing )
		{
			litStr_AST = (AST)currentAST.root;
			litStr_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(LIT_STR,"LIT_STR")).add(litStr_AST));
			currentAST.root = litStr_AST;
			if ( (null != litStr_AST) && (null != litStr_AST.getFirstChild()) )
				currentAST.child = litStr_AST.getFirstChild();
			else
				currentAST.child = litStr_AST;
			currentAST.advanceChildToEnd();
		}
		litStr_AST = (AST)currentAST.root;
		returnAST = litStr_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Wraps one nil, true or false token in RESERVED_SYMBOL; the child's token type records which
	/// of the three it was.
	/// </summary>
	protected void reservedSymbol() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST reservedSymbol_AST = null;
		
		switch ( LA(1) )
		{
		case LitNil:
		{
			AST tmp24_AST = null;
			tmp24_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp24_AST);
			match(LitNil);
			break;
		}
		case LitTrue:
		{
			AST tmp25_AST = null;
			tmp25_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp25_AST);
			match(LitTrue);
			break;
		}
		case LitFalse:
		{
			AST tmp26_AST = null;
			tmp26_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp26_AST);
			match(LitFalse);
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0==inputState.guessing )
		{
			reservedSymbol_AST = (AST)currentAST.root;
			reservedSymbol_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(RESERVED_SYMBOL,"RESERVED_SYMBOL")).add(reservedSymbol_AST));
			currentAST.root = reservedSymbol_AST;
			if ( (null != reservedSymbol_AST) && (null != reservedSymbol_AST.getFirstChild()) )
				currentAST.child = reservedSymbol_AST.getFirstChild();
			else
				currentAST.child = reservedSymbol_AST;
			currentAST.advanceChildToEnd();
		}
		reservedSymbol_AST = (AST)currentAST.root;
		returnAST = reservedSymbol_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// The '#' is matched and dropped. A following '(' starts a literal array, and a selector token
	/// starts a symbol, giving SHARP_CONSTANT over LIT_ARRAY or over one of the three selector
	/// wrappers, e.g. #foo gives SHARP_CONSTANT(UNARY_SELECTOR(foo)). Any other token after '#',
	/// such as a string, throws.
	/// </summary>
	protected void sharpConstant() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST sharpConstant_AST = null;
		
		match(CharSharp);
		switch ( LA(1) )
		{
		case CharLParen:
		{
			litArray();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		case CharBar:
		case CharComma:
		case CharMinus:
		case Identifier:
		case KeywordSeq:
		case OpSeq:
		case Op:
		{
			symbol();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		if ( 0==inputState.guessing )
		{
			sharpConstant_AST = (AST)currentAST.root;
			sharpConstant_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(SHARP_CONSTANT,"SHARP_CONSTANT")).add(sharpConstant_AST));
			currentAST.root = sharpConstant_AST;
			if ( (null != sharpConstant_AST) && (null != sharpConstant_AST.getFirstChild()) )
				currentAST.child = sharpConstant_AST.getFirstChild();
			else
				currentAST.child = sharpConstant_AST;
			currentAST.advanceChildToEnd();
		}
		sharpConstant_AST = (AST)currentAST.root;
		returnAST = sharpConstant_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Matches '(' and then reads elements while the next token is in tokenSet_3_. It then requires
	/// ')', so #() gives a LIT_ARRAY with no children.
	/// </summary>
	protected void litArray() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST litArray_AST = null;
		
		match(CharLParen);
		{ // ( ... )*
			for (;;)
			{
				if ((tokenSet_3_.member(LA(1))))
				{
					litArrayElement();
					if (0==inputState.guessing)
					{
						astFactory.addASTChild( currentAST, returnAST );
					}
				}
				else
				{
					goto _loop286;
				}
				
			}
_loop286:;
		} // ( ... )*
		match(CharRParen);
		if ( 0==inputState.guessing )
		{
			litArray_AST = (AST)currentAST.root;
			litArray_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(LIT_ARRAY,"LIT_ARRAY")).add(litArray_AST));
			currentAST.root = litArray_AST;
			if ( (null != litArray_AST) && (null != litArray_AST.getFirstChild()) )
				currentAST.child = litArray_AST.getFirstChild();
			else
				currentAST.child = litArray_AST;
			currentAST.advanceChildToEnd();
		}
		litArray_AST = (AST)currentAST.root;
		returnAST = litArray_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Inside a literal array, selectors are written without '#' and become UNARY_SELECTOR,
	/// BINARY_SELECTOR or KEYWORD_SELECTOR nodes. A bare '(' recurses into litArray for a nested
	/// array. Each alternative passes its sub-rule's tree up without an extra element wrapper.
	/// </summary>
	protected void litArrayElement() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST litArrayElement_AST = null;
		
		switch ( LA(1) )
		{
		case CharBar:
		case CharComma:
		case CharMinus:
		case Identifier:
		case KeywordSeq:
		case OpSeq:
		case Op:
		{
			symbol();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			litArrayElement_AST = (AST)currentAST.root;
			break;
		}
		case LitChar:
		{
			litChar();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			litArrayElement_AST = (AST)currentAST.root;
			break;
		}
		case LitDec:
		case LitDecExp:
		case LitInt:
		case LitIntRadixed:
		{
			numberConstant();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			litArrayElement_AST = (AST)currentAST.root;
			break;
		}
		case LitStr1:
		case LitStr2:
		{
			litStr();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			litArrayElement_AST = (AST)currentAST.root;
			break;
		}
		case LitFalse:
		case LitNil:
		case LitTrue:
		{
			reservedSymbol();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			litArrayElement_AST = (AST)currentAST.root;
			break;
		}
		case CharLParen:
		{
			litArray();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			litArrayElement_AST = (AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = litArrayElement_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Chooses the selector kind from the token type and returns that selector's wrapped tree.
	/// sharpConstant and litArrayElement share this method.
	/// </summary>
	protected void symbol() //throws RecognitionException, TokenStreamException
	{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST symbol_AST = null;
		
		switch ( LA(1) )
		{
		case Identifier:
		{
			unarySelector();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			symbol_AST = (AST)currentAST.root;
			break;
		}
		case CharBar:
		case CharComma:
		case CharMinus:
		case OpSeq:
		case Op:
		{
			binarySelector();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			symbol_AST = (AST)currentAST.root;
			break;
		}
		case KeywordSeq:
		{
			keywordSelector();
			if (0==inputState.guessing)
			{
				astFactory.addASTChild( currentAST, returnAST );
			}
			symbol_AST = (AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = symbol_AST;
		ASTPair.PutInstance(currentAST);
	}
	
	/// <summary>
	/// Unlike most rules here, each alternative wraps its own token: LitInt under LIT_INT and
	/// LitDec under LIT_DEC, so the root type records which kind was read.
	/// </summary>
	protected void literalIntOrDec() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST literalIntOrDec_AST = null;
		
		switch ( LA(1) )
		{
		case LitInt:
		{
			AST tmp28_AST = null;
			tmp28_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp28_AST);
			match(LitInt);
			if ( 0==inputState.guessing )
			{
				literalIntOrDec_AST = (AST)currentAST.root;
				literalIntOrDec_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(LIT_INT,"LIT_INT")).add(literalIntOrDec_AST));
				currentAST.root = literalIntOrDec_AST;
				if ( (null != literalIntOrDec_AST) && (null != literalIntOrDec_AST.getFirstChild()) )
					currentAST.child = literalIntOrDec_AST.getFirstChild();
				else
					currentAST.child = literalIntOrDec_AST;
				currentAST.advanceChildToEnd();
			}
			literalIntOrDec_AST = (AST)currentAST.root;
			break;
		}
		case LitDec:
		{
			AST tmp29_AST = null;
			tmp29_AST = astFactory.create(LT(1));
			astFactory.addASTChild(currentAST, tmp29_AST);
			match(LitDec);
			if ( 0==inputState.guessing )
			{
				literalIntOrDec_AST = (AST)currentAST.root;
				literalIntOrDec_AST=astFactory.make((new ASTArray(2)).add(astFactory.create(LIT_DEC,"LIT_DEC")).add(literalIntOrDec_AST));
				currentAST.root = literalIntOrDec_AST;
				if ( (null != literalIntOrDec_AST) && (null != literalIntOrDec_AST.getFirstChild()) )
					currentAST.child = literalIntOrDec_AST.getFirstChild();
				else
					currentAST.child = literalIntOrDec_AST;
				currentAST.advanceChildToEnd();
			}
			literalIntOrDec_AST = (AST)currentAST.root;
			break;
		}
		default:
		{
			throw new NoViableAltException(LT(1), getFilename());
		}
		 }
		returnAST = literalIntOrDec_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Returns the LitDecExp token node with no wrapper; numberConstant supplies the only enclosing
	/// node.
	/// </summary>
	protected void scaledDecimal() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST scaledDecimal_AST = null;
		
		AST tmp30_AST = null;
		tmp30_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp30_AST);
		match(LitDecExp);
		scaledDecimal_AST = (AST)currentAST.root;
		returnAST = scaledDecimal_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Returns the LitIntRadixed token node with no wrapper, in the same way as scaledDecimal.
	/// </summary>
	protected void radixedInteger() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST radixedInteger_AST = null;
		
		AST tmp31_AST = null;
		tmp31_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp31_AST);
		match(LitIntRadixed);
		radixedInteger_AST = (AST)currentAST.root;
		returnAST = radixedInteger_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Returns a bare Identifier node. Callers add VARIABLE_NAME or TEMP_NAME, so the same token
	/// can appear under either root.
	/// </summary>
	protected void identifier() //throws RecognitionException, TokenStreamException
{
		
		returnAST = null;
		ASTPair currentAST = ASTPair.GetInstance();
		AST identifier_AST = null;
		
		AST tmp32_AST = null;
		tmp32_AST = astFactory.create(LT(1));
		astFactory.addASTChild(currentAST, tmp32_AST);
		match(Identifier);
		identifier_AST = (AST)currentAST.root;
		returnAST = identifier_AST;
		ASTPair.PutInstance(currentAST);
}
	
	/// <summary>
	/// Keeps a factory that has already been assigned to astFactory and creates a default one only
	/// when none is set, then applies the node-type limit in both cases.
	/// </summary>
	private void initializeFactory()
	{
		if ( astFactory == null )
		{
			astFactory = new antlr.ASTFactory();
		}
		initializeASTFactory( astFactory );
	}
	/// <summary>
	/// 97 is the value of LitIntRadixed, the largest type constant declared above.
	/// </summary>
	public static void initializeASTFactory( ASTFactory factory )
	{
		factory.setMaxNodeType(97);
	}
	
	/// <summary>
	/// Indexed by token type, so the entry at position n names the constant whose value is n, e.g.
	/// position 9 is CharBar. Positions 0 and 2 have no constant and hold placeholders. Each name
	/// is stored with its surrounding double quotes as part of the string.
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
	/// The lookahead sets are antlr BitSets, in which bit n of word n/64 marks token type n, so
	/// types 64 to 127 fall in the second word.
	/// </summary>
	private static long[] mk_tokenSet_0_()
	{
		long[] data = { 359707702999384064L, 8589934592L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Checked against LA(1) for the plain-expression branch of assignmentOrExpression.
	/// </summary>
	public static readonly BitSet tokenSet_0_ = new BitSet(mk_tokenSet_0_());
	private static long[] mk_tokenSet_1_()
	{
		long[] data = { 9006619095059144194L, 8589934592L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Checked against LA(2) in the same branch, together with tokenSet_0_.
	/// </summary>
	public static readonly BitSet tokenSet_1_ = new BitSet(mk_tokenSet_1_());
	private static long[] mk_tokenSet_2_()
	{
		long[] data = { 6917529027775304192L, 0L};
		return data;
	}
	/// <summary>
	/// Guards each loop that reads binary messages, in messages and in keywordOperand.
	/// </summary>
	public static readonly BitSet tokenSet_2_ = new BitSet(mk_tokenSet_2_());
	private static long[] mk_tokenSet_3_()
	{
		long[] data = { 8409891762176266752L, 8589934592L, 0L, 0L};
		return data;
	}
	/// <summary>
	/// Decides whether litArray reads another element or moves on to its closing ')'.
	/// </summary>
	public static readonly BitSet tokenSet_3_ = new BitSet(mk_tokenSet_3_());
	
}
}
