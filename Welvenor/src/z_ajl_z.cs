namespace Welvenor
{
	/// <summary>
	/// Both constructors ignore their arguments and pass null to the base.
	/// </summary>
	public class z_ajl_z: VObject
	{
		public
		z_ajl_z(string name):base(null)
		{
		}

		public
		z_ajl_z(string name,string arglist):base(null)
		{
		}
		
		
		public delegate VObject z_ajm_z(LispStream stream,char c, int n);

		private 	z_ajm_z                  handler;

		public void
		z_ajp_z(z_ajm_z dm)
		{
			handler = dm;
		}
	}
}
