/*
 * Base of every compiler parse-tree node, built on antlr's BaseAST. Each node keeps a source span
 * (start and end line and column) that SetSource, SetStart, SetEnd and the Extend walkers fill
 * from antlr LineNumberAST nodes, and that ExtractSource later uses to cut the node's text out of
 * the source. Code generation is a set of virtual Generate and Emit methods that append bytes to a
 * shared list while a StackDepthCalculator tracks pushes and pops. Matching Size methods count
 * bytes ahead of emission, so branch and jump distances can be known before code is written. Most
 * predicates and hooks here return false, null, nil or nothing until a subclass overrides them.
 */
using System.Collections.Generic;
using System;
using System.IO;

namespace Welvenor
{
	// base for all parse trees node which is derived from an antlr AST

    public abstract class ParseNode : antlr.BaseAST
    {
        /// <summary>
        /// Static, so one set of these nodes is shared by every ParseNode instance; this class only
        /// declares them.
        /// </summary>
        protected static VariableNode selfNode;
        protected static VariableNode thisContextNode;
        protected static VariableNode superNode;
        protected static VariableNode nilNode;
        protected static VariableNode falseNode;
        protected static VariableNode trueNode;
        protected string text; 
        /// <summary>
        /// Set only by MarkDeclared and reported by IsTemp.
        /// </summary>
        protected bool isDeclared; 
        protected bool isStatic;
        /// <summary>
        /// Returned by NodeIndex; nothing in this class assigns it.
        /// </summary>
        protected int nodeIndex; 
        /// <summary>
        /// A value of -1 means the position is unset: ExtractSource returns an empty string while
        /// startLine or startColumn is negative, and ExtendPosition adopts the first node it sees
        /// while startLine is negative. ExtractSource treats lines and columns as 1-based.
        /// </summary>
        protected int startLine = -1; 
        protected int startColumn = -1; 
        protected int endLine = -1; 
        protected int endColumn = -1; 

        public ParseNode()
        {
            isDeclared = false;
            isStatic = false;
        }

        /// <summary>
        /// The three antlr initialize overrides are empty, so antlr initialization from a type and
        /// text, another AST or a token leaves this node's fields untouched.
        /// </summary>
        public override void initialize(int t, string txt)
        {
        }

        public override void initialize(antlr.collections.AST t)
        {
        }

        public override void initialize(antlr.IToken tok)
        {
        }

        public virtual VObject GetKey()
        {
            return Vm.NilObject();
        }

        /// <summary>
        /// Cuts the ToString text at its last underscore, so "count_2" gives "count" and "a_b_c"
        /// gives "a_b". A leading underscore also counts, so "_x" gives an empty string; text
        /// without one is returned whole.
        /// </summary>
        public string NameWithoutSuffix()
        {
            string src = ToString();
            if (src.IndexOf('_') >= 0)
            {
                return src.Substring(0, src.LastIndexOf('_'));
            }
            return src;
        }

        public virtual z_tl_z AsReturn()
        {
            return new z_tl_z(this);
        }
        
        public virtual bool IsBuiltIn()
        {
            return false;
        }

        /// <summary>
        /// This property and z_um_z below, with z_ul_z and z_uk_z further down, read and write
        /// endColumn, startColumn, endLine and startLine directly.
        /// </summary>
        public int z_un_z
        {
            get { return endColumn; }
            set { endColumn = value; }
        }

        public int z_um_z
        {
            get { return startColumn; }
            set { startColumn = value; }
        }

        /// <summary>
        /// Writes one space per level; an indent of zero or less writes nothing.
        /// </summary>
        public void WriteIndent(StringWriter sw, int indent)
        {
            for (int i = 0; i < indent; i++)
            {
                sw.Write(" ");
            }
        }

        public virtual void PrintOn(StringWriter sw, int indent)
        {
        }

