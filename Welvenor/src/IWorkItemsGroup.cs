/*
 * Declares the contracts for queuing callbacks as work items. A group takes a WorkItemCallback,
 * with optional state, WorkItemPriority, PostExecuteWorkItemCallback and CallToPostExecute flags,
 * and returns an IWorkItemResult. That result's GetResult overloads hand back an object, can wait
 * with a timeout or a cancel handle, and can report an Exception through an out parameter. The
 * post-execute callback receives that same result interface, and the idle event passes the group
 * itself. Internal members add events that carry the WorkItem, and methods that take counts and
 * durations.
 */
using System;
using System.Threading;

namespace Welvenor {
	// callback executed by a work item
	public delegate object WorkItemCallback(object state);

	// called after a work item has been executed
	public delegate void PostExecuteWorkItemCallback(IWorkItemResult wir);

	// called when a group of work items becomes idle
	public delegate void WorkItemsGroupIdleHandler(IWorkItemsGroup workItemsGroup);

	/// <summary>
	/// Internal delegate that takes the WorkItem itself; both events of IInternalWorkItemResult
	/// below use this type.
	/// </summary>
	internal delegate void z_bhw_z(WorkItem workItem);

	// a group of work items
	public interface IWorkItemsGroup {
		/// <summary>
		/// This is the only settable member of the group interface; every other property is
		/// get-only.
		/// </summary>
		string z_gr_z {
			get;
			set;
		}

		/// <summary>
		/// Each overload leaves out some arguments: state, priority, post-execute callback or
		/// CallToPostExecute flags.
		/// </summary>
		IWorkItemResult QueueWorkItem(WorkItemCallback callback);
		IWorkItemResult QueueWorkItem(WorkItemCallback callback, WorkItemPriority workItemPriority);
		IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state);
		IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, WorkItemPriority workItemPriority);
		IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback);
		IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, WorkItemPriority workItemPriority);
		IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute);
		IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback, CallToPostExecute callToPostExecute, WorkItemPriority workItemPriority);
		/// <summary>
		/// Only these two overloads take a WorkItemInfo, and they place it before the callback.
		/// </summary>
		IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback);
		IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback, object state);

		/// <summary>
		/// The TimeSpan and millisecond overloads return bool, while the untimed one returns void.
		/// </summary>
		void z_bcc_z();
		bool z_bcc_z(TimeSpan timeout);
		bool z_bcc_z(int millisecondsTimeout);

		int z_bcd_z {
			get;
		}

		/// <summary>
		/// Handlers of this event receive the group as IWorkItemsGroup through
		/// WorkItemsGroupIdleHandler.
		/// </summary>
		event WorkItemsGroupIdleHandler z_bce_z;

		void z_bcf_z();
		void z_bcg_z();
	}

	// the result of a queued work item
	public interface IWorkItemResult {
		/// <summary>
		/// The overloads combine a timeout (int milliseconds or TimeSpan), exitContext, an optional
		/// cancel WaitHandle and an optional out Exception.
		/// </summary>
		object GetResult();
		object GetResult(int millisecondsTimeout, bool exitContext);
		object GetResult(TimeSpan timeout, bool exitContext);
		object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle);
		object GetResult(TimeSpan timeout, bool exitContext, WaitHandle cancelWaitHandle);
		object GetResult(out Exception e);
		object GetResult(int millisecondsTimeout, bool exitContext, out Exception e);
		object GetResult(TimeSpan timeout, bool exitContext, out Exception e);
		object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle, out Exception e);
		object GetResult(TimeSpan timeout, bool exitContext, WaitHandle cancelWaitHandle, out Exception e);

		bool z_bcm_z {
			get;
		}

		bool z_bcn_z {
			get;
		}

		object z_bco_z {
			get;
		}

		bool z_bcf_z();

		WorkItemPriority WorkItemPriority {
			get;
		}

		object z_bcp_z {
			get;
		}

		object z_bcq_z {
			get;
		}
	}

	// priority of a work item
	public enum WorkItemPriority {
		/// <summary>
		/// Values rise from Lowest 0 to Highest 4, so comparing the underlying ints orders
		/// priorities.
		/// </summary>
		Lowest = 0,
		BelowNormal = 1,
		Normal = 2,
		AboveNormal = 3,
		Highest = 4,
	}

	// when to call the post execute callback
	[Flags]
	public enum CallToPostExecute {
		/// <summary>
		/// Always is 3, the OR of WhenWorkItemCanceled 1 and WhenWorkItemNotCanceled 2, so a test
		/// for either flag passes on Always. Never is 0 and matches no flag test.
		/// </summary>
		Never = 0,
		WhenWorkItemCanceled = 1,
		WhenWorkItemNotCanceled = 2,
		Always = 3,
	}

	/// <summary>
	/// Exposes only a WorkItemPriority getter, the same member that IWorkItemResult declares.
	/// </summary>
	public interface z_bcz_z {
		WorkItemPriority WorkItemPriority {
			get;
		}
	}

	// performance counters of the thread pool
	internal interface z_beh_z : IDisposable {
		/// <summary>
		/// The remaining methods take pairs of long counts or a single TimeSpan duration; this one
		/// takes nothing.
		/// </summary>
		void z_ajk_z();
		void z_bff_z(long activeThreads, long inUseThreads);
		void z_bfa_z(long workItemsQueued, long workItemsProcessed);
		void z_bfn_z(TimeSpan workItemWaitTime);
		void z_bfp_z(TimeSpan workItemProcessTime);
	}

	internal enum z_bgh_z {
		z_bgg_z = 0,
		z_bfz_z = 1,
		z_bgi_z = 2,
		z_bgj_z = 3,
		z_bgk_z = 4,
		z_bgl_z = 5,
		z_bgm_z = 6,
		z_bgn_z = 7,
		z_bgo_z = 8,
		z_bgp_z = 9,
		z_bgq_z = 10,
		z_bgr_z = 11,
		z_bgs_z = 12,
		z_bgt_z = 13,
		z_bgu_z = 14,
		/// <summary>
		/// z_bgu_z and z_bgv_z share the value 14, so a stored 14 cannot tell them apart and
		/// converts to only one name.
		/// </summary>
		z_bgv_z = 14,
	}

	internal interface IInternalWorkItemResult {
		/// <summary>
		/// Both events pass the WorkItem through z_bhw_z.
		/// </summary>
		event z_bhw_z z_bia_z;
		event z_bhw_z z_bib_z;
	}
}
