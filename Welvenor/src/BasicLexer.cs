/*
 * Turns characters from a byte stream or text reader into tokens for a line-oriented,
 * case-insensitive language with keywords such as dim, select and wend, using the ANTLR character
 * scanner as its base. A caller pulls tokens through nextToken. nextToken checks the first
 * character against tokenSet_0_, clears the shared text buffer and calls mZZ_NextToken_ZZ. That
 * method either dispatches straight on a punctuation character or, for letters, digits and
 * comparison signs, tries keyword, operator and literal rules speculatively in a fixed order and
 * keeps the first that fits. Whitespace, line continuations and, unless z_ku_z was called first,
 * comments produce no token, so nextToken loops past them.
 */
namespace Welvenor {
using System;
using Console = System.Console;

using TokenStreamException			= antlr.TokenStreamException;
using TokenStreamIOException		= antlr.TokenStreamIOException;
using TokenStreamRecognitionException	= antlr.TokenStreamRecognitionException;

using ANTLRException			= antlr.ANTLRException;
using IToken				= antlr.IToken;
using Token				= antlr.Token;
using TokenStream			= antlr.TokenStream;
using RecognitionException		= antlr.RecognitionException;
using NoViableAltForCharException	= antlr.NoViableAltForCharException;
using SemanticException			= antlr.SemanticException;
using CharStreamException		= antlr.CharStreamException;
using CharStreamIOException		= antlr.CharStreamIOException;
using InputBuffer			= antlr.InputBuffer;
using ByteBuffer			= antlr.ByteBuffer;
using CharBuffer			= antlr.CharBuffer;
using LexerSharedInputState		= antlr.LexerSharedInputState;
using BitSet				= antlr.collections.impl.BitSet;
/// <summary>
/// Extends CharScanner for buffering, lookahead and position tracking, and implements TokenStream
/// so a parser can pull tokens from it. The integer constants below are the token types stamped on
/// the tokens it builds.
/// </summary>
public 
class BasicLexer : antlr.CharScanner, TokenStream	 {
	/// <summary>
	/// Type number reserved for end of input in this numbering. nextToken builds its own end token
	/// from Token.EOF_TYPE instead.
	/// </summary>
	public const int EOF=1;
	/// <summary>
	/// Reserved entry in the shared type numbering; nothing in this class produces a token with
	/// this type.
	/// </summary>
	public const int NULL_TREE_LOOKAHEAD=3;
	/// <summary>
	/// Starting type inside mZZ_NextToken_ZZ. When nextToken drives that method, every branch
	/// either overwrites this value or throws, so no emitted token carries it.
	/// </summary>
	public const int ZZ_NextToken_ZZ=4;
	/// <summary>
	/// Types 5 through 17 name single-character helper rules. Of these, only the colon, comma, dot,
	/// bracket and parenthesis types reach emitted tokens. The CharAlpha, CharCr, CharDigit,
	/// CharLf, CharLower and CharUnderscore types only seed _ttype inside helpers, and every call
	/// to those helpers passes _createToken false.
	/// </summary>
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
	/// <summary>
	/// Operator types. Word operators such as and, mod and xor must pass the same
	/// trailing-separator check as keywords; symbol operators need no such check.
	/// </summary>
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
	/// <summary>
	/// Keyword types, one per reserved word. Each keyword rule matches its word and then rejects it
	/// if a letter or underscore follows, so a longer identifier is never split into a keyword plus
	/// a remainder.
	/// </summary>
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
	public const int ZZ_KwdTo_ZZ=77;
	public const int ZZ_KwdTrue_ZZ=78;
	public const int ZZ_KwdUntil_ZZ=79;
	public const int ZZ_KwdWend_ZZ=80;
	public const int ZZ_KwdWhile_ZZ=81;
	public const int ZZ_KwdWith_ZZ=82;
	/// <summary>
	/// Literal types. The date and string rules strip their delimiters from the token text, while
	/// decimal and integer literals keep every digit and the dot.
	/// </summary>
	public const int ZZ_LitDate_ZZ=83;
	public const int ZZ_LitDec_ZZ=84;
	public const int ZZ_LitInt_ZZ=85;
	public const int ZZ_LitStr_ZZ=86;
	/// <summary>
	/// Emitted only when keepComments is true; otherwise ZZ_ComType_ZZ turns comments into
	/// Token.SKIP.
	/// </summary>
	public const int ZZ_Comment_ZZ=87;
	/// <summary>
	/// Each line ending becomes one token of this type, with CR LF counted as one ending. The
	/// exception is a line ending absorbed by a comment or a line continuation.
	/// </summary>
	public const int ZZ_Eol_ZZ=88;
	/// <summary>
	/// An identifier starts with a letter and may contain underscores. A label may not contain
	/// underscores and must end in a colon, and that colon becomes part of its text.
	/// </summary>
	public const int ZZ_Identifier_ZZ=89;
	public const int ZZ_Label_ZZ=90;
	/// <summary>
	/// mZZ_NextToken_ZZ sets LineCont and Ws lexemes to Token.SKIP, so nextToken never returns
	/// tokens of these two types.
	/// </summary>
	public const int ZZ_LineCont_ZZ=91;
	public const int ZZ_Ws_ZZ=92;

		/// <summary>
		/// Decides whether comments come back as ZZ_Comment_ZZ tokens or are skipped. It starts
		/// false, only z_ku_z sets it, and nothing in this class clears it.
		/// </summary>
		private bool keepComments;
	
		/// <summary>
		/// Semantic check run right after a keyword or word operator is matched. It returns true
		/// when the next, still unconsumed character is not an ASCII letter or underscore. When it
		/// returns false, the rule throws SemanticException, which the speculative attempt in
		/// mZZ_NextToken_ZZ catches so a later alternative can take the input. Example: after 'dim'
		/// is matched in 'dimension', LA(1) is 'e', so this returns false and the word later lexes
		/// as an identifier.
		/// </summary>
		private bool ZZ_IsNextSeparator_ZZ() {
			// LA(1) peeks at the next character without consuming it, so the separator stays in
			// the input for the next lexeme.
			char c = LA(1);
		      	return (c < 'A' || c > 'Z') && (c < 'a' || c > 'z') && c != '_';
		}
		
		/// <summary>
		/// Read after a comment has been consumed. Returning Token.SKIP means mZZ_NextToken_ZZ
		/// builds no token, and nextToken loops on to the next lexeme.
		/// </summary>
		private int ZZ_ComType_ZZ() {
		    return keepComments ? ZZ_Comment_ZZ : Token.SKIP;
		}
		
		/// <summary>
		/// Turns comment tokens on for every later nextToken call. Tokens already produced are not
		/// affected, so call it before lexing starts.
		/// </summary>
		public void z_ku_z() { keepComments = true; }
	
	
	/// <summary>
	/// Byte input is wrapped in a ByteBuffer. Each constructor chains into the
	/// LexerSharedInputState overload, so initialize runs exactly once per instance.
	/// </summary>
	public BasicLexer(System.IO.Stream ins) : this(new ByteBuffer(ins)) {}
	/// <summary>
	/// Character input is wrapped in a CharBuffer before joining the same constructor chain.
	/// </summary>
	public BasicLexer(System.IO.TextReader r) : this(new CharBuffer(r)) {}
	public BasicLexer(InputBuffer ib)		: this(new LexerSharedInputState(ib)) {}
	/// <summary>
	/// Every constructor ends here. The base class takes the shared input state, which holds the
	/// buffer, the line and column counters and the guessing depth used by the speculative matches.
	/// </summary>
	public BasicLexer(LexerSharedInputState state) : base(state) {
		initialize();
	}
	private void initialize() {
		// Literal lookups ignore case, matching the case-insensitive scanner set on the next line.
		caseSensitiveLiterals = false;
		// Makes lookahead compare in lower case. So 'DIM', 'Dim' and 'dim' all pass the same
		// match("dim") call and the 'a' to 'z' range checks used by the letter rules.
		setCaseSensitive(false);
		// Literal table with case-insensitive hashing and comparison, so keys that differ only in
		// case land on the same entry. Initial capacity is 100 with a 0.4 load factor.
		literals = new System.Collections.Hashtable(100, (float) 0.4, System.Collections.CaseInsensitiveHashCodeProvider.Default, System.Collections.CaseInsensitiveComparer.Default);
	}
	
	/// <summary>
	/// Returns the next token that is not skipped, or an end token at end of input. Each pass
	/// clears the text buffer, lets mZZ_NextToken_ZZ consume one lexeme, and loops again when that
	/// lexeme produced no token. A run of five spaces therefore costs five passes before a real
	/// token comes back. Recognition and character-stream errors are rethrown as token-stream
	/// exceptions.
	/// </summary>
	public override IToken nextToken()			//throws TokenStreamException
{
		IToken theRetToken = null;
		for (;;) {
			int _ttype = Token.INVALID_TYPE;
			// Empties the shared text buffer. The _begin index in mZZ_NextToken_ZZ then starts at
			// zero, and the buffer does not grow across skipped lexemes.
			resetText();
			try {   // for char stream error handling
				try {   // for lexical error handling
					// tokenSet_0_ is checked before any rule runs. A character outside it fails
					// right here, with its position, instead of deep inside the rule chain.
					if (tokenSet_0_.member(cached_LA1))
					{
						// Passing true asks for a token. The method leaves the token, or null for
						// a skipped lexeme, in returnToken_.
						mZZ_NextToken_ZZ(true);
						theRetToken = returnToken_;
					}
					else if (cached_LA1==EOF_CHAR)
					{
						// End of input: after the uponEOF callback, an end token is made and falls
						// through to the code below like any other token.
						uponEOF();
						returnToken_ = makeToken(Token.EOF_TYPE);
					}
					else
					{
						// Reached for a character outside tokenSet_0_ that is not end of input.
						// The error carries the file name, line and column from the scanner state.
						throw new NoViableAltForCharException(cached_LA1, getFilename(), getLine(), getColumn());
					}
					if ( returnToken_==null ) continue; // found SKIP token
					_ttype = returnToken_.Type;
					returnToken_.Type = _ttype;
					theRetToken = returnToken_;
				}
				catch (RecognitionException e) {
					// Recognition errors are wrapped so the caller sees a
					// TokenStreamRecognitionException. Examples are a continuation underscore not
					// followed by a line break, or a decimal with no digit after its dot.
					throw new TokenStreamRecognitionException(e);
				}
			}
			catch (CharStreamException cse) {
				// An I/O failure in the underlying reader keeps its inner I/O exception. Any other
				// character-stream failure passes on only its message.
				if ( cse is CharStreamIOException ) {
					throw new TokenStreamIOException(((CharStreamIOException)cse).io);
				}
				else {
					throw new TokenStreamException(cse.Message);
				}
			}
			// Reached only when a real token was produced; the SKIP path has already continued the
			// loop above.
			return theRetToken;
		}
	}
	
	/// <summary>
	/// Consumes exactly one lexeme and chooses its type. Punctuation, quotes, whitespace and line
	/// breaks are dispatched directly on cached_LA1. Everything else goes to the default chain,
	/// where each alternative has a cheap lookahead test on one to three characters and, if that
	/// passes, a speculative run of its rule. The first alternative whose run succeeds is replayed
	/// for real. Order matters: wherever one word is a prefix of another, the longer is tried
	/// first, and Label, integer, assignment and identifier come last.
	/// </summary>
	public void mZZ_NextToken_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		// _begin marks where this lexeme's text starts in the shared buffer. token stays null
		// until the final check, which is the only place a token is built.
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_NextToken_ZZ;
		
