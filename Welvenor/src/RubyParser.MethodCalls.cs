/*
 * Recursive-descent rules, in the ANTLR 2 LL(k) style, that parse a method call: a primary
 * expression, then optionally a parenthesized argument list. Control runs from methodCall to
 * primaryExpression, then through methodInvocationArgumentWithParen into
 * methodInvocationArgumentWithoutParen. That method splits the list into normal, rest-prefixed and
 * block-prefixed arguments. The rules share the parser fields can_be_command_ and seen_rparen_,
 * and every write to them shown here is guarded by inputState.guessing being zero, so
 * syntactic-predicate trial parses leave them unchanged.
 */
namespace Welvenor 
{
	using Token				 = antlr.Token;
	using TokenStreamException = antlr.TokenStreamException;
	using antlr;
	
	public partial class RubyParser : antlr.LLkParser
	{
		/// <summary>
		/// Parses a comma-separated argument list that has no surrounding parentheses: normal
		/// arguments first, then an optional rest argument or block argument. The flag is passed
		/// down so each normal argument can decide whether to swallow a trailing line break.
		/// </summary>
		public void methodInvocationArgumentWithoutParen(bool should_ignore_line_break)
		{
			
			// Records that the comma loop stopped at a comma followed by a rest or block prefix,
			// so the prefixed argument is parsed after the loop.
			bool seen_unary_plus = false;
			
			// The first lookahead token picks the form: anything that can start an expression
			// leads to normal arguments, and a leading prefix token leads straight to a rest or
			// block argument. Any other token raises NoViableAltException.
			switch ( LA(1) )
			{
			case 7:
			case FUNCTION:
			case FLOAT:
			case UNARY_PLUS:
			case UNARY_MINUS:
			case W_ARRAY:
			case LPAREN:
			case LBRACK:
			case LCURLY_HASH:
			case NOT:
			case BNOT:
			case REGEX:
			case STRING:
			case COMMAND_OUTPUT:
			case HERE_DOC_BEGIN:
			case SYMBOL:
			case IDENTIFIER:
			case GLOBAL_VARIBLE:
			case INSTANCE_VARIBLE:
			case CLASS_VARIBLE:
			case CONSTANT:
			case INTEGER:
			case LITERAL_nil:
			case LITERAL_true:
			case LITERAL_false:
			case LITERAL___FILE__:
			case LITERAL___LINE__:
			case CONSTANT_FUNCTION:
			case LITERAL_self:
			case LITERAL_super:
			case LITERAL_return:
			case LITERAL_break:
			case LITERAL_next:
			case LITERAL_retry:
			case LITERAL_yield:
			case LITERAL_redo:
			case LITERAL_begin:
			case LITERAL_if:
			case LITERAL_unless:
			case LITERAL_case:
			case LITERAL_def:
			case 152:
			case LITERAL_module:
			case LITERAL_until:
			case LITERAL_for:
			case LITERAL_while:
			case LITERAL_class:
			case LITERAL_not:
			{
				// At least one normal argument is required on this path before any comma is
				// considered.
				normalMethodInvocationArgument(should_ignore_line_break);
				{
					do 
					{
						// The loop consumes one comma and one argument per pass and exits when the
						// next token is not a comma.
						if ((LA(1)==COMMA))
						{
							match(COMMA);
							if (0 == inputState.guessing)
							{
								
								// For example, with "a, *r" the comma is consumed, the lookahead
								// is REST_ARG_PREFIX, the flag is set, and the loop exits without
								// reading another normal argument. This check sits inside the
								// guessing test, so during a trial parse the loop goes on to
								// normalMethodInvocationArgument instead.
								if ((LA(1) == REST_ARG_PREFIX || LA(1) == BLOCK_ARG_PREFIX))
								{
									
									seen_unary_plus = true;
									break;
									
								}
								
							}
							normalMethodInvocationArgument(should_ignore_line_break);
						}
						else
						{
							break;
						}
						
					}
					while (true);
				}
				// After the loop, a prefix token is parsed as a rest or block argument only if the
				// loop left because of it. The two empty branches that follow accept the tokens
				// that may legally come next without consuming them.
				if ((LA(1)==REST_ARG_PREFIX))
				{
					
					if( seen_unary_plus ) 
					{				
						restMethodInvocationArgument();
					}
					
				}
				else if ((LA(1)==BLOCK_ARG_PREFIX))
				{
					
					if( seen_unary_plus ) 
					{				
						blockMethodInvocationArgument();
					}
					
				}
				else if ((_tokenSet_27.member(LA(1)))) {
				}
				else if ((LA(1)==DO_IN_CONDITION)) {
				}
				else
				{
					throw new antlr.NoViableAltException(LT(1), getFilename());
				}
				break;
			}
			// A rest argument can itself take a trailing ", &block" argument, so this path returns
			// at once.
			case REST_ARG_PREFIX:
			{
				restMethodInvocationArgument();
				return ;
			}
			case BLOCK_ARG_PREFIX:
			{
				blockMethodInvocationArgument();
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
			
		}

		/// <summary>
		/// Parses a primary expression, then a parenthesized argument list if the next token is
		/// LPAREN. Otherwise the next token must belong to _tokenSet_28 or be DO_IN_CONDITION.
		/// </summary>
		public void methodCall() {
			
			primaryExpression();
			if ((LA(1)==LPAREN))
			{
				methodInvocationArgumentWithParen();
				if (0 == inputState.guessing)
				{
					
					// seen_rparen_ is set only after a full parenthesized argument list has been
					// matched, including its closing RPAREN.
					seen_rparen_ = true;
					
				}
			}
			else if ((_tokenSet_28.member(LA(1)))) {
			}
			else if ((LA(1)==DO_IN_CONDITION)) {
			}
			else
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			
		}

		/// <summary>
		/// Dispatches on the first token to the rule for that kind of primary expression. Most
		/// branches then record in can_be_command_ whether the parsed form may be followed by
		/// unparenthesized arguments.
		/// </summary>
		public void primaryExpression() {
			
			switch ( LA(1) )
			{
			case 7:
			{
				// Token 7 must be followed by FUNCTION, and this form is marked as one that can be
				// a command.
				match(7);
				match(FUNCTION);
				if (0 == inputState.guessing)
				{
					can_be_command_ = true;
				}
				break;
			}
			case FUNCTION:
			case IDENTIFIER:
			case GLOBAL_VARIBLE:
			case INSTANCE_VARIBLE:
			case CLASS_VARIBLE:
			case CONSTANT:
			case LITERAL_nil:
			case LITERAL_true:
			case LITERAL_false:
			case LITERAL___FILE__:
			case LITERAL___LINE__:
			case CONSTANT_FUNCTION:
			case LITERAL_self:
			case LITERAL_super:
			{
				// This branch leaves both flags as they are, so any value set here comes from
				// variable().
				variable();
				break;
			}
			case INTEGER:
			case FLOAT:
			{
				numeric();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false;
				}
				break;
			}
			case W_ARRAY:
			case REGEX:
			case STRING:
			case COMMAND_OUTPUT:
			case HERE_DOC_BEGIN:
			case SYMBOL:
			{
				literal();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false;
				}
				break;
			}
			case LBRACK:
			{
				arrayExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false;
				}
				break;
			}
			case LCURLY_HASH:
			{
				hashExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false;
				}
				break;
			}
			case LPAREN:
			{
				match(LPAREN);
				compoundStatement();
				match(RPAREN);
				if (0 == inputState.guessing)
				{
					// Parenthesized statements and the keyword constructs below clear both flags,
					// so a closing paren or keyword construct is not taken as a finished call
					// argument list.
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_if:
			{
				ifExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_unless:
			{
				unlessExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_while:
			{
				whileExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_until:
			{
				untilExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_case:
			{
				caseExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_for:
			{
				forExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_begin:
			{
				exceptionHandlingExpression();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_module:
			{
				moduleDefination();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_class:
			{
				classDefination();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_def:
			{
				methodDefination();
				if (0 == inputState.guessing)
				{
					can_be_command_ = false; seen_rparen_ = false;
				}
				break;
			}
			case LITERAL_retry:
			{
				match(LITERAL_retry);
				if (0 == inputState.guessing)
				{
					can_be_command_ = true;
				}
				break;
			}
			case LITERAL_yield:
			{
				match(LITERAL_yield);
				if (0 == inputState.guessing)
				{
					can_be_command_ = true;
				}
				break;
			}
			case 152:
			{
				keyword_defined();
				if (0 == inputState.guessing)
				{
					can_be_command_ = true;
				}
				break;
			}
			case LITERAL_redo:
			{
				match(LITERAL_redo);
				if (0 == inputState.guessing)
				{
					can_be_command_ = true;
				}
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}

		/// <summary>
		/// Matches LPAREN, an optional argument list, an optional single line break, then RPAREN.
		/// "()" is valid because RPAREN is accepted as an empty list.
		/// </summary>
		public void methodInvocationArgumentWithParen() {
			
			match(LPAREN);
			{
				switch ( LA(1) )
				{
				case FUNCTION:
				case 7:
				case LPAREN:
				case LBRACK:
				case LCURLY_HASH:
				case NOT:
				case BNOT:
				case UNARY_PLUS:
				case UNARY_MINUS:
				case REST_ARG_PREFIX:
				case BLOCK_ARG_PREFIX:
				case W_ARRAY:
				case REGEX:
				case STRING:
				case COMMAND_OUTPUT:
				case HERE_DOC_BEGIN:
				case SYMBOL:
				case IDENTIFIER:
				case GLOBAL_VARIBLE:
				case INSTANCE_VARIBLE:
				case CLASS_VARIBLE:
				case CONSTANT:
				case INTEGER:
				case FLOAT:
				case LITERAL_nil:
				case LITERAL_true:
				case LITERAL_false:
				case LITERAL___FILE__:
				case LITERAL___LINE__:
				case CONSTANT_FUNCTION:
				case LITERAL_self:
				case LITERAL_super:
				case LITERAL_return:
				case LITERAL_break:
				case LITERAL_next:
				case LITERAL_retry:
				case LITERAL_yield:
				case LITERAL_redo:
				case LITERAL_begin:
				case LITERAL_if:
				case LITERAL_unless:
				case LITERAL_case:
				case LITERAL_not:
				case LITERAL_for:
				case LITERAL_while:
				case LITERAL_until:
				case 152:
				case LITERAL_module:
				case LITERAL_class:
				case LITERAL_def:
				{
					// Passing true lets each argument consume a line break that follows it inside
					// the parentheses.
					methodInvocationArgumentWithoutParen(true);
					break;
				}
				case RPAREN:
				case LINE_BREAK:
				{
					break;
				}
				default:
				{
					throw new antlr.NoViableAltException(LT(1), getFilename());
				}
				 }
			}
			{
				// One line break just before RPAREN is allowed. Anything else there raises
				// NoViableAltException.
				switch ( LA(1) )
				{
				case LINE_BREAK:
				{
					match(LINE_BREAK);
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
			}
			match(RPAREN);
		}

		/// <summary>
		/// Parses one expression, optionally followed by ASSOC and a second expression as a pair.
		/// </summary>
		public void normalMethodInvocationArgument(bool should_ignore_line_break) {
			
			expression();
			if ((LA(1)==ASSOC))
			{
				match(ASSOC);
				expression();
			}
			else if ((_tokenSet_27.member(LA(1)))) {
			}
			else if ((LA(1)==DO_IN_CONDITION)) {
			}
			else
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			
			// A line break is consumed only when the caller allows it. Otherwise it is left in the
			// stream for the enclosing rule.
			if ((LA(1)==LINE_BREAK))
			{
				{
					if (( should_ignore_line_break ))
					{
						match(LINE_BREAK);
					}
					
				}
			}
			else if ((_tokenSet_27.member(LA(1)))) {
			}
			else if ((LA(1)==DO_IN_CONDITION)) {
			}
			else
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			
		}

		/// <summary>
		/// Parses the rest prefix and its expression. An optional comma then must lead to a block
		/// argument, because after the comma only blockMethodInvocationArgument is tried.
		/// </summary>
		public void restMethodInvocationArgument() {
			
			match(REST_ARG_PREFIX);
			expression();
			{
				if ((LA(1)==COMMA))
				{
					match(COMMA);
					blockMethodInvocationArgument();
				}
				else if ((_tokenSet_27.member(LA(1)))) {
				}
				else if ((LA(1)==DO_IN_CONDITION)) {
				}
				else
				{
					throw new antlr.NoViableAltException(LT(1), getFilename());
				}
				
			}
		}

		/// <summary>
		/// A block argument is the prefix token followed by exactly one expression, and it is
		/// always the last argument these rules read.
		/// </summary>
		public void blockMethodInvocationArgument() {
			
			match(BLOCK_ARG_PREFIX);
			expression();
		}
	}
}
