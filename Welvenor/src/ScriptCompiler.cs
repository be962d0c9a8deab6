/*
 * Builds parse nodes and compiles them as a tree walker hands over constructs: class blocks,
 * variables, methods, primitives, loader statements, operators and control flow. ClassBegin picks
 * or creates currentClass and calls CreateNodeFactory, which also replaces compilerUtil. Most
 * builders go through nodeFactory, so ClassBegin, ClassEnd or Reset must run before them.
 * Operators, if, while, for, ++ and -- become message sends, assignments and block nodes rather
 * than new node kinds. CreateMethod and PrimitiveDef compile at once into lastMethod and, when
 * install is set, add the result to currentClass. LoaderStatement compiles a statement and runs it
 * immediately.
 */
namespace Welvenor
{
    using static VsWalkerTokenTypes;

    public class ScriptCompiler : Reserved
    {
        /// <summary>
        /// nodeFactory is not set here, so it stays null until ClassBegin, ClassEnd or Reset builds
        /// one.
        /// </summary>
        public ScriptCompiler(bool install, System.String source)
        {
            compilerUtil = new CompilerUtil(z_hs_z.undefinedClass);
            currentClass = null;
            this.install = install;
            lastMethod = null;
            this.source = source;
        }

        /// <summary>
        /// The variable's name is its ToString text. currentClass must be set.
        /// </summary>
        public void AddClsVar(ParseNode var)
        {
            System.String name = var.ToString();
            // When IsStatic holds, the name is added on the class's own class rather than on
            // currentClass.
            if (var.IsStatic())
            {
                currentClass.GetClass().AddInstanceVariable(name);
                return;
            }
            currentClass.AddInstanceVariable(name);
        }

        /// <summary>
        /// Each element node's z_ty_z value is converted with ClrObject, so [1, 2] becomes a VArray
        /// of two CLR values, which is wrapped as one literal operand.
        /// </summary>
        public ParseNode ArrayConstant(ParseNode[] nodes)
        {
            object[] values = new object[nodes.Length];
            for (int i = 0; i < nodes.Length; i++)
            {
                values[i] = nodes[i].z_ty_z().ClrObject();
            }
            return compilerUtil.LiteralOperand(new VArray(values));
        }

        /// <summary>
        /// When the class exists and install is false, the method returns at once. currentClass is
        /// then the found class, but nodeFactory and Vm.defineResultClass are left as they were.
        /// </summary>
        public void ClassBegin(System.String clsname, System.String parentname, System.String mapname)
        {
            currentClass = z_hs_z.FindClass(clsname);
            if (currentClass != null && !install)
            {
                return;
            }

            // Without extends, an existing class keeps its superclass and a new one derives from
            // the root class rootClassName. An empty or "nil" parent makes rootClassName the current class; the
            // class named clsname is then neither created nor reparented.
            if (parentname == null && currentClass == null && clsname != rootClassName)
            {
                currentClass = z_hs_z.FindClass(rootClassName).AddSubclass(clsname, new System.String[0], new System.String[0], mapname);
            }
            else if (parentname == null ? currentClass == null : parentname.Length == 0 || parentname == "nil")
            {
                currentClass = z_hs_z.FindClass(rootClassName);
            }
            else if (parentname != null)
            {
                // For "class Foo extends Bar", a new Foo is created as a subclass of Bar. An
                // existing Foo is reparented to Bar and remapped to mapname.
                VClass parent = z_hs_z.FindClass(parentname);
                if (currentClass == null)
                {
                    currentClass = parent.AddSubclass(clsname, new System.String[0], new System.String[0], mapname);
                }
                else
                {
                    currentClass.SetSuperclass(parent);
                    currentClass.MapTo(mapname);
                }
            }
            // The factory, and with it compilerUtil, is rebuilt against the class just chosen.
            nodeFactory = CreateNodeFactory();
            if (install) Vm.defineResultClass = currentClass;  // the class browser shows it
        }

