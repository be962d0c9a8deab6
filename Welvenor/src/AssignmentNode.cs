/*
 * Compiles an assignment of a value node to a variable node into bytecode, in a statement form and
 * an expression form. Both forms emit the variable's store prologue, then the value's code, then a
 * final variable step: GenerateStatement ends with GenerateStore, and GenerateCode ends with
 * GenerateAddress. StatementSize pairs with the statement form and CodeSize with the expression
 * form. Literal collection and z_pb_z reach only the value node.
 */
using System.IO;
using System.Collections.Generic;

namespace Welvenor
{
    public class AssignmentNode : ParseNode
    {
        private CompilerUtil _encoder;
        private ParseNode _value;
        private VariableNode _variable;

        public AssignmentNode(VariableNode variable, ParseNode val, CompilerUtil encoder)
        {
            this._variable = variable;
            this._value = val;
            this._encoder = encoder;
        }

        /// <summary>
        /// Statement form, sized by StatementSize as the value's CodeSize plus the variable's
        /// StoreAndPopSize.
        /// </summary>
        public override void GenerateStatement(CompileStack stack, System.Collections.Generic.List<byte> bytecodes, System.Collections.Generic.List<int> msgBreakArray, System.Collections.Generic.List<int[]> msgLocationArray, int rowoffset)
        {
            // The prologue goes before the value's code and the store after it, the same order
            // GenerateCode uses.
            _variable.EmitStorePrologue(stack, bytecodes);
            _value.GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            _variable.GenerateStore(stack, bytecodes);
        }

        /// <summary>
        /// Expression form, sized by CodeSize as the value's CodeSize plus the variable's
        /// AddressSize.
        /// </summary>
        public override void GenerateCode(CompileStack stack, System.Collections.Generic.List<byte> bytecodes, System.Collections.Generic.List<int> msgBreakArray, System.Collections.Generic.List<int[]> msgLocationArray, int rowoffset)
        {
            _variable.EmitStorePrologue(stack, bytecodes);
            _value.GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            _variable.GenerateAddress(stack, bytecodes);
        }

        /// <summary>
        /// Only the value is visited; the variable node is not passed to z_pb_z.
        /// </summary>
        public override void z_pb_z(CompilerUtil aCompilerUtil)
        {
            _value.z_pb_z(aCompilerUtil);
        }

        /// <summary>
        /// Prints "variable = value" on one line with no trailing semicolon; BlockNode.PrintOn adds
        /// the ";" and the line break.
        /// </summary>
        public override void PrintOn(System.IO.StringWriter sw, int indent)
        {
            _variable.PrintOn(sw, indent);
            sw.Write(" = ");
            _value.PrintOn(sw, indent);
        }

        public override bool IsAssignment()
        {
            return true;
        }

        /// <summary>
        /// Only the value's literals are collected here.
        /// </summary>
        public override void CollectLiterals(CompilerUtil aCompilerUtil)
        {
            _value.CollectLiterals(aCompilerUtil);
        }

        public override int StatementSize(CompilerUtil aCompilerUtil)
        {
            return _value.CodeSize(aCompilerUtil) + _variable.StoreAndPopSize(aCompilerUtil);
        }

        public override int CodeSize(CompilerUtil aCompilerUtil)
        {
            return _value.CodeSize(aCompilerUtil) + _variable.AddressSize(aCompilerUtil);
        }
    }
}
