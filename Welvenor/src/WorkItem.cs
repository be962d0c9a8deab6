using System;
using System.Threading;

namespace Welvenor {
	/// <summary>
	/// A queued callback and its state. States go InQueue to InProgress to Completed, or InQueue to
	/// Canceled; the completion event exists only while someone waits on it.
	/// </summary>
	public class WorkItem : z_bcz_z, z_bic_z {
		private enum WorkItemState {
			InQueue = 0,
			InProgress = 1,
			Completed = 2,
			Canceled = 3,
		}

		private WorkItemCallback _callback;				// Callback delegate for the callback function
        private object _state;						// State with which to call the callback funciton
        private CallerThreadContext _callerContext;	// The caller thread context
		private object _result;					// Stores the value returned from the callback
		private Exception _exception;				// Stores the exception, it the callback thrown it
		private WorkItemState _workItemState;        // Indicate the state of this work item
		private ManualResetEvent _workItemCompleted; // A event that is released when the work item completes or cancel
		private int _workItemCompletedRefCount;						// Counts the number of work item waiters on the manual reset event
		private WorkItemResult _workItemResult;				// A wait on result for the outside world
		private WorkItemInfo _workItemInfo;				// Hold all the work item info using in ThreadPool.cs
		private IWorkItemsGroup _workItemsGroup;				// A reference back to the workItems group

		private event z_bhw_z _workItemStartedEvent;
		private event z_bhw_z _workItemCompletedEvent;

        /// <summary>
        /// While this group's flag is set, GetWorkItemState reports Canceled whatever
        /// _workItemState holds.
        /// </summary>
        private CanceledWorkItemsGroup _canceledWorkItemsGroup = CanceledWorkItemsGroup.NotCanceledWorkItemsGroup;
		private DateTime _beginQueueTime; // Time when work item is queued
		private DateTime _beginProcessTime; // Time when work item is sent to be executed
		private DateTime _endProcessTime; // Time when work item is done

		/// <summary>
		/// Queue wait, set by z_bey_z and z_bfj_z; queued at 10.000 s and started at 10.250 s gives
		/// 250 ms.
		/// </summary>
		public TimeSpan z_bfo_z {
			get { return _beginProcessTime - _beginQueueTime; }
		}

		public TimeSpan z_bfq_z {
			get { return _endProcessTime - _beginProcessTime; }
		}

		#region Ctor

		public WorkItem(IWorkItemsGroup workItemsGroup, WorkItemInfo workItemInfo, WorkItemCallback callback, object state) {
			_workItemsGroup = workItemsGroup;
			_workItemInfo = workItemInfo;

			// The context is captured here, on the queuing thread, and only when the item info
			// asks for it.
			if (_workItemInfo.UseCallerCallContext || _workItemInfo.UseCallerHttpContext)
				_callerContext = CallerThreadContext.Capture(_workItemInfo.UseCallerCallContext, _workItemInfo.UseCallerHttpContext);

			_callback	= callback;
			_state	= state;
			_workItemResult = new WorkItemResult(this);
			z_bek_z();			
		}

		internal void z_bek_z() {
			_workItemState = WorkItemState.InQueue;            
			_workItemCompleted = null;
			_workItemCompletedRefCount = 0;
		}

		#endregion

		#region Private methods

		internal bool z_bfy_z(IWorkItemsGroup workItemsGroup) {
			return (_workItemsGroup == workItemsGroup);
		}

		public CanceledWorkItemsGroup CanceledWorkItemsGroup {
			get { return _canceledWorkItemsGroup; }
			set { _canceledWorkItemsGroup = value; }
		}

