/*
 * Holds the behavior that classes and metaclasses share: instance variable names, a table from
 * selector to method, a superclass link and a lookup cache for each behavior. LookupMethod answers
 * from the cache first, then from the own table, then recursively from the superclass, and caches
 * any hit. AddMethod and RemoveMethod flush the selector from the cache before they change the
 * table, so a cached inherited method cannot hide the change. Source output walks the own table in
 * sorted selector order. Custom serialization writes names, methods and the superclass under
 * indexed keys, and rebuilds the cache empty on load.
 */
using System;
using System.Collections.Generic;

namespace Welvenor {
    [Serializable]
    public abstract class VBehavior : VObject {
        protected string[] instanceVariables; // instanceVariable names
        /// <summary>
        /// Holds both own and inherited hits from LookupMethod. Misses are never stored, so a later
        /// lookup of an unknown selector searches the chain again.
        /// </summary>
        protected Dictionary<VSymbol, VMethod> methodCache; // cache for resolved methods
        protected Dictionary<VSymbol, VMethod> methods; //methods
        /// <summary>
        /// Null at the root, where GetInstanceVariablesAll, LookupMethod and the serializer stop
        /// walking.
        /// </summary>
        protected VBehavior superclassRef; //superclass VClass or VMetaClass

        public abstract string DeclarationString(); // instance variable declarations
        public abstract string GetName();

        public VBehavior (string[] instVarNames, VClass aClass)
            : base(aClass) {
                instanceVariables = instVarNames;
                methodCache = new Dictionary<VSymbol, VMethod>();
                methods = new Dictionary<VSymbol, VMethod>();
        }

        //Serialization constructor
        protected VBehavior (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
            //instance variables
            int size = info.GetInt32("instVarNamesCount");
            // Keys run from "instVarName0" upward and must match those written in GetObjectData.
            instanceVariables = new string[size];
            for (int i = 0; i < size; i++) {
                instanceVariables[i] = info.GetString("instVarName" + i);
            }

            //method cache; not serialized
            methodCache = new Dictionary<VSymbol, VMethod>();

            //methods
            methods = new Dictionary<VSymbol, VMethod>();
            size = info.GetInt32("methodDictCount");
            for (int i = 0; i < size; i++) {
                VSymbol sym = (VSymbol)info.GetValue("symbolKey" + i, typeof(VSymbol));
                VMethod met = (VMethod)info.GetValue("methodValue" + i, typeof(VMethod));
                methods[sym] = met;
            }

            //superclass
            string typ = info.GetString("supertyp");
            // A "null" tag matches neither branch, so superclassRef stays null.
            if (typ == nameof(VClass)) {
                superclassRef = (VBehavior)info.GetValue("superclass", typeof(VClass));
            }
            else {
                if (typ == nameof(VMetaClass)) {
                    superclassRef = (VBehavior)info.GetValue("superclass", typeof(VMetaClass));
                }
            }
        }

        /// <summary>
        /// add a new instance variable to the existing ones
        /// </summary>
        /// <param name="var">the variable to be added</param>
        public virtual void AddInstanceVariable(string var) {
            //don't add redundant variable
            for (int i = 0; i < instanceVariables.Length; i++) {
                // Names compare by string value, so adding an existing name does nothing and slot
                // numbers stay as they were.
                if (instanceVariables[i] == var) {
                    return;
                }
            }

            // resize array
            string[] newVars = new string[instanceVariables.Length + 1];
            // The new name goes last, so existing variables keep their indexes.
            for (int i = 0; i < instanceVariables.Length; i++) {
                newVars[i] = instanceVariables[i];
            }

            // add new variable
            newVars[newVars.Length - 1] = var;

            // swap variable set for new one
            instanceVariables = newVars;
        }

        public void AddMethod(VMethod method) {
            VSymbol sym = method.z_avt_z();

            // Static methods are filed with the object GetClass() returns rather than here. Both
            // paths register the method under the selector from z_avt_z().
            if (method.isStatic) {
                GetClass().AddMethod(sym, method);
            }
            else {
                AddMethod(sym, method);
            }
        }

        private void AddMethod(VSymbol selector, VMethod method) {
            // Flushing first drops any cached entry for this selector, whether inherited or not.
            // VClass widens the flush to every subclass.
            FlushCache(selector);
            methods[selector] = method;
            method.z_avv_z(this);
        }

        public virtual void WriteSource(System.IO.TextWriter writer) {
            List<VSymbol> sorted = new List<VSymbol>();
            foreach (VSymbol key in methods.Keys) {
                sorted.Add(key);
            }
            // Sorting makes the output independent of the order in which the dictionary enumerates
            // its keys.
            sorted.Sort();
            for (int i = 0; i < sorted.Count; i++) {
                methods[sorted[i]].z_kb_z(writer);
            }
        }

        public void WriteDeclarations(System.IO.TextWriter writer) {
            string declaration = DeclarationString();
            if (declaration.Length > 0) { // not all will have declarations.
                writer.WriteLine(declaration);
            }
        }

        public String[] GetInstanceVariables() {
            return instanceVariables;
        }

        /// <summary>
        /// Inherited names come first, then own ones: a superclass list [a] and own names [b, c]
        /// give [a, b, c]. At the root the field array itself is returned, not a copy.
        /// </summary>
        public String[] GetInstanceVariablesAll() {
            if (superclassRef == null) {
                return instanceVariables;
            }

            String[] supervars = superclassRef.GetInstanceVariablesAll();
            String[] allvars = new string[supervars.Length + instanceVariables.Length];

            for (int i = 0; i < supervars.Length; i++) {
                allvars[i] = supervars[i];
            }

            for (int i = supervars.Length; i < allvars.Length; i++) {
                allvars[i] = instanceVariables[i - supervars.Length];
            }

            return allvars;
        }

