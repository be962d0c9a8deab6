using System;
using System.Collections;

namespace Welvenor
{
	/// <summary>
	/// Five FIFO queues, and index 0 is served first. Items of equal priority leave in the order
	/// they were inserted.
	/// </summary>
	public sealed class PriorityQueue : IEnumerable
	{
		/// <summary>
		/// Array of queues of work items
		/// </summary>
		Queue[] queues = new Queue[QueueCount];

		/// <summary>
		/// A constant the stores the number of queues
		/// </summary>
		const int QueueCount = 5;

		int itemCount;
		int version;

		public PriorityQueue()
		{
			for(int i = 0; i < queues.Length; ++i)
			{
				queues[i] = new Queue();
			}
		}

		/// <summary>
		/// Insert an item to the priority queue
		/// </summary>
		/// <param name="workItem">The item to insert</param>
		public void z_bcw_z(z_bcz_z workItem)
		{
			// The -1 is because there is no use for WorkItemPriority.Lowest.
			// If there will be more priorities then change it.
			int queueIndex = QueueCount - (int)workItem.WorkItemPriority - 1; 
			// Index is 4 minus the priority. A priority of 4 goes to queue 0 and is dequeued
			// first; a priority of 0 goes to queue 4. A value outside 0..4 indexes outside the
			// array and throws.
			queues[queueIndex].Enqueue(workItem);
			++itemCount;
			// Bumping version invalidates any enumerator that is currently live.
			++version;
		}
        
		/// <summary>
		/// Remove an item for the priority queue.
		/// </summary>
		/// <returns>Returns the next waiting item</returns>
		public z_bcz_z z_bcx_z()
		{
			z_bcz_z workItem = null;
            
			if (itemCount > 0)
			{
				// Because itemCount > 0, a non-empty queue exists and -1 is not returned. This
				// relies on itemCount matching the queues' contents.
				int queueIndex = FindNonEmptyQueue(-1);
				workItem = queues[queueIndex].Dequeue() as z_bcz_z;
				--itemCount;
				++version;
			}
            
			// Null when the queue is empty.
			return workItem;
		}

		/// <summary>
		/// Find the first queue that has items waiting.
		/// </summary>
		/// <param name="queueIndex">Start searching from this index</param>
		/// <returns>
		/// Non-negative value represents the first queue with waiting items.
		/// -1 is returned if the queue is empty.
		/// </returns>
		private int FindNonEmptyQueue(int queueIndex)
		{
			// The search starts after queueIndex. Passing -1 scans from 0; passing the current
			// index moves on to the next lower priority.
			for(int i = queueIndex + 1; i < QueueCount; ++i)
			{
				if (queues[i].Count > 0)
				{
					return i;
				}
			}
			return -1;
		}
		/// <summary>
		/// Get the number of items waiting in the priority queue.
		/// </summary>
		public int z_avg_z
		{
			get
			{
				return itemCount;
			}
		}

		/// <summary>
		/// Clear all the work items from the queue.
		/// </summary>
		public void z_bdz_z()
		{
			if (itemCount > 0)
			{
				// Clear all queues
				foreach(Queue q in queues)
				{
					q.Clear();
				}

				itemCount = 0;
				// Version changes only when something was removed, so clearing an empty queue
				// leaves enumerators valid.
				++version;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return new PriorityQueueEnumerator(this);
		}

		private class PriorityQueueEnumerator : IEnumerator
		{
			// The priority queue we are iterating on
			PriorityQueue priorityQueue;

			// Enumerator version of the priority queue.
			int version;

			// The current active queue index
			int queueIndex;

			// The current active queue enumerator
			IEnumerator enumerator;

			public PriorityQueueEnumerator(PriorityQueue priorityQueue)
			{
				this.priorityQueue = priorityQueue;
				version = this.priorityQueue.version;

				queueIndex = this.priorityQueue.FindNonEmptyQueue(-1);

				if (queueIndex >= 0)
				{
					enumerator = this.priorityQueue.queues[queueIndex].GetEnumerator();
				}
				else
				{
					enumerator = null;
				}
			}

			/// <summary>
			/// Takes a fresh version snapshot, so an enumerator invalidated by a change works again
			/// after Reset.
			/// </summary>
			public void Reset()
			{
				version = priorityQueue.version;
				queueIndex = priorityQueue.FindNonEmptyQueue(-1);

				if (queueIndex >= 0)
				{
					enumerator = priorityQueue.queues[queueIndex].GetEnumerator();
				}
				else
				{
					enumerator = null;
				}
			}
			
			public object  Current
			{
				get { return enumerator.Current; }
			}
			

			public bool MoveNext()
			{
				if (enumerator == null)
				{
					return false;
				}

				// This check comes after the null test, so an enumerator that started on an empty
				// queue returns false even after a change.
				if (version != priorityQueue.version)
				{
					throw new InvalidOperationException("The collection has been modified");
				}

				// If MoveNext succeeded
				if (enumerator.MoveNext()) 
				{
					return true;
				}
				// keep tryung
				else 
				{
					queueIndex = priorityQueue.FindNonEmptyQueue(queueIndex);
					
					// If found an enumerator
					if (-1 != queueIndex)
					{
						enumerator = priorityQueue.queues[queueIndex].GetEnumerator();
						// The queue just found is non-empty, so this first MoveNext succeeds and
						// Current is that queue's head.
						enumerator.MoveNext();
						return true;
					}
						//return end of table
					else
					{
						return false;
					}
				}
			}
		}
	}
}
