/*
 * Wraps an expression node as a return statement. Keys, literal collection, checks and position
 * values are taken from the inner expression, and printing adds the prefix "return ". Both code
 * generation paths emit the expression's discarded form, and both size queries report that same
 * size.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace Welvenor
{
    public class z_tl_z: ParseNode {
        private ParseNode expression;
        public z_tl_z(ParseNode expression) {
            this.expression = expression;
            // Copies the four z_um_z to z_ul_z values from the wrapped expression, so this node
            // reports the same ones.
            this.z_um_z = expression.z_um_z;
            this.z_un_z = expression.z_un_z;
            this.z_uk_z = expression.z_uk_z;
            this.z_ul_z = expression.z_ul_z;
        }
        public override VObject GetKey() {
            return this.expression.GetKey();
        }

        public override z_tl_z AsReturn() {
            return this;
        }

        public override void GenerateDiscarded(StackDepthCalculator stack, List<Byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset) {
            this.expression.GenerateDiscarded(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        public override void GenerateCode(StackDepthCalculator stack, List<Byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset) {
            // Produces the same output as GenerateDiscarded, because the full-value path also
            // emits the expression's discarded form.
            this.expression.GenerateDiscarded(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        public override void z_pb_z(CompilerUtil aCompilerUtil) {
            this.expression.z_pb_z(aCompilerUtil);
        }

        public override bool z_pp_z() {
            return true;
        }

        public override bool IsImplicitNil() {
            // A return counts as implicit nil exactly when its expression is nil.
            return this.expression.IsNil();
        }

        public override bool z_uc_z() {
            return this.expression.z_uc_z();
        }

        public override void PrintOn(StringWriter sw, int indent) {
            sw.Write("return ");
            this.expression.PrintOn(sw, indent);
        }

        public override void CollectLiterals(CompilerUtil aCompilerUtil) {
            this.expression.CollectLiterals(aCompilerUtil);
        }

        public override int DiscardedSize(CompilerUtil aCompilerUtil) {
            return this.expression.DiscardedSize(aCompilerUtil);
        }

        public override int CodeSize(CompilerUtil aCompilerUtil) {
            // Must equal the number of bytes GenerateCode emits, which is the discarded form, so
            // this uses DiscardedSize rather than the expression's CodeSize.
            return this.expression.DiscardedSize(aCompilerUtil);
        }
    }
}
