/*
 * Builds parse nodes for the parser, and every node gets the one CompilerUtil made from the
 * constructor's behavior. Literal tokens become runtime values according to a numeric token code.
 * Any conversion that throws falls back to a string literal. A primitive specification is split
 * into a type name, a member name and parameter type names, and TypeResolver turns these into
 * Types. FindPrimitiveMethod then binds a member by reflection and leaves it in fields that
 * CreateMethodNode passes on.
 */
#region Using Directives
using System;
using System.Reflection;
using System.Globalization;

#endregion

namespace Welvenor
{
    public class ParseNodeFactory
    {
        /// <summary>
        /// Statement-kind codes 0 to 5, numerically the same as the message codes returned by
        /// GetMsgNormal through GetMsgAnd_.
        /// </summary>
        public const int StTerm = 0;
        public const int StAssign = 1;
        public const int StCascade = 2;
        public const int StExpression = 3;
        public const int StBlockBody = 4;
        public const int StMethod = 5;

        /// <summary>
        /// Message-kind codes for the msgType argument of CreateMessageNode; codes 0 to 5 have no
        /// constant and exist only as getter return values.
        /// </summary>
        public const int MsgOr_ = 6;
        public const int MsgWhileFalse = 9;
        public const int MsgWhileTrue = 10;
        public const int MsgToDo = 11;
        public const int MsgToByDo = 12;
        public const int MsgCaseOf = 13;
        public const int MsgCaseOfOtherwise = 14;
        public const int MsgIfNotNilIfNil = 18;

        public const int MsgWhileFalse_ = 7;

        public const int MsgWhileTrue_ = 8;

        public const int MsgIfNil = 15;
        public const int MsgIfNotNil = 16;
        public const int MsgIfNilIfNotNil = 17;

        private ParseNode[] arrayNodes = new ParseNode[0];
        /// <summary>
        /// Filled from the primitive's third and later tokens and compared element by element with
        /// each candidate signature in FindPrimitiveMethod.
        /// </summary>
        protected Type[] parameterTypes;
        private VBehavior behavior;
        /// <summary>
        /// Results of FindPrimitiveMethod: methodBase holds the bound constructor, method or
        /// accessor, and isWriteable is true only when a property setter was bound.
        /// </summary>
        private bool isWriteable;
        private MethodBase methodBase;
        private string primitiveName;
        protected object primitiveTarget;
        private Type primitiveType;                  // the primitive type

        private ParseNode[] activationNodes;
        private string text;
        private CompilerUtil compilerUtil;

        public ParseNodeFactory(VBehavior aBehavior, string text)
        {
            behavior = aBehavior;
            compilerUtil = new CompilerUtil(behavior);
            activationNodes = new ParseNode[0];
            this.text = text;
        }

        public ParseNode CreateAssignmentNode(ParseNode aVariable, ParseNode parseNode)
        {
            // aVariable must be a VariableNode; any other node makes this cast throw
            // InvalidCastException.
            return new AssignmentNode((VariableNode)aVariable, parseNode, compilerUtil);
        }

        public ParseNode CreateBlockNode(ParseNode[] args, ParseNode[] stmts, bool returns)
        {
            return new BlockNode(args, stmts);
        }

        public ParseNode CreateCascadeNode(ParseNode receiver, ParseNode[] messages)
        {
            return new MethodsCallExpression(receiver, messages);
        }

        public ParseNode CreateReturn(ParseNode expression)
        {
            return new z_tl_z(expression);
        }

        public void Error(string msg)
        {
            Vm.Error(msg);
        }

        /// <summary>
        /// Text that is not a number throws FormatException, which is not caught here and so
        /// reaches the catch in CreateLiteralNode.
        /// </summary>
        private VObject ParseInteger(string buffer)
        {
            int i;
            try
            {
                i = int.Parse(buffer);
                switch (i)
                {
                    // The values -1, 0, 1 and 2 reuse Vm's shared objects instead of a new z_qr_z.
                    case -1: return Vm.MinusOneObject();
                    case 0:  return Vm.ZeroObject();
                    case 1:  return Vm.OneObject();
                    case 2:  return Vm.TwoObject();
                    default: return new z_qr_z(i);
                }
            }
            catch (OverflowException)
            {
                // Out-of-range text in either direction, such as "3000000000" or "-3000000000",
                // becomes -2147483648.
                return new z_qr_z(Int32.MinValue);
            }
        }

        /// <summary>
        /// Collects each node's key in order into one literal of the array class; an empty node
        /// array gives an empty array literal.
        /// </summary>
        public ParseNode CreateLiteralArray(ParseNode[] nodeArray)
        {
            object[] rawArray = new object[nodeArray.Length];
            for (int i = 0; i < nodeArray.Length; i++)
            {
                rawArray[i] = nodeArray[i].GetKey();
            }

            return compilerUtil.LiteralOperand(new Literal(Vm.ArrayClass(), rawArray));
        }

