#region Using Directives

using System;
using System.Threading;

#endregion

namespace Welvenor
{
    /// <summary>
    /// Queue of pending work items plus a LIFO stack of threads waiting for one. All queue and
    /// stack state changes happen under lock(this). A new item goes straight to the most recently
    /// pushed waiter that still accepts it, and is stored only when no waiter accepts.
    /// </summary>
    public class WorkItemsQueue : IDisposable
    {
        #region Private Readonly Members

        /// <summary>
        /// Sentinel entry that never represents a waiter. Its next is the top of the stack. Every
        /// linked entry has a non-null prev (the head or the entry above), and RemoveWaiter relies
        /// on that to tell linked entries from unlinked ones.
        /// </summary>
        private WaiterEntry headWaiterEntry = new WaiterEntry();
        private PriorityQueue workItems = new PriorityQueue();
        private bool isWorkItemsQueueActive = true;
        private int waitersCount = 0;

        /// <summary>
        /// One entry per thread, reused by every DequeueWorkItem call on that thread, so a thread
        /// appears in the stack at most once.
        /// </summary>
        [ThreadStaticAttribute]
        private static WaiterEntry threadWaiterEntry;

        #endregion

    	#region Private Fields

	    /// <summary>
	    /// Keep track if Dispose already called.
	    /// </summary>
	    private bool isDisposed;

	    #endregion

	    #region Public Properties

	    // ReSharper disable UnusedMember.Global
	    /// <summary>
	    /// Get the current number of work items.
	    /// </summary>
	    public int Count
	    {
		    get
		    {
			    int _count;
			    lock (this)
			    {
				    ValidateNotDisposed();
				    _count = workItems.z_avg_z;
			    }
			    return _count;
		    }
	    }
	    // ReSharper restore UnusedMember.Global

	    public int WaitersCount
	    {
		    get
		    {
			    int _count;
			    lock (this)
			    {
				    ValidateNotDisposed();
				    _count = waitersCount;
			    }
			    return _count;
		    }
	    }

	    #endregion

        #region Internal Methods

        public bool EnqueueWorkItem(WorkItem workItem)
        {
            if (null == workItem)
                throw new ArgumentNullException("workItem","workItem cannot be null");

            bool _started = true;
            WaiterEntry _waiterEntry;

            lock (this)
            {
                ValidateNotDisposed();

                // After Cleanup the item is neither stored nor handed over, and the caller only
                // sees false.
                if (!isWorkItemsQueueActive) return false;

                // A waiter that already timed out refuses Signal. It is dropped from the stack and
                // the next one is tried until one accepts or none remain.
                while (waitersCount> 0)
                {
                    _waiterEntry = PopWaiter();
                    if (_waiterEntry.Signal(workItem))
                    {
                        _started = false;
                        break;
                    }
                }

                if (_started)
                {
                    workItems.z_bcw_z(workItem);
                }
            } // lock(this)

            return true;
        }

        public WorkItem DequeueWorkItem(int millisecondsTimeout, WaitHandle cancelEvent)
        {
            WaiterEntry _waiterEntry = null;
            WorkItem _workItem = null;

            lock (this)
            {
                ValidateNotDisposed();

                // Items are already queued, so one is taken without registering as a waiter.
                if (workItems.z_avg_z > 0) 
                    return workItems.z_bcx_z() as WorkItem;

                _waiterEntry = GetThreadWaiterEntry();
                    PushWaiter(_waiterEntry);
            }

            // Index 0 must be the waiter's own handle, because a WaitAny result of 0 is read as
            // "item handed over". cancelEvent must be non-null because WaitAny rejects a null
            // element.
            WaitHandle[] _waitHandles = 
                new WaitHandle[] 
			    {
				    _waiterEntry.WaitHandle,
                    cancelEvent
			    };

            // The wait happens outside the lock so EnqueueWorkItem can take it and signal this
            // waiter.
            int _waitResult = WaitHandle.WaitAny(_waitHandles, millisecondsTimeout, true);
            
            lock (this)
            {
                // _waitResult = 0 --> New work item has come
                bool success = (0 == _waitResult);
                bool timeout = !success;

                // A timeout or cancel can race with EnqueueWorkItem. If Signal already won,
                // Timeout returns false and the handed item is taken below instead of being lost.
                if (timeout)
                {
                    timeout = _waiterEntry.Timeout();
                    if (timeout)
                    {
                        // This only decrements the count if the entry is still linked. An entry
                        // already popped by EnqueueWorkItem or Cleanup is not counted twice.
                        RemoveWaiter(_waiterEntry,false);                        
                    }
                    success = !timeout;
                }

                if (success)
                {
                    _workItem = _waiterEntry.WorkItem;
                    
                    // If no work item was handed to this waiter, dequeue one.
                    if (null == _workItem)
                        _workItem = workItems.z_bcx_z() as WorkItem;
                }
            }

            // Null after a timeout or cancel that no item beat.
            return _workItem;
        }


