using System;

namespace Welvenor
{
	/**
	 * Boolean objects
	 * Values of this class represent true and false, the only instances are trueObject (true) and falseObject (false)
	 */
	[Serializable()]
	public class VBoolean : VObject {

		/// <summary>
		/// The true or false value wrapped by this instance.
		/// </summary>
		private bool value;


		/**
		 * constructor
		 */
		public VBoolean(bool val, VClass aClass) : base(aClass)
		{
			value = val;
		}


		protected VBoolean(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {

			value = info.GetBoolean("value");
		}


		/**
		 * get the CLR Object Reference
		 */
		public override object ClrObject()
		{
			// Returns the boxed bool, so CLR callers see a plain bool rather than the wrapper.
			return value;
		}


		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			base.GetObjectData(info, context);
			info.AddValue("value", value);
		}


		public override string PrintString()
		{
			// Prints lowercase true or false, whereas ToString gives the CLR's True or False.
			return VObject.SourceString(value);
		}


		public override string ToString()
		{
			return value.ToString();
		}
	}
}
