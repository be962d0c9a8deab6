/*
 * Static front door to the engine. It boots the engine either on the calling thread or on a new
 * STA thread, loads the startup image or source file, evaluates text, and hands processes to the
 * scheduler. Most of its members are one-line getters and setters over the well-known classes,
 * constants and standard selectors held in VeImage. State shared with the rest of the system lives
 * in statics: the visual-mode flag, the executable path to look for an image in, the last
 * exception message that Eval and VeFileIO.LoadFile report, and the Output writer used by Print
 * and PrintLn.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Threading;

using jabber;
using jabber.connection;
using jabber.client;
using jabber.protocol.client;
using jabber.protocol.iq;

namespace Welvenor
{
	public class Vm : VeObject
	{
		public delegate void VmCallback(object sender, VmEventArgs dummy);
		public static event VmCallback VmCallbackEvent;
		/// <summary>
		/// Wraps the value in VmEventArgs and fires the event on the raising thread. With no
		/// subscribers the event is null and nothing is invoked.
		/// </summary>
		internal static void RaiseProcessCallback(object requestor, VeObject val)
		{
			VmCallbackEvent?.Invoke(requestor, new VmEventArgs(val));
		}
		internal static void ProcessIdle()
		{
			// Only a thread that can own windows (STA) pumps them: under Mono, the scheduler's worker
			// reading the X display while the UI thread paints crashes Xlib.
			if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
				Application.DoEvents();
		}

		/// <summary>
		/// Set only by VmStart, on the thread that InitializeVisualMode starts. VeFileIO reads it
		/// to skip its console report in visual mode.
		/// </summary>
		private static bool	_visualMode = false;
		/// <summary>
		/// Holds the executable's own path in visual mode, so LoadStartupFile first looks for an
		/// image inside it. In non-visual mode it stays null.
		/// </summary>
		private static string	_startLoadPath = null;
		/// <summary>
		/// Written by RaiseProcessException and ExceptionMessage(string), and read by Eval and
		/// VeFileIO.LoadFile. Nothing in this class resets it to null, and Eval reports success
		/// only while it is null.
		/// </summary>
		private static string	_lastExceptionMessage = null;
		public static VeClassDescription				objectClass;
		/// <summary>
		/// Print and PrintLn write here, so replacing this writer redirects them; Error and Save
		/// still write to the console.
		/// </summary>
		public static TextWriter						Output = Console.Out;
		// The class a class definition last added to the hierarchy (set by VClass.AddChild).
		public static VeClassDescription				defineResultClass;

		public Vm() : base(VeImage.vmClass)
		{
		}

		public static VeClassDescription ArrayClass()
		{
			return VeImage.arrayClass;
		}

		public static VeClassDescription CharClass()
		{
			return VeImage.charClass;
		}

		public static VeClassDescription CollectionsClass()
		{
			return VeImage.collectionsClass;
		}

		public static VeClassDescription DictionaryClass()
		{
			return VeImage.dictionaryClass;
		}

		public static VsParser CompilerFor(string rawtext)
		{
			return new VsParser(new VsLexer(new StringReader(rawtext)));
		}

		/// <summary>
		/// Prints to the console and then throws, so a caller never continues past this call.
		/// </summary>
		public static void Error(string msg)
		{
			Console.WriteLine("*** Error *** " + msg);
			throw new Exception(msg);
		}

		public static void Print(object anObject)
		{
			Output.Write(anObject);
		}

		public static void PrintLn(object anObject)
		{
			Output.WriteLine(anObject);
		}

		/// <summary>
		/// The error message is dropped here; callers see only what VmSingle.Evaluate returned.
		/// </summary>
		public static object Eval(string expr)
		{
			string retErrorMsg = null;
			object retval = null;
			Eval(expr, ref retval, ref retErrorMsg);
			return retval;
		}

		/// <summary>
		/// Success is judged by the last exception message being null after evaluation, not by the
		/// value returned.
		/// </summary>
		public static bool Eval(string expr, ref object retval, ref string errorMsg)
		{
			retval = VmSingle.Evaluate(null, expr);
			errorMsg = ExceptionMessage();
			return errorMsg == null;
		}

		internal static string ExceptionMessage()
		{
			return _lastExceptionMessage;
		}

		internal static void ExceptionMessage(string msg)
		{
			_lastExceptionMessage = msg;
		}

		public static VeObject FalseObject()
		{
			return VeImage.falseObject;
		}

		public static object FindControl(object root, string name)
		{
			return ControlDescription.FindControl(root, name);
		}

		public static Type FindType(string className)
		{
			return TypeDescription.FindType(className);
		}

		public static string GetStartupString()
		{
			return VeImage.GetStartupString();
		}

		/// <summary>
		/// The process the scheduler is running (for the debugger), or null.
		/// </summary>
		public static VeProcess CurrentProcess()
		{
			return VmSingle.CurrentProcess();
		}

		public static void HaltCurrentProcess()
		{
			VmSingle.CompleteCurrentProcess();
		}

		public static VeClassDescription HandlerClass()
		{
			return VeImage.handlerClass;
		}

		public static bool IsVisualMode()
		{
			return _visualMode;
		}

		/// <summary>
		/// Returns at once, while booting continues on the new thread, so the engine may not be
		/// ready when this returns. The thread is STA so it can own windows, and ProcessIdle pumps
		/// messages only on such a thread.
		/// </summary>
		public static void InitializeVisualMode()
		{
            Thread vmThread = new Thread(Vm.VmStart);
			vmThread.SetApartmentState(ApartmentState.STA);
			vmThread.Start();
		}

		private static void VmStart()
		{
			VeImage.startupDir = System.Environment.CurrentDirectory;
			_visualMode = true;
			_startLoadPath = Application.ExecutablePath;
			VmSingle.Boot();
		}

		/// <summary>
		/// Boots synchronously on the caller's thread and leaves _startLoadPath null, so
		/// LoadStartupFile skips the executable and goes straight to the image file.
		/// </summary>
		public static void InitializeNonVisualMode()
		{
			VeImage.startupDir = System.Environment.CurrentDirectory;
			VmSingle.Boot();
		}

		public static void InitializeStartup()
		{
			VmSingle.Execute(VeImage.GetStartupString());
		}

		/// <summary>
		/// The chain runs from an image inside the executable (visual mode only), to the default
		/// image file, and then to assembly classes plus defaultPath1. defaultPath1 is parsed only
		/// if it exists and ends with defaultSourceExtension. Each StartLoadFile step returns 0
		/// when nothing was read, for example when the file is missing or its signature is not
		/// found.
		/// </summary>
		public static void LoadStartupFile()
		{
			int objectsRead = 0;
			if(_startLoadPath != null)
			{
				// An executable without an appended image falls back to the image file.
				try { objectsRead = VeFileIO.StartLoadFile(_startLoadPath); }
				catch (System.Runtime.Serialization.SerializationException) { objectsRead = 0; }
			} 
			if(objectsRead == 0)
			{
				if(VeFileIO.StartLoadFile() == 0)
				{
					new VeVisualMode().LoadAssemblyClasses();
					string path = VeImage.GetWorkingPath(defaultPath1);
					if(path != null)
					{
						if(File.Exists(path) == true) 
						{
							if(path.EndsWith(defaultSourceExtension))
							{
								VeFileIO.LoadFile(path);
							}
						}
					}
				}
			}
		}

		public static void ResumeSuspendedProcess(VeSuspendedContext suspendedContext)
		{
			// Wraps the saved context in a new process and schedules it like any other process.
			VeProcess aProcess = new VeProcess(suspendedContext);
			ResumeProcess(aProcess);
		}

		public static void ResumeProcess(VeProcess process)
		{
			// Start is called before queuing, so the scheduler receives only a started process.
			process.Start();
			VmSingle.QueueProcess(process);
		}

		public static VeSuspendedContext Step(VeProcess process)
		{
			// Calls Value on the calling thread rather than through the scheduler, then returns
			// the context the process is left in.
			process.Value();
			return process.GetSuspendedContext();
		}

		public static void RunApp(Form form)
		{
			// A thread with a window of its own open (the IDE's) runs a message loop already, and that
			// loop runs the form too; Mono's Application.MessageLoop can't tell, as it turns false once a
			// modal dialog has closed. On any other thread the form runs the application's loop.
			bool looping = false;
			// InvokeRequired is false only for a form created on this thread. On the IDE's UI
			// thread its main window gives false, so the new form is only shown; on a fresh thread
			// every open form gives true, and Application.Run starts a loop.
			foreach(Form open in Application.OpenForms)
				looping |= !open.InvokeRequired;
			if(looping) 
			{
				form.Show();
			} 
			else 
			{
				Application.Run(form);
			}
		}

		public static void SuspendProcess(VeProcess process)
		{
			process.Suspend();
		}

		/// <summary>
		/// A new client is returned on each call.
		/// </summary>
		public static JabberClient JabberClient()
		{
			return new JabberClient();
		}	

		public static VeClassDescription LispStreamClass()
		{
			return VeImage.lispStreamClass;
		}

		public static VeClassDescription ListClass()
		{
			return VeImage.listClass;
		}

		/// <summary>
		/// The path is resolved through VeImage.GetWorkingPath before the form is loaded.
		/// </summary>
		public static Form LoadForm(string path)
		{
			return FormDescription.LoadForm(VeImage.GetWorkingPath(path));
		}

		public static VeObject MinusOneObject()
		{
			return VeImage.minusOneObject;
		}

		/// <summary>
		/// An unknown class name yields the nil object, not null or an exception.
		/// </summary>
		public static VeObject NewInstance(string clsname)
		{
			VeClassDescription cd = VeImage.FindClass(clsname);
			if (cd != null)
			{
				return cd.NewInstance();
			} 
			else 
			{
				return NilObject();
			}
		}

		public static VeObject NilObject()
		{
			return VeImage.nilObject;
		}
	
		public static VeObject OneObject()
		{
			return VeImage.oneObject;
		}

		/// <summary>
		/// The message is recorded before the notifier is shown, so ExceptionMessage callers
		/// already see it.
		/// </summary>
		public static void RaiseProcessException(VeProcess process, Exception e)
		{
			_lastExceptionMessage = e.Message;
			new Notifier("Process exception", _lastExceptionMessage).ShowDialog();
		}

		public static void Save()
		{
			VeImage.dateSaved = System.DateTime.Now;
			// Unlike StartLoadFile, this reports to the console even in visual mode.
			int objectsWritten = VeFileIO.SaveFile();	
			System.Console.WriteLine("image saved " + VeImage.dateSaved);
			System.Console.WriteLine(objectsWritten + " objects written");
		}

		public static void SetStartupString(string startupString)
		{
			VeImage.SetStartupString(startupString);
		}

		public static VeClassDescription StringClass()
		{
			return VeImage.stringClass;
		}

		/// <summary>
		/// Each StdSelector pair reads or replaces a selector symbol held in VeImage. Setting one
		/// changes it for every caller that reads it through VeImage.
		/// </summary>
		public static VeSymbol StdSelectorAdd()
		{
			return VeImage.stdSelectorAdd;
		}

		public static void StdSelectorAdd(VeSymbol aSymbol)
		{
			VeImage.stdSelectorAdd = aSymbol;
		}

		public static VeSymbol StdSelectorAt()
		{
			return VeImage.stdSelectorAt;
		}

		public static void StdSelectorAt(VeSymbol aSymbol)
		{
			VeImage.stdSelectorAt = aSymbol;
		}

		public static VeSymbol StdSelectorAtPut()
		{
			return VeImage.stdSelectorAtPut;
		}

		public static void StdSelectorAtPut(VeSymbol aSymbol)
		{
			VeImage.stdSelectorAtPut = aSymbol;
		}

		public static VeSymbol StdSelectorBitAnd()
		{
			return VeImage.stdSelectorBitAnd;
		}

		public static void StdSelectorBitAnd(VeSymbol aSymbol)
		{
			VeImage.stdSelectorBitAnd = aSymbol;
		}

		public static VeSymbol StdSelectorBitOr()
		{
			return VeImage.stdSelectorBitOr;
		}

		public static void StdSelectorBitOr(VeSymbol aSymbol)
		{
			VeImage.stdSelectorBitOr = aSymbol;
		}

		public static VeSymbol StdSelectorBlockCopy()
		{
			return VeImage.stdSelectorBlockCopy;
		}

		public static void StdSelectorBlockCopy(VeSymbol aSymbol)
		{
			VeImage.stdSelectorBlockCopy = aSymbol;
		}

		public static VeSymbol StdSelectorClass()
		{
			return VeImage.stdSelectorClass;
		}

		public static void StdSelectorClass(VeSymbol aSymbol)
		{
			VeImage.stdSelectorClass = aSymbol;
		}

		public static VeSymbol StdSelectorDivide()
		{
			return VeImage.stdSelectorDivide;
		}

		public static void StdSelectorDivide(VeSymbol aSymbol)
		{
			VeImage.stdSelectorDivide = aSymbol;
		}

		public static VeSymbol StdSelectorDivideInt()
		{
			return VeImage.stdSelectorDivideInt;
		}

		public static void StdSelectorDivideInt(VeSymbol aSymbol)
		{
			VeImage.stdSelectorDivideInt = aSymbol;
		}

		public static VeSymbol StdSelectorEq()
		{
			return VeImage.stdSelectorEq;
		}

		public static void StdSelectorEq(VeSymbol aSymbol)
		{
			VeImage.stdSelectorEq = aSymbol;
		}

		public static VeSymbol StdSelectorEquals()
		{
			return VeImage.stdSelectorEquals;
		}

		public static void StdSelectorEquals(VeSymbol aSymbol)
		{
			VeImage.stdSelectorEquals = aSymbol;
		}

		public static VeSymbol StdSelectorGe()
		{
			return VeImage.stdSelectorGe;
		}

		public static void StdSelectorGe(VeSymbol aSymbol)
		{
			VeImage.stdSelectorGe = aSymbol;
		}

		public static VeSymbol StdSelectorGt()
		{
			return VeImage.stdSelectorGt;
		}

		public static void StdSelectorGt(VeSymbol aSymbol)
		{
			VeImage.stdSelectorGt = aSymbol;
		}

		public static VeSymbol StdSelectorLe()
		{
			return VeImage.stdSelectorLe;
		}

		public static void StdSelectorLe(VeSymbol aSymbol)
		{
			VeImage.stdSelectorLe = aSymbol;
		}

		public static VeSymbol StdSelectorLt()
		{
			return VeImage.stdSelectorLt;
		}

		public static void StdSelectorLt(VeSymbol aSymbol)
		{
			VeImage.stdSelectorLt = aSymbol;
		}

		public static VeSymbol StdSelectorMod()
		{
			return VeImage.stdSelectorMod;
		}

		public static void StdSelectorMod(VeSymbol aSymbol)
		{
			VeImage.stdSelectorMod = aSymbol;
		}

		public static VeSymbol StdSelectorMultiply()
		{
			return VeImage.stdSelectorMultiply;
		}

		public static void StdSelectorMultiply(VeSymbol aSymbol)
		{
			VeImage.stdSelectorMultiply = aSymbol;
		}

		public static VeSymbol StdSelectorNe()
		{
			return VeImage.stdSelectorNe;
		}

		public static void StdSelectorNe(VeSymbol aSymbol)
		{
			VeImage.stdSelectorNe = aSymbol;
		}

		public static VeSymbol StdSelectorPerform()
		{
			return VeImage.stdSelectorPerform;
		}

		public static void StdSelectorPerform(VeSymbol aSymbol)
		{
			VeImage.stdSelectorPerform = aSymbol;
		}

		public static VeSymbol StdSelectorPerformArg()
		{
			return VeImage.stdSelectorPerformArg;
		}

		public static void StdSelectorPerformArg(VeSymbol aSymbol)
		{
			VeImage.stdSelectorPerformArg = aSymbol;
		}

		public static VeSymbol StdSelectorPerformWithArguments()
		{
			return VeImage.stdSelectorPerformWithArguments;
		}

		public static void StdSelectorPerformWithArguments(VeSymbol aSymbol)
		{
			VeImage.stdSelectorPerformWithArguments = aSymbol;
		}

		public static VeSymbol StdSelectorSubtract()
		{
			return VeImage.stdSelectorSubtract;
		}

		public static void StdSelectorSubtract(VeSymbol aSymbol)
		{
			VeImage.stdSelectorSubtract = aSymbol;
		}

		public static VeSymbol StdSelectorValue()
		{
			return VeImage.stdSelectorValue;
		}

		public static void StdSelectorValue(VeSymbol aSymbol)
		{
			VeImage.stdSelectorValue = aSymbol;
		}

		public static VeSymbol StdSelectorValueArg()
		{
			return VeImage.stdSelectorValueArg;
		}

		public static void StdSelectorValueArg(VeSymbol aSymbol)
		{
			VeImage.stdSelectorValueArg = aSymbol;
		}

		public static VeSymbol StdSelectorValueWithArguments()
		{
			return VeImage.stdSelectorValueWithArguments;
		}

		public static void StdSelectorValueWithArguments(VeSymbol aSymbol)
		{
			VeImage.stdSelectorValueWithArguments = aSymbol;
		}

		public static VeSymbol SubclassSelector()
		{
			return VeImage.subclassSelector;
		}

		public static void SubclassSelector(VeSymbol aSymbol)
		{
			VeImage.subclassSelector = aSymbol;
		}
	
		public static VeSymbol SubclassSelectorMapped()
		{
			return VeImage.subclassSelectorMapped;
		}

		public static void SubclassSelectorMapped(VeSymbol aSymbol)
		{
			VeImage.subclassSelectorMapped = aSymbol;
		}

		public static Dictionary<VeSymbol, VeObject> SystemDictionary()
		{
			return VeImage.systemDict;
		}

		public static VeObject TrueObject()
		{
			return VeImage.trueObject;
		}

		public static VeObject TwoObject()
		{
			return VeImage.twoObject;
		}

		public static VeClassDescription UndefinedClass()
		{
			return VeImage.undefinedClass;
		}

		public static string VmName()
		{
			return "Welvenor 1.0 Alpha [build " + 117 + "]";
		}

		public static VeObject ZeroObject()
		{
			return VeImage.zeroObject;
		}

        /// <summary>
        /// returns number of remaining days for the trial period
        /// </summary>
        public static int EvaluateTrial()
        {
            // The creation time of config.txt, beside the executing assembly, serves as the
            // install date. The file is created on the first call if it is missing.
            string configFilename = "/config.txt";
            Assembly exeAssem = Assembly.GetExecutingAssembly();
            string configFilepath = Path.GetDirectoryName(exeAssem.Location) + configFilename;
            if (!File.Exists(configFilepath))
            {
                StreamWriter sw = File.CreateText(configFilepath);
                sw.WriteLine("Config file");
                sw.WriteLine("===========");
                sw.Close();
            }

            DateTime dtInstall = File.GetCreationTime(configFilepath);
            // On the first run ts is just under 31 days, so ts.Days is 30 and 30 is returned. Ten
            // days later ts.Days is 20, because the fraction of a day is dropped, and 20 is
            // returned.
            DateTime dtExpires = dtInstall.AddDays(31d);

            if (DateTime.Now.CompareTo(dtExpires) > 0)
            {
                return 0;
            }

            TimeSpan ts = dtExpires.Subtract(DateTime.Now);
            int days = Math.Min(ts.Days, 30);
            // ts.Days is 0 during the final day before expiry. In that case the message is shown,
            // Application.Exit is requested, and 0 is still returned.
            if (days <= 0)
            {
                MessageBox.Show("Trial period expired", "Trial period expired");
                Application.Exit();
            }

            return days;
        }

        /// <summary>
        /// The trial check of EvaluateTrial, for the IDE's title bar.
        /// </summary>
        public static int DaysRemaining()
        {
            return EvaluateTrial();
        }

        /// <summary>
        /// Called from inside a running message loop (the IDE), the engine boots on its own STA
        /// thread in visual mode; otherwise it boots on the calling thread, without a user interface.
        /// </summary>
        public static void Initialize()
        {
            if (Application.MessageLoop)
                InitializeVisualMode();
            else
                InitializeNonVisualMode();
        }

        public static bool IsInitialized()
        {
            // Initialization is judged by ProcessScheduler.WorkerPool being non-null. Shutdown
            // relies on this to skip VmSingle.Shutdown before boot.
            return ProcessScheduler.WorkerPool != null;
        }

        /// <summary>
        /// Stops the scheduler thread and the worker pool.
        /// </summary>
        public static void Shutdown()
        {
            if (IsInitialized())
                VmSingle.Shutdown();
        }

        /// <summary>
        /// Primitive calls are not traced: the invoker takes the flag but does nothing with it.
        /// </summary>
        internal static bool IsTracing()
        {
            return false;
        }

        /// <summary>
        /// Compiles a snippet as the body of a throwaway static method; null when it does not compile.
        /// </summary>
        internal static z_hn_z CompileSnippet(string text)
        {
            return new Parser().CompileSnippet(text);
        }

        /// <summary>
        /// Entry of the executables ExeBuilder builds: loads the image from the entry assembly's "image"
        /// resource and runs the static function main of the first class that has one.
        /// </summary>
        public static void z_aaw_z()
        {
            VeImage.startupDir = System.Environment.CurrentDirectory;
            TypeDescription.Initialize();
            VeFileIO.StartLoadFile(Assembly.GetEntryAssembly().GetManifestResourceStream("image"));
            VeImage.LoadStartupAssemblies();
            VeSymbol main = VeImage.Intern("main:0");
            // Which class counts as first follows the enumeration order of systemDict.
            foreach (VeObject global in VeImage.systemDict.Values)
            {
                if (global is VeClassDescription && global.GetClass().FindMethod(main) != null)
                {
                    global.Perform(main);
                    return;
                }
            }
            // Error prints to the console and throws, so this entry point ends with an exception.
            Error("The program has no main function");
        }

    }
}
