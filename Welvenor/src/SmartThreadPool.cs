using System;
using System.Collections;
using System.Threading;

namespace Welvenor {
	/// <summary>
	/// The thread pool behind the work item groups. Workers are made when an item finds none
	/// waiting, up to the start info's maximum, and take items from a WorkItemsQueue; a worker
	/// idle for the idle timeout ends while more than the minimum remain. z_aia_z shuts it down.
	/// </summary>
	public class SmartThreadPool {
		// no post-execute callback and no performance counter instance unless one is set
		public static readonly PostExecuteWorkItemCallback DefaultPostExecuteWorkItemCallback = null;
		public static readonly string DefaultPerformanceCounterInstanceName = null;

		// how long z_aia_z lets running items finish before it aborts their threads
		private const int ShutdownWait = 500;

		private STPStartInfo _stpStartInfo = new STPStartInfo();
		private WorkItemsQueue _workItemsQueue = new WorkItemsQueue();
		private ArrayList _workerThreads = new ArrayList();		// guarded by lock(_workerThreads), as is all pool state
		private Hashtable _workItemsGroups = new Hashtable();	// groups with items queued or running
		private ManualResetEvent _shuttingDownEvent = new ManualResetEvent(false);
		private volatile bool _shutdown;

		[ThreadStatic]
		private static WorkItem _currentWorkItem;				// the item this worker thread is running

		public SmartThreadPool() {
			lock (_workerThreads) {
				while (_workerThreads.Count < _stpStartInfo.MinWorkerThreads) {
					StartWorkerThread();
				}
			}
		}

		/// <summary>
		/// A group that runs at most concurrency of its items at a time on this pool.
		/// </summary>
		public IWorkItemsGroup z_aih_z(int concurrency) {
			return new WorkItemsGroup(this, concurrency, _stpStartInfo);
		}

		public IWorkItemResult QueueWorkItem(WorkItemCallback callback) {
			WorkItem workItem = WorkItemFactory.CreateWorkItem(null, _stpStartInfo, callback);
			Enqueue(workItem, true);
			return workItem.GetWorkItemResult();
		}

		/// <summary>
		/// Hands the item to a waiting worker, or queues it and makes a worker if the maximum
		/// allows. The count flag fed performance counters, which this pool does not keep.
		/// </summary>
		internal void Enqueue(WorkItem workItem, bool incrementWorkItems) {
			lock (_workerThreads) {
				if (_shutdown) {
					throw new ObjectDisposedException(GetType().ToString(), "The thread pool has been shut down");
				}

				workItem.z_bey_z();
				_workItemsQueue.EnqueueWorkItem(workItem);
				if (_workItemsQueue.Count > 0 && _workerThreads.Count < _stpStartInfo.MaxWorkerThreads) {
					StartWorkerThread();
				}
			}
		}

		internal void RegisterWorkItemsGroup(IWorkItemsGroup workItemsGroup) {
			lock (_workerThreads) {
				_workItemsGroups[workItemsGroup] = workItemsGroup;
			}
		}

		internal void UnregisterWorkItemsGroup(IWorkItemsGroup workItemsGroup) {
			lock (_workerThreads) {
				_workItemsGroups.Remove(workItemsGroup);
			}
		}

		/// <summary>
		/// An item waiting for its own group to go idle would wait for itself.
		/// </summary>
		internal void ValidateWaitForIdle(IWorkItemsGroup workItemsGroup) {
			WorkItem workItem = _currentWorkItem;
			if (workItem != null && workItem.z_bfy_z(workItemsGroup)) {
				throw new NotSupportedException("A work item cannot wait for its own group to become idle");
			}
		}

		/// <summary>
		/// Shutdown: busy groups drop their queued items, idle workers leave, and workers still
		/// running an item after a short wait are aborted, since an item may never return.
		/// </summary>
		public void z_aia_z() {
			Thread[] threads;
			IWorkItemsGroup[] groups;

			lock (_workerThreads) {
				if (_shutdown) {
					return;
				}
				_shutdown = true;
				threads = (Thread[])_workerThreads.ToArray(typeof(Thread));
				groups = new IWorkItemsGroup[_workItemsGroups.Count];
				_workItemsGroups.Keys.CopyTo(groups, 0);
			}

			foreach (IWorkItemsGroup workItemsGroup in groups) {
				workItemsGroup.z_bcf_z();
			}
			_shuttingDownEvent.Set();

			DateTime deadline = DateTime.Now.AddMilliseconds(ShutdownWait);
			foreach (Thread thread in threads) {
				if (thread == Thread.CurrentThread) {
					continue;
				}
				int wait = Math.Max(0, (int)(deadline - DateTime.Now).TotalMilliseconds);
				if (!thread.Join(wait)) {
					thread.Abort();
					thread.Join(ShutdownWait);
				}
			}

			_workItemsQueue.Dispose();
		}

		private void StartWorkerThread() {
			Thread thread = new Thread(new ThreadStart(ProcessQueuedItems));
			thread.Name = "Welvenor pool worker";
			thread.IsBackground = true;
			thread.Priority = _stpStartInfo.ThreadPriority;
			_workerThreads.Add(thread);
			thread.Start();
		}

		private void ProcessQueuedItems() {
			try {
				while (!_shutdown) {
					WorkItem workItem = _workItemsQueue.DequeueWorkItem(_stpStartInfo.IdleTimeout, _shuttingDownEvent);

					if (workItem == null) {
						// idle timeout or shutdown; an item queued meanwhile keeps the worker
						lock (_workerThreads) {
							if (_shutdown || (_workItemsQueue.Count == 0 && _workerThreads.Count > _stpStartInfo.MinWorkerThreads)) {
								_workerThreads.Remove(Thread.CurrentThread);
								return;
							}
						}
						continue;
					}

					_currentWorkItem = workItem;
					try {
						if (workItem.z_bfj_z()) {
							workItem.z_bfk_z();
						}
					} finally {
						_currentWorkItem = null;
						workItem.DisposeOfState();
						// lets the item's group send its next item
						workItem.z_bfm_z();
					}
				}
			} finally {
				lock (_workerThreads) {
					_workerThreads.Remove(Thread.CurrentThread);
				}
			}
		}
	}
}
