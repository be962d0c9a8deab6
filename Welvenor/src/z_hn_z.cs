using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.IO;

namespace Welvenor
{
    /// <summary>
    /// A compiled method: bytecode, literals, counts, local names, step-breakpoint data and source
    /// text. Serialization is hand-written, so every key written in GetObjectData must be read back
    /// under the same name.
    /// </summary>
    [Serializable()]
    public class z_hn_z : VObject
    {
        private byte[] z_aep_z;
        private VBehavior z_axi_z;
        public bool z_sm_z;
        public bool z_io_z;
        private VObject[] z_rd_z;
        public MethodBase z_sn_z;
        private int z_axj_z;
        private int z_axk_z;
        private int z_axl_z;
        private int z_rf_z;
        private List<int> z_axm_z;
        private string z_wz_z;
        private int[] z_axn_z;
        private int[][] z_axo_z;
        private string[] z_axp_z;
        private string z_ao_z;

        public z_hn_z(byte[] bytecodes, VObject[] literals, int nArgs, int nTemps,
             string[] localNames, int nSelectors, int nStack,
             MethodBase methodBase, bool isPropertySetter, bool isStatic,
             string selectorString, string text, int[] stepBreakpoints, int[][] stepLocations)
            : base(z_hs_z.compiledMethodClass)
        {
            this.z_aep_z = bytecodes;
            this.z_axi_z = null;
            // Rows holding breakpoints, kept sorted ascending with no duplicates by z_ix_z.
            this.z_axm_z = new List<int>();
            this.z_rd_z = literals;
            this.z_axj_z = nArgs;
            this.z_axk_z = nSelectors;
            this.z_axl_z = nStack;
            this.z_rf_z = nTemps;
            this.z_sm_z = isPropertySetter;
            this.z_io_z = isStatic;
            this.z_sn_z = methodBase;
            this.z_wz_z = selectorString;
            // Source text is stored with line ends as "\n" and trimmed. For example, "a\r\nb  "
            // becomes "a\nb".
            this.z_ao_z = text.Replace("\r\n", "\n").Trim();
            this.z_axn_z = stepBreakpoints;
            this.z_axo_z = stepLocations;
            this.z_axp_z = localNames;
        }

        /// <summary>
        /// Deserialization constructor. Each key here must match one written in GetObjectData.
        /// </summary>
        protected z_hn_z(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.z_aep_z = (byte[])info.GetValue("bytecodes", typeof(byte[]));
            this.z_axi_z = (VBehavior)info.GetValue("compilingClass", typeof(VBehavior));

            this.z_sm_z = info.GetBoolean("isPropertySetter");
            this.z_io_z = info.GetBoolean("isStatic");

            // Literals are stored as a count followed by one entry per index, "literal0",
            // "literal1" and so on.
            int nl = info.GetInt32("literalsCount");
            this.z_rd_z = new VObject[nl];
            for (int n = 0; n < nl; n++)
                this.z_rd_z[n] = (VObject)info.GetValue("literal" + n, typeof(VObject));

            this.z_axj_z = info.GetInt32("nArgs");
            this.z_axk_z = info.GetInt32("nSelectors");
            this.z_axl_z = info.GetInt32("nStack");
            this.z_rf_z = info.GetInt32("nTemps");

            // The "localNames" key holds only the count. Each name is stored under "localName"
            // plus its index.
            int lc = info.GetInt32("localNames");
            this.z_axp_z = new string[lc];
            for (int n = 0; n < lc; n++)
                this.z_axp_z[n] = info.GetString("localName" + n);

            // The "null" tag falls to the default branch, leaving no primitive method.
            string methodtyp = info.GetString("methodtyp");
            switch (methodtyp)
            {
                case "constructorinfo":
                    this.z_sn_z = (MethodBase)info.GetValue("primitiveMethod", typeof(ConstructorInfo)); break;
                case "methodinfo":
                    this.z_sn_z = (MethodBase)info.GetValue("primitiveMethod", typeof(MethodInfo)); break;
                default:
                    this.z_sn_z = null; break;
            }
            this.z_wz_z = info.GetString("selectorString");
            this.z_ao_z = info.GetString("text");

            // Step breakpoints and their locations are not serialized. After reloading, z_agt_z
            // always returns 0, z_agu_z returns an empty array and z_axs_z returns null.
            this.z_axn_z = new int[0];
            this.z_axo_z = new int[0][];
            this.z_axm_z = new List<int>();
        }

