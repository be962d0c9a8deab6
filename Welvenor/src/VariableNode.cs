/*
 * Turns a named variable into bytecode from its numeric code: codes below 256 use one- or two-byte
 * forms, while larger codes go through MessageNode.EmitCodeWithIndex. GenerateCode pushes the
 * value with mode 128, GenerateAddress uses mode 129 and GenerateStore uses short store bytes or
 * mode 130. AddressSize and StoreAndPopSize count those bytes in advance.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welvenor
{
	// VariableNode is a subclass of MessageNode and represents a named variable.
	
    public class VariableNode : MessageNode 
    {
        /// <summary>
        /// Returned as given, possibly null, by z_ub_z.
        /// </summary>
        private ParseNode initialValue;
        private z_gs_z name;
        
        /// <summary>
        /// This form uses the name itself as the key, while the second constructor takes a separate
        /// key.
        /// </summary>
        public VariableNode(z_gs_z name, int aCode, ParseNode initvalue) : base(name, aCode)
        {
            initialValue = initvalue;
            this.name = name;
        }
        
        public VariableNode(z_gs_z name, VObject aKey, int aCode,  ParseNode initvalue) : base(aKey, aCode)
        {
            initialValue = initvalue;
            this.name = name;
        }
            
        public override bool IsBuiltIn()
        {
            // Only codes below 115 count as built in.
            return code < 115;
        }

        public override void GenerateCode(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset)
        {
            // A code below 256 is emitted as its own byte, except 133, which is emitted as 112.
            // Larger codes use mode 128, so code 300 gives 128 and 44, and code 356 (low 100)
            // gives 132, 64 and 100. The stack calculator gains one entry in every case.
            if (code < 256)
            {
                if (code == 133) 
                { 
                    bytecodes.Add(112); 
                } 
                else 
                {
                    bytecodes.Add((byte)code);
                }
                stack.Push(this);
                return;
            }
            EmitCodeWithIndex(128, bytecodes);
            stack.Push(this);
        }

        public override void GenerateAddress(StackDepthCalculator stack, List<byte> bytecodes)
        {
            // Leaves the stack calculator unchanged; AddressSize counts these bytes.
            EmitCodeWithIndex(129, bytecodes);
        }
        
        public override void GenerateStore(StackDepthCalculator stack, List<byte> bytecodes)
        {
            // Codes 0 to 7 store with bytes 96 to 103, and 16 to 23 with 104 to 111, one byte
            // each. Other codes go through mode 130, so code 10 gives 130 and 10.
            switch (code)
            {
                case 0: 
                    bytecodes.Add(96);
                    break;
                case 1: 
                    bytecodes.Add(97);
                    break;
                case 2: 
                    bytecodes.Add(98);
                    break;
                case 3: 
                    bytecodes.Add(99);
                    break;
                case 4: 
                    bytecodes.Add(100);
                    break;
                case 5: 
                    bytecodes.Add(101);
                    break;
                case 6: 
                    bytecodes.Add(102);
                    break;
                case 7: 
                    bytecodes.Add(103);
                    break;
                case 16: 
                    bytecodes.Add(104);
                    break;
                case 17: 
                    bytecodes.Add(105);
                    break;
                case 18: 
                    bytecodes.Add(106);
                    break;
                case 19: 
                    bytecodes.Add(107);
                    break;
                case 20: 
                    bytecodes.Add(108);
                    break;
                case 21: 
                    bytecodes.Add(109);
                    break;
                case 22: 
                    bytecodes.Add(110);
                    break;
                case 23: 
                    bytecodes.Add(111);
                    break;
                default:
                    // Page-4 codes with a low byte above 63 use the mode-129 form plus a separate
                    // pop. Code 1100 gives 132, 224, 76 and then 135, the four bytes
                    // StoreAndPopSize reports. Only this branch pops the stack calculator.
                    if (code >= 256 && code % 256 > 63 && code / 256 == 4)
                    {
                        EmitCodeWithIndex(129, bytecodes);
                        EmitPop(stack, bytecodes);
                        stack.Pop();
                        return;
                    }
                    EmitCodeWithIndex(130, bytecodes);
                    break;
            }
        }

        /// <summary>
        /// Strips the name from its last underscore only when that underscore is not the first
        /// character, so "x_3" prints "x" but "_x" prints unchanged.
        /// </summary>
        public override void PrintOn(StringWriter sw, int indent)
        {
            string source = name.ToString();
            int loc = source.LastIndexOf('_');
            if (loc > 0)
            {
                source = source.Substring(0, loc);
            }
            sw.Write(source);
        }
  	
        public override ParseNode z_ub_z()
        {
            return initialValue;
        }

        public override bool z_uc_z()
        {
            return true;
        }

        public override bool IsNil()
        {
            return ReferenceEquals(this.key, z_hs_z.z_rl_z); // check for nil
        }

        /// <summary>
        /// Mirrors EmitCodeWithIndex: 2 bytes unless the code is 256 or more with a low byte above
        /// 63, which takes the three-byte form.
        /// </summary>
        public override int AddressSize(CompilerUtil aCompilerUtil)
        {
            if (code < 256)
            {
                return 2;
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

        /// <summary>
        /// Codes 0..7 and 16..23 are sized as one byte, as GenerateStore emits them. Codes on page
        /// 1 or 4 whose low byte exceeds 63 take 3 or 4 bytes, and other pages with such a low byte
        /// report 0.
        /// </summary>
        public override int StoreAndPopSize(CompilerUtil aCompilerUtil)
        {
            if (code < 8 || (code >= 16 && code < 24))
            {
                return 1;
            }
            else if (code < 256) 
            {
                return 2;
            }
            else if (code % 256 <= 63)
            {
                return 2;
            }
            else if (code / 256 == 1)
            {
                return 3;
            }
            else if (code / 256 == 4)
            {
                return 4;
            }
            else 
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the name rather than the key, so NameWithoutSuffix in ParseNode works on the
        /// name.
        /// </summary>
        public override string ToString()
        {
            return name.ToString();
        }

    }
}
