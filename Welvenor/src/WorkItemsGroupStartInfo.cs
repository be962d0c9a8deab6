using System.Windows.Forms;
namespace Welvenor {
	/** A helper class holding start information, such as whether it is stopped
		or paused, whether it uses a mutex, as well as the Priority, the group
		name and whether it runs in debug mode. */
	public class WorkItemsGroupStartInfo {
		
		/* instance variables... */
		private bool isStopped = false;
		private bool isPaused = false;
		private bool usesMutex = false;
		private CallToPostExecute priority = Welvenor.CallToPostExecute.z_bck_z;
		private PostExecuteWorkItemCallback groupName = SmartThreadPool.z_bdl_z;
		/// <summary>
		/// This record carries the same fields as WorkItemInfo except that a debug-mode flag takes the
		/// place of the state. A new instance starts not stopped, not paused, with no mutex,
		/// default priority and group, and debug mode off.
		/// </summary>
		private bool isDebugMode = false;

		/* instance constructors... */
		/** Constructs a new WindowInfo. */
		public WorkItemsGroupStartInfo( ) {
		} // WorkItemsGroupStartInfo()
		
		/** Constructs a new WindowInfo object from the given WindowInfo object. */
		public WorkItemsGroupStartInfo(WorkItemsGroupStartInfo wigStartInfo) {
			// The copy constructor duplicates every field, debug mode included, so later changes
			// to either object do not affect the other. A null argument throws
			// NullReferenceException.
			isStopped = wigStartInfo.isStopped;
			isPaused = wigStartInfo.isPaused;
			usesMutex = wigStartInfo.usesMutex;
			priority = wigStartInfo.priority;
			groupName = wigStartInfo.groupName;
			isDebugMode = wigStartInfo.isDebugMode;
		} // WorkItemsGroupStartInfo()
		
		/* instance properties... */
		/** Gets or sets whether the thread is stopped. */
		public bool z_bht_z { get { return isStopped; } set { isStopped = value; } } // IsStopped
		/** Gets or sets whether the thread is paused. */
		public bool z_bhu_z { get { return isPaused; } set { isPaused = value; } } // IsPaused
		/** Gets or sets whether the thread uses a mutex. */
		public bool z_bhv_z { get { return usesMutex; } set { usesMutex = value; } } // UsesMutex
		/** Gets or sets the priority of the thread. */
		public CallToPostExecute CallToPostExecute { get { return priority; } set { priority = value; } } // Priority
		/** Gets or sets the group name of the thread. */
		public PostExecuteWorkItemCallback PostExecuteWorkItemCallback { get { return groupName; } set { groupName = value; } } // GroupName
		/** Gets or sets whether the group starts suspended, waiting for its start call. */
		public bool StartSuspended { get { return isDebugMode; } set { isDebugMode = value; } }
	} // class WorkItemsGroupStartInfo
}
