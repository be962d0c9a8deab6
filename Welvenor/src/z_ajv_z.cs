using System.Runtime.CompilerServices;

namespace Welvenor
{
	using antlr.collections;

	/// <summary>
	/// None of these static fields is assigned in this class, so they stay null until something
	/// sets them.
	/// </summary>
	public class 
	z_ajv_z 
		: VeBase
	{
		private static string className = "VReader";
		
		public static VObject
		z_ajy_z;
				
		public static VObject
		z_akz_z;
		
		public static VObject
		z_aka_z;
		
		public static VObject
		z_akb_z;
		
		public static VObject
		z_akc_z;
		
		public static VObject
		z_akd_z;
		
		public static VObject
		z_ake_z;

		public static VObject
		z_akf_z;

		public static z_ajl_z 
		z_akg_z;
		public static z_ajl_z 
		z_akh_z;		
		public static z_ajl_z 
		z_aki_z;
		public static z_ajl_z 
		z_akj_z;
		public static z_ajl_z 
		z_akk_z;
		public static z_ajl_z 
		z_akl_z;
		public static z_ajl_z 
		z_akm_z;		
		public static z_ajl_z 
		z_akn_z;
		public static z_ajl_z 
		z_ako_z;
		public static z_ajl_z 
		z_akp_z;
		public static z_ajl_z 
		z_akq_z;
		public static z_ajl_z 
		z_akr_z;
		public static z_ajl_z 
		z_aks_z;
		public static z_ajl_z 
		z_akt_z;
		public static z_ajl_z 
		z_aku_z;
		public static z_ajl_z 
		z_akv_z;

		/// <summary>
		/// Has an empty body, so calling it sets none of the fields above.
		/// </summary>
		public static void 
		z_akw_z() 
		{
		}
	}
}