        public void ClassEnd()
        {
            compilerUtil = new CompilerUtil(z_hs_z.undefinedClass);
            // With no current class, CreateNodeFactory falls back to the class of z_hs_z.nilObject.
            currentClass = null;
            nodeFactory = CreateNodeFactory();
        }

        /// <summary>
        /// Sends z_hs_z.stdSelectorClass with no arguments to rec, as a normal message.
        /// </summary>
        public ParseNode ClassExpr(ParseNode rec)
        {
            int msgType = nodeFactory.GetMsgNormal();
            return nodeFactory.CreateMessageNode(rec, z_hs_z.stdSelectorClass, new ParseNode[0], msgType);
        }

        /// <summary>
        /// NIL, NULL and UNDEFINED all give the same nil literal. FALSE and TRUE give the shared
        /// false and true objects, whatever txt is.
        /// </summary>
        public ParseNode Constant(int code, System.String txt)
        {
            // Number, character, string and symbol codes keep their own code on the literal. Any
            // unlisted code becomes a literal tagged IDENT rather than an error.
            switch (code)
            {
                case NUM_DOUBLE:
                case CHR_LIT:
                case STR_LIT:
                case NUM_INT:
                case SYMBOL_CONST:
                    return nodeFactory.CreateLiteralNode(txt, code);
                case FALSE:
                    return compilerUtil.LiteralOperand(z_hs_z.falseObject);
                case TRUE:
                    return compilerUtil.LiteralOperand(z_hs_z.trueObject);
                case NIL:
                case NULL:
                case UNDEFINED:
                    return compilerUtil.LiteralOperand(z_hs_z.nilObject);
                default:
                    return nodeFactory.CreateLiteralNode(txt, IDENT);
            }
        }

        /// <summary>
        /// temps is not used, since the walker handles declared temps. Only args and stmts reach
        /// the block.
        /// </summary>
        public ParseNode CreateBlock(System.Collections.Generic.List<ParseNode> args, System.Collections.Generic.List<ParseNode> temps, System.Collections.Generic.List<ParseNode> stmts)
        {
            // The walker has already put an assignment where each initialised temp was declared.
            return nodeFactory.CreateBlockNode(args.ToArray(), stmts.ToArray(), false);
        }


        /// <summary>
        /// Without an else branch the node is ifTrue: with one argument. Otherwise it is
        /// ifTrue:ifFalse: with both branches.
        /// </summary>
        public ParseNode CreateIf(ParseNode cond, ParseNode tstmt, ParseNode fstmt)
        {
            if (fstmt == null)
            {
                return nodeFactory.CreateMessageNode(cond, "ifTrue:", new ParseNode[] { tstmt }, nodeFactory.GetMsgIfTrue_());
            }
            return nodeFactory.CreateMessageNode(cond, "ifTrue:ifFalse:", new ParseNode[] { tstmt, fstmt }, nodeFactory.GetMsgIfTrue_IfFalse_());
        }


        /* receiver ParseNode, selector str, args ParseNode[] */
        public ParseNode CreateFnCall(ParseNode receiver, string selector, ParseNode[] args)
        {
            int msgType = nodeFactory.GetMsgNormal();
            // f.value(x) calls a one-argument closure (special selector value: with one argument).
            if (selector == "value" && args.Length == 1) return nodeFactory.CreateMessageNode(receiver, Vm.StdSelectorValueArg(), args, msgType);
            return nodeFactory.CreateMessageNode(receiver, selector, args, msgType);
        }


