/*
 * Queues callbacks as work items in a private priority queue and feeds them to a SmartThreadPool,
 * keeping at most _concurrency of them handed to the pool at once. Every QueueWorkItem overload
 * builds an item through WorkItemFactory and passes it to EnqueueToThreadPoolNextWorkItem. Under
 * _lock, that method hooks the item's start and completion events, queues it, and hands the next
 * queued item to the pool while the count is below the limit. Each completion calls the same
 * method again to lower the counters and start another item. When the queue and the pool count
 * both reach zero, the group unregisters from the pool, sets the idle wait handle and queues the
 * idle event on the pool.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Welvenor
{
    // A work items group that runs its work items on the SmartThreadPool.
    public class WorkItemsGroup : IWorkItemsGroup
    {
        #region Private Fields

        private readonly SmartThreadPool _stp;
        private WorkItemsGroupIdleHandler _onIdle;
        /// <summary>
        /// Guards the queue and both counters in EnqueueToThreadPoolNextWorkItem,
        /// OnWorkItemStartedCallback and z_bcf_z.
        /// </summary>
        private readonly object _lock = new object();
        private string _name = "WorkItemsGroup";
        /// <summary>
        /// Always positive, as the constructor checks. It caps _workItemsInStpQueue.
        /// </summary>
        private readonly int _concurrency;
        /// <summary>
        /// Starts signaled, so a group with nothing queued counts as idle. It is reset when the
        /// first item arrives at an idle group and set again when the group is idle.
        /// </summary>
        private readonly ManualResetEvent _isIdleWaitHandle = new ManualResetEvent(true);

        /// <summary>
        /// Holds items not yet handed to the pool. Its z_avg_z is compared with 0 and 1 after every
        /// add or removal.
        /// </summary>
        private PriorityQueue _workItemsQueue;
        /// <summary>
        /// Items handed to the pool and not yet completed. It rises by one per hand-off, falls by
        /// one per completion, and is clamped at zero.
        /// </summary>
        private int _workItemsInStpQueue;
        /// <summary>
        /// Raised by the started callback, lowered on completion, and clamped at zero.
        /// </summary>
        private int _workItemsExecutingInStp;
         /// <summary>
         /// A new start-info object built from the caller's. Its StartSuspended flag is cleared by
         /// z_bcg_z and checked before every hand-off.
         /// </summary>
         private WorkItemsGroupStartInfo _workItemsGroupStartInfo;
       /// <summary>
       /// Given to each enqueued item. z_bcf_z flags the current object and installs a fresh one,
       /// so items queued later carry an unflagged object.
       /// </summary>
       CanceledWorkItemsGroup _canceledWorkItemsGroup = new CanceledWorkItemsGroup();

        private event WorkItemsGroupIdleHandler InternalOnIdle
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _onIdle += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _onIdle -= value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// A concurrency of zero or less throws before any field is set.
        /// </summary>
        public WorkItemsGroup(SmartThreadPool stp, int concurrency, WorkItemsGroupStartInfo wigStartInfo)
        {
            if (concurrency <= 0)
            {
                throw new ArgumentOutOfRangeException(
                    "concurrency",
                    concurrency,
                    "concurrency must be greater than zero");
            }

            _stp = stp;
            _concurrency = concurrency;
            _workItemsGroupStartInfo = new WorkItemsGroupStartInfo(wigStartInfo);
            _workItemsQueue = new PriorityQueue();
            _workItemsInStpQueue = _workItemsExecutingInStp;
        }

        #endregion

        #region IWorkItemsGroup Implementation

        public string z_gr_z
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The overloads differ only in the arguments passed to the factory. Each returns the
        /// item's result object without waiting for the item.
        /// </summary>
        public IWorkItemResult QueueWorkItem(WorkItemCallback callback)
        {
            var workItem = WorkItemFactory.CreateWorkItem(this, _workItemsGroupStartInfo, callback);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, WorkItemPriority workItemPriority)
        {
            var workItem = WorkItemFactory.CreateWorkItem(this, _workItemsGroupStartInfo, callback, workItemPriority);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback)
        {
            var workItem = WorkItemFactory.CreateWorkItem(this, _workItemsGroupStartInfo, workItemInfo, callback);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            var workItem = WorkItemFactory.CreateWorkItem(this, _workItemsGroupStartInfo, callback, state);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, WorkItemPriority workItemPriority)
        {
            var workItem = WorkItemFactory.CreateWorkItem(this, _workItemsGroupStartInfo, callback, state, workItemPriority);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(WorkItemInfo workItemInfo, WorkItemCallback callback, object state)
        {
            var workItem = WorkItemFactory.CreateWorkItem(this, _workItemsGroupStartInfo, workItemInfo, callback, state);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state, PostExecuteWorkItemCallback postExecuteWorkItemCallback)
        {
            var workItem = WorkItemFactory.CreateWorkItem(this, _workItemsGroupStartInfo, callback, state, postExecuteWorkItemCallback);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(
            WorkItemCallback callback,
            object state,
            PostExecuteWorkItemCallback postExecuteWorkItemCallback,
            WorkItemPriority workItemPriority)
        {
            var workItem = WorkItemFactory.CreateWorkItem(
                this,
                _workItemsGroupStartInfo,
                callback,
                state,
                postExecuteWorkItemCallback,
                workItemPriority);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(
            WorkItemCallback callback,
            object state,
            PostExecuteWorkItemCallback postExecuteWorkItemCallback,
            CallToPostExecute callToPostExecute)
        {
            var workItem = WorkItemFactory.CreateWorkItem(
                this,
                _workItemsGroupStartInfo,
                callback,
                state,
                postExecuteWorkItemCallback,
                callToPostExecute);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public IWorkItemResult QueueWorkItem(
            WorkItemCallback callback,
            object state,
            PostExecuteWorkItemCallback postExecuteWorkItemCallback,
            CallToPostExecute callToPostExecute,
            WorkItemPriority workItemPriority)
        {
            var workItem = WorkItemFactory.CreateWorkItem(
                this,
                _workItemsGroupStartInfo,
                callback,
                state,
                postExecuteWorkItemCallback,
                callToPostExecute,
                workItemPriority);
            EnqueueToThreadPoolNextWorkItem(workItem);
            return workItem.GetWorkItemResult();
        }

        public void z_bcc_z()
        {
            z_bcc_z(Timeout.Infinite);
        }

        /// <summary>
        /// The cast truncates fractional milliseconds; 1.9 ms becomes 1.
        /// </summary>
        public bool z_bcc_z(TimeSpan timeout)
        {
            return z_bcc_z((int) timeout.TotalMilliseconds);
        }

        /// <summary>
        /// The pool validates the call first. The wait then returns true once the idle handle is
        /// set, or false on timeout; Timeout.Infinite waits with no limit.
        /// </summary>
        public bool z_bcc_z(int millisecondsTimeout)
        {
            _stp.ValidateWaitForIdle(this);
            return _isIdleWaitHandle.WaitOne(millisecondsTimeout, false);
        }

        /// <summary>
        /// Items still waiting in this group's queue, not those already handed to the pool.
        /// </summary>
        public int z_bcd_z
        {
            get { return _workItemsQueue.z_avg_z; }
        }

        /// <summary>
        /// Handlers run on a pool thread through FireOnIdle each time the group becomes idle.
        /// </summary>
        public event WorkItemsGroupIdleHandler z_bce_z
        {
            add { _onIdle += value; }
            remove { _onIdle -= value; }
        }

        /// <summary>
        /// Under _lock: flags the cancel object shared by every item already given it, calls the
        /// queue's z_bdz_z, zeroes the pool count, and installs a fresh cancel object for later
        /// items.
        /// </summary>
        public void z_bcf_z()
        {
            lock (_lock)
            {
                _canceledWorkItemsGroup.z_bcn_z = true;
                _workItemsQueue.z_bdz_z();
                _workItemsInStpQueue = 0;
                _canceledWorkItemsGroup = new CanceledWorkItemsGroup();
            }
        }

        /// <summary>
        /// Acts only while the group is suspended. After clearing the flag it makes _concurrency
        /// start attempts, and each attempt can hand one waiting item to the pool.
        /// </summary>
        public void z_bcg_z()
        {
            lock (this)
            {
                if (!_workItemsGroupStartInfo.StartSuspended)
                {
                    return;
                }

                _workItemsGroupStartInfo.StartSuspended = false;
            }

            for (var i = 0; i < _concurrency; ++i)
            {
                EnqueueToThreadPoolNextWorkItem(null, false);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Start events feed _workItemsExecutingInStp, and completion events drive the next
        /// hand-off.
        /// </summary>
        private void RegisterToWorkItemCompletion(IWorkItemResult wir)
        {
            var workItem = wir as IInternalWorkItemResult;
            workItem.z_bia_z += OnWorkItemStartedCallback;
            workItem.z_bib_z += OnWorkItemCompletedCallback;
        }

        /// <summary>
        /// The same start loop as z_bcg_z, skipped while the group is suspended.
        /// </summary>
        public void OnThreadPoolStarting()
        {
            lock (this)
            {
                if (_workItemsGroupStartInfo.StartSuspended)
                {
                    return;
                }
            }

            for (var i = 0; i < _concurrency; ++i)
            {
                EnqueueToThreadPoolNextWorkItem(null, false);
            }
        }

        /// <summary>
        /// Shaped as a WorkItemCallback so it can be queued on the pool. It reads _onIdle once and
        /// passes that snapshot on.
        /// </summary>
        private object FireOnIdle(object state)
        {
            FireOnIdleImpl(_onIdle);
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FireOnIdleImpl(WorkItemsGroupIdleHandler onIdle)
        {
            if (onIdle == null)
            {
                return;
            }

            var l = onIdle.GetInvocationList();

            foreach (WorkItemsGroupIdleHandler b in l)
            {
                try
                {
                    b(this);
                }
                catch
                {
                }
            }
        }

        private void OnWorkItemStartedCallback(WorkItem workItem)
        {
            lock (_lock)
            {
                _workItemsExecutingInStp++;
            }
        }

        /// <summary>
        /// Passing null with true lowers both counters, then starts one more waiting item if any.
        /// </summary>
        private void OnWorkItemCompletedCallback(WorkItem workItem)
        {
            EnqueueToThreadPoolNextWorkItem(null, true);
        }
      
        private void EnqueueToThreadPoolNextWorkItem(WorkItem workItem)
        {
            EnqueueToThreadPoolNextWorkItem(workItem, false);
        }

        /// <summary>
        /// Decrement _workItemsInStpQueue and start new work items.
        /// </summary>
        private void EnqueueToThreadPoolNextWorkItem(WorkItem workItem, bool decrementWorkItemsInStpQueue)
        {
            lock (_lock)
            {
                // Only completions pass true here; enqueueing and start-up calls pass false.
                if (decrementWorkItemsInStpQueue)
                {
                    _workItemsInStpQueue--;
                    if (_workItemsInStpQueue < 0)
                    {
                        // To avoid race conditions
                        _workItemsInStpQueue = 0;
                    }
                    _workItemsExecutingInStp--;
                    if (_workItemsExecutingInStp < 0)
                    {
                        // To avoid race conditions
                        _workItemsExecutingInStp = 0;
                    }
                }

                if (workItem != null)
                {
                    workItem.CanceledWorkItemsGroup = _canceledWorkItemsGroup;
                    RegisterToWorkItemCompletion(workItem.GetWorkItemResult());
                    _workItemsQueue.z_bcw_z(workItem);
                    // Busy transition: the queue has just gone from 0 to 1 and nothing is in the
                    // pool. With an item already in the pool, the group is already registered and
                    // the handle already reset.
                    if (1 == _workItemsQueue.z_avg_z && _workItemsInStpQueue == 0)
                    {
                        _stp.RegisterWorkItemsGroup(this);
                        Trace.WriteLine("WorkItemsGroup " + z_gr_z + " is NOT idle");
                        _isIdleWaitHandle.Reset();
                    }
                }

                // Signal to the done event that we have done all the 
                // work that was queued.
                if (_workItemsQueue.z_avg_z == 0)
                {
                    // With items still in the pool, the group stays busy; the last completion
                    // arrives here with both counts at zero.
                    if (_workItemsInStpQueue == 0)
                    {
                        _stp.UnregisterWorkItemsGroup(this);
                        Trace.WriteLine("WorkItemsGroup " + z_gr_z + " is idle");
                        _isIdleWaitHandle.Set();
                        _stp.QueueWorkItem(
                            FireOnIdle);
                    }

                    return;
                }

                // If the work items queue is paused then don't start 
                // new ones.
                if (_workItemsGroupStartInfo.StartSuspended || _workItemsInStpQueue >= _concurrency)
                {
                    // Waiting items stay queued until a completion or a start call makes room.
                    return;
                }

                // Start the next one.
                var wi = _workItemsQueue.z_bcx_z() as WorkItem;
                // Example with concurrency 2: queuing A, B and C hands over A and B while C waits;
                // when A completes, the pool count drops to 1 and C is handed over.
                _stp.Enqueue(wi, true);
                _workItemsInStpQueue++;
            }
        }

        #endregion
    }
}
