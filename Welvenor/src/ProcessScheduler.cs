using System.Threading;
using System;

namespace Welvenor
{
	/**
	 * manage runtime process queues and execution
	*/
	public class ProcessScheduler : z_hs_z
	{

		internal delegate void ProcessEventHandler(object sender, EventArgs dummy);
		internal static event ProcessEventHandler ProcessEvent;

		internal delegate void MessagePumpEventHandler(object sender, EventArgs dummy);
		internal static event MessagePumpEventHandler MessagePumpEvent;

		private static Process currentProcess = null;

		private static int currentIndex = 0;

		private static int processCount = 0;

		/// <summary>
		/// Fixed ring of 50 slots; entries at indices below processCount are live and kept
		/// contiguous.
		/// </summary>
		private static Process[] processQueue= new Process[50];

		public static volatile SmartThreadPool WorkerPool;


		/*
		 * queue a process to the processQueue
		 */
		public static bool QueueProcess(Process aProcess)
		{
			// Other threads queue while the scheduler's thread moves entries, so both hold the lock.
			lock (processQueue)
			{
				// process queue full
				if (processCount >= 50)
				{
					return false;
				}

				processCount++;
				// Shifts the tail up one slot so the new process lands right after the current one and
				// runs next. Example: count 3, currentIndex 0, so after increment the slots 1..2 move
				// to 2..3 and the new process goes into slot 1.
				for (int i = (processCount - 2); i >= (currentIndex + 1); i--)
				{
					processQueue[i + 1] = processQueue[i];
				}
				// Min keeps the slot inside the live range when currentIndex is the last index, or
				// when the queue was empty and the slot is 0.
				processQueue[System.Math.Min(currentIndex + 1, processCount - 1)] = aProcess;
			}

			return true;
		}



		/*
		 * execute a method and wait for its result; the arguments fill the method's first temporaries
		 */
		internal static VObject ExecuteMethod(z_hn_z method, VObject receiver = null, VObject[] arguments = null)
		{
			Process p;
			VObject retVal = null;

			if (method != null)
			{
				MethodContext call = new MethodContext(receiver ?? Global.nilObject, method);
				arguments?.CopyTo(call.context, 0);
				p = new Process(call);
				// Spins until the process reports completion, pumping Vm.ProcessIdle meanwhile; it
				// never returns if the process never finishes.
				do
				{
					Vm.ProcessIdle();
				} while (!p.z_afu_z());

				retVal = p.z_agn_z();
			}
			return retVal;
		}

		/**
		 * execute a specified source-code string in the execution engine with the
		 * specified requesting object
		 */
		public static VObject Evaluate(object requestor, string text)
		{
			// Clears any previous exception message before compiling.
			Vm.ExceptionMessage(null);

			Process p;
			VObject retVal = null;

			z_hn_z method = Vm.CompileSnippet(text);
			if (method != null)
			{
				p = new Process(method);
				p.SetRequestor(requestor);

				do
				{
					Vm.ProcessIdle();
				} while (!p.z_afu_z());

				retVal = p.z_agn_z();
			}
			else if (Vm.ExceptionMessage() == null)
				Vm.ExceptionMessage("The text does not compile");
			return retVal;
		}


		/**
		 * execute a specified source-code string in the execution engine without
		 * returning any result.
		 */
		public static void Execute(string text)
		{
			z_hn_z method = Vm.CompileSnippet(text);
			if (method != null)
			{
				QueueMethod(method, new VObject[0]);
			}
		}

		/// <summary>
		/// The process the scheduler is running, or null between processes.
		/// </summary>
		internal static Process CurrentProcess()
		{
			return currentProcess;
		}

		/**
		 * finish the current process
		 */
		internal static void CompleteCurrentProcess()
		{
			currentProcess?.z_afs_z();
		}

		/*
		 * block event execution
		 */
		internal static void QueueBlock(VBlock block, object sender, object eventArgs)
		{
			QueueProcess(new Process(block, sender, eventArgs));
		}

		/*
		 * method execution
		 */
		internal static void QueueMethod(z_hn_z method, VObject[] arguments)
		{
			Process p = new Process(method);
			foreach (VObject argument in arguments){
				p.push(argument);
			}

			QueueProcess(p);
		}

