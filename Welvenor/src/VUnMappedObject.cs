using System; 
using System.Runtime.Serialization;

namespace Welvenor{
	/// VistaUnMappedObject : a container for any type of object, excepting those the would have a mirror equiv in welvenor.
	[Serializable()]
	public class VUnMappedObject : VObject {
		// the object which is being contained
		protected object z_bzc_z;
		
		// constructor
		public VUnMappedObject(object anObject) : base(z_hs_z.unMappedObjectClass) {
			z_bzc_z = anObject;
		}
		
		protected VUnMappedObject(SerializationInfo info, StreamingContext context) : base (info, context) {
			// The type is read first because GetValue needs it to read "object" back.
			Type type = (Type)info.GetValue("type", typeof(Type));
			z_bzc_z =  info.GetValue("object", type);
		}
		
		// methods
		
		public override object ClrObject() {
			return z_bzc_z;
		}
		
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData (info, context);
			// Only ISerializable content keeps its real type. Types that are merely marked
			// [Serializable] also take the else branch.
			if (z_bzc_z is ISerializable) {
				info.AddValue("type", z_bzc_z.GetType(), typeof(Type));
				info.AddValue("object",
					z_bzc_z,
					z_bzc_z.GetType());
			}
			else {
				// if it's not serializable, we've lost its content
				info.AddValue("type", typeof(object), typeof(Type));
				info.AddValue("object",
					z_bzc_z,
					typeof(object));
			}
		}
		
		/// <summary>
		/// Only the contained type's name is shown, not its content.
		/// </summary>
		public override string ToString() {
			// arguable we want to call ToString on the contained object.
			return "an UnMappedObject(" + z_bzc_z.GetType() + ")";
		}

		public override string TypeName() {
			return z_bzc_z.GetType().ToString();
		}
	}
}
