using System;

namespace Welvenor
{
	/// <summary>
	/// Summary description for SmartThreadPool.
	/// </summary>
	public class z_bfs_z
	{
		

		/// <summary>
		/// Uses the group's start settings and a null state.
		/// </summary>
		public static z_bbx_z 
		CreateWorkItem(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback)
		{
			return z_bfu_z(
						workItemsGroup,
						wigStartInfo,
						callback,
						null);
		}

		public static z_bbx_z
		z_bfu_z(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback, 
			z_bby_z workItemPriority)
		{
			// Passes a null state and keeps the given priority.
			return z_bfu_z(
						workItemsGroup,
						wigStartInfo,
						callback,
						null,
						workItemPriority);

		}

		public static z_bbx_z 
		z_bfu_z(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_bcb_z workItemInfo,
			z_aif_z callback)
		{			
			// Uses the given work item info with a null state.
			return z_bfu_z(	workItemsGroup,
						wigStartInfo,
						workItemInfo,
						callback,
						null);

		}

		/// <summary>
		/// Copies the five group start settings into a new z_bcb_z. The priority keeps z_bcb_z's
		/// default value.
		/// </summary>
		public static z_bbx_z 
		z_bfu_z(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback, 
			object state)
		{
			ValidateCallback(callback);
			
			// Create the WorkItemInfo
			z_bcb_z workItemInfo = new z_bcb_z();
			workItemInfo.z_bht_z = wigStartInfo.z_bht_z;
			workItemInfo.z_bhu_z = wigStartInfo.z_bhu_z;
			workItemInfo.z_bbu_z = wigStartInfo.z_bbu_z;
			workItemInfo.z_bca_z = wigStartInfo.z_bca_z;
			workItemInfo.z_bhv_z = wigStartInfo.z_bhv_z;
			
			// Create the work item
			z_bbx_z workItem = new z_bbx_z(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;

		}
		
		
		/// <summary>
		/// Same as the overload above, but the priority comes from the argument.
		/// </summary>
		public static z_bbx_z 
		z_bfu_z(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback, 
			object state,
			z_bby_z workItemPriority)
		{

			ValidateCallback(callback);
			
			// Create the WorkItemInfo
			z_bcb_z workItemInfo = new z_bcb_z();
			workItemInfo.z_bht_z = wigStartInfo.z_bht_z;
			workItemInfo.z_bhu_z = wigStartInfo.z_bhu_z;
			workItemInfo.z_bbu_z = wigStartInfo.z_bbu_z;
			workItemInfo.z_bca_z = wigStartInfo.z_bca_z;
			workItemInfo.z_bhv_z = wigStartInfo.z_bhv_z;
			workItemInfo.z_bby_z = workItemPriority;
			
			// Create the work item
			z_bbx_z workItem = new z_bbx_z(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;

		}

		/// <summary>
		/// Both the callback and workItemInfo.z_bbu_z must be single-target delegates. The group
		/// start settings are not read here; only workItemInfo's values are used.
		/// </summary>
		public static z_bbx_z
		z_bfu_z(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 			
			z_bcb_z workItemInfo,
			z_aif_z callback, 
			object state)
		{
			ValidateCallback(callback);
			ValidateCallback(workItemInfo.z_bbu_z);
			
			// Create the work item
			z_bbx_z workItem = new z_bbx_z(
				workItemsGroup,
				new z_bcb_z(workItemInfo),  // Clone the z_bcb_z since it can be changed
				callback,
				state);

			return workItem;
		}
		
		/// <summary>
		/// The post-execute callback given here replaces the group's z_bbu_z. The other settings
		/// still come from the group.
		/// </summary>
		public static z_bbx_z
		CreateWorkItem(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback, 
			object state,
			z_bbu_z postExecuteWorkItemCallback)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);
			
			// Create the WorkItemInfo
			z_bcb_z workItemInfo = new z_bcb_z();
			workItemInfo.z_bht_z = wigStartInfo.z_bht_z;
			workItemInfo.z_bhu_z = wigStartInfo.z_bhu_z;			
			workItemInfo.z_bbu_z = postExecuteWorkItemCallback;
			workItemInfo.z_bca_z = wigStartInfo.z_bca_z;
			workItemInfo.z_bhv_z = wigStartInfo.z_bhv_z;			
			
			// Create the work item
			z_bbx_z workItem = new z_bbx_z(
				workItemsGroup,
				workItemInfo,
				callback,
				state);
			
			return workItem;

		}
		
		
		/// <summary>
		/// Same as the overload above, and also sets the priority from the argument.
		/// </summary>
		public static z_bbx_z
		CreateWorkItem(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback, 
			object state,
			z_bbu_z postExecuteWorkItemCallback,
			z_bby_z workItemPriority)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);

			// Create the WorkItemInfo
			z_bcb_z workItemInfo = new z_bcb_z();
			workItemInfo.z_bht_z = wigStartInfo.z_bht_z;
			workItemInfo.z_bhu_z = wigStartInfo.z_bhu_z;			
			workItemInfo.z_bbu_z = postExecuteWorkItemCallback;
			workItemInfo.z_bca_z = wigStartInfo.z_bca_z;
			workItemInfo.z_bhv_z = wigStartInfo.z_bhv_z;			
			workItemInfo.z_bby_z = workItemPriority;

			// Create the work item
			z_bbx_z workItem = new z_bbx_z(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;
		}
		
		
		/// <summary>
		/// Both the post-execute callback and z_bca_z come from the arguments instead of the group.
		/// </summary>
		public static z_bbx_z 
		CreateWorkItem(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback, 
			object state,
			z_bbu_z postExecuteWorkItemCallback,
			z_bca_z callToPostExecute)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);
			
			// Create the WorkItemInfo
			z_bcb_z workItemInfo = new z_bcb_z();
			workItemInfo.z_bht_z = wigStartInfo.z_bht_z;
			workItemInfo.z_bhu_z = wigStartInfo.z_bhu_z;			
			workItemInfo.z_bbu_z = postExecuteWorkItemCallback;
			workItemInfo.z_bca_z = callToPostExecute;
			workItemInfo.z_bhv_z = wigStartInfo.z_bhv_z;			
			
			// Create the work item
			z_bbx_z workItem = new z_bbx_z(
				workItemsGroup,
				workItemInfo,
				callback,
				state);

			return workItem;

		}

		/// <summary>
		/// Same as the overload above, with an explicit priority.
		/// </summary>
		public static z_bbx_z 
		CreateWorkItem(
			z_aig_z workItemsGroup, 
			z_bgc_z wigStartInfo, 
			z_aif_z callback, 
			object state,
			z_bbu_z postExecuteWorkItemCallback,
			z_bca_z callToPostExecute,
			z_bby_z workItemPriority)
		{
			ValidateCallback(callback);
			ValidateCallback(postExecuteWorkItemCallback);
			
			// Create the WorkItemInfo
			z_bcb_z workItemInfo = new z_bcb_z();
			workItemInfo.z_bht_z = wigStartInfo.z_bht_z;
			workItemInfo.z_bhu_z = wigStartInfo.z_bhu_z;
			workItemInfo.z_bbu_z = postExecuteWorkItemCallback;
			workItemInfo.z_bca_z = callToPostExecute;
			workItemInfo.z_bby_z = workItemPriority;
			workItemInfo.z_bhv_z = wigStartInfo.z_bhv_z;			
			
			// Create the work item
			z_bbx_z workItem = new z_bbx_z(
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
