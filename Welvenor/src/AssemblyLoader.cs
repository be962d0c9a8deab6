using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace Welvenor {
	// class to manage loading of any dynamically referenced types from dlls
	// main purpose is to aid designer support, but could be used for general extending as well
	public class AssemblyLoader {
		// assemblies known so far, by name
		private Dictionary<string, Assembly> loadedAssemblies = new Dictionary<string, Assembly>();
		
		// singleton access
	  private static AssemblyLoader instance;
		// store what directory are we executing in
		// NOTE: the designer environment might be different from
		// what Studio is running in, so maintain a separate directory
		// to check for DLLs
		private string systemDirectory;
		private string executingDirectory;
		private string designerDirectory;
		
		// private singleton constructor
		private AssemblyLoader() {
			// A trailing separator lets a file name be appended directly.
			executingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
			// This is the directory holding the assembly that defines string.
			systemDirectory = Path.GetDirectoryName(Assembly.GetAssembly(typeof(string)).Location) + Path.DirectorySeparatorChar;
			// The designer directory starts equal to the system directory, and this constructor
			// sets it nowhere else.
			designerDirectory = systemDirectory;
			// initialize our file cache with current set of loaded assemblies
			foreach (Assembly assem in AppDomain.CurrentDomain.GetAssemblies()) {
				// Entries are keyed by simple name, so a later assembly with the same name
				// replaces an earlier one.
				loadedAssemblies[assem.GetName().Name] = assem;
			}
		}
		
		public static AssemblyLoader Instance() {
			if (instance == null) {
				instance = new AssemblyLoader();
			}
			return instance;
		}
		
		// gets an assembly by name, loading it from the known directories if needed
		public Assembly LoadAssembly(string name) {
			Assembly assem = null;
			// Search order is the current directory, then system, executing and designer. Each
			// failure is swallowed, and the first success wins. A miss is not cached, so each call
			// retries the loads and returns null if all fail.
			if(!loadedAssemblies.TryGetValue(name, out assem)) {
				try {
					assem = Assembly.LoadFrom(name + ".dll");
				}
				catch {}
				if (assem == null) {
					try {
						assem = Assembly.LoadFrom(systemDirectory + name + ".dll");
					}
					catch {}
				}
				if (assem == null) {
					try {
						assem = Assembly.LoadFrom(executingDirectory + name + ".dll");
					}
					catch {}
				}
				if (assem == null) {
					try {
						assem = Assembly.LoadFrom(designerDirectory + name + ".dll");
					}
					catch {}
				}
				if (assem != null) {
					loadedAssemblies[name] = assem;
				}
			}
			return assem;
		}
		
		// gets an array of the assemblies known so far
		public Assembly[] LoadedAssemblies() {
			// This returns a snapshot copy, so later loads don't change an array already handed
			// out.
			Assembly[] assems = new Assembly[loadedAssemblies.Values.Count];
			loadedAssemblies.Values.CopyTo(assems, 0);
			return assems;
		}
	}
}
