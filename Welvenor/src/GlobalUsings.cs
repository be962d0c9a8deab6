// One class often stands under several names in the files of this library: these aliases point the
// other names at the class that holds the code, so that callers keep their lines.

// Object model and image
global using VeObject = Welvenor.VObject;
global using VBase = Welvenor.VObject;
global using Expression = Welvenor.VObject;
global using VeClassDescription = Welvenor.VClass;
global using VistaClass = Welvenor.VClass;
global using VMetaClass = Welvenor.z_avs_z;
global using VSymbol = Welvenor.z_gs_z;
global using VeSymbol = Welvenor.z_gs_z;
global using IMessageSymbol = Welvenor.z_gs_z;
global using VFunction = Welvenor.z_gs_z;
global using VMethod = Welvenor.z_hn_z;
global using VeImage = Welvenor.z_hs_z;
global using VGlobals = Welvenor.z_hs_z;
global using VistaWalker = Welvenor.z_hs_z;
global using VmEnvironment = Welvenor.z_hs_z;
global using UI = Welvenor.z_hs_z;
global using VInteger = Welvenor.z_qr_z;
global using ScriptFile = Welvenor.VeFileIO;
global using TypeMapper = Welvenor.TypeResolver;
global using TypeDescription = Welvenor.TypeResolver;
global using ControlDescription = Welvenor.ControlFinder;

// Compiler
global using VsNode = Welvenor.ParseNode;
global using VsBlock = Welvenor.BlockNode;
global using SelectorNode = Welvenor.MethodCallExpression;
global using CompileStack = Welvenor.StackDepthCalculator;
global using VsFactory = Welvenor.ScriptCompiler;
global using SmallInteger = Welvenor.z_qr_z;

// Interpreter, scheduler and Vm facade
global using VeProcess = Welvenor.Process;
global using VInterpreter = Welvenor.PrimitiveInvoker;
global using Context = Welvenor.z_jh_z;
global using VeSuspendedContext = Welvenor.z_jh_z;
global using MethodContext = Welvenor.z_jj_z;
global using Method = Welvenor.z_hn_z;
global using Global = Welvenor.z_hs_z;
global using VmSingle = Welvenor.ProcessScheduler;

// Periphery
global using OpFactory = Welvenor.ScriptCompiler;
global using VistaExpression = Welvenor.ParseNode;
global using StmtBlockOp = Welvenor.BlockNode;
