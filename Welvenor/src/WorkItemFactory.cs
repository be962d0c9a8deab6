using System;

namespace Welvenor
{
	/// <summary>
	/// Summary description for SmartThreadPool.
	/// </summary>
	public class WorkItemFactory
	{
		

		/// <summary>
		/// Uses the group's start settings and a null state.
		/// </summary>
		public static WorkItem 
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback)
		{
			return CreateWorkItem(
						workItemsGroup,
						wigStartInfo,
						callback,
						null);
		}

		public static WorkItem
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback, 
			WorkItemPriority workItemPriority)
		{
			// Passes a null state and keeps the given priority.
			return CreateWorkItem(
						workItemsGroup,
						wigStartInfo,
						callback,
						null,
						workItemPriority);

		}

		public static WorkItem 
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemInfo workItemInfo,
			WorkItemCallback callback)
		{			
			// Uses the given work item info with a null state.
			return CreateWorkItem(	workItemsGroup,
						wigStartInfo,
						workItemInfo,
						callback,
						null);

		}

		/// <summary>
		/// Copies the five group start settings into a new WorkItemInfo. The priority keeps WorkItemInfo's
		/// default value.
		/// </summary>
		public static WorkItem 
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback, 
			object state)
		{
			ValidateCallback(callback);
			
			// Create the WorkItemInfo
			WorkItemInfo workItemInfo = new WorkItemInfo();
			workItemInfo.UseCallerCallContext = wigStartInfo.UseCallerCallContext;
			workItemInfo.UseCallerHttpContext = wigStartInfo.UseCallerHttpContext;
			workItemInfo.PostExecuteWorkItemCallback = wigStartInfo.PostExecuteWorkItemCallback;
			workItemInfo.CallToPostExecute = wigStartInfo.CallToPostExecute;
			workItemInfo.DisposeOfStateObjects = wigStartInfo.DisposeOfStateObjects;
			
			// Create the work item
			WorkItem workItem = new WorkItem(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;

		}
		
		
		/// <summary>
		/// Same as the overload above, but the priority comes from the argument.
		/// </summary>
		public static WorkItem 
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback, 
			object state,
			WorkItemPriority workItemPriority)
		{

			ValidateCallback(callback);
			
			// Create the WorkItemInfo
			WorkItemInfo workItemInfo = new WorkItemInfo();
			workItemInfo.UseCallerCallContext = wigStartInfo.UseCallerCallContext;
			workItemInfo.UseCallerHttpContext = wigStartInfo.UseCallerHttpContext;
			workItemInfo.PostExecuteWorkItemCallback = wigStartInfo.PostExecuteWorkItemCallback;
			workItemInfo.CallToPostExecute = wigStartInfo.CallToPostExecute;
			workItemInfo.DisposeOfStateObjects = wigStartInfo.DisposeOfStateObjects;
			workItemInfo.WorkItemPriority = workItemPriority;
			
			// Create the work item
			WorkItem workItem = new WorkItem(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;

		}

		/// <summary>
		/// Both the callback and workItemInfo.PostExecuteWorkItemCallback must be single-target delegates. The group
		/// start settings are not read here; only workItemInfo's values are used.
		/// </summary>
		public static WorkItem
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 			
			WorkItemInfo workItemInfo,
			WorkItemCallback callback, 
			object state)
		{
			ValidateCallback(callback);
			ValidateCallback(workItemInfo.PostExecuteWorkItemCallback);
			
			// Create the work item
			WorkItem workItem = new WorkItem(
				workItemsGroup,
				new WorkItemInfo(workItemInfo),  // Clone the WorkItemInfo since it can be changed
				callback,
				state);

			return workItem;
		}
		
		/// <summary>
		/// The post-execute callback given here replaces the group's PostExecuteWorkItemCallback. The other settings
		/// still come from the group.
		/// </summary>
		public static WorkItem
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback, 
			object state,
			PostExecuteWorkItemCallback postExecuteWorkItemCallback)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);
			
			// Create the WorkItemInfo
			WorkItemInfo workItemInfo = new WorkItemInfo();
			workItemInfo.UseCallerCallContext = wigStartInfo.UseCallerCallContext;
			workItemInfo.UseCallerHttpContext = wigStartInfo.UseCallerHttpContext;			
			workItemInfo.PostExecuteWorkItemCallback = postExecuteWorkItemCallback;
			workItemInfo.CallToPostExecute = wigStartInfo.CallToPostExecute;
			workItemInfo.DisposeOfStateObjects = wigStartInfo.DisposeOfStateObjects;			
			
			// Create the work item
			WorkItem workItem = new WorkItem(
				workItemsGroup,
				workItemInfo,
				callback,
				state);
			
			return workItem;

		}
		
		
		/// <summary>
		/// Same as the overload above, and also sets the priority from the argument.
		/// </summary>
		public static WorkItem
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback, 
			object state,
			PostExecuteWorkItemCallback postExecuteWorkItemCallback,
			WorkItemPriority workItemPriority)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);

			// Create the WorkItemInfo
			WorkItemInfo workItemInfo = new WorkItemInfo();
			workItemInfo.UseCallerCallContext = wigStartInfo.UseCallerCallContext;
			workItemInfo.UseCallerHttpContext = wigStartInfo.UseCallerHttpContext;			
			workItemInfo.PostExecuteWorkItemCallback = postExecuteWorkItemCallback;
			workItemInfo.CallToPostExecute = wigStartInfo.CallToPostExecute;
			workItemInfo.DisposeOfStateObjects = wigStartInfo.DisposeOfStateObjects;			
			workItemInfo.WorkItemPriority = workItemPriority;

			// Create the work item
			WorkItem workItem = new WorkItem(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;
		}
		
		
		/// <summary>
		/// Both the post-execute callback and CallToPostExecute come from the arguments instead of the group.
		/// </summary>
		public static WorkItem 
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback, 
			object state,
			PostExecuteWorkItemCallback postExecuteWorkItemCallback,
			CallToPostExecute callToPostExecute)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);
			
			// Create the WorkItemInfo
			WorkItemInfo workItemInfo = new WorkItemInfo();
			workItemInfo.UseCallerCallContext = wigStartInfo.UseCallerCallContext;
			workItemInfo.UseCallerHttpContext = wigStartInfo.UseCallerHttpContext;			
			workItemInfo.PostExecuteWorkItemCallback = postExecuteWorkItemCallback;
			workItemInfo.CallToPostExecute = callToPostExecute;
			workItemInfo.DisposeOfStateObjects = wigStartInfo.DisposeOfStateObjects;			
			
			// Create the work item
			WorkItem workItem = new WorkItem(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;

		}

		/// <summary>
		/// Same as the overload above, with an explicit priority.
		/// </summary>
		public static WorkItem 
		CreateWorkItem(
			IWorkItemsGroup workItemsGroup, 
			WorkItemsGroupStartInfo wigStartInfo, 
			WorkItemCallback callback, 
			object state,
			PostExecuteWorkItemCallback postExecuteWorkItemCallback,
			CallToPostExecute callToPostExecute,
			WorkItemPriority workItemPriority)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);
			
			// Create the WorkItemInfo
			WorkItemInfo workItemInfo = new WorkItemInfo();
			workItemInfo.UseCallerCallContext = wigStartInfo.UseCallerCallContext;
			workItemInfo.UseCallerHttpContext = wigStartInfo.UseCallerHttpContext;
			workItemInfo.PostExecuteWorkItemCallback = postExecuteWorkItemCallback;
			workItemInfo.CallToPostExecute = callToPostExecute;
			workItemInfo.WorkItemPriority = workItemPriority;
			workItemInfo.DisposeOfStateObjects = wigStartInfo.DisposeOfStateObjects;			
			
			// Create the work item
			WorkItem workItem = new WorkItem(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;
		}
		
		
		/// <summary>
		/// Null passes. A multicast delegate throws NotSupportedException, for example a callback
		/// built from two methods combined with +=.
		/// </summary>
		private static void
		ValidateCallback(Delegate callback)
		{
			if (callback != null && callback.GetInvocationList().Length > 1)
			{
				throw new NotSupportedException("SmartThreadPool doesn't support delegates chains");
			}
		}
	}
}