        /// <summary>
        /// Runs once. It disposes the state of queued items, empties the queue and marks every
        /// waiter as timed out. Timeout does not set a waiter's handle, so a blocked thread still
        /// returns only on its own timeout or cancel event.
        /// </summary>
        protected virtual void Cleanup()
        {
            lock (this)
            {
                // Signal that the work items should be 
                // disposed when they complete
                if( isWorkItemsQueueActive )
                {
                    isWorkItemsQueueActive = false;

                    // Dispose of the work items
                    foreach (WorkItem workItem in workItems)
                    {
                        workItem.DisposeOfState();
                    }

                    workItems.z_bdz_z();

                    // Release all the waiters
                    while (waitersCount > 0)
                    {
                        WaiterEntry waiter = PopWaiter();
                        waiter.Timeout();
                    }
                }
            }
        }

        /// <summary>
        /// Reset clears the item and flags left by the previous call and resets the event, so a
        /// stale Set cannot wake this wait early.
        /// </summary>
        private WaiterEntry GetThreadWaiterEntry()
        {
            if (null == threadWaiterEntry)
                threadWaiterEntry = new WaiterEntry();

            threadWaiterEntry.Reset();
            return threadWaiterEntry;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Enqueue a WaiterEntry to the LIFO
        /// </summary>
        /// <param name="newWaiterEntry">The WaiterEntry to enqueue</param>
        public void PushWaiter(WaiterEntry newWaiterEntry)
        {
            // First remove the waiter if it is already waiting.
            RemoveWaiter(newWaiterEntry, false);

            if (null == headWaiterEntry.nextWaiterEntry)
            {
                headWaiterEntry.nextWaiterEntry = newWaiterEntry;
                newWaiterEntry.prevWaiterEntry = headWaiterEntry;
            }
            else
            {
                WaiterEntry _nextEntry = headWaiterEntry.nextWaiterEntry;
                headWaiterEntry.nextWaiterEntry = newWaiterEntry;
                newWaiterEntry.nextWaiterEntry = _nextEntry;
                newWaiterEntry.prevWaiterEntry = headWaiterEntry;
                _nextEntry.prevWaiterEntry = newWaiterEntry;
            }
            // The count includes only linked entries. It must stay equal to the number of entries
            // below the head.
            ++waitersCount;
        }


        /// <summary>
        /// Dequeue WaiterEntry from the LIFO
        /// </summary>
        /// <returns>The dequeued WaiterEntry</returns>
        private WaiterEntry PopWaiter()
        {
            // Precondition is waitersCount > 0. On an empty stack the head's next is null and this
            // throws NullReferenceException.
            WaiterEntry _waiterEntry = headWaiterEntry.nextWaiterEntry;
            WaiterEntry _nextWaiterEntry = _waiterEntry.nextWaiterEntry;

            // Passing true forces the decrement. RemoveWaiter already relinks the neighbours, so
            // the lines below rewrite the same links.
            RemoveWaiter(_waiterEntry, true);

            headWaiterEntry.nextWaiterEntry = _nextWaiterEntry;
            if (null != _nextWaiterEntry)
            {
                _nextWaiterEntry.prevWaiterEntry = headWaiterEntry;
            }
            return _waiterEntry;
        }


        /// <summary>
        /// Remove a WaiterEntry from the queue
        /// </summary>
        /// <param name="waiterEntry">The WaiterEntry to dequeue</param>
        private void RemoveWaiter(WaiterEntry waiterEntry, bool popDecrement)
        {
            /// doubly linked list:
            /// 
            /// head.prev = null
            /// head.next = next
            /// 
            /// x.prev = prev;
            /// x.next = next;
            /// 
            /// tail.prev = prev
            /// tail.next = null
            /// 

            WaiterEntry _prevEntry;
            WaiterEntry _nextEntry;
            bool _decrementStackSize;

            // Save entry for future examination
            _prevEntry = waiterEntry.prevWaiterEntry;
            _nextEntry = waiterEntry.nextWaiterEntry;
            _decrementStackSize = popDecrement;

            // Remove entry
            waiterEntry.prevWaiterEntry = null;
            waiterEntry.nextWaiterEntry = null;

            // If the entry is in the queue, then update the queue
            if (null != _prevEntry)
            {
                _prevEntry.nextWaiterEntry = _nextEntry;
                _decrementStackSize = true;
            }

            // If it is not the tail entry...
            if (null != _nextEntry)
            {
                _nextEntry.prevWaiterEntry= _prevEntry;
                _decrementStackSize = true;
            }

            // An entry with no prev and no next is not in the stack. Removing it again leaves the
            // count unchanged unless the caller forces it.
            if (_decrementStackSize)
            {
                --waitersCount;
            }
        }
        #endregion

        #region Implement IDisposable

        /// <summary>
        /// Class Dispose
        /// </summary>
        public void Dispose()
        {
            // Dispose can be called multiple times
            if( !isDisposed )
            {
                // First check if all of the work items have ended.
                // If there are work items running abort the group 
                Cleanup();

                // We will run this code only once
                isDisposed = true;

                // In case someone derived a class from this one,
                // and that class called this method, and then again
                // Dispose(bool) will be called by GC.Collect()
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The finalizer still runs Cleanup, which disposes the state of items still queued.
        /// </summary>
        ~WorkItemsQueue()
        {
            Cleanup();
        }
        /// <summary>
        /// Check if Dispose has already been called.
        /// </summary>
        private void ValidateNotDisposed()
        {
            if( isDisposed )
            {
                throw new ObjectDisposedException(GetType().ToString(), "The SmartThreadPool has been shutdown");
            }
        }
        #endregion

        /// <summary>
        /// Signal and Timeout exclude each other under this entry's lock. Whichever runs first wins
        /// and the other returns false.
        /// </summary>
        public class WaiterEntry : IDisposable
        {
            private bool isTimedout;
            private bool isSignaled;
            private AutoResetEvent waitHandle = new AutoResetEvent(false);
            private WorkItem workItem;
            private bool isDisposed;
            internal WaiterEntry nextWaiterEntry;
            internal WaiterEntry prevWaiterEntry;


            public WaiterEntry()
            {
                Reset();
            }


            /// <summary>
            /// Get the WaitHandle of the WorkItemsAvailable event.
            /// When a work item is available this event is signalled.
            /// </summary>
            public WaitHandle WaitHandle
            {
                get { return waitHandle; }
            }

            /// <summary>
            /// Get the this waiter WorkItem
            /// </summary>
            public WorkItem WorkItem
            {
                get
                {
                    WorkItem _workItem;
                    lock (this)
                    {
                        _workItem= workItem;
                    }
                    return _workItem;
                }
            }

            /// <summary>
            /// False if the waiter already timed out. The caller must then give the item to someone
            /// else.
            /// </summary>
            public bool Signal(WorkItem workItem)
            {
                lock (this)
                {
                    if (!isTimedout)
                    {
                        this.workItem = workItem;
                        isSignaled = true;
                        waitHandle.Set();
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// False if an item was already handed over. The caller must then take WorkItem rather
            /// than drop it.
            /// </summary>
            public bool Timeout()
            {
                lock (this)
                {
                    if (!isSignaled)
                    {
                        isTimedout = true;
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Not locked. Called only on the calling thread's own entry before it is pushed, or
            /// from the constructor.
            /// </summary>
            public void Reset()
            {
                workItem = null;
                isTimedout = false;
                isSignaled = false;
                waitHandle.Reset();
            }

            /// <summary>
            /// After Close the WaitHandle property returns null.
            /// </summary>
            public void Close()
            {
                if (null != waitHandle)
                {
                    waitHandle.Close();
                    waitHandle = null;
                }
            }
	
            #region Implement IDisposable

            public void Dispose()
            {
                // Dispose can be called multiple times
                if( !isDisposed )
                {
                    Close();
                    // We'll run this code only once
                    isDisposed = true;
                }
            }

            ~WaiterEntry()
            {
                // In case the user didn't call Dispose() we clean up here.
                Dispose();
            }
            #endregion 

        }
    }
}