        public KeyValuePair<string, VSymbol>[] Methods() {
            List<KeyValuePair<string, VSymbol>> tmp = new List<KeyValuePair<string, VSymbol>>();
            foreach (KeyValuePair<VSymbol, VMethod> pair in methods) {
                // Pairs each method's GetName() with its selector, in dictionary enumeration
                // order, unsorted.
                tmp.Add(new KeyValuePair<string, VSymbol>(pair.Value.GetName(), pair.Key));
            }
            return tmp.ToArray();
        }

        //Serialization
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            base.GetObjectData(info, context);
            //instance variables
            info.AddValue("instVarNamesCount", instanceVariables.Length);
            for (int i = 0; i < instanceVariables.Length; i++) {
                info.AddValue("instVarName" + i, instanceVariables[i]);
            }

            //do not save cache

            //methods
            info.AddValue("methodDictCount", methods.Count);
            // j numbers the pairs in enumeration order, so a key and its value share the same
            // suffix, and the loader reads them back by that index.
            int j = 0;
            foreach (KeyValuePair<VSymbol, VMethod> pair in methods) {
                info.AddValue("symbolKey" + j, pair.Key, typeof(VSymbol));
                info.AddValue("methodValue" + j, pair.Value, typeof(VMethod));
                j++;
            }

            //superclass
            string typ;
            if (superclassRef == null) {
                typ = "null";
            }
            else {
                // Any superclass that is not a VClass is tagged as VMetaClass. For the "null" tag
                // the else branch still stores a "superclass" entry, which the loading constructor
                // never reads.
                typ = superclassRef is VClass ? nameof(VClass) : nameof(VMetaClass);
            }
            info.AddValue("supertyp", typ);
            if (typ == nameof(VClass)) {
                info.AddValue("superclass", superclassRef, typeof(VClass));
            }
            else {
                info.AddValue("superclass", superclassRef, typeof(VMetaClass));
            }
        }

        public VBehavior GetSuperclass() {
            return superclassRef;
        }

        public VMethod LookupMethod(string name) {
            VSymbol selector = VGlobals.Intern(name);
            return LookupMethod(selector);
        }

        public VMethod LookupMethod(VSymbol selector) {
            VMethod met;
            // An own-table hit is cached as well, so the next call with this selector returns from
            // the cache.
            if (methodCache.TryGetValue(selector, out met)) {
                return met;
            }
            if (methods.TryGetValue(selector, out met)) {
                methodCache[selector] = met;
                return met;
            }
            if (superclassRef != null) {
                met = superclassRef.LookupMethod(selector);
            }
            // met is null here when the own table missed and there is no superclass, because
            // TryGetValue sets its out value to null on a miss.
            if (met != null) {
                methodCache[selector] = met;
            }
            return met;
        }

        /// <summary>
        /// Reads only the cache. It returns null for a selector that has not been looked up yet or
        /// has been flushed since.
        /// </summary>
        public VMethod CachedMethod(VSymbol selector) {
            VMethod met;
            methodCache.TryGetValue(selector, out met);
            return met;
        }

        /// <summary>
        /// Local lookup: only this behavior's own table, no superclass and no cache.
        /// </summary>
        public VMethod FindMethod(VSymbol selector) {
            VMethod met;
            methods.TryGetValue(selector, out met);
            return met;
        }

        /// <summary>
        /// The source of this behavior's own methods, sorted by selector.
        /// </summary>
        public string MethodsString() {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            List<VSymbol> sorted = new List<VSymbol>(methods.Keys);
            sorted.Sort();
            foreach (VSymbol key in sorted) {
                methods[key].z_kb_z(writer);
            }
            return writer.ToString();
        }

        /// <summary>
        /// Counts own and inherited variable names. VClass overrides this with its stored count.
        /// </summary>
        public virtual int BasicSize() {
            return GetInstanceVariablesAll().Length;
        }

        public virtual int InstanceVariableCount() {
            return instanceVariables.Length;
        }

        public int MethodCount() {
            return methods.Count;
        }

        protected virtual void FlushCache (VSymbol selector) {
            methodCache.Remove(selector);
        }

        /// <summary>
        /// Returns the removed method, or null when this table had none. The cache is flushed in
        /// either case.
        /// </summary>
        public VMethod RemoveMethod (VSymbol selector) {
            VMethod method = FindMethod(selector);
            FlushCache(selector);
            methods.Remove(selector);
            return method;
        }

        /// <summary>
        /// Searches only this behavior's own methods and returns the selectors of those for which
        /// z_avx_z(aMethod) is true.
        /// </summary>
        public List<VSymbol> SendersOf(VSymbol aMethod) {
            List<VSymbol> list = new List<VSymbol>();
            foreach (VSymbol key in methods.Keys) {
                if (methods[key].z_avx_z(aMethod)) {
                    list.Add(key);
                }
            }
            return list;
        }

        /// <summary>
        /// This version only stores the link. VClass overrides it to keep subclass lists and the
        /// metaclass chain in step.
        /// </summary>
        public virtual void SetSuperclass(VBehavior superclass) {
            superclassRef = superclass;
        }
    }
}
