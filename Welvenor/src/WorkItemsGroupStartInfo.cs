using System.Windows.Forms;
namespace Welvenor {
	/** A helper class holding start information: whether the caller's call and
		HTTP contexts are carried, whether state objects are disposed, when and which
		post-execute callback is called, and whether the group starts suspended. */
	public class WorkItemsGroupStartInfo {
		
		/* instance variables... */
		private bool useCallerCallContext = false;
		private bool useCallerHttpContext = false;
		private bool disposeOfStateObjects = false;
		private CallToPostExecute callToPostExecute = Welvenor.CallToPostExecute.Always;
		private PostExecuteWorkItemCallback postExecuteWorkItemCallback = SmartThreadPool.DefaultPostExecuteWorkItemCallback;
		/// <summary>
		/// This record carries the same fields as WorkItemInfo except that a start-suspended flag takes
		/// the place of the priority. A new instance carries no context, disposes nothing, calls the
		/// default post-execute callback always, and does not start suspended.
		/// </summary>
		private bool startSuspended = false;

		/* instance constructors... */
		/** Constructs a new WorkItemsGroupStartInfo. */
		public WorkItemsGroupStartInfo( ) {
		} // WorkItemsGroupStartInfo()
		
		/** Constructs a new WorkItemsGroupStartInfo from the given one. */
		public WorkItemsGroupStartInfo(WorkItemsGroupStartInfo wigStartInfo) {
			// The copy constructor duplicates every field, start-suspended included, so later changes
			// to either object do not affect the other. A null argument throws
			// NullReferenceException.
			useCallerCallContext = wigStartInfo.useCallerCallContext;
			useCallerHttpContext = wigStartInfo.useCallerHttpContext;
			disposeOfStateObjects = wigStartInfo.disposeOfStateObjects;
			callToPostExecute = wigStartInfo.callToPostExecute;
			postExecuteWorkItemCallback = wigStartInfo.postExecuteWorkItemCallback;
			startSuspended = wigStartInfo.startSuspended;
		} // WorkItemsGroupStartInfo()
		
		/* instance properties... */
		/** Gets or sets whether the caller's call context is carried to the work item. */
		public bool UseCallerCallContext { get { return useCallerCallContext; } set { useCallerCallContext = value; } }
		/** Gets or sets whether the caller's HTTP context is carried to the work item. */
		public bool UseCallerHttpContext { get { return useCallerHttpContext; } set { useCallerHttpContext = value; } }
		/** Gets or sets whether a disposable state object is disposed after the work item. */
		public bool DisposeOfStateObjects { get { return disposeOfStateObjects; } set { disposeOfStateObjects = value; } }
		/** Gets or sets when the post-execute callback is called. */
		public CallToPostExecute CallToPostExecute { get { return callToPostExecute; } set { callToPostExecute = value; } }
		/** Gets or sets the post-execute callback. */
		public PostExecuteWorkItemCallback PostExecuteWorkItemCallback { get { return postExecuteWorkItemCallback; } set { postExecuteWorkItemCallback = value; } }
		/** Gets or sets whether the group starts suspended, waiting for its start call. */
		public bool StartSuspended { get { return startSuspended; } set { startSuspended = value; } }
	} // class WorkItemsGroupStartInfo
}
