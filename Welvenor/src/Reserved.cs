namespace Welvenor
{
	/// <summary>
	/// Base of ScriptCompiler and of the compile driver (Parser). It gives them the image constants
	/// of VeBase unqualified, such as rootClassName, the name of the root class.
	/// </summary>
	public class Reserved : VeBase
	{
	}
}
