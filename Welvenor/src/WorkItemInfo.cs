using System.Windows.Forms;
namespace Welvenor {
	public class WorkItemInfo {
		
		/* instance variables... */
		private bool useCallerCallContext = false;
		private bool useCallerHttpContext = false;
		private bool disposeOfStateObjects = false;
		/// <summary>
		/// A new instance starts with every flag false, post-execute always, the default post-execute
		/// callback, and priority Normal.
		/// </summary>
		private CallToPostExecute callToPostExecute = Welvenor.CallToPostExecute.Always;
		private PostExecuteWorkItemCallback postExecuteWorkItemCallback = SmartThreadPool.DefaultPostExecuteWorkItemCallback;
		private WorkItemPriority workItemPriority = Welvenor.WorkItemPriority.Normal;
		
		/* instance constructors... */
		/** Constructs a new WorkItemInfo. */
		public WorkItemInfo( ) {
		} // WorkItemInfo()
		
		/** Constructs a new WorkItemInfo from the given one. */
		public WorkItemInfo(WorkItemInfo workItemInfo) {
			// Each field is copied one by one, and a null argument throws NullReferenceException.
			// This class keeps a priority where WorkItemsGroupStartInfo keeps a start-suspended flag.
			useCallerCallContext = workItemInfo.useCallerCallContext;
			useCallerHttpContext = workItemInfo.useCallerHttpContext;
			disposeOfStateObjects = workItemInfo.disposeOfStateObjects;
			callToPostExecute = workItemInfo.callToPostExecute;
			postExecuteWorkItemCallback = workItemInfo.postExecuteWorkItemCallback;
			workItemPriority = workItemInfo.workItemPriority;
		} // WorkItemInfo()
		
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
		/** Gets or sets the work item's priority. */
		public WorkItemPriority WorkItemPriority { get { return workItemPriority; } set { workItemPriority = value; } }
	} // class WorkItemInfo
}