        public ParseNode CreateLiteralNode(string txt, int type)
        {
            // If any branch throws, through a parse failure or text too short to index, the raw
            // text becomes a string literal, so "12x" with code 107 yields the string 12x.
            try
            {
                switch (type)
                {

                    case 104: // character
                        // Takes the character at index 1, skipping the token's first character; a
                        // shorter token throws and reaches the string fallback.
                        return compilerUtil.LiteralOperand(
                            new Literal(Vm.CharClass(), txt[1]));

                    case 34: // decimal
                        // Invariant culture makes the dot the decimal separator on any machine
                        // locale, so "3.14" parses to 3.14.
                        return compilerUtil.LiteralOperand(
                            new z_tn_z(decimal.Parse(txt, CultureInfo.InvariantCulture)));

                    case 107: // integer
                        return compilerUtil.LiteralOperand(
                            ParseInteger(txt));

                    case 105: // string
                        // Drops the first and last characters and turns each doubled single quote
                        // into one, so 'it''s' becomes it's.
                        return compilerUtil.LiteralOperand(
                            new Literal(Vm.StringClass(),
                                txt.Substring(1, txt.Length-2).Replace("''","'")));

                    default:
                        // Every other code interns the text through z_hs_z.Intern and uses the
                        // result as the literal.
                        return compilerUtil.LiteralOperand(
                            z_hs_z.Intern(txt));
                }
            }
            catch (Exception)
            {
                return compilerUtil.LiteralOperand(
                    new Literal(Vm.StringClass(), txt));
            }
        }

        public ParseNode CreateMessageNode(ParseNode aReceiver,string aSelector,ParseNode[] arguments,int msgType)
        {
            return new z_to_z(aReceiver, z_hs_z.Intern(aSelector), arguments, msgType, compilerUtil);
        }

        public ParseNode CreateMessageNode(ParseNode aReceiver,z_gs_z aSelector,ParseNode[] arguments,int msgType)
        {
            return new z_to_z(aReceiver, aSelector , arguments, msgType, compilerUtil);
        }

        /// <summary>
        /// The body holds only args and stmts, and temps reach the MethodNode separately. A
        /// non-empty primitive with fewer than two tokens returns null instead of a MethodNode.
        /// </summary>
        public ParseNode CreateMethodNode(bool isstatic, string selector, ParseNode[] args, ParseNode[] temps, 
            string primitive, ParseNode[] stmts, bool ret)
        {
            BlockNode body = new BlockNode(args, stmts);

            if (primitive.Length > 0)
            {
                while (primitive.IndexOf('\t') >= 0)
                    primitive = primitive.Replace('\t',' ');

                while (primitive.IndexOf('\r') >= 0)
                    primitive = primitive.Replace('\r',' ');

                while (primitive.IndexOf('\n') >= 0)
                    primitive = primitive.Replace('\n',' ');

                // The loop is needed because one Replace pass turns three spaces into two, so
                // longer runs shrink only over repeated passes.
                while (primitive.IndexOf("  ") >= 0)
                    primitive = primitive.Replace("  ", " ");

                // Example: "String Concat string string" gives type String, member Concat and two
                // parameter type names.
                string[] tokens = primitive.Split(new char[] {' '},StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 2) return null;

                primitiveType = TypeResolver.FindType(tokens[0].Trim());
                primitiveName = tokens[1].Trim();
                primitiveTarget = primitiveType;

                // With exactly two tokens this array is empty and only parameterless members can
                // match.
                parameterTypes = new Type[tokens.Length-2];

                for (int i = 2; i < tokens.Length; i++)
                {
                    // Names are lowercased, and int and bool become int32 and boolean, names that
                    // can be found as System.Int32 and System.Boolean under the System prefix.
                    string x = tokens[i].Trim().ToLower();
                    switch (x)
                    {
                        case "int":
                            x = "int32";
                            break;

                        case "bool":
                            x = "boolean";
                            break;
                    }
                    parameterTypes[i-2] = TypeResolver.FindType(x);
                }

                FindPrimitiveMethod();
            }

            // The MethodNode receives the normalized primitive string, not the caller's original
            // text.
            return new MethodNode(isstatic, z_hs_z.Intern(selector), args, temps, body, compilerUtil, 
                methodBase, isWriteable, primitive, text);
        }

        public ParseNode CreateReturnNode(ParseNode expression)
        {
            return CreateReturn(expression);
        }

        public ParseNode CreateTempNode(string txt,int level)
        {
            return CreateTempNode(txt, level, null);
        }

        public ParseNode CreateTempNode(string txt,int level,ParseNode initvalue)
        {
            return compilerUtil.z_rw_z(txt, level, initvalue);
        }

