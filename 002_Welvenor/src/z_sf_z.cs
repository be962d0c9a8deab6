namespace Welvenor{
	/// <summary>
	/// Magic Static : a static variable that is more than it seems.
	/// </summary>
	public class z_sf_z : z_ov_z {
		// Binding associated with the variable
		private z_og_z binding;
	
		public z_sf_z (z_gs_z name, z_kq_z aKey, int aCode) : base(name, aKey, aCode, null) {
			binding = null;
		}

		public override void z_ox_z(z_ol_z stack, System.Collections.Generic.List<byte> bytecodes) {
			// Without a binding, all emission is left to the base class, which also does its own
			// stack work, so return early.
			if (binding == null) {
				// go to normal code
				base.z_ox_z(stack, bytecodes);
				return;
			}
			else {
				// An index below 256 fits in one byte. Larger ones go through z_om_z with 128.
				if (z_oh_z < 256) {
					bytecodes.Add((byte) z_oh_z);
				} else {
					z_om_z((byte) 128, bytecodes);
				}
			}
			// This is only reached when a binding is set.
			stack.z_px_z(this);
		}
		
		public override void z_pa_z(z_ol_z stack, System.Collections.Generic.List<byte> bytecodes) {
			// With a binding set, this emits nothing.
			if (binding == null) {
				base.z_pa_z(stack, bytecodes);
			}
		}

		public override void z_pz_z(z_ol_z stack, System.Collections.Generic.List<byte> bytecodes) {
			// With a binding set, this emits nothing.
			if (binding == null) {
				base.z_pz_z(stack, bytecodes);
			}
		}

		public override int z_pf_z(z_oq_z aCompilerUtil) {
			// This count is 0 only when both checks on z_oi_z hold.
			if (z_oi_z.z_tu_z() && z_oi_z.IsSpecialWriteBinding()) {
				return 0;
			}
			return base.z_pf_z (aCompilerUtil);
		}
		
		public override int z_pe_z(z_oq_z aCompilerUtil) {
			if (z_oi_z.z_tu_z() && z_oi_z.IsSpecialWriteBinding()) {
				return 0;
			}
			return base.z_pe_z (aCompilerUtil);
		}
	}
}
