using System;
using System.IO;
using System.Runtime.Serialization;

namespace Welvenor{
	/// <summary>
	/// A Method Context or call record.
	/// </summary>
	[Serializable()]
	public class z_jj_z : z_jh_z {
		public z_hn_z z_it_z;
		public VObject z_qx_z;
		
		public z_jj_z(VObject aReceiver, z_hn_z aMethod) : base(z_hs_z.methodContextClass) {
			// z_awb_z runs before the fields are set, in both constructors.
			z_awb_z();
			z_it_z = aMethod;
			z_qx_z = aReceiver;
			EnsureTemps(aMethod.z_axu_z());
			// Both constructors add the method's z_axu_z after the base has run, so a deserialized
			// record gets the same addition.
			stackTop += aMethod.z_axu_z();
		}
		
		// deserialization constructor
		protected z_jj_z(SerializationInfo info, StreamingContext context) : base (info, context) {
			z_awb_z();
			// The keys "method" and "receiver" must match the ones in GetObjectData.
			z_it_z = (z_hn_z)info.GetValue("method", typeof(z_hn_z));
			z_qx_z = (VObject)info.GetValue("receiver", typeof(VObject));
			EnsureTemps(z_it_z.z_axu_z());
			stackTop += z_it_z.z_axu_z();
		}
		
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData (info, context);
			info.AddValue("method", z_it_z, typeof(z_hn_z));
			info.AddValue("receiver", z_qx_z, typeof(VObject));
		}
		
		/// <summary>
		/// A method context is its own home context.
		/// </summary>
		public override z_jj_z HomeContext() {
			return this;
		}
		
		public z_hn_z Method() {
			return z_it_z;
		}
		
		public VObject Receiver() {
			return z_qx_z;
		}
		
		/// <summary>
		/// Temporaries (arguments first) live at the bottom of the method context's stack.
		/// </summary>
		public VObject TempAt(uint index) {
			return context[index];
		}
		
		public void TempAtPut(uint index, VObject value) {
			context[index] = value;
		}
		
		public override String ToString() {
			StringWriter result = new StringWriter();
			
			result.Write(z_qx_z.GetClass().ToString());
			result.Write("(");
			result.Write(z_it_z.z_avt_z().ToString());
			result.Write(")");
			return result.ToString();
		}
	}
}
