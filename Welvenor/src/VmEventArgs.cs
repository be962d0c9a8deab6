using System;

namespace Welvenor
{
	/// <summary>
	/// Carries the result of a finished process to the VmCallbackEvent subscribers.
	/// </summary>
	public class VmEventArgs : EventArgs
	{
		private VObject result;

		public VmEventArgs(VObject val)
		{
			result = val;
		}
	}
}
