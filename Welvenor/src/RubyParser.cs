/*
 * Recursive-descent rules for Ruby code blocks, single-token operators and the keyword forms of
 * `and`, `or` and `not`. Each rule reads the lookahead with LA(1), picks an alternative, consumes
 * tokens with match, and throws NoViableAltException when the lookahead fits no alternative.
 * codeBlock accepts either a brace form or a do/end form and delegates its inside to blockContent.
 * blockContent reads an optional bar-delimited parameter list and then an optional
 * compoundStatement. andorExpression chains notExpression operands with the keyword_and and
 * keyword_or helpers, and each keyword helper can consume one line break after its keyword.
 */
namespace Welvenor
{
public partial class RubyParser : antlr.LLkParser
{
	/// <summary>
	/// Both alternatives have the same shape: opener, enterBlock, blockContent, closer, leaveBlock.
	/// The token-5 form must close with RCURLY, and the do form must close with LITERAL_end, so
	/// mixed pairs such as `do ... }` are rejected.
	/// </summary>
	public void codeBlock ()//throws RecognitionException
	{
		
		switch ( LA(1) )
		{
		case 5:
		{
			match(5);
			// enterBlock and leaveBlock run only when inputState.guessing is zero, so speculative
			// parsing during a syntactic predicate makes no block-scope calls and real parsing
			// does.
			if (0 == inputState.guessing) 
			{
				enterBlock()		;
			}
			blockContent();
			match(RCURLY);
			if (0 == inputState.guessing) 
			{
				leaveBlock();
			}
			break;
		}
		case LITERAL_do:
		{
			keyword_do();
			if (0 == inputState.guessing) 
			{
				enterBlock()		;
			}
			blockContent();
			match(LITERAL_end);
			if (0 == inputState.guessing) 
			{
				leaveBlock();
			}
			break;
		}
		default:
		{
			// Any token other than the two openers means no block starts here.
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}
	
	/// <summary>
	/// Consumes `do` and at most one LINE_BREAK after it, which lets the block body or the
	/// parameter bars start on the next line.
	/// </summary>
	public void keyword_do() //throws RecognitionException
{
		
		match(LITERAL_do);
		switch ( LA(1) )
		{
		case LINE_BREAK:
		{
			match(LINE_BREAK);
			break;
		}
		// These followers are checked but not consumed and are left for blockContent. LITERAL_end
		// is among them so that `do end` is accepted, and BOR and LOGICAL_OR are among them so
		// that `do |x|` and `do ||` reach the parameter step.
		case 7:
		case LPAREN:
		case BOR:
		case LOGICAL_OR:
		case LCURLY_HASH:
		case NOT:
		case BNOT:
		case UNARY_PLUS:
		case UNARY_MINUS:
		case REST_ARG_PREFIX:
		case LBRACK:
		case REGEX:
		case STRING:
		case COMMAND_OUTPUT:
		case W_ARRAY:
		case HERE_DOC_BEGIN:
		case FLOAT:
		case SYMBOL:
		case LITERAL_nil:
		case LITERAL_true:
		case LITERAL_false:
		case LITERAL___FILE__:
		case LITERAL___LINE__:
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
		case FUNCTION:
		case 152:
		case LITERAL_module:
		case LITERAL_until:
		case LITERAL_for:
		case LITERAL_while:
		case LITERAL_alias:
		case LITERAL_class:
		case LITERAL_not:
		case SEMI:
		case LITERAL_undef:
		case LITERAL_BEGIN:
		case LITERAL_END:
		case IDENTIFIER:
		case GLOBAL_VARIBLE:
		case INSTANCE_VARIBLE:
		case CLASS_VARIBLE:
		case CONSTANT:
		case INTEGER:
		case CONSTANT_FUNCTION:
		case LITERAL_end:
		{
			break;
		}
		default:
		{
			// A token outside the follower set right after `do` fails here, before blockContent
			// runs.
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}
	
	/// <summary>
	/// Two steps run in a fixed order: first an optional parameter section is read, then an
	/// optional statement body. The body step leaves RCURLY or LITERAL_end unconsumed so that
	/// codeBlock can match the closer that fits its opener.
	/// </summary>
	public void blockContent() //throws RecognitionException
{
		
		switch ( LA(1) )
		{
		// With none of the bar tokens ahead, the parameter section is empty and the position does
		// not move. RCURLY and LITERAL_end are listed so that an empty block such as `{}` gets
		// through this step.
		case 7:
		case LPAREN:
		case LCURLY_HASH:
		case RCURLY:
		case LBRACK:
		case NOT:
		case BNOT:
		case UNARY_PLUS:
		case UNARY_MINUS:
		case REST_ARG_PREFIX:
		case W_ARRAY:
		case FLOAT:
		case SEMI:
		case LITERAL_nil:
		case LITERAL_true:
		case LITERAL_false:
		case LITERAL___FILE__:
		case LITERAL___LINE__:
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
		case FUNCTION:
		case 152:
		case LITERAL_module:
		case LITERAL_until:
		case LITERAL_for:
		case LITERAL_while:
		case LITERAL_alias:
		case LITERAL_class:
		case LITERAL_not:
		case LINE_BREAK:
		case LITERAL_undef:
		case LITERAL_BEGIN:
		case LITERAL_END:
		case IDENTIFIER:
		case GLOBAL_VARIBLE:
		case INSTANCE_VARIBLE:
		case CLASS_VARIBLE:
		case CONSTANT:
		case INTEGER:
		case REGEX:
		case STRING:
		case COMMAND_OUTPUT:
		case HERE_DOC_BEGIN:
		case SYMBOL:
		case CONSTANT_FUNCTION:
		case LITERAL_end:
		{
			break;
		}
		// A single LOGICAL_OR token takes the place of the opening and closing bars together, with
		// no block_vars between them.
		case LOGICAL_OR:
		{
			match(LOGICAL_OR);
			break;
		}
		// After the opening BOR, block_vars is called only when the next token can begin it. A
		// second BOR right away gives an empty list, as in `| |`.
		case BOR:
		{
			{
				match(BOR);
				{
					switch ( LA(1) )
					{
					case 7:
					case FUNCTION:
					case REST_ARG_PREFIX:
					case LPAREN:
					case LBRACK:
					case LCURLY_HASH:
					case REGEX:
					case STRING:
					case COMMAND_OUTPUT:
					case W_ARRAY:
					case HERE_DOC_BEGIN:
					case FLOAT:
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
					{
						block_vars();
						break;
					}
					case BOR:
					{
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
				}
				// The closing bar is required, so an unterminated `|x` fails at this match.
				match(BOR);
			}
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
		{
			// The body is parsed only when the lookahead can begin a compoundStatement. SEMI and
			// LINE_BREAK are in that set, so a body that begins with a separator goes to
			// compoundStatement rather than being skipped.
			switch ( LA(1) )
			{
			case 7:
			case SEMI:
			case LINE_BREAK:
			case UNARY_PLUS:
			case UNARY_MINUS:
			case BNOT:
			case COMMAND_OUTPUT:
			case STRING:
			case INTEGER:
			case FLOAT:
			case SYMBOL:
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
			case FUNCTION:
			case 152:
			case LITERAL_module:
			case LITERAL_until:
			case LITERAL_BEGIN:
			case REST_ARG_PREFIX:
			case LPAREN:
			case LBRACK:
			case LCURLY_HASH:
			case W_ARRAY:
			case NOT:
			case REGEX:
			case HERE_DOC_BEGIN:
			case IDENTIFIER:
			case GLOBAL_VARIBLE:
			case INSTANCE_VARIBLE:
			case CLASS_VARIBLE:
			case CONSTANT:
			case LITERAL_for:
			case LITERAL_while:
			case LITERAL_alias:
			case LITERAL_class:
			case LITERAL_not:
			case LITERAL_END:
			case LITERAL_undef:
			{
				compoundStatement();
				break;
			}
			// An immediate closer means the body is empty. The closer is not consumed here.
			case RCURLY:
			case LITERAL_end:
			{
				break;
			}
			default:
			{
				throw new antlr.NoViableAltException(LT(1), getFilename());
			}
			 }
		}
	}

	/// <summary>
	/// Matches exactly one QUESTION token. match raises a recognition error if the lookahead
	/// differs.
	/// </summary>
	public void questionOperator() //throws RecognitionException







{
			match(QUESTION);
		}

	
	/// <summary>
	/// Matches exactly one COLON token and takes no other alternative.
	/// </summary>
	public void colonOperator() //throws RecognitionException







{
			match(COLON);
		}

	
	/// <summary>
	/// Accepts plain ASSIGN or any of the thirteen compound assignment tokens and consumes exactly
	/// one of them.
	/// </summary>
	public void assignmentOperator() //throws RecognitionException





{
		
		switch ( LA(1) )
		{
		case ASSIGN:
		{
			match(ASSIGN);
			break;
		}
		case PLUS_ASSIGN:
		{
			match(PLUS_ASSIGN);
			break;
		}
		case MINUS_ASSIGN:
		{
			match(MINUS_ASSIGN);
			break;
		}
		case STAR_ASSIGN:
		{
			match(STAR_ASSIGN);
			break;
		}
		case DIV_ASSIGN:
		{
			match(DIV_ASSIGN);
			break;
		}
		// Token type 8 is matched by its number and handled like the named alternatives around it.
		case 8:
		{
			match(8);
			break;
		}
		case POWER_ASSIGN:
		{
			match(POWER_ASSIGN);
			break;
		}
		case BAND_ASSIGN:
		{
			match(BAND_ASSIGN);
			break;
		}
		case BXOR_ASSIGN:
		{
			match(BXOR_ASSIGN);
			break;
		}
		case BOR_ASSIGN:
		{
			match(BOR_ASSIGN);
			break;
		}
		case LEFT_SHIFT_ASSIGN:
		{
			match(LEFT_SHIFT_ASSIGN);
			break;
		}
		case RIGHT_SHIFT_ASSIGN:
		{
			match(RIGHT_SHIFT_ASSIGN);
			break;
		}
		case LOGICAL_AND_ASSIGN:
		{
			match(LOGICAL_AND_ASSIGN);
			break;
		}
		case LOGICAL_OR_ASSIGN:
		{
			match(LOGICAL_OR_ASSIGN);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Both range forms are parsed the same way here, and only the token type records which one was
	/// seen.
	/// </summary>
	public void rangeOperator() //throws RecognitionException






{
		
		switch ( LA(1) )
		{
		case INCLUSIVE_RANGE:
		{
			match(INCLUSIVE_RANGE);
			break;
		}
		case EXCLUSIVE_RANGE:
		{
			match(EXCLUSIVE_RANGE);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Matches one LOGICAL_AND token.
	/// </summary>
	public void logicalAndOperator() //throws RecognitionException


	{
		match(LOGICAL_AND);
	}

	
	/// <summary>
	/// Matches one LOGICAL_OR token. blockContent also uses this token as an empty parameter list.
	/// </summary>
	public void logicalOrOperator() //throws RecognitionException


	{
		match(LOGICAL_OR);
	}

	
	/// <summary>
	/// Accepts one of six comparison and match tokens at a single level, so COMPARE, EQUAL and
	/// NOT_MATCH are interchangeable to the caller.
	/// </summary>
	public void equalityOperator() //throws RecognitionException




{
		
		switch ( LA(1) )
		{
		case COMPARE:
		{
			match(COMPARE);
			break;
		}
		case EQUAL:
		{
			match(EQUAL);
			break;
		}
		case CASE_EQUAL:
		{
			match(CASE_EQUAL);
			break;
		}
		case NOT_EQUAL:
		{
			match(NOT_EQUAL);
			break;
		}
		case MATCH:
		{
			match(MATCH);
			break;
		}
		case NOT_MATCH:
		{
			match(NOT_MATCH);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Accepts one of the four ordering comparison tokens.
	/// </summary>
	public void relationalOperator() //throws RecognitionException




{
		
		switch ( LA(1) )
		{
		case LESS_THAN:
		{
			match(LESS_THAN);
			break;
		}
		case GREATER_THAN:
		{
			match(GREATER_THAN);
			break;
		}
		case LESS_OR_EQUAL:
		{
			match(LESS_OR_EQUAL);
			break;
		}
		case GREATER_OR_EQUAL:
		{
			match(GREATER_OR_EQUAL);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// BXOR and BOR are both accepted here, so the two share one level in whichever rule calls
	/// this.
	/// </summary>
	public void orOperator() //throws RecognitionException



{
		
		switch ( LA(1) )
		{
		case BXOR:
		{
			match(BXOR);
			break;
		}
		case BOR:
		{
			match(BOR);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Matches one BAND token.
	/// </summary>
	public void andOperator() //throws RecognitionException


	{
		match(BAND);
	}

	
	/// <summary>
	/// Accepts LEFT_SHIFT or RIGHT_SHIFT.
	/// </summary>
	public void shiftOperator() //throws RecognitionException



{
		
		switch ( LA(1) )
		{
		case LEFT_SHIFT:
		{
			match(LEFT_SHIFT);
			break;
		}
		case RIGHT_SHIFT:
		{
			match(RIGHT_SHIFT);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Accepts PLUS or MINUS. The unary forms are separate tokens handled by unaryOperator.
	/// </summary>
	public void additiveOperator() //throws RecognitionException




{
		
		switch ( LA(1) )
		{
		case PLUS:
		{
			match(PLUS);
			break;
		}
		case MINUS:
		{
			match(MINUS);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Accepts STAR, DIV or token type 9.
	/// </summary>
	public void multiplicativeOperator() //throws RecognitionException



{
		
		switch ( LA(1) )
		{
		case STAR:
		{
			match(STAR);
			break;
		}
		case DIV:
		{
			match(DIV);
			break;
		}
		case 9:
		{
			match(9);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// NOT here is the symbolic operator token. The keyword form, LITERAL_not, is handled by
	/// keyword_not inside notExpression.
	/// </summary>
	public void unaryOperator() //throws RecognitionException




{
		
		switch ( LA(1) )
		{
		case UNARY_PLUS:
		{
			match(UNARY_PLUS);
			break;
		}
		case UNARY_MINUS:
		{
			match(UNARY_MINUS);
			break;
		}
		case BNOT:
		{
			match(BNOT);
			break;
		}
		case NOT:
		{
			match(NOT);
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Matches one POWER token.
	/// </summary>
	public void powerOperator() //throws RecognitionException


	{
		match(POWER);
	}

	/// <summary>
	/// Parses a flat chain of notExpression operands joined by `and` or `or`, with both keywords at
	/// one level and grouped left to right. For example, `a and b or c` is read as a, and, b, or, c
	/// in three loop passes, and the loop exits at the first token that is neither keyword.
	/// </summary>
	public void andorExpression() //throws RecognitionException
{
		
		notExpression();
		{
			do
			{
				// The inner switch repeats this test, so its default branch is reached only if the
				// two tests disagree.
				if ((LA(1) == LITERAL_and || LA(1) == LITERAL_or))
				{
					switch ( LA(1) )
					{
					case LITERAL_and:
					{
						keyword_and();
						break;
					}
					case LITERAL_or:
					{
						keyword_or();
						break;
					}
					default:
					{
						throw new antlr.NoViableAltException(LT(1), getFilename());
					}
					 }
					// The right operand is parsed after the keyword helper has consumed any line
					// break, so `a and` followed by `b` on the next line forms one chain.
					notExpression();
				}
				else
				{
					break;
				}
				
			}			while (true);
		}			// ( ... )*
	}
	
	/// <summary>
	/// The two alternatives start with disjoint tokens: LITERAL_not is absent from the ternary
	/// start set. Nested `not not x` is handled by recursion, with one keyword_not per level.
	/// </summary>
	public void notExpression() //throws RecognitionException
{
		
		switch ( LA(1) )
		{
		case 7:
		case FUNCTION:
		case LCURLY_HASH:
		case REGEX:
		case STRING:
		case COMMAND_OUTPUT:
		case W_ARRAY:
		case UNARY_PLUS:
		case UNARY_MINUS:
		case LPAREN:
		case BNOT:
		case LBRACK:
		case HERE_DOC_BEGIN:
		case FLOAT:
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
		case NOT:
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
		{
			ternaryIfThenElseExpression();
			break;
		}
		case LITERAL_not:
		{
			keyword_not();
			// This recursion ends at the first operand that does not start with LITERAL_not.
			notExpression();
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}

	
	/// <summary>
	/// Consumes `not` and at most one LINE_BREAK. LITERAL_not is in the follower set, which allows
	/// the nested form that notExpression recurses on.
	/// </summary>
	public void keyword_not() //throws RecognitionException
{
		
		match(LITERAL_not);
		switch ( LA(1) )
		{
		case LINE_BREAK:
		{
			match(LINE_BREAK);
			break;
		}
		case 7:
		case NOT:
		case REGEX:
		case STRING:
		case COMMAND_OUTPUT:
		case W_ARRAY:
		case UNARY_PLUS:
		case UNARY_MINUS:
		case LPAREN:
		case BNOT:
		case LBRACK:
		case HERE_DOC_BEGIN:
		case LCURLY_HASH:
		case FLOAT:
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
		case FUNCTION:
		case 152:
		case LITERAL_module:
		case LITERAL_until:
		case LITERAL_for:
		case LITERAL_while:
		case LITERAL_class:
		case LITERAL_not:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}
	



	/// <summary>
	/// Consumes `and` and at most one LINE_BREAK. Its follower set is the same as those of
	/// keyword_or and keyword_not, which is every token that can start a notExpression.
	/// </summary>
	public void keyword_and() //throws RecognitionException
{
		
		match(LITERAL_and);
		// Any other token after the keyword, such as a second LINE_BREAK, ends this method with
		// NoViableAltException.
		switch ( LA(1) )
		{
		case LINE_BREAK:
		{
			match(LINE_BREAK);
			break;
		}
		case 7:
		case NOT:
		case REGEX:
		case STRING:
		case COMMAND_OUTPUT:
		case W_ARRAY:
		case UNARY_PLUS:
		case UNARY_MINUS:
		case LPAREN:
		case BNOT:
		case LBRACK:
		case HERE_DOC_BEGIN:
		case LCURLY_HASH:
		case FLOAT:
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
		case FUNCTION:
		case 152:
		case LITERAL_module:
		case LITERAL_until:
		case LITERAL_for:
		case LITERAL_while:
		case LITERAL_class:
		case LITERAL_not:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}
	
	/// <summary>
	/// Mirrors keyword_and for `or`. The operand that follows is parsed by andorExpression and not
	/// here.
	/// </summary>
	public void keyword_or() //throws RecognitionException
{
		
		match(LITERAL_or);
		switch ( LA(1) )
		{
		case LINE_BREAK:
		{
			match(LINE_BREAK);
			break;
		}
		case 7:
		case NOT:
		case REGEX:
		case STRING:
		case COMMAND_OUTPUT:
		case W_ARRAY:
		case UNARY_PLUS:
		case UNARY_MINUS:
		case LPAREN:
		case BNOT:
		case LBRACK:
		case HERE_DOC_BEGIN:
		case LCURLY_HASH:
		case FLOAT:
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
		case FUNCTION:
		case 152:
		case LITERAL_module:
		case LITERAL_until:
		case LITERAL_for:
		case LITERAL_while:
		case LITERAL_class:
		case LITERAL_not:
		{
			break;
		}
		default:
		{
			throw new antlr.NoViableAltException(LT(1), getFilename());
		}
		 }
	}
	
	}
}
