using System.Collections.Generic;
using System.IO;

namespace Welvenor
{
	// MessageNode acts as a base class for all nodes that represent single symbol or selector objects.

    public abstract class MessageNode : ParseNode 
    {
        protected int code;
        protected VObject key;

        /// <summary>
        /// The key is what GetKey, GetValue and PrintOn return. The code decides how
        /// EmitCodeWithIndex and CodeSize encode the node.
        /// </summary>
        public MessageNode(VObject key, int code)
        {
            this.key = key;
            this.code = code;
        }

        public override VObject GetKey()
        {
            return key;
        }

        /// <summary>
        /// Emits nothing, consistent with StatementSize returning 0.
        /// </summary>
        public override void GenerateStatement(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
            // do nothing
        }

        /// <summary>
        /// Packs the code into one index byte as high*64 + low, after a mode byte. Code 40 gives
        /// high 2 and low 8, so the byte is 136. Code 300 gives low 44 and high 0, so the byte is
        /// 44. Codes 96..255 raise an error, and a low above 63 takes the three-byte form 132.
        /// </summary>
        public override void EmitCodeWithIndex(int mode, List<byte> bytecodes)
        {
            int low = 0; 
            int high = 0;
                            
            if (code < 256) // must be a selector code
            {
                if (code < 16)
                {
                    high = 0;
                    low = code;
                }
                else if (code < 32)
                {
                    high = 1;
                    low = code - 16;
                }
                else if (code < 96)
                {
                    high = code / 32 + 1;
                    low = code % 32;
                }
                else
                {  // sends are handed in SelectorNode
                    Vm.Error("Sends should be handled in SelectorNode");
                }
            }
            else // selector code is between 256 and 1023
            {
                low = code % 256;
                high = code / 256 - 1;
            }
            if (low <= 63) 
            {
                bytecodes.Add((byte)mode);
                bytecodes.Add((byte)(high*64 + low));
            }
            else
            {
                // Double extended form 132: push (128) of a field, literal or literal variable
                // takes operation 2, 3 or 4, a store (129) 5 or 7, and a pop-store (130) 6.
                bytecodes.Add(132);
                bytecodes.Add((byte)(32 * (mode == 128 ? (high == 0 ? 2 : high + 1) : mode == 129 ? (high == 0 ? 5 : 7) : 6)));
                bytecodes.Add((byte)low);
            }
        }

        public override void PrintOn(StringWriter sw, int indent)
        {
            sw.Write(key.ToString());
        }
        
        public override VObject z_oo_z()
        {
            return key;
        }

        public override int StatementSize(CompilerUtil aCompilerUtil)
        {
            return 0;
        }

        /// <summary>
        /// Codes below 256 take one byte. Larger codes take two when the low byte fits in six bits,
        /// and three otherwise.
        /// </summary>
        public override int CodeSize(CompilerUtil aCompilerUtil)
        {
            if (code < 256)
            {
                return 1;
            }
            else if (code % 256 <= 63)
            {
                return 2;
            }
            else 
            {
                return 3;
            }
        }

    }
}
