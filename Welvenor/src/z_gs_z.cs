/*
 * Wraps an interned string as a VObject of z_hs_z.symbolClass. It prints with a leading '#',
 * orders by its text, and serializes that text under the key "string".
 */
using System;

namespace Welvenor {
	[Serializable]
	public class z_gs_z : VObject, IComparable {
		protected String z_bzi_z;

		public z_gs_z(String str) : base(z_hs_z.symbolClass) {
			// Interning makes equal texts share one string instance.
			z_bzi_z = String.Intern(str);
		}

		protected z_gs_z(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context):base(info, context) {
			// The key read here must match the one written in GetObjectData.
			z_bzi_z = info.GetString("string");
		}

		public override z_gs_z AsSymbol(){
			return this;	
		}

		public int CompareTo(object sym) {
			// The argument is cast to z_gs_z, so any other type throws InvalidCastException.
			return z_bzi_z.CompareTo(((z_gs_z)sym).ToString());
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
			info.AddValue("string", z_bzi_z);
		}

		public override bool IsSymbol() {
			return true;
		}

		public override String PrintString() {
			return "#" + z_bzi_z;
		}

		public override String ToString() {
			return z_bzi_z;
		}
	}
}
