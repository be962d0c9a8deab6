/*
 * Holds one settable cancel flag; setting it on the shared static instance changes it for every
 * holder of that instance.
 */
namespace Welvenor {
	public class CanceledWorkItemsGroup {
		static public readonly CanceledWorkItemsGroup NotCanceledWorkItemsGroup = new CanceledWorkItemsGroup();

		private bool _isCanceled;

		public bool z_bcn_z {
			get { return _isCanceled; }
			set { _isCanceled = value; }
		}
    }
}
