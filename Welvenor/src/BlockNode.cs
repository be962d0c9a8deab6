/*
 * Holds a block literal's argument nodes and statements and records whether any statement returns.
 * Inline compilation goes through z_ps_z and z_pu_z: both emit the leading statements as
 * statements, and z_ps_z emits the last one as a statement while z_pu_z emits it as code.
 * GenerateCode instead wraps the same inline body in a block object. Each emitter has a size twin:
 * z_qo_z for z_ps_z, z_qp_z for z_pu_z, and CodeSize for GenerateCode. CodeSize also sets the
 * fields GenerateCode reads. The constructor, AddReturn and AppendNilReturn keep at least one
 * statement, so indexing the last statement always finds one.
 */
using System.IO;

namespace Welvenor
{
    /// <summary>
    /// Block literal node. It is emitted either inline, with its statements spliced into the
    /// enclosing code, or through GenerateCode as a block object whose body is jumped over.
    /// CodeSize and GenerateCode must agree byte for byte.
    /// </summary>
    public class BlockNode : ParseNode
    {
        /// <summary>
        /// Argument nodes, stored from the last to the first by GenerateCode.
        /// </summary>
        private ParseNode[] _arguments;
        /// <summary>
        /// This field and the next are null until CodeSize runs, and each CodeSize call replaces
        /// both.
        /// </summary>
        private SelectorNode _blockCopySelector;
        private LiteralNode _argumentCountLiteral;

        /// <summary>
        /// Set by the constructor when any statement reports z_pp_z, or by AddReturn. While it is
        /// set, z_ps_z and z_qo_z use the code form and GenerateCode emits no trailing 125 byte.
        /// </summary>
        private bool _hasReturn;
        /// <summary>
        /// Number of bytes the jump in GenerateCode skips, computed by CodeSize.
        /// </summary>
        private int _bodySize;

        /// <summary>
        /// Never empty once the constructor has run.
        /// </summary>
        private ParseNode[] _statements;

        public BlockNode(ParseNode[] statements)
            : this(new ParseNode[0], statements)
        {
        }

        /// <summary>
        /// A non-empty statement array is kept by reference, so AddReturn's rewrite of the last
        /// element is visible to any caller still holding that array.
        /// </summary>
        public BlockNode(ParseNode[] argNodes, ParseNode[] statements)
        {
            this._arguments = argNodes;
            this._hasReturn = false;
            this._statements = statements;
            EnsureStatement();

            // One returning statement marks the whole block. For example, statements [a, b] where
            // only a reports z_pp_z still set _hasReturn.
            for (int i = 0; i < _statements.Length; i++)
            {
                if (_statements[i].z_pp_z())
                {
                    _hasReturn = true;
                }
            }
        }

        public override bool HasNoArguments()
        {
            return _arguments.Length == 0;
        }

        /// <summary>
        /// Emits every statement except the last. With a single statement, last is 0 and nothing is
        /// emitted.
        /// </summary>
        public void EmitLeadingStatements(CompileStack stack, System.Collections.Generic.List<byte> bytecodes, System.Collections.Generic.List<int> msgBreakArray, System.Collections.Generic.List<int[]> msgLocationArray, int rowoffset)
        {
            int last = _statements.Length - 1;

            if (last < 1)
            {
                return;
            }

            for (int i = 0; i < last; i++)
            {
                _statements[i].GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            }
        }

        public override void GenerateStatement(CompileStack stack, System.Collections.Generic.List<byte> bytecodes, System.Collections.Generic.List<int> msgBreakArray, System.Collections.Generic.List<int[]> msgLocationArray, int rowoffset)
        {
        }

