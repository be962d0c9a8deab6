namespace Welvenor{
	/// <summary>
	/// Magic Static : a static variable that is more than it seems.
	/// </summary>
	public class LiteralVariableNode : VariableNode {
		// Binding associated with the variable
		private ParseNode binding;
	
		public LiteralVariableNode (z_gs_z name, VObject aKey, int aCode) : base(name, aKey, aCode, null) {
			binding = null;
		}

		public override void EmitStorePrologue(StackDepthCalculator stack, System.Collections.Generic.List<byte> bytecodes) {
			// Without a binding, all emission is left to the base class, which also does its own
			// stack work, so return early.
			if (binding == null) {
				// go to normal code
				base.EmitStorePrologue(stack, bytecodes);
				return;
			}
			else {
				// An index below 256 fits in one byte. Larger ones go through EmitCodeWithIndex with 128.
				if (code < 256) {
					bytecodes.Add((byte) code);
				} else {
					EmitCodeWithIndex((byte) 128, bytecodes);
				}
			}
			// This is only reached when a binding is set.
			stack.Push(this);
		}
		
		public override void GenerateAddress(StackDepthCalculator stack, System.Collections.Generic.List<byte> bytecodes) {
			// With a binding set, this emits nothing.
			if (binding == null) {
				base.GenerateAddress(stack, bytecodes);
			}
		}

		public override void GenerateStore(StackDepthCalculator stack, System.Collections.Generic.List<byte> bytecodes) {
			// With a binding set, this emits nothing.
			if (binding == null) {
				base.GenerateStore(stack, bytecodes);
			}
		}

		public override int AddressSize(CompilerUtil aCompilerUtil) {
			// This count is 0 only when both checks on key hold.
			if (key.z_tu_z() && key.IsSpecialWriteBinding()) {
				return 0;
			}
			return base.AddressSize (aCompilerUtil);
		}
		
		public override int StoreAndPopSize(CompilerUtil aCompilerUtil) {
			if (key.z_tu_z() && key.IsSpecialWriteBinding()) {
				return 0;
			}
			return base.StoreAndPopSize (aCompilerUtil);
		}
	}
}
