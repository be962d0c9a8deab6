/*
 * A message node that holds one constant VObject and turns it into text, equality and bytecode.
 * CollectLiterals must run before GenerateCode. CollectLiterals sets code from the index that
 * aCompilerUtil.z_rt_z returns for the value. GenerateCode then emits that code and records one
 * stack push.
 */
using antlr;
using System.Collections.Generic;
using System.IO;
using System;

namespace Welvenor
{
    public class LiteralNode : MessageNode
    {
        public VObject value;

        /// <summary>
        /// The value goes to the base constructor with the code and is also kept in the value
        /// field, which every method here reads.
        /// </summary>
        public LiteralNode(VObject aValue, int aCode) : base(aValue, aCode)
        {
            value = aValue;
        }

        /// <summary>
        /// The key is the literal value itself, so two literal nodes with equal values give equal
        /// keys.
        /// </summary>
        public override VObject GetKey()
        {
            return value;
        }

        public override void GenerateCode(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
            // Codes below 256 fit in one bytecode; larger ones go through EmitCodeWithIndex with
            // 128. Each literal pushes one stack slot.
            if (code < 256)
            {
                bytecodes.Add((System.Byte)code);
            }
            else
            {
                this.EmitCodeWithIndex(128, bytecodes);
            }
            stack.Push(this);
        }

        /// <summary>
        /// Two literal nodes are equal when their values are equal, whatever their codes. A
        /// comparison with any other object falls back to the base equality.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj is LiteralNode)
            {
                return value.Equals(((LiteralNode)obj).value);
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// The indent is not used. String values are written between double quotes, the
        /// z_hs_z.z_rl_z object is written as this, and any other value is written as its own text.
        /// </summary>
        public override void PrintOn(StringWriter sw, int indent)
        {

            if (value.GetClass() == z_hs_z.stringClass)
            {
                sw.Write('\"');
                sw.Write(value);
                sw.Write('\"');
                return;
            }

            if (value == z_hs_z.z_rl_z)
            {
                sw.Write("this");
                return;
            }

            sw.Write(value);
        }

        /// <summary>
        /// Answers true only when the held value is an integer.
        /// </summary>
        public override bool z_tw_z()
        {
            return value.IsInteger();
        }

        /// <summary>
        /// Answers the held value itself. ScriptCompiler.ArrayConstant reads element values this
        /// way.
        /// </summary>
        public override VObject z_ty_z() { return value; }

        public override void CollectLiterals(CompilerUtil aCompilerUtil)
        {
            int ct = aCompilerUtil.z_rt_z(value);

            // Indices 0 to 31 get one-byte codes 32 to 63 (index 5 gives 37). Others get 768 +
            // index (index 40 gives 808), which GenerateCode emits through EmitCodeWithIndex.
            if (ct >= 0 && ct < 32)
            {
                code = 32 + ct;
            }
            else
            {
                code = 768 + ct;
            }
        }
    }

}
