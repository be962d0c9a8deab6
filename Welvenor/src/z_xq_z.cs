namespace Welvenor
{
	/// <summary>
	/// Base of ScriptCompiler and of the compile driver (Parser). It gives them the image constants
	/// of z_pw_z unqualified, such as rootClassName, the name of the root class.
	/// </summary>
	public class z_xq_z : z_pw_z
	{
	}
}
