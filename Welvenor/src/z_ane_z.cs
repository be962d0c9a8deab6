using System; 

namespace Welvenor
{
	public class z_ane_z : VObject
	{

		private static string className = "VReadtable";
		private class DispatchTable
		{
			public VObject[] entries;
			
			public
			DispatchTable()
			{
				entries = new VObject[256];				
			}
			
			/// <summary>
			/// Copies the references held in the entries, not the objects. The source must have at
			/// least 256 entries.
			/// </summary>
			public
			DispatchTable(z_ane_z.DispatchTable dt)
			{
				entries = new VObject[256];
				for(int i=0;i<entries.Length;i++)
				{
					entries[i]=dt.entries[i];
				}			
			}

		}
		private void 
		AllocateTables()
		{   
			charTypes=new byte[charTableSize];
			z_ann_z=new VObject[charTableSize];																		
		}
		
			
		//This defines behaviour
		public static byte z_anf_z		= 0;
		public static byte z_ang_z=1;
		public static byte z_anh_z	= 2;
		public static byte z_ani_z= 3;
		public static byte z_anj_z	= 4;
		public static byte z_ank_z	= 5;
		public static byte z_anl_z		= 6;

		public byte[] charTypes;	// Map From Character To Char Type
		public VObject[] z_ann_z;
		public VObject z_ano_z;

		/// <summary>
		/// Codes not set here stay 0, which is z_anf_z. charTableSize must be above 124, the code of '|',
		/// or these stores throw. Space, newline, carriage return, tab and form feed map to
		/// z_ang_z.
		/// </summary>
		public z_ane_z():base(null)
		{
			AllocateTables();
			
			charTypes[32] = z_ang_z;
			charTypes[10] = z_ang_z;
			charTypes[13] = z_ang_z;
			charTypes[9] = z_ang_z;
			charTypes[12] = z_ang_z;
		
			charTypes['"'] = z_anh_z;
			charTypes['\''] = z_anh_z;
			charTypes['('] = z_anh_z;
			charTypes[')'] = z_anh_z;
			charTypes[';'] = z_anh_z;
			charTypes[','] = z_anh_z;
		
			charTypes['`'] = z_anh_z;
			
			charTypes['#'] = z_ani_z;
			
			charTypes['\\'] = z_anj_z;
			
			charTypes['|'] = z_ank_z;
		}
		
	}
}
