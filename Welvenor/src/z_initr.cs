/*
 * Defines two serializable expression nodes and a table of token codes. Apply holds a receiver, a
 * selector and argument expressions, and perform sends the selector to the receiver with those
 * arguments. Literal wraps a plain CLR value and answers it as its CLR object, its text and its
 * type name. Both save and restore their fields through the ISerializable pattern, where the
 * protected constructor reads back the keys that GetObjectData writes. SmalltalkWalkerTokenTypes
 * holds only integer constants naming token and tree-node kinds.
 */
namespace Welvenor {

using System;
using System.Runtime.Serialization;

[Serializable]
public class Apply : Expression {
    private Expression[] arguments;
    private Expression receiver;
    private IMessageSymbol selector;

    /// <summary>
    /// Every Apply takes the Message class as its own class, whatever the selector. The argument
    /// array is stored by reference as given.
    /// </summary>
    public Apply(Expression receiver, IMessageSymbol selector, Expression[] arguments)
        : base(VistaWalker.messageClass)
    {
        this.arguments = arguments;
        this.receiver = receiver;
        this.selector = selector;
    }

    /// <summary>
    /// Reads the same three keys that GetObjectData writes. If a key is renamed on one side only,
    /// GetValue throws while deserializing.
    /// </summary>
    protected Apply(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        arguments = (Expression[])info.GetValue("arguments", typeof(Expression[]));
        receiver = (Expression)info.GetValue("receiver", typeof(Expression));
        selector = (IMessageSymbol)info.GetValue("selector", typeof(IMessageSymbol));
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue("arguments", arguments, typeof(Expression[]));
        info.AddValue("receiver", receiver, typeof(Expression));
        info.AddValue("selector", selector, typeof(IMessageSymbol));
    }

    /// <summary>
    /// The receiver's Perform does all the work, and it gets the stored selector and Expression
    /// array unchanged.
    /// </summary>
    public Expression perform()
    {
        return receiver.Perform(selector, arguments);
    }
}

[Serializable]
public class Literal : Expression {
    protected object val;

    /// <summary>
    /// The Vista class goes to the base, and the CLR value is kept in val. ClrObject hands back
    /// that same reference.
    /// </summary>
    public Literal(VistaClass aClass, object anObject)
        : base(aClass)
    {
        this.val = anObject;
    }

    protected Literal(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // The stored type is read first because it tells GetValue which type to read the value as.
        // A value saved under Object comes back under Object.
        Type valueType = (Type)info.GetValue("type", typeof(Type));
        val = info.GetValue("object", valueType);
    }

    public override Object ClrObject()
    {
        return val;
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        // A value that implements ISerializable is recorded with its own runtime type. Any other
        // value, including a null val, is recorded under Object, so the constructor reads it back
        // as Object.
        if (val is ISerializable) {
            info.AddValue("type", val.GetType(), typeof(Type));
            info.AddValue("object", val, val.GetType());
        }
        else {
            info.AddValue("type", typeof(Object), typeof(Type));
            info.AddValue("object", val, typeof(Object));
        }
    }

    /// <summary>
    /// Only a CLR String value counts as text, and any other value, including null, answers false.
    /// </summary>
    public override bool IsText()
    {
        return val is String;
    }

    public override string PrintString()
    {
        return Expression.SourceString(val);
    }

    public override string ToString()
    {
        return val.ToString();
    }

    /// <summary>
    /// Answers the full CLR type name of the value, for example System.Int32 for a boxed int.
    /// </summary>
    public override string TypeName()
    {
        return val.GetType().ToString();
    }
}

/// <summary>
/// Each name has its own integer code, using 1 and 3 through 97, with 2 left unassigned.
/// </summary>
public class SmalltalkWalkerTokenTypes {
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
	/// From here the upper-case names take 65 through 96. LitIntRadixed is the only mixed-case name
	/// after them, at 97.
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
}

}
