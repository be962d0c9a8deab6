/*
 * Base class for every runtime value. Each constructor registers the new instance through
 * AddObject, and the value's class sits in ValueClass, which drives method lookup in Perform and
 * the IsArray, IsDictionary and IsList checks. The arithmetic, comparison and conversion members
 * throw VmException with the value's text, and the Is predicates answer false, so subclasses
 * override only what they support. FromClrObject wraps CLR values as runtime values, and Perform
 * runs a looked-up method through ProcessScheduler.ExecuteMethod and blocks until it finishes.
 * Serialization writes a class-kind tag that the deserializing constructor uses to read the class
 * back with a matching type.
 */
using System;
using System.Collections;

namespace Welvenor
{
	[Serializable()]
	public class VObject : z_hs_z {
		/// <summary>
		/// This stays null when the constructor gets a null class while nilObject does not exist
		/// yet; GetClass then returns null and Perform throws.
		/// </summary>
		public VBehavior ValueClass;
		// The instance-variable slots of an object made by VClass.NewInstance; null for others.
		internal VObject[] instVars;

		public VObject(VClass aClass)
			: base()
		{
			// When aClass is null the class of nilObject is used, if nilObject exists.
			if(aClass != null) {
				ValueClass = aClass;
			}
			else if(nilObject != null){
				ValueClass = (VClass) nilObject.GetClass();
			}

			// Every constructed instance is registered, including subclass instances, because
			// their constructors chain here.
			AddObject(this);
		}


		protected VObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {

			string classType = info.GetString("classtyp");
			// The tag picks the declared type for reading "class"; with the "null" tag neither
			// branch runs, so ValueClass stays null.
			if (classType == "VClass") {
				ValueClass = (VClass)info.GetValue("class", typeof(VClass));

			} else if (classType == "VMetaClass") {
				ValueClass = (VBehavior)info.GetValue("class", typeof(z_avs_z));
			}
			// instVars is read back even when it was written as null, so objects without slots
			// stay slot-less.
			instVars = (VObject[])info.GetValue("instVars", typeof(VObject[]));

			// Deserialized objects pass through VeFileIO.z_avg_z before registration, the same call
			// GetObjectData makes before writing.
			VeFileIO.z_avg_z(this);

			AddObject(this);
		}


