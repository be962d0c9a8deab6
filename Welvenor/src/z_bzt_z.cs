/*
 * Declares a delegate type that takes a Type and an object array and returns nothing.
 */
using System;

namespace Welvenor {
	public delegate void z_bzt_z(Type EventType, object[] args);
}
