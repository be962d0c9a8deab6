/*
 * Represents a message send in the parse tree and compiles it either as a plain send or, for
 * control messages, as inline branches and loops. The constructor stores the receiver, arguments
 * and optType through z_uj_z, whose optimizeSelectorAndReceiver step may rewrite the selector,
 * argument list, receiver and optType into a common form, for example ifFalse:ifTrue: into
 * ifTrue:ifFalse: with the blocks swapped. Sizing and emitting are split. StatementSize or
 * CodeSize computes offsets and stores them in codeSizes, and GenerateStatement or GenerateCode
 * then reads them, so a size pass for the same form must come before emission. The Statement
 * variants pass forValue false, and the Code variants pass forValue true, which adds the value the
 * expression leaves, such as a pushed nil after a loop.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Welvenor {
public class z_to_z : ParseNode {
  private ParseNode[] argNodes;  // Arguments of toNode.
  private CompilerUtil compilerUtil;
  private MethodCallExpression compareSelector;  // Selector used for the nil test.
  private bool booleanBlocks;
  private ParseNode receiverNode;  // Receiver node
  private MethodCallExpression selector;
  /// <summary>
  /// Filled by the size methods and read by the generate methods. For ifTrue:ifFalse: it holds the
  /// span of the first branch and the size of the second; for loops it holds the forward exit span
  /// and the backward jump distance; for ifNil forms it holds a single entry.
  /// </summary>
  private int[] codeSizes;  // Bytecode sizes of the inlined parts.
  /// <summary>
  /// Values 1 to 18 select an inlined form. Several ensure methods rewrite it: 4, 17 and 18 end as
  /// 3, and 16 reaches 3 by way of 17.
  /// </summary>
  private int optType;  // Optimization type, 0 = plain message send
  /// <summary>
  /// Set to bytecodes.Count right after EmitSend, and reset to 0 when an inlined form is generated.
  /// </summary>
  private int z_ux_z;  // Offset just past the send bytecode of a plain send.

  /// <summary>
  /// Delegates all setup, including any inlining rewrite, to z_uj_z, then copies the location
  /// fields.
  /// </summary>
  public z_to_z(ParseNode aReceiver, z_gs_z aSelector,
    ParseNode[] arguments, int msgType, CompilerUtil aCompilerUtil) {
    z_uj_z(aReceiver, aSelector, arguments, msgType, aCompilerUtil);
    this.z_uk_z = aReceiver.z_uk_z;
    this.z_ul_z = aReceiver.z_ul_z;
    this.z_um_z = aReceiver.z_um_z;
    this.z_un_z = aReceiver.z_un_z;
    // The location starts from the receiver. Each argument then overwrites z_ul_z and z_un_z, so
    // the last argument's values remain; with no arguments the receiver's values stay.
    foreach (ParseNode argument in arguments) {
      this.z_ul_z = argument.z_ul_z;
      this.z_un_z = argument.z_un_z;
    }
  }  // constructor

  /// <summary>
  /// Builds an Apply object from the receiver key's Value(), the selector operand cast to z_gs_z,
  /// and each argument's key in order. It ignores optType, so an inlined send shows its rewritten
  /// selector and arguments.
  /// </summary>
  public override VObject GetKey() {  // toNode2objectNode()
    VObject receiver = receiverNode.GetKey();
    VObject[] vsArguments = new VObject[argNodes.Length];
    for (int i = 0; i < argNodes.Length; i++) {
      vsArguments[i] = argNodes[i].GetKey();
    }
    return new Apply(receiver.Value(), (z_gs_z)selector.z_oo_z(), vsArguments);
  }  // GetKey()


  /// <summary>
  /// Accepts only a BlockNode that reports no arguments. Anything else raises Vm.Error and yields
  /// false, and that false makes the calling ensure method refuse inlining.
  /// </summary>
  public bool EnsureBlock(ParseNode aNode) {
    if (!aNode.HasNoArguments() || !(aNode is BlockNode)) {
      Vm.Error("must be block node");
      return false;
    }
    return true;
  }

  private void generateIfNilIfNotNil(StackDepthCalculator stack, List<byte> bytecodes, bool forValue) {}

  public override void GenerateStatement (StackDepthCalculator stack, List<byte> bytecodes,
      List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset) {
    // This dispatch must match StatementSize case for case, because each generator reads the
    // codeSizes that the matching size method stored. Code 0 and any unlisted value fall through
    // to the plain-send statement.
    switch (optType) {
      case 1: case 2: case 3: case 4: case 5: case 6:
        generateIfTrueIfFalse(stack, bytecodes, false,
               msgBreakArray, msgLocationArray, rowoffset);
        break;
      case 7: case 8: case 9: case 10:
        generateWhile(stack, bytecodes, false,
               msgBreakArray, msgLocationArray, rowoffset);
        break;
      case 11: case 12:
        generateToDo(stack, bytecodes, false,
               msgBreakArray, msgLocationArray, rowoffset);
        break;
      case 13: case 14:
        generateIfNilIfNotNil(stack, bytecodes, false); break;
      case 15: case 16:
        generateIfNil(stack, bytecodes, false,
               msgBreakArray, msgLocationArray, rowoffset);
        break;
      case 17: case 18:
        generateIfTrueIfFalse(stack, bytecodes, false,
               msgBreakArray, msgLocationArray, rowoffset);
        break;
      default:
        base.GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        break;
    }
  }  // GenerateStatement()

  public override void GenerateCode(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray,
      List<int[]> msgLocationArray, int rowoffset) {
    // When startLine is not negative, a four-entry location record is added together with the
    // current bytecode offset as a break point, so both lists grow by one here.
    if (startLine >= 0) {
      int[] locationArray = new int[4];
      // The first and third entries are shifted by rowoffset; the second and fourth are stored
      // unchanged.
      locationArray[0] = z_uk_z - rowoffset;
      locationArray[1] = z_um_z;
      locationArray[2] = z_ul_z - rowoffset;
      locationArray[3] = z_un_z;
      msgLocationArray.Add(locationArray);
      msgBreakArray.Add(bytecodes.Count);
    }
    if (optType > 0) {
      z_ux_z = 0;
      switch (optType) {
        // A positive optType with no case below emits nothing after the location record.
        default:
          return;
        case 1: case 2: case 3: case 4: case 5: case 6:
          generateIfTrueIfFalse(stack, bytecodes, true,
                 msgBreakArray, msgLocationArray, rowoffset);
          break;
        case 7: case 8: case 9: case 10:
          generateWhile(stack, bytecodes, true,
                 msgBreakArray, msgLocationArray, rowoffset);
          break;
        case 11: case 12:
          generateToDo(stack, bytecodes, true,
                 msgBreakArray, msgLocationArray, rowoffset);
          break;
        case 13: case 14:
          generateIfNilIfNotNil(stack, bytecodes, true); break;
        case 15: case 16:
          generateIfNil(stack, bytecodes, true,
                 msgBreakArray, msgLocationArray, rowoffset);
          break;
        case 17: case 18:
          generateIfTrueIfFalse(stack, bytecodes, true,
                 msgBreakArray, msgLocationArray, rowoffset);
          break;
      }
    } else {
      // A receiver removed by DetachReceiver is skipped, so only the arguments and the send are
      // emitted.
      if (receiverNode != null) {
        receiverNode.GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
      }
      for (int i = 0; i < argNodes.Length; i++) {
        argNodes[i].GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
      }

      // The last flag marks a send to superNode. CodeSize passes the same flag to z_qt_z, so the
      // computed size and the emitted code agree.
      selector.EmitSend(stack, argNodes.Length, bytecodes, receiverNode == ParseNode.superNode);
      z_ux_z = bytecodes.Count;
    }

  }  // GenerateCode

  private void generateIfTrueIfFalse(StackDepthCalculator stack, List<byte> bytecodes, bool forValue, List<int> msgBreakArray,
      List<int[]> msgLocationArray, int rowoffset) {
    // As stored by sizeIfTrueIfFalse, codeSizes[0] is the span of the first branch (its code plus
    // any jump over the second) and codeSizes[1] is the size of the second branch.
    int selVal = codeSizes[0], selNVal = codeSizes[1];
    // When compiling for effect and both spans are nonzero, neither branch is empty, and the plain
    // send statement is emitted instead.
    if (!forValue && selVal*selNVal>0) {
      base.GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
      return;  // no side effect if leave out optimization
    }
    ParseNode argNVal=argNodes[0], argVal=argNodes[1];
    receiverNode.z_pu_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    // For value, a branch with flag false skips the first branch. The first branch's value is then
    // inlined, and the stack model pops one entry so the second branch's value lands at the same
    // depth. A jump over the second branch follows unless the first branch returns. Example: a
    // first branch of 4 bytes, a jump of 2 and a second branch of 3 give codes {6, 3}.
    if (forValue) {
      GenerateBranch(false, selVal, stack, bytecodes);
      argNVal.z_pu_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
      stack.Pop(1);
      if (!argNVal.HasReturn()) {
        GenerateJump(selNVal, bytecodes);
      }
      argVal.z_pu_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    } else if (selVal>0) {
      GenerateBranch(false, selVal, stack, bytecodes);
      argNVal.z_ps_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    } else {
      GenerateBranch(true, selNVal, stack, bytecodes);
      argVal.z_ps_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    }
  }

  private void generateIfNil(StackDepthCalculator stack, List<byte> bytecodes, bool forValue, List<int> msgBreakArray,
      List<int[]> msgLocationArray, int rowoffset) {
    // Emits the receiver, an optional dup, push nil (115) and the == send, then branches over
    // selSize bytes of argument code. Code 16 flips the branch flag.
    ParseNode argVal = argNodes[0];
    int selSize = codeSizes[0];
    receiverNode.GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    if (forValue) {
      // For value, the copy kept under the comparison is the result when the branch skips the
      // block. On the other path it is popped before the block's value is pushed.
      bytecodes.Add((byte)136); //dup
      stack.Push(this);
    }
    bytecodes.Add((byte)115);
      stack.Push(this);  // push nil
    // compareSelector is created in sizeIfNil, so sizeIfNil must run before this line.
    compareSelector.EmitSend(stack, 1, bytecodes);
    GenerateBranch(optType == 16, selSize, stack, bytecodes);
    if (forValue) {
      stack.Pop();
      EmitPop(stack, bytecodes);
      argVal.z_pu_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    } else {
      argVal.z_ps_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    }
  }

  private void generateToDo(StackDepthCalculator stack, List<byte> bytecodes, bool forValue, List<int> msgBreakArray,
      List<int[]> msgLocationArray, int rowoffset) {
    // After ensureInlinedTo, the slots hold: 0 the limit or its temp, 1 the step, 2 the user
    // block, 3 the assignment of the receiver to the block variable, 4 the comparison send, 5 the
    // step update, and 6 the temp initialiser or nilNode.
    ParseNode argBody = argNodes[2], argInc = argNodes[3], argLimit = argNodes[4],
      argBlock = argNodes[5], argInit = argNodes[6];
    int bodySize, loopBodySize;
    if (argInit != ParseNode.nilNode)
      argInit.GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    // Emission order is the temp initialiser, then the start assignment, then the loop head at the
    // comparison. The branch leaves the loop past the body, update and jump, and the jump goes
    // back by loopBodySize to run the comparison again.
    argInc.GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    argLimit.GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    bodySize = codeSizes[0];
    loopBodySize = codeSizes[1];
    GenerateBranch(false, bodySize, stack, bytecodes);
    argBody.z_ps_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    argBlock.GenerateStatement(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    GenerateJump(-loopBodySize, bytecodes);
    // For value, the loop yields nil after it exits.
    if (forValue) {
      bytecodes.Add((byte)115);
      stack.Push(this);  // push nil
    }
  }

  private void generateWhile(StackDepthCalculator stack, List<byte> bytecodes, bool forValue, List<int> msgBreakArray,
      List<int[]> msgLocationArray, int rowoffset) {
    // The receiver block is the condition and is inlined for value. A branch, with flag true for
    // whileFalse:, then skips condSize bytes (the body and the backward jump), and the jump
    // returns by loopBackOffset to the start of the condition.
    ParseNode argCond = receiverNode;
    ParseNode argBody = argNodes[0];
    int condSize = codeSizes[0], loopBackOffset = codeSizes[1];
    argCond.z_pu_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    GenerateBranch((selector.z_oo_z().ToString()).StartsWith("whileFalse:"), condSize, stack, bytecodes);
    argBody.z_ps_z(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
    GenerateJump(-loopBackOffset, bytecodes);
    if (forValue) {
      bytecodes.Add((byte)115);
      stack.Push(this);  // push nil
    }
  }

  /// <summary>
  /// Visits the arguments, then the receiver if it is still attached, and finally passes the
  /// selector key to z_rt_z.
  /// </summary>
  public override void z_pb_z(CompilerUtil aCompilerUtil) {
    foreach (ParseNode node in argNodes) {
      node.z_pb_z(aCompilerUtil);
    }
    if (receiverNode != null) {
      receiverNode.z_pb_z(aCompilerUtil);
    }
    aCompilerUtil.z_rt_z(selector.GetKey());
  }  // z_pb_z()

  /// <summary>
  /// Writes the receiver, a dot, the selector, and then the arguments in parentheses separated by
  /// ", ". With no arguments it writes empty parentheses.
  /// </summary>
  public override void PrintOn(StringWriter sw, int indent) {
    receiverNode.PrintOn(sw, indent);
    sw.Write(".");
    selector.PrintOn(sw, indent);
    sw.Write("(");
    for (int i = 0; i < argNodes.Length; i++) {
      argNodes[i].PrintOn(sw, indent);
      if (i<argNodes.Length-1)
        sw.Write(", ");
    }
    sw.Write(")");
  }  // PrintOn()

  public void z_uj_z(ParseNode aReceiver, z_gs_z aSelector, ParseNode[] arguments,
      int msgType, CompilerUtil aCompilerUtil) {
    // All fields are set before optimizeSelectorAndReceiver runs, because the ensure methods read
    // and replace argNodes, receiverNode, selector and optType.
    booleanBlocks = false;
    receiverNode = aReceiver;
    optType = msgType;
    argNodes = arguments;
    compilerUtil = aCompilerUtil;
    if (optimizeSelectorAndReceiver(compilerUtil)) {  // selector is replaced in optimizeSelectorAndReceiver()
      // A successful rewrite that left the selector unset gets the operand that z_rv_z returns for
      // the interned name super.
      if (selector==null) {
        selector = aCompilerUtil.z_rv_z(z_hs_z.Intern("super"));
      }
    } else {
      // A plain send, or one whose inlining was refused, gets a send operand sized by the argument
      // count.
      selector = compilerUtil.SendOperand(aSelector, argNodes.Length);
      // A send whose receiver is superNode also notifies the compiler utility through z_sg_z.
      if (receiverNode == ParseNode.superNode) {
        compilerUtil.z_sg_z();
      }
    }
  }  // z_uj_z()

  /// <summary>
  /// Returns the receiver and clears the field. A plain send then generates and sizes without a
  /// receiver.
  /// </summary>
  public override ParseNode DetachReceiver() {
    ParseNode result = receiverNode;
    receiverNode = null;
    return result;
  }  // DetachReceiver()

  /// <summary>
  /// Walks the receiver, the selector and then the arguments, skipping the receiver or the selector
  /// when it is null.
  /// </summary>
  public override void CollectLiterals(CompilerUtil aCompilerUtil) {
    if (receiverNode != null) {
      receiverNode.CollectLiterals(aCompilerUtil);
    }
    if (selector != null) {
      selector.CollectLiterals(aCompilerUtil);
    }
    foreach (ParseNode node in argNodes) {
      node.CollectLiterals(aCompilerUtil);
    }
  }  // CollectLiterals()

  private int sizeIfNilIfNotNil(CompilerUtil aCompilerUtil, bool forValue) {
    return 0;  // ifNil:ifNotNil:
  }

  /// <summary>
  /// Mirrors GenerateStatement's dispatch with forValue false. Each size method also fills
  /// codeSizes for its generator.
  /// </summary>
  public override int StatementSize(CompilerUtil aCompilerUtil) {
    switch (optType) {
      case 1: case 2: case 3: case 4: case 5: case 6:
        return sizeIfTrueIfFalse(aCompilerUtil, false);
      case 7: case 8: case 9: case 10:
        return sizeWhile(aCompilerUtil, false);
      case 11: case 12:
        return sizeToDo(aCompilerUtil, false);
      case 13: case 14:
        return sizeIfNilIfNotNil(aCompilerUtil, false);
      case 15: case 16:
        return sizeIfNil(aCompilerUtil, false);
      case 17: case 18:
        return sizeIfTrueIfFalse(aCompilerUtil, false);
      default:  // 0
        return base.StatementSize(aCompilerUtil);
    }
  }  // StatementSize()

  /// <summary>
  /// Mirrors GenerateCode with forValue true. For code 0 the total is the send's own size from
  /// z_qt_z, plus the attached receiver and every argument, which is exactly what GenerateCode
  /// emits.
  /// </summary>
  public override int CodeSize(CompilerUtil aCompilerUtil) {
    switch (optType) {
      case 1: case 2: case 3: case 4: case 5: case 6:
        return sizeIfTrueIfFalse(aCompilerUtil, true);
      case 7: case 8: case 9: case 10:
        return sizeWhile(aCompilerUtil, true);
      case 11: case 12:
        return sizeToDo(aCompilerUtil, true);
      case 13: case 14:
        return sizeIfNilIfNotNil(aCompilerUtil, true);
      case 15: case 16:
        return sizeIfNil(aCompilerUtil, true);
      case 17: case 18:
        return sizeIfTrueIfFalse(aCompilerUtil, true);
      default:  // 0
        int result = selector.z_qt_z(aCompilerUtil, argNodes.Length, receiverNode == ParseNode.superNode);
        if (receiverNode != null) {
          result += receiverNode.CodeSize(aCompilerUtil);
        }
        foreach (ParseNode node in argNodes) {
          result += node.CodeSize(aCompilerUtil);
        }
        return result;
    }
  }  // CodeSize()

  private int sizeIfTrueIfFalse(CompilerUtil aCompilerUtil, bool forValue) {
    ParseNode argVal;  // Arguments of ifTrue:ifFalse:
    int valSize, nvalSize;

    // argNodes[0] is the branch taken on true and argNodes[1] the branch taken on false.
    ParseNode argNVal=argNodes[0], argVald=argNodes[1];

    // For effect only, unless one branch is the nilNode placeholder, the size of a plain send is
    // used.
    if (!forValue && !argNVal.z_qi_z(ParseNode.nilNode) && !argVald.z_qi_z(ParseNode.nilNode)) {
      return base.StatementSize(aCompilerUtil);  // no optimization
    }

    int selNVal, selVal;
    if (forValue) {
      argVal = argVald;
      // Example for value: a first branch of 4 bytes that does not return, a second branch of 3
      // and a jump size of 2 give selNVal 6 and nvalSize 3. They are stored as {6, 3}, and the
      // total is the receiver plus the branch size plus 9.
      nvalSize = argVal.z_qp_z(aCompilerUtil);
      selNVal = argNVal.z_qp_z(aCompilerUtil) + (argNVal.HasReturn() ? 0 : JumpSize(nvalSize));
      valSize = BranchSize(false, selNVal);
    } else if (argVald.z_qi_z(ParseNode.nilNode)) {  // ifTrue:
      argVal = argVald;
      nvalSize = 0;
      selNVal = argNVal.z_qo_z(aCompilerUtil);
      valSize = BranchSize(false, selNVal);
    } else {  // IfFalse:
      argVal = argVald;
      selNVal = 0;
      nvalSize = argVal.z_qo_z(aCompilerUtil);
      valSize = BranchSize(true, nvalSize);
    }

    // A zero in either slot tells the for-effect generator which branch is absent.
    codeSizes = new int[2];
    codeSizes[0] = selNVal;
    codeSizes[1] = nvalSize;

    return receiverNode.CodeSize(aCompilerUtil) +
           valSize +
           selNVal +
           nvalSize;
  }  // sizeIfTrueIfFalse()

  private int sizeIfNil(CompilerUtil aCompilerUtil, bool forValue) {
    compareSelector = compilerUtil.SendOperand(z_hs_z.Intern("=="), 1);
    codeSizes = new int[1];

    ParseNode argVal=argNodes[0];
    int selSize;
    if (forValue) {
      // For value, selSize counts one byte for the pop emitted before the argument, and the fixed
      // 2 counts the dup (136) and push nil (115) opcodes. For effect, only push nil is counted.
      // Example: an argument of 5 bytes gives selSize 6.
      selSize=1+argVal.z_qp_z(aCompilerUtil);
      codeSizes[0] = selSize;
      return receiverNode.CodeSize(aCompilerUtil) +
          2+
          compareSelector.z_qt_z(aCompilerUtil, 1, false) +
          BranchSize(optType == 16, selSize) + selSize;
    } else {
      selSize=argVal.z_qo_z(aCompilerUtil);
      codeSizes[0] = selSize;
      return receiverNode.CodeSize(aCompilerUtil)  +
          1+
          compareSelector.z_qt_z(aCompilerUtil, 1, false) +
          BranchSize(optType == 16, selSize) + selSize;
    }
  }  // sizeIfNil()

  private int sizeToDo(CompilerUtil aCompilerUtil, bool forValue) {
    ParseNode argBody = argNodes[2];
    argBody.FirstArgument();
    int bodySize, loopBodySize;
    ParseNode argBlock=argNodes[5];
    int argInitSize;
    ParseNode argInit = argNodes[6];

    ParseNode argInc=argNodes[3];
    // The start section is the receiver assignment in slot 3 plus, when present, the temp
    // initialiser in slot 6; both run once before the loop.
    argInitSize = argInc.StatementSize(aCompilerUtil);
    if (argInit != ParseNode.nilNode)
      argInitSize+= argInit.StatementSize(aCompilerUtil);

    ParseNode argLimit=argNodes[4];
    // bodySize covers the block, the step update and 2 bytes for the backward jump, which together
    // form the span the exit branch skips. loopBodySize adds the comparison and that branch.
    // Example: a block of 4 and an update of 3 give bodySize 9. A comparison of 2 and a branch of
    // 2 give loopBodySize 13. With a start section of 3 the result is 16, or 17 for value.
    bodySize = argBody.z_qo_z(aCompilerUtil) + argBlock.StatementSize(aCompilerUtil) + 2;
    loopBodySize = argLimit.CodeSize(aCompilerUtil) + BranchSize(false, bodySize) + bodySize;

    codeSizes = new int[2];
    codeSizes[0] = bodySize;
    codeSizes[1] = loopBodySize;

    return argInitSize + loopBodySize + (forValue ? 1 : 0);
  }

  private int sizeWhile(CompilerUtil aCompilerUtil, bool forValue) {
    ParseNode argCond = receiverNode;
    int condSize, loopBackSize, loopBodySize;
    ParseNode argBody=argNodes[0];
    // condSize is the span the exit branch skips: the body plus 2 bytes for the backward jump.
    // loopBodySize adds the condition's value and the branch, and it is the jump-back distance.
    // Example: a body of 5 gives condSize 7, and a branch of 2 with a condition of 4 gives 13.
    condSize = argBody.z_qo_z(aCompilerUtil) + 2;
    loopBackSize = BranchSize((selector.z_oo_z().ToString())=="whileFalse:", condSize)+condSize;
    loopBodySize = argCond.z_qp_z(aCompilerUtil) + loopBackSize;

    codeSizes = new int[2];
    codeSizes[0] = condSize;
    codeSizes[1] = loopBodySize;

    return loopBodySize + (forValue ? 1 : 0);
  }

  /// <summary>
  /// Returns false only when an ensure method refuses. Codes 13 and 14, and any unlisted value,
  /// return true.
  /// </summary>
  private bool optimizeSelectorAndReceiver(CompilerUtil aCompilerUtil) {
    switch (optType) {
      case 0:
        return false;
      case 1:
        return ensureInlinedIfTrue(aCompilerUtil);
      case 2:
        return ensureInlinedIfFalse(aCompilerUtil);
      case 3:
        return ensureInlinedIfTrueIfFalse(aCompilerUtil);
      case 4:
        return ensureInlinedIfFalseIfTrue(aCompilerUtil);
      case 5:
        return ensureInlinedAnd(aCompilerUtil);
      case 6:
        return ensureInlinedOr(aCompilerUtil);
      case 7: case 8: case 9: case 10:
        return ensureInlinedWhiles(aCompilerUtil);
      case 11: case 12:
        return ensureInlinedTo(aCompilerUtil);
      case 13: case 14:
        optimizeIfNilIfNotNil(aCompilerUtil);
        break;
      case 15: case 16:
        return ensureInlinedIfNil(aCompilerUtil);
      case 17:
        return ensureOptimizedIfNil(aCompilerUtil);
      case 18:
        return ensureOptimizedIfNotNil(aCompilerUtil);
    }
    return true;
  }  // optimizeSelectorAndReceiver()

  /// <summary>
  /// The block runs on a true receiver and a constant false fills the other branch, so a false
  /// receiver yields false.
  /// </summary>
  private bool ensureInlinedAnd(CompilerUtil aCompilerUtil) {
    ParseNode[] newArray = new ParseNode[2];
    if (!ensureFirstArgBlock(aCompilerUtil)) {
      return false;
    }
    // The block becomes the first branch, and a constant block built from falseNode takes the second
    // position.
    newArray[0] = argNodes[0];
    newArray[1] = BlockNode.z_qu_z(ParseNode.falseNode);
    argNodes = newArray;
    return true;
  }  // ensureInlinedAnd()

  private bool ensureFirstArgBlock(CompilerUtil aCompilerUtil) {
    return EnsureBlock(argNodes[0]);
  }  // ensureFirstArgBlock()

  private void optimizeIfNilIfNotNil(CompilerUtil aCompilerUtil) {
  }

  private bool ensureInlinedIfFalse(CompilerUtil aCompilerUtil) {
    ParseNode[] newArray = new ParseNode[2];
    if (!ensureFirstArgBlock(aCompilerUtil)) {
      return false;
    }
    // A constant block built from nilNode fills the first branch, so the given block runs only on
    // the other branch.
    newArray[0] = BlockNode.z_qu_z(ParseNode.nilNode);
    newArray[1] = argNodes[0];
    argNodes = newArray;
    return true;
  }  // ensureInlinedIfFalse()

  /// <summary>
  /// Swaps the two blocks and relabels the send as ifTrue:ifFalse: (code 3), so later passes handle
  /// a single form. booleanBlocks is true only when both blocks pass z_pp_z.
  /// </summary>
  private bool ensureInlinedIfFalseIfTrue(CompilerUtil aCompilerUtil) {
    if (!EnsureBlock(argNodes[0]) || !EnsureBlock(argNodes[1])) {
      return false;
    }
    selector = compilerUtil.SendOperand(z_hs_z.Intern("ifTrue:ifFalse:"), 2);
    optType = 3;
    ParseNode temp = argNodes[0];
    argNodes[0] = argNodes[1];
    argNodes[1] = temp;
    booleanBlocks = argNodes[0].z_pp_z() && argNodes[1].z_pp_z();
    return true;
  }  // ensureInlinedIfFalseIfTrue()

  /// <summary>
  /// Code 16 becomes code 17, with a nil block first and the given block second, and is then
  /// optimized again, which turns it into ifTrue:ifFalse: on receiver == nil. Code 15 keeps its
  /// form and is generated by generateIfNil.
  /// </summary>
  private bool ensureInlinedIfNil(CompilerUtil aCompilerUtil) {
    if (!ensureFirstArgBlock(aCompilerUtil)) {
      return false;
    }
    if (optType == 16) {  // ifNil:ifNotNil:
      selector = compilerUtil.SendOperand(z_hs_z.Intern("ifNil:ifNotNil:"), 2);
      optType = 17;
      ParseNode[] newArray = new ParseNode[2];
      newArray[0] = BlockNode.z_qu_z(ParseNode.nilNode);
      newArray[1] = argNodes[0];
      argNodes = newArray;
      optimizeSelectorAndReceiver(aCompilerUtil);
      return true;
    }
    return EnsureBlock(argNodes[0]);
  }  // ensureInlinedIfNil()

  /// <summary>
  /// Wraps the receiver in a plain (code 0) send of == with nilNode as its argument and relabels
  /// the send as ifTrue:ifFalse:, so the first block runs when the receiver equals nil.
  /// </summary>
  private bool ensureOptimizedIfNil(CompilerUtil aCompilerUtil) {
    if (!EnsureBlock(argNodes[0]) || !EnsureBlock(argNodes[1])) {
      return false;
    }
    selector = compilerUtil.SendOperand(z_hs_z.Intern("ifTrue:ifFalse:"), 2);
    optType = 3;
    List<ParseNode> nilsArray = new List<ParseNode>();
    nilsArray.Add((ParseNode)ParseNode.nilNode);
    receiverNode = new z_to_z(receiverNode, z_hs_z.Intern("=="), nilsArray.ToArray(), 0, aCompilerUtil);
    return true;
  }  // ensureOptimizedIfNil()

  /// <summary>
  /// Applies the same rewrite as ensureOptimizedIfNil but swaps the blocks, so the second given
  /// block runs when the receiver equals nil and the first runs otherwise.
  /// </summary>
  private bool ensureOptimizedIfNotNil(CompilerUtil aCompilerUtil) {
    if (!EnsureBlock(argNodes[0]) || !EnsureBlock(argNodes[1])) {
      return false;
    }
    selector = compilerUtil.SendOperand(z_hs_z.Intern("ifTrue:ifFalse:"), 2);
    optType = 3;
    List<ParseNode> nilsArray = new List<ParseNode>();
    nilsArray.Add((ParseNode)ParseNode.nilNode);
    receiverNode = new z_to_z(receiverNode, z_hs_z.Intern("=="), nilsArray.ToArray(), 0, aCompilerUtil);
    ParseNode[] newArray = new ParseNode[2];
    newArray[0] = argNodes[1];
    newArray[1] = argNodes[0];
    argNodes = newArray;
    return true;
  }  // ensureOptimizedIfNotNil()

  /// <summary>
  /// The given block is the first branch and a constant nil block is the second, so for value a
  /// false receiver yields nil.
  /// </summary>
  private bool ensureInlinedIfTrue(CompilerUtil aCompilerUtil) {
    ParseNode[] newArray = new ParseNode[2];
    if (!ensureFirstArgBlock(aCompilerUtil)) {
      return false;
    }
    newArray[0] = argNodes[0];
    newArray[1] = BlockNode.z_qu_z(ParseNode.nilNode);
    argNodes = newArray;
    return true;
  }  // ensureInlinedIfTrue()

  /// <summary>
  /// booleanBlocks is computed before the block checks, so it is set even when inlining is refused.
  /// </summary>
  private bool ensureInlinedIfTrueIfFalse(CompilerUtil aCompilerUtil) {
    booleanBlocks = argNodes[0].z_pp_z() && argNodes[1].z_pp_z();
    return EnsureBlock(argNodes[0]) && EnsureBlock(argNodes[1]);
  }  // ensureInlinedIfTrueIfFalse()

  private bool ensureInlinedOr(CompilerUtil aCompilerUtil) {
    ParseNode[] newArray = new ParseNode[2];
    if (!ensureFirstArgBlock(aCompilerUtil)) {
      return false;
    }
    // For or:, a constant block built from trueNode fills the first branch, and the given block
    // becomes the second.
    newArray[0] = BlockNode.z_qu_z(ParseNode.trueNode);
    newArray[1] = argNodes[0];
    argNodes = newArray;
    return true;
  }  // ensureInlinedOr()

  /// <summary>
  /// Refuses unless the last argument is a block with exactly one argument for which z_uc_z holds.
  /// </summary>
  private bool ensureInlinedTo(CompilerUtil aCompilerUtil) {
    if (!(argNodes[argNodes.Length - 1] is BlockNode) || argNodes[argNodes.Length - 1].ArgumentCount() != 1) {
      return false;
    }
    if (!(argNodes[argNodes.Length - 1].FirstArgument().z_uc_z())) {
      return false;
    }
    ParseNode limitArg, blockVar, stepArg;
    if (argNodes.Length == 3) {  // limit, stepSize, block?
      stepArg = argNodes[1];
      if (!stepArg.z_tw_z() || stepArg.z_ty_z().IntGet() == 0) {
        return false;
      }
    } else {
      // With no step given, a literal 1 is used and the send is relabelled to:by:do: (code 12).
      stepArg = compilerUtil.LiteralOperand((VObject)new z_qr_z(1));
    }
    if (argNodes.Length < 3) {
      selector = compilerUtil.SendOperand(z_hs_z.Intern("to:by:do:"), 3);
      optType = 12;
    }
    limitArg = argNodes[argNodes.Length-1];
    blockVar = limitArg.FirstArgument();
    // The block's variable is assigned the receiver, which is the loop's start value.
    ParseNode limitLoopBlock = new AssignmentNode((VariableNode)blockVar, receiverNode, aCompilerUtil);
    ParseNode iArg = argNodes[0];
    ParseNode initArg;
    // A limit for which z_uc_z or z_tw_z holds is compared directly. Any other limit is stored in
    // a new variable named after the block variable plus _dummy_, so it is evaluated only once,
    // before the loop.
    if (iArg.z_uc_z() || iArg.z_tw_z()) {
      initArg = ParseNode.nilNode;
    } else {
      // initialize iArg to dummy nil variable
      iArg = compilerUtil.z_rw_z(blockVar.z_oo_z().ToString() + "_dummy_", 0, null);
      initArg = new AssignmentNode((VariableNode)iArg, argNodes[0], aCompilerUtil);
    }
    ParseNode limitTest;
    ParseNode[] args = new ParseNode[1];
    args[0] = iArg;
    // A positive step selects Vm.StdSelectorLe and any other step selects Vm.StdSelectorGe.
    // Example: a step of -2 picks StdSelectorGe.
    limitTest = new z_to_z(blockVar,
      stepArg.z_oo_z().IntGet() > 0 ? Vm.StdSelectorLe() : Vm.StdSelectorGe(),
      args, 0, aCompilerUtil);
    ParseNode updateBlock;
    ParseNode[] args2 = new ParseNode[1];
    args2[0] = stepArg;
    // Each pass adds the step to the block variable with Vm.StdSelectorAdd and assigns the sum
    // back.
    updateBlock = new AssignmentNode((VariableNode)blockVar, new z_to_z(blockVar, Vm.StdSelectorAdd(), args2, 0, aCompilerUtil), aCompilerUtil);

    // The slot order here is the one that generateToDo and sizeToDo index into.
    argNodes = new ParseNode[] {iArg, stepArg, limitArg, limitLoopBlock, limitTest, updateBlock, initArg};
    return true;
  }  // ensureInlinedTo()

  /// <summary>
  /// The receiver must be a block with no arguments. With no argument, a nil block becomes the
  /// body, and code 10 turns into whileTrue: (code 8) while any other code turns into whileFalse:
  /// (code 7).
  /// </summary>
  private bool ensureInlinedWhiles(CompilerUtil aCompilerUtil) {
    if (!EnsureBlock(receiverNode)) {
      return false;
    }
    if (argNodes.Length == 0) {
      argNodes = new ParseNode[1];
      argNodes[0] = BlockNode.z_qu_z(ParseNode.nilNode);
      if (optType == 10) {
        selector = compilerUtil.SendOperand(z_hs_z.Intern("whileTrue:"), 1);
        optType = 8;
      } else {
        selector = compilerUtil.SendOperand(z_hs_z.Intern("whileFalse:"), 1);
        optType = 7;
      }
      return true;
    }
    ensureFirstArgBlock(aCompilerUtil);
    // With an argument, code 8 gets whileTrue: and every other code gets whileFalse:.
    selector = compilerUtil.SendOperand(
      z_hs_z.Intern(optType == 8 ? "whileTrue:" : "whileFalse:"), 1);
    return true;
  }  // ensureInlinedWhiles()
}  // to_z


}  // namespace
