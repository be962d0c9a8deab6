namespace Welvenor {
	public class z_bhy_z {
		/// <summary>
		/// Default group for every work item; setting its flag makes each item still holding it
		/// report Canceled.
		/// </summary>
		static public readonly z_bhy_z NotCanceledWorkItemsGroup = new z_bhy_z();

		private bool _isCanceled;

		public bool z_bcn_z {
			get { return _isCanceled; }
			set { _isCanceled = value; }
		}
    }
}
