using System;
using System.Collections.Generic;
using System.IO;
namespace Welvenor
{
    public class z_tl_z: ParseNode {
        private ParseNode expression;
        public z_tl_z(ParseNode expression) {
            this.expression = expression;
            // The four z_u* fields are copied from the wrapped expression, so this node reports
            // the same values.
            this.z_um_z = expression.z_um_z;
            this.z_un_z = expression.z_un_z;
            this.z_uk_z = expression.z_uk_z;
            this.z_ul_z = expression.z_ul_z;
        }
        public override VObject z_oj_z() {
            return this.expression.z_oj_z();
        }

        public override z_tl_z AsReturn() {
            // This node returns itself as the return-statement node.
            return this;
        }

        public override void z_wo_z(StackDepthCalculator stack, List<Byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset) {
            this.expression.z_wo_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        public override void z_oy_z(StackDepthCalculator stack, List<Byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset) {
            this.expression.z_wo_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        public override void z_pb_z(CompilerUtil aCompilerUtil) {
            this.expression.z_pb_z(aCompilerUtil);
        }

        public override bool z_pp_z() {
            // This is always true for a return node, whatever the expression.
            return true;
        }

        public override bool IsImplicitNil() {
            return this.expression.IsNil();
        }

        public override bool z_uc_z() {
            return this.expression.z_uc_z();
        }

        public override void z_on_z(StringWriter sw, int indent) {
            // The printed form is "return " followed by the expression's own text at the same
            // indent.
            sw.Write("return ");
            this.expression.z_on_z(sw, indent);
        }

        public override void z_pd_z(CompilerUtil aCompilerUtil) {
            this.expression.z_pd_z(aCompilerUtil);
        }

        public override int z_xk_z(CompilerUtil aCompilerUtil) {
            return this.expression.z_xk_z(aCompilerUtil);
        }

        public override int z_or_z(CompilerUtil aCompilerUtil) {
            return this.expression.z_xk_z(aCompilerUtil);
        }
    }
}