        /// <summary>
        /// Converts the 1-based line and column pair into string offsets by skipping line-1
        /// newlines, then cuts an inclusive range. For source "ab\ncdef" with a start of 2:2 and an
        /// end of 2:3, start is 4 and end is 5, giving "de". Only the start position is checked for
        /// being set.
        /// </summary>
        public string ExtractSource(string source)
        {
            string res;
            if (startLine >= 0 && startColumn >= 0)
            {
                int start = 0;
                int end = 0;
                for (int i=0; i<startLine-1; i++)
                {
                    // If the source has fewer newlines than the line number, IndexOf returns -1
                    // and the offset falls back to 0.
                    start = source.IndexOf('\n', start) + 1;
                }
                start += startColumn - 1;
                // When the eight characters ending one before start read "function", start moves
                // back 9 so the keyword and the character after it are included. A node at column
                // 10 of "function f" thus extracts from offset 0.
                if (start >= 9 && source.Substring(start-9, 8) == "function")
                    start -= 9;
                for (int i = 0; i < endLine - 1; i++)
                {
                    end = source.IndexOf('\n', end) + 1;
                }
                end += endColumn - 1;
                res = source.Substring(start, end - start + 1);
            }
            else
                res = "";
            return res;
        }

        /// <summary>
        /// Emits the conditional or unconditional jump that ends a statement and counts its bytes
        /// exactly as BranchSize does. The tested value is first popped from the stack calculator.
        /// A distance of 0 emits the pop byte, and a true condition always takes the two-byte long
        /// form with base 168.
        /// </summary>
        public void GenerateBranch(bool condition, int dist, StackDepthCalculator stack, List<byte> bytecodes)
        {
            stack.Pop(1);
            if (dist == 0) // last statement
            {
                EmitPop(stack, bytecodes);
            }
            else if (condition) // not a test statement
            {
                EmitLongJump(dist, 168, bytecodes);
            }
            else
            {
                // Distances 1 to 8 take one byte, 151 plus the distance, so 3 gives 154. Larger or
                // negative distances use EmitLongJump with base 172, so 300 gives 173 and 44.
                switch (dist) // jump depending on result of test
                {
                    case 0:
                    case 1:
                        bytecodes.Add(152);
                        break;
                    case 2:
                        bytecodes.Add(153);
                        break;
                    case 3:
                        bytecodes.Add(154);
                        break;
                    case 4:
                        bytecodes.Add(155);
                        break;
                    case 5:
                        bytecodes.Add(156);
                        break;
                    case 6:
                        bytecodes.Add(157);
                        break;
                    case 7:
                        bytecodes.Add(158);
                        break;
                    case 8:
                        bytecodes.Add(159);
                        break;
                    default:
                        EmitLongJump(dist, 172, bytecodes);
                        break;
                }
            }
        }
        
        /// <summary>
        /// GenerateCode leaves one value counted on the stack calculator; it is removed there
        /// before the pop byte is appended, because EmitPop itself never touches the calculator.
        /// StatementSize counts the extra byte.
        /// </summary>
        public virtual void GenerateStatement(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
            GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset); // gen code
            stack.Pop(); // remove it from the stack
            EmitPop(stack, bytecodes);
        }

