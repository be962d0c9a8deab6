namespace Welvenor {
/// <summary>
/// Both fields stay null after the parameterless constructor.
/// </summary>
public class ClassicClass : z_ajn_z {
		private z_ajn_z superclass;
		private z_ajn_z metaclass;
	
		public ClassicClass() {
		}
	}
}
