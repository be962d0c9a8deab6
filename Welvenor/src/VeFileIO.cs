/*
 * Moves the system between files and memory in two forms. Source text is read by LoadFile and
 * passed to Parser, and FileOut writes it from the root of the class hierarchy. Binary images are
 * written by SaveFile as a signature followed by a BinaryFormatter stream of a new VeImage, and
 * StartLoadFile reads them back after finding that signature. The static savedObjectList exists
 * only during a save or load; z_avg_z adds each object to it once, and its final size is the count
 * returned. dirStack holds the directory of each source file while it is parsed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Welvenor
{
	public class VeFileIO : VeBase
	{
		public static string	startupDirectory;
		public static List<object> savedObjectList;
		public static bool isCompiled = false;
		private static Stack<string> dirStack = new Stack<string>(); 

		public VeFileIO()
		{
			savedObjectList = null;
		}

		public static void z_avg_z(object obj)
		{
			// This works only while a save or load has the list allocated; at other times
			// savedObjectList is null and this line throws.
			if(savedObjectList.Contains(obj) == false)
			{
				savedObjectList.Add(obj);
			}
		}

		public static object LoadFile(string filename)
		{
			string loadFile = null;
			string path_Extension = Path.GetExtension(filename.ToString());
			// A name with no extension gets defaultSourceExtension appended. A name such as
			// "shapes.txt" is kept as it is.
			if(path_Extension.Length == 0)
			{
				loadFile = filename.ToString() + defaultSourceExtension;
			} 
			else 
			{
				loadFile = filename.ToString();
			}
			TextReader fileReader = null;

			//
			// load the file located in the source directory
			//
			startupDirectory = VeImage.GetStartupDirectory();
			// A path under the startup directory is made relative, so it is then resolved like any
			// relative name. With startup directory C:/app and no load in progress, C:/app/a.txt
			// becomes a.txt and then C:/app/a.txt again; during a load of a file in C:/app/lib/ it
			// becomes C:/app/lib/a.txt.
			if (loadFile.StartsWith(startupDirectory)) {
				string tmp = loadFile.Substring(startupDirectory.Length); 
				loadFile = tmp.TrimStart(new char[] { '\\', '/' });
			}
			if(!Path.IsPathRooted(loadFile))
			{
				//
				// IF it's not rooted THEN insert a file path
				//
				if(dirStack.Count == 0)
				{
					loadFile = startupDirectory + '/' + loadFile;
				}
				else
				{
					loadFile = dirStack.Peek()+loadFile;
				}
			}
			//
			// IF load file exists THEN read the file
			//
			if(File.Exists(loadFile) == true)
			{
				try
				{
					fileReader = File.OpenText(loadFile);
				} 
				catch (IOException) {}
			}

			if(fileReader == null)
			{
				// A missing or unopenable file returns boxed false, the same value a failed
				// compile returns.
				return false;
			}
		
			//read the file 
			string srcText = fileReader.ReadToEnd();
			fileReader.Close();

			bool compiled;
			try {
				// While the file parses, its own directory is on top of the stack, so any nested
				// LoadFile call resolves relative names against it. The finally block pops it even
				// when parsing throws.
				dirStack.Push(Path.GetDirectoryName(loadFile) + "/");
				compiled = new Parser().StatementCheck(srcText);
			} finally {
				dirStack.Pop();
			}
			if(!compiled)
				Vm.PrintLn(loadFile + ": " + Vm.ExceptionMessage());
			return compiled;
		}

		public static object FileOut(string filename)
		{
			string path_Extension = Path.GetExtension(filename.ToString());
			string savePath_Extension = null;
			if(path_Extension.Length == 0)
			{
				savePath_Extension = filename.ToString() + defaultSourceExtension;
			}
			else
			{
				savePath_Extension = filename.ToString();
			}
			TextWriter fileWriter = null;

			//
			// IF save file exists THEN overwrite file
			//
			try
			{
				// CreateText truncates an existing file. An IOException leaves fileWriter null,
				// and the method then returns false.
				fileWriter = File.CreateText(savePath_Extension);
			} 
			catch (IOException) {}

			if(fileWriter == null)
			{
				return false;
			}
			fileWriter.NewLine = "\n";
			VeImage.Root().WriteHierarchy(fileWriter);
			fileWriter.Close();
			return true;
		}

		public static int StartLoadFile()
		{
			return StartLoadFile(defaultImagePath);
		}

		public static int StartLoadFile(string path)
		{
			Stream stream;
			if(false == StartLoadingFile(path, out stream))
			{
				return 0;
			}
			else
			{
				return StartLoadFile(stream);
			}
		}

		public static int StartLoadFile(Stream stream)
		{
			// On success CheckHeader leaves the stream just past the signature, so deserialization
			// starts there.
			if(!CheckHeader(stream))
			{
				stream.Close();
				return 0;
			}
			long startPosition = stream.Position;

			savedObjectList = new List<object>();		
			BinaryFormatter formatter = new BinaryFormatter();
			// The deserialized object is not kept; the count comes from the size savedObjectList
			// has reached when deserialization finishes.
			formatter.Deserialize(stream);
	
			if(false == Vm.IsVisualMode())
			{
				System.Console.WriteLine("image saved " + VeImage.dateSaved);
				System.Console.WriteLine(savedObjectList.Count + " objects read");
			}
			int objectCount = savedObjectList.Count;
			savedObjectList = null;
			stream.Close();
			return objectCount;
		}

		static bool StartLoadingFile(string path, out Stream stream)
		{
			path = VeImage.GetWorkingPath(path);
			stream = null;
			if(false == File.Exists(path)) 
			{
				return false;
			}
			stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			return true;
		}

		static bool StartSavingFile(string path, out Stream stream)
		{
			path = VeImage.GetWorkingPath(path);
			string ext = Path.GetExtension(path).ToLower();
			// For .dll or .exe paths the image is appended after the file's existing bytes. Any
			// other path is deleted and recreated.
			if(ext.EndsWith(".dll") || ext.EndsWith(".exe")) {
				stream = File.Open(path, FileMode.Append, FileAccess.Write, FileShare.None);
			} else {
				if(File.Exists(path)) 
				{
					File.Delete(path);
				}
				stream = File.Create(path);
			}
			return true;
		}

		public static int SaveFile()
		{
			return SaveFile(defaultImagePath);
		}

		public static int SaveFile(string path)
		{
			Stream stream;
			if(false == StartSavingFile(path, out stream))
			{
				return 0;
			}
			else
			{
				return SaveFile(stream, false);
			}
		}

		public static int SaveFile(Stream stream, bool compiledFormat)
		{
            isCompiled = compiledFormat;
			StoreHeader(stream);
			long startPosition = stream.Position;

			savedObjectList = new List<object>();		
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stream, new VeImage());
	
			if(false == (stream is MemoryStream))
			{
				stream.Close();
			}

			int objectCount = savedObjectList.Count;
			savedObjectList = null;
            isCompiled = false;
			return objectCount;
		}

		static bool CheckHeader(Stream stream)
		{
			bool result = false;
			long startPosition = 0;
			bool eof;

			// setup the signature from the header constant string
			byte[] pattern = new byte[vistaSignature.Length];
			for(int i=0; i<vistaSignature.Length; i++)
			{
				pattern[i] = System.Convert.ToByte(vistaSignature[i]);
			}
			// Tries each offset from 0 upward until the signature matches or a read hits the end.
			// This lets an image appended to an executable be found after the executable's own
			// bytes.
			do 
			{
				result = CheckHeader(stream, startPosition++, pattern, out eof);
			} while (!result && !eof);

			return result;
		}

		static bool CheckHeader(Stream stream, long pos, byte[] pattern, out bool eof)
		{
			eof = false;
			bool success = true;

			// move to potential start of the header and attempt to read it
			// reading past the end of the file is OK
			stream.Position = pos;
			// A mismatch stops early with eof false, so the outer loop moves on by one byte.
			// Running out of bytes sets eof, which ends the scan.
			for(int i=0; i<pattern.Length; i++)
			{
				int value = stream.ReadByte();
				if(value < 0)
				{ // this implies EOF
					eof = true;
					success = false;
					break;
				}
				byte b = (byte)value;
				if(pattern[i] != b)
				{
					success = false;
					break;
				}
			}
			return success;
		}

		static void StoreHeader(Stream stream)
		{
			for(int i=0; i<vistaSignature.Length; i++)
			{
				stream.WriteByte(System.Convert.ToByte(vistaSignature[i]));
			}
		}

    }
}