        public byte[] ByteCodes()
        {
            return this.z_aep_z;
        }

        public void z_kb_z(TextWriter writer)
        {
            if (this.z_ao_z != null)
                writer.WriteLine(this.z_ao_z);
        }

        public void z_axq_z()
        {
            this.z_axm_z = new List<int>();
        }

        /// <summary>
        /// Removes one occurrence if present and returns row whether or not it was there.
        /// </summary>
        public int z_iy_z(int row)
        {
            this.z_axm_z.Remove(row);
            return row;
        }

        /// <summary>
        /// Removing first prevents duplicates. Adding 5 to [3, 5, 9] leaves [3, 5, 9]; adding 4
        /// gives [3, 4, 5, 9].
        /// </summary>
        public int z_ix_z(int row)
        {
            this.z_iy_z(row);
            this.z_axm_z.Add(row);
            this.z_axm_z.Sort();
            return row;
        }

        public int[] z_axr_z() { return this.z_axm_z.ToArray(); }

        public int[] z_agr_z() { return this.z_axn_z; }

        /// <summary>
        /// Returns the first entry of the location paired with bp, or 0 when bp is not a step
        /// breakpoint.
        /// </summary>
        public int z_agt_z(int bp)
        {
            int p = -1;
            for (int n = 0; n < this.z_axn_z.Length; n++)
            {
                if (bp == this.z_axn_z[n])
                {
                    p = n;
                    break;
                }
            }
            if (p < 0) return 0;
            return this.z_axo_z[p][0];
        }

        /// <summary>
        /// Maps each row in the breakpoint list back to every step breakpoint whose location starts
        /// at that row. z_axn_z and z_axo_z must be parallel arrays of the same length.
        /// </summary>
        public int[] z_agu_z()
        {
            List<int> l = new List<int>();
            foreach (int bp in this.z_axm_z)
                for (int n = 0; n < this.z_axo_z.GetLength(0); n++)
                    if (bp == this.z_axo_z[n][0]) l.Add(this.z_axn_z[n]);
            l.Sort();
            return l.ToArray();
        }

        /// <summary>
        /// Returns null past the end. A negative n throws IndexOutOfRangeException.
        /// </summary>
        public int[] z_axs_z(int n) { if (n >= this.z_axo_z.Length) return null; return this.z_axo_z[n]; }

        public VBehavior z_agp_z() { return this.z_axi_z; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("bytecodes", this.z_aep_z, typeof(byte[]));
            info.AddValue("compilingClass", this.z_axi_z, typeof(VBehavior));
            info.AddValue("isPropertySetter", this.z_sm_z);
            info.AddValue("isStatic", this.z_io_z);

            info.AddValue("literalsCount", this.z_rd_z.Length);
            for (int n = 0; n < this.z_rd_z.Length; n++)
                info.AddValue("literal" + n, this.z_rd_z[n], typeof(VObject));

            info.AddValue("nArgs", this.z_axj_z);
            info.AddValue("nSelectors", this.z_axk_z);
            info.AddValue("nStack", this.z_axl_z);
            info.AddValue("nTemps", this.z_rf_z);

            info.AddValue("localNames", this.z_axp_z.Length);
            for (int n = 0; n < this.z_axp_z.Length; n++)
                info.AddValue("localName" + n, this.z_axp_z[n]);

            if (this.z_sn_z == null)
            {
                info.AddValue("methodtyp", "null");
            }
            else if (this.z_sn_z is ConstructorInfo)
            {
                info.AddValue("methodtyp", "constructorinfo");
                info.AddValue("primitiveMethod", this.z_sn_z, typeof(ConstructorInfo));
            }
            else if (this.z_sn_z is MethodInfo)
            {
                info.AddValue("methodtyp", "methodinfo");
                info.AddValue("primitiveMethod", this.z_sn_z, typeof(MethodInfo));
            }

            // When VeFileIO.z_avc_z is set, selector and text are written as empty strings.
            info.AddValue("selectorString", !VeFileIO.isCompiled ? this.z_wz_z : "");
            info.AddValue("text", !VeFileIO.isCompiled ? this.z_ao_z : "");
        }

