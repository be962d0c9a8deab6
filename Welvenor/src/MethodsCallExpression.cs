/*
 * Builds code for a cascade of messages sent to one receiver. The receiver is generated once, and
 * every message but the last runs against a duplicated copy of it, with that message's result
 * discarded. The last message's result is left as the value. The literal, z_pb_z and size passes
 * visit the receiver first, then the messages in order.
 */
namespace Welvenor {
    using System.Collections.Generic;

    public class MethodsCallExpression : ParseNode {

        private ParseNode[] messageExpressions;
        private ParseNode receiverExpression;

        public MethodsCallExpression(ParseNode receiver, ParseNode[] messages) {
            receiverExpression = receiver;
            messageExpressions = messages;
        }

        public override void GenerateCode(StackDepthCalculator stack, List<byte> bytecodes, List<int> msgBreakArray, List<int[]> msgLocationArray, int rowoffset) {
            receiverExpression.GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
            // Each of these messages gets a copy of the receiver, and EmitPop then drops its
            // result so the original receiver is again on top. The Push and Pop keep the depth
            // tracker in step with the duplicate.
            for (int i = 0; i < messageExpressions.Length - 1; i++) {
                bytecodes.Add((byte)136);    // dupRcvr
                stack.Push(this);
                messageExpressions[i].GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
                stack.Pop();
                EmitPop(stack, bytecodes);
            }
            // Needs at least one message, since the last one is indexed directly; its result stays
            // on the stack.
            messageExpressions[messageExpressions.Length - 1].GenerateCode(stack, bytecodes, msgBreakArray, msgLocationArray, rowoffset);
        }

        public override void z_pb_z(CompilerUtil aCompilerUtil) {
            receiverExpression.z_pb_z(aCompilerUtil);
            foreach (ParseNode emsg in messageExpressions) {
                emsg.z_pb_z(aCompilerUtil);
            }
        }

        public ParseNode GetReceiver() {
            return receiverExpression;
        }

        public override void CollectLiterals(CompilerUtil aCompilerUtil) {
            receiverExpression.CollectLiterals(aCompilerUtil);
            foreach (ParseNode emsg in messageExpressions) {
                emsg.CollectLiterals(aCompilerUtil);
            }
        }

        public override int CodeSize(CompilerUtil aCompilerUtil) {
            // Adds 2 bytes per message except the last, for what GenerateCode adds around each of those
            // messages. Keep both in step.
            int rv = receiverExpression.CodeSize(aCompilerUtil) + ((messageExpressions.Length - 1) * 2);
            foreach (ParseNode emsg in messageExpressions) {
                rv += emsg.CodeSize(aCompilerUtil);
            }
            return rv;
        }
    }
}
