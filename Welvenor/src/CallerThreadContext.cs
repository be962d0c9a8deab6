using System;
using System.Runtime.Remoting.Messaging;

namespace Welvenor {
	/// <summary>
	/// The context of the thread that queued a work item, put on the worker thread while the item
	/// runs (z_bbo_z applies one). The call context's host context is carried; this library has no
	/// web context, so asking for it records the flag and carries nothing.
	/// </summary>
	public class CallerThreadContext {
		private bool _captureCallContext;
		private bool _captureHttpContext;
		private object _hostContext;

		public bool z_bbm_z {
			get { return _captureCallContext; }
		}

		public bool z_bbn_z {
			get { return _captureHttpContext; }
		}

		public static CallerThreadContext Capture(bool captureCallContext, bool captureHttpContext) {
			CallerThreadContext callerThreadContext = new CallerThreadContext();
			callerThreadContext._captureCallContext = captureCallContext;
			callerThreadContext._captureHttpContext = captureHttpContext;
			if (captureCallContext) {
				callerThreadContext._hostContext = CallContext.HostContext;
			}
			return callerThreadContext;
		}

		public static void z_bbo_z(CallerThreadContext callerThreadContext) {
			if (callerThreadContext._captureCallContext) {
				CallContext.HostContext = callerThreadContext._hostContext;
			}
		}
	}

	// thrown by a work item's result when the item was canceled
	public class WorkItemCancelException : Exception {
		public WorkItemCancelException(string message) : base(message) {
		}
	}

	// thrown by a work item's result when the wait for it timed out
	public class WorkItemTimeoutException : Exception {
		public WorkItemTimeoutException(string message) : base(message) {
		}
	}

	// thrown by a work item's result when its callback threw; the inner exception is the cause
	public class WorkItemResultException : Exception {
		public WorkItemResultException(string message, Exception innerException) : base(message, innerException) {
		}
	}

	// marks the pool's work items; it has no members
	public interface z_bic_z {
	}
}