        /// <summary>
        /// A returning block is emitted in code form. stack.Pop(1) then brings CompileStack back to
        /// the depth the statement form would leave.
        /// </summary>
        public override void z_ps_z(CompileStack stack, System.Collections.Generic.List<byte> bytecodes, System.Collections.Generic.List<int> msgBreakArray, System.Collections.Generic.List<int[]> msgLocationArray, int rowoffset)
        {
            if (HasReturn())
            {
                z_pu_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
                stack.Pop(1);
                return;
            }

            EmitLeadingStatements(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            _statements[_statements.Length - 1].GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        /// <summary>
        /// Size counterpart is z_qp_z.
        /// </summary>
        public override void z_pu_z(CompileStack stack, System.Collections.Generic.List<byte> bytecodes, System.Collections.Generic.List<int> msgBreakArray, System.Collections.Generic.List<int[]> msgLocationArray, int rowoffset)
        {
            EmitLeadingStatements(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            _statements[_statements.Length - 1].GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        /// <summary>
        /// CodeSize must run first, because it sets _argumentCountLiteral, _blockCopySelector
        /// and _bodySize. The order is the leading byte, the argument count literal, the blockCopy
        /// send, a jump over _bodySize bytes, then the body.
        /// </summary>
        public override void GenerateCode(CompileStack stack, System.Collections.Generic.List<byte> bytecodes, System.Collections.Generic.List<int> msgBreakArray, System.Collections.Generic.List<int[]> msgLocationArray, int rowoffset)
        {
            bytecodes.Add(137);
            stack.Push(this);
            this._argumentCountLiteral.GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            this._blockCopySelector.EmitSend(stack, 1, bytecodes);
            // The jump skips exactly the bytes emitted below it: the argument stores, the z_pu_z
            // output and the optional 125. If any of these change, _bodySize in CodeSize must
            // change with them.
            EmitLongJump(this._bodySize, 164, bytecodes);
            stack.Push(this);

            // Arguments are stored last to first. With arguments [x, y], y is stored first, then
            // x.
            for (int i = this._arguments.Length - 1; 0 <= i; i--)
            {
                this._arguments[i].GenerateStore(stack, bytecodes);
            }

            this.z_pu_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            // The byte 125 is added only when the block has no return of its own. CodeSize
            // counts it as the extra 1 in _bodySize.
            if (!this._hasReturn)
            {
                bytecodes.Add(125);
            }

            // GenerateCode pushes twice and pops once, so CompileStack ends one entry deeper than
            // it started.
            stack.Pop(1);
        }

        /// <summary>
        /// Visits the arguments first, then the statements.
        /// </summary>
        public override void z_pb_z(CompilerUtil aCompilerUtil)
        {
            foreach (ParseNode wrapper in _arguments)
            {
                wrapper.z_pb_z(aCompilerUtil);
            }

            foreach (ParseNode wrapper in this._statements)
            {
                wrapper.z_pb_z(aCompilerUtil);
            }
        }

        /// <summary>
        /// Replaces an empty statement list with a single shared nilNode, so the block always has a
        /// last statement.
        /// </summary>
        private void EnsureStatement()
        {
            if (_statements.Length == 0)
            {
                _statements = new ParseNode[1];
                _statements[0] = ParseNode.nilNode;
            }
        }

        /// <summary>
        /// Throws IndexOutOfRangeException when the block has no arguments.
        /// </summary>
        public override ParseNode FirstArgument()
        {
            return _arguments[0];
        }

        /// <summary>
        /// Each statement is printed on its own indented line ending in ";". A final implicit nil
        /// is skipped, so [a, nil] prints only "a;". Arguments are not printed.
        /// </summary>
        public override void PrintOn(System.IO.StringWriter sw, int indent)
        {
            for (int i = 0; i < _statements.Length; i++)
            {
                if (i+1 == _statements.Length && _statements[i].IsImplicitNil())
                {
                    continue;
                }
                WriteIndent(sw, indent);
                _statements[i].PrintOn(sw, indent);
                sw.WriteLine(";");
            }
        }

        public ParseNode[] GetArguments()
        {
            return _arguments;
        }

        public ParseNode[] GetStatements()
        {
            return _statements;
        }

        public override bool IsEmpty()
        {
            return _statements.Length == 0;
        }

        /// <summary>
        /// True only when the block has no return, holds exactly one statement, and that statement
        /// is the same object as aNode. The object casts force a reference comparison.
        /// </summary>
        public override bool z_qi_z(ParseNode aNode)
        {
            if (_hasReturn)
            {
                return false;
            }

            return _statements.Length == 1 && (object)_statements[0] == (object)aNode;
        }

        public override int ArgumentCount()
        {
            return _arguments.Length;
        }

        /// <summary>
        /// Runs once. Later calls return early, so AsReturn is never applied twice to the last
        /// statement.
        /// </summary>
        public override void AddReturn()
        {
            if (_hasReturn)
            {
                return;
            }

            _hasReturn = true;
            EnsureStatement();
            _statements[_statements.Length - 1] = _statements[_statements.Length - 1].AsReturn();
        }

        public override bool HasReturn()
        {
            return _hasReturn;
        }

        /// <summary>
        /// Unless the block already returns, makes it end by returning nil. For example, [a, b]
        /// becomes [a, b, nil] and then [a, b, nil.AsReturn()]. If the last statement is already
        /// nilNode, nothing is appended and that node itself is converted.
        /// </summary>
        public override void AppendNilReturn()
        {
            EnsureStatement();

            if (_hasReturn)
            {
                return;
            }

            // Reference comparison against the shared nilNode; any other nil-like node counts as
            // an ordinary statement.
            if ((object)_statements[_statements.Length - 1] != (object)ParseNode.nilNode)
            {
                ParseNode[] newNodes = new ParseNode[_statements.Length + 1];

                for (int i = 0; i < _statements.Length; i++)
                {
                    newNodes[i] = _statements[i];
                }

                newNodes[_statements.Length] = ParseNode.nilNode;
                _statements = newNodes;
            }

            AddReturn();
        }

        public override void CollectLiterals(CompilerUtil aCompilerUtil)
        {
            // The selector and the count literal stay null until CodeSize has run.
            if (_blockCopySelector != null)
            {
                _blockCopySelector.CollectLiterals(aCompilerUtil);
            }

            if (_argumentCountLiteral != null)
            {
                _argumentCountLiteral.CollectLiterals(aCompilerUtil);
            }

            foreach (ParseNode wrapper in _arguments)
            {
                wrapper.CollectLiterals(aCompilerUtil);
            }

            foreach (ParseNode wrapper in _statements)
            {
                wrapper.CollectLiterals(aCompilerUtil);
            }
        }

        /// <summary>
        /// Size counterpart of EmitLeadingStatements, summing StatementSize over every statement
        /// but the last. A single-statement block gives 0.
        /// </summary>
        public int LeadingStatementsSize(CompilerUtil aCompilerUtil)
        {
            int length = _statements.Length - 1;

            if (length < 1)
            {
                return 0;
            }

            int size = 0;

            for (int i = 0; i < length; i++)
            {
                size += _statements[i].StatementSize(aCompilerUtil);
            }

            return size;
        }

        /// <summary>
        /// Matches z_ps_z, which switches to the code form when the block returns.
        /// </summary>
        public override int z_qo_z(CompilerUtil aCompilerUtil)
        {
            if (_hasReturn)
            {
                return z_qp_z(aCompilerUtil);
            }

            return LeadingStatementsSize(aCompilerUtil) + _statements[_statements.Length - 1].StatementSize(aCompilerUtil);
        }

        /// <summary>
        /// Matches z_pu_z: the leading statements as statements plus the last one's CodeSize.
        /// </summary>
        public override int z_qp_z(CompilerUtil aCompilerUtil)
        {
            return LeadingStatementsSize(aCompilerUtil) + _statements[_statements.Length - 1].CodeSize(aCompilerUtil);
        }

        /// <summary>
        /// Sets the fields that GenerateCode relies on. _bodySize covers the argument stores, the
        /// inline body and, without a return, one trailing byte.
        /// </summary>
        public override int CodeSize(CompilerUtil aCompilerUtil)
        {
            _argumentCountLiteral = aCompilerUtil.LiteralOperand(new SmallInteger(this._arguments.Length), false);
            _blockCopySelector = aCompilerUtil.SendOperand(Vm.StdSelectorBlockCopy(), 1);
            // A 5-byte inline body without a return gives 6 here, and each argument then adds its
            // StoreAndPopSize.
            _bodySize = z_qp_z(aCompilerUtil) + (_hasReturn ? 0 : 1);

            foreach (ParseNode argNodeBloat in _arguments)
            {
                _bodySize += argNodeBloat.StoreAndPopSize(aCompilerUtil);
            }

            // Example: count literal size 1, send size 1 and body 6 give 1 + 1 + 1 + 2 + 6 = 11.
            // The fixed 1 and 2 are the leading byte and the jump in GenerateCode.
            return 1 + _argumentCountLiteral.CodeSize(aCompilerUtil) + _blockCopySelector.z_qt_z(aCompilerUtil, 1, false) + 2 + _bodySize;
        }
    
        /// <summary>
        /// Wraps one node as an argumentless block with that single statement. The constructor
        /// still checks it with z_pp_z.
        /// </summary>
        public static BlockNode z_qu_z(ParseNode aNode)
        {
            ParseNode[] argNodes = new ParseNode[0];
            ParseNode[] statements = new ParseNode[1];
            statements[0] = aNode;

            return new BlockNode(argNodes, statements);
        }
    }
}