		/// <summary>
		/// Called when a thread picks the item up; true lets the caller go on to z_bfk_z. A
		/// canceled item returns true only when a post-execute callback is set to run on cancel.
		/// </summary>
		public bool z_bfj_z() {
			_beginProcessTime = DateTime.Now;

			lock (this) {
				// Got a request to cancel the work item 
				// but is too late because it was already queued 
				if (z_bcn_z) {
					bool signalWorkItemCanceled = false;

					if (_workItemInfo.PostExecuteWorkItemCallback != null && (_workItemInfo.CallToPostExecute & CallToPostExecute.WhenWorkItemCanceled) == CallToPostExecute.WhenWorkItemCanceled) {
						signalWorkItemCanceled = true;
					}

					return signalWorkItemCanceled;
				}
				SetWorkItemState(WorkItemState.InProgress);
			}

			return true;
		}

		public void z_bfk_z() {
			CallToPostExecute postExecuteWorkItemFlags = CallToPostExecute.Never;

			// Only InProgress runs the callback; a canceled item gets only its post-execute step,
			// and any other state throws.
			switch (GetWorkItemState()) {
				case WorkItemState.InProgress:
					postExecuteWorkItemFlags |= CallToPostExecute.WhenWorkItemNotCanceled;
					PerformWorkItemCallback();
					break;
				case WorkItemState.Canceled:
					postExecuteWorkItemFlags |= CallToPostExecute.WhenWorkItemCanceled;
					break;
				default: // invalid state: WorkItemState.Completed, WorkItemState.InQueue
					throw new NotSupportedException();
			}

			// Post-execute runs when the item info's flags include the bit for this outcome.
			if ((postExecuteWorkItemFlags & _workItemInfo.CallToPostExecute) != 0) {
				PostExecuteWorkItem();
			}

            _endProcessTime = DateTime.Now;			
		}

		internal void z_bfm_z() {
            try
            {
                // Handler exceptions are swallowed and do not reach the caller.
                if (this._workItemCompletedEvent != null)
                    this._workItemCompletedEvent(this);
            }catch{}
		}

		private void PerformWorkItemCallback() {
			CallerThreadContext callerThreadContext = null;
			// The caller's context is applied for the callback, and this thread's own context is
			// restored afterwards.
			if (null != _callerContext) {
				// Save the existing thread context. On this thread.
				callerThreadContext = CallerThreadContext.Capture(_callerContext.z_bbm_z, _callerContext.z_bbn_z);

				// Set the captured custom context to this thread. On this thread.
				CallerThreadContext.z_bbo_z(_callerContext);
			}

			Exception e = null;
			object result = null;
			// Exceptions are caught, not propagated, so the context is always restored and the
			// exception is kept for GetResult.
			try {
				result = _callback(_state);
			} catch (Exception ex) {
				e = ex;
			}

			if (null != _callerContext) {
				// Restore the original thread context. On this thread.
				CallerThreadContext.z_bbo_z(callerThreadContext);
			}

			z_bjz_z(result, e);
		}

		private void PostExecuteWorkItem() { // Use to free resources (such a lock)
            if (_workItemInfo.PostExecuteWorkItemCallback != null)
            {
                try
                {
                    _workItemInfo.PostExecuteWorkItemCallback(_workItemResult);
                }
                catch (Exception) {/*We prefer a leakage than an close down*/}
            }
		}

		internal void z_bjz_z(object result, Exception exception) {
			_result = result;
			_exception = exception;
			SignalComplete(false);
		}

		internal IWorkItemResult GetWorkItemResult() {
			return _workItemResult;
		}