        /// <summary>
        /// for (var i = 0; i &lt; n; i++) body becomes an outer block with temp i and the
        /// statements i := 0, then the init list, then [i &lt; n] whileTrue: [body value. i++]. The
        /// outer block is then sent value. With no condition, the condition block answers true.
        /// </summary>
        public ParseNode CreateFor(ParseNode vinit, System.Collections.Generic.List<ParseNode> initlist, ParseNode cond, System.Collections.Generic.List<ParseNode> iterlist, ParseNode stmts)
        {
            System.Collections.Generic.List<ParseNode> outerArgs = new System.Collections.Generic.List<ParseNode>();
            System.Collections.Generic.List<ParseNode> outerTemps = new System.Collections.Generic.List<ParseNode>();
            System.Collections.Generic.List<ParseNode> outerStmts = new System.Collections.Generic.List<ParseNode>();
            System.Collections.Generic.List<ParseNode> loopArgs = new System.Collections.Generic.List<ParseNode>();
            System.Collections.Generic.List<ParseNode> loopTemps = new System.Collections.Generic.List<ParseNode>();
            System.Collections.Generic.List<ParseNode> loopStmts = new System.Collections.Generic.List<ParseNode>();

            if (vinit != null)
            {
                outerTemps.Add(vinit);
                // The initial assignment is added only when z_ub_z gives a value, so var i; only
                // declares the temp.
                if (vinit.z_ub_z() != null) outerStmts.Add(Operator2(ASSIGN, vinit, vinit.z_ub_z()));
            }
            outerStmts.AddRange(initlist);

            ParseNode condBlock = nodeFactory.CreateBlockNode(new ParseNode[0], new ParseNode[] { cond ?? Constant(TRUE, "true") }, false);

            // The body node is sent value on each pass, so it is run as a block, with the update
            // expressions after it.
            loopStmts.Add(nodeFactory.CreateMessageNode(stmts, Vm.StdSelectorValue(), new ParseNode[0], nodeFactory.GetMsgNormal()));
            foreach (ParseNode iter in iterlist)
            {
                loopStmts.Add(iter);
            }

            ParseNode loopBlock = CreateBlock(loopArgs, loopTemps, loopStmts);
            outerStmts.Add(nodeFactory.CreateMessageNode(condBlock, "whileTrue:", new ParseNode[] { loopBlock }, nodeFactory.GetMsgWhileTrue_()));

            ParseNode outerBlock = CreateBlock(outerArgs, outerTemps, outerStmts);
            return nodeFactory.CreateMessageNode(outerBlock, Vm.StdSelectorValue(), new ParseNode[0], nodeFactory.GetMsgNormal());
        }

        
        /// <summary>
        /// SetSource on the modifier, the function token and the end token widens the method's
        /// source range before compiling. AddReturn runs before Compile. lastMethod is set even
        /// when install is false.
        /// </summary>
        public MethodNode CreateMethod(System.Object mod, System.Object fn, bool isstatic, System.String selectorStr, System.Collections.Generic.List<ParseNode> args, System.Collections.Generic.List<ParseNode> temps, System.Collections.Generic.List<ParseNode> stmts, System.Object end)
        {
            MethodNode method = (MethodNode)nodeFactory.CreateMethodNode(isstatic, selectorStr, args.ToArray(), temps.ToArray(), "", stmts.ToArray(), false);
            method.SetSource(mod);
            method.SetSource(fn);
            method.SetSource(end);
            method.AddReturn();
            lastMethod = method.Compile(true, source);
            z_hs_z.Intern(selectorStr);
            if (install)
            {
                currentClass.AddMethod(lastMethod);
            }
            return method;
        }

        public ParseNode CreateNewInstance(System.String classname, ParseNode[] args)
        {
            // The name is wrapped in double quotes so it takes the same literal path as a quoted
            // token with code STR_LIT. The class is looked up by name through Vm newinstance at run
            // time.
            ParseNode classLiteral = nodeFactory.CreateLiteralNode("\"" + classname + "\"", STR_LIT);
            ParseNode vm = nodeFactory.CreateVariableNode("Vm", 0);
            return nodeFactory.CreateMessageNode(vm, "newinstance", new ParseNode[] { classLiteral }, nodeFactory.GetMsgNormal());
        }

