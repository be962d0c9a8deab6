using System;
using System.Reflection;

namespace Welvenor
{
	/// <summary>
	/// Makes event proxy objects for VHandler: the object's z_bah_z method has the event's delegate
	/// signature and passes each call on through its z_aim_z event (a z_bzt_z). The proxy types
	/// are built by EventProxyGenerator, named after the source type.
	/// </summary>
	public class EventProxyBuilder
	{
		private EventProxyGenerator generator;

		public EventProxyBuilder(string typeName)
		{
			generator = new EventProxyGenerator(typeName);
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
