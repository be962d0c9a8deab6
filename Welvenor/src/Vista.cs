/*
 * Defines runtime object types for an interpreted language: the class side of a VClass with its
 * class variables, a boxed integer, a block context, a list wrapper, and window and cons types.
 * Each serializable type writes its state in GetObjectData and reads the same keys back in a
 * protected constructor that takes SerializationInfo. Shared singletons and class objects come
 * from z_hs_z, including metaClassClass, integerClass, blockContextClass, listClass, trueObject,
 * falseObject and nilObject. Integer arithmetic stays in z_qr_z when both operands are integers
 * and switches to the decimal type z_tn_z when the operand is a decimal.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Welvenor {
    #region Accessor Class >> CS Class and Class Vars
    /// <summary>
    /// Represents the class side of a VClass. Its own variables are the class variables passed to
    /// the constructor, and its class is the shared metaClassClass, which is also set as
    /// ValueClass. instanceClass points back to the class it describes, which supplies the name and
    /// the subclass list used when flushing caches.
    /// </summary>
    [Serializable]
    public class z_avs_z : VBehavior {
        #region fields
        VClass instanceClass;

        #endregion
        #region constructors
        public z_avs_z(VClass thisClass, string[] clsvars) : base(clsvars, z_hs_z.metaClassClass) {
            instanceClass = thisClass;
            ValueClass = z_hs_z.metaClassClass;
        }

        /// <summary>
        /// Reads the key "this", which must stay the same as the key GetObjectData writes, or the
        /// back link is lost on a round trip.
        /// </summary>
        protected z_avs_z(SerializationInfo info, StreamingContext context) : base(info, context) {
            instanceClass = (VClass) info.GetValue("this", typeof (VClass));
        }
        #endregion
        #region methods
        /// <summary>
        /// Builds the class-variable declaration text from instanceVariables, separated by ", " and
        /// ended with ";". For example, ["count_1", "limit"] gives "static var count, limit;". With
        /// no variables the result is the empty string, not a bare "static var ".
        /// </summary>
        public override string DeclarationString() {
            StringWriter sw = new StringWriter();
            if (instanceVariables.Length > 0) {
                sw.Write("static var ");
                for (int i = 0; i < instanceVariables.Length; i++) {
                    String varname = instanceVariables[i];
                    // Cuts only when the last underscore is past index 0. So "total_2" becomes
                    // "total" and "a_b_c" becomes "a_b", while "_tmp" is kept whole.
                    if (varname.LastIndexOf('_') > 0) {
                        varname = varname.Substring(0, varname.LastIndexOf('_'));
                    }
                    if (i < instanceVariables.Length - 1) {
                        sw.Write(varname + ", ");
                    } else {
                        sw.Write(varname + ";");
                    }
                }
            }
            return sw.ToString();
        }

        /// <summary>
        /// GetName and ToString both append " class" to the instance class's name, so a class named
        /// Point gives "Point class".
        /// </summary>
        public override string GetName() {
            return instanceClass.GetName() + " class";
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("this", instanceClass, typeof (VClass));
        }

        public VClass GetThisClass() {
            return instanceClass;
        }

        protected override void FlushCache(z_gs_z selector) {
            base.FlushCache(selector);
            // The metaclasses of the subclasses inherit class-side methods from this one and may
            // have cached them, so the flush spreads to them as VClass's does to its subclasses.
            foreach (VClass cls in instanceClass.Subclasses()) {
                cls.GetMetaClass().FlushCache(selector);
            }
        }

        public override String ToString() {
            return instanceClass.GetName() + " class";
        }
        #endregion
    }
    #endregion
    #region Vi Numeric Classes
    #region Int Class
    /// <summary>
    /// Boxed int value. Comparisons return the shared trueObject or falseObject rather than new
    /// objects, and an operand that is neither integer nor decimal compares false.
    /// </summary>
    [Serializable]
    public class z_qr_z : VObject {
        int value = 0;
        public z_qr_z(int val) : base(z_hs_z.integerClass) {
            value = val;
        }

        protected z_qr_z(SerializationInfo info, StreamingContext context) : base(info, context) {
            value = info.GetInt32("value");
        }

        /// <summary>
        /// The checked context makes int overflow throw OverflowException, which the catch below
        /// handles, instead of wrapping silently.
        /// </summary>
        public override VObject Add(VObject aNumber) {
            try {
                if (aNumber.IsInteger()) {
                    return new z_qr_z(checked(value + aNumber.IntGet()));
                }
                // An int plus a decimal promotes the int, so 2 Add 0.5 yields a z_tn_z holding
                // 2.5.
                if (aNumber.IsDecimal()) {
                    return new z_tn_z(value + aNumber.DecGet());
                }
                return new z_qr_z(0);
            } catch (System.OverflowException) {
                return new z_qr_z(int.MaxValue);
            }
        }

        public override object ClrObject() {
            return value;
        }

        public override VObject BitAnd(VObject anInteger) {
            return new z_qr_z(value & anInteger.IntGet());
        }

        public override VObject BitOr(VObject anInteger) {
            return new z_qr_z(value | anInteger.IntGet());
        }

        public override decimal DecGet() {
            return Convert.ToDecimal(value);
        }


        /// <summary>
        /// The zero check runs first, so the decimal division below never sees a zero divisor. An
        /// exact quotient stays an integer: 6 Div 3 has remainder 0 and gives z_qr_z(2), and 3 Div
        /// 1.5 also gives z_qr_z(2). An inexact one, such as 7 Div 2, gives z_tn_z(3.5).
        /// </summary>
        public override VObject Div(VObject aNumber) {
            if (aNumber.IsZero()) {
                throw new VmException("Divide by zero");
            }
            decimal dividend = this.DecGet();
            decimal divisor = aNumber.DecGet();
            decimal remainder = decimal.Remainder(dividend, divisor);
            if (remainder == 0) {
                return new z_qr_z(decimal.ToInt32(dividend / divisor));
            }
            return new z_tn_z(value / aNumber.DecGet());
        }

        /// <summary>
        /// Truncates toward zero, so -7 DivInt 2 computes -3.5 and yields -3, not -4.
        /// </summary>
        public override VObject DivInt(VObject aNumber) {
            if (aNumber.IsZero()) {
                throw new VmException("Divide by zero");
            }
            return new z_qr_z(decimal.ToInt32(decimal.Truncate(DecGet() / aNumber.DecGet())));
        }

        /// <summary>
        /// A decimal operand is compared after promoting this int, so 2 Eq 2.0 is true.
        /// </summary>
        public override VObject Eq(VObject aNumber) {
            if (aNumber.IsInteger()) {
                if (value == aNumber.IntGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            if (aNumber.IsDecimal()) {
                if (value == aNumber.DecGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            return z_hs_z.falseObject;
        }

        /// <summary>
        /// Compares against the boxed int returned by ClrObject. int.Equals(object) is true only
        /// for a boxed int of the same value. Anything that is not a z_qr_z is left to the base
        /// comparison.
        /// </summary>
        public override bool Equals(Object obj) {
            if (obj is z_qr_z) {
                return value.Equals(((z_qr_z) obj).ClrObject());
            }
            return base.Equals(obj);
        }

        public override VObject Ge(VObject aNumber) {
            if (aNumber.IsInteger()) {
                if (value >= aNumber.IntGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            if (aNumber.IsDecimal()) {
                if (value >= aNumber.DecGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            return z_hs_z.falseObject;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("value", value);
        }

        public override VObject Gt(VObject aNumber) {
            if (aNumber.IsInteger()) {
                if (value > aNumber.IntGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            if (aNumber.IsDecimal()) {
                if (value > aNumber.DecGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            return z_hs_z.falseObject;
        }

        public override int IntGet() {
            return value;
        }

        /// <summary>
        /// Inc and IntSet change this object in place, unlike Add and Sub, which return new
        /// objects. Every holder of this reference sees the new value.
        /// </summary>
        public override void Inc() {
            value++;
        }

        public override void IntSet(int val) {
            value = val;
        }


        public override bool IsInteger() {
            return true;
        }

        public override bool IsNegative() {
            return value == -1;
        }

        public override bool IsNumeric() {
            return true;
        }

        public override bool IsZero() {
            return value == 0;
        }

        public override VObject Le(VObject aNumber) {
            if (aNumber.IsInteger()) {
                if (value <= aNumber.IntGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            if (aNumber.IsDecimal()) {
                if (value <= aNumber.DecGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            return z_hs_z.falseObject;
        }

        public override VObject Lt(VObject aNumber) {
            if (aNumber.IsInteger()) {
                if (value < aNumber.IntGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            if (aNumber.IsDecimal()) {
                if (value < aNumber.DecGet()) {
                    return z_hs_z.trueObject;
                }
                return z_hs_z.falseObject;
            }
            return z_hs_z.falseObject;
        }

        public override VObject Mod(VObject aNumber) {
            return new z_qr_z(value % aNumber.IntGet());
        }

        /// <summary>
        /// Uses the same promotion as Add, so 3 Mul 0.5 gives z_tn_z(1.5). An int times an int is
        /// checked for overflow.
        /// </summary>
        public override VObject Mul(VObject aNumber) {
            try {
                if (aNumber.IsInteger()) {
                    return new z_qr_z(checked(value * aNumber.IntGet()));
                }
                if (aNumber.IsDecimal()) {
                    return new z_tn_z(value * aNumber.DecGet());
                }
                return new z_tn_z(1);
            } catch (System.OverflowException) {
                return new z_tn_z(decimal.MaxValue);
            }
        }

        /// <summary>
        /// The integer case is tested first. Any other operand is compared through its DecGet.
        /// </summary>
        public override VObject Ne(VObject aNumber) {
            if (aNumber.IsInteger()) {
                if (value == aNumber.IntGet()) {
                    return z_hs_z.falseObject;
                }
                return z_hs_z.trueObject;
            }
            if (value == aNumber.DecGet()) {
                return z_hs_z.falseObject;
            }
            return z_hs_z.trueObject;
        }

        public override VObject Negate() {
            value *= -1;
            return this;
        }

        /// <summary>
        /// Uses the same promotion as Add: 5 Sub 1.5 gives z_tn_z(3.5), and 5 Sub 2 gives
        /// z_qr_z(3).
        /// </summary>
        public override VObject Sub(VObject aNumber) {
            if (aNumber.IsInteger()) {
                return new z_qr_z(value - aNumber.IntGet());
            } else if (aNumber.IsDecimal()) {
                return new z_tn_z(value - aNumber.DecGet());
            }
            return new z_qr_z(0);
        }

        public override String ToString() {
            return value.ToString();
        }
    }
    #endregion
    #region Vi Block Class
    /// <summary>
    /// Execution context for a block, starting at a given program counter and taking nArgs
    /// arguments. home is taken from context.HomeContext(), and VBlock.HomeContext returns its
    /// stored home. A block created inside another block therefore shares the outer block's home
    /// rather than pointing at the outer block.
    /// </summary>
    [Serializable]
    public class VBlock : z_jh_z {
        #region fields
        protected z_jj_z home;
        protected int initPc;
        protected int nArgs;

        #endregion
        #region constructors
        public VBlock(Process process, z_jh_z context, int pc, int args) : base(z_hs_z.blockContextClass) {
            // This runs before nArgs is assigned, so the stackTop that ResetStack computes here uses
            // the default 0 and ends as -1.
            ResetStack();
            home = context.HomeContext();
            // programCounter moves as the block runs, but initPc keeps the entry point so that
            // z_afb_z can restart the block.
            initPc = programCounter = pc;
            nArgs = args;
        }

        protected VBlock(SerializationInfo info, StreamingContext context) : base(info, context) {
            // Called before the fields are restored, so as in the public constructor stackTop comes
            // out as -1 here.
            ResetStack();
            // These keys must match the ones written in GetObjectData: "home", "initpc" and
            // "nargs".
            home = (z_jj_z) info.GetValue("home", typeof (z_jj_z));
            initPc = info.GetInt32("initpc");
            nArgs = info.GetInt32("nargs");
        }
        #endregion
        #region methods
        public override VBlock AsBlockContext() {
            return this;
        }

        public override void ResetStack() {
            base.ResetStack();
            // The top index sits one below the argument count, so a block with 2 args has stackTop
            // = 1.
            stackTop = nArgs - 1;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("home", home, typeof (z_jj_z));
            info.AddValue("initpc", initPc);
            info.AddValue("nargs", nArgs);
        }

        public override z_jj_z HomeContext() {
            return home;
        }

        public override bool IsContext() {
            return true;
        }

        public int Nargs() {
            return nArgs;
        }

        /// <summary>
        /// Rewinds to the entry point and empties the stack with stackTop = -1. This differs from
        /// ResetStack, which leaves the top at nArgs - 1.
        /// </summary>
        public void z_afb_z() {
            programCounter = initPc;
            stackTop = -1;
        }

        /// <summary>
        /// A block context yields the shared nilObject as its value.
        /// </summary>
        public override VObject Value() {
            return z_hs_z.nilObject;
        }
        #endregion
    }
    #endregion
    #region Vi Window Class
    /// <summary>
    /// Holds no state of its own, so serialization only forwards to the base class.
    /// </summary>
    [Serializable]
    public class VXamlWindow : VObject {
        public VXamlWindow(VClass aClass) : base(aClass) {
            
        }

        protected VXamlWindow(SerializationInfo info, StreamingContext context) : base(info, context) {
            
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
        }
    }
    #endregion
    #region Vi List Class
    /// <summary>
    /// Wraps a List&lt;object&gt; that can hold VObjects or plain CLR objects. Index access is
    /// bounds-checked and never throws; At, AtPut and RemoveAt return nilObject when the index is
    /// out of range.
    /// </summary>
    [Serializable]
    public class VList : VObject {
        #region fields
        System.Collections.Generic.List<Object> items;

        #endregion
        #region constructors
        public VList() : base(z_hs_z.listClass) {
            items = new System.Collections.Generic.List<object>();
        }

        /// <summary>
        /// The List constructor copies the array's elements, so later changes to the array do not
        /// reach this VList.
        /// </summary>
        public VList(Object[] val) : base(z_hs_z.listClass) {
            items = new System.Collections.Generic.List<object>(val);
        }

        /// <summary>
        /// Reads the count, then each slot's stored Type, and then the item as that Type, mirroring
        /// GetObjectData. A slot written as a null Object is read back as null.
        /// </summary>
        protected VList(SerializationInfo info, StreamingContext context) : base(info, context) {
            int count = info.GetInt32("listCount");
            items = new System.Collections.Generic.List<object>();
            for (int i = 0; i < count; i++) {
                Type itemType = (Type) info.GetValue("type" + i, typeof (Type));
                items.Add(info.GetValue("listItem" + i, itemType));
            }
        }
        #endregion
        #region methods

        public void Add(Object item) {
            items.Add(item);
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it show up in this VList.
        /// ClrValue returns the VList wrapper instead.
        /// </summary>
        public override object ClrObject() {
            return items;
        }

        public override object ClrValue() {
            return this;
        }

        public Object At(int i) {
            // An out-of-range index, including a negative one, returns the shared nilObject value
            // instead of throwing. AtPut and RemoveAt follow the same rule.
            if (i >= 0 && i < items.Count) {
                return items[(i)];
            }
            return z_hs_z.nilObject;
        }

        /// <summary>
        /// Replaces an item only within the current bounds and never appends. Index Length() leaves
        /// the list unchanged and returns nilObject. On success the stored value is returned.
        /// </summary>
        public Object AtPut(int i, Object val) {
            if (i >= 0 && i < items.Count) {
                items[(i)] = val;
                return val;
            }
            return z_hs_z.nilObject;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            int count = items.Count;
            info.AddValue("listCount", count);
            for (int i = 0; i < count; i++) {
                // Items that cannot be serialized are stored as null, so after a round trip they
                // come back as nil in the same position and the list length is preserved.
                if (items[i] != null && items[i].GetType().IsSerializable) {
                    info.AddValue("type" + i, items[i].GetType(), typeof (Type));
                    info.AddValue("listItem" + i, items[i], items[i].GetType());
                } else {
                    info.AddValue("type" + i, typeof (Object), typeof (Type));
                    info.AddValue("listItem" + i, null, typeof (Object));
                }
            }
        }

        public int Length() {
            return items.Count;
        }

        /// <summary>
        /// Later items shift down by one, so removing index 1 from [a, b, c] returns b and leaves
        /// [a, c].
        /// </summary>
        public Object RemoveAt(int i) {
            if (i >= 0 && i < items.Count) {
                Object item = items[(i)];
                items.RemoveAt(i);
                return item;
            }
            return z_hs_z.nilObject;
        }

        /// <summary>
        /// List.ToArray returns a new array, so writing into it does not change the list.
        /// </summary>
        public Object[] ToArray() {
            return items.ToArray();
        }

        /// <summary>
        /// Resolves the type name through TypeResolver.FindType, creates an array of that type with
        /// the same length, and converts each item with Convert.ChangeType. ChangeType throws when
        /// an item cannot be converted, so a single such item stops the whole conversion.
        /// </summary>
        public Object ToArrayOfType(string typestr) {
            System.Type t = TypeResolver.FindType(typestr);
            Array a = Array.CreateInstance(t, items.Count);
            for (int i = 0; i < items.Count; i++) {
                a.SetValue(Convert.ChangeType(items[i], t), i);
            }
            return a;
        }

        /// <summary>
        /// Prefixes "List" to the parenthesized form, so an empty list prints as "List()".
        /// </summary>
        public override String ToString() {
            return "List" + ListToString(items);
        }

        /// <summary>
        /// Nested List&lt;object&gt; values recurse, so their structure shows as inner parentheses.
        /// Null prints as nil, z_gs_z uses its own ToString, and all other elements go through
        /// VObject.SourceString. Each element is followed by a space, and the final Trim removes
        /// the trailing one: elements rendering as "a" and "b" give "(a b)", and an empty list
        /// gives "()".
        /// </summary>
        String ListToString(System.Collections.Generic.List<Object> list) {
            StringWriter sw = new StringWriter();
            sw.Write("(");
            foreach (Object element in list) {
                if (element == null) {
                    sw.Write("nil");
                } else if (element is System.Collections.Generic.List<object>) {
                    sw.Write(ListToString((System.Collections.Generic.List<object>) element));
                } else if (element is z_gs_z) {
                    sw.Write(element.ToString());
                } else {
                    sw.Write(VObject.SourceString(element));
                }
                sw.Write(" ");
            }
            return sw.ToString().Trim() + ")";
        }
        #endregion
    }
    #endregion
    #region Vi Cons Cell Class
    public class z_alx_z : VObject {
        public z_alx_z(VObject car, VObject cdr) : base((VClass) null) {}
    }
    #endregion
    #endregion
}
