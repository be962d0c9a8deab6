/*
 * Represents one compiled script method as a serializable object: its bytecodes, literal table,
 * argument, temporary, selector and stack counts, local names, an optional reflected .NET method,
 * its source text and debugging data. User breakpoints are source rows held in a sorted list with
 * one entry per row, while the compiler supplies step breakpoints and step locations as parallel
 * arrays that the lookup methods join on index, with element 0 of each location being a row.
 * Serialization writes literals and local names as a count followed by numbered entries, and the
 * protected constructor reads back exactly those keys. Breakpoints and step data are not written,
 * so a restored method starts with none.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.IO;

namespace Welvenor
{
    [Serializable()]
    public class z_hn_z : VObject
    {
        /// <summary>
        /// ByteCodes hands out this array itself, not a copy.
        /// </summary>
        private byte[] bytecodes;
        private VBehavior compilingClass;
        public bool isPropertySetter;
        public bool isStatic;
        /// <summary>
        /// The first nSelectors entries are the ones z_avx_z searches for a symbol.
        /// </summary>
        private VObject[] literals;
        public MethodBase primitiveMethod;
        private int nArgs;
        private int nSelectors;
        private int nStack;
        private int nTemps;
        /// <summary>
        /// Source rows, kept ascending with at most one entry per row when added through z_ix_z.
        /// </summary>
        private List<int> breakpoints;
        private string selectorString;
        /// <summary>
        /// Parallel to stepLocations: entry n is the step whose location array is stepLocations[n].
        /// </summary>
        private int[] stepBreakpoints;
        /// <summary>
        /// Each inner array starts with a row number, which z_agt_z returns and z_agu_z matches
        /// against breakpoints.
        /// </summary>
        private int[][] stepLocations;
        private string[] localNames;
        private string text;

        public z_hn_z(byte[] bytecodes, VObject[] literals, int nArgs, int nTemps,
             string[] localNames, int nSelectors, int nStack,
             MethodBase methodBase, bool isPropertySetter, bool isStatic,
             string selectorString, string text, int[] stepBreakpoints, int[][] stepLocations)
            : base(z_hs_z.compiledMethodClass)
        {
            this.bytecodes = bytecodes;
            // Stays null until z_avv_z assigns a class.
            this.compilingClass = null;
            this.breakpoints = new List<int>();
            this.literals = literals;
            this.nArgs = nArgs;
            this.nSelectors = nSelectors;
            this.nStack = nStack;
            this.nTemps = nTemps;
            this.isPropertySetter = isPropertySetter;
            this.isStatic = isStatic;
            this.primitiveMethod = methodBase;
            this.selectorString = selectorString;
            // Windows line ends become \n and outer whitespace is removed; a null text throws
            // here, while the null checks in other methods cover a restored object.
            this.text = text.Replace("\r\n", "\n").Trim();
            this.stepBreakpoints = stepBreakpoints;
            this.stepLocations = stepLocations;
            this.localNames = localNames;
        }

        /// <summary>
        /// Runs on deserialization; every key read here must match one written by GetObjectData.
        /// </summary>
        protected z_hn_z(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.bytecodes = (byte[])info.GetValue("bytecodes", typeof(byte[]));
            this.compilingClass = (VBehavior)info.GetValue("compilingClass", typeof(VBehavior));

            this.isPropertySetter = info.GetBoolean("isPropertySetter");
            this.isStatic = info.GetBoolean("isStatic");

            // Literals come back as literalsCount followed by literal0, literal1 and so on.
            int nl = info.GetInt32("literalsCount");
            this.literals = new VObject[nl];
            for (int n = 0; n < nl; n++)
                this.literals[n] = (VObject)info.GetValue("literal" + n, typeof(VObject));

            this.nArgs = info.GetInt32("nArgs");
            this.nSelectors = info.GetInt32("nSelectors");
            this.nStack = info.GetInt32("nStack");
            this.nTemps = info.GetInt32("nTemps");

            // The localNames key holds the count, not the names, which sit under localName0,
            // localName1 and so on.
            int lc = info.GetInt32("localNames");
            this.localNames = new string[lc];
            for (int n = 0; n < lc; n++)
                this.localNames[n] = info.GetString("localName" + n);

            // The tag chooses the reflection type to read; the value "null", and any unknown tag,
            // leave no primitive method.
            string methodtyp = info.GetString("methodtyp");
            switch (methodtyp)
            {
                case "constructorinfo":
                    this.primitiveMethod = (MethodBase)info.GetValue("primitiveMethod", typeof(ConstructorInfo)); break;
                case "methodinfo":
                    this.primitiveMethod = (MethodBase)info.GetValue("primitiveMethod", typeof(MethodInfo)); break;
                default:
                    this.primitiveMethod = null; break;
            }
            this.selectorString = info.GetString("selectorString");
            this.text = info.GetString("text");

            // Debug data is not stored, so after restore z_agt_z returns 0 for every step, z_agr_z
            // and z_agu_z return empty arrays, and z_axs_z returns null.
            this.stepBreakpoints = new int[0];
            this.stepLocations = new int[0][];
            this.breakpoints = new List<int>();
        }

        public byte[] ByteCodes()
        {
            return this.bytecodes;
        }

        /// <summary>
        /// Writes the method source followed by a line end; nothing is written when text is null.
        /// </summary>
        public void z_kb_z(TextWriter writer)
        {
            if (this.text != null)
                writer.WriteLine(this.text);
        }

        public void z_axq_z()
        {
            this.breakpoints = new List<int>();
        }

        /// <summary>
        /// Removes the first occurrence of row if any, and returns row whether or not it was
        /// present.
        /// </summary>
        public int z_iy_z(int row)
        {
            this.breakpoints.Remove(row);
            return row;
        }

        public int z_ix_z(int row)
        {
            // Removing first keeps one entry per row, and sorting keeps the list ascending: with
            // [3, 7], adding 5 gives [3, 5, 7], and adding 5 again leaves it unchanged.
            this.z_iy_z(row);
            this.breakpoints.Add(row);
            this.breakpoints.Sort();
            return row;
        }

        /// <summary>
        /// Returns a new array, so changing the result does not touch the stored breakpoints.
        /// </summary>
        public int[] z_axr_z() { return this.breakpoints.ToArray(); }

        public int[] z_agr_z() { return this.stepBreakpoints; }

        /// <summary>
        /// Finds the first index whose step breakpoint equals bp and returns that step's row: with
        /// stepBreakpoints {10, 14} and stepLocations {{2}, {5}}, bp 14 gives 5, and a bp not in
        /// the list gives 0.
        /// </summary>
        public int z_agt_z(int bp)
        {
            int p = -1;
            for (int n = 0; n < this.stepBreakpoints.Length; n++)
            {
                if (bp == this.stepBreakpoints[n])
                {
                    p = n;
                    break;
                }
            }
            if (p < 0) return 0;
            return this.stepLocations[p][0];
        }

        /// <summary>
        /// Maps each row in the breakpoint list back to every step breakpoint whose location starts
        /// at that row. stepBreakpoints and stepLocations must be parallel arrays of the same length.
        /// </summary>
        public int[] z_agu_z()
        {
            List<int> l = new List<int>();
            // Example: breakpoints [5] with stepLocations {{2}, {5}, {5}} and stepBreakpoints {10,
            // 14, 18} gives [14, 18].
            foreach (int bp in this.breakpoints)
                for (int n = 0; n < this.stepLocations.GetLength(0); n++)
                    if (bp == this.stepLocations[n][0]) l.Add(this.stepBreakpoints[n]);
            l.Sort();
            return l.ToArray();
        }

        /// <summary>
        /// Returns null for an index at or past the end; a negative index still throws.
        /// </summary>
        public int[] z_axs_z(int n) { if (n >= this.stepLocations.Length) return null; return this.stepLocations[n]; }

        public VBehavior z_agp_z() { return this.compilingClass; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base fields are written first, matching the base constructor call on the restore
            // path.
            base.GetObjectData(info, context);
            info.AddValue("bytecodes", this.bytecodes, typeof(byte[]));
            info.AddValue("compilingClass", this.compilingClass, typeof(VBehavior));
            info.AddValue("isPropertySetter", this.isPropertySetter);
            info.AddValue("isStatic", this.isStatic);

            // The count is written ahead of the entries so the restore path can size its array
            // before reading them.
            info.AddValue("literalsCount", this.literals.Length);
            for (int n = 0; n < this.literals.Length; n++)
                info.AddValue("literal" + n, this.literals[n], typeof(VObject));

            info.AddValue("nArgs", this.nArgs);
            info.AddValue("nSelectors", this.nSelectors);
            info.AddValue("nStack", this.nStack);
            info.AddValue("nTemps", this.nTemps);

            info.AddValue("localNames", this.localNames.Length);
            for (int n = 0; n < this.localNames.Length; n++)
                info.AddValue("localName" + n, this.localNames[n]);

            // A tag records which reflection type was stored, because the restore path must name
            // that type to read the value back.
            if (this.primitiveMethod == null)
            {
                info.AddValue("methodtyp", "null");
            }
            else if (this.primitiveMethod is ConstructorInfo)
            {
                info.AddValue("methodtyp", "constructorinfo");
                info.AddValue("primitiveMethod", this.primitiveMethod, typeof(ConstructorInfo));
            }
            else if (this.primitiveMethod is MethodInfo)
            {
                info.AddValue("methodtyp", "methodinfo");
                info.AddValue("primitiveMethod", this.primitiveMethod, typeof(MethodInfo));
            }

            // When VeFileIO.z_avc_z is set, selector and text are written as empty strings.
            info.AddValue("selectorString", !VeFileIO.isCompiled ? this.selectorString : "");
            // With the same flag set, a restored method has an empty selector and text, so GetName
            // yields only the argument list, such as (arg1, arg2).
            info.AddValue("text", !VeFileIO.isCompiled ? this.text : "");
        }

        /// <summary>
        /// Compares only the shape of two methods, the bytecode and literal array lengths and the
        /// four counts, not the bytes or literal values, so different code of equal length compares
        /// equal.
        /// </summary>
        public bool z_axt_z(z_hn_z aMethod)
        {
            bool test = true;
            if (this.bytecodes.Length != aMethod.bytecodes.Length)
                test = false;
            if (this.literals.Length != aMethod.literals.Length)
                test = false;
            if (this.nArgs != aMethod.nArgs)
                test = false;
            if (this.nSelectors != aMethod.nSelectors)
                test = false;
            if (this.nStack != aMethod.nStack)
                test = false;
            if (this.nTemps != aMethod.nTemps)
                test = false;
            return test;
        }

        /// <summary>
        /// Searches only the first nSelectors literals, so nSelectors must not exceed the literal count.
        /// </summary>
        public bool z_avx_z(z_gs_z aSymbol)
        {
            // Stops at the first literal that Equals the symbol.
            for (int n = 0; n < this.nSelectors; n++)
                if (this.literals[n].Equals(aSymbol))
                    return true;
            return false;
        }

        public VObject[] z_afn_z() { return this.literals; }

        public string[] z_jo_z() { return this.localNames; }

        public int z_afg_z() { return this.nArgs; }

        public int z_axu_z() { return this.nTemps; }

        /// <summary>
        /// The only setter for compilingClass; the value is serialized with the method.
        /// </summary>
        public void z_avv_z(VBehavior aClass) { this.compilingClass = aClass; }

        /// <summary>
        /// Sets the selector and rewrites the name in the source header: with text "function foo(a)
        /// {...}" and selector "bar", i is 0, the search for ( starts at 9 and finds 12, giving
        /// "function bar(a) {...}".
        /// </summary>
        public void SetName(string selector)
        {
            this.selectorString = selector;

            if (this.text != null)
            {
                // Only the first "function " is used; the 9 added below is the length of that word
                // plus its space.
                int i = this.text.IndexOf("function ");
                if (i >= 0)
                {
                    int j = this.text.IndexOf("(", i + 9);
                    // If no ( follows the name, the text is left as it was.
                    if (j > 0) this.text = this.text.Substring(0, i + 9) + this.selectorString + this.text.Substring(j);
                }
                else
                {
                    // Checked only when no "function " occurs; 10 is the length of "primitive "
                    // including the space.
                    i = this.text.IndexOf("primitive ");
                    if (i >= 0)
                    {
                        int j = this.text.IndexOf("(", i + 10);
                        if (j > 0) this.text = this.text.Substring(0, i + 10) + this.selectorString + this.text.Substring(j);
                    }
                }
            }
        }

        /// <summary>
        /// Argument names are generated, not read from the source: selector foo with nArgs 2 gives
        /// foo(arg1, arg2), and nArgs 0 gives foo().
        /// </summary>
        public string GetName()
        {
            StringWriter writer = new StringWriter();

            writer.Write(this.selectorString);
            writer.Write("(");
            for (int n = 0; n < this.nArgs; n++)
            {
                writer.Write("arg" + (n + 1));
                if (n < this.nArgs - 1) writer.Write(", ");
            }
            writer.Write(")");
            return writer.ToString();
        }

        /// <summary>
        /// The symbol joins selector and argument count, so foo with 2 arguments interns foo:2 and
        /// differs from foo with 1.
        /// </summary>
        public z_gs_z z_avt_z()
        {
            return z_hs_z.Intern(this.selectorString + ':' + this.nArgs);
        }

        public string GetText() { return this.text; }
    }
}
