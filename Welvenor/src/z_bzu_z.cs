using System;
using System.Reflection;

namespace Welvenor
{
	/// <summary>
	/// Makes event proxy objects for VHandler: the object's z_bah_z method has the event's delegate
	/// signature and passes each call on through its z_aim_z event (a z_bzt_z). The proxy types
	/// are built by z_bzw_z, named after the source type.
	/// </summary>
	public class z_bzu_z
	{
		private z_bzw_z generator;

		public z_bzu_z(string typeName)
		{
			generator = new z_bzw_z(typeName);
		}

		/// <summary>
		/// A new proxy for every call; nothing is shared between handlers.
		/// </summary>
		public object z_baz_z(EventInfo info)
		{
			Type proxyType = generator.z_baa_z(info);
			return Activator.CreateInstance(proxyType, new object[] { info });
		}
	}
}
