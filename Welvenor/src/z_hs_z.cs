/*
 * Holds the process-wide state of an object runtime in static fields: a symbol table that interns
 * strings into unique symbol objects, a system dictionary of globals keyed by those symbols, a map
 * from CLR types to runtime classes, and cached well-known classes, constant objects and standard
 * selectors. Globals are stored through SetGlobal or SetGlobalInit, which also caches the
 * well-known class bound to a given name, and are read through GetGlobal, FindObject, FindClass
 * and Root, all of which intern their names first. GetObjectData writes the statics under named
 * and indexed keys, and the serialization constructor reads the same keys back and overwrites the
 * statics, so restoring one instance replaces the whole global state. A weak-reference array
 * supports instance counting and enumeration, and further helpers resolve CLR types and methods by
 * name and walk the class tree for implementors and senders of a selector.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.IO;


namespace Welvenor
{
	#region Declarations

	/// <summary>
	/// Every field declared here is static, so an instance mainly serves as the carrier that saves
	/// and restores the global state.
	/// </summary>
	[Serializable]
	public class z_hs_z: VeBase, ISerializable
	{
		#region properties

        /// <summary>
        /// Keyed by exact CLR runtime type; GetMappedClass looks up obj.GetType() only, so base
        /// types and interfaces of an unmapped type are not tried.
        /// </summary>
        internal static Dictionary<Type, VClass> classMap = new Dictionary<Type, VClass>();
		internal static DateTime dateSaved;
        internal static List<string> startupAssemblies = new List<string>();
		public static string startupDir;
		/// <summary>
		/// Read by GetStartupString, replaced by SetStartupString and saved under the key
		/// "startupString".
		/// </summary>
		internal static string z_abx_z = "";
		/// <summary>
		/// One symbol per distinct string, filled by Intern, so equal names always yield the same
		/// symbol object.
		/// </summary>
		internal static Dictionary<string, z_gs_z> symbolTable = new Dictionary<string, z_gs_z>();

        /// <summary>
        /// Global name space; callers obtain keys through Intern, so a given name reaches the same
        /// key object on every lookup.
        /// </summary>
        internal static Dictionary<z_gs_z, VObject> systemDict = new Dictionary<z_gs_z, VObject>();

        internal static z_gs_z subclassSelector;
        internal static z_gs_z subclassSelectorMapped = null;

        /// <summary>
        /// Cached classes filled by name in SetGlobalInit during setup and restored from the image
        /// by the serialization constructor.
        /// </summary>
        internal static VClass arrayClass;
        internal static VClass behaviorClass;
        internal static VClass blockContextClass;
        internal static VClass classClass;
        internal static VClass charClass;

        internal static VClass collectionsClass;
        internal static VClass compiledMethodClass;
        internal static VClass compilerClass;
        internal static VClass contextClass;

        internal static VClass decimalClass;

        internal static VClass dictionaryClass;
        public static VClass handlerClass;
        public static VClass handlerVmClass;

        internal static VClass integerClass;
        internal static VClass keyedVariableClass;
        internal static VClass lispStreamClass;

        internal static VClass listClass;
        internal static VClass z_acs_z;
        internal static VClass messageClass;
        internal static VClass metaClassClass;
        internal static VClass methodContextClass;
        internal static VClass z_acw_z;
        public static VClass stringClass;
        internal static VClass symbolClass;
        public static VClass undefinedClass;
        internal static VClass unMappedObjectClass;
        internal static VClass vmClass;

        //Vsportion of initial objects
        public static VObject falseObject;
        /// <summary>
        /// Each of these constants that GetObjectData writes is stored under a key equal to its
        /// field name.
        /// </summary>
        internal static VObject minusOneObject;
        public static VObject nilObject;
        internal static VObject oneObject;
        public static VObject z_rl_z; 
        public static VObject trueObject; 
        internal static VObject twoObject;
        internal static VObject zeroObject;



        //vsprtion of standard symbols
        static bool instanceTracingEnabled = true;
        /// <summary>
        /// Each selector is saved and restored under a key equal to its field name.
        /// </summary>
        internal static z_gs_z stdSelectorAdd;
        internal static z_gs_z stdSelectorSubtract;
        internal static z_gs_z stdSelectorLt;
        internal static z_gs_z stdSelectorGt;
        internal static z_gs_z stdSelectorLe;
        internal static z_gs_z stdSelectorGe;
        internal static z_gs_z stdSelectorEq;
        internal static z_gs_z stdSelectorNe;
        internal static z_gs_z stdSelectorMultiply;
        internal static z_gs_z stdSelectorDivide;
        internal static z_gs_z stdSelectorMod;
        internal static z_gs_z stdSelectorDivideInt;
        internal static z_gs_z stdSelectorBitAnd;
        internal static z_gs_z stdSelectorBitOr;
        internal static z_gs_z stdSelectorAt ;
        internal static z_gs_z stdSelectorAtPut;
        internal static z_gs_z stdSelectorEquals;
        internal static z_gs_z stdSelectorClass;
        internal static z_gs_z stdSelectorBlockCopy;
        internal static z_gs_z stdSelectorValue;
        internal static z_gs_z stdSelectorValueArg;
        internal static z_gs_z stdSelectorValueWithArguments;
        internal static z_gs_z stdSelectorPerform;
        internal static z_gs_z stdSelectorPerformArg;
        internal static z_gs_z stdSelectorPerformWithArguments;
        internal static z_gs_z doesNotUnderstandSelector;


		#endregion

		#region Object Tracking

		/// <summary>
		/// Weak references do not keep their targets alive, so only objects still reachable after
		/// GC.Collect are counted. Once the array has grown, every slot holds a WeakReference,
		/// which lets the loops read IsAlive and Target without null checks.
		/// </summary>
		protected static WeakReference[] objectArray = null;

		/// <summary>
		/// Set only by CompressObjectArray and reset to zero by ResetObjectTracking; after a
		/// compaction it equals firstFreeSlot.
		/// </summary>
		protected static int liveObjectCount = 0;
		protected static int firstFreeSlot = 0;

		#region Constructor Methods
		/// <summary>
		/// Starts with an empty array, so the first compaction sees firstFreeSlot 0 &gt;= 0 and
		/// grows it to one block.
		/// </summary>
		static z_hs_z()
		{
			ResetObjectTracking();
		}

		public z_hs_z()
		{
		}

        #region Constructor
		/// <summary>
		/// Assigns static fields, so deserializing any instance replaces the global state for the
		/// whole process. Every key that GetObjectData writes must be present; SerializationInfo
		/// throws SerializationException for a missing name.
		/// </summary>
		protected z_hs_z(SerializationInfo info, StreamingContext context)
		{
            //System Static Globals
			dateSaved = info.GetDateTime("dateSaved");
			z_abx_z = info.GetString("startupString");

            // The count is read first to know how many indexed keys follow; a count of 3 reads
            // startupAssembly0, startupAssembly1 and startupAssembly2.
            int count = info.GetInt32("startupAssembliesCount");
            // A fresh list replaces the old one, so names registered before the load are dropped
            // rather than merged.
            startupAssemblies = new List<string>();
			for(int i = 0; i < count; i++)
			{
                startupAssemblies.Add(info.GetString("startupAssembly" + i));
			}

            //global classess
            info.GetValue("object", typeof(VClass));
            // Values are fetched by name, so their order here does not matter, but every name must
            // match the one used in GetObjectData exactly.
            arrayClass = (VClass) info.GetValue("arrayClass", typeof(VClass));
            behaviorClass = (VClass) info.GetValue("behaviorClass", typeof(VClass));
            blockContextClass = (VClass) info.GetValue("blockContextClass", typeof(VClass));
            charClass = (VClass) info.GetValue("charClass", typeof(VClass));
            classClass = (VClass) info.GetValue("classClass", typeof(VClass));
            collectionsClass = (VClass) info.GetValue("collectionsClass", typeof(VClass));
			compiledMethodClass = (VClass) info.GetValue("compiledMethodClass", typeof(VClass));

			compilerClass = (VClass) info.GetValue("compilerClass", typeof(VClass));
            contextClass = (VClass) info.GetValue("contextClass", typeof(VClass));
            decimalClass = (VClass) info.GetValue("decimalClass", typeof(VClass)); 
            dictionaryClass = (VClass) info.GetValue("dictionaryClass", typeof(VClass));
            handlerClass = (VClass) info.GetValue("handlerClass", typeof(VClass));
            handlerVmClass = (VClass) info.GetValue("handlerVmClass", typeof(VClass));
            integerClass = (VClass) info.GetValue("integerClass", typeof(VClass));

			vmClass = (VClass) info.GetValue("vmClass", typeof(VClass));
			keyedVariableClass = (VClass) info.GetValue("keyedVariableClass", typeof(VClass));
            lispStreamClass = (VClass) info.GetValue("lispStreamClass", typeof(VClass));
			listClass = (VClass) info.GetValue("listClass", typeof(VClass));

            messageClass = (VClass) info.GetValue("messageClass", typeof(VClass));
            metaClassClass = (VClass) info.GetValue("metaClassClass", typeof(VClass));
            methodContextClass = (VClass) info.GetValue("methodContextClass", typeof(VClass));
            stringClass = (VClass) info.GetValue("stringClass", typeof(VClass));
            symbolClass = (VClass) info.GetValue("symbolClass", typeof(VClass));
            undefinedClass = (VClass) info.GetValue("undefinedClass", typeof(VClass));
            unMappedObjectClass = (VClass) info.GetValue("unMappedObjectClass", typeof(VClass));

            // The constant objects are restored under the same names GetObjectData used.
            falseObject = (VObject) info.GetValue("falseObject", typeof(VObject));
            minusOneObject = (VObject) info.GetValue("minusOneObject", typeof(VObject));
            nilObject = (VObject) info.GetValue("nilObject", typeof(VObject));
            oneObject = (VObject) info.GetValue("oneObject", typeof(VObject));
            trueObject = (VObject) info.GetValue("trueObject", typeof(VObject));
            twoObject = (VObject) info.GetValue("twoObject", typeof(VObject));
            zeroObject = (VObject) info.GetValue("zeroObject", typeof(VObject));


            //symbols
            stdSelectorAdd = (z_gs_z) info.GetValue("stdSelectorAdd", typeof(z_gs_z));
			stdSelectorSubtract = (z_gs_z) info.GetValue("stdSelectorSubtract", typeof(z_gs_z));
            stdSelectorLt = (z_gs_z) info.GetValue("stdSelectorLt", typeof(z_gs_z));
            stdSelectorGt = (z_gs_z) info.GetValue("stdSelectorGt", typeof(z_gs_z));
			stdSelectorLe = (z_gs_z) info.GetValue("stdSelectorLe", typeof(z_gs_z));
			stdSelectorGe = (z_gs_z) info.GetValue("stdSelectorGe", typeof(z_gs_z));
			stdSelectorEq = (z_gs_z) info.GetValue("stdSelectorEq", typeof(z_gs_z));
			stdSelectorNe = (z_gs_z) info.GetValue("stdSelectorNe", typeof(z_gs_z));
			stdSelectorMultiply = (z_gs_z) info.GetValue("stdSelectorMultiply", typeof(z_gs_z));
			stdSelectorDivide = (z_gs_z) info.GetValue("stdSelectorDivide", typeof(z_gs_z));
			stdSelectorMod = (z_gs_z) info.GetValue("stdSelectorMod", typeof(z_gs_z));
			stdSelectorDivideInt = (z_gs_z) info.GetValue("stdSelectorDivideInt", typeof(z_gs_z));
			stdSelectorBitAnd = (z_gs_z) info.GetValue("stdSelectorBitAnd", typeof(z_gs_z));
			stdSelectorBitOr = (z_gs_z) info.GetValue("stdSelectorBitOr", typeof(z_gs_z));
            stdSelectorAt = (z_gs_z)info.GetValue("stdSelectorAt", typeof(z_gs_z));
            stdSelectorAtPut = (z_gs_z)info.GetValue("stdSelectorAtPut", typeof(z_gs_z));
            stdSelectorEquals = (z_gs_z) info.GetValue("stdSelectorEquals", typeof(z_gs_z));
            stdSelectorClass = (z_gs_z) info.GetValue("stdSelectorClass", typeof(z_gs_z));
            stdSelectorBlockCopy = (z_gs_z)info.GetValue("stdSelectorBlockCopy", typeof(z_gs_z));
            stdSelectorValue = (z_gs_z) info.GetValue("stdSelectorValue", typeof(z_gs_z));
            stdSelectorValueArg = (z_gs_z) info.GetValue("stdSelectorValueArg", typeof(z_gs_z));
            stdSelectorValueWithArguments = (z_gs_z) info.GetValue("stdSelectorValueWithArguments", typeof(z_gs_z));
			stdSelectorPerform = (z_gs_z) info.GetValue("stdSelectorPerform", typeof(z_gs_z));
			stdSelectorPerformArg = (z_gs_z) info.GetValue("stdSelectorPerformArg", typeof(z_gs_z));
			stdSelectorPerformWithArguments = (z_gs_z) info.GetValue("stdSelectorPerformWithArguments", typeof(z_gs_z));

            // subclassSelectorMapped may have been saved as null; GetValue then returns null and
            // the field stays null.
            subclassSelector = (z_gs_z)info.GetValue("subclassSelector", typeof(z_gs_z));
            subclassSelectorMapped = (z_gs_z)info.GetValue("subclassSelectorMapped", typeof(z_gs_z));

            //Class Map 
            count = info.GetInt32("classMapCount");
            // Each type and its class share one index i, stored as cmtype{i} and cmclass{i}, so
            // the pair is rebuilt together.
            classMap = new Dictionary<Type, VClass>();
			for (int i = 0; i < count; i++)
			{
                // The key is read as object and cast afterwards; a stored null type would make the
                // indexer below throw.
                Object key  = info.GetValue("cmtype" + i, typeof(Type));
                classMap[(Type)key] = (VClass)info.GetValue("cmclass" + i, typeof(VClass));
			}

			//symbol table
            count = info.GetInt32("symbolTableCount");
            // Rebuilding the symbol table keeps interning working after a load: Intern returns the
            // restored symbol objects, so symbols from the image and symbols made later still
            // compare by reference.
            symbolTable = new Dictionary<string, z_gs_z>();
            for (int i = 0; i < count; i++)
			{
                string key =  info.GetString("stkey" + i);
                symbolTable[key] = (z_gs_z)info.GetValue("stsymbol" + i, typeof(z_gs_z));
			}
            
            //system dict
            count = info.GetInt32("systemDictCount");
            // A fresh dictionary replaces the old one, so globals set before the load are
            // discarded.
            systemDict = new Dictionary<z_gs_z, VObject>();
            for (int i = 0; i < count; i++)
			{
                z_gs_z key = (z_gs_z)info.GetValue("sdsymbol" + i, typeof(z_gs_z));
                systemDict[key] = (VObject)info.GetValue("sdoop" + i, typeof(VObject));
			}
            // Not saved in the image, so it is interned again from the restored symbol table.
            doesNotUnderstandSelector = Intern("doesNotUnderstand:");
		}

		#endregion


        #region Deprecated

        protected static void AddObject(VObject obj)
        {
            return;
        }


        /// <summary>
        /// The name is recorded before loading, so if Assembly.Load throws, the name stays listed
        /// and LoadStartupAssemblies will try it again. Duplicate names are not filtered.
        /// </summary>
        internal static void AddStartupAssembly(string assemblyName)
		{
			startupAssemblies.Add(assemblyName);

            Assembly.Load(assemblyName);
        }

        /// <summary>
        /// Returns a new list of the live tracked objects whose class is aClass, in their order
        /// within the tracking array.
        /// </summary>
        internal static List<VObject> AllInstances(VClass aClass)
        {
            List<VObject> list = new List<VObject>();

            // Compaction forces a collection, so dead references are cleared and live targets are
            // packed at the front before the scan.
            CompressObjectArray();

			VObject obj;

			for( int i=0; i<objectArray.Length; i++)
			{
				if (objectArray[i].IsAlive)
				{
					obj = (VObject) objectArray[i].Target;
					// Target is read once into obj because the object can still be collected
					// between the IsAlive check and the read; the null test covers that. Only an
					// exact ValueClass match counts, since no superclass chain is walked.
					if(obj != null && obj.ValueClass == aClass)
					{
						list.Add(obj);
					}
				}
			}

            return list;
        }

		/// <summary>
		/// Forces a collection first so that weak references to unreachable objects are cleared
		/// before counting. Live targets are then packed toward the front in their original order.
		/// Afterwards liveObjectCount and firstFreeSlot both equal the live count, and every slot from firstFreeSlot
		/// onward is empty.
		/// </summary>
		protected static void CompressObjectArray()
		{
			GC.Collect();
			liveObjectCount = 0;
			firstFreeSlot = 0;

			for( int i = 0; i < objectArray.Length; i++)
			{
				if(objectArray[i].Target != null && objectArray[i].IsAlive)
				{
					liveObjectCount++;

					// While no dead slot has been seen, i equals firstFreeSlot and no copy is
					// needed. Example: live at 0, dead at 1, live at 2 gives slot 2's target moved
					// to slot 1, firstFreeSlot ending at 2, and slot 2 cleared by the next loop.
					if(i > firstFreeSlot)
						objectArray[firstFreeSlot].Target = objectArray[i].Target;
	
					firstFreeSlot++;
				}
			}
			
			for( int i = firstFreeSlot; i<objectArray.Length; i++)
			{
				objectArray[i].Target = null;
			}

			// Grows when half or more of the slots are live. Example: 10 slots with 5 live gives 5
			// >= 5 and an expansion; 4 live does not.
			if (firstFreeSlot >= objectArray.Length / 2)
			{
				ExpandObjectArray();
			}
		}
		#endregion
        #endregion


        #region Global Variable Management
        /// <summary>
        /// Interning first means setting a global under a new name also adds that name to the
        /// symbol table; an existing binding is overwritten.
        /// </summary>
        public static void SetGlobal(String name, VObject anOop)
        {
            SetGlobal(Intern(name), anOop); 
        }

        /// <summary>
        /// Because the name is interned first, looking up a name that is not bound still adds it to
        /// the symbol table, even though the result is null.
        /// </summary>
        public static VObject GetGlobal(String name)
        {
            return GetGlobal(Intern(name));
        }

        /// <summary>
        /// Returns null when the symbol has no binding instead of throwing.
        /// </summary>
        internal static VObject GetGlobal(z_gs_z name)
        {
           VObject found = null;
           if(systemDict.TryGetValue(name, out found))
               return found;
           else
             return null;
        }
        #endregion
		
		
		#region Object Tracking
		/// <summary>
		/// Rounds the new length up to the next multiple of objectArrayBlock above the current length, so
		/// growth is always at least one objectArrayBlock block. An empty array grows to exactly objectArrayBlock
		/// slots. Old references are kept in place, and every new slot gets its own empty
		/// WeakReference so that callers can set Target without a null check.
		/// </summary>
		protected static void ExpandObjectArray()
		{
            // exPos counts whole blocks in the current length. Example with a block of 100: length
            // 250 gives exPos 2 and a new length of 300; length 300 gives exPos 3 and 400.
            int exPos = (objectArray.Length / objectArrayBlock);
			WeakReference[] temp = objectArray;
            objectArray = new WeakReference[((exPos + 1) * objectArrayBlock)];
			int i;
			// The existing WeakReference objects are carried over, not recreated, so tracked
			// targets keep their indexes.
			for(i=0; i<temp.Length; i++)
            {
				objectArray[i] = temp[i];
			}

			for(i=temp.Length; i<objectArray.Length; i++)
			  objectArray[i] = new WeakReference(null);
		}
		#endregion
		
		
		#region Class Management
		/// <summary>
		/// Returns null both when the name is unbound and when the bound object is not a class;
		/// like GetGlobal, it interns the name as a side effect.
		/// </summary>
		internal static VClass FindClass(string name)
		{
			object aClass = FindObject(Intern(name));
			if (aClass != null && aClass is VClass)
			{
				return (VClass) aClass;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Calls obj.GetType(), so a null argument raises NullReferenceException; an unmapped type
		/// yields null.
		/// </summary>
		protected static VClass GetMappedClass(Object obj)
		{
            VClass found = null;
                if( classMap.TryGetValue(obj.GetType(), out found))
        			return found;
                else
                    return null;
        }
        #endregion

		#region Method Management
		/// <summary>
		/// args holds an optional Assembly, then the class name, the method name and one type name
		/// per parameter. Example: [asm, "System.Math", "Abs", "System.Int32"] gives offset 3;
		/// ["System.Math", "Abs", "System.Int32"] gives offset 2. Either way the class and method
		/// names sit at offset-2 and offset-1.
		/// </summary>
		internal static MethodBase FindMethod(object[] args)
		{
			Assembly assembly = null;
			int offset;
			if (args[0] is Assembly)
			{
				assembly = (Assembly) args[0];
				offset = 3;
			}
			else
			{
				offset = 2;
			}

			string className = args[offset - 2].ToString();
			string methodName = args[offset - 1].ToString();
			Type cls = FindType(assembly, className);
			// An unresolved class name returns null instead of throwing.
			if (cls == null) { return null; }

			// One entry per remaining argument; with no names left the array is empty, which
			// selects a parameterless method or constructor.
			Type[] argTypes = new Type[args.Length - offset];
			for (int i = offset; i < args.Length; i++)
			{
				argTypes[i - offset] = FindType(assembly, args[i].ToString());
			}
			MethodBase member;
			// The name ".ctor" switches to constructor lookup. GetConstructor(Type[]) and
			// GetMethod(string, Type[]) consider public members only and return null when no
			// signature matches; a null entry in argTypes makes them throw ArgumentNullException.
			if (methodName == ".ctor")
			{
				member = cls.GetConstructor(argTypes);
			}
			else
			{
				member = cls.GetMethod(methodName, argTypes);
			}
			return member;
		}
		#endregion

		#region Symbol Management
		/// <summary>
		/// Unlike the string overloads, this does not intern, so it never adds to the symbol table.
		/// </summary>
		internal static VObject FindObject(z_gs_z key)
		{
            VObject found;
            if(systemDict.TryGetValue(key, out found))
                return found; 
            else
                return null;
		}

		/// <summary>
		/// className must be what Assembly.GetType accepts, normally the namespace-qualified name;
		/// null is returned when nothing matches.
		/// </summary>
		internal static Type FindType(Assembly a, string className)
		{
			Type ret = null;
			if (a != null)
			{
				ret = a.GetType(className);
			}
			else
			{
                // Searches each assembly loaded in the current AppDomain and stops at the first
                // match, so when two assemblies define the same name, enumeration order decides
                // which one wins.
                foreach (Assembly x in System.AppDomain.CurrentDomain.GetAssemblies())
				{
					ret = x.GetType(className);
					if (ret != null)
						break;
				}
			}
			return ret;
		}
		#endregion

        /// <summary>
        /// Each call forces a full garbage collection through CompressObjectArray, so it is costly
        /// in a loop.
        /// </summary>
        internal static int GetObjectCount()
        {
            CompressObjectArray();
            return liveObjectCount;
        }
		
		#region Serialization

        /// <summary>
        /// Writes each list and dictionary as a count key followed by indexed keys, the same layout
        /// the serialization constructor reads back.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            //System Static Globals
			info.AddValue("dateSaved", dateSaved);
			info.AddValue("startupString", z_abx_z);
            // i is a running counter, so indexes are dense from 0 to count-1 whatever the list
            // holds.
            int count = startupAssemblies.Count;
            int i = 0;
            info.AddValue("startupAssembliesCount",count);
            foreach (string assembly in startupAssemblies)
            {
				info.AddValue("startupAssembly" + i, assembly);
                i++;
            }
            
            //global classess
            info.AddValue("object", Root());
            info.AddValue("arrayClass", arrayClass, typeof(VClass));
            info.AddValue("behaviorClass", behaviorClass, typeof(VClass));
            info.AddValue("blockContextClass", blockContextClass, typeof(VClass));
            info.AddValue("charClass", charClass, typeof(VClass));
            info.AddValue("classClass", classClass, typeof(VClass));
            info.AddValue("collectionsClass", collectionsClass, typeof(VClass));
			info.AddValue("compiledMethodClass", compiledMethodClass, typeof(VClass));

			info.AddValue("compilerClass", compilerClass, typeof(VClass));
            info.AddValue("contextClass", contextClass, typeof(VClass));
            info.AddValue("decimalClass", decimalClass, typeof(VClass)); 
            info.AddValue("dictionaryClass", dictionaryClass, typeof(VClass));
            info.AddValue("handlerClass", handlerClass, typeof(VClass));
            info.AddValue("handlerVmClass", handlerVmClass, typeof(VClass));
            info.AddValue("integerClass", integerClass, typeof(VClass));

			info.AddValue("vmClass", vmClass, typeof(VClass));
			info.AddValue("keyedVariableClass", keyedVariableClass, typeof(VClass));
            info.AddValue("lispStreamClass", lispStreamClass, typeof(VClass));
			info.AddValue("listClass", listClass, typeof(VClass));

            info.AddValue("messageClass", messageClass, typeof(VClass));
            info.AddValue("metaClassClass", metaClassClass, typeof(VClass));
            info.AddValue("methodContextClass", methodContextClass, typeof(VClass));
            info.AddValue("stringClass", stringClass, typeof(VClass));
            info.AddValue("symbolClass", symbolClass, typeof(VClass));
            info.AddValue("undefinedClass", undefinedClass, typeof(VClass));
            info.AddValue("unMappedObjectClass", unMappedObjectClass, typeof(VClass));

            info.AddValue("falseObject", falseObject, typeof(VObject));
            info.AddValue("minusOneObject", minusOneObject, typeof(VObject));
            info.AddValue("nilObject", nilObject, typeof(VObject));
            info.AddValue("oneObject", oneObject, typeof(VObject));
            info.AddValue("trueObject", trueObject, typeof(VObject));
            info.AddValue("twoObject", twoObject, typeof(VObject));
            info.AddValue("zeroObject", zeroObject, typeof(VObject));

            //symbols
            info.AddValue("stdSelectorAdd", stdSelectorAdd, typeof(z_gs_z));
			info.AddValue("stdSelectorSubtract", stdSelectorSubtract, typeof(z_gs_z));
            info.AddValue("stdSelectorLt", stdSelectorLt, typeof(z_gs_z));
            info.AddValue("stdSelectorGt", stdSelectorGt, typeof(z_gs_z));
			info.AddValue("stdSelectorLe", stdSelectorLe, typeof(z_gs_z));
			info.AddValue("stdSelectorGe", stdSelectorGe, typeof(z_gs_z));
			info.AddValue("stdSelectorEq", stdSelectorEq, typeof(z_gs_z));
			info.AddValue("stdSelectorNe", stdSelectorNe, typeof(z_gs_z));
			info.AddValue("stdSelectorMultiply", stdSelectorMultiply, typeof(z_gs_z));
			info.AddValue("stdSelectorDivide", stdSelectorDivide, typeof(z_gs_z));
			info.AddValue("stdSelectorMod", stdSelectorMod, typeof(z_gs_z));
			info.AddValue("stdSelectorDivideInt", stdSelectorDivideInt, typeof(z_gs_z));
			info.AddValue("stdSelectorBitAnd", stdSelectorBitAnd, typeof(z_gs_z));
			info.AddValue("stdSelectorBitOr", stdSelectorBitOr, typeof(z_gs_z));

            info.AddValue("stdSelectorAt", stdSelectorAt, typeof(z_gs_z));
            info.AddValue("stdSelectorAtPut", stdSelectorAtPut, typeof(z_gs_z));
            info.AddValue("stdSelectorEquals", stdSelectorEquals, typeof(z_gs_z));
			info.AddValue("stdSelectorClass", stdSelectorClass, typeof(z_gs_z));
            info.AddValue("stdSelectorBlockCopy", stdSelectorBlockCopy, typeof(z_gs_z));
            info.AddValue("stdSelectorValue", stdSelectorValue, typeof(z_gs_z));
            info.AddValue("stdSelectorValueArg", stdSelectorValueArg, typeof(z_gs_z));
			info.AddValue("stdSelectorValueWithArguments", stdSelectorValueWithArguments, typeof(z_gs_z));
			info.AddValue("stdSelectorPerform", stdSelectorPerform, typeof(z_gs_z));
			info.AddValue("stdSelectorPerformArg", stdSelectorPerformArg, typeof(z_gs_z));
			info.AddValue("stdSelectorPerformWithArguments", stdSelectorPerformWithArguments, typeof(z_gs_z));

            info.AddValue("subclassSelector", subclassSelector, typeof(z_gs_z));
            info.AddValue("subclassSelectorMapped", subclassSelectorMapped, typeof(z_gs_z));

            //Class Map
            count = classMap.Count;
            i = 0;
            info.AddValue("classMapCount", count);
            foreach (KeyValuePair<Type, VClass> kvp in classMap)
            {
                info.AddValue("cmtype" + i, kvp.Key, typeof(Type));
                info.AddValue("cmclass" + i, kvp.Value, typeof(VClass));
                i++;
            }

			//symbol table
            count = symbolTable.Count;
            i = 0;
            info.AddValue("symbolTableCount", count);
            foreach (KeyValuePair<string, z_gs_z> kvp in symbolTable)
            {
                info.AddValue("stkey" + i, kvp.Key);
                info.AddValue("stsymbol" + i, kvp.Value, typeof(z_gs_z));
                i++;
            }

			//system Dictionary 
            count = systemDict.Count;
            i = 0;
            info.AddValue("systemDictCount", count);
            foreach (KeyValuePair<z_gs_z, VObject> kvp in systemDict)
            {
                info.AddValue("sdsymbol" + i, kvp.Key, typeof(z_gs_z));
                info.AddValue("sdoop" + i, kvp.Value, typeof(VObject));
                i++;
            }
		}
		#endregion

        internal static string GetStartupString()
        {
            return z_abx_z;
        }

        public static string GetStartupDirectory()
        {
            return startupDir;
        }

	
        /// <summary>
        /// Rooted paths are returned unchanged. Otherwise the startup directory and the path are
        /// joined with "/": "C:\app" and "lib\x" give "C:\app/lib\x". A null startupDir
        /// concatenates as empty, giving "/lib\x".
        /// </summary>
        public static string GetWorkingPath(string aPath)
        {
            if (Path.IsPathRooted(aPath))
            {
                return aPath;
            }
            else
            {
                return GetStartupDirectory() + "/" + aPath;
            }
        }

        /// <summary>
        /// Drops every tracked reference; the next compaction regrows the array from zero.
        /// </summary>
        private static void ResetObjectTracking()
        {
            objectArray = new WeakReference[0];
            liveObjectCount = 0;
            firstFreeSlot = 0;
        }


		/// <summary>
		/// The setter clears tracking on every assignment, even when the value does not change.
		/// </summary>
		internal static bool InstanceTracingEnabled
		{
		  get
		  {
			return z_hs_z.instanceTracingEnabled;
		  }
		  set
		  {
                ResetObjectTracking();
			z_hs_z.instanceTracingEnabled = value;
		  }
		}
		
		#region Symbol Management

        /// <summary>
        /// Returns the stored symbol for a known string, otherwise creates one, stores it and
        /// returns it, so the same text always yields the same object. A null str makes the
        /// dictionary throw ArgumentNullException.
        /// </summary>
        public static z_gs_z Intern(String str)
		{
			z_gs_z symbol;
            if(symbolTable.TryGetValue(str, out symbol))
            {
                return symbol;
            }
			else
			{
				symbol = new z_gs_z(str);
                symbolTable[str] = symbol;
				return symbol;
			}
        }
        #endregion
        /// <summary>
        /// Loads in list order; an exception from Assembly.Load stops the loop and leaves later
        /// names unloaded.
        /// </summary>
        internal static void LoadStartupAssemblies()
        {
            foreach (String assemblyName in startupAssemblies)
                Assembly.Load(assemblyName);
        }

        /// <summary>
        /// Result maps a class name to the method's text; it starts from Root, so the whole class
        /// tree is searched.
        /// </summary>
        internal static Dictionary<String, String> MethodImplementors(z_gs_z methodName)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();
            MethodImplementors(Root(), methodName, dict);
            return dict;
        }

        /// <summary>
        /// Visits a class, then its metaclass, then recurses into each subclass depth first.
        /// Entries with the same ToString key overwrite earlier ones.
        /// </summary>
        static private void MethodImplementors(VClass aClass, z_gs_z methodName, Dictionary<String, String> dict)
        {
            z_hn_z method = aClass.FindMethod(methodName);
            if (method != null)
                dict[aClass.ToString()] = method.GetText();

            // GetClass() returns the metaclass, so class-side methods are found under the
            // metaclass's name.
            method = aClass.GetClass().FindMethod(methodName);
            if (method != null)
                dict[aClass.GetClass().ToString()] = method.GetText();

            foreach (VClass subclass in aClass.Subclasses())
            {
                MethodImplementors(subclass, methodName, dict);
            }
        }

        /// <summary>
        /// Result keys take the form "Class&gt;&gt;selector", mapped to the text of each method
        /// that sends methodName.
        /// </summary>
        internal static Dictionary<String, String> MethodSenders(z_gs_z methodName)
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();
            MethodSenders(Root(), methodName, dict);
            return dict;
        }

        /// <summary>
        /// Same depth-first walk as MethodImplementors, but each class can contribute several
        /// entries, one per sending selector.
        /// </summary>
        static private void MethodSenders(VClass aClass, z_gs_z methodName, Dictionary<String, String> dict)
        {
            z_hn_z method;
            //in this order for predictability
            foreach (z_gs_z aSelector in aClass.SendersOf(methodName))
            {
                method = aClass.FindMethod(aSelector);
                if (method != null)
                    dict[aClass.ToString() + ">>" + aSelector.ToString()] = method.GetText();
            }

            //do the class methods
            foreach (z_gs_z aSelector in aClass.GetClass().SendersOf(methodName))
            {
                // Class-side senders are looked up on the metaclass, and their keys carry the
                // metaclass name.
                method = aClass.GetClass().FindMethod(aSelector);
                if (method != null)
                    dict[aClass.GetClass().ToString() + ">>" + aSelector.ToString()] = method.GetText();
            }

            foreach (VClass subclass in aClass.Subclasses())
            {
                MethodSenders(subclass, methodName, dict);
            }
        }

        /// <summary>
        /// Removes only the first exact match and returns; a name that is not listed leaves the
        /// list unchanged.
        /// </summary>
        internal static void RemoveStartupAssembly(string assemblyName)
        {
            for (int i = 0; i < startupAssemblies.Count; i++)
            {
                if (startupAssemblies[i].ToString() == assemblyName)
                {
                    startupAssemblies.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// The root is found through the system dictionary under rootClassName; the cast yields
        /// null if the name is unbound.
        /// </summary>
        public static VClass Root()
        {
            return ((VClass)z_hs_z.FindObject(z_hs_z.Intern(z_hs_z.rootClassName)));
        }

        /// <summary>
        /// Overwrites any existing mapping for aType.
        /// </summary>
        internal static void SetClassMap(Type aType, VClass aClass)
        {
            classMap[aType]= aClass;
        }

        /// <summary>
        /// Assigns straight into systemDict, replacing any earlier binding for the key.
        /// </summary>
        protected static void SetGlobal(z_gs_z key, VObject anObject)
        {
            systemDict[key] = anObject;
        }

		/// <summary>
		/// Binds the global and, for the names listed below, also caches the object in the matching
		/// class field, so it must run during setup for those fields to be filled.
		/// </summary>
		internal static void SetGlobalInit(string keyname, VObject anObject)
		{
            z_gs_z key = z_hs_z.Intern(keyname);
			SetGlobal(key, anObject);

			// Names not listed only get the global binding. For a listed name, the cast throws
			// InvalidCastException when anObject is not a VClass, after the global has already
			// been stored. The key "HandleVm" fills handlerVmClass.
			switch (keyname)
			{
				case "Array":
					z_hs_z.arrayClass = (VClass)anObject;
					return;
				case "Behavior":
					z_hs_z.behaviorClass = (VClass)anObject;
					return;
				case "BlockContext":
					z_hs_z.blockContextClass = (VClass)anObject;
					return;
				case "Char":
					z_hs_z.charClass = (VClass)anObject;
					return;
				case "Class":
					z_hs_z.classClass = (VClass)anObject;
					return;
				case "CompiledMethod":
					z_hs_z.compiledMethodClass = (VClass)anObject;
					return;
				case "Compiler":
					z_hs_z.compilerClass = (VClass)anObject;
					return;
				case "Collections":
					z_hs_z.collectionsClass = (VClass)anObject;
					return;
				case "Decimal":
					z_hs_z.decimalClass = (VClass)anObject;
					return;
				case "Dictionary":
					z_hs_z.dictionaryClass = (VClass)anObject;
					return;
				case "Handler":
					z_hs_z.handlerClass = (VClass)anObject;
					return;
				case "HandleVm":
					z_hs_z.handlerVmClass = (VClass)anObject;
					return;
				case "Integer":
					z_hs_z.integerClass = (VClass)anObject;
					return;
				case "KeyedVariable":
					z_hs_z.keyedVariableClass = (VClass)anObject;
					return;
				case "LispStream":
					z_hs_z.lispStreamClass = (VClass)anObject;
					return;
				case "List":
					z_hs_z.listClass = (VClass)anObject;
					return;
				case "Message":
					z_hs_z.messageClass = (VClass)anObject;
					return;
				case "MetaClass":
					z_hs_z.metaClassClass = (VClass)anObject;
					return;
				case "MethodContext":
					z_hs_z.methodContextClass = (VClass)anObject;
					return;
				case "String":
					z_hs_z.stringClass = (VClass)anObject;
					return;
				case "Symbol":
					z_hs_z.symbolClass = (VClass)anObject;
					return;
				case "UndefinedObject":
					z_hs_z.undefinedClass = (VClass)anObject;
					return;
				case "UnmappedObject":
					z_hs_z.unMappedObjectClass = (VClass)anObject;
					return;
				case "Vm":
					z_hs_z.vmClass = (VClass)anObject;
					return;
			}
		}
        #endregion


        /// <summary>
        /// Replaces the stored string; it is saved with the image and returned by GetStartupString.
        /// </summary>
        internal static void SetStartupString(string startupString)
        {
            //lets just save the string
            z_abx_z = startupString;
        }

        #region scripts
            /// <summary>
            /// For "Object" this returns "class NewClass extends Object {" and "}", each ending
            /// with Environment.NewLine.
            /// </summary>
            public static string MethodTemplate(string clsname)
            {
                StringWriter sw = new StringWriter();
                sw.Write("class NewClass extends ");
                sw.Write(clsname);
                sw.WriteLine(" {");
                sw.WriteLine("}");
                return sw.ToString();
            }
            /// <summary>
            /// Returns "function newMethod() {" and "}" on separate lines, prefixed by "static "
            /// when istatic is true.
            /// </summary>
            public static string ClassMethodTemplate(bool istatic)
            {
                StringWriter sw = new StringWriter();
                if (istatic)
                    sw.Write("static ");
                sw.WriteLine("function newMethod() {");
                sw.WriteLine("}");
                return sw.ToString();
            }
        #endregion
    }
	#endregion
}
