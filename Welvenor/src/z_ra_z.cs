/*
 * A parse node whose two code-generation overrides emit nothing, leaving the bytecode, breakpoint
 * and location lists unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Welvenor
{
    class z_ra_z : ParseNode
    {
        public z_ra_z()
        {
        }
        /// <summary>
        /// The stack depth calculator is left untouched as well.
        /// </summary>
        public override void GenerateStatement(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
        }
        public override void GenerateCode(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
        }
    }
}