		internal static bool z_bga_z(IWorkItemResult[] workItemResults, int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle) {
			// An empty list counts as all done.
			if (0 == workItemResults.Length) {
				return true;
			}

			bool success;
			WaitHandle[] waitHandles = new WaitHandle[workItemResults.Length];
			AddWaitHandles(workItemResults, waitHandles);

			// WaitAll takes at most 64 handles and no cancel handle, so larger sets or a cancel
			// handle wait one item at a time.
			if (null == cancelWaitHandle && waitHandles.Length <= 64) {
				success = WaitHandle.WaitAll(waitHandles, millisecondsTimeout, exitContext);
			} else { // WaitHandle.WaitAll fails when there are more than 64 wait handles or if there a cancel handle
				success = true;
				int timeout = millisecondsTimeout;
				DateTime start = DateTime.Now;
				WaitHandle[] handles = (null != cancelWaitHandle) ? new WaitHandle[] { null, cancelWaitHandle } : new WaitHandle[] {null};
				bool noTimeout = (-1 == millisecondsTimeout);

				for (int i = 0; i < workItemResults.Length; i++) {
					// -1 means no limit; otherwise a negative remainder means the time budget is
					// spent.
					if (!noTimeout && timeout < 0) {
						success = false;
						break;
					}
					handles[0] = waitHandles[i];
					int index = WaitHandle.WaitAny(handles, timeout, exitContext);
					// Index 1 is the cancel handle; it ends the wait as a failure, like a timeout.
					if (index > 0 || WaitHandle.WaitTimeout == index) {
						success = false;
						break;
					}						

					if (!noTimeout) {
						TimeSpan elapsedTime = DateTime.Now - start;
						// Recomputed from the start time; 1000 ms with 300 ms elapsed leaves 700
						// ms for the next item.
						timeout = millisecondsTimeout - (int)elapsedTime.TotalMilliseconds;
					}
				}
			}

			RemoveWaitHandles(workItemResults);
			return success;
		}

		/// <summary>
		/// Returns the index of a completed item, or WaitTimeout on timeout or when the cancel
		/// handle fires.
		/// </summary>
		internal static int z_bgb_z(IWorkItemResult[] workItemResults, int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle) {
			WaitHandle[] waitHandles = null;
			if (null != cancelWaitHandle) {
				waitHandles = new WaitHandle[workItemResults.Length + 1];
				AddWaitHandles(workItemResults, waitHandles);
				waitHandles[workItemResults.Length] = cancelWaitHandle;
			} else {
				waitHandles = new WaitHandle[workItemResults.Length];
				AddWaitHandles(workItemResults, waitHandles);
			}

			int index = WaitHandle.WaitAny(waitHandles, millisecondsTimeout, exitContext);

			// WaitAny will return when one of the wait handles is signaled,
			// to check the regular wait handles we check if their was a timeout
			// or if it the cancel wait handle was signaled.
			if (null != cancelWaitHandle) {
				// With three items, index 3 is the cancel handle and is reported as WaitTimeout.
				if (index == workItemResults.Length) {
					index = WaitHandle.WaitTimeout;
				}
			}

			RemoveWaitHandles(workItemResults);
			return index;
		}

		private static void AddWaitHandles(IWorkItemResult[] workItemResults, WaitHandle[] waitHandles) {
			for (int i = 0; i < workItemResults.Length; i++) {
				// Each entry must be a WorkItemResult of this class; any other IWorkItemResult gives null
				// here and throws.
				WorkItemResult wir = workItemResults[i] as WorkItemResult;
				waitHandles[i] = wir.GetWorkItem().InternalGetWaitHandle();
			}
		}

		private static void RemoveWaitHandles(IWorkItemResult[] workItemResults) {
			for (int i = 0; i < workItemResults.Length; i++) {
				WorkItemResult wir = workItemResults[i] as WorkItemResult;
				wir.GetWorkItem().InternalReleaseWaitHandle();
			}
		}

		private WorkItemState GetWorkItemState() {
			if (_canceledWorkItemsGroup.z_bcn_z) {
				return WorkItemState.Canceled;
			}

			return _workItemState;
		}

		private void SetWorkItemState(WorkItemState workItemState) {
			lock (this) {
				_workItemState = workItemState;
			}
		}

		private void SignalComplete(bool canceled) {
			SetWorkItemState(canceled ? WorkItemState.Canceled : WorkItemState.Completed);

			// The state is set before this lock, so an event created after that starts signaled,
			// and one created earlier is Set here.
			lock (this) {
				// If some one is waiting on the wait handle, set the state of the wait handle to signaled
				if (null != _workItemCompleted) {
					_workItemCompleted.Set();
				}
			}
		}