        /// <summary>
        /// A missing return value becomes the variable named nil.
        /// </summary>
        public ParseNode CreateReturn(ParseNode value)
        {
            return nodeFactory.CreateReturnNode(value ?? compilerUtil.z_sh_z("nil"));
        }

        /// <summary>
        /// This overload builds the BlockNode directly, with no arguments and without nodeFactory.
        /// </summary>
        public BlockNode CreateBlock(System.Collections.Generic.List<ParseNode> stmts)
        {
            return new BlockNode(stmts.ToArray());
        }

        /// <summary>
        /// Unlike CreateFor, the stmts node itself is the argument of whileTrue:, with only the
        /// condition wrapped in a block.
        /// </summary>
        public ParseNode CreateWhile(ParseNode cond, ParseNode stmts)
        {
            ParseNode condBlock = nodeFactory.CreateBlockNode(new ParseNode[0], new ParseNode[] { cond }, false);
            return nodeFactory.CreateMessageNode(condBlock, "whileTrue:", new ParseNode[] { stmts }, nodeFactory.GetMsgWhileTrue_());
        }

        /// <summary>
        /// compilerUtil is replaced by the new factory's own, so any CompilerUtil built earlier is
        /// no longer used.
        /// </summary>
        private ParseNodeFactory CreateNodeFactory()
        {
            if (currentClass == null)
            {
                currentClass = (VClass)z_hs_z.nilObject.GetClass();
            }
            ParseNodeFactory factory = new ParseNodeFactory(currentClass, "");
            compilerUtil = factory.GetCompilerUtil();
            return factory;
        }

        public void HandlerDef(antlr.collections.AST handler, int n)
        {

        }

        public void Import(System.String filename)
        {

        }

        /// <summary>
        /// The first and last characters are dropped, so a quoted "lib.vs" loads lib.vs. The name
        /// must be at least two characters long.
        /// </summary>
        public void Include(System.String filename)
        {
            VeFileIO.LoadFile(filename.Substring(1, filename.Length - 2));
        }

        /// <summary>
        /// var x = 3 becomes an assignment of 3 to the global x, and var x; assigns nil. Any other
        /// statement is compiled as it is.
        /// </summary>
        public void LoaderStatement(ParseNode stmt)
        {
            // var x = e; makes the global x, which the file's later statements and methods see.
            if (stmt.IsTemp())
            {
                z_gs_z sym = z_hs_z.Intern(stmt.NameWithoutSuffix());
                ParseNode global = compilerUtil.z_sa_z(new DictionaryObject(sym), sym);
                stmt = Operator2(ASSIGN, global, stmt.z_ub_z() ?? Constant(NIL, "nil"));
            }
            BlockNode block = new BlockNode(new ParseNode[] { stmt });
            MethodNode method = new MethodNode(block, compilerUtil);
            // Loader code uses AppendNilReturn where methods use AddReturn. It is compiled without source text
            // under the selector "dummy".
            method.AppendNilReturn();
            z_hn_z compiled = method.Compile(false, source);
            ProcessScheduler.ExecuteMethod(compiled);
        }

