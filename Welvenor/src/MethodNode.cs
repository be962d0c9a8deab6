/*
 * Holds one parsed method: its argument and temp nodes, a body BlockNode, the selector and
 * optional primitive text. Compile turns it into a z_hn_z by running the body through z_pb_z,
 * CollectLiterals and z_qp_z, and then emitting through z_pu_z. A StackDepthCalculator records the
 * peak depth during emission. The CompilerUtil given to the constructor is shared by all these
 * passes and supplies the temp count and the literals array. PrintOn writes the method back as
 * script text, and SetSource widens the recorded source range from antlr line-numbered tree nodes.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Welvenor
{

    public class MethodNode : ParseNode
    {
        private ParseNode[] methodArgs;
        private BlockNode block;
        private CompilerUtil compilerUtil;
        private bool propertySetter;

        private MethodBase method;

        private string primitiveCode;

        private z_gs_z selectorSymbol;
        private string selectorText;

        private ParseNode[] methodTemps;

        private string sourceText = "";


        /// <summary>
        /// Builds an instance method under the selector "dummy", with no arguments, temps, method
        /// base or primitive. ScriptCompiler.LoaderStatement wraps a single statement this way.
        /// </summary>
        public MethodNode(BlockNode aBlock, CompilerUtil aCompilerUtil)
          : this(false, z_hs_z.Intern("dummy"), new ParseNode[0], new ParseNode[0], aBlock, aCompilerUtil, null, false, "", "")
        {
        }

        public MethodNode(bool isstatic, z_gs_z selector, ParseNode[] arguments, ParseNode[] temps, BlockNode aBlock,
            CompilerUtil aCompilerUtil, MethodBase methodBase, bool isPropertySetter, string primitive, string text)
        {

            // The arguments are copied into a new array, so later changes to the caller's array do
            // not reach this node. The temps array is kept as passed.
            methodArgs = new ParseNode[arguments.Length];

            for (int i = 0; i < methodArgs.Length; i++)
            {
                methodArgs[i] = arguments[i];
            }

            block = aBlock;
            compilerUtil = aCompilerUtil;

            propertySetter = isPropertySetter;

            // isStatic is not declared in this class, so it is the field of a base class.
            isStatic = isstatic;
            method = methodBase;
            primitiveCode = primitive;

            selectorSymbol = selector;
            // selectorText starts as the selector's text, and PrintOn later overwrites it.
            selectorText = selector.ToString();
            methodTemps = temps;

        }


        public BlockNode GetBlock()
        {
            return block;
        }

        /// <summary>
        /// When gentext is true, the source text is extracted and the temp names are kept. When it
        /// is false, each temp name becomes "" and sourceText keeps its previous value, which is ""
        /// on a fresh node.
        /// </summary>
        public z_hn_z Compile(bool gentext, string source)
        {

            int numargs = methodArgs.Length;
            block.z_pb_z(compilerUtil);
            // numtemps comes from the same z_rs_z call as literals, but before CollectLiterals runs. Moving
            // it later changes the count whenever that pass adds entries.
            int numtemps = compilerUtil.z_rs_z().Length;
            block.CollectLiterals(compilerUtil);
            block.z_qp_z(compilerUtil);

            // The literal count is read only after all three passes, so it includes every entry
            // they added.
            int numliterals = compilerUtil.z_se_z();

            VObject[] literals = compilerUtil.z_rs_z();

            StackDepthCalculator stack = new StackDepthCalculator();

            List<byte> bytecodes_list = new List<byte>();
            List<int> msgBreakArray = new List<int>();
            List<int[]> msgLocationArray = new List<int[]>();

            // The row offset comes from the inherited z_uk_z, which SetSource may have widened.
            int rowoffset = z_uk_z;
            // Emission must come after all three passes, since literal codes are assigned in
            // CollectLiterals.
            block.z_pu_z(stack, bytecodes_list, msgBreakArray, msgLocationArray, rowoffset);

            int maxStackDepth = stack.MaxDepth();



            byte[] bytecodes = new byte[bytecodes_list.Count];
            for (int i = 0; i < bytecodes_list.Count; ++i)
            {
                bytecodes[i] = bytecodes_list[i];
            }

            // The array always has one entry per temp, filled with names or with empty strings.
            string[] tempsAsString = new string[methodTemps.Length];

            if (gentext)
            {

                sourceText = ExtractSource(source);
                for (int x = 0; x < methodTemps.Length; x++)
                {
                    tempsAsString[x] = (methodTemps[x].NameWithoutSuffix());
                }

            }
            else
            {
                for (int x = 0; x < methodTemps.Length; x++)
                {
                    tempsAsString[x] = "";
                }
            }

            // The argument order must match the z_hn_z constructor. The break and location lists
            // collected during emission are turned into arrays here.
            z_hn_z answer = new z_hn_z(bytecodes, literals, numargs, numliterals, tempsAsString, numtemps, maxStackDepth, method, propertySetter, isStatic, selectorText, sourceText,
              msgBreakArray.ToArray(), msgLocationArray.ToArray());

            return answer;
        }

        /// <summary>
        /// Output for a static method foo with arguments a and b begins "static function foo(a, b)
        /// {", or uses "primitive" in place of "function" when primitiveCode is not empty.
        /// </summary>
        public override void PrintOn(StringWriter sw, int indent)
        {


            if (isStatic)
            {
                sw.Write("static ");
            }

            if (primitiveCode.Length > 0)
            {
                sw.Write("primitive ");
            }
            else
            {
                sw.Write("function ");
            }

            sw.Write(selectorSymbol.ToString());
            sw.Write("(");

            for (int i = 0; i < methodArgs.Length; i++)
            {
                methodArgs[i].PrintOn(sw, 0);
                if (i < methodArgs.Length - 1)
                {
                    sw.Write(", ");
                }
            }

            sw.Write(")");
            // selectorText becomes everything written to sw so far. That includes the static and
            // function prefix and any text sw already held before this call.
            selectorText = sw.ToString();
            sw.WriteLine(" {");

            // A primitive body is only its code between double quotes, indented two spaces.
            // Otherwise the temps come as one "var" line at indent 3, followed by the block.
            if (primitiveCode.Length > 0)
            {
                sw.WriteLine("  " + '"' + primitiveCode + '"');
            }
            else
            {
                if (methodTemps.Length > 0)
                {
                    WriteIndent(sw, 3);
                    sw.Write("var ");

                    for (int i = 0; i < methodTemps.Length; i++)
                    {
                        methodTemps[i].PrintOn(sw, 0);
                        if (i < methodTemps.Length - 1)
                        {
                            sw.Write(", ");
                        }
                    }

                    sw.WriteLine(";");
                }
                block.PrintOn(sw, 3);
            }

            sw.WriteLine("}");

        }

        /// <summary>
        /// Both return helpers act only on the body block.
        /// </summary>
        public override void AddReturn()
        {
            block.AddReturn();
        }
        public override void AppendNilReturn()
        {
            block.AppendNilReturn();
        }

        public z_gs_z GetSelector()
        {
            return selectorSymbol;
        }

        /// <summary>
        /// Anything other than an antlr.LineNumberAST is ignored. A node with a negative line is
        /// replaced once by its first child, or by its next sibling when it has no child. The node
        /// is then passed to ExtendFromChildren.
        /// </summary>
        public override void SetSource(object o)
        {

            if (!(o is antlr.LineNumberAST))
            {
                return;
            }

            antlr.LineNumberAST lno = (antlr.LineNumberAST)o;

            if (lno.Line < 0)
            {
                if (lno.getFirstChild() != null)
                {
                    // The child or sibling is cast to LineNumberAST, so it must be one.
                    lno = (antlr.LineNumberAST)lno.getFirstChild();
                }
                else if (lno.getNextSibling() != null)
                {
                    lno = (antlr.LineNumberAST)lno.getNextSibling();
                }
            }

            ExtendFromChildren(lno);
        }
    }



}