        /// <summary>
        /// Compares only sizes and counts, never bytecode bytes or literal values. Two different
        /// methods of equal shape compare true.
        /// </summary>
        public bool z_axt_z(z_hn_z aMethod)
        {
            bool test = true;
            if (this.z_aep_z.Length != aMethod.z_aep_z.Length)
                test = false;
            if (this.z_rd_z.Length != aMethod.z_rd_z.Length)
                test = false;
            if (this.z_axj_z != aMethod.z_axj_z)
                test = false;
            if (this.z_axk_z != aMethod.z_axk_z)
                test = false;
            if (this.z_axl_z != aMethod.z_axl_z)
                test = false;
            if (this.z_rf_z != aMethod.z_rf_z)
                test = false;
            return test;
        }

        /// <summary>
        /// Searches only the first z_axk_z literals, so z_axk_z must not exceed the literal count.
        /// </summary>
        public bool z_avx_z(z_gs_z aSymbol)
        {
            for (int n = 0; n < this.z_axk_z; n++)
                if (this.z_rd_z[n].Equals(aSymbol))
                    return true;
            return false;
        }

        public VObject[] z_afn_z() { return this.z_rd_z; }

        public string[] z_jo_z() { return this.z_axp_z; }

        public int z_afg_z() { return this.z_axj_z; }

        public int z_axu_z() { return this.z_rf_z; }

        public void z_avv_z(VBehavior aClass) { this.z_axi_z = aClass; }

        /// <summary>
        /// Renames the method inside its stored text. Only the first "function " is used, or
        /// failing that the first "primitive ", and the name is replaced up to the next "(". With
        /// selector "bar", "function foo(a)" becomes "function bar(a)". If neither keyword or no
        /// "(" follows, the text is unchanged.
        /// </summary>
        public void SetName(string selector)
        {
            this.z_wz_z = selector;

            if (this.z_ao_z != null)
            {
                int i = this.z_ao_z.IndexOf("function ");
                if (i >= 0)
                {
                    int j = this.z_ao_z.IndexOf("(", i + 9);
                    if (j > 0) this.z_ao_z = this.z_ao_z.Substring(0, i + 9) + this.z_wz_z + this.z_ao_z.Substring(j);
                }
                else
                {
                    i = this.z_ao_z.IndexOf("primitive ");
                    if (i >= 0)
                    {
                        int j = this.z_ao_z.IndexOf("(", i + 10);
                        if (j > 0) this.z_ao_z = this.z_ao_z.Substring(0, i + 10) + this.z_wz_z + this.z_ao_z.Substring(j);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a signature from the selector and argument count. With selector "add" and 2
        /// arguments the result is "add(arg1, arg2)". With 0 arguments it is "add()".
        /// </summary>
        public string GetName()
        {
            StringWriter writer = new StringWriter();

            writer.Write(this.z_wz_z);
            writer.Write("(");
            for (int n = 0; n < this.z_axj_z; n++)
            {
                writer.Write("arg" + (n + 1));
                if (n < this.z_axj_z - 1) writer.Write(", ");
            }
            writer.Write(")");
            return writer.ToString();
        }

        public z_gs_z z_avt_z()
        {
            // The symbol key is selector, colon, argument count, e.g. "add:2".
            return z_hs_z.z_rk_z(this.z_wz_z + ':' + this.z_axj_z);
        }

        public string z_hp_z() { return this.z_ao_z; }
    }
}
