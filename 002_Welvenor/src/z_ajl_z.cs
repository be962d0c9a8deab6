namespace Welvenor
{
	/// <summary>
	/// Both constructors ignore their arguments and pass null to the base.
	/// </summary>
	public class z_ajl_z: z_kq_z
	{
		public
		z_ajl_z(string name):base(null)
		{
		}

		public
		z_ajl_z(string name,string arglist):base(null)
		{
		}
		
		
		public delegate z_kq_z z_ajm_z(z_ajn_z stream,char c, int n);

		private 	z_ajm_z                  handler;

		public void
		z_ajp_z(z_ajm_z dm)
		{
			handler = dm;
		}
	}
}