		internal static void RunBlock(VBlock block, object sender, object eventArgs)
		{
			Process p;
			p = new Process(block, sender, eventArgs);
			// Not queued: each z_afu_z call runs the next steps of the process on this thread,
			// without yielding, until it completes.
			do
			{
			}
			// wait for a result
			while (!p.z_afu_z());

			if (p.z_afr_z() != null)
			{
				Vm.RaiseProcessCallback(p.z_afr_z(), p.z_agn_z());
			}

		}


		/*
		 * wait until a process has completed
		 */
		internal static void WaitForProcess(Process process)
		{
			do
			{
			} while (!process.z_afu_z());
		}


		/*
		 * later in the design should be more sophisticated; note that because these are
		 * genuine events raised onto the event chain they conform to a more reliable
		 * dispatch framework
		 */
		internal static void RaiseProcessEvent()
		{
			// Throws NullReferenceException when no handler is subscribed; the same holds for
			// MessagePumpEvent.
			ProcessEvent.Invoke(null, null);
		}


		/*
		 * raise events onto the .NET message pump
		 */
		internal static void RaiseMessagePumpEvent()
		{
			MessagePumpEvent.Invoke(null, null);
		}


		/*
		 * get first queued process and make it the current one
		 */
		private static bool NextProcess()
		{
			lock (processQueue)
			{
				// Advances round-robin, wrapping to 0 past the last live entry.
				if ((currentIndex = currentIndex + 1) >= processCount)
				{
					currentIndex = 0;
				}

				currentProcess = processQueue[currentIndex];
			}

			if(currentProcess != null){
				return true;
			}
			return false;
		}


		/*
		 * Execute rule processes
		 * runs queued processes and raises their results to the receiving object
		 */
		internal static object RunScheduler(object dummy)
		{
		    // Runs on a background worker started by Boot, until Shutdown clears WorkerPool.
		    while(WorkerPool != null){
		        if (ProcessScheduler.NextProcess())
		        {
		            if (currentProcess.z_afu_z())
		            {
		                CompleteProcess();
		            }
		        }
		        else {
		            Thread.Sleep(20);
		        }
		        // otherwise tick-over and loop round
		        Vm.ProcessIdle();
		    }
		    return null;
		}


		/*
		 * shut down the background workers
		 */
		internal static void Shutdown()
		{
			SmartThreadPool pool = WorkerPool;
			WorkerPool = null;
			pool.z_aia_z();
		}


		/*
		 * boot execution engine from a suspended state
		 */
		internal static void Boot()
		{
			WorkerPool = new SmartThreadPool();

			TypeResolver.Initialize();
			z_hs_z.LoadStartupAssemblies();
			Vm.LoadStartupFile();

			// The scheduler has to be running before the startup script is evaluated, because
			// Evaluate spins until the process completes.
			RunInBackground(RunScheduler);		// start background via scheduled thread worker

			if(Vm.IsVisualMode())
			{
				Evaluate(null, z_hs_z.GetStartupString());
			}
			else
			{
				Execute(z_hs_z.GetStartupString());
			}
		}


		/*
		 * queue a  delegate to execute as a separate thread in the background
		 */
		public static void RunInBackground(WorkItemCallback callback)
		{
			IWorkItemsGroup worker;
			worker = WorkerPool.z_aih_z(1);
			worker.QueueWorkItem(callback);
		}


		/*
		 * report the result of the current process and remove it from the queue
		 */
		private static void CompleteProcess()
		{
			if (currentProcess.z_afr_z() != null)
			{
				Vm.RaiseProcessCallback(currentProcess.z_afr_z(), currentProcess.z_agn_z());
			}

			lock (processQueue)
			{
				// Closes the gap left by the finished process, then nulls the now-unused top slot.
				for (int i = currentIndex; i < (processCount - 1); i++)
				{
					processQueue[i] = processQueue[i + 1];
				}

				currentProcess = null;
				processQueue[(processCount = processCount - 1)] = null;
				if (processCount == 0)
				{
					// currentIndex is not moved back otherwise, so the entry shifted into this slot is
					// skipped until the next wrap.
					currentIndex = 0;
				}
			}
		}

	}
}