        public virtual void z_ps_z(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
            GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

      	public virtual void z_pu_z(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
 	        GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        /// <summary>
        /// Appends byte 124 after the value without popping the stack calculator; DiscardedSize
        /// counts that one extra byte.
        /// </summary>
        public virtual void GenerateDiscarded(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
            GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            bytecodes.Add(124);
        }

        public virtual void GenerateCode(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
            // do nothing, should be overridden
        }

        /// <summary>
        /// Distances 1 to 8 take one byte, 143 plus the distance (144 to 151), and 0 emits nothing.
        /// Every other distance, including a negative one, goes through EmitLongJump with base 164.
        /// </summary>
        public void GenerateJump(int dist, List<byte> bytecodes)
        {
            switch (dist)
            {
                case 1:
                    bytecodes.Add(144);
                    break;
                case 2:
                    bytecodes.Add(145);
                    break;
                case 3:
                    bytecodes.Add(146);
                    break;
                case 4:
                    bytecodes.Add(147);
                    break;
                case 5:
                    bytecodes.Add(148);
                    break;
                case 6:
                    bytecodes.Add(149);
                    break;
                case 7:
                    bytecodes.Add(150);
                    break;
                case 8:
                    bytecodes.Add(151);
                    break;
                case 0:
                    break;
                default:
                    EmitLongJump(dist, 164, bytecodes);
                    break;
            }
        }

        public virtual void EmitStorePrologue(StackDepthCalculator stack, List<byte> bytecodes)
        {
            // do nothing, should be overridden
        }

        public virtual void EmitCodeWithIndex(int code, List<byte> bytecodes)
        {
            // do nothing, should be overridden
        }

        /// <summary>
        /// Writes two bytes, the base plus d/256 and then d%256. For dist 300 and base 164 this
        /// gives 165 and 44. A negative distance is offset by 1024 and the base lowered by 4, so
        /// dist -10 gives d 1014, code 160, and bytes 163 and 246. Only distances from -1024 to
        /// 1023 fall outside the Vm.Error calls.
        /// </summary>
        public virtual void EmitLongJump(int dist, int longcode, List<byte> bytecodes)
        {
            int code = longcode;
            int d = dist;
            if (d < 0) 
            {
                d = d + 1024;
                code = code - 4;
            }
            else if (d > 1023)
            {
                Vm.Error("Block cannot be greater than 1K bytes.");
            }

            if (d < 0)
            {
                Vm.Error("Block cannot be greater than 1K bytes.");
            }
            bytecodes.Add((byte)(d / 256 + code));
            bytecodes.Add((byte)(d % 256));
        }
        
        public void EmitOp(int op, List<byte> bytecodes) 
        {
            bytecodes.Add((byte) op);
        }

        public virtual void GenerateAddress(StackDepthCalculator stack, List<byte> bytecodes)
        {
            // do nothing, should be overridden
        }
        
        public virtual void GenerateStore(StackDepthCalculator stack, List<byte> bytecodes)
        {
            // do nothing, should be overridden
        }

        public virtual void z_pb_z(CompilerUtil aCompilerUtil)
        {
            // do nothing, should be overridden
        }

        public virtual ParseNode GetReceiver()
        {
            // do nothing, should be overridden
            return null;
        }

        public virtual ParseNode z_ub_z()
        {
            // do nothing, should be overridden
            return null;
        }

        public virtual bool IsAssignment()
        {
            return false;
        }

        public virtual bool IsBlock()
        {
            return false;
        }

        public virtual bool IsCascade()
        {
            return false;
        }

        public virtual bool z_tw_z()
        {
            return false;
        }

        public virtual bool z_pp_z()
        {
            return false;
        }

        public virtual bool z_qi_z(ParseNode aNode)
        {
            return false;
        }

        public virtual bool IsSequence()
        {
            return false;
        }

        public virtual bool IsMessage()
        {
            return false;
        }

        public virtual bool IsLiteral()
        {
            return false;
        }

        public virtual bool IsSelector()
        {
            return false;
        }

        public virtual bool IsSend()
        {
            return false;
        }

        public virtual bool IsFunction()
        {
            return false;
        }

        public virtual bool IsNil()
        {
            return false;
        }

        public virtual bool IsPrimitive()
        {
            return false;
        }

        public virtual bool IsStatic()
        {
            return isStatic;
        }

        public virtual bool IsSuper()
        {
            return false;
        }

        public virtual bool IsSelf()
        {
            return false;
        }

        public virtual bool IsArray()
        {
            return false;
        }

        public virtual bool IsTemp()
        {
            return isDeclared;
        }

        public virtual bool z_uc_z()
        {
            return false;
        }

        public virtual VObject z_oo_z()
        {
            return Vm.NilObject();
        }

        public virtual VObject z_ty_z()
        {
            return Vm.NilObject();
        }

        public virtual void BeginScope()
        {
        }

        public virtual void EndScope()
        {
        }

        public virtual ParseNode Simplify()
        {
            return this;
        }

        public virtual int ArgumentCount()
        {
            return 0;
        }

        // Block protocol (HasNoArguments, HasReturn, FirstArgument, AddReturn, AppendNilReturn) and
        // DetachReceiver; BlockNode, MethodNode, z_tl_z and z_to_z override them.
        public virtual bool HasNoArguments()
        {
            return false;
        }

        public virtual bool HasReturn()
        {
            return false;
        }

        public virtual bool IsImplicitNil()
        {
            return false;
        }

        public virtual ParseNode FirstArgument()
        {
            return null;
        }

        public virtual void AddReturn()
        {
        }

        public virtual void AppendNilReturn()
        {
        }

        public virtual ParseNode DetachReceiver()
        {
            return null;
        }

        public int NodeIndex()
        {
            return nodeIndex;
        }

        /// <summary>
        /// Only appends byte 135; callers adjust the stack calculator themselves.
        /// </summary>
        public void EmitPop(StackDepthCalculator stack, List<byte> bytecodes) 
        {
            bytecodes.Add(135);
        }
        
        public virtual void Finish()
        {
        }

        public virtual bool IsEmpty()
        {
            return false;
        }

        public virtual void Reset()
        {
        }

        public int z_ul_z
        {
            get { return endLine; }
            set { endLine = value; }
        }

        public int z_uk_z
        {
            get { return startLine; }
            set { startLine = value; }
        }

        public virtual void CollectLiterals(CompilerUtil aCompilerUtil)
        {
        }

        /// <summary>
        /// After this call IsTemp returns true and IsStatic returns the given flag.
        /// </summary>
        public void MarkDeclared(bool isStatic)
        {
            this.isStatic = isStatic;
            isDeclared = true;
        }

        /// <summary>
        /// Returns the byte counts GenerateBranch emits: 1 for the last statement, 2 for a long
        /// unconditional jump, 1 for test distances 1 to 8, and 2 otherwise, including negative
        /// distances.
        /// </summary>
        public int BranchSize(bool condition, int dist)
        {
            if (dist == 0) // last statement
            {
                return 1;
            }
            else if (condition) // not a test statement
            {
                return 2;
            }
            else
            {
                switch (dist) // jump depending on result of test
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        return 1;
                    default:
                        return 2;
                }
            }
        }

        /// <summary>
        /// Gives the node a single-line span whose end column is the token's column plus its text
        /// length. Any object that is not a LineNumberAST is ignored, leaving the position
        /// unchanged.
        /// </summary>
        public virtual void SetSource(object o)
        {
            if (! (o is antlr.LineNumberAST))
				return;
            antlr.LineNumberAST lnast = (antlr.LineNumberAST)o;
            startLine = endLine = lnast.Line;
            startColumn = lnast.Column;
            endColumn = lnast.Column + lnast.getText().Length;
        }
        
        /// <summary>
        /// With ExtendFromSiblings this forms a mutual recursion. It covers the given node, its
        /// descendants, and its later siblings with their descendants, widening the span by each
        /// node. The casts assume every node is a LineNumberAST; a null link simply ends a loop.
        /// </summary>
        protected void ExtendFromChildren(antlr.LineNumberAST ast) 
        {
			for (antlr.LineNumberAST o = ast; o != null; o = (antlr.LineNumberAST)o.getFirstChild()) 
			{
				ExtendPosition(o);
				ExtendFromSiblings((antlr.LineNumberAST)o.getNextSibling());
            }
        }

        protected void ExtendFromSiblings(antlr.LineNumberAST ast) 
        {
  			for (antlr.LineNumberAST o = ast; o != null; o = (antlr.LineNumberAST)o.getNextSibling()) 
  			{
  				ExtendPosition(o);
  				ExtendFromChildren((antlr.LineNumberAST)o.getFirstChild());
            }
        }
        
        /// <summary>
        /// Widens the span by one node. The first node sets the whole span, and a node on an
        /// earlier line moves only the start while one on a later line moves only the end. On the
        /// start line the start column takes the minimum, and on the end line the end column takes
        /// the maximum of the column plus text length. For a span 3:5–3:12 and a node "ab" at 3:2,
        /// the start column becomes 2 and the end stays 12.
        /// </summary>
        protected void ExtendPosition(antlr.LineNumberAST ast)
        {
            if (startLine < 0)
            {
                startLine = endLine = ast.Line;
                startColumn = ast.Column;
                endColumn = ast.Column + ast.getText().Length;
                return;
            }
            if (ast.Line >= 0 && ast.Line < startLine)
            {
                startLine = ast.Line;
                startColumn = ast.Column;
                return;
            }
            else if (ast.Line > endLine)
            {
                endLine = ast.Line;
                endColumn = ast.Column + ast.getText().Length;
                return;
            }
            else if (ast.Line >= 0 && ast.Line == startLine)
            {
				startColumn = Math.Min(startColumn, ast.Column);
            }
            if (ast.Line >= 0 && ast.Line == endLine)
            {
            	endColumn = Math.Max(endColumn, ast.Column + ast.getText().Length);
            }
        }

        /// <summary>
        /// Takes the node's own position if its line is non-negative. Otherwise it tries only the
        /// first child, then the next sibling, one level deep.
        /// </summary>
        protected void SetStart(object o) 
        {
            if (! (o is antlr.LineNumberAST))
                return;

            antlr.LineNumberAST lnast = (antlr.LineNumberAST)o;
            if (lnast.Line >= 0)
            {
                startLine = lnast.Line;
                startColumn = lnast.Column;
                return;
            }
            if (lnast.getFirstChild() != null)
            {
                startLine = ((antlr.LineNumberAST)lnast.getFirstChild()).Line;
                startColumn = ((antlr.LineNumberAST)lnast.getFirstChild()).Column;
                return;
            }
            if (lnast.getNextSibling() != null)
            {
                startLine = ((antlr.LineNumberAST)lnast.getNextSibling()).Line;
                startColumn = ((antlr.LineNumberAST)lnast.getNextSibling()).Column;
            }
        }

        /// <summary>
        /// Unlike SetSource, the end column here is the token's own column, without adding the text
        /// length.
        /// </summary>
        protected void SetEnd(object o)
        {
            if (! (o is antlr.LineNumberAST))
                return;
            antlr.LineNumberAST lnast = (antlr.LineNumberAST)o;
            endLine = lnast.Line;
            endColumn = lnast.Column;
        }

		/// <summary>
		/// The extra byte is the pop GenerateStatement appends; MessageNode overrides this with 0
		/// because its GenerateStatement emits nothing.
		/// </summary>
		public virtual int StatementSize(CompilerUtil aCompilerUtil)
        {
            return CodeSize(aCompilerUtil) + 1;
        }

        public virtual int z_qo_z(CompilerUtil aCompilerUtil)
        {
            return StatementSize(aCompilerUtil);
        }

        public virtual int z_qp_z(CompilerUtil aCompilerUtil)
        {
            return CodeSize(aCompilerUtil);
        }

        public virtual int DiscardedSize(CompilerUtil aCompilerUtil)
        {
            return CodeSize(aCompilerUtil) + 1;
        }

        public virtual int AddressSize(CompilerUtil aCompilerUtil)
        {
            return 0;
        }

        public virtual int StoreAndPopSize(CompilerUtil aCompilerUtil)
        {
            return 0;
        }

        public virtual int CodeSize(CompilerUtil aCompilerUtil)
        {
            return 0;
        }

        /// <summary>
        /// Counts 1 byte for distances 0 to 8 and 2 for any other, including negative distances
        /// that GenerateJump sends to EmitLongJump.
        /// </summary>
        public int JumpSize(int dist)
        {
            switch (dist)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    return 1;
                default:
                    return 2;
            }
        }

        public virtual void Bind(VObject ignored)
        {
        }
    }
}
