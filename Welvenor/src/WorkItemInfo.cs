using System.Windows.Forms;
namespace Welvenor {
	public class WorkItemInfo {
		
		/* instance variables... */
		private bool isStopped = false;
		private bool isPaused = false;
		private bool usesMutex = false;
		/// <summary>
		/// A new instance starts with every flag false, this priority and group name, and state
		/// Normal.
		/// </summary>
		private CallToPostExecute priority = Welvenor.CallToPostExecute.z_bck_z;
		private PostExecuteWorkItemCallback groupName = SmartThreadPool.z_bdl_z;
		private WorkItemPriority state = Welvenor.WorkItemPriority.Normal;
		
		/* instance constructors... */
		/** Constructs a new ThreadInfo. */
		public WorkItemInfo( ) {
		} // WorkItemInfo()
		
		/** Constructs a new ThreadInfo object from the given ThreadInfo object. */
		public WorkItemInfo(WorkItemInfo workItemInfo) {
			// Each field is copied one by one, and a null argument throws NullReferenceException.
			// This class keeps a state where WorkItemsGroupStartInfo keeps a debug flag.
			isStopped = workItemInfo.isStopped;
			isPaused = workItemInfo.isPaused;
			usesMutex = workItemInfo.usesMutex;
			priority = workItemInfo.priority;
			groupName = workItemInfo.groupName;
			state = workItemInfo.state;
		} // WorkItemInfo()
		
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
		/** Gets or sets the current state of the thread. */
		public WorkItemPriority WorkItemPriority { get { return state; } set { state = value; } } // State
	} // class WorkItemInfo
}
