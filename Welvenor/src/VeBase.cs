using System;

namespace Welvenor
{
	/// <summary>
	/// Constants shared by the image (z_hs_z), the file loader (VeFileIO) and the readers.
	/// </summary>
	[Serializable]
	public class VeBase
	{
		// Source files carry this extension; the IDE's file dialogs filter on *.vs.
		public const string defaultSourceExtension = ".vs";
		// The image written by Vm.Save and read back at start-up, relative to the startup directory.
		public const string defaultImagePath = "welvenor.image";
		// The source filed in on a start without an image.
		public const string defaultPath1 = "startup" + defaultSourceExtension;
		// Image header; written and matched byte by byte, so every char must be below 256.
		public const string vistaSignature = "WELVENOR IMAGE 1\n";
		// Size of the reader's character tables.
		public const int charTableSize = 256;
		// Growth step of the object-tracking array.
		public const int objectArrayBlock = 1024;
		// Namespace handed to the generated executables.
		public const string rootNamespace = "Welvenor";
		// Name of the root class.
		public const string rootClassName = "Object";
	}
}