        public ParseNode CreateVariableNode(string txt, int level)
        {
            return compilerUtil.z_ry_z(txt, level);
        }

        public CompilerUtil GetCompilerUtil()
        {
            return compilerUtil;
        }

        public int GetMsgNormal()
        {
            return 0;
        }

        public int GetMsgIfTrue_()
        {
            return 1;
        }

        public int GetMsgIfFalse_()
        {
            return 2;
        }

        public int GetMsgIfTrue_IfFalse_()
        {
            return 3;
        }

        public int GetMsgIfFalse_IfTrue_()
        {
            return 4;
        }

        public int GetMsgAnd_()
        {
            return 5;
        }

        public int GetMsgOr_()
        {
            return 6;
        }

        public int GetMsgWhileFalse_()
        {
            return 7;
        }

        public int GetMsgWhileTrue_()
        {
            return 8;
        }

        public int GetMsgWhileFalse()
        {
            return 9;
        }

        public int GetMsgWhileTrue()
        {
            return MsgWhileTrue;
        }

        public int GetMsgTo_Do_()
        {
            return MsgToDo;
        }

        public int GetMsgTo_By_Do_()
        {
            return MsgToByDo;
        }

        public int GetMsgCaseOf_()
        {
            return MsgCaseOf;
        }

        public int GetMsgCaseOf_Otherwise_()
        {
            return MsgCaseOfOtherwise;
        }

        public int GetMsgIfNil_()
        {
            return MsgIfNil;
        }

        public int GetMsgIfNotNil_()
        {
            return MsgIfNotNil;
        }

        public int GetMsgIfNil_IfNotNil_()
        {
            return MsgIfNilIfNotNil;
        }

        public int GetMsgIfNotNil_IfNil_()
        {
            return MsgIfNotNilIfNil;
        }

        /// <summary>
        /// Binds by exact parameter types: a constructor for .ctor, otherwise the first public
        /// method matching by name ignoring case, and failing that a property accessor.
        /// </summary>
        protected void FindPrimitiveMethod()
        {
            // An unresolved type leaves methodBase and isWriteable as they were.
            if (primitiveType == null) return;

            isWriteable = false;
            methodBase = null;

            if (primitiveName == ".ctor")
            {
                // GetConstructor gives null when no public constructor has this exact signature;
                // no method or property search follows.
                methodBase = primitiveType.GetConstructor(parameterTypes);
                return; 
            }

            // normal methods
            MethodInfo[] methods = primitiveType.GetMethods();

            for (int i = 0; i < methods.Length; i++)
            {
                // Candidates are filtered by name, then count, then each parameter's exact Type,
                // so a method taking object does not match a string parameter type.
                if (!primitiveName.Equals(methods[i].Name, StringComparison.InvariantCultureIgnoreCase))
                    continue;

                ParameterInfo[] parameters = methods[i].GetParameters();

                if (parameters.Length != parameterTypes.Length)
                    continue; 

                bool matches = true;
                for (int j = 0; j < parameters.Length; j++)
                {
                    if (parameters[j].ParameterType != parameterTypes[j])
                    {
                        matches = false;
                        break;
                    }
                }

                if (!matches)
                    continue;

                methodBase = methods[i];
                return;
            }

            // properties
            PropertyInfo property = null;

            PropertyInfo[] properties = primitiveType.GetProperties();

            for (int i = 0; i < properties.Length; i++)
            {
                if (!primitiveName.Equals(properties[i].Name, StringComparison.InvariantCultureIgnoreCase))
                    continue;

                // A getter's parameters are only the index parameters while a setter adds the
                // value, so the parameter count decides which accessor can match.
                MethodInfo[] accessors = properties[i].GetAccessors();

                foreach (MethodInfo accessor in accessors)
                {
                    ParameterInfo[] parameters = accessor.GetParameters();

                    if (parameters.Length != parameterTypes.Length)
                        continue;

                    bool matches = true;
                    for (int j = 0; j < parameters.Length; j++)
                    {
                        if (parameters[j].ParameterType != parameterTypes[j])
                        {
                            matches = false;
                            break;
                        }
                    }

                    if (!matches)
                        continue;

                    property = properties[i];
                    break;
                }

                if (property != null)
                    break;
            }

            if (property == null) 
                return;

            // A writable property binds its setter only when the setter's signature matched.
            // isWriteable tells the method node which one it got.
            if (property.CanWrite && parameterTypes.Length > property.GetIndexParameters().Length)
            {
                // Example: Text with one string parameter type matches set_Text, and 1 exceeds its
                // 0 index parameters, so the setter is bound; with no parameter types get_Text is
                // bound.
                isWriteable = true;
                methodBase = property.GetSetMethod();
                return;
            }
            else
            {
                methodBase = property.GetGetMethod();
                return;
            }

        }

    }
}
