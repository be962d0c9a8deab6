using System;

namespace Welvenor
{
	/// <summary>
	/// Cold start: builds the base classes and the value globals when no image was loaded.
	/// </summary>
	public class VeVisualMode
	{
		public void LoadAssemblyClasses()
		{
			new SystemInitializer().Initialize();
		}
	}
}
