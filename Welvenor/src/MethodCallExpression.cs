/*
 * Emits bytecode for one message send and reports how many bytes that send takes. EmitSend pops
 * the arguments from the stack-depth tracker, then picks the shortest encoding that the code,
 * argument count and super flag allow: one opcode byte, two bytes with the count and selector
 * index packed together, or three bytes. z_qt_z repeats the same tests and returns 1, 2 or 3, so
 * any change to one branch has to be made in both.
 */
namespace Welvenor {
    using System.Collections.Generic;

public class MethodCallExpression :MessageNode {

  public MethodCallExpression(z_gs_z aSymbol, int aCode) : base(aSymbol, aCode) {
  }

  /// <summary>
  /// Shorthand for a send that is not to super.
  /// </summary>
  public void EmitSend(StackDepthCalculator stack, int nArgs, List<byte> bytecodes) {
    EmitSend(stack, nArgs, bytecodes, false);
  }

  public void EmitSend(StackDepthCalculator stack, int nArgs, List<byte> bytecodes, bool supered) {
    // Pops nArgs entries before any byte is chosen, so the encoding picked below never changes the
    // stack effect.
    stack.Pop(nArgs);
    
    // The one-byte form applies only to non-super sends with code up to 223 and at most two
    // arguments.
    if (! supered && (code <= 223) && (nArgs < 3)) {
      // A code below 208 is its own opcode, whatever the argument count.
      if (code < 208) {
        bytecodes.Add((byte)code);
        return;
      }

      // Codes 208 to 223 map to 208 + 16*nArgs + (code - 208), so 210 with one argument gives
      // 226.
      switch (nArgs) {
        case 0: 
	  switch (code) {
	    case 208:    bytecodes.Add((byte)208); return; 
	    case 209:    bytecodes.Add((byte)209); return; 
	    case 210:    bytecodes.Add((byte)210); return; 
	    case 211:    bytecodes.Add((byte)211); return; 
	    case 212:    bytecodes.Add((byte)212); return; 
	    case 213:    bytecodes.Add((byte)213); return; 
	    case 214:    bytecodes.Add((byte)214); return; 
	    case 215:    bytecodes.Add((byte)215); return; 
	    case 216:    bytecodes.Add((byte)216); return; 
	    case 217:    bytecodes.Add((byte)217); return; 
	    case 218:    bytecodes.Add((byte)218); return; 
	    case 219:    bytecodes.Add((byte)219); return; 
	    case 220:    bytecodes.Add((byte)220); return; 
	    case 221:    bytecodes.Add((byte)221); return; 
	    case 222:    bytecodes.Add((byte)222); return; 
	    case 223:    bytecodes.Add((byte)223); return;
	  }
	  break;
        case 1: 
	  switch (code) {
	    case 208:    bytecodes.Add((byte)224); return; 
	    case 209:    bytecodes.Add((byte)225); return; 
	    case 210:    bytecodes.Add((byte)226); return; 
	    case 211:    bytecodes.Add((byte)227); return; 
	    case 212:    bytecodes.Add((byte)228); return; 
	    case 213:    bytecodes.Add((byte)229); return; 
	    case 214:    bytecodes.Add((byte)230); return; 
	    case 215:    bytecodes.Add((byte)231); return; 
	    case 216:    bytecodes.Add((byte)232); return; 
	    case 217:    bytecodes.Add((byte)233); return; 
	    case 218:    bytecodes.Add((byte)234); return; 
	    case 219:    bytecodes.Add((byte)235); return; 
	    case 220:    bytecodes.Add((byte)236); return; 
	    case 221:    bytecodes.Add((byte)237); return; 
	    case 222:    bytecodes.Add((byte)238); return; 
	    case 223:    bytecodes.Add((byte)239); return;
	  }
	  break;
        case 2: 
	  switch (code) {
	    case 208:    bytecodes.Add((byte)240); return; 
	    case 209:    bytecodes.Add((byte)241); return; 
	    case 210:    bytecodes.Add((byte)242); return; 
	    case 211:    bytecodes.Add((byte)243); return; 
	    case 212:    bytecodes.Add((byte)244); return; 
	    case 213:    bytecodes.Add((byte)245); return; 
	    case 214:    bytecodes.Add((byte)246); return; 
	    case 215:    bytecodes.Add((byte)247); return; 
	    case 216:    bytecodes.Add((byte)248); return; 
	    case 217:    bytecodes.Add((byte)249); return; 
	    case 218:    bytecodes.Add((byte)250); return; 
	    case 219:    bytecodes.Add((byte)251); return; 
	    case 220:    bytecodes.Add((byte)252); return; 
	    case 221:    bytecodes.Add((byte)253); return; 
	    case 222:    bytecodes.Add((byte)254); return; 
	    case 223:    bytecodes.Add((byte)255); return;
	  }
	  break;
        // Reached only for a negative nArgs, and emits nothing.
        default:
	  return;
      }
    } 
    
    // Codes below 256 are offset from 208 and larger ones keep their low byte, so 230 gives 22 and
    // 300 gives 44.
    int operatorCode = code < 256 ? code - 208 : code % 256;
    
    // The second byte packs nArgs into the top three bits and the index into the low five. Code
    // 230 with one argument emits 131 then 1*32 + 22 = 54, and a super send uses 133 instead of
    // 131.
    if ((operatorCode <= 31) && (nArgs <= 7)) {
      bytecodes.Add(supered ? (byte)(133) : (byte)(131));
      bytecodes.Add((byte)(nArgs * 32 + operatorCode));
    } else if (! supered && (operatorCode <= 63) && (nArgs <= 3)) {
      bytecodes.Add((byte)134);
      bytecodes.Add((byte)(nArgs * 64 + operatorCode));
    } else {
      // The fallback writes the count, with 32 added for super, in its own byte. Code 300 as a
      // super send with one argument emits 132, 33, 44.
      bytecodes.Add((byte)(132));
      bytecodes.Add((byte)(nArgs + (supered ? 32 : 0)));
      bytecodes.Add((byte)operatorCode);
    }
  }
  
  /// <summary>
  /// Applies EmitSend's tests without emitting anything. A super send with code 215 and two
  /// arguments gets operatorCode 7 and returns 2, matching the 133, 71 that EmitSend writes.
  /// </summary>
  public int z_qt_z (CompilerUtil aCompilerUtil, int nArgs, bool supered) {
    if (! supered && (code <= 223) && (nArgs < 3)) {
      return 1;
    }
    int operatorCode = code < 256 ? code - 208 : code % 256;
    if ((operatorCode <= 31) && (nArgs <= 7)) {
      return 2;
    }
    
    if (! supered && (operatorCode <= 63) && (nArgs <= 3)) {
      return 2;
    }
    
    return 3;
  }
}
}