		#endregion

		#region Internal methods
		
		internal void z_bey_z() {
			_beginQueueTime = DateTime.Now;
		}

		/// <summary>
		/// Only a queued item can be canceled; it is marked Canceled and its waiters wake without
		/// the callback running.
		/// </summary>
		private bool Cancel() {
			lock (this) {
				switch (GetWorkItemState()) {
					case WorkItemState.Canceled:
						return true;
					case WorkItemState.InProgress:
					case WorkItemState.Completed:
						return false;
					case WorkItemState.InQueue:
						SignalComplete(true);
						return true;
				}
			}

			return false;
		}

		// Invoked by IWorkItemResult implementation
		private object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle) {
			Exception e = null;
			object result = GetResult(millisecondsTimeout, exitContext, cancelWaitHandle, out e);
			if (null != e) {
				throw new WorkItemResultException("The work item caused an excpetion, see the inner exception for details", e);
			}
			return result;
		}

		// Invoked by IWorkItemResult implementation
		private object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle, out Exception e) {
			e = null;

			// Checked before IsCompleted, which is also true for canceled items, so a canceled
			// item throws rather than returning a null result.
			if (WorkItemState.Canceled == GetWorkItemState()) {
				throw new WorkItemCancelException("Work item canceled");
			}

			if (IsCompleted) {
				e = _exception;
				return _result;
			}

			if (null == cancelWaitHandle) {
				WaitHandle wh = InternalGetWaitHandle();
				bool timeout = (false == wh.WaitOne(millisecondsTimeout, exitContext));
				InternalReleaseWaitHandle();
				if (timeout) {
					throw new WorkItemTimeoutException("Work item timeout");
				}
			} else {
				WaitHandle wh = InternalGetWaitHandle();

				int index = WaitHandle.WaitAny(new WaitHandle[] { wh, cancelWaitHandle }, millisecondsTimeout, exitContext);
				InternalReleaseWaitHandle();

				// Index 1 is the cancel handle, reported as a timeout.
				switch (index) {
					case WaitHandle.WaitTimeout:
					case 1:
						throw new WorkItemTimeoutException("Work item timeout");
				}
			}

			// Cancel also signals the event, so the state is checked again after waking.
			if (WorkItemState.Canceled == GetWorkItemState()) {
				throw new WorkItemCancelException("Work item canceled");
			}

			e = _exception;
			return _result;
		}

		/// <summary>
		/// Every call must be paired with InternalReleaseWaitHandle. The event starts signaled if
		/// the item has already finished, so late waiters don't block.
		/// </summary>
		private WaitHandle InternalGetWaitHandle() {
			lock (this) {
				if (null == _workItemCompleted) {
					_workItemCompleted = new ManualResetEvent(IsCompleted);
				}

				_workItemCompletedRefCount++;
			}

			return _workItemCompleted;
		}

		private void InternalReleaseWaitHandle() {
			lock (this) {
				if (null != _workItemCompleted) {
					_workItemCompletedRefCount--;
					// The last waiter closes the event; a later waiter creates a fresh one.
					if (0 == _workItemCompletedRefCount) {
						_workItemCompleted.Close();
						_workItemCompleted = null;
					}
				}
			}
		}

        #endregion

        #region Delegate declaration
        internal event z_bhw_z z_bia_z
        {
            add { _workItemStartedEvent += value; }
            remove { _workItemStartedEvent -= value; }
        }

        internal event z_bhw_z z_bib_z {
            add { _workItemCompletedEvent += value; }
            remove { _workItemCompletedEvent -= value; }
        }
        #endregion

        private bool IsCompleted {
			get {
				WorkItemState workItemState;
				bool result;

				lock (this) {
					workItemState = GetWorkItemState();
					result = ((WorkItemState.Completed == workItemState) || (WorkItemState.Canceled == workItemState));
				}

				return result;
			}
		}

		public bool z_bcn_z {
			get {
				bool result;

				lock (this) {
					result = (WorkItemState.Canceled == GetWorkItemState());
				}

				return result;				
			}
		}

		public void DisposeOfState() {
			// State is disposed only when the item info asks for it; afterwards z_bco_z returns
			// null.
			if (_workItemInfo.DisposeOfStateObjects) {
				IDisposable disposableState = _state as IDisposable;
				if (null != disposableState) {
					disposableState.Dispose();
					_state = null;
				}
			}
		}

		public WorkItemPriority WorkItemPriority {
			get { return _workItemInfo.WorkItemPriority; }
		}

		#region WorkItemResult class
		private class WorkItemResult : IWorkItemResult, IInternalWorkItemResult {
			private WorkItem _workItem;

			public WorkItemResult(WorkItem workItem) {
				_workItem = workItem;
			}

			internal WorkItem GetWorkItem() {
				return _workItem;
			}

			#region IWorkItemResult Members

			public bool z_bcm_z {
				get { return _workItem.IsCompleted; }
			}

			public bool z_bcn_z {
				get { return _workItem.z_bcn_z; }
			}

			public event z_bhw_z z_bia_z
            {
				add { _workItem.z_bia_z += value; }
				remove { _workItem.z_bia_z -= value; }
			}

			public event z_bhw_z z_bib_z
            {
				add { _workItem.z_bib_z += value; }
				remove { _workItem.z_bib_z -= value; }
			}

			public object GetResult() {
				return _workItem.GetResult(-1, true, null);
			}

			public object GetResult(int millisecondsTimeout, bool exitContext) {
				return _workItem.GetResult(millisecondsTimeout, exitContext, null);
			}

			public object GetResult(TimeSpan timeout, bool exitContext) {
				// Fractions of a millisecond are truncated; 2.9 ms waits 2 ms.
				return _workItem.GetResult((int)timeout.TotalMilliseconds, exitContext, null);
			}

			public object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle) {
				return _workItem.GetResult(millisecondsTimeout, exitContext, cancelWaitHandle);
			}

			public object GetResult(TimeSpan timeout, bool exitContext, WaitHandle cancelWaitHandle) {
				return _workItem.GetResult((int)timeout.TotalMilliseconds, exitContext, cancelWaitHandle);
			}

			public object GetResult(out Exception e) {
				return _workItem.GetResult(-1, true, null, out e);
			}

			public object GetResult(int millisecondsTimeout, bool exitContext, out Exception e) {
				return _workItem.GetResult(millisecondsTimeout, exitContext, null, out e);
			}

			public object GetResult(TimeSpan timeout, bool exitContext, out Exception e) {
				return _workItem.GetResult((int)timeout.TotalMilliseconds, exitContext, null, out e);
			}

			public object GetResult(int millisecondsTimeout, bool exitContext, WaitHandle cancelWaitHandle, out Exception e) {
				return _workItem.GetResult(millisecondsTimeout, exitContext, cancelWaitHandle, out e);
			}

			public object GetResult(TimeSpan timeout, bool exitContext, WaitHandle cancelWaitHandle, out Exception e) {
				return _workItem.GetResult((int)timeout.TotalMilliseconds, exitContext, cancelWaitHandle, out e);
			}

			// If the work item is in progress it will continue to run.
			// If the work item hasn't started it will never start
			public bool z_bcf_z() {
				return _workItem.Cancel();
			}

			public object z_bco_z {
				get { return _workItem._state; }
			}

			public WorkItemPriority WorkItemPriority {
				get {
					return _workItem._workItemInfo.WorkItemPriority;
				}
			}
			#endregion

			#region WorkItemResult Members

			public object z_bcp_z {
				get {
					// Blocks until done and throws if the callback failed or the item was
					// canceled.
					return GetResult();
				}
			}

			public object z_bcq_z {
				get {
					// Reads without waiting; null unless the callback has already thrown.
					return _workItem._exception;
				}
			}

			#endregion
		}
		#endregion
	}
}
