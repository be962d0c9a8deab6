using System;
using System.IO;
using System.Runtime.Serialization;

namespace Welvenor{
	/// <summary>
	/// A Method Context or call record.
	/// </summary>
	[Serializable()]
	public class z_jj_z : z_jh_z {
		public z_hn_z method;
		public VObject receiver;
		
		public z_jj_z(VObject aReceiver, z_hn_z aMethod) : base(z_hs_z.methodContextClass) {
			// ResetStack runs before the fields are set, in both constructors.
			ResetStack();
			method = aMethod;
			receiver = aReceiver;
			EnsureTemps(aMethod.z_axu_z());
			// Both constructors add the method's z_axu_z after the base has run, so a deserialized
			// record gets the same addition.
			stackTop += aMethod.z_axu_z();
		}
		
		// deserialization constructor
		protected z_jj_z(SerializationInfo info, StreamingContext context) : base (info, context) {
			ResetStack();
			// The keys "method" and "receiver" must match the ones in GetObjectData.
			method = (z_hn_z)info.GetValue("method", typeof(z_hn_z));
			receiver = (VObject)info.GetValue("receiver", typeof(VObject));
			EnsureTemps(method.z_axu_z());
			stackTop += method.z_axu_z();
		}
		
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData (info, context);
			info.AddValue("method", method, typeof(z_hn_z));
			info.AddValue("receiver", receiver, typeof(VObject));
		}
		
		/// <summary>
		/// A method context is its own home context.
		/// </summary>
		public override z_jj_z HomeContext() {
			return this;
		}
		
		public z_hn_z Method() {
			return method;
		}
		
		public VObject Receiver() {
			return receiver;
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
			
			result.Write(receiver.GetClass().ToString());
			result.Write("(");
			result.Write(method.z_avt_z().ToString());
			result.Write(")");
			return result.ToString();
		}
	}
}
