using System;
using System.Runtime.Serialization;

namespace Welvenor{
	/// <summary>
	/// A Context: the activation record shared by method contexts (z_jj_z) and block contexts
	/// (VBlock). It holds the operand stack (temporaries sit at its bottom in a method context),
	/// its stackTop, the programCounter and the sender link back to the calling context.
	/// </summary>
	[Serializable()]
	public class z_jh_z : VObject {
		/// <summary>
		/// Slots above the temporaries; the interpreter pushes without bounds checks.
		/// </summary>
		public const int StackSlots = 32;

		public VObject[] context;
		public int stackTop;
		public int programCounter;
		protected z_jh_z sender;

		public z_jh_z(VClass aClass) : base(aClass) {
			programCounter = -1;
			stackTop = -1;
		}

		// deserialization constructor
		protected z_jh_z(SerializationInfo info, StreamingContext context) : base(info, context) {
			// The keys must match the ones in GetObjectData.
			programCounter = info.GetInt32("pc");
			stackTop = info.GetInt32("sp");
			this.context = (VObject[])info.GetValue("stack", typeof(VObject[]));
			sender = (z_jh_z)info.GetValue("sender", typeof(z_jh_z));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
			info.AddValue("pc", programCounter);
			info.AddValue("sp", stackTop);
			info.AddValue("stack", this.context, typeof(VObject[]));
			info.AddValue("sender", sender, typeof(z_jh_z));
		}

		/// <summary>
		/// Empties the stack (top = -1). Subclasses call it before their own fields are set, so
		/// the size cannot depend on the method; a method context grows it with EnsureTemps. A
		/// stack already restored by deserialization is kept. Every slot starts as nil.
		/// </summary>
		public virtual void ResetStack() {
			if (context == null) {
				context = new VObject[StackSlots];
				for (int i = 0; i < context.Length; i++)
					context[i] = nilObject;
			}
			stackTop = -1;
		}

		/// <summary>
		/// Makes room for nTemps temporaries below StackSlots free slots.
		/// </summary>
		protected void EnsureTemps(int nTemps) {
			int size = nTemps + StackSlots;
			if (context.Length >= size)
				return;
			int old = context.Length;
			Array.Resize(ref context, size);
			for (int i = old; i < size; i++)
				context[i] = nilObject;
		}

		/// <summary>
		/// The method context that owns the temporaries and the receiver.
		/// </summary>
		public virtual z_jj_z HomeContext() {
			return null;
		}

		public z_jh_z Sender() {
			return sender;
		}

		public void Sender(z_jh_z aContext) {
			sender = aContext;
		}

		/// <summary>
		/// The chain from this context through its senders, innermost first.
		/// </summary>
		public z_jh_z[] SuspendedContexts() {
			System.Collections.Generic.List<z_jh_z> list = new System.Collections.Generic.List<z_jh_z>();
			for (z_jh_z cx = this; cx != null; cx = cx.sender)
				list.Add(cx);
			return list.ToArray();
		}

		public override z_jh_z AsContext() {
			return this;
		}
	}
}
