using System.Windows.Forms;
namespace Welvenor {
	// class ThreadInfo:
	
	public class z_bcb_z { // ThreadInfo
		
		/* instance variables... */
		private bool isStopped = false;
		private bool isPaused = false;
		private bool usesMutex = false;
		/// <summary>
		/// A new instance starts with every flag false, this priority and group name, and state
		/// Normal.
		/// </summary>
		private z_bca_z priority = Welvenor.z_bca_z.z_bck_z;
		private z_bbu_z groupName = z_ahl_z.z_bdl_z;
		private z_bby_z state = Welvenor.z_bby_z.Normal;
		
		/* instance constructors... */
		/** Constructs a new ThreadInfo. */
		public z_bcb_z( ) {
		} // z_bcb_z()
		
		/** Constructs a new ThreadInfo object from the given ThreadInfo object. */
		public z_bcb_z(z_bcb_z workItemInfo) {
			// Each field is copied one by one, and a null argument throws NullReferenceException.
			// This class keeps a state where z_bgc_z keeps a debug flag.
			isStopped = workItemInfo.isStopped;
			isPaused = workItemInfo.isPaused;
			usesMutex = workItemInfo.usesMutex;
			priority = workItemInfo.priority;
			groupName = workItemInfo.groupName;
			state = workItemInfo.state;
		} // z_bcb_z()
		
		/* instance properties... */
		/** Gets or sets whether the thread is stopped. */
		public bool z_bht_z { get { return isStopped; } set { isStopped = value; } } // IsStopped
		/** Gets or sets whether the thread is paused. */
		public bool z_bhu_z { get { return isPaused; } set { isPaused = value; } } // IsPaused
		/** Gets or sets whether the thread uses a mutex. */
		public bool z_bhv_z { get { return usesMutex; } set { usesMutex = value; } } // UsesMutex
		/** Gets or sets the priority of the thread. */
		public z_bca_z z_bca_z { get { return priority; } set { priority = value; } } // Priority
		/** Gets or sets the group name of the thread. */
		public z_bbu_z z_bbu_z { get { return groupName; } set { groupName = value; } } // GroupName
		/** Gets or sets the current state of the thread. */
		public z_bby_z z_bby_z { get { return state; } set { state = value; } } // State
	} // class z_bcb_z
}