        public ParseNode Operator1(int code, ParseNode oldval)
        {
            // -x is sent as 0 - x, !x as x == false, and ++x / --x assign x + 1 / x - 1 and
            // answer the new value. Unary plus and ~ answer the operand unchanged.
            if (code == UNARY_MINUS)
            {
                return Operator2(MINUS, Constant(NUM_INT, "0"), oldval);
            }
            if (code == LNOT)
            {
                return Operator2(EQUAL, oldval, Constant(FALSE, "false"));
            }
            if (code == INC || code == DEC)
            {
                ParseNode updated = Operator2(code == INC ? PLUS : MINUS, oldval, Constant(NUM_INT, "1"));
                return Operator2(ASSIGN, oldval, updated);
            }
            System.Collections.Generic.List<ParseNode> args = new System.Collections.Generic.List<ParseNode>();
            System.Collections.Generic.List<ParseNode> temps = new System.Collections.Generic.List<ParseNode>();
            System.Collections.Generic.List<ParseNode> stmts = new System.Collections.Generic.List<ParseNode>();

            // Postfix form: the old value is saved in "<name>_temp" before the update, and the
            // block answers that temp. With x = 5 and code POST_INC, x becomes 6 and the expression
            // yields 5.
            System.String tempName = oldval.ToString() + "_temp";
            ParseNode one = Constant(NUM_INT, "1");
            // The temp's name comes from the operand's text, so x gives x_temp. It is declared
            // non-static with no initial value.
            ParseNode temp = VariableDef(false, tempName, null);
            temps.Add(temp);
            stmts.Add(Operator2(ASSIGN, temp, oldval));

            ParseNode newval;
            switch (code)
            {
                case POST_DEC:
                    // POST_DEC subtracts one and POST_INC adds one.
                    newval = Operator2(MINUS, oldval, one);
                    break;
                case POST_INC:
                    newval = Operator2(PLUS, oldval, one);
                    break;
                default:
                    return oldval;
            }

            stmts.Add(Operator2(ASSIGN, oldval, newval));
            stmts.Add(Variable(tempName));
            ParseNode block = CreateBlock(args, temps, stmts);
            return nodeFactory.CreateMessageNode(block, Vm.StdSelectorValue(), new ParseNode[0], nodeFactory.GetMsgNormal());
        }

        /// <summary>
        /// Each branch builds a node from arg1 and arg2. Only the last one goes through
        /// OperatorSelector.
        /// </summary>
        public ParseNode Operator2(int code, ParseNode arg1, ParseNode arg2)
        {
            // ASSIGN never becomes a message send.
            if (code == ASSIGN)
            {
                return nodeFactory.CreateAssignmentNode(arg1, arg2);
            }
            // a op= b is a = a op b, a != b is (a == b) == false, and && / || are inlined and: /
            // or: sends whose argument is a block holding the right operand.
            if (code == DIV_ASSIGN || code == PLUS_ASSIGN || code == MINUS_ASSIGN || code == STAR_ASSIGN || code == MOD_ASSIGN)
            {
                // The operator is taken as code - 1, so a += b becomes a = a + b only if
                // PLUS_ASSIGN sits one above PLUS in VsWalkerTokenTypes. The same holds for each
                // code listed here.
                return Operator2(ASSIGN, arg1, Operator2(code - 1, arg1, arg2));
            }
            if (code == NOT_EQUAL)
            {
                return Operator2(EQUAL, Operator2(EQUAL, arg1, arg2), Constant(FALSE, "false"));
            }
            if (code == LAND || code == LOR)
            {
                ParseNode right = nodeFactory.CreateBlockNode(new ParseNode[0], new ParseNode[] { arg2 }, false);
                if (code == LAND)
                {
                    return nodeFactory.CreateMessageNode(arg1, "and:", new ParseNode[] { right }, nodeFactory.GetMsgAnd_());
                }
                return nodeFactory.CreateMessageNode(arg1, "or:", new ParseNode[] { right }, nodeFactory.GetMsgOr_());
            }
            // A code not mapped by OperatorSelector is sent as the selector "unknown".
            int msgType = nodeFactory.GetMsgNormal();
            return nodeFactory.CreateMessageNode(arg1, OperatorSelector(code), new ParseNode[] { arg2 }, msgType);
        }

        /// <summary>
        /// code is not read. Every three-operand call becomes the conditional form.
        /// </summary>
        public ParseNode Operator3(int code, ParseNode arg1, ParseNode arg2, ParseNode arg3)
        {
            // a ? b : c is an inlined ifTrue:ifFalse: with b and c in blocks.
            return CreateIf(arg1, nodeFactory.CreateBlockNode(new ParseNode[0], new ParseNode[] { arg2 }, false), nodeFactory.CreateBlockNode(new ParseNode[0], new ParseNode[] { arg3 }, false));
        }

