/*
 * Defines an exception type whose ToString returns only its message, leaving out the type name and
 * stack trace.
 */
using System;

namespace Welvenor
{
	public class VmException : System.Exception
	{
		public VmException()
		{
		}

		public VmException(string message)
			: base(message)
		{
		}

		public VmException(string message, Exception inner) 
			: base(message, inner)
		{
		}

		public override string ToString()
		{
			return this.Message;
		}
	} // class VmException
}
