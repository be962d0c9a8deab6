/*
 * Models a class in the object system: it has a name, keeps a list of subclasses, owns a metaclass
 * created with its class variables, and may be bound to a platform Type. A subclass is defined
 * through Perform or AddSubclass, which go through FindOrCreate, which reuses or registers a
 * global. SetSuperclass then relinks the subclass lists, recomputes the slot count and points the
 * metaclass at the superclass's metaclass. basicSize is a stored count of own plus inherited
 * variables, refreshed by UpdateBasicSize as it walks up the chain. Output helpers render headers,
 * declarations, definitions and whole hierarchies in name order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welvenor {
    [Serializable]
    public class VClass : VBehavior, IComparable {

        /// <summary>
        /// Own plus inherited instance variable count as of the last UpdateBasicSize. BasicSize
        /// returns it without recomputing.
        /// </summary>
        private int basicSize;  // basic size
        private Type mappedType; //map to type
        private string className; //Classname 
        private List<VClass> subclasses; //subclasses

        protected VClass (string name, string[] instvars, string[] clsvars)
            : base(instvars, VGlobals.classClass) {
            basicSize = 0;
            // Each class gets its own metaclass, whose instance variables are the class variables
            // given here.
            ValueClass = new VMetaClass(this, clsvars);
            mappedType = null;
            className = name;
            subclasses = new List<VClass>();
        }

        #region Serialization
        //Serialization constructor
        protected VClass(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
            //instance variables
            basicSize = info.GetInt32("basicSize");
            mappedType = (Type)info.GetValue("mapType", typeof(Type));
            className = info.GetString("name");

            //subclasses
            int size = info.GetInt32("subclassCount");
            subclasses = new List<VClass>();
            for (int i = 0; i < size; i++) {
                // Subclasses are serialized as whole objects, so loading a class brings in its
                // entire subtree.
                subclasses.Add((VClass)info.GetValue("subclass" + i, typeof(VClass)));
            }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("basicSize", basicSize);
            info.AddValue("mapType", mappedType, typeof(Type));
            info.AddValue("name", className);

            //subclasses
            info.AddValue("subclassCount", subclasses.Count);
            for (int i = 0; i < subclasses.Count; i++) {
                info.AddValue("subclass" + i, subclasses[i], typeof(VClass));
            }
        }
        #endregion

        #region Runtime operations
        // Accounting for inheritance links.
        public void AddChild (VClass aClass) {
            subclasses.Add(aClass);
            Vm.defineResultClass = aClass; //make the last added subclass the "received" object
        }

        public void RemoveChild (VClass aClass) {
            // Matches by name, not by reference, and removes only the first match. The break is
            // needed because changing the list inside foreach would make the next iteration throw.
            foreach (VClass cls in subclasses) {
                if (aClass.GetName() == cls.GetName()) {
                    subclasses.Remove(cls);
                    break;
                }
            }
        }

        public VClass AddSubclass(VBase[] arguments) {
            // The arguments are the name, then space-separated instance variable names, then
            // space-separated class variable names. " x  y " trims and splits to [x, y], and a
            // blank string gives an empty array.
            string name = arguments[0].Value().ToString();
            string[] instvars = arguments[1].Value().ToString().Trim().Length > 0 ?
                arguments[1].Value().ToString().Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) :
                new string[0];
            string[] clsvars = arguments[2].Value().ToString().Trim().Length > 0 ?
                arguments[2].Value().ToString().Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) :
                new string[0];
            return AddSubclass(name, instvars, clsvars);
        }

        public VClass AddSubclass(string name, string[] instvars, string[] clsvars) {
            // If a global with this name already exists, it is returned with its variable lists
            // unchanged and is then reparented under this class.
            VClass subclass = FindOrCreate(name, instvars, clsvars);
            subclass.SetSuperclass(this); //set the superclass
            return subclass;
        }

        public VClass AddSubclass(string name, string[] instvars, string[] clsvars, string mapped) {
            VClass subclass = FindOrCreate(name, instvars, clsvars);
            subclass.SetSuperclass(this); //set the superclass
            // A null or empty name, or one TypeMapper cannot resolve, leaves the subclass unmapped
            // without any error.
            if (mapped != null && mapped.Length > 0) {
                Type aType = TypeMapper.FindType(mapped);
                if (aType != null) {
                    subclass.MapTo(aType);
                    VGlobals.SetClassMap(aType, subclass);
                }
            }
            return subclass;
        }

        public VClass AddSubclassMapped(VBase[] arguments) {
            VClass ret = AddSubclass(arguments);
            // The fourth argument is the type name. A name that does not resolve leaves the new
            // subclass unmapped.
            string mapped = arguments[3].Value().ToString();
            Type aType = TypeMapper.FindType(mapped);
            if (aType != null) {
                ret.MapTo(aType);
                VGlobals.SetClassMap(aType, ret);
            }
            return ret;
        }

        public override VBase Perform(VSymbol selector, params VBase[] arguments) {
            // Selectors compare by reference, so only the exact symbol objects held in VGlobals
            // take these two paths. Every other selector goes to base.Perform.
            if (ReferenceEquals(selector, VGlobals.subclassSelector)) {
                return AddSubclass(arguments);
            }
            if (ReferenceEquals(selector, VGlobals.subclassSelectorMapped)) {
                return AddSubclassMapped(arguments);
            }
            return base.Perform(selector, arguments);
        }

        public override void AddInstanceVariable (string var) {
            base.AddInstanceVariable(var);

            // Only this class's count is refreshed here. Subclasses pick up the change when their
            // own UpdateBasicSize runs, as it does in NewInstance.
            UpdateBasicSize();
        }

        protected override void FlushCache (VSymbol selector) {
            base.FlushCache(selector);
            // Subclasses may have cached the inherited method under this selector, so the flush
            // goes down the whole subtree.
            foreach (VClass cls in subclasses) {
                cls.FlushCache(selector);
            }
        }
        #endregion

        #region Information
        public override VClass AsClass() {
            return this;
        }

        /// <summary>
        /// get the number of instance variable slots, including inherited ones
        /// </summary>
        /// <returns>the basic size</returns>
        public override int BasicSize () {
            return basicSize;
        }

        public int InheritedSize() {
            // The recursion refreshes each ancestor's stored size on the way up and casts every
            // superclass to VClass. With a grandparent of 1 variable and a parent of 2, the parent
            // stores 3 and this class stores its own count plus 3.
            return superclassRef == null ? 0 : ((VClass)superclassRef).UpdateBasicSize();
        }

        public int UpdateBasicSize () {
            basicSize = instanceVariables.Length + InheritedSize();
            return basicSize;
        }

        public string SubclassTemplate() {
            // This class appears as the superclass, with a placeholder name and empty lists.
            // DefinitionString adds a mapToType line when this class is mapped.
            return DefinitionString(this, "NameOfSubclass", new string[0], new string[0]);
        }

        public static string MethodTemplate() {
            StringWriter strWrt = new StringWriter();
            strWrt.WriteLine("selector: argument");
            strWrt.WriteLine("   \"comments stating purpose of message\"");
            strWrt.WriteLine("");
            strWrt.WriteLine("   | temporary variable names |");
            strWrt.WriteLine("   statements");
            return strWrt.ToString();
        }

        public int CompareTo (object cls) {
            // Orders classes by name through string comparison, and the argument must be a VClass.
            // Array.Sort in WriteHierarchy and subclasses.Sort in Subclasses rely on this
            // ordering.
            return className.CompareTo(((VClass)cls).GetName());
        }

        public static VClass FindOrCreate (string name, string[] instvars, string[] clsvars) {
            VClass ret;
            // A global found under the name is cast to VClass and returned, and the instvars and
            // clsvars passed in are then ignored.
            if ((ret = (VClass)VGlobals.FindObject(VGlobals.Intern(name))) != null) {
                return ret;
            }
            ret = new VClass(name, instvars, clsvars);
            VGlobals.SetGlobal(name, ret);
            return ret;
        }

        /// <summary>
        /// routine used to create a new instance without pushing to the vm globals
        /// </summary>
        /// <param name="name">the new classname</param>
        /// <param name="instvars">the instance variables</param>
        /// <param name="clsvars">any defined class variables</param>
        /// <returns>the newly created class instance</returns>
        public static VClass CreateUnregistered(string name, string[] instvars, string[] clsvars) {
            // FindOrCreate cannot find a class made here, since it looks only in the globals.
            return new VClass(name, instvars, clsvars);
        }

        /// <summary>
        /// obtain an instance of this class.
        /// </summary>
        /// <returns>and instance of this class.</returns>
        public VObject NewInstance() {
            // UpdateBasicSize recounts the chain first: 1 inherited and 2 own variables give 3
            // slots.
            VObject obj = new VObject(this);
            // One nil slot per instance variable, inherited ones first, as the compiler numbers them.
            obj.instVars = new VObject[UpdateBasicSize()];
            for (int i = 0; i < obj.instVars.Length; i++) {
                obj.instVars[i] = nilObject;
            }
            return obj;
        }

        // A class object's slots are numbered as its metaclass lists them: first those of Class
        // (instanceVariables, methodDict, superclass, name, subclasses), held in the fields above and
        // not reachable by slot, then the class-side (static) variables, held in instVars.
        public override VObject InstanceAt(int n) {
            return base.InstanceAt(StaticSlot(n));
        }

        public override void InstanceAtPut(int n, VObject val) {
            base.InstanceAtPut(StaticSlot(n), val);
        }

        // n when it names a static variable (instVars grown with nil to hold them all), else -1.
        private int StaticSlot(int n) {
            // size is the full slot list of this class's metaclass, and anything below Class's own
            // count names a field held outside instVars. With 5 Class variables and a size of 7,
            // only n = 5 or 6 map, and instVars grows to 7 so index n works directly, leaving
            // indexes below 5 as nil.
            int size = GetClass().GetInstanceVariablesAll().Length;
            if (n < VGlobals.classClass.GetInstanceVariablesAll().Length || n >= size) { return -1; }
            int old = instVars == null ? 0 : instVars.Length;
            // Growth happens on first access, so class variables added to the metaclass later
            // still get slots.
            if (old < size) {
                Array.Resize(ref instVars, size);
                for (int i = old; i < size; i++) { instVars[i] = nilObject; }
            }
            return n;
        }

        /// <summary>
        /// Writes, in this order: the header, class-side declarations, instance-side declarations,
        /// class-side methods, instance methods and a closing brace.
        /// </summary>
        public override void WriteSource(TextWriter writer) {
            writer.WriteLine(HeaderString());
            GetClass().WriteDeclarations(writer);
            WriteDeclarations(writer);
            GetClass().WriteSource(writer);
            base.WriteSource(writer);//Writes methods
            writer.WriteLine("}");
        }

        public string HeaderString() {
            // A class B under A with no mapping yields "class B extends A {", and a root class
            // yields "extends nil".
            string ret = "class " + className + " extends ";
            if (superclassRef == null) { ret += "nil"; } else { ret += superclassRef.GetName(); }
            if (mappedType != null) { ret += " maps " + mappedType.ToString(); }
            ret += " {";
            return ret;
        }

        /// <summary>
        /// get the instance variable declarations
        /// </summary>
        /// <returns>instance variable declarations</returns>
        public override string DeclarationString() {
            StringWriter strWrt = new StringWriter();
            if (instanceVariables.Length > 0) {
                List<string> varnames = new List<string>();
                for (int i = 0; i < instanceVariables.Length; i++) {
                    string tmp = instanceVariables[i];
                    // Drops the suffix from the last underscore unless that underscore is the
                    // first character, then writes names that coincide only once. [x_1, x_2, y]
                    // becomes "var x, y;", while "_a" stays "_a".
                    if (tmp.LastIndexOf('_') > 0) {
                        tmp = tmp.Substring(0, tmp.LastIndexOf('_'));
                    }
                    if (!varnames.Contains(tmp)) {
                        varnames.Add(tmp);
                    }
                }
                if (varnames.Count > 0) {
                    strWrt.Write("var ");
                    for (int i = 0; i < varnames.Count; i++) {
                        string varname = varnames[i];
                        if (i < (varnames.Count - 1)) {
                            strWrt.Write(varname + ", ");
                        }
                        else {
                            strWrt.Write(varname + ";");
                        }
                    }
                }
            }
            // With no instance variables this is an empty string, which WriteDeclarations skips.
            return strWrt.ToString();
        }

        public void WriteHierarchy (TextWriter writer) {
            WriteSource(writer);
            // Sorting a copy leaves the order of the subclasses list untouched. The recursion
            // writes each subtree depth-first in name order.
            VClass[] sub = subclasses.ToArray();
            Array.Sort(sub);
            foreach (VClass cls in sub) {
                cls.WriteHierarchy(writer);
            }
        }

        public VClass[] Subclasses() {
            // Unlike WriteHierarchy, this sorts the stored list in place before copying it.
            subclasses.Sort();
            return subclasses.ToArray();
        }

        public VMetaClass GetMetaClass() {
            return (VMetaClass)ValueClass;
        }

        public Type GetMappedType() {
            return mappedType;
        }

        public override string GetName() {
            return className;
        }

        public void SetName(string name) {
            // The global under the old name is dropped, and the new name is not registered here.
            RemoveGlobal();
            className = name;
        }

        /// <summary>
        /// Takes this class out of the hierarchy and out of the globals.
        /// </summary>
        public void RemoveClass() {
            // Unlinks this class from its superclass's list and drops its global. superclassRef,
            // the subclasses and the metaclass are left as they are.
            DetachFromSuperclass();
            RemoveGlobal();
        }

        // The global under this class's name is dropped only while it still holds this class.
        private void RemoveGlobal() {
            VSymbol key = VGlobals.Intern(className);
            if (VGlobals.FindObject(key) == this) {
                systemDict.Remove(key);
            }
        }

        public void RemoveSubclass (VClass cls) {
            subclasses.Remove(cls);
        }
        #region c# mapping

        /// <summary>
        /// Removes this exact object from the parent's list through RemoveSubclass, unlike
        /// RemoveChild, which matches by name. superclassRef itself keeps pointing at the parent.
        /// </summary>
        public void DetachFromSuperclass() {
            if (superclassRef != null) {
                ((VClass)superclassRef).RemoveSubclass(this);
            }
        }

        /// <summary>
        /// map this class to a C# type and register the mapping
        /// </summary>
        /// <param name="typename">The fully qualified name of the C# type to map</param>
        public void MapTo (string typename) {
            // A null name, or one TypeMapper cannot resolve, leaves the current mapping and the
            // class map unchanged.
            if (typename != null) {
                Type mapped = TypeMapper.FindType(typename);
                if (mapped != null) {
                    MapTo(mapped);
                    VGlobals.SetClassMap(mapped, this);
                }
            }
        }
        /// <summary>
        /// set the C# type this class maps to
        /// </summary>
        /// <param name="aType">The C# type to map</param>
        private void MapTo (Type aType) {
            mappedType = aType;
        }
        #endregion

        public override void SetSuperclass (VBehavior superclass) {
            if (superclassRef != null) { //first remove any existing to not create a cyclical link
                ((VClass)superclassRef).RemoveChild(this);
            }
            superclassRef = superclass;
            // Removing before adding keeps a single entry when the same superclass is set again.
            // AddChild also makes this class Vm.defineResultClass.
            if (superclassRef != null) {
                ((VClass)superclassRef).RemoveChild(this);
                ((VClass)superclassRef).AddChild(this);
                UpdateBasicSize();
                // The metaclass chain mirrors the class chain, so class-side lookups follow the
                // same parents. With no superclass, the metaclass gets none either.
                GetMetaClass().SetSuperclass(((VClass)superclassRef).GetMetaClass());
            }
            else {
                GetMetaClass().SetSuperclass(null);
            }
        }

        public override int InstanceVariableCount () {
            return instanceVariables.Length;
        }

        public string StoreString() {
            // Class variables are taken from the metaclass's own instance variables.
            return DefinitionString((VClass)superclassRef, className, instanceVariables, ValueClass.GetInstanceVariables());
        }

        /// <summary>
        /// Each name is written with a trailing space, so [x, y] becomes "instanceVariableNames: 'x
        /// y '". The mapToType line reflects this class's mapping even when another class is passed
        /// as the superclass.
        /// </summary>
        public string DefinitionString (VClass superclass, string name, string[] instvars, string[] clsvars) {
            StringWriter target = new StringWriter();

            if (superclass == null) { target.Write("nil"); }
            else { target.Write(superclass.GetName()); }

            target.Write(" subclass: #"); target.WriteLine(name);
            target.Write("instanceVariableNames: '");
            foreach (string var in instvars) {
                target.Write(var + ' ');
            }

            target.WriteLine("'");
            target.Write("classVariableNames: '");
            foreach (string var in clsvars) {
                target.Write(var + ' ');
            }
            target.Write("'");

            if (mappedType != null) {
                target.WriteLine();
                target.Write("mapToType: '");
                target.Write(mappedType.ToString());
                target.Write("'");
            }
            return target.ToString();
        }

        public override string ToString() {
            return className;
        }
        #endregion
    }
}