        /// <summary>
        /// Trim removes every leading and trailing double quote from str. The method has no temps
        /// or statements, and the last factory argument is true, where CreateMethod passes false.
        /// </summary>
        public ParseNode PrimitiveDef(System.Object mod, System.Object prim, bool isstatic, System.String selectorStr, System.Collections.Generic.List<ParseNode> args, System.String str, System.Object end)
        {
            System.String primitive = str.Trim('"');
            ParseNode[] temps = new ParseNode[0];
            ParseNode[] stmts = new ParseNode[0];

            MethodNode method = (MethodNode)nodeFactory.CreateMethodNode(isstatic, selectorStr, args.ToArray(), temps, primitive, stmts, true);
            method.SetSource(mod);
            method.SetSource(prim);
            method.SetSource(end);
            method.AddReturn();
            lastMethod = method.Compile(true, source);
            z_hs_z.Intern(selectorStr);
            if (install)
            {
                currentClass.AddMethod(lastMethod);
            }
            return method;
        }

        public void Reset()
        {
            nodeFactory = CreateNodeFactory();
        }

        /// <summary>
        /// A static method is compiled against the class side, so it sees the static variables.
        /// </summary>
        public void Reset(bool isstatic)
        {
            // compilerUtil follows whichever factory is chosen. In the static case currentClass
            // must already be set, because GetClass is called on it and CreateNodeFactory's null
            // fallback is skipped.
            nodeFactory = isstatic ? new ParseNodeFactory(currentClass.GetClass(), "") : CreateNodeFactory();
            compilerUtil = nodeFactory.GetCompilerUtil();
        }

        private System.String OperatorSelector(int code)
        {
            switch (code)
            {
                case EQUAL:
                    return "==";
                case DIV:
                    return "/";
                case PLUS:
                    return "+";
                case MINUS:
                    return "-";
                case STAR:
                    return "*";
                case MOD:
                    // The C# literal holds two backslashes, so MOD is sent as the two-character
                    // selector.
                    return "\\\\";
                case GTE:
                    return ">=";
                case GTHAN:
                    return ">";
                case LTE:
                    return "<=";
                case LTHAN:
                    return "<";
                default:
                    return "unknown";
            }
        }

        public ParseNode SuperVar()
        {
            // super and this are resolved through z_sh_z under the names super and self.
            return compilerUtil.z_sh_z("super");
        }

        public ParseNode ThisVar()
        {
            return compilerUtil.z_sh_z("self");
        }

        /// <summary>
        /// z_sh_z is tried first. When it answers null, the name goes to z_ry_z with 0.
        /// </summary>
        public ParseNode Variable(System.String name)
        {
            ParseNode node = compilerUtil.z_sh_z(name);
            if (node == null)
            {
                node = compilerUtil.z_ry_z(name, 0);
            }
            return node;
        }

        public ParseNode VariableDef(bool bstatic, System.String name, ParseNode initvalue)
        {
            // MarkDeclared records the static flag on the new temp node.
            ParseNode node = nodeFactory.CreateTempNode(name, 0, initvalue);
            node.MarkDeclared(bstatic);
            return node;
        }

        VClass currentClass;
        /// <summary>
        /// Replaced each time a factory is built, so it always belongs to the current nodeFactory
        /// after ClassBegin, ClassEnd or Reset.
        /// </summary>
        CompilerUtil compilerUtil;

        bool install;

        ParseNodeFactory nodeFactory;

        private System.String source;

        /// <summary>
        /// Set by CreateMethod and PrimitiveDef but not by LoaderStatement.
        /// </summary>
        public z_hn_z lastMethod = null;
    }
}
