/*
 * Declares a serializable class with no fields and an empty public constructor.
 */
using System;

namespace Welvenor {
	[Serializable()]
	public class z_bap_z {
		public z_bap_z() {
		}
	}
}