		/// <summary>
		/// The numeric operations fail by default with the receiver's ToString text in the message;
		/// numeric subclasses override them.
		/// </summary>
		public virtual VObject Add(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VBlock AsBlockContext() {
			throw new VmException(ToString() + " is not a block context");
		}


		public virtual VClass AsClass() {
			throw new VmException(ToString() + " is not a class");
		}


		public virtual z_jh_z AsContext() {
			throw new VmException(ToString() + " is not a context");
		}


		public virtual object ClrObject()
		{
			return this;
		}


        public virtual object ClrValue()
        {
            return ClrObject();
        }

		        /*
		         * returns the symbol for the text of the value
		         */
		        public virtual z_gs_z AsSymbol()
		        {
		            // The symbol comes from ToString, so two values with the same text give the
		            // same interned symbol.
		            return Intern(ToString());
		        }


		public virtual VObject BitAnd(VObject anInteger)
		{
			throw new VmException(ToString() + " cannot ne converted to integer");
		}


		public virtual VObject BitOr(VObject anInteger)
		{
			throw new VmException(ToString() + " cannot ne converted to integer");
		}


		public virtual decimal DecGet()
		{
			throw new VmException(ToString() + " cannot ne converted to decimal");
		}


		public virtual VObject Div(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject DivInt(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject Eq(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject Ge(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		/*
		 * get the class of a value
		 */
		public VBehavior GetClass()
		{
			return ValueClass;
		}


		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
			VeFileIO.z_avg_z(this);

			string classType;
			// Any non-null class that is not a VClass is tagged "VMetaClass". A null class is
			// still written through the else branch, and the reader ignores it for the "null" tag.
			if (ValueClass == null) {
				classType = "null";
			} else if (ValueClass is VClass) {
				classType = "VClass";
			} else {
				classType = "VMetaClass";
			}
			info.AddValue("classtyp", classType);
			if(classType == "VClass"){
				info.AddValue("class", ValueClass, typeof(VClass));
			}
			else{
				info.AddValue("class", ValueClass, typeof(z_avs_z));
			}
			info.AddValue("instVars", instVars, typeof(VObject[]));
		}


		public virtual VObject Gt(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject InstanceAt(int n) {
			// The slot index must lie in range: with 3 slots, n = 3 or n = -1 throws, with the
			// same message as for an object that has no slots.
			if (instVars != null && n >= 0 && n < instVars.Length) return instVars[n];
			throw new VmException(ToString() + " is not an indexable object");
		}


		public virtual VObject InstanceAt(uint n) {
			// In the default unchecked context, a uint above int.MaxValue becomes a negative int
			// here, so it fails the range check and throws.
			return InstanceAt((int)n);
		}


		public virtual void InstanceAtPut(int n, VObject val) {
			if (instVars != null && n >= 0 && n < instVars.Length) { instVars[n] = val; return; }
			throw new VmException(ToString() + " is not an indexable object");
		}


		public virtual void InstanceAtPut(uint n, VObject val) {
			InstanceAtPut((int)n, val);
		}


		public virtual int IntGet()
		{
			throw new VmException(ToString() + " cannot ne converted to integer");
		}

		/**
		* Increment the value
		*/
		public virtual void Inc()
		{
		}


		/// <summary>
		/// By default the new value is ignored; only subclasses that hold an integer store it.
		/// </summary>
		public virtual void IntSet(int val)
		{
		}


		public bool IsArray()
		{
			// Only the array class itself matches; class inheritance is not consulted.
			return ValueClass == arrayClass;
		}


		public virtual bool IsContext()
		{
			return false;
		}


		public virtual bool IsDecimal()
		{
			return false;
		}


		/*
		 * is the value a 'false'
		*/
		public virtual bool IsFalse()
		{
			return false;
		}


		/*
		 * is the value a circular reference
		 */
		public virtual bool IsCircularReference()
		{
			return false;
		}


		public bool IsDictionary()
		{
			return ValueClass == dictionaryClass;
		}


		public virtual bool IsImmediate()
		{
			return false;
		}


		public virtual bool IsIndexable()
		{
			return false;
		}


		public virtual bool IsInteger()
		{
			return false;
		}


		public bool IsList()
		{
			return ValueClass == listClass;
		}


		public virtual bool IsMutable()
		{
			return false;
		}


		public virtual bool IsNegative()
		{
			return false;
		}


		public virtual bool IsNumeric()
		{
			return false;
		}


		public virtual bool IsObject() {
			return false;
		}


		public virtual bool IsSpecialWriteBinding()
		{
			return false;
		}


		public virtual bool IsSymbol()
		{
			return false;
		}


		public virtual bool IsText()
		{
			return false;
		}


		public virtual bool IsTrue()
		{
			return false;
		}


		public virtual bool IsUndefined()
		{
			return false;
		}


		public virtual bool IsZero()
		{
			return false;
		}


		public virtual bool z_tu_z()
		{
			return false;
		}

		public virtual VObject Le(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject Lt(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject Mod(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject Mul(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		public virtual VObject Ne(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		virtual public VObject Negate()
		{
			// By default negation answers the receiver itself.
			return this;
		}


		/*
		 * convert a CLR object to a runtime value
		 */
		public static VObject FromClrObject(Object obj)
		{
		    // Null maps to the shared nilObject value; a VObject passes through unchanged.
		    if(obj == null) return nilObject;
		    if(obj is VObject) return (VObject)obj;
		    // Checks run in order, so the first matching CLR type wins. An int becomes z_qr_z,
		    // while decimal and double become z_tn_z. Other numeric types such as long or float
		    // fall through to the mapped-class lookup or VUnMappedObject.
		    if(obj is int) return new z_qr_z((int)obj);
		    if(obj is string) return new Literal(stringClass, obj);
		    if(obj is decimal) return new z_tn_z((decimal)obj);
		    if(obj is bool) return ((bool)obj) ? trueObject : falseObject;
		    // Convert.ToDecimal throws OverflowException for NaN, infinities or magnitudes beyond
		    // decimal range, so such doubles do not convert.
		    if(obj is double) return new z_tn_z(System.Convert.ToDecimal(obj));

		    if(obj is object[]) return new VArray((object[])obj);
		    if(obj is System.Collections.ArrayList)
		        return new VArray((System.Collections.ArrayList)obj);
		    // The VDictionary constructor turns each Hashtable key into its ToString text, so keys
		    // 1 and "1" end up as one entry.
		    if(obj is System.Collections.Hashtable)
		        return new VDictionary((System.Collections.Hashtable)obj);

		    VClass objClass;
		    // Mapped classes are tried only after all the built-in conversions above, so they
		    // cannot override them.
		    if((objClass = z_hs_z.GetMappedClass(obj)) != null)
		        return new Literal(objClass, obj);

		    return new VUnMappedObject(obj);
		}

		        /*
		        * perform a selector with arguments
		        */
		        public virtual VObject Perform(z_gs_z selector, params VObject[] arguments)
		        {
		            z_hn_z aMethod;

		            // Throws if ValueClass is null. An unknown selector yields nilObject instead of an
		            // error.
		            if ((aMethod = ValueClass.LookupMethod(selector)) != null)
		            {
		                // ExecuteMethod creates a process, copies the arguments into the method's
		                // first temporaries, and spins the VM until the process completes, then
		                // returns its result.
		                return ProcessScheduler.ExecuteMethod(aMethod, this, arguments);
		            }

		            return nilObject;

		        }

		public virtual string PrintString()
		{
			return ToString();
		}

		/*
		 * change the class of an object
		*/
		public void SetClass(VBehavior aClass)
		{
			// No check is made; from here on lookups for Perform and the class-based Is checks use
			// the new class.
			ValueClass = aClass;
		}

		public virtual int Size()
		{
			throw new VmException(ToString() + " is not an indexable object");
		}

		public virtual VObject Sub(VObject aNumber) {
			throw new VmException(ToString() + " is not a number");
		}


		/*
		 * convert a runtime object to a source-code representation
		 * used by tracing operations
		 */
		static public string SourceString(Object obj)
		{
		    if(obj is VObject) return ((VObject)obj).PrintString();
		    if(obj is bool) return ((bool)obj) ? "true" : "false";

		    // Strings are wrapped in double quotes without escaping, so the text hi prints as
		    // "hi", and an embedded quote is left as is.
		    if(obj is string) return '"' + (string)obj + '"';
		    if(obj == null) return "null";

		    return obj.ToString();
		}

		public virtual string TypeName()
		{
			// This gives the full CLR type name of the runtime class, for example
			// Welvenor.VObject, not the class stored in ValueClass.
			return GetType().ToString();
		}

		public virtual VObject Value() {
			return this;
		}


		/// <summary>
		/// By default the assignment is ignored; only value-holding subclasses override it.
		/// </summary>
		public virtual void Value(VObject val) {
		}
	}
}
