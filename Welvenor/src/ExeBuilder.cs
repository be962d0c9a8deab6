using System;
using System.IO;
using System.Reflection; 
using System.Reflection.Emit;
using System.Security.Cryptography;
using jabber.client;
using System.IO;
using System.Windows.Forms;

namespace Welvenor
{
	/// <summary>
	/// Creates a Win Dos Exe Object that represents an Exe written in Vs.
	/// Some code has to be in the special "main" function.
	/// </summary>
	public class ExeBuilder:VObject
   {
		//fields
		PEFileKinds peKind;
		string licenseText;
		string fileName;
		string directory;
		string moduleName;
		string[] usings;
								

		
		/// <summary> 
		/// Constructs the finished project ready for compiling.
		/// </summary>
		public ExeBuilder()
			:this(@".",true,false,null)
		{}
			
		/// <summary>
		/// dll takes precedence over win. With both true the output is a DLL; with both false it is
		/// a console program.
		/// </summary>
		public ExeBuilder(string path,bool win,bool dll,string license)
			:base(z_hs_z.compilerClass)
		{	
			
			if (dll)
			{
				peKind = PEFileKinds.Dll;
			}
			else
			if (win)
			{
				peKind = PEFileKinds.WindowApplication;	
			}
			else
			peKind = PEFileKinds.ConsoleApplication;

			licenseText = license;


			directory = path;
			// Ensures a trailing "/" so a file name can be joined to the directory. A null path
			// throws here.
			if (!(directory.EndsWith("/")))
			{
				directory+="/";
			}

			// Namespaces handed to the assembly builder, together with rootNamespace.
			this.usings=new string [] 
					{"jabber.client","System","System.Collections","System.Drawing","System.Collections.Generic",
					"System.IO","System.Threading",
					"System.Windows.Forms",
					
					rootNamespace, };
			;

		}
		
		
        public static void 
        z_iq_z(string filename)
		{
			ExeBuilder x = new ExeBuilder();

			// Sets the working directory to the running executable's folder, so a relative file
			// name resolves there.
			Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

			MemoryStream buffer = new MemoryStream();
			VeFileIO.SaveFile(buffer,true);
			
			// Rewinds the buffer so the builder reads it from the start.
			buffer.Position=0;

			// The check ignores case, so "a.EXE" is kept as is and "a" becomes "a.exe".
			if (!filename.ToLower().EndsWith(".exe"))
				filename+=".exe";
			x.z_aaa_z(filename,new Vm(),buffer);
			

		}

		
		/// <summary>
        /// Writes the win obj to disk
		/// </summary>
		/// <param name="name">name of exe</param>
		public bool 
		z_aaa_z(string name,Vm aVm,System.IO.Stream stream)
		{
			PrepareNames(name);			
			
			// build an Assembly
			z_aac_z expr = new z_aac_z(licenseText,usings);
			expr.z_wc_z(moduleName,fileName,aVm,peKind,stream);
			
			// Always returns true.
			return true;
			
		}

		
		public 
		bool
		z_aad_z()
		{
			return true;
		}
        
        

		private 
		void 
		PrepareNames(string name)
		{
			
			// set and prepare names
			fileName = name;
			// Lower-cased file name without its last extension: "Dir/My.App.exe" gives "my.app".
			// The check is > 0, so a name that starts with its only dot, such as ".exe", is kept
			// whole.
			moduleName = Path.GetFileName(name).ToLower();
			if (moduleName.IndexOf(".")>0)
				moduleName = moduleName.Substring(0,moduleName.LastIndexOf("."));
			

		}
		
		

   }

}