		// cached_LA1 is the next character after case folding; each consume advances it.
		switch ( cached_LA1 )
		{
		// A single quote starts a comment that runs to the end of the line.
		case '\'':
		{
			mZZ_Comment_ZZ(false);
			if (0==inputState.guessing)
			{
				// The type depends on keepComments, so the same input yields either a
				// ZZ_Comment_ZZ token or nothing at all.
				_ttype = ZZ_ComType_ZZ();
			}
			break;
		}
		// An underscore at the start of a lexeme is always read as a line continuation. The
		// identifier rule begins with a letter, so no identifier starts here.
		case '_':
		{
			mZZ_LineCont_ZZ(false);
			if (0==inputState.guessing)
			{
				 // Skipped, so the tokens of the next physical line follow the current line's
				 // tokens with no ZZ_Eol_ZZ between them. Example: 'x = 1 + _', a newline, then
				 // '2' yields identifier, assignment, integer, plus, integer.
				 _ttype = Token.SKIP;
			}
			break;
		}
		// Both CR and LF start a line ending. mZZ_Eol_ZZ then chooses between CR LF, a lone CR and
		// a lone LF.
		case '\n':  case '\r':
		{
			mZZ_Eol_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_Eol_ZZ;
			}
			break;
		}
		// Tab, space and form feed: mZZ_Ws_ZZ takes one character per call, and each is discarded
		// as Token.SKIP.
		case ' ':  case '\t':  case '\u000c':
		{
			mZZ_Ws_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = Token.SKIP;
			}
			break;
		}
		// A bare colon. A colon that ends a label is consumed by the label rule in the default
		// chain and never reaches this case.
		case ':':
		{
			mZZ_CharColon_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_CharColon_ZZ;
			}
			break;
		}
		case ',':
		{
			mZZ_CharComma_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_CharComma_ZZ;
			}
			break;
		}
		// A dot at the start of a lexeme. A dot that follows digits belongs to a decimal literal,
		// which the default chain handles because digits never dispatch here.
		case '.':
		{
			mZZ_CharDot_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_CharDot_ZZ;
			}
			break;
		}
		case '[':
		{
			mZZ_CharLb_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_CharLb_ZZ;
			}
			break;
		}
		case '(':
		{
			mZZ_CharLp_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_CharLp_ZZ;
			}
			break;
		}
		case ']':
		{
			mZZ_CharRb_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_CharRb_ZZ;
			}
			break;
		}
		case ')':
		{
			mZZ_CharRp_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_CharRp_ZZ;
			}
			break;
		}
		// A hash starts a date literal that runs to the next hash.
		case '#':
		{
			mZZ_LitDate_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_LitDate_ZZ;
			}
			break;
		}
		// A double quote starts a string literal.
		case '"':
		{
			mZZ_LitStr_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_LitStr_ZZ;
			}
			break;
		}
		case '&':
		{
			mZZ_OpConcat_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_OpConcat_ZZ;
			}
			break;
		}
		case '/':
		{
			mZZ_OpDiv_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_OpDiv_ZZ;
			}
			break;
		}
		// A backslash gets its own operator type, separate from the slash above.
		case '\\':
		{
			mZZ_OpIntDiv_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_OpIntDiv_ZZ;
			}
			break;
		}
		// A minus sign is always its own token, so '-5' lexes as minus followed by integer 5.
		case '-':
		{
			mZZ_OpMinus_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_OpMinus_ZZ;
			}
			break;
		}
		case '*':
		{
			mZZ_OpMult_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_OpMult_ZZ;
			}
			break;
		}
		case '+':
		{
			mZZ_OpPlus_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_OpPlus_ZZ;
			}
			break;
		}
		case '^':
		{
			mZZ_OpPow_ZZ(false);
			if (0==inputState.guessing)
			{
				_ttype = ZZ_OpPow_ZZ;
			}
			break;
		}
		// All other characters land here. The chain below tests letters, digits and the signs =, <
		// and >; a character that matches none of them reaches the exception at the end of the
		// chain.
		default:
			// Speculative-match pattern shared by every alternative below. First a quick lookahead
			// test; if it passes, mark the input, raise inputState.guessing, run the rule and
			// rewind. Any RecognitionException, including SemanticException from the separator
			// check, clears the flag. Rewinding returns the input to the mark so the real run
			// re-reads the same characters. While guessing is above zero, the type assignments and
			// line counting guarded by 0==inputState.guessing are suppressed.
			bool synPredMatched23 = false;
			if (((cached_LA1=='c') && (cached_LA2=='a') && (LA(3)=='l')))
			{
				// mark records the input position so rewind below can return to it whether the
				// attempt succeeds or fails.
				int _m23 = mark();
				synPredMatched23 = true;
				// Raised before the attempt and lowered after the rewind on the normal path, so a
				// successful or failed attempt leaves the counter where it started.
				inputState.guessing++;
				try {
					{
						mZZ_KwdCall_ZZ(false);
					}
				}
				catch (RecognitionException)
				{
					// Reached when, for example, 'calm' mismatches at 'm', or when 'caller'
					// matches 'call' but fails the separator check on 'l'.
					synPredMatched23 = false;
				}
				rewind(_m23);
inputState.guessing--;
			}
			// Only a successful speculative run selects this alternative. The rule then runs again
			// at the outer guessing level and really consumes 'call'.
			if ( synPredMatched23 )
			{
				mZZ_KwdCall_ZZ(false);
				// guessing is zero when nextToken drives this method, so the type is set here. The
				// guard matters only if this whole method runs inside an outer speculation.
				if (0==inputState.guessing)
				{
					_ttype = ZZ_KwdCall_ZZ;
				}
			}
			else {
				// A third letter 's' tells 'case' apart from 'call' above. 'case 1' matches.
				// 'cast' fails match("case") at 't', and 'cases ' fails the separator check; both
				// fall through to later alternatives.
				bool synPredMatched25 = false;
				if (((cached_LA1=='c') && (cached_LA2=='a') && (LA(3)=='s')))
				{
					int _m25 = mark();
					synPredMatched25 = true;
					inputState.guessing++;
					try {
						{
							mZZ_KwdCase_ZZ(false);
						}
					}
					catch (RecognitionException)
					{
						synPredMatched25 = false;
					}
					rewind(_m25);
inputState.guessing--;
				}
				if ( synPredMatched25 )
				{
					mZZ_KwdCase_ZZ(false);
					if (0==inputState.guessing)
					{
						_ttype = ZZ_KwdCase_ZZ;
					}
				}
				else {
					// 'const x' matches. For 'constant ', the five letters match but the separator
					// check sees 'a', so the word goes on and ends as an identifier.
					bool synPredMatched27 = false;
					if (((cached_LA1=='c') && (cached_LA2=='o') && (LA(3)=='n')))
					{
						int _m27 = mark();
						synPredMatched27 = true;
						inputState.guessing++;
						try {
							{
								mZZ_KwdConst_ZZ(false);
							}
						}
						catch (RecognitionException)
						{
							synPredMatched27 = false;
						}
						rewind(_m27);
inputState.guessing--;
					}
					if ( synPredMatched27 )
					{
						mZZ_KwdConst_ZZ(false);
						if (0==inputState.guessing)
						{
							_ttype = ZZ_KwdConst_ZZ;
						}
					}
					else {
						// 'default' is the only word tested under the prefix 'd','e','f'. 'defx'
						// fails at its fourth character; 'defaults' fails the separator check.
						bool synPredMatched29 = false;
						if (((cached_LA1=='d') && (cached_LA2=='e') && (LA(3)=='f')))
						{
							int _m29 = mark();
							synPredMatched29 = true;
							inputState.guessing++;
							try {
								{
									mZZ_KwdDefault_ZZ(false);
								}
							}
							catch (RecognitionException)
							{
								synPredMatched29 = false;
							}
							rewind(_m29);
inputState.guessing--;
						}
						if ( synPredMatched29 )
						{
							mZZ_KwdDefault_ZZ(false);
							if (0==inputState.guessing)
							{
								_ttype = ZZ_KwdDefault_ZZ;
							}
						}
						else {
							// 'dim a' matches. For 'dimension ', 'dim' matches but the separator
							// check sees 'e', and the word ends as an identifier.
							bool synPredMatched31 = false;
							if (((cached_LA1=='d') && (cached_LA2=='i') && (LA(3)=='m')))
							{
								int _m31 = mark();
								synPredMatched31 = true;
								inputState.guessing++;
								try {
									{
										mZZ_KwdDim_ZZ(false);
									}
								}
								catch (RecognitionException)
								{
									synPredMatched31 = false;
								}
								rewind(_m31);
inputState.guessing--;
							}
							if ( synPredMatched31 )
							{
								mZZ_KwdDim_ZZ(false);
								if (0==inputState.guessing)
								{
									_ttype = ZZ_KwdDim_ZZ;
								}
							}
							else {
								// The lookahead 'e','a','c' belongs only to 'each' among the
								// e-words, so no earlier alternative competes for this input.
								bool synPredMatched33 = false;
								if (((cached_LA1=='e') && (cached_LA2=='a') && (LA(3)=='c')))
								{
									int _m33 = mark();
									synPredMatched33 = true;
									inputState.guessing++;
									try {
										{
											mZZ_KwdEach_ZZ(false);
										}
									}
									catch (RecognitionException)
									{
										synPredMatched33 = false;
									}
									rewind(_m33);
inputState.guessing--;
								}
								if ( synPredMatched33 )
								{
									mZZ_KwdEach_ZZ(false);
									if (0==inputState.guessing)
									{
										_ttype = ZZ_KwdEach_ZZ;
									}
								}
								else {
									// 'elseif' must be tried before 'else' because both pass the
									// lookahead 'e','l','s'. For 'else x', match("elseif") expects
									// 'i' but sees a space, so the attempt fails and the next
									// alternative takes 'else'. For 'elseif x', this alternative
									// wins outright.
									bool synPredMatched35 = false;
									if (((cached_LA1=='e') && (cached_LA2=='l') && (LA(3)=='s')))
									{
										int _m35 = mark();
										synPredMatched35 = true;
										inputState.guessing++;
										try {
											{
												mZZ_KwdElseIf_ZZ(false);
											}
										}
										catch (RecognitionException)
										{
											synPredMatched35 = false;
										}
										rewind(_m35);
inputState.guessing--;
									}
									if ( synPredMatched35 )
									{
										mZZ_KwdElseIf_ZZ(false);
										if (0==inputState.guessing)
										{
											_ttype = ZZ_KwdElseIf_ZZ;
										}
									}
									else {
										// Same lookahead as the 'elseif' test above; reached only
										// after that attempt failed. 'elsewhere ' fails both: here
										// match("else") succeeds, but the separator check sees
										// 'w'.
										bool synPredMatched37 = false;
										if (((cached_LA1=='e') && (cached_LA2=='l') && (LA(3)=='s')))
										{
											int _m37 = mark();
											synPredMatched37 = true;
											inputState.guessing++;
											try {
												{
													mZZ_KwdElse_ZZ(false);
												}
											}
											catch (RecognitionException)
											{
												synPredMatched37 = false;
											}
											rewind(_m37);
inputState.guessing--;
										}
										if ( synPredMatched37 )
										{
											mZZ_KwdElse_ZZ(false);
											if (0==inputState.guessing)
											{
												_ttype = ZZ_KwdElse_ZZ;
											}
										}
										else {
											// 'end if' yields an end keyword, a skipped space,
											// then an if keyword. 'endif ' fails the separator
											// check here and becomes a single identifier.
											bool synPredMatched39 = false;
											if (((cached_LA1=='e') && (cached_LA2=='n') && (LA(3)=='d')))
											{
												int _m39 = mark();
												synPredMatched39 = true;
												inputState.guessing++;
												try {
													{
														mZZ_KwdEnd_ZZ(false);
													}
												}
												catch (RecognitionException)
												{
													synPredMatched39 = false;
												}
												rewind(_m39);
inputState.guessing--;
											}
											if ( synPredMatched39 )
											{
												mZZ_KwdEnd_ZZ(false);
												if (0==inputState.guessing)
												{
													_ttype = ZZ_KwdEnd_ZZ;
												}
											}
											else {
												// 'erase' and 'error' share 'e','r' and split on the
												// third character, so at most one of these two
												// speculative runs happens for any input.
												bool synPredMatched41 = false;
												if (((cached_LA1=='e') && (cached_LA2=='r') && (LA(3)=='a')))
												{
													int _m41 = mark();
													synPredMatched41 = true;
													inputState.guessing++;
													try {
														{
															mZZ_KwdErase_ZZ(false);
														}
													}
													catch (RecognitionException)
													{
														synPredMatched41 = false;
													}
													rewind(_m41);
inputState.guessing--;
												}
												if ( synPredMatched41 )
												{
													mZZ_KwdErase_ZZ(false);
													if (0==inputState.guessing)
													{
														_ttype = ZZ_KwdErase_ZZ;
													}
												}
												else {
													// 'error' followed by a space matches. 'errors '
													// matches the five letters but fails the separator
													// check and ends as an identifier.
													bool synPredMatched43 = false;
													if (((cached_LA1=='e') && (cached_LA2=='r') && (LA(3)=='r')))
													{
														int _m43 = mark();
														synPredMatched43 = true;
														inputState.guessing++;
														try {
															{
																mZZ_KwdError_ZZ(false);
															}
														}
														catch (RecognitionException)
														{
															synPredMatched43 = false;
														}
														rewind(_m43);
inputState.guessing--;
													}
													if ( synPredMatched43 )
													{
														mZZ_KwdError_ZZ(false);
														if (0==inputState.guessing)
														{
															_ttype = ZZ_KwdError_ZZ;
														}
													}
													else {
														// 'exit' matches when followed by a non-letter such
														// as a space or a line break; 'exits' does not.
														bool synPredMatched45 = false;
														if (((cached_LA1=='e') && (cached_LA2=='x') && (LA(3)=='i')))
														{
															int _m45 = mark();
															synPredMatched45 = true;
															inputState.guessing++;
															try {
																{
																	mZZ_KwdExit_ZZ(false);
																}
															}
															catch (RecognitionException)
															{
																synPredMatched45 = false;
															}
															rewind(_m45);
inputState.guessing--;
														}
														if ( synPredMatched45 )
														{
															mZZ_KwdExit_ZZ(false);
															if (0==inputState.guessing)
															{
																_ttype = ZZ_KwdExit_ZZ;
															}
														}
														else {
															// Only 'false' starts with 'f','a','l'. For 'fals '
															// with a space, match("false") fails on the space
															// and the word later becomes an identifier.
															bool synPredMatched47 = false;
															if (((cached_LA1=='f') && (cached_LA2=='a') && (LA(3)=='l')))
															{
																int _m47 = mark();
																synPredMatched47 = true;
																inputState.guessing++;
																try {
																	{
																		mZZ_KwdFalse_ZZ(false);
																	}
																}
																catch (RecognitionException)
																{
																	synPredMatched47 = false;
																}
																rewind(_m47);
inputState.guessing--;
															}
															if ( synPredMatched47 )
															{
																mZZ_KwdFalse_ZZ(false);
																if (0==inputState.guessing)
																{
																	_ttype = ZZ_KwdFalse_ZZ;
																}
															}
															else {
																// 'form' is tried before 'for' because both pass the
																// lookahead 'f','o','r'. For 'for i', match("form")
																// sees a space where 'm' is expected and fails, so
																// the next alternative takes 'for'. For 'format ',
																// 'form' matches but the separator check sees 'a'.
																bool synPredMatched49 = false;
																if (((cached_LA1=='f') && (cached_LA2=='o') && (LA(3)=='r')))
																{
																	int _m49 = mark();
																	synPredMatched49 = true;
																	inputState.guessing++;
																	try {
																		{
																			mZZ_KwdForm_ZZ(false);
																		}
																	}
																	catch (RecognitionException)
																	{
																		synPredMatched49 = false;
																	}
																	rewind(_m49);
inputState.guessing--;
																}
																if ( synPredMatched49 )
																{
																	mZZ_KwdForm_ZZ(false);
																	if (0==inputState.guessing)
																	{
																		_ttype = ZZ_KwdForm_ZZ;
																	}
																}
																else {
																	// Reached after the 'form' attempt failed. For
																	// 'format ', 'for' matches but the separator check
																	// sees 'm'. Both attempts therefore fail and the
																	// word becomes an identifier.
																	bool synPredMatched51 = false;
																	if (((cached_LA1=='f') && (cached_LA2=='o') && (LA(3)=='r')))
																	{
																		int _m51 = mark();
																		synPredMatched51 = true;
																		inputState.guessing++;
																		try {
																			{
																				mZZ_KwdFor_ZZ(false);
																			}
																		}
																		catch (RecognitionException)
																		{
																			synPredMatched51 = false;
																		}
																		rewind(_m51);
inputState.guessing--;
																	}
																	if ( synPredMatched51 )
																	{
																		mZZ_KwdFor_ZZ(false);
																		if (0==inputState.guessing)
																		{
																			_ttype = ZZ_KwdFor_ZZ;
																		}
																	}
																	else {
																		// 'function' is the only word with the lookahead
																		// 'f','u','n'. For 'fun ', match fails at the space.
																		bool synPredMatched53 = false;
																		if (((cached_LA1=='f') && (cached_LA2=='u') && (LA(3)=='n')))
																		{
																			int _m53 = mark();
																			synPredMatched53 = true;
																			inputState.guessing++;
																			try {
																				{
																					mZZ_KwdFunction_ZZ(false);
																				}
																			}
																			catch (RecognitionException)
																			{
																				synPredMatched53 = false;
																			}
																			rewind(_m53);
inputState.guessing--;
																		}
																		if ( synPredMatched53 )
																		{
																			mZZ_KwdFunction_ZZ(false);
																			if (0==inputState.guessing)
																			{
																				_ttype = ZZ_KwdFunction_ZZ;
																			}
																		}
																		else {
																			// 'global' and 'goto' share 'g' and split on the
																			// second character, 'l' versus 'o'.
																			bool synPredMatched55 = false;
																			if (((cached_LA1=='g') && (cached_LA2=='l') && (LA(3)=='o')))
																			{
																				int _m55 = mark();
																				synPredMatched55 = true;
																				inputState.guessing++;
																				try {
																					{
																						mZZ_KwdGlobal_ZZ(false);
																					}
																				}
																				catch (RecognitionException)
																				{
																					synPredMatched55 = false;
																				}
																				rewind(_m55);
inputState.guessing--;
																			}
																			if ( synPredMatched55 )
																			{
																				mZZ_KwdGlobal_ZZ(false);
																				if (0==inputState.guessing)
																				{
																					_ttype = ZZ_KwdGlobal_ZZ;
																				}
																			}
																			else {
																				// 'goto x' matches; 'gotox' fails the separator
																				// check after the fourth letter.
																				bool synPredMatched57 = false;
																				if (((cached_LA1=='g') && (cached_LA2=='o') && (LA(3)=='t')))
																				{
																					int _m57 = mark();
																					synPredMatched57 = true;
																					inputState.guessing++;
																					try {
																						{
																							mZZ_KwdGoto_ZZ(false);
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
																					mZZ_KwdGoto_ZZ(false);
																					if (0==inputState.guessing)
																					{
																						_ttype = ZZ_KwdGoto_ZZ;
																					}
																				}
																				else {
																					// 'include' is tested long before 'in', whose test
																					// checks only 'i','n'. 'include ' matches here. For
																					// 'inc ', this attempt fails at the space, the later
																					// 'in' attempt fails the separator check at 'c', and
																					// the word ends as an identifier.
																					bool synPredMatched59 = false;
																					if (((cached_LA1=='i') && (cached_LA2=='n') && (LA(3)=='c')))
																					{
																						int _m59 = mark();
																						synPredMatched59 = true;
																						inputState.guessing++;
																						try {
																							{
																								mZZ_KwdInclude_ZZ(false);
																							}
																						}
																						catch (RecognitionException)
																						{
																							synPredMatched59 = false;
																						}
																						rewind(_m59);
inputState.guessing--;
																					}
																					if ( synPredMatched59 )
																					{
																						mZZ_KwdInclude_ZZ(false);
																						if (0==inputState.guessing)
																						{
																							_ttype = ZZ_KwdInclude_ZZ;
																						}
																					}
																					else {
																						// 'loop' is the only word in the chain starting with
																						// 'l'. 'looped ' fails the separator check.
																						bool synPredMatched61 = false;
																						if (((cached_LA1=='l') && (cached_LA2=='o') && (LA(3)=='o')))
																						{
																							int _m61 = mark();
																							synPredMatched61 = true;
																							inputState.guessing++;
																							try {
																								{
																									mZZ_KwdLoop_ZZ(false);
																								}
																							}
																							catch (RecognitionException)
																							{
																								synPredMatched61 = false;
																							}
																							rewind(_m61);
inputState.guessing--;
																						}
																						if ( synPredMatched61 )
																						{
																							mZZ_KwdLoop_ZZ(false);
																							if (0==inputState.guessing)
																							{
																								_ttype = ZZ_KwdLoop_ZZ;
																							}
																						}
																						else {
																							// 'mapfun' and 'msgbox' share 'm' and split on the
																							// second character. 'mod', which also starts with
																							// 'm', is tested later with the operators.
																							bool synPredMatched63 = false;
																							if (((cached_LA1=='m') && (cached_LA2=='a') && (LA(3)=='p')))
																							{
																								int _m63 = mark();
																								synPredMatched63 = true;
																								inputState.guessing++;
																								try {
																									{
																										mZZ_KwdMapfun_ZZ(false);
																									}
																								}
																								catch (RecognitionException)
																								{
																									synPredMatched63 = false;
																								}
																								rewind(_m63);
inputState.guessing--;
																							}
																							if ( synPredMatched63 )
																							{
																								mZZ_KwdMapfun_ZZ(false);
																								if (0==inputState.guessing)
																								{
																									_ttype = ZZ_KwdMapfun_ZZ;
																								}
																							}
																							else {
																								// 'msgbox' matches only as a whole word. For 'msg ',
																								// match fails at the space.
																								bool synPredMatched65 = false;
																								if (((cached_LA1=='m') && (cached_LA2=='s') && (LA(3)=='g')))
																								{
																									int _m65 = mark();
																									synPredMatched65 = true;
																									inputState.guessing++;
																									try {
																										{
																											mZZ_KwdMsgbox_ZZ(false);
																										}
																									}
																									catch (RecognitionException)
																									{
																										synPredMatched65 = false;
																									}
																									rewind(_m65);
inputState.guessing--;
																								}
																								if ( synPredMatched65 )
																								{
																									mZZ_KwdMsgbox_ZZ(false);
																									if (0==inputState.guessing)
																									{
																										_ttype = ZZ_KwdMsgbox_ZZ;
																									}
																								}
																								else {
																									// 'new' and 'next' share 'n','e' and split on the
																									// third character, 'w' versus 'x'.
																									bool synPredMatched67 = false;
																									if (((cached_LA1=='n') && (cached_LA2=='e') && (LA(3)=='w')))
																									{
																										int _m67 = mark();
																										synPredMatched67 = true;
																										inputState.guessing++;
																										try {
																											{
																												mZZ_KwdNew_ZZ(false);
																											}
																										}
																										catch (RecognitionException)
																										{
																											synPredMatched67 = false;
																										}
																										rewind(_m67);
inputState.guessing--;
																									}
																									if ( synPredMatched67 )
																									{
																										mZZ_KwdNew_ZZ(false);
																										if (0==inputState.guessing)
																										{
																											_ttype = ZZ_KwdNew_ZZ;
																										}
																									}
																									else {
																										// 'next i' matches; 'nextval ' fails the separator
																										// check after 'next'.
																										bool synPredMatched69 = false;
																										if (((cached_LA1=='n') && (cached_LA2=='e') && (LA(3)=='x')))
																										{
																											int _m69 = mark();
																											synPredMatched69 = true;
																											inputState.guessing++;
																											try {
																												{
																													mZZ_KwdNext_ZZ(false);
																												}
																											}
																											catch (RecognitionException)
																											{
																												synPredMatched69 = false;
																											}
																											rewind(_m69);
inputState.guessing--;
																										}
																										if ( synPredMatched69 )
																										{
																											mZZ_KwdNext_ZZ(false);
																											if (0==inputState.guessing)
																											{
																												_ttype = ZZ_KwdNext_ZZ;
																											}
																										}
																										else {
																											// 'nothing' shares the lookahead 'n','o','t' with
																											// the 'not' operator tested much later. For 'not x',
																											// match("nothing") fails at the space and lets 'not'
																											// through later. For 'nothing', this alternative
																											// wins, so 'not' never takes its first three
																											// letters.
																											bool synPredMatched71 = false;
																											if (((cached_LA1=='n') && (cached_LA2=='o') && (LA(3)=='t')))
																											{
																												int _m71 = mark();
																												synPredMatched71 = true;
																												inputState.guessing++;
																												try {
																													{
																														mZZ_KwdNothing_ZZ(false);
																													}
																												}
																												catch (RecognitionException)
																												{
																													synPredMatched71 = false;
																												}
																												rewind(_m71);
inputState.guessing--;
																											}
																											if ( synPredMatched71 )
																											{
																												mZZ_KwdNothing_ZZ(false);
																												if (0==inputState.guessing)
																												{
																													_ttype = ZZ_KwdNothing_ZZ;
																												}
																											}
																											else {
																												// 'null' is the only word with the lookahead
																												// 'n','u','l'.
																												bool synPredMatched73 = false;
																												if (((cached_LA1=='n') && (cached_LA2=='u') && (LA(3)=='l')))
																												{
																													int _m73 = mark();
																													synPredMatched73 = true;
																													inputState.guessing++;
																													try {
																														{
																															mZZ_KwdNull_ZZ(false);
																														}
																													}
																													catch (RecognitionException)
																													{
																														synPredMatched73 = false;
																													}
																													rewind(_m73);
inputState.guessing--;
																												}
																												if ( synPredMatched73 )
																												{
																													mZZ_KwdNull_ZZ(false);
																													if (0==inputState.guessing)
																													{
																														_ttype = ZZ_KwdNull_ZZ;
																													}
																												}
																												else {
																													// 'program' is the only word with the lookahead
																													// 'p','r','o'. 'programs ' fails the separator
																													// check.
																													bool synPredMatched75 = false;
																													if (((cached_LA1=='p') && (cached_LA2=='r') && (LA(3)=='o')))
																													{
																														int _m75 = mark();
																														synPredMatched75 = true;
																														inputState.guessing++;
																														try {
																															{
																																mZZ_KwdProgram_ZZ(false);
																															}
																														}
																														catch (RecognitionException)
																														{
																															synPredMatched75 = false;
																														}
																														rewind(_m75);
inputState.guessing--;
																													}
																													if ( synPredMatched75 )
																													{
																														mZZ_KwdProgram_ZZ(false);
																														if (0==inputState.guessing)
																														{
																															_ttype = ZZ_KwdProgram_ZZ;
																														}
																													}
																													else {
																														// 'redim' and 'resume' share 'r','e' and split on
																														// the third character, 'd' versus 's'.
																														bool synPredMatched77 = false;
																														if (((cached_LA1=='r') && (cached_LA2=='e') && (LA(3)=='d')))
																														{
																															int _m77 = mark();
																															synPredMatched77 = true;
																															inputState.guessing++;
																															try {
																																{
																																	mZZ_KwdRedim_ZZ(false);
																																}
																															}
																															catch (RecognitionException)
																															{
																																synPredMatched77 = false;
																															}
																															rewind(_m77);
inputState.guessing--;
																														}
																														if ( synPredMatched77 )
																														{
																															mZZ_KwdRedim_ZZ(false);
																															if (0==inputState.guessing)
																															{
																																_ttype = ZZ_KwdRedim_ZZ;
																															}
																														}
																														else {
																															// 'resume next' yields two keywords; 'resumed '
																															// fails the separator check.
																															bool synPredMatched79 = false;
																															if (((cached_LA1=='r') && (cached_LA2=='e') && (LA(3)=='s')))
																															{
																																int _m79 = mark();
																																synPredMatched79 = true;
																																inputState.guessing++;
																																try {
																																	{
																																		mZZ_KwdResume_ZZ(false);
																																	}
																																}
																																catch (RecognitionException)
																																{
																																	synPredMatched79 = false;
																																}
																																rewind(_m79);
inputState.guessing--;
																															}
																															if ( synPredMatched79 )
																															{
																																mZZ_KwdResume_ZZ(false);
																																if (0==inputState.guessing)
																																{
																																	_ttype = ZZ_KwdResume_ZZ;
																																}
																															}
																															else {
																																// 'select' and 'set' share 's','e' and split on the
																																// third character, 'l' versus 't'.
																																bool synPredMatched81 = false;
																																if (((cached_LA1=='s') && (cached_LA2=='e') && (LA(3)=='l')))
																																{
																																	int _m81 = mark();
																																	synPredMatched81 = true;
																																	inputState.guessing++;
																																	try {
																																		{
																																			mZZ_KwdSelect_ZZ(false);
																																		}
																																	}
																																	catch (RecognitionException)
																																	{
																																		synPredMatched81 = false;
																																	}
																																	rewind(_m81);
inputState.guessing--;
																																}
																																if ( synPredMatched81 )
																																{
																																	mZZ_KwdSelect_ZZ(false);
																																	if (0==inputState.guessing)
																																	{
																																		_ttype = ZZ_KwdSelect_ZZ;
																																	}
																																}
																																else {
																																	// 'set x' matches. For 'settings ', 'set' matches
																																	// but the separator check sees 't'.
																																	bool synPredMatched83 = false;
																																	if (((cached_LA1=='s') && (cached_LA2=='e') && (LA(3)=='t')))
																																	{
																																		int _m83 = mark();
																																		synPredMatched83 = true;
																																		inputState.guessing++;
																																		try {
																																			{
																																				mZZ_KwdSet_ZZ(false);
																																			}
																																		}
																																		catch (RecognitionException)
																																		{
																																			synPredMatched83 = false;
																																		}
																																		rewind(_m83);
inputState.guessing--;
																																	}
																																	if ( synPredMatched83 )
																																	{
																																		mZZ_KwdSet_ZZ(false);
																																		if (0==inputState.guessing)
																																		{
																																			_ttype = ZZ_KwdSet_ZZ;
																																		}
																																	}
																																	else {
																																		// 'step' is the only word with the lookahead
																																		// 's','t','e'.
																																		bool synPredMatched85 = false;
																																		if (((cached_LA1=='s') && (cached_LA2=='t') && (LA(3)=='e')))
																																		{
																																			int _m85 = mark();
																																			synPredMatched85 = true;
																																			inputState.guessing++;
																																			try {
																																				{
																																					mZZ_KwdStep_ZZ(false);
																																				}
																																			}
																																			catch (RecognitionException)
																																			{
																																				synPredMatched85 = false;
																																			}
																																			rewind(_m85);
inputState.guessing--;
																																		}
																																		if ( synPredMatched85 )
																																		{
																																			mZZ_KwdStep_ZZ(false);
																																			if (0==inputState.guessing)
																																			{
																																				_ttype = ZZ_KwdStep_ZZ;
																																			}
																																		}
																																		else {
																																			// 'sub' matches when a non-letter follows; 'subtotal
																																			// ' fails the separator check and becomes an
																																			// identifier.
																																			bool synPredMatched87 = false;
																																			if (((cached_LA1=='s') && (cached_LA2=='u') && (LA(3)=='b')))
																																			{
																																				int _m87 = mark();
																																				synPredMatched87 = true;
																																				inputState.guessing++;
																																				try {
																																					{
																																						mZZ_KwdSub_ZZ(false);
																																					}
																																				}
																																				catch (RecognitionException)
																																				{
																																					synPredMatched87 = false;
																																				}
																																				rewind(_m87);
inputState.guessing--;
																																			}
																																			if ( synPredMatched87 )
																																			{
																																				mZZ_KwdSub_ZZ(false);
																																				if (0==inputState.guessing)
																																				{
																																					_ttype = ZZ_KwdSub_ZZ;
																																				}
																																			}
																																			else {
																																				// 'then' and 'true' both start with 't' but differ
																																				// in the second character. 'to', tested later on two
																																				// characters, cannot clash with either because its
																																				// second character is 'o'.
																																				bool synPredMatched89 = false;
																																				if (((cached_LA1=='t') && (cached_LA2=='h') && (LA(3)=='e')))
																																				{
																																					int _m89 = mark();
																																					synPredMatched89 = true;
																																					inputState.guessing++;
																																					try {
																																						{
																																							mZZ_KwdThen_ZZ(false);
																																						}
																																					}
																																					catch (RecognitionException)
																																					{
																																						synPredMatched89 = false;
																																					}
																																					rewind(_m89);
inputState.guessing--;
																																				}
																																				if ( synPredMatched89 )
																																				{
																																					mZZ_KwdThen_ZZ(false);
																																					if (0==inputState.guessing)
																																					{
																																						_ttype = ZZ_KwdThen_ZZ;
																																					}
																																				}
																																				else {
																																					// 'true' matches. For 'truth ', match("true")
																																					// expects 'e' at the fourth character, sees 't' and
																																					// fails.
																																					bool synPredMatched91 = false;
																																					if (((cached_LA1=='t') && (cached_LA2=='r') && (LA(3)=='u')))
																																					{
																																						int _m91 = mark();
																																						synPredMatched91 = true;
																																						inputState.guessing++;
																																						try {
																																							{
																																								mZZ_KwdTrue_ZZ(false);
																																							}
																																						}
																																						catch (RecognitionException)
																																						{
																																							synPredMatched91 = false;
																																						}
																																						rewind(_m91);
inputState.guessing--;
																																					}
																																					if ( synPredMatched91 )
																																					{
																																						mZZ_KwdTrue_ZZ(false);
																																						if (0==inputState.guessing)
																																						{
																																							_ttype = ZZ_KwdTrue_ZZ;
																																						}
																																					}
																																					else {
																																						// 'until' is the only word with the lookahead
																																						// 'u','n','t'.
																																						bool synPredMatched93 = false;
																																						if (((cached_LA1=='u') && (cached_LA2=='n') && (LA(3)=='t')))
																																						{
																																							int _m93 = mark();
																																							synPredMatched93 = true;
																																							inputState.guessing++;
																																							try {
																																								{
																																									mZZ_KwdUntil_ZZ(false);
																																								}
																																							}
																																							catch (RecognitionException)
																																							{
																																								synPredMatched93 = false;
																																							}
																																							rewind(_m93);
inputState.guessing--;
																																						}
																																						if ( synPredMatched93 )
																																						{
																																							mZZ_KwdUntil_ZZ(false);
																																							if (0==inputState.guessing)
																																							{
																																								_ttype = ZZ_KwdUntil_ZZ;
																																							}
																																						}
																																						else {
																																							// 'wend', 'while' and 'with' share 'w' and split on
																																							// the second character, so at most one of these
																																							// three attempts runs for any input.
																																							bool synPredMatched95 = false;
																																							if (((cached_LA1=='w') && (cached_LA2=='e') && (LA(3)=='n')))
																																							{
																																								int _m95 = mark();
																																								synPredMatched95 = true;
																																								inputState.guessing++;
																																								try {
																																									{
																																										mZZ_KwdWend_ZZ(false);
																																									}
																																								}
																																								catch (RecognitionException)
																																								{
																																									synPredMatched95 = false;
																																								}
																																								rewind(_m95);
inputState.guessing--;
																																							}
																																							if ( synPredMatched95 )
																																							{
																																								mZZ_KwdWend_ZZ(false);
																																								if (0==inputState.guessing)
																																								{
																																									_ttype = ZZ_KwdWend_ZZ;
																																								}
																																							}
																																							else {
																																								// 'while x' matches. For 'whilst ', match("while")
																																								// expects 'e' and sees 's'.
																																								bool synPredMatched97 = false;
																																								if (((cached_LA1=='w') && (cached_LA2=='h') && (LA(3)=='i')))
																																								{
																																									int _m97 = mark();
																																									synPredMatched97 = true;
																																									inputState.guessing++;
																																									try {
																																										{
																																											mZZ_KwdWhile_ZZ(false);
																																										}
																																									}
																																									catch (RecognitionException)
																																									{
																																										synPredMatched97 = false;
																																									}
																																									rewind(_m97);
inputState.guessing--;
																																								}
																																								if ( synPredMatched97 )
																																								{
																																									mZZ_KwdWhile_ZZ(false);
																																									if (0==inputState.guessing)
																																									{
																																										_ttype = ZZ_KwdWhile_ZZ;
																																									}
																																								}
																																								else {
																																									// 'with' matches; 'without ' fails the separator
																																									// check after the fourth letter.
																																									bool synPredMatched99 = false;
																																									if (((cached_LA1=='w') && (cached_LA2=='i') && (LA(3)=='t')))
																																									{
																																										int _m99 = mark();
																																										synPredMatched99 = true;
																																										inputState.guessing++;
																																										try {
																																											{
																																												mZZ_KwdWith_ZZ(false);
																																											}
																																										}
																																										catch (RecognitionException)
																																										{
																																											synPredMatched99 = false;
																																										}
																																										rewind(_m99);
inputState.guessing--;
																																									}
																																									if ( synPredMatched99 )
																																									{
																																										mZZ_KwdWith_ZZ(false);
																																										if (0==inputState.guessing)
																																										{
																																											_ttype = ZZ_KwdWith_ZZ;
																																										}
																																									}
																																									else {
																																										// The decimal literal is tried before the integer
																																										// rule so that '12.5' becomes one token rather than
																																										// integer, dot, integer. The lookahead test checks
																																										// the second and third characters against
																																										// tokenSet_1_. If it passes, the speculative run
																																										// needs digits, a dot, and at least one more digit.
																																										// For '12 ' the decimal rule does not match, and the
																																										// integer rule below takes '12'.
																																										bool synPredMatched101 = false;
																																										if (((cached_LA1>='0' && cached_LA1<='9') && (tokenSet_1_.member(cached_LA2)) && (tokenSet_1_.member(LA(3)))))
																																										{
																																											int _m101 = mark();
																																											synPredMatched101 = true;
																																											inputState.guessing++;
																																											try {
																																												{
																																													mZZ_LitDec_ZZ(false);
																																												}
																																											}
																																											catch (RecognitionException)
																																											{
																																												synPredMatched101 = false;
																																											}
																																											rewind(_m101);
inputState.guessing--;
																																										}
																																										if ( synPredMatched101 )
																																										{
																																											mZZ_LitDec_ZZ(false);
																																											if (0==inputState.guessing)
																																											{
																																												_ttype = ZZ_LitDec_ZZ;
																																											}
																																										}
																																										else {
																																											// Word operators start here, after all keywords.
																																											// 'and' matches only as a whole word; 'android '
																																											// fails the separator check.
																																											bool synPredMatched103 = false;
																																											if (((cached_LA1=='a') && (cached_LA2=='n') && (LA(3)=='d')))
																																											{
																																												int _m103 = mark();
																																												synPredMatched103 = true;
																																												inputState.guessing++;
																																												try {
																																													{
																																														mZZ_OpAnd_ZZ(false);
																																													}
																																												}
																																												catch (RecognitionException)
																																												{
																																													synPredMatched103 = false;
																																												}
																																												rewind(_m103);
inputState.guessing--;
																																											}
																																											if ( synPredMatched103 )
																																											{
																																												mZZ_OpAnd_ZZ(false);
																																												if (0==inputState.guessing)
																																												{
																																													_ttype = ZZ_OpAnd_ZZ;
																																												}
																																											}
																																											else {
																																												// 'eqv' is tested after the e-keywords, and none of
																																												// them has 'q' as its second letter, so their order
																																												// does not affect it.
																																												bool synPredMatched105 = false;
																																												if (((cached_LA1=='e') && (cached_LA2=='q') && (LA(3)=='v')))
																																												{
																																													int _m105 = mark();
																																													synPredMatched105 = true;
																																													inputState.guessing++;
																																													try {
																																														{
																																															mZZ_OpEqv_ZZ(false);
																																														}
																																													}
																																													catch (RecognitionException)
																																													{
																																														synPredMatched105 = false;
																																													}
																																													rewind(_m105);
inputState.guessing--;
																																												}
																																												if ( synPredMatched105 )
																																												{
																																													mZZ_OpEqv_ZZ(false);
																																													if (0==inputState.guessing)
																																													{
																																														_ttype = ZZ_OpEqv_ZZ;
																																													}
																																												}
																																												else {
																																													// 'mod' shares only its first letter with 'mapfun'
																																													// and 'msgbox', and the second letter tells them
																																													// apart.
																																													bool synPredMatched107 = false;
																																													if (((cached_LA1=='m') && (cached_LA2=='o') && (LA(3)=='d')))
																																													{
																																														int _m107 = mark();
																																														synPredMatched107 = true;
																																														inputState.guessing++;
																																														try {
																																															{
																																																mZZ_OpMod_ZZ(false);
																																															}
																																														}
																																														catch (RecognitionException)
																																														{
																																															synPredMatched107 = false;
																																														}
																																														rewind(_m107);
inputState.guessing--;
																																													}
																																													if ( synPredMatched107 )
																																													{
																																														mZZ_OpMod_ZZ(false);
																																														if (0==inputState.guessing)
																																														{
																																															_ttype = ZZ_OpMod_ZZ;
																																														}
																																													}
																																													else {
																																														// Reached for 'not' only after the 'nothing' attempt
																																														// failed. 'not x' matches here. For 'notable ',
																																														// 'nothing' fails at 'a' and this rule fails the
																																														// separator check, so the word ends as an
																																														// identifier.
																																														bool synPredMatched109 = false;
																																														if (((cached_LA1=='n') && (cached_LA2=='o') && (LA(3)=='t')))
																																														{
																																															int _m109 = mark();
																																															synPredMatched109 = true;
																																															inputState.guessing++;
																																															try {
																																																{
																																																	mZZ_OpNot_ZZ(false);
																																																}
																																															}
																																															catch (RecognitionException)
																																															{
																																																synPredMatched109 = false;
																																															}
																																															rewind(_m109);
inputState.guessing--;
																																														}
																																														if ( synPredMatched109 )
																																														{
																																															mZZ_OpNot_ZZ(false);
																																															if (0==inputState.guessing)
																																															{
																																																_ttype = ZZ_OpNot_ZZ;
																																															}
																																														}
																																														else {
																																															// 'xor' is the only word starting with 'x'; 'xorb '
																																															// fails the separator check.
																																															bool synPredMatched111 = false;
																																															if (((cached_LA1=='x') && (cached_LA2=='o') && (LA(3)=='r')))
																																															{
																																																int _m111 = mark();
																																																synPredMatched111 = true;
																																																inputState.guessing++;
																																																try {
																																																	{
																																																		mZZ_OpXor_ZZ(false);
																																																	}
																																																}
																																																catch (RecognitionException)
																																																{
																																																	synPredMatched111 = false;
																																																}
																																																rewind(_m111);
inputState.guessing--;
																																															}
																																															if ( synPredMatched111 )
																																															{
																																																mZZ_OpXor_ZZ(false);
																																																if (0==inputState.guessing)
																																																{
																																																	_ttype = ZZ_OpXor_ZZ;
																																																}
																																															}
																																															else {
																																																// The test checks only two characters, so any word
																																																// starting 'do' is tried here. 'do while' yields a
																																																// do keyword; 'done ' fails the separator check.
																																																bool synPredMatched113 = false;
																																																if (((cached_LA1=='d') && (cached_LA2=='o')))
																																																{
																																																	int _m113 = mark();
																																																	synPredMatched113 = true;
																																																	inputState.guessing++;
																																																	try {
																																																		{
																																																			mZZ_KwdDo_ZZ(false);
																																																		}
																																																	}
																																																	catch (RecognitionException)
																																																	{
																																																		synPredMatched113 = false;
																																																	}
																																																	rewind(_m113);
inputState.guessing--;
																																																}
																																																if ( synPredMatched113 )
																																																{
																																																	mZZ_KwdDo_ZZ(false);
																																																	if (0==inputState.guessing)
																																																	{
																																																		_ttype = ZZ_KwdDo_ZZ;
																																																	}
																																																}
																																																else {
																																																	// 'if x' matches; 'iffy ' fails the separator check
																																																	// after 'if'.
																																																	bool synPredMatched115 = false;
																																																	if (((cached_LA1=='i') && (cached_LA2=='f')))
																																																	{
																																																		int _m115 = mark();
																																																		synPredMatched115 = true;
																																																		inputState.guessing++;
																																																		try {
																																																			{
																																																				mZZ_KwdIf_ZZ(false);
																																																			}
																																																		}
																																																		catch (RecognitionException)
																																																		{
																																																			synPredMatched115 = false;
																																																		}
																																																		rewind(_m115);
inputState.guessing--;
																																																	}
																																																	if ( synPredMatched115 )
																																																	{
																																																		mZZ_KwdIf_ZZ(false);
																																																		if (0==inputState.guessing)
																																																		{
																																																			_ttype = ZZ_KwdIf_ZZ;
																																																		}
																																																	}
																																																	else {
																																																		// 'in' shares its first two letters with 'include',
																																																		// which was tried earlier. 'in x' matches. For
																																																		// 'index ', 'in' matches but the separator check
																																																		// sees 'd', and the word becomes an identifier.
																																																		bool synPredMatched117 = false;
																																																		if (((cached_LA1=='i') && (cached_LA2=='n')))
																																																		{
																																																			int _m117 = mark();
																																																			synPredMatched117 = true;
																																																			inputState.guessing++;
																																																			try {
																																																				{
																																																					mZZ_KwdIn_ZZ(false);
																																																				}
																																																			}
																																																			catch (RecognitionException)
																																																			{
																																																				synPredMatched117 = false;
																																																			}
																																																			rewind(_m117);
inputState.guessing--;
																																																		}
																																																		if ( synPredMatched117 )
																																																		{
																																																			mZZ_KwdIn_ZZ(false);
																																																			if (0==inputState.guessing)
																																																			{
																																																				_ttype = ZZ_KwdIn_ZZ;
																																																			}
																																																		}
																																																		else {
																																																			// 'on' shares 'o' with 'or', which comes later; the
																																																			// two split on the second character.
																																																			bool synPredMatched119 = false;
																																																			if (((cached_LA1=='o') && (cached_LA2=='n')))
																																																			{
																																																				int _m119 = mark();
																																																				synPredMatched119 = true;
																																																				inputState.guessing++;
																																																				try {
																																																					{
																																																						mZZ_KwdOn_ZZ(false);
																																																					}
																																																				}
																																																				catch (RecognitionException)
																																																				{
																																																					synPredMatched119 = false;
																																																				}
																																																				rewind(_m119);
inputState.guessing--;
																																																			}
																																																			if ( synPredMatched119 )
																																																			{
																																																				mZZ_KwdOn_ZZ(false);
																																																				if (0==inputState.guessing)
																																																				{
																																																					_ttype = ZZ_KwdOn_ZZ;
																																																				}
																																																			}
																																																			else {
																																																				// 'to' matches in '1 to 10'; 'total ' fails the
																																																				// separator check.
																																																				bool synPredMatched121 = false;
																																																				if (((cached_LA1=='t') && (cached_LA2=='o')))
																																																				{
																																																					int _m121 = mark();
																																																					synPredMatched121 = true;
																																																					inputState.guessing++;
																																																					try {
																																																						{
																																																							mZZ_KwdTo_ZZ(false);
																																																						}
																																																					}
																																																					catch (RecognitionException)
																																																					{
																																																						synPredMatched121 = false;
																																																					}
																																																					rewind(_m121);
inputState.guessing--;
																																																				}
																																																				if ( synPredMatched121 )
																																																				{
																																																					mZZ_KwdTo_ZZ(false);
																																																					if (0==inputState.guessing)
																																																					{
																																																						_ttype = ZZ_KwdTo_ZZ;
																																																					}
																																																				}
																																																				else {
																																																					// '==' is tested before the single '=', so it
																																																					// becomes one equality token rather than two
																																																					// assignments.
																																																					bool synPredMatched123 = false;
																																																					if (((cached_LA1=='=') && (cached_LA2=='=')))
																																																					{
																																																						int _m123 = mark();
																																																						synPredMatched123 = true;
																																																						inputState.guessing++;
																																																						try {
																																																							{
																																																								mZZ_OpEq_ZZ(false);
																																																							}
																																																						}
																																																						catch (RecognitionException)
																																																						{
																																																							synPredMatched123 = false;
																																																						}
																																																						rewind(_m123);
inputState.guessing--;
																																																					}
																																																					if ( synPredMatched123 )
																																																					{
																																																						mZZ_OpEq_ZZ(false);
																																																						if (0==inputState.guessing)
																																																						{
																																																							_ttype = ZZ_OpEq_ZZ;
																																																						}
																																																					}
																																																					else {
																																																						// '>=' is tested before '>'. For '>=' this
																																																						// two-character rule wins. For '> 1' the lookahead
																																																						// fails on the second character, and the '>'
																																																						// alternative near the end takes it.
																																																						bool synPredMatched125 = false;
																																																						if (((cached_LA1=='>') && (cached_LA2=='=')))
																																																						{
																																																							int _m125 = mark();
																																																							synPredMatched125 = true;
																																																							inputState.guessing++;
																																																							try {
																																																								{
																																																									mZZ_OpGe_ZZ(false);
																																																								}
																																																							}
																																																							catch (RecognitionException)
																																																							{
																																																								synPredMatched125 = false;
																																																							}
																																																							rewind(_m125);
inputState.guessing--;
																																																						}
																																																						if ( synPredMatched125 )
																																																						{
																																																							mZZ_OpGe_ZZ(false);
																																																							if (0==inputState.guessing)
																																																							{
																																																								_ttype = ZZ_OpGe_ZZ;
																																																							}
																																																						}
																																																						else {
																																																							// 'is' matches as a whole word; 'island ' fails the
																																																							// separator check.
																																																							bool synPredMatched127 = false;
																																																							if (((cached_LA1=='i') && (cached_LA2=='s')))
																																																							{
																																																								int _m127 = mark();
																																																								synPredMatched127 = true;
																																																								inputState.guessing++;
																																																								try {
																																																									{
																																																										mZZ_OpIs_ZZ(false);
																																																									}
																																																								}
																																																								catch (RecognitionException)
																																																								{
																																																									synPredMatched127 = false;
																																																								}
																																																								rewind(_m127);
inputState.guessing--;
																																																							}
																																																							if ( synPredMatched127 )
																																																							{
																																																								mZZ_OpIs_ZZ(false);
																																																								if (0==inputState.guessing)
																																																								{
																																																									_ttype = ZZ_OpIs_ZZ;
																																																								}
																																																							}
																																																							else {
																																																								// '<=' and '<>' are both tested before the single
																																																								// '<' alternative, and they split on the second
																																																								// character.
																																																								bool synPredMatched129 = false;
																																																								if (((cached_LA1=='<') && (cached_LA2=='=')))
																																																								{
																																																									int _m129 = mark();
																																																									synPredMatched129 = true;
																																																									inputState.guessing++;
																																																									try {
																																																										{
																																																											mZZ_OpLe_ZZ(false);
																																																										}
																																																									}
																																																									catch (RecognitionException)
																																																									{
																																																										synPredMatched129 = false;
																																																									}
																																																									rewind(_m129);
inputState.guessing--;
																																																								}
																																																								if ( synPredMatched129 )
																																																								{
																																																									mZZ_OpLe_ZZ(false);
																																																									if (0==inputState.guessing)
																																																									{
																																																										_ttype = ZZ_OpLe_ZZ;
																																																									}
																																																								}
																																																								else {
																																																									// '<>' gives one not-equal token. '< >' with a space
																																																									// gives a less-than token, then a greater-than token
																																																									// after the skipped space.
																																																									bool synPredMatched131 = false;
																																																									if (((cached_LA1=='<') && (cached_LA2=='>')))
																																																									{
																																																										int _m131 = mark();
																																																										synPredMatched131 = true;
																																																										inputState.guessing++;
																																																										try {
																																																											{
																																																												mZZ_OpNeq_ZZ(false);
																																																											}
																																																										}
																																																										catch (RecognitionException)
																																																										{
																																																											synPredMatched131 = false;
																																																										}
																																																										rewind(_m131);
inputState.guessing--;
																																																									}
																																																									if ( synPredMatched131 )
																																																									{
																																																										mZZ_OpNeq_ZZ(false);
																																																										if (0==inputState.guessing)
																																																										{
																																																											_ttype = ZZ_OpNeq_ZZ;
																																																										}
																																																									}
																																																									else {
																																																										// 'or' matches as a whole word; 'order ' fails the
																																																										// separator check and ends as an identifier.
																																																										bool synPredMatched133 = false;
																																																										if (((cached_LA1=='o') && (cached_LA2=='r')))
																																																										{
																																																											int _m133 = mark();
																																																											synPredMatched133 = true;
																																																											inputState.guessing++;
																																																											try {
																																																												{
																																																													mZZ_OpOr_ZZ(false);
																																																												}
																																																											}
																																																											catch (RecognitionException)
																																																											{
																																																												synPredMatched133 = false;
																																																											}
																																																											rewind(_m133);
inputState.guessing--;
																																																										}
																																																										if ( synPredMatched133 )
																																																										{
																																																											mZZ_OpOr_ZZ(false);
																																																											if (0==inputState.guessing)
																																																											{
																																																												_ttype = ZZ_OpOr_ZZ;
																																																											}
																																																										}
																																																										else {
																																																											// The label is tried after every keyword and word
																																																											// operator, so 'end:' gives an end keyword and a
																																																											// colon rather than a label. The test checks the
																																																											// second character against tokenSet_2_. The run then
																																																											// needs letters and digits ending in a colon.
																																																											// 'start:' gives one label token whose text includes
																																																											// the colon; 'start ' fails at the missing colon.
																																																											bool synPredMatched135 = false;
																																																											if (((cached_LA1>='a' && cached_LA1<='z') && (tokenSet_2_.member(cached_LA2))))
																																																											{
																																																												int _m135 = mark();
																																																												synPredMatched135 = true;
																																																												inputState.guessing++;
																																																												try {
																																																													{
																																																														mZZ_Label_ZZ(false);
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
																																																												mZZ_Label_ZZ(false);
																																																												if (0==inputState.guessing)
																																																												{
																																																													_ttype = ZZ_Label_ZZ;
																																																												}
																																																											}
																																																											else {
																																																												// Integer literal: one or more digits. A digit
																																																												// reaches this point whenever the decimal attempt
																																																												// above failed or was not tried, and the run cannot
																																																												// then fail.
																																																												bool synPredMatched137 = false;
																																																												if (((cached_LA1>='0' && cached_LA1<='9')))
																																																												{
																																																													int _m137 = mark();
																																																													synPredMatched137 = true;
																																																													inputState.guessing++;
																																																													try {
																																																														{
																																																															mZZ_LitInt_ZZ(false);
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
																																																													mZZ_LitInt_ZZ(false);
																																																													if (0==inputState.guessing)
																																																													{
																																																														_ttype = ZZ_LitInt_ZZ;
																																																													}
																																																												}
																																																												else {
																																																													// A single '=' is assignment; '==' was already taken
																																																													// above.
																																																													bool synPredMatched139 = false;
																																																													if (((cached_LA1=='=')))
																																																													{
																																																														int _m139 = mark();
																																																														synPredMatched139 = true;
																																																														inputState.guessing++;
																																																														try {
																																																															{
																																																																mZZ_OpAssign_ZZ(false);
																																																															}
																																																														}
																																																														catch (RecognitionException)
																																																														{
																																																															synPredMatched139 = false;
																																																														}
																																																														rewind(_m139);
inputState.guessing--;
																																																													}
																																																													if ( synPredMatched139 )
																																																													{
																																																														mZZ_OpAssign_ZZ(false);
																																																														if (0==inputState.guessing)
																																																														{
																																																															_ttype = ZZ_OpAssign_ZZ;
																																																														}
																																																													}
																																																													else {
																																																														// A single '>', reached after the '>=' test failed.
																																																														bool synPredMatched141 = false;
																																																														if (((cached_LA1=='>')))
																																																														{
																																																															int _m141 = mark();
																																																															synPredMatched141 = true;
																																																															inputState.guessing++;
																																																															try {
																																																																{
																																																																	mZZ_OpGt_ZZ(false);
																																																																}
																																																															}
																																																															catch (RecognitionException)
																																																															{
																																																																synPredMatched141 = false;
																																																															}
																																																															rewind(_m141);
inputState.guessing--;
																																																														}
																																																														if ( synPredMatched141 )
																																																														{
																																																															mZZ_OpGt_ZZ(false);
																																																															if (0==inputState.guessing)
																																																															{
																																																																_ttype = ZZ_OpGt_ZZ;
																																																															}
																																																														}
																																																														else {
																																																															// A single '<', reached after both the '<=' and '<>'
																																																															// tests failed.
																																																															bool synPredMatched143 = false;
																																																															if (((cached_LA1=='<')))
																																																															{
																																																																int _m143 = mark();
																																																																synPredMatched143 = true;
																																																																inputState.guessing++;
																																																																try {
																																																																	{
																																																																		mZZ_OpLt_ZZ(false);
																																																																	}
																																																																}
																																																																catch (RecognitionException)
																																																																{
																																																																	synPredMatched143 = false;
																																																																}
																																																																rewind(_m143);
inputState.guessing--;
																																																															}
																																																															if ( synPredMatched143 )
																																																															{
																																																																mZZ_OpLt_ZZ(false);
																																																																if (0==inputState.guessing)
																																																																{
																																																																	_ttype = ZZ_OpLt_ZZ;
																																																																}
																																																															}
																																																															else {
																																																																// The identifier is the last alternative for
																																																																// letters: a letter, then letters, digits or
																																																																// underscores. Once its first letter matches, the
																																																																// identifier rule cannot fail, so any letter start
																																																																// that no earlier alternative took ends here.
																																																																bool synPredMatched145 = false;
																																																																if (((cached_LA1>='a' && cached_LA1<='z')))
																																																																{
																																																																	int _m145 = mark();
																																																																	synPredMatched145 = true;
																																																																	inputState.guessing++;
																																																																	try {
																																																																		{
																																																																			mZZ_Identifier_ZZ(false);
																																																																		}
																																																																	}
																																																																	catch (RecognitionException)
																																																																	{
																																																																		synPredMatched145 = false;
																																																																	}
																																																																	rewind(_m145);
inputState.guessing--;
																																																																}
																																																																if ( synPredMatched145 )
																																																																{
																																																																	mZZ_Identifier_ZZ(false);
																																																																	if (0==inputState.guessing)
																																																																	{
																																																																		_ttype = ZZ_Identifier_ZZ;
																																																																	}
																																																																}
																																																																else
																																																																{
																																																																	// Reached when the next character is not a letter, a
																																																																	// digit, '=', '<' or '>', and no switch case above
																																																																	// matched it.
																																																																	throw new NoViableAltForCharException(cached_LA1, getFilename(), getLine(), getColumn());
																																																																}
																																															}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}}
			break;
		}
		
		// Only a call with _createToken true reaches makeToken here. A SKIP type leaves token
		// null, and nextToken treats that null as a signal to read another lexeme.
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			// The token text is the slice of the shared buffer appended since _begin. Helper rules
			// that shorten the buffer, as the date and string rules do with their delimiters,
			// therefore shape the text stored here.
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		// Assigned last, after every helper rule has set returnToken_ to its own null, so this is
		// the value nextToken reads.
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a single quote, then every following character in tokenSet_3_, then a line ending
	/// through mZZ_Eol_ZZ. Because the line ending is consumed here, a comment produces no separate
	/// ZZ_Eol_ZZ token, whether the comment is kept or skipped. The character that stops the loop
	/// must start a line ending; otherwise mZZ_Eol_ZZ throws.
	/// </summary>
	protected void mZZ_Comment_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		// Same pattern as every rule: a token is built only when _createToken is true, and each
		// call to this rule in the class passes false.
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_Comment_ZZ;
		
		match('\'');
		{
		for (;;)
		{
			if ((tokenSet_3_.member(cached_LA1)))
			{
				match(tokenSet_3_);
			}
			else
			{
				break;
			}
			
		}
		} // ( ... )*
		mZZ_Eol_ZZ(false);
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches an underscore, any spaces, tabs or form feeds, and then a required line ending.
	/// mZZ_NextToken_ZZ types the whole run as Token.SKIP, so the line ending inside it never
	/// becomes a ZZ_Eol_ZZ token. An underscore followed by other text, such as '_x', makes
	/// mZZ_Eol_ZZ throw.
	/// </summary>
	protected void mZZ_LineCont_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_LineCont_ZZ;
		
		mZZ_CharUnderscore_ZZ(false);
		{
		for (;;)
		{
			// Each pass consumes exactly one whitespace character, because mZZ_Ws_ZZ matches one
			// at a time.
			if ((cached_LA1=='\t') || (cached_LA1=='\u000c') || (cached_LA1==' '))
			{
				mZZ_Ws_ZZ(false);
			}
			else
			{
				break;
			}
			
		}
		} // ( ... )*
		// Required: a continuation has to be the last thing on its line apart from whitespace.
		mZZ_Eol_ZZ(false);
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Consumes one line ending: a CR LF pair, a lone CR or a lone LF. The pair is checked first,
	/// so CR LF counts as one ending rather than two. Line counting happens inside mZZ_CharLf_ZZ.
	/// </summary>
	protected void mZZ_Eol_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_Eol_ZZ;
		
		// cached_LA2 looks one character past the CR without consuming it.
		if ((cached_LA1=='\r') && (cached_LA2=='\n'))
		{
			mZZ_CharCr_ZZ(false);
			mZZ_CharLf_ZZ(false);
		}
		else if ((cached_LA1=='\r'))
		{
			mZZ_CharCr_ZZ(false);
		}
		else if ((cached_LA1=='\n'))
		{
			mZZ_CharLf_ZZ(false);
		}
		else
		{
			// nextToken reaches this rule only at a CR or LF. mZZ_Comment_ZZ and mZZ_LineCont_ZZ,
			// however, call it after their own loops, and any other character they stop at ends up
			// here.
			throw new NoViableAltForCharException(cached_LA1, getFilename(), getLine(), getColumn());
		}
		
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Consumes exactly one tab, form feed or space. A run of whitespace is therefore skipped one
	/// character per nextToken pass, or one per loop pass inside a line continuation.
	/// </summary>
	protected void mZZ_Ws_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_Ws_ZZ;
		
		switch ( cached_LA1 )
		{
		case '\t':
		{
			match('\t');
			break;
		}
		case '\u000c':
		{
			match('\u000c');
			break;
		}
		case ' ':
		{
			match(' ');
			break;
		}
		default:
		{
			throw new NoViableAltForCharException(cached_LA1, getFilename(), getLine(), getColumn());
		}
		}
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'call', then requires a separator. When a letter or underscore follows, the semantic
	/// check throws SemanticException, which the speculative attempt in mZZ_NextToken_ZZ catches.
	/// </summary>
	protected void mZZ_KwdCall_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdCall_ZZ;
		
		// match compares each character of the string in turn against the case-folded lookahead
		// and throws on the first mismatch.
		match("call");
		// The separator check looks at the character after the word without consuming it.
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'case' and then checks for a separator. Its speculative run happens only when the
	/// input starts with 'c','a','s'.
	/// </summary>
	protected void mZZ_KwdCase_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdCase_ZZ;
		
		match("case");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches the five letters of 'const'. 'const_x' fails, because an underscore does not count
	/// as a separator.
	/// </summary>
	protected void mZZ_KwdConst_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdConst_ZZ;
		
		match("const");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'default'. If fewer than seven letters match, match throws before the separator
	/// check runs.
	/// </summary>
	protected void mZZ_KwdDefault_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdDefault_ZZ;
		
		match("default");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'dim' and requires a separator. 'Dim' passes as well, because lookahead is compared
	/// case-insensitively.
	/// </summary>
	protected void mZZ_KwdDim_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdDim_ZZ;
		
		match("dim");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'do'. The test guarding its speculative run checks only two characters, so this
	/// separator check alone keeps 'done' and 'double' from lexing as 'do' plus a word.
	/// </summary>
	protected void mZZ_KwdDo_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdDo_ZZ;
		
		match("do");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'each'; 'eachx' fails the separator check.
	/// </summary>
	protected void mZZ_KwdEach_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdEach_ZZ;
		
		match("each");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches all six letters of 'elseif'. 'else if' with a space fails here and lexes as two
	/// keywords.
	/// </summary>
	protected void mZZ_KwdElseIf_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdElseIf_ZZ;
		
		match("elseif");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'else'; reached only after the 'elseif' attempt has failed on the same input.
	/// </summary>
	protected void mZZ_KwdElse_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdElse_ZZ;
		
		match("else");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'end'; the separator check stops 'ending' from splitting into 'end' and 'ing'.
	/// </summary>
	protected void mZZ_KwdEnd_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdEnd_ZZ;
		
		match("end");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'erase' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdErase_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdErase_ZZ;
		
		match("erase");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'error' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdError_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdError_ZZ;
		
		match("error");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'exit' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdExit_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdExit_ZZ;
		
		match("exit");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'false'. The token text is just the matched letters; no boolean value is attached to
	/// the token.
	/// </summary>
	protected void mZZ_KwdFalse_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdFalse_ZZ;
		
		match("false");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'form' followed by a non-letter. It is tried before the 'for' rule, and failing here
	/// on input such as 'for ' is what lets that rule take it.
	/// </summary>
	protected void mZZ_KwdForm_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdForm_ZZ;
		
		match("form");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'for' followed by a non-letter; 'form' never reaches here because the earlier
	/// attempt takes it.
	/// </summary>
	protected void mZZ_KwdFor_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdFor_ZZ;
		
		match("for");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches the eight letters of 'function' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdFunction_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdFunction_ZZ;
		
		match("function");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'global' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdGlobal_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdGlobal_ZZ;
		
		match("global");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'goto' followed by a non-letter. 'go to' with a space fails at the space and lexes
	/// differently.
	/// </summary>
	protected void mZZ_KwdGoto_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdGoto_ZZ;
		
		match("goto");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'if' followed by a non-letter, for example 'if(' where the parenthesis becomes the
	/// next token.
	/// </summary>
	protected void mZZ_KwdIf_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdIf_ZZ;
		
		match("if");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'in' followed by a non-letter. 'include' never reaches here because its own attempt
	/// runs first.
	/// </summary>
	protected void mZZ_KwdIn_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdIn_ZZ;
		
		match("in");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'include' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdInclude_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdInclude_ZZ;
		
		match("include");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'loop' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdLoop_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdLoop_ZZ;
		
		match("loop");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'mapfun' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdMapfun_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdMapfun_ZZ;
		
		match("mapfun");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'msgbox' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdMsgbox_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdMsgbox_ZZ;
		
		match("msgbox");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'new' followed by a non-letter; 'newer ' fails the separator check.
	/// </summary>
	protected void mZZ_KwdNew_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdNew_ZZ;
		
		match("new");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'next' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdNext_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdNext_ZZ;
		
		match("next");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'nothing'. Because it runs before the 'not' operator, the longer word is never
	/// broken up.
	/// </summary>
	protected void mZZ_KwdNothing_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdNothing_ZZ;
		
		match("nothing");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'null' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdNull_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdNull_ZZ;
		
		match("null");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'on' followed by a non-letter; 'one ' fails the separator check.
	/// </summary>
	protected void mZZ_KwdOn_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdOn_ZZ;
		
		match("on");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'program' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdProgram_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdProgram_ZZ;
		
		match("program");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'redim' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdRedim_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdRedim_ZZ;
		
		match("redim");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'resume' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdResume_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdResume_ZZ;
		
		match("resume");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'select' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdSelect_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdSelect_ZZ;
		
		match("select");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'set' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdSet_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdSet_ZZ;
		
		match("set");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'step' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdStep_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdStep_ZZ;
		
		match("step");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'sub' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdSub_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdSub_ZZ;
		
		match("sub");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'then' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdThen_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdThen_ZZ;
		
		match("then");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'to' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdTo_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdTo_ZZ;
		
		match("to");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'true'. As with 'false', no value is attached beyond the token type and text.
	/// </summary>
	protected void mZZ_KwdTrue_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdTrue_ZZ;
		
		match("true");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'until' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdUntil_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdUntil_ZZ;
		
		match("until");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'wend' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdWend_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdWend_ZZ;
		
		match("wend");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'while' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdWhile_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdWhile_ZZ;
		
		match("while");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'with' followed by a non-letter.
	/// </summary>
	protected void mZZ_KwdWith_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_KwdWith_ZZ;
		
		match("with");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one colon. It is used directly for a bare colon and as the final step of the label
	/// rule.
	/// </summary>
	protected void mZZ_CharColon_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharColon_ZZ;
		
		match(':');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one comma.
	/// </summary>
	protected void mZZ_CharComma_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharComma_ZZ;
		
		match(',');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one dot. It is used both for a bare dot token and for the dot inside a decimal
	/// literal.
	/// </summary>
	protected void mZZ_CharDot_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharDot_ZZ;
		
		match('.');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one opening square bracket.
	/// </summary>
	protected void mZZ_CharLb_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharLb_ZZ;
		
		match('[');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one opening parenthesis.
	/// </summary>
	protected void mZZ_CharLp_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharLp_ZZ;
		
		match('(');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one closing square bracket.
	/// </summary>
	protected void mZZ_CharRb_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharRb_ZZ;
		
		match(']');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one closing parenthesis.
	/// </summary>
	protected void mZZ_CharRp_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharRp_ZZ;
		
		match(')');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a hash, any run of tokenSet_4_ characters, and a closing hash. Each hash is matched
	/// and then cut off by resetting text.Length to the value saved just before it, so for '#abc#'
	/// the token text is 'abc'. The body is not checked for any date format here; any characters in
	/// tokenSet_4_ are accepted.
	/// </summary>
	protected void mZZ_LitDate_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_LitDate_ZZ;
		int _saveIndex;
		
		_saveIndex = text.Length;
		match('#');
		// Shortening the buffer removes the opening hash just appended; without this step the
		// delimiter would lead the token text.
		text.Length = _saveIndex;
		{
		for (;;)
		{
			if ((tokenSet_4_.member(cached_LA1)))
			{
				match(tokenSet_4_);
			}
			else
			{
				break;
			}
			
		}
		} // ( ... )*
		_saveIndex = text.Length;
		match('#');
		// The same truncation for the closing hash, so neither delimiter appears in the text.
		text.Length = _saveIndex;
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Requires one or more digits, a dot, then one or more digits. '12.5' matches with text
	/// '12.5'. '12.' throws in the second loop, because _cnt175 is still zero when a non-digit
	/// appears. '.5' never reaches this rule, because a dot dispatches directly in
	/// mZZ_NextToken_ZZ.
	/// </summary>
	protected void mZZ_LitDec_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_LitDec_ZZ;
		
		{
		// _cnt173 counts the digits seen. With no digits at all, the loop throws; once at least
		// one digit is seen, a non-digit simply ends the loop.
		int _cnt173=0;
		for (;;)
		{
			if (((cached_LA1 >= '0' && cached_LA1 <= '9')))
			{
				mZZ_CharDigit_ZZ(false);
			}
			else
			{
				if (_cnt173 >= 1) { break; } else { throw new NoViableAltForCharException(cached_LA1, getFilename(), getLine(), getColumn()); }
			}
			
			_cnt173++;
		}
		}    // ( ... )+
		// The dot is consumed through the same helper that produces bare dot tokens.
		mZZ_CharDot_ZZ(false);
		{
		int _cnt175=0;
		for (;;)
		{
			if (((cached_LA1 >= '0' && cached_LA1 <= '9')))
			{
				mZZ_CharDigit_ZZ(false);
			}
			else
			{
				if (_cnt175 >= 1) { break; } else { throw new NoViableAltForCharException(cached_LA1, getFilename(), getLine(), getColumn()); }
			}
			
			_cnt175++;
		}
		}    // ( ... )+
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// One or more digits with no sign and no dot. '007' keeps its leading zeros in the text, and
	/// no numeric range is checked here.
	/// </summary>
	protected void mZZ_LitInt_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_LitInt_ZZ;
		
		{
		int _cnt177=0;
		for (;;)
		{
			if (((cached_LA1 >= '0' && cached_LA1 <= '9')))
			{
				mZZ_CharDigit_ZZ(false);
			}
			else
			{
				if (_cnt177 >= 1) { break; } else { throw new NoViableAltForCharException(cached_LA1, getFilename(), getLine(), getColumn()); }
			}
			
			_cnt177++;
		}
		}    // ( ... )+
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a double-quoted string, drops the outer quotes from the token text, and turns each
	/// doubled quote inside into one quote. Example: the input "a""b" yields the text a"b. The loop
	/// ends at the first character that is neither a doubled quote nor in tokenSet_5_, and that
	/// character must be the closing quote, or match throws.
	/// </summary>
	protected void mZZ_LitStr_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_LitStr_ZZ;
		int _saveIndex;
		
		_saveIndex = text.Length;
		match('"');
		text.Length = _saveIndex;
		{
		for (;;)
		{
			// Two quotes in a row inside the string: the first is matched and cut from the buffer,
			// the second is kept, so the pair adds a single quote to the text.
			if (((cached_LA1=='"') && (cached_LA2=='"') && (LA(2)=='"')))
			{
				_saveIndex = text.Length;
				match('"');
				text.Length = _saveIndex;
				match('"');
			}
			else if ((tokenSet_5_.member(cached_LA1)))
			{
				match(tokenSet_5_);
			}
			else
			{
				break;
			}
			
		}
		} // ( ... )*
		_saveIndex = text.Length;
		match('"');
		text.Length = _saveIndex;
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'and' as a whole word. The same separator check the keywords use keeps 'andy' an
	/// identifier.
	/// </summary>
	protected void mZZ_OpAnd_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpAnd_ZZ;
		
		match("and");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// A single '='; mZZ_NextToken_ZZ tries this only after the '==' attempt failed.
	/// </summary>
	protected void mZZ_OpAssign_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpAssign_ZZ;
		
		match('=');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '&amp;'. It is dispatched directly from the switch, with no lookahead test.
	/// </summary>
	protected void mZZ_OpConcat_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpConcat_ZZ;
		
		match("&");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '/', dispatched directly from the switch; the backslash has its own rule below.
	/// </summary>
	protected void mZZ_OpDiv_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpDiv_ZZ;
		
		match("/");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'eqv' as a whole word.
	/// </summary>
	protected void mZZ_OpEqv_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpEqv_ZZ;
		
		match("eqv");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches two equals signs. It is tried speculatively before the single '=' rule.
	/// </summary>
	protected void mZZ_OpEq_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpEq_ZZ;
		
		match("==");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '&gt;=' as one token.
	/// </summary>
	protected void mZZ_OpGe_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpGe_ZZ;
		
		match(">=");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a single '&gt;'.
	/// </summary>
	protected void mZZ_OpGt_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpGt_ZZ;
		
		match(">");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one backslash character; the doubled backslash in the string is only C# escaping for
	/// that character.
	/// </summary>
	protected void mZZ_OpIntDiv_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpIntDiv_ZZ;
		
		match("\\");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'is' as a whole word.
	/// </summary>
	protected void mZZ_OpIs_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpIs_ZZ;
		
		match("is");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '&lt;=' as one token.
	/// </summary>
	protected void mZZ_OpLe_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpLe_ZZ;
		
		match("<=");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a single '&lt;'.
	/// </summary>
	protected void mZZ_OpLt_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpLt_ZZ;
		
		match("<");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a single minus sign, with no lookahead into the following digits.
	/// </summary>
	protected void mZZ_OpMinus_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpMinus_ZZ;
		
		match('-');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'mod' as a whole word.
	/// </summary>
	protected void mZZ_OpMod_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpMod_ZZ;
		
		match("mod");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '*'.
	/// </summary>
	protected void mZZ_OpMult_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpMult_ZZ;
		
		match("*");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'not' as a whole word; reached only after the 'nothing' attempt failed.
	/// </summary>
	protected void mZZ_OpNot_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpNot_ZZ;
		
		match("not");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '&lt;&gt;' as one token.
	/// </summary>
	protected void mZZ_OpNeq_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpNeq_ZZ;
		
		match("<>");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'or' as a whole word.
	/// </summary>
	protected void mZZ_OpOr_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpOr_ZZ;
		
		match("or");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '+'.
	/// </summary>
	protected void mZZ_OpPlus_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpPlus_ZZ;
		
		match("+");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches '^'.
	/// </summary>
	protected void mZZ_OpPow_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpPow_ZZ;
		
		match("^");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches 'xor' as a whole word.
	/// </summary>
	protected void mZZ_OpXor_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_OpXor_ZZ;
		
		match("xor");
		if (!( ZZ_IsNextSeparator_ZZ() ))
			throw new SemanticException("ZZ_IsNextSeparator_ZZ()");
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// A letter, then any mix of letters, digits and underscores until some other character
	/// appears. The loop has no failure path, so once the first letter is consumed this rule always
	/// succeeds; 'x_1a' is one identifier.
	/// </summary>
	protected void mZZ_Identifier_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_Identifier_ZZ;
		
		mZZ_CharAlpha_ZZ(false);
		{
		bool _loop190_more = true;
		while (_loop190_more)
		{
			switch ( cached_LA1 )
			{
			case '_':
			{
				mZZ_CharUnderscore_ZZ(false);
				break;
			}
			case 'a':  case 'b':  case 'c':  case 'd':
			case 'e':  case 'f':  case 'g':  case 'h':
			case 'i':  case 'j':  case 'k':  case 'l':
			case 'm':  case 'n':  case 'o':  case 'p':
			case 'q':  case 'r':  case 's':  case 't':
			case 'u':  case 'v':  case 'w':  case 'x':
			case 'y':  case 'z':
			{
				mZZ_CharAlpha_ZZ(false);
				break;
			}
			case '0':  case '1':  case '2':  case '3':
			case '4':  case '5':  case '6':  case '7':
			case '8':  case '9':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			default:
			{
				_loop190_more = false;
				break;
			}
			}
		}
		} // ( ... )*
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// An initial letter, then letters and digits, then a required colon that stays in the token
	/// text. Underscores are not accepted in the loop. So 'my_label:' fails here at the underscore
	/// and lexes instead as the identifier 'my_label' followed by a colon token.
	/// </summary>
	protected void mZZ_Label_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_Label_ZZ;
		
		mZZ_CharAlpha_ZZ(false);
		{
		bool _loop194_more = true;
		while (_loop194_more)
		{
			switch ( cached_LA1 )
			{
			case 'a':  case 'b':  case 'c':  case 'd':
			case 'e':  case 'f':  case 'g':  case 'h':
			case 'i':  case 'j':  case 'k':  case 'l':
			case 'm':  case 'n':  case 'o':  case 'p':
			case 'q':  case 'r':  case 's':  case 't':
			case 'u':  case 'v':  case 'w':  case 'x':
			case 'y':  case 'z':
			{
				mZZ_CharAlpha_ZZ(false);
				break;
			}
			// Each digit has its own case, but all ten call the same digit rule, so they behave
			// the same as the single digit case in the identifier rule.
			case '0':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '1':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '2':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '3':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '4':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '5':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '6':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '7':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '8':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			case '9':
			{
				mZZ_CharDigit_ZZ(false);
				break;
			}
			default:
			{
				_loop194_more = false;
				break;
			}
			}
		}
		} // ( ... )*
		mZZ_CharColon_ZZ(false);
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Delegates to mZZ_CharLower_ZZ. The identifier and label rules both consume their letters
	/// through this one range check.
	/// </summary>
	protected void mZZ_CharAlpha_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharAlpha_ZZ;
		
		mZZ_CharLower_ZZ(false);
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// matchRange('a','z') compares the case-folded lookahead, so upper-case letters pass too once
	/// initialize has turned case sensitivity off.
	/// </summary>
	protected void mZZ_CharLower_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharLower_ZZ;
		
		matchRange('a','z');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a carriage return. It does not update the line counter; only mZZ_CharLf_ZZ does.
	/// </summary>
	protected void mZZ_CharCr_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharCr_ZZ;
		
		match('\r');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a single digit, '0' through '9'.
	/// </summary>
	protected void mZZ_CharDigit_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharDigit_ZZ;
		
		matchRange('0','9');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches a line feed and advances the scanner's line counter through newline().
	/// </summary>
	protected void mZZ_CharLf_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharLf_ZZ;
		
		match('\n');
		// Skipped while speculating, so a rewound attempt cannot count the same line twice.
		if (0 == inputState.guessing) {
			newline();
		}
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	/// <summary>
	/// Matches one underscore. It is shared by the line continuation rule and the identifier loop.
	/// </summary>
	protected void mZZ_CharUnderscore_ZZ(bool _createToken) //throws RecognitionException, CharStreamException, TokenStreamException
{
		int _ttype; IToken token=null; int _begin=text.Length;
		_ttype = ZZ_CharUnderscore_ZZ;
		
		match('_');
		if ( _createToken && token==null && _ttype!=Token.SKIP ) {
			token = makeToken(_ttype);
			token.setText(text.ToString(_begin, text.Length-_begin));
		}
		returnToken_ = token;
	}
	
	
	/// <summary>
	/// Builds the bit words for tokenSet_0_, one bit per character code. nextToken consults the set
	/// before any rule runs.
	/// </summary>
	private static long[] mk_tokenSet_0_() {
		long[] data = new long[513];
		data[0]=8646911065508034048L;
		data[1]=576460747874238464L;
		for (int i = 2; i<=512; i++) { data[i]=0L; }
		return data;
	}
	/// <summary>
	/// Created once when the type loads and shared by all instances; only membership tests in this
	/// class read it.
	/// </summary>
	public static readonly BitSet tokenSet_0_ = new BitSet(mk_tokenSet_0_());
	/// <summary>
	/// Bit words for tokenSet_1_, used only in the decimal-literal lookahead test on the second and
	/// third characters.
	/// </summary>
	private static long[] mk_tokenSet_1_() {
		long[] data = new long[513];
		data[0]=288019269919178752L;
		for (int i = 1; i<=512; i++) { data[i]=0L; }
		return data;
	}
	public static readonly BitSet tokenSet_1_ = new BitSet(mk_tokenSet_1_());
	/// <summary>
	/// Bit words for tokenSet_2_, used only in the label lookahead test on the second character.
	/// </summary>
	private static long[] mk_tokenSet_2_() {
		long[] data = new long[513];
		data[0]=576179277326712832L;
		data[1]=576460743713488896L;
		for (int i = 2; i<=512; i++) { data[i]=0L; }
		return data;
	}
	public static readonly BitSet tokenSet_2_ = new BitSet(mk_tokenSet_2_());
	/// <summary>
	/// Bit words for tokenSet_3_, the characters a comment body may contain. The comment loop stops
	/// at the first character outside it.
	/// </summary>
	private static long[] mk_tokenSet_3_() {
		long[] data = new long[1024];
		data[0]=-9224L;
		for (int i = 1; i<=511; i++) { data[i]=-1L; }
		for (int i = 512; i<=1023; i++) { data[i]=0L; }
		return data;
	}
	public static readonly BitSet tokenSet_3_ = new BitSet(mk_tokenSet_3_());
	/// <summary>
	/// Bit words for tokenSet_4_, the characters a date literal body may contain, read by the date
	/// loop.
	/// </summary>
	private static long[] mk_tokenSet_4_() {
		long[] data = new long[1024];
		data[0]=-34359743496L;
		for (int i = 1; i<=511; i++) { data[i]=-1L; }
		for (int i = 512; i<=1023; i++) { data[i]=0L; }
		return data;
	}
	public static readonly BitSet tokenSet_4_ = new BitSet(mk_tokenSet_4_());
	/// <summary>
	/// Bit words for tokenSet_5_, the characters a string body may contain apart from the
	/// doubled-quote case, read by the string loop.
	/// </summary>
	private static long[] mk_tokenSet_5_() {
		long[] data = new long[1024];
		data[0]=-17179878408L;
		for (int i = 1; i<=511; i++) { data[i]=-1L; }
		for (int i = 512; i<=1023; i++) { data[i]=0L; }
		return data;
	}
	public static readonly BitSet tokenSet_5_ = new BitSet(mk_tokenSet_5_());
	
	}
}
